/*
 * Holds one contact's text fields, filled from untyped values. The constructor casts each argument
 * with (string): a null stays null, and a non-string value such as DBNull.Value throws
 * InvalidCastException.
 */
using SoltiLib;
using System.Windows.Forms;

namespace ELMERIA
{
    public class CDocData
    {
        public string Nom;
        public string Prenom;
        public string Tel1;
        public string Tel2;
        public string Mail;
        public string Listes;
        public string Nombre;
        public string Model;
        public string Secteur;

        public CDocData(object N, object P, object T1, object T2, object M, object L, object N1, object Mod = null,  object Sect = null)
        {
            Nom = (string)N;
            Prenom = (string)P;
            Tel1 = (string)T1;
            Tel2 = (string)T2;
            Listes = (string)L;
            Mail = (string)M;
            Nombre = (string)N1;
            // Only the two optional arguments get defaults: a null Mod becomes empty and a null
            // Sect becomes "0".
            if (null == Mod) Model = ""; else Model = (string)Mod;
            if (null == Sect) Secteur = "0"; else Secteur = (string)Sect;
        }
    }
}
