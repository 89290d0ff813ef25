/*
 * Holds one row of eight text columns, which the string constructor parses and ToCSV writes back
 * in the same order.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ELMERIA
{
    public class CRecord
    {
        public string raisonSociale;
        public string nom;
        public string prenom;
        public string adresse;
        public string ville;
        public string codePostal;
        public string telephone;
        public string mel;

        public CRecord() { }
        /// <summary>
        /// The line needs at least eight ';'-separated parts or an IndexOutOfRangeException is
        /// thrown. Any extra parts are ignored.
        /// </summary>
        public CRecord(string Line)
        {
            string[] Parts = Line.Split(';');

            int IndParts = 0;
            raisonSociale = Parts[IndParts++];
            nom = Parts[IndParts++];
            prenom = Parts[IndParts++];
            adresse = Parts[IndParts++];
            ville = Parts[IndParts++];
            codePostal = Parts[IndParts++];
            telephone = Parts[IndParts++];
            mel = Parts[IndParts++];
        }

        /// <summary>
        /// Every column ends with ';', so splitting the result gives nine parts with an empty last
        /// one. The constructor accepts this because it reads only the first eight parts.
        /// </summary>
        public string ToCSV()
        {
            string r = raisonSociale + ";";
            r = r + nom + ";";
            r = r + prenom + ";";
            r = r + adresse + ";";
            r = r + ville + ";";
            r = r + codePostal + ";";
            r = r + telephone + ";";
            r = r + mel + ";";
            return r;
        }
    }
}
