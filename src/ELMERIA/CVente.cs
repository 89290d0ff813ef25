/*
 * Sale record tied to a company through societe, with three decimal amounts: the estimate, the
 * current amount and the final one.
 */
using System;
using SoltiLib;

namespace ELMERIA
{
    public class CVente
    {
        public int    id;
        public int    societe;        // Clef externe de Societe
        public string typ;
        public DateTime Devis;
        public DateTime Debut;
        public DateTime Fin;
        public decimal estimation;    // Estimation
        public decimal montant;       // Montant Actuel
        public decimal reel;          // Montant Définitif
        public string commentaire;

        /// <summary>
        /// Only typ is passed through Tools.FilterSQL; commentaire is left unchanged.
        /// </summary>
        public void ToStringSQL2()
        {
            typ = Tools.FilterSQL(typ);
        }
    }
}
