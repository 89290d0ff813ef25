/*
 * Company record held in three forms: XML text through XmlSerializer, a semicolon-separated line
 * written by ToText and read by two FromText overloads, and plain fields compared by IsEqual and
 * ParamsAreEqual. The constructor runs Init, so every string starts empty, pays starts as France
 * and both meeting dates as the current time. Parsers then overwrite only the columns they read.
 */
using System;
using System.Linq;
using System.Text;
using SoltiLib;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace ELMERIA
{
    /// <summary>
    /// XmlSerializer writes every public field as an element and needs the public parameterless
    /// constructor below.
    /// </summary>
    [Serializable()]
    [XmlRoot()]
    public class CCompany
    {
        [XmlElement()]
        public int    id;
        [XmlElement()]
        public string Groupe;
        [XmlElement()]
        public string Nom;
        [XmlElement()]
        public string Website;
        [XmlElement()]
        public string activite;
        [XmlElement()]
        public string ca;
        [XmlElement()]
        public string effectif;
        [XmlElement()]
        public string status;
        [XmlElement()]
        public DateTime dernierRV;
        [XmlElement()]
        public DateTime prochainRV;
        [XmlElement()]
        public string adresse;
        [XmlElement()]
        public string cp;
        [XmlElement()]
        public string ville;
        [XmlElement()]
        public string pays;
        [XmlElement()]
        public string documents;

        /// <summary>
        /// Serializes into a MemoryStream and decodes the bytes as UTF-8. Any exception is shown in
        /// a message box and null is returned, so callers must test for null.
        /// </summary>
        public string Serialize()
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(CCompany));
                xs.Serialize(memoryStream, this);

                return System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Uses none of this instance's fields: it returns a new CCompany read from the XML in str.
        /// Nothing here catches errors from XmlSerializer, so they reach the caller.
        /// </summary>
        public CCompany DeSerialiaze(string str)
        {
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(str);
            MemoryStream stream = new MemoryStream(byteArray.Length);
            stream.Write(byteArray, 0, byteArray.Length);

            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(CCompany));

            // Write left the position at the end; rewinding lets Deserialize read from the first
            // byte.
            stream.Seek(0, SeekOrigin.Begin);
            Object Result = xs.Deserialize(stream);

           return Result as  CCompany;
        }
        public CCompany()
        {
            Init();
        }
        public void Init()
        {
            Groupe = "";
            Nom   = "";
            Website = "";
            dernierRV = DateTime.Now;
            prochainRV = dernierRV;
            ca  = "";
            effectif = "";
            adresse  = "";
            cp = ""; 
            ville = "";
            // The only non-empty default. It survives only when a parser stops before the pays
            // column, as the strict FromText does on a short line.
            pays = "France";

            activite  = "";
            documents = "";
            status    = "";
        }
        /// <summary>
        /// Returns nothing despite its name. It rewrites Nom, Website, activite, adresse, ville,
        /// pays and documents in place through Tools.FilterSQL, and leaves Groupe, ca, effectif, cp
        /// and status as they are.
        /// </summary>
        public void ToStringSQL()
        {
            Nom   = Tools.FilterSQL(Nom);
            Website = Tools.FilterSQL(Website);
            activite  = Tools.FilterSQL(activite);
            adresse   = Tools.FilterSQL(adresse);
            ville     = Tools.FilterSQL(ville);
            pays      = Tools.FilterSQL(pays);
            documents = Tools.FilterSQL(documents);
        }
        /// <summary>
        /// Returns an empty string for a column past the end, so short import lines never throw
        /// here: three tokens and i = 5 give empty.
        /// </summary>
        public static string GetString(string[] Token, int i)
        {
            if (Token.Length > i) return Token[i]; else return "";
        }
        /// <summary>
        /// Starts at 0 and lets SafeCopy.Int fill it from the column; a missing column gives 0.
        /// </summary>
        public static int GetInt(string[] Token, int i)
        {
            int Int = 0;
            if (Token.Length > i)
            {
                SafeCopy.Int(ref Int, Token[i]);
            }
            return Int;
        }
        /// <summary>
        /// Lenient reader for
        /// id;nom;website;activite;ca;effectif;status;dernierRV;prochainRV;adresse;cp;ville;pays;action.
        /// Missing trailing columns become empty, and Action is replaced by a new CAction whose
        /// text is column 13. Num is used only in the error message.
        /// </summary>
        public static CCompany FromText(string Line, int Num, ref CAction Action)
        {
            CCompany Org = new CCompany();
            if (null == Org) return null;

            string err = "";

            Org.Init();

            // Callers must skip a null result, which comes back for the header row whose first
            // field is ID in any case.
            string[] Token = Line.Split(';');
            if (0 == Token.Length) return null;
            if (Token[0].ToUpper() == "ID") return null; // 1ère ligne = noms de colonne
            try
            {
                int idx = 0;
                // err names the column about to be read, so the catch reports the one that failed.
                err = "ID (nombre) incorrect";
                Org.id = GetInt(Token, idx++);
                err = "Nom incorrect";
                Org.Nom = GetString(Token, idx++);
                err = "Website incorrect";
                Org.Website = GetString(Token, idx++);
                err = "Activite incorrecte";
                Org.activite = GetString(Token, idx++);
                err = "CA (nombre) incorrect";
                Org.ca = GetString(Token, idx++);
                err = "Effectif (nombre) incorrect";
                Org.effectif = GetString(Token, idx++);
                err = "Status incorrect";
                Org.status = GetString(Token, idx++);
                err = "Dernier rendez-vous incorrect";
                // The two date columns are not parsed: both dates take the current time, and idx
                // still advances so later columns stay aligned.
                Org.dernierRV = DateTime.Now; idx++;
                err = "Prochain rendez vous incorrect";
                Org.prochainRV = DateTime.Now; idx++;

                err = "Adresse incorrecte";
                Org.adresse = GetString(Token, idx++);
                err = "Code postal incorrect";
                Org.cp = GetString(Token, idx++);
                err = "Ville incorrecte";
                Org.ville = GetString(Token, idx++);
                err = "Pays incorrect";
                Org.pays = GetString(Token, idx++);
                // Action is replaced only here, after all earlier reads; a throw before this point
                // leaves the caller's Action as passed in.
                Action = new CAction();
                Action.texte = GetString(Token, idx++);
                Org.documents = "";
            }
            catch
            {
                // The message holds the line number, the raw line, the current err label and the
                // expected header, in French and English. Org is returned anyway, partly filled,
                // not null.
                string l1 = "id;nom;website;activite;ca;effectif;status;dernierRV;prochainRV;adresse;cp;ville;pays;";

                string l0 = "Format incorrect ligne " + Num.ToString() + "\n";
                l0 = l0 + Line + "\r\n";
                l0 = l0 + err + "\r\n\r\n";
                l0 += "Format d'importation attendu :\n";

                string l2 = "Incorrect format line " + Num.ToString() + "\n";
                l2 = l2 + Line + "\r\n";
                l2 = l2 + err + "\r\n";
                l2 += "Expected format :\n";

                SoltiLib.Local.MsgBox(l0, l2, l1);
            }
            return Org;
        }
        /// <summary>
        /// Strict layout read by direct indexing, so a short line throws and is reported: id,
        /// optional Groupe, name, website, activity, ca, effectif, status, two dates, address,
        /// postcode, town, country, documents, as ToText writes them.
        /// </summary>
        public static CCompany FromText(string Line, bool group = false)
        {
            CCompany Org = new CCompany();
            Org.Init();

            string[] Token = Line.Split(';');
            if (Token.Length == 0) return null;
            if (Token[0].ToUpper() == "ID") return null; // 1ère ligne = noms de colonne
            // i lives outside the try so the catch can report it. Since i++ runs before the index
            // throws, the number is the 1-based position of the missing column: without group, a
            // 5-field line fails on Token[5] and reports 6.
            int i = 0;
            try
            {
                Org.id = Tools.ConvToInt(Token[i++]);
                // With group, Groupe sits right after id and every later column shifts by one;
                // ToText must be called with the same flag.
                if (group) Org.Groupe = (Token[i++]);
                Org.Nom = (Token[i++]);
                Org.Website = (Token[i++]);
                Org.activite = (Token[i++]);
                Org.ca = (Token[i++]);
                Org.effectif = (Token[i++]);
                Org.status = (Token[i++]);
                Org.dernierRV = Tools.ConvToDate(Token[i++]);
                Org.prochainRV = Tools.ConvToDate(Token[i++]);
                Org.adresse = (Token[i++]);
                Org.cp = (Token[i++]);
                Org.ville = (Token[i++]);
                Org.pays = (Token[i++]);
                // ToText's trailing ';' adds one empty token after documents, which is ignored.
                Org.documents = (Token[i++]);
            }
            catch
            {
                Local.MsgBox("Erreur société colonne " + i.ToString() + "\r\n" + Line);
            }

            return Org;
        }
        /// <summary>
        /// Writes fields in the order the strict FromText reads them, each followed by ';'. Nothing
        /// escapes ';', so field values must not contain it. Dates use DateTime.ToString() in the
        /// current culture.
        /// </summary>
        public string ToText(bool group = false)
        {
            string Line = id.ToString() + ";";
            if (group) Line = Line + Groupe + ";";;
            Line = Line + Nom + ";";
            Line = Line + Website + ";";
            Line = Line + activite + ";";
            Line = Line + ca + ";";
            Line = Line + effectif + ";";
            Line = Line + status + ";";
            Line = Line + dernierRV.ToString() + ";";
            Line = Line + prochainRV.ToString() + ";";
            Line = Line + adresse + ";";
            Line = Line + cp + ";";
            Line = Line + ville + ";";
            Line = Line + pays + ";";
            Line = Line + documents + ";";
            return Line;
        }
        /// <summary>
        /// Compares ten fields and leaves out id, Groupe, ca, effectif and pays, so records
        /// differing only there count as equal.
        /// </summary>
        public bool IsEqual(CCompany Comp2)
        {
            if (Nom != Comp2.Nom) return false;
            if (activite != Comp2.activite) return false;
            if (Website != Comp2.Website) return false;
            if (status != Comp2.status) return false;
            if (dernierRV != Comp2.dernierRV) return false;
            if (prochainRV != Comp2.prochainRV) return false;
            if (adresse != Comp2.adresse) return false;
            if (cp != Comp2.cp) return false;
            if (ville != Comp2.ville) return false;
            if (documents != Comp2.documents) return false;

            return true;
        }
        /// <summary>
        /// With Complete true it checks the same ten fields as IsEqual. With false it skips status,
        /// both dates and documents, keeping name, activity, website, address, postcode and town.
        /// </summary>
        public bool ParamsAreEqual(CCompany Comp2, bool Complete = true)
        {
            if (Nom != Comp2.Nom) return false;
            if (activite != Comp2.activite) return false;
            if (Website != Comp2.Website) return false;
            if (Complete)
            {
                if (status != Comp2.status) return false;
                if (dernierRV != Comp2.dernierRV) return false;
                if (prochainRV != Comp2.prochainRV) return false;
                if (documents != Comp2.documents) return false;
            }
            if (adresse != Comp2.adresse) return false;
            if (cp != Comp2.cp) return false;
            if (ville != Comp2.ville) return false;

            return true;
        }
        public bool ActionIsEqual(CCompany Comp2)
        {
            return true;
        }
    }
}
