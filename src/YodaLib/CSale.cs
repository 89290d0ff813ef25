/*
 * A plain data holder for one sale record. It has public fields and no behaviour of its own.
 */
using System.Data.SqlClient;

using SoltiLib;
using SoltiSQL;

namespace YodaLib
{
    public class CSale
    {
        public int id;
        public string company;
        public decimal montant;
        public string vente;
        public string facture;
        public string statut;
        public string date;
        public string payzen;
        public string upflow;
    }

}
