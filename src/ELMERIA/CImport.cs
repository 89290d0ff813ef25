/*
 * Turns outside data into company, contact and custom-field records. ImportExcel loads two named
 * worksheets of a workbook into grid bindings. Each Analyse method parses one text line, split on
 * ';' or read as a bare e-mail address, into records the caller creates and passes in. They return
 * 1 for a line to skip, 2 or 3 when AnalyseMail finds no '@' or no dot in the domain, and 0
 * otherwise, even after a parse error was shown in a message box. AnalyseSocieteContact,
 * AnalyseMail and AnalyseSocieteContactWeb end with FiltreCompany and FiltreContact; the two that
 * fill a CCustom filter only its champ fields, and AnalyseRobin filters nothing.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using SoltiLib;

namespace ELMERIA
{
    public class CImport
    {
        /// <summary>
        /// Browses with a fresh OpenFileDialog, then loads sheet t_societes into bindingSource1 and
        /// t_contacts into bindingSource2, in that order. A nonzero result from MyExcel.Import
        /// shows a message and stops, so if the company sheet fails the contacts sheet is never
        /// tried.
        /// </summary>
        public static void ImportExcel(DataGridView dataGridViewCompany, DataGridView dataGridViewContacts, BindingSource bindingSource1, BindingSource bindingSource2, OpenFileDialog FileDialog)
        {
            OpenFileDialog OpenFileDialog = new OpenFileDialog();

            string str = SoltiFile.BrowseOpen(OpenFileDialog, SoltiFile.XLS);

            MyExcel excel1 = new MyExcel();
            if (0 != excel1.Import(str, "t_societes", bindingSource1))
            {
                SoltiLib.Local.MsgBox("Impossible d'importer la feuille 't_societes' du fichier ", "Cannot import sheet 't_societes' from ", str);
                return;
            }
            dataGridViewCompany.Update();
            dataGridViewCompany.Refresh();
   
            MyExcel excel2 = new MyExcel();
            if (0 != excel2.Import(str, "t_contacts", bindingSource2))
            { 
                SoltiLib.Local.MsgBox("Impossible d'importer la feuille 't_contacts' du fichier ", "Cannot import sheet 't_contacts' from ", str);
                return;
            }
            dataGridViewContacts.Update();
            dataGridViewContacts.Refresh();
        }
        /// <summary>
        /// Asks Browse.ExcelWrite for a target, starting at the current directory, and returns the
        /// chosen name. If the call returns nonzero it shows a message and returns null.
        /// </summary>
        string SaveFile(SaveFileDialog saveFileDialog1)
        {
            string DocPath = @".\";

            if (0 != Browse.ExcelWrite(saveFileDialog1, DocPath))
            {
                SoltiLib.Local.MsgBox("Le fichier n'est pas accessible : ", "File cannot be accessed", DocPath);
                return null;
            }
            return saveFileDialog1.FileName;
        }
        /// <summary>
        /// Null becomes empty with no filtering. Otherwise the text goes through Tools.StringSQL
        /// first and is cut afterwards, so the limit applies to the filtered text. A result longer
        /// than LEN is cut to LEN-1 characters: 50 characters with LEN 48 give 47, while exactly 48
        /// stays as is.
        /// </summary>
        public static void Format_SQL(ref string str, int LEN)
        {
            if (null == str)
            {
                str = "";
                return;
            }
            str = Tools.StringSQL(str);
            // Limite de SQL
            if (str.Length > LEN) str = str.Substring(0, LEN-1);
        }

        /// <summary>
        /// Fixed widths used by the filters below: 8 for postcodes, 24 for phones and lists, and 48
        /// or 64 for the other fields.
        /// </summary>
        public static void Format_SQL_8(ref string str)
        {
            Format_SQL(ref str, 8);
        }
        public static void Format_SQL_48(ref string str)
        {
            Format_SQL(ref str, 48);
        }
        public static void Format_SQL_24(ref string str)
        {
            Format_SQL(ref str, 24);
        }
        public static void Format_SQL_64(ref string str)
        {
            Format_SQL(ref str, 64);
        }
        /// <summary>
        /// Works in place through ref on seven fields. Groupe, ca, effectif, status and documents
        /// are not touched, and null fields come back empty.
        /// </summary>
        public static void FiltreCompany(CCompany Obj)
        {
            // Filtre des apostrophes pour SQL
            Format_SQL_64(ref Obj.Nom);
            Format_SQL_48(ref Obj.adresse);
            Format_SQL_48(ref Obj.ville);
            Format_SQL_8(ref Obj.cp);
            Format_SQL_48(ref Obj.pays);
            Format_SQL_48(ref Obj.Website);
            Format_SQL_48(ref Obj.activite);
        }
        /// <summary>
        /// Same rules as FiltreCompany; called by the web parser.
        /// </summary>
        public static void FiltreCompanyWeb(CCompany Obj)
        {
            // Filtre des apostrophes pour SQL
            FiltreCompany(Obj);
        }
        /// <summary>
        /// nom, prenom and poste get 48, mail 64, and both phones and listes 24. A null field comes
        /// back empty, which the web parser relies on before reading tel1.Length.
        /// </summary>
        public static void FiltreContact(CContact Obj)
        {
            // Filtre des apostrophes pour SQL
            Format_SQL_48(ref Obj.nom);
            Format_SQL_48(ref Obj.prenom);
            Format_SQL_48(ref Obj.poste);
            Format_SQL_64(ref Obj.mail);
            Format_SQL_24(ref Obj.tel1);
            Format_SQL_24(ref Obj.tel2);
            Format_SQL_24(ref Obj.listes);
        } 
        /// <summary>
        /// Reads one line holding a company, its first contact and an action into Comp, Cont1 and
        /// Action. All three must already exist, since their fields are set directly. RemoveID
        /// skips a leading id column, and Comp.id is set to 0. A first field of NOM or SOCIETE, in
        /// any case, marks a header and returns 1.
        /// </summary>
        public static int AnalyseSocieteContact(string Line, CCompany Comp, CContact Cont1, bool RemoveID, ref CAction Action)
        {
            int ret = 0;
            string[] Token = Line.Split(';');
           
            if (0 == Token.Length) return 1;

            string str = "OK";
            // Entete en première Ligne ?
            if (Token[0].ToUpper() == "NOM") return 1;
            if (Token[0].ToUpper() == "SOCIETE") return 1;

            try{
                int idx = 0;
                if (RemoveID) idx++;
                Comp.id = 0;
                // When the Groupe setting is on, a group column comes next and shifts every later
                // column by one. A missing group only shows a warning, and parsing goes on.
                if (YodaLib.CConfigYODA.Groupe)
                {
                    str = "Groupe";
                    Comp.Groupe = CCompany.GetString(Token, idx++);
                    // Contrôle obligatoire
                    if (!SoltiLib.Tools.IsValidString(Comp.Groupe)) System.Windows.Forms.MessageBox.Show(" Le groupe de la ligne " + Line + " est absent!");
                }
                str = "Nom établissement";
                // A missing name likewise only warns; the line is still parsed and 0 returned.
                Comp.Nom = CCompany.GetString(Token, idx++);
                // Contrôle obligatoire
                if (!SoltiLib.Tools.IsValidString(Comp.Nom)) System.Windows.Forms.MessageBox.Show(" Le nom de société de la ligne " + Line + " est absent!");

                str = "Site Web";
                Comp.Website = CCompany.GetString(Token, idx++);

                str = "Activite";
                Comp.activite = CCompany.GetString(Token, idx++);

                str = "CA";
                Comp.ca = CCompany.GetString(Token, idx++);

                str = "Effectif";
                Comp.effectif = CCompany.GetString(Token, idx++);
                
                str = "Status";
                Comp.status = CCompany.GetString(Token, idx++);

                // idx++ follows the copy. If SafeCopy.DateTime throws, the date becomes now, idx
                // stays put, and the next read uses the same column.
                try
                {
                    str = "Dernier RV";
                    SoltiLib.SafeCopy.DateTime(ref Comp.dernierRV, CCompany.GetString(Token, idx));
                    idx++;
                }
                catch
                {
                    Comp.dernierRV = System.DateTime.Now; ;
                }

                try
                {
                    str = "Prochain RV";
                    SoltiLib.SafeCopy.DateTime(ref Comp.prochainRV, CCompany.GetString(Token, idx));
                    idx++;
                }
                catch
                {
                    Comp.prochainRV = System.DateTime.Now; ;
                }

                // A third column, the time of the next meeting, is skipped without reading.
                str   = "moment du prochain RV";
                idx++;

                str   = "Adresse";
                Comp.adresse = CCompany.GetString(Token, idx++);

                str   = "Code postal";
                Comp.cp = CCompany.GetString(Token, idx++);

                str   = "Ville";
                Comp.ville = CCompany.GetString(Token, idx++);

                str   = "Pays";
                Comp.pays = CCompany.GetString(Token, idx++);

                str = "Documents";
                Comp.documents = CCompany.GetString(Token, idx++);

                // Six columns, from mail contact through the billing postcode, are read and
                // discarded only to keep idx aligned; the birthday takes two of them.
                str   = "Contact courrier";
                CCompany.GetString(Token, idx++);

                str   = "Anniversaire";
                CCompany.GetString(Token, idx++);
                CCompany.GetString(Token, idx++);

                str   = "Adresse de facturation";
                CCompany.GetString(Token, idx++);

                str   = "Adresse de facturation2";
                CCompany.GetString(Token, idx++);

                str     = "Cp de facturation";
                CCompany.GetString(Token, idx++);

                // With neither an id nor a group column, the contact name is column 20, the mail
                // 25 and the action text 29.
                str     = "Contact 1";
                Cont1.nom = CCompany.GetString(Token, idx++);

                str     = "Role 1";
                CCompany.GetString(Token, idx++);

                str     = "Prenom 1";
                Cont1.prenom = CCompany.GetString(Token, idx++);

                str     = "Politesse 1";
                CCompany.GetString(Token, idx++);

                str     = "Poste 1";
                Cont1.poste = CCompany.GetString(Token, idx++);

                str     = "Mail 1";
                Cont1.mail = CCompany.GetString(Token, idx++);

                str     = "Tel 1";
                Cont1.tel1 = CCompany.GetString(Token, idx++);

                str     = "Tel 2";
                Cont1.tel2 = CCompany.GetString(Token, idx++);

                str = "Listes";
                Cont1.listes = CCompany.GetString(Token, idx++);

                str = "Action";
                Action.texte = CCompany.GetString(Token, idx++);
                // Each '§§' becomes a newline, so one CSV line can carry multi-line action text.
                Action.texte = Action.texte.Replace("§§", "\n");
            }
            catch
            {
                // The message shows the line and the label in str. Execution then falls through,
                // so the filters still run and 0 is returned.
                string err = "Format incorrect dans\n";
                err = err + Line + "\r\n";
                err = err + str + "incorrect\n";
                MessageBox.Show (err);
            }
            // Filtre des apostrophes pour SQL
            FiltreCompany(Comp);
            FiltreContact(Cont1);
            return ret;
        }
        
        /// <summary>
        /// Returns the part after the last '.', or null when there is no dot: 'a.b.c' gives 'c',
        /// and a trailing dot gives an empty string.
        /// </summary>
        private static string GetLastToken(string tx)
        {
            string[] Token = tx.Split('.');
            
            int L = Token.Length;
            if (L < 2)
            {
                return null;
            }
            return Token[L-1];
        }

        public static int AnalyseMail(string Line, CCompany Comp, CContact Cont1)
        {
            int ret = 0;

            string str = "OK";
            string mail    = "";
            string tld     = "";
            string forname = "";
            string surname = "";
            string domain  = "";
            // Only the first two '@' parts are used; text after a second '@' is dropped.
            string[] TokenAT = Line.Split('@');

            if (TokenAT.Length < 2)
            {
                return 2;
            }

            mail   = TokenAT[0];
            domain = TokenAT[1];

            tld    = GetLastToken(domain);
            if (null == tld)
            {
                return 3;
            }
            // Replace removes every '.'+tld, not just the last: domain 'a.fr.b.fr' becomes 'a.b'.
            domain = domain.Replace("."+tld, "");

            // With no dot in the local part, all of it becomes the surname and the first name
            // stays empty. Otherwise Replace removes every '.'+surname, so 'a.b.c' gives first
            // name 'a.b'.
            surname = GetLastToken(mail);
            if (null == surname)
            { 
                surname = mail;
            }
            else
            {
                forname = mail.Replace("." + surname, "");
            }

            try{
                Comp.id = 0;

                str   = "Nom établissement";
                Comp.Nom = domain;

                // Contrôle obligatoire
                if (!SoltiLib.Tools.IsValidString(Comp.Nom))
                {
                   System.Windows.Forms.MessageBox.Show(" Le nom de société de la ligne " + Line + " est absent!");
                }


                str = "Site Web";
                Comp.Website = domain+"."+tld;

                str = "Activite";
                Comp.activite = "";

                str = "CA";
                Comp.ca = "";

                str = "Effectif";
                Comp.effectif = "";

                str = "Status";
                Comp.status = "";

                str = "Adresse";
                Comp.adresse = "";

                str = "Code postal";
                Comp.cp = "";

                str = "Ville";
                Comp.ville = "";

                str = "Pays";
                Comp.pays = "";
                // Only a 'fr' top label sets a country; any other leaves pays empty, replacing
                // Init's default.
                if (tld == "fr")
                {
                    Comp.pays = "FRANCE";
                }

                str = "Nom";
                Cont1.nom = surname;

                str = "Prenom";
                Cont1.prenom = forname;

                str = "Mail";
                // The mail is the whole input line, not a rebuilt address.
                Cont1.mail = Line;
              }
            catch
            {
                string err = "Format incorrect dans\r\n";
                err = err + Line + "\r\n";
                err = err + str + "incorrect\r\n";
                MessageBox.Show(err);
            }
            // Filtre des apostrophes pour SQL
            FiltreCompany(Comp);
            FiltreContact(Cont1);
            return ret;
        }
        //----------------------
        // WEB
        //--------------------
        private static void FilterNoSpace(string[] Lines)
        {
            char[] remove = { ' ' };
            int N = Lines.Length;
            for (int i=0; i<N; i++)
            {
                Lines[i] = Lines[i].TrimStart(remove);
            }
        }
        /// <summary>
        /// Reads a web export line. Column 0 is skipped, then come nom, prenom, address, town,
        /// postcode, tel1, company name and mail, one skipped column, activity, and the last
        /// meeting date at column 11. A first field containing ID_EMPLOYE marks the header and
        /// returns 1.
        /// </summary>
        public static int AnalyseSocieteContactWeb(string Line, CCompany Comp, CContact Cont1)
        {
            int ret = 0;
            string[] Token;
            Token = Line.Split(';');
            if (0 == Token.Length) return 1;

            string str = "OK";
            // Code is copied before the trim, so the header test sees the first field with its
            // leading spaces.
            string Code = Token[0].ToUpper();
            FilterNoSpace(Token);

            // Entete en première Ligne ?
            if (Code.Contains("ID_EMPLOYE")) return 1;

            try{
                int idx = 0;

                Comp.id = 0;

                idx++;
                str   = "Nom";
                Cont1.nom = CCompany.GetString(Token, idx++);

                str   = "Prenom";
                Cont1.prenom = CCompany.GetString(Token, idx++);

                str   = "Adresse";
                Comp.adresse = CCompany.GetString(Token, idx++);

                str   = "Ville";
                Comp.ville = CCompany.GetString(Token, idx++);

                str   = "Code postal";
                Comp.cp = CCompany.GetString(Token, idx++);

                str   = "Tel1";
                Cont1.tel1 = CCompany.GetString(Token, idx++);

                str   = "Nom établissement";
                Comp.Nom = CCompany.GetString(Token, idx++);

                str     = "Mail";
                Cont1.mail = CCompany.GetString(Token, idx++);

                idx ++;

                str   = "Activite";
                Comp.activite = CCompany.GetString(Token, idx++);

                str     = "Dernier RV";
                // There is no inner try here: if the date copy throws, the outer catch reports it,
                // with all earlier fields already set.
                SoltiLib.SafeCopy.DateTime(ref Comp.dernierRV, CCompany.GetString(Token, idx++));

                idx ++;
                idx ++;
            }
            catch
            {
                string err = "Format incorrect dans\n";
                err = err + Line + "\r\n";
                err = err + str + "incorrect\n";
                MessageBox.Show(err);
            }
            // Filtre des apostrophes pour SQL
            FiltreCompanyWeb(Comp);
            FiltreContact(Cont1);

            // A 9-character phone is taken as missing its leading zero: '123456789' becomes
            // '0123456789'. FiltreContact has already turned a null tel1 into an empty string, so
            // Length can be read without a null check.
            if (Cont1.tel1.Length == 9)
            {
                Cont1.tel1 = "0" + Cont1.tel1;
            }

            return ret;
        }
        private static int Effectif(string str)
        {
            int eff = 1;
            if (!SoltiLib.Tools.IsValidString2(str))
            {
                return eff;
            }
            string[] Token = str.Split('(');
            SoltiLib.SafeCopy.Int(ref eff, Token[0]);
            return eff;
        }
        /// <summary>
        /// Splits on single spaces: the last word is the first name, the one before it the surname,
        /// and earlier words are dropped. 'A B C' gives nom 'B' and prenom 'C'; one word fills only
        /// prenom; a double space yields an empty word.
        /// </summary>
        private static void NomPrenom(string str, CContact Cont)
        {
            Cont.nom    = "";
            Cont.prenom = "";

            string[] Token = str.Split(' ');
            int N = Token.Length;
            if (N > 0)
            {
                Cont.prenom = Token[N - 1];
            }
            if (N > 1)
            {
                Cont.nom = Token[N - 2];
            }
        }
        private static int LineCount = 0;
        /// <summary>
        /// Reads one line into Comp, two contacts and Cust's champ fields. A first field of
        /// DIFFUSION, in any case, marks the header. Only Cont1 gets phones, lists and mail; Cont2
        /// gets only a name.
        /// </summary>
        public static int AnalyseSELTARIX(string Line, CCompany Comp, CContact Cont1, CContact Cont2, CCustom Cust)
        {
            int ret = 0;
            string[] Token;
            Token = Line.Split(';');
            if (0 == Token.Length) return 1;

            string str = "OK";

            string Code = Token[0].ToUpper();
            // Entete en première Ligne ?
            if (Code == "DIFFUSION") return 1;

            try
            {
                int idx = 0;

                Cust.id = 0;

                str = "Diffusion";
                Cust.champ0 = CCompany.GetString(Token, idx++);

                str = "Syndicat";
                Cust.champ1 = CCompany.GetString(Token, idx++);

                str = "Nom établissement";
                Comp.Nom = CCompany.GetString(Token, idx++);

                str = "Nom de personne 1";
                string p1 = CCompany.GetString(Token, idx++);
                NomPrenom(p1, Cont1);

                str = "Nom de personne 2";
                string p2 = CCompany.GetString(Token, idx++);
                NomPrenom(p2, Cont2);

                str = "Forme Juridique";
                Cust.champ2 = CCompany.GetString(Token, idx++);

                str = "SIRET";
                Cust.champ3 = CCompany.GetString(Token, idx++);

                str = "NAF APE";
                Cust.champ4 = CCompany.GetString(Token, idx++);

                str = "Adresse";
                Comp.adresse = CCompany.GetString(Token, idx++);

                str = "Code postal";
                Comp.cp = CCompany.GetString(Token, idx++);

                str = "Ville";
                Comp.ville = CCompany.GetString(Token, idx++);

                str = "Telephone 1";
                Cont1.tel1 = CCompany.GetString(Token, idx++);

                str = "Telephone 2";
                Cont1.tel2 = CCompany.GetString(Token, idx++);

                str = "Listes";
                Cont1.listes = CCompany.GetString(Token, idx++);

                str = "Mail 1";
                Cont1.mail = CCompany.GetString(Token, idx++);

                // Three address columns are joined into champ9 with no separator.
                str = "Adresse 21";
                Cust.champ9 = CCompany.GetString(Token, idx++);
                str = "Adresse 22";
                Cust.champ9 += CCompany.GetString(Token, idx++);
                str = "Adresse 23";
                Cust.champ9 += CCompany.GetString(Token, idx++);
                str = "CP 2";
                Cust.champ12 = CCompany.GetString(Token, idx++);
                str = "Ville 2";
                Cust.champ13 = CCompany.GetString(Token, idx++);

                // One column is skipped before Activite and one before Licence, which puts
                // Activite at column 21 and Licence at 23.
                idx++;
                str = "Activite";
                Comp.activite = CCompany.GetString(Token, idx++);

                idx ++;
                str = "Licence";
                Cust.champ14 = CCompany.GetString(Token, idx++);

                str = "Classe";
                Cust.champ6 = CCompany.GetString(Token, idx++);

                str = "Nb Chambres";
                Cust.champ10 = CCompany.GetString(Token, idx++);

                str = "Piscine";
                Cust.champ11 = CCompany.GetString(Token, idx++);
                
                str = "Couverts";
                Cust.champ8 = CCompany.GetString(Token, idx++);

                str = "Effectif";
                string eff = CCompany.GetString(Token, idx++);
                Comp.effectif = eff;

                // The cotisation value is stored in Comp.ca.
                str = "Cotisation";
                Comp.ca = CCompany.GetString(Token, idx++);
  
                str = "Status";
                string status = CCompany.GetString(Token, idx++);
                // Any status other than exactly OK, including a missing column, becomes '0.Pb'.
                if (status == "OK") Comp.status = "1.OK"; else Comp.status = "0.Pb";
                Cust.champ15 = "15/10/2013";
             }
            catch
            {
                string err = "Format incorrect dans\r\n";
                err = err + Line + "\r\n";
                err = err + str + "incorrect\r\n";
                MessageBox.Show(err);
            }
            // Filtre des apostrophes pour SQL
            Format_SQL_48(ref Cust.champ0);
            Format_SQL_48(ref Cust.champ1);
            Format_SQL_48(ref Cust.champ2);
            Format_SQL_48(ref Cust.champ3);
            Format_SQL_48(ref Cust.champ4);
            Format_SQL_48(ref Cust.champ5);
            Format_SQL_48(ref Cust.champ6);
            Format_SQL_48(ref Cust.champ7);
            Format_SQL_48(ref Cust.champ8);
            Format_SQL_48(ref Cust.champ9);
            Format_SQL_48(ref Cust.champ10);
            Format_SQL_48(ref Cust.champ12);
            Format_SQL_48(ref Cust.champ11);
            Format_SQL_48(ref Cust.champ12);

            // champ9 gets a second StringSQL pass after its Format_SQL_48 cut.
            Cust.champ9 = Tools.StringSQL(Cust.champ9);
            // champ13 is not in the list above, so only its quotes are filtered, with no length
            // limit (the insert doubles quotes itself).
            Cust.champ13 = Tools.StringSQL(Cust.champ13);

            return ret;
        }

        /// <summary>
        /// Every line is parsed; there is no header test. Columns: company, postcode, surname,
        /// first name, origin into effectif, activity, product into champ0, five usage columns into
        /// champ1, sector into ca, and status.
        /// </summary>
        public static int AnalyseBelvera(string Line, CCompany Comp, CContact Cont1, CContact Cont2, CCustom Cust)
        {
            int ret = 0;
            string[] Token = Line.Split(';');

            if (0 == Token.Length) return 1;

            string str = "OK";

            try
            {
                int idx = 0;

                Cust.id = 0;

                str = "Société";
                Comp.Nom = CCompany.GetString(Token, idx++);

                str = "Code postal";
                // '000' is appended before Tools.CutString(..., 5), so a 2-digit '75' becomes
                // '75000' before the cut.
                Comp.cp = CCompany.GetString(Token, idx++)+"000";
                Comp.cp = SoltiLib.Tools.CutString(Comp.cp, 5);

                str = "Nom";
                Cont1.nom = CCompany.GetString(Token, idx++);

                str = "Prénom";
                Cont1.prenom = CCompany.GetString(Token, idx++);

                str = "Origine";
                Comp.effectif = CCompany.GetString(Token, idx++);

                str = "Activite";
                Comp.activite = CCompany.GetString(Token, idx++);

                str = "Produit";
                Cust.champ0 = CCompany.GetString(Token, idx++);

                str = "Utilise1";
                Cust.champ1 = CCompany.GetString(Token, idx++);

                str = "Utilise2";
                // Each usage column adds a space even when missing, so one filled column out of
                // five leaves champ1 with four trailing spaces before filtering.
                Cust.champ1 = Cust.champ1 +" " + CCompany.GetString(Token, idx++);

                str = "Utilise3";
                Cust.champ1 = Cust.champ1 + " " + CCompany.GetString(Token, idx++);

                str = "Utilise4";
                Cust.champ1 = Cust.champ1 + " " + CCompany.GetString(Token, idx++);

                str = "Utilise5";
                Cust.champ1 = Cust.champ1 + " " + CCompany.GetString(Token, idx++);

                str = "Secteur";
                Comp.ca = CCompany.GetString(Token, idx++);

                str = "Status";
                Comp.status = CCompany.GetString(Token, idx++);
            }
            catch
            {
                string err = "Format incorrect dans\r\n";
                err = err + Line + "\r\n";
                err = err + str + "incorrect\r\n";
                MessageBox.Show(err);
            }
            // Filtre des apostrophes pour SQL
            Format_SQL_48(ref Cust.champ0);
            Format_SQL_48(ref Cust.champ1);
            Format_SQL_48(ref Cust.champ2);
            Format_SQL_48(ref Cust.champ3);
            Format_SQL_48(ref Cust.champ4);
            Format_SQL_48(ref Cust.champ5);
            Format_SQL_48(ref Cust.champ6);
            Format_SQL_48(ref Cust.champ7);
            Format_SQL_48(ref Cust.champ8);
            Format_SQL_48(ref Cust.champ9);
            Format_SQL_48(ref Cust.champ10);
            Format_SQL_48(ref Cust.champ12);
            Format_SQL_48(ref Cust.champ11);
            Format_SQL_48(ref Cust.champ12);

            // champ9 and champ13 are cleared whatever the caller left in them; this parser never
            // sets them.
            Cust.champ9 = "";
            Cust.champ13 = "";
            return ret;
        }
        /// <summary>
        /// Reads first name, surname and company from columns 0 to 2, skips six, and takes the
        /// phone from column 9 with every '+' removed. A second field equal to NOM, in any case,
        /// marks the header. Nothing is filtered here, and Cont2 is not touched.
        /// </summary>
        public static int AnalyseRobin(string Line, CCompany Comp, CContact Cont1, CContact Cont2)
        {
            int ret = 0;
            string[] Token;
            Token = Line.Split(';');
            // A line of one cell (blank, or with no ';') holds no contact and is skipped.
            if (Token.Length < 2) return 1;

            string str = "OK";

            // Entete en première Ligne ?
            if (Token[1].ToUpper() == "NOM")
            {
                LineCount = 0;
                return 1;
            }
            try
            {
                int idx = 0;

                str = "Prénom";
                Cont1.prenom = CCompany.GetString(Token, idx++);

                str = "Nom";
                Cont1.nom = CCompany.GetString(Token, idx++);

                str = "Societe";
                Comp.Nom = CCompany.GetString(Token, idx++);
                idx += 6;

                str = "Telephone";
                Cont1.tel1 = CCompany.GetString(Token, idx++);
                Cont1.tel1 = Cont1.tel1.Replace("+", "");
                LineCount++;
            }
            catch
            {
                string err = "Format incorrect dans\r\n";
                err = err + Line + "\r\n";
                err = err + str + "incorrect\r\n";
                MessageBox.Show(err);
            }
            return ret;
        }
    }
}
