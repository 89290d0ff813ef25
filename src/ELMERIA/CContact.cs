/*
 * Holds one contact and converts it to and from XML and to and from a semicolon-separated line.
 * FromText, FromText2 and ToText all use the same column order: id, nom, prenom, poste, mail,
 * tel1, tel2, listes, id_societe. The constructor calls Init, so any string field that parsing
 * never reaches stays empty instead of null. IsEqual compares only the name, mail, phone and poste
 * fields, never id, listes or id_societe.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SoltiLib;
using System.Xml.Serialization;

namespace ELMERIA
{
    [Serializable]
    [XmlRoot]
    public class CContact
    {
        [XmlElement]
        public Int32 id;
        [XmlElement]
        public string nom;
        [XmlElement]
        public string prenom;
        [XmlElement]
        public string poste;
        [XmlElement]
        public string mail;
        [XmlElement]
        public string tel1;
        [XmlElement]
        public string tel2;
        [XmlElement]
        public string listes;
        [XmlElement]
        public Int32 id_societe;

        /// <summary>
        /// The XmlSerializer writes the object into memory, and the bytes are decoded as UTF-8. On
        /// any exception a message box shows the error and null is returned, so callers must check
        /// for null.
        /// </summary>
        public string Serialize ()
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(CContact));
                x.Serialize(ms, this);
                string r = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                return r;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Does not read this instance's fields. The string is encoded as UTF-8 into a stream that
        /// is then deserialized, and the as cast gives null if the result is not a CContact.
        /// Exceptions from malformed XML are not caught here.
        /// </summary>
        public CContact DeSerialiaze (string str)
        {
            byte[] BA = Encoding.UTF8.GetBytes(str);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(BA.Length);
            ms.Write(BA, 0, BA.Length);
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(CContact));
            // Writing left the stream position at its end, so it must be rewound or Deserialize
            // would find nothing to read.
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            object o = x.Deserialize(ms);
            return o as CContact;
        }


        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and this one also guarantees
        /// that the string fields start empty.
        /// </summary>
        public CContact()
        {
            Init();
        }

        /// <summary>
        /// Resets only the string fields, so id and id_societe keep whatever values they had.
        /// </summary>
        public void Init ()
        {
            // Initialisation des champs de chaine
            nom = "";
            prenom = "";
            poste = "";
            mail = "";
            tel1 = "";
            tel2 = "";
            listes = "";
        }

        /// <summary>
        /// Returns null for a header line whose first field is "id" and for a line it reports as
        /// bad; missing trailing fields keep the empty strings set by Init.
        /// </summary>
        static public CContact FromText (string Line, int Num)
        {
            CContact Res = new CContact();
            if (Res == null)
                return null;

            Res.Init();
            string Champ = "";
            string[] parts = Line.Split(';');

            if (parts.Length == 0)
                return null;

            if (parts[0] == "id")
                return null;

            try
            {
                // Champ is set before each field so the catch block can name the field that
                // failed. For "12;Dupont;Jean;;;;;;abc", parsing fails on id_societe, and that
                // name appears in the message.
                Champ = "id";
                Res.id = Convert.ToInt32(parts[0]);
                Champ = "nom";
                if (parts.Length > 1)
                    Res.nom = parts[1];
                Champ = "prenom";
                if (parts.Length > 2)
                    Res.prenom = parts[2];
                Champ = "poste";
                if (parts.Length > 3)
                    Res.poste = parts[3];
                Champ = "mail";
                if (parts.Length > 4)
                    Res.mail = parts[4];
                Champ = "tel1";
                if (parts.Length > 5)
                    Res.tel1 = parts[5];
                Champ = "tel2";
                if (parts.Length > 6)
                    Res.tel2 = parts[6];
                Champ = "listes";
                if (parts.Length > 7)
                    Res.listes = parts[7];
                // A line with fewer than nine columns leaves id_societe at 0. For example,
                // "12;Dupont" gives id 12, nom Dupont, and empty strings for the rest.
                Champ = "id_societe";
                if (parts.Length > 8)
                    Res.id_societe = Convert.ToInt32(parts[8]);
            }
            catch
            {
                // Builds French and English messages, each with the line number, the raw line and
                // the failing field, and passes the expected column list separately.
                string Champs = "id;nom;prenom;poste;mail;tel1;tel2;listes;id_societe";
                string ForFr = "Format incorrect ligne " + Num.ToString() + "\n";
                ForFr = ForFr + Line + "\r\n";
                ForFr = ForFr + Champ + "\r\n";
                ForFr += "Format d'importation attendu :\n";

                string ForEn = "Incorrect format line " + Num.ToString() + "\n";
                ForEn = ForEn + Line + "\r\n";
                ForEn = ForEn + Champ + "\r\n";
                ForEn += "Expected format :\n";

                Local.MsgBox(ForFr, ForEn, Champs);
                return null;
            }
            return Res;
        }

        /// <summary>
        /// Unlike FromText, this method does not skip a header or check the line length. A nonzero
        /// ID replaces id_societe, and the ninth column is not read. An ID of 0 reads id_societe
        /// from the ninth column.
        /// </summary>
        static public CContact FromText2(string Line, int ID)
        {
            CContact Res = new CContact();
            Res.Init();
            string[] parts = Line.Split(';');

            if (parts.Length == 0)
                return null;

            int Index = 0;
            try
            {
                // Index++ runs before the element access throws, so after a failure Index equals
                // the failing column's 1-based number. For "5;A;B", reading mail increments Index
                // to 4 and then throws, so the message reports column 4.
                Res.id = Tools.ConvToInt(parts[Index++]);
                Res.nom = parts[Index++];
                Res.prenom = parts[Index++];
                Res.poste = parts[Index++];
                Res.mail = parts[Index++];
                Res.tel1 = parts[Index++];
                Res.tel2 = parts[Index++];
                Res.listes = parts[Index++];
                if (ID == 0)
                    Res.id_societe = Tools.ConvToInt(parts[Index++]);
                else
                    Res.id_societe = ID;
            }
            catch
            {
                // The partly filled contact is still returned rather than null.
                Local.MsgBox("Erreur contact colonne " + Index.ToString() + "\r\n" + Line);
            }
            return Res;
        }

        /// <summary>
        /// Each of the nine fields is followed by ';', including the last. For example, id 3 with
        /// nom "X" gives "3;X;;;;;;;0;", and FromText ignores the trailing empty part. A field
        /// value that contains ';' would shift the columns on re-reading.
        /// </summary>
        public string ToText()
        {
            string Res = id.ToString() + ";";
            Res = Res + nom + ";";
            Res = Res + prenom + ";";
            Res = Res + poste + ";";
            Res = Res + mail + ";";
            Res = Res + tel1 + ";";
            Res = Res + tel2 + ";";
            Res = Res + listes + ";";
            Res = Res + id_societe.ToString() + ";";
            return Res;
        }

        /// <summary>
        /// Uses case-sensitive ordinal string comparison. tel2 and poste are compared only when
        /// Complete is true.
        /// </summary>
        public bool IsEqual (CContact Cont2, bool Complete = true)
        {
            if (nom != Cont2.nom)
                return false;
            if (prenom != Cont2.prenom)
                return false;
            if (mail != Cont2.mail)
                return false;
            if (tel1 != Cont2.tel1)
                return false;
            if(Complete)
            {
                if (tel2 != Cont2.tel2)
                    return false;
                if(poste != Cont2.poste)
                    return false;
            }
            return true;
        }
    }
}
