/*
 * Holds the application's settings as static fields shared by the whole process, loaded from a
 * sectioned key/value file through one shared CSession. Open must run first: it opens the file
 * with Open3 and returns the nonzero code at once on failure, leaving every field as it was.
 * Otherwise it overwrites each field from the YODA and PRODUITS sections, then reads colour
 * strings from GSM.ini with a separate session. The GetValue, GetIntValue, GetBoolValue and
 * GetColumnName wrappers read the same session as Open, and ChangeAppearance applies the colour
 * strings Open stored.
 */
using System.Drawing;
using SoltiLib;
using System.Windows.Forms;

namespace YodaLib
{
    public static class CConfigYODA
    {
        public static string VERSION = "3.34";
        /// <summary>
        /// Shared by Open and every getter below; GSM.ini is the only file read through another
        /// session.
        /// </summary>
        public static CSession m_Session = new CSession();
        public static string m_ErrorMsg = "";
        //
        public static int Agenda = 0;
        /// <summary>
        /// Open sets these two from ColorWindow and ColorButton parsed as hex, so "FF8000" gives
        /// 16744448.
        /// </summary>
        public static int ApparenceCouleur = 0;
        public static int ApparenceBouton = 0;
        public static string ColorWindow = "";
        public static string ColorButton = "";
        /// <summary>
        /// Open never reads these two, so only these initializers set them here.
        /// </summary>
        public static Color ColorButtonInput = Color.LimeGreen;
        public static Color ColorButtonOutput = Color.Coral;
        public static bool Compta = false;
        public static bool ApparenceBorder = true;
        public static string Country = "FRANCE";
        /// <summary>
        /// The aliases share values with earlier members: SELTARIX equals UMIH (1), PRIRORIO equals
        /// MCR (3) and SYDEREN equals FCER (5). The file stores the number, so a stored 3 reads
        /// back as both MCR and PRIRORIO.
        /// </summary>
        public enum Custom
        {
            NONE = 0, UMIH, BELVERA, MCR, UNIVERSEL, FCER, HOPITAL,
            SELTARIX = UMIH, PRIRORIO = MCR, SYDEREN = FCER
        };
        public static Custom Customized = Custom.NONE;
        public static bool Cash = false;
        public static int CheckConnection = 0;
        public static string GSM = "";
        public static string DocumentsFolder = "";
        public static string ExcelViewer = null;
        public static int Geocoding = 0;
        public static bool Groupe = false;
        public static string GoogleMap = null;
        public static string GoogleSearch = null;
        public static string GoogleMapUrl = null;
        public static int GoogleMapExport = 0;
        public static string GoogleMapUsr = null;
        public static string GoogleMapPass = null;
        public static string ExternalDataBase = null;
        public static int ImportCSV_UTF7 = 0;
        public static int ImportSocietes = 0;
        public static int PDF = 0;
        public static int Postal = 5;
        public static int Print = 0;
        public static string ProductsBase = null;
        public static string ProductsTable = null;
        public static string ProductsApplication = null;
        public static string ProductsColumn = null;
        public static bool Prospect = false;
        public static int TelephoneFormat = 1;
        public static string TelephoneCall = "";
        public static int TimeOutEdit = 0;
        public static bool UpperCase = false;
        public static int Ventes = 0;
        public static bool WorkFlow = false;
        public static bool DEBUG = false;
        public static string WebRequest = null;
        public static string SpecialBtn1 = "";
        public static string SpecialBtn2 = "";
        public static string SpecialBtn3 = "";
        public static string SpecialBtn4 = "";
        public static string SpecialBtn1Txt = "";
        public static string SpecialBtn2Txt = "";
        public static string SpecialBtn3Txt = "";
        public static string SpecialBtn4Txt = "";
        //
        public static int Todo1 = 3;    // franchissement de pointeur
        public static int Todo2 = 2;

        //
        public static int Open(string FileName)
        {
            // Open3's nonzero result is passed back unchanged, and none of the reads below run.
            int rc = m_Session.Open3(FileName);
            if (rc != 0)
                return rc;  // file error

            // lecture des infos en fichier 
            Agenda = m_Session.GetIntValue("YODA", "AGENDA", 0);
            Cash = m_Session.GetBoolValue("YODA", "CASH", 0);
            CheckConnection = m_Session.GetIntValue("YODA", "CheckConnection", 0);
            Compta = m_Session.GetBoolValue("YODA", "COMPTA", 0);
            Country = m_Session.GetValue("YODA", "Pays", "FRANCE");
            // The cast does not check the range, so a stored 9 becomes a Custom value with no
            // named member.
            Customized = (Custom)m_Session.GetIntValue("YODA", "CUSTOM", 0);
            DEBUG = m_Session.GetBoolValue("YODA", "debug", 0);
            // The field itself is the default, so a missing EXTERNAL key keeps its current value,
            // which is null on a first call.
            ExternalDataBase = m_Session.GetValue("YODA", "EXTERNAL", ExternalDataBase);
            DocumentsFolder = m_Session.GetValue("YODA", "DOCUMENTS", "BUREAU");
            ExcelViewer = m_Session.GetValue("YODA", "ExcelViewer", "Excel.exe");
            Geocoding = m_Session.GetIntValue("YODA", "Geocoding", 0);
            GoogleMap = m_Session.GetValue("YODA", "GOOGLEMAP", "http://www.google.fr/maps/search/");
            GoogleMapUrl = m_Session.GetValue("YODA", "GOOGLEMAPURL", "");
            GoogleMapUsr = m_Session.GetValue("YODA", "GOOGLEMAPUSR", "");
            GoogleMapPass = m_Session.GetValue("YODA", "GOOGLEMAPPASS", "");
            GoogleSearch = m_Session.GetValue("YODA", "GOOGLESEARCH", "www.google.fr");

            Groupe = m_Session.GetBoolValue("YODA", "GROUPE", 0);
            GSM = m_Session.GetValue("YODA", "GSM", "");
            ImportCSV_UTF7 = m_Session.GetIntValue("YODA", "CSV_UTF7", 1);
            ImportSocietes = m_Session.GetIntValue("YODA", "ImportSocietes", 0);
            PDF = m_Session.GetIntValue("YODA", "PDF", 0);
            Prospect = m_Session.GetBoolValue("YODA", "PROSPECT", 0);
            // These defaults differ from the field initializers. A missing POSTAL gives 0, not 5.
            // Likewise a missing CSV_UTF7 gives 1, Timeoutedit 3600 and Ventes 1.
            Postal = m_Session.GetIntValue("YODA", "POSTAL", 0);
            Print = m_Session.GetIntValue("YODA", "IMPRESSION", 0);
            // The class's own GetValue wrapper reads the same m_Session, here from the PRODUITS
            // section, with null as the default.
            ProductsBase = GetValue("PRODUITS", "BASE", null);
            ProductsTable = GetValue("PRODUITS", "TABLE", null);
            ProductsApplication = GetValue("PRODUITS", "APPLICATION", null);
            ProductsColumn = GetValue("PRODUITS", "COLONNE", null);
            //
            SpecialBtn1 = GetValue("YODA", "Special", "");
            SpecialBtn2 = GetValue("YODA", "Special2", "");
            SpecialBtn3 = GetValue("YODA", "Special3", "");
            SpecialBtn4 = GetValue("YODA", "Special4", "");
            // A missing label key gives the button's generic name, so a missing Special1Texte
            // gives "Special1". The command keys default to empty strings, and button 1 reads the
            // key Special, not Special1.
            SpecialBtn1Txt = GetValue("YODA", "Special1Texte", "Special1");
            SpecialBtn2Txt = GetValue("YODA", "Special2Texte", "Special2");
            SpecialBtn3Txt = GetValue("YODA", "Special3Texte", "Special3");
            SpecialBtn4Txt = GetValue("YODA", "Special4Texte", "Special4");

            TelephoneCall = m_Session.GetValue("YODA", "TelephoneAppel", "");
            TelephoneFormat = m_Session.GetIntValue("YODA", "TelephoneFormat", 1);
            TimeOutEdit = m_Session.GetIntValue("YODA", "Timeoutedit", 3600);
            //
            Todo1 = m_Session.GetIntValue("YODA", "A_faire_avant", 4);
            Todo2 = m_Session.GetIntValue("YODA", "A_faire_apres", 2);
            //
            UpperCase = m_Session.GetBoolValue("YODA", "MAJUSCULES", 0);
            Ventes = m_Session.GetIntValue("YODA", "Ventes", 1);
            WebRequest = m_Session.GetValue("YODA", "WebRequest", null);
            WorkFlow = m_Session.GetBoolValue("YODA", "WorkFlow", 0);
            //
            try   // dans un fichier specifique
            {
                // A separate session, so reading GSM.ini leaves m_Session untouched.
                CSession Si = new CSession();
                Si.Open("GSM.ini");
                ColorWindow = Si.GetValue("APPARENCE", "WINDOWS", "0");
                // HexNumber takes digits without a 0x prefix. A non-hex value throws and the catch
                // swallows it. ColorWindow is then already updated, but ApparenceCouleur and both
                // button values keep their old values.
                ApparenceCouleur = int.Parse(ColorWindow, System.Globalization.NumberStyles.HexNumber);
                ColorButton = Si.GetValue("APPARENCE", "BUTTONS", "0");
                ApparenceBouton = int.Parse(ColorButton, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                // le fichier GSM.ini n'existe pas... normal 
            }

            return 0;
        }
        //
        public static Color GetColorValue(string section, string key, int def)
        {
            // The default is written in hex so that the missing-key path parses back to the same
            // number: 0xFF00 becomes "FF00" and then 65280.
            string Val = GetValue(section, key, def.ToString("X"));
            long IntVal = int.Parse(Val, System.Globalization.NumberStyles.HexNumber);
            // Adding 0xFF000000 sets alpha to 255 for a six-digit RRGGBB value, so 0x00FF00
            // becomes 0xFF00FF00. In the default unchecked context the cast makes it negative, and
            // Color.FromArgb reads that as opaque green.
            IntVal += 0xFF000000;
            return Color.FromArgb((int)IntVal);
        }
        //
        public static string GetValue(string section, string val)
        {
            return m_Session.GetValue(section, val);
        }
        //
        public static string GetValue(string section, string val, string def)
        {
            return m_Session.GetValue(section, val, def);
        }
        //
        public static int GetIntValue(string section, string val, int def)
        {
            return m_Session.GetIntValue(section, val, def);
        }
        //
        public static bool GetBoolValue(string section, string val, int def)
        {
            return m_Session.GetBoolValue(section, val, def);
        }
        //
        public static string GetColumnName(string Section, int Num, string DefaultText = null)
        {
            // Num 3 builds the key COLONNE3. DefaultText, null unless given, is passed through as
            // the session's default.
            string Val = "COLONNE" + Num.ToString();
            return m_Session.GetValue(Section, Val, DefaultText);
        }
        //
        public static int GetOptionsNb()
        {
            // Returns a constant 0 without reading the session.
            return 0;
        }

        //
        public static void ChangeAppearance(Form MyForm)
        {
            // These are the raw strings Open read from GSM.ini, not the parsed ApparenceCouleur or
            // ApparenceBouton. Until Open reads that file, both are empty strings.
            Color colorWindow = SoltiDesign.GetColorFromString(ColorWindow);
            Color colorButton = SoltiDesign.GetColorFromString(ColorButton);

            SoltiDesign.ChangeAppearance(MyForm, colorWindow, colorButton, SoltiDesign.APPEARANCE.BTMCOLOR);
        }
    }
}
