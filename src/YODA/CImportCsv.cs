using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ELMERIA;
using SoltiLib;
using YodaLib;

namespace YODA
{
    /// <summary>
    /// CSV imports of the tools window. Each InputXxx asks for the file with the dialog it is
    /// given, reads it line by line with the parsers of CCompany, CContact and CImport, and stores
    /// the records through LibSQL_YODA. Returns 0, or the first error code (shown by FormTools).
    /// </summary>
    public static class CImportCsv
    {
        static LibSQL_YODA m_GP = new LibSQL_YODA();
        static int m_LineCount = 0;
        static int m_Companies = 0;
        static int m_Contacts = 0;

        // -----------------------------------------------------------------------
        public static void SetYodaConnection(string conn)
        {
            m_GP.SetYodaConnection(conn);
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Reads the chosen file through a copy under TEMP, as CImportProduct.LoadFile does, and
        /// gives each non-empty line to Line. The first non-zero code stops the reading. A null
        /// encoding follows the CSV_UTF7 setting. A cancelled dialog imports nothing and gives 0.
        /// </summary>
        static int ImportFile(OpenFileDialog dlg, Encoding enc, Func<string, int> Line)
        {
            // A file already named on the dialog is taken without asking; the name is then
            // cleared so that the next import asks again.
            string Name = File.Exists(dlg.FileName) ? dlg.FileName : SoltiFile.BrowseOpen(dlg, SoltiFile.CSV);
            dlg.FileName = "";
            if (Name == null)
                return 0;

            m_LineCount = 0;
            m_Companies = 0;
            m_Contacts = 0;
            int Err = m_GP.Open(null);
            if (Err > 0)
            {
                m_GP.Error(Err);
                return Err;
            }
            string CurrentLine = "";
            StreamReader reader = null;
            try
            {
                string FileTemp = "TEMP/import.txt";
                File.Copy(Name, FileTemp, true);
                if (enc == null)
                    enc = (CConfigYODA.ImportCSV_UTF7 == 0) ? Encoding.UTF8 : Encoding.UTF7;
                reader = new StreamReader(FileTemp, enc);
                while ((CurrentLine = SoltiFile.MyReadLine(reader, 13000)) != null)
                {
                    m_LineCount++;
                    if (CurrentLine.Trim().Length == 0)
                        continue;
                    Err = Line(CurrentLine);
                    if (Err != 0)
                    {
                        Local.MsgBox("Erreur ligne " + m_LineCount.ToString() + " : " + m_GP.ErrorMsg + "\r\n",
                            "Error line " + m_LineCount.ToString() + ": " + m_GP.ErrorMsg + "\r\n", CurrentLine);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Local.MsgBox("Erreur ", "Error ", e.Message + "\r\n" + CurrentLine);
                Err = 1;
            }
            if (reader != null)
                reader.Close();
            m_GP.Close();
            if (Err == 0)
                Local.MsgBox(m_Companies.ToString() + " sociétés et " + m_Contacts.ToString() + " contacts importés",
                    m_Companies.ToString() + " companies and " + m_Contacts.ToString() + " contacts imported");
            return Err;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Returns the id of the company: with ImportSocietes at 0 an existing company of the same
        /// name is taken, otherwise the company is created with its action. Err receives the code
        /// of a failed insert.
        /// </summary>
        static int StoreCompany(CCompany Comp, CAction Action, ref int Err)
        {
            // Same filtering as the insert, so the name is looked up as it is stored.
            Comp.ToStringSQL();
            if (CConfigYODA.ImportSocietes == 0)
            {
                CCompany Old = m_GP.GetCompanyByName(Comp.Nom);
                if (Old != null)
                    return Old.id;
            }
            Err = m_GP.CreateCompany(Comp);
            if (Err != 0)
                return 0;
            m_Companies++;
            int ID = m_GP.GetMaxID("t_societes");
            if (Action == null)
                Action = new CAction();
            Action.id_societe = ID;
            Err = m_GP.InsertAction(Action);
            return ID;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// A contact with no name, first name, mail or phone is an empty column set and is not stored.
        /// </summary>
        static int StoreContact(CContact Cont, int CompanyID)
        {
            if (!Tools.IsValidString(Cont.nom) && !Tools.IsValidString(Cont.prenom)
                && !Tools.IsValidString(Cont.mail) && !Tools.IsValidString(Cont.tel1))
                return 0;
            Cont.id_societe = CompanyID;
            int Err = m_GP.CreateContact(Cont);
            if (Err == 0)
                m_Contacts++;
            return Err;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Custom fields belong to the company of the same id: updated when the row exists.
        /// </summary>
        static int StoreCustom(CCustom Cust, int CompanyID)
        {
            Cust.id = CompanyID;
            if (m_GP.GetCustom(CompanyID) == null)
                return m_GP.InsertCustom(Cust);
            return m_GP.UpdateCustom(Cust);
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Companies: id;nom;website;activite;ca;effectif;status;dernierRV;prochainRV;adresse;cp;
        /// ville;pays;action (CCompany.FromText). Contacts: id;nom;prenom;poste;mail;tel1;tel2;
        /// listes;id_societe (CContact.FromText), attached to the id_societe of the file.
        /// </summary>
        public static int InputCsv(OpenFileDialog dlg, bool Companies)
        {
            return ImportFile(dlg, null, delegate (string Line)
            {
                int Err = 0;
                if (Companies)
                {
                    CAction Action = new CAction();
                    CCompany Comp = CCompany.FromText(Line, m_LineCount, ref Action);
                    if (Comp == null)
                        return 0;   // header
                    StoreCompany(Comp, Action, ref Err);
                    return Err;
                }
                CContact Cont = CContact.FromText(Line, m_LineCount);
                if (Cont == null)
                    return 0;   // header, or a bad line (reported)
                return StoreContact(Cont, Cont.id_societe);
            });
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// One company and one contact per line (CImport.AnalyseSocieteContact, no id column), as
        /// CExport.ExportYODA writes them.
        /// </summary>
        public static int InputCsvFull(OpenFileDialog dlg)
        {
            return ImportFile(dlg, null, delegate (string Line)
            {
                CCompany Comp = new CCompany();
                CContact Cont = new CContact();
                CAction Action = new CAction();
                if (CImport.AnalyseSocieteContact(Line, Comp, Cont, false, ref Action) != 0)
                    return 0;   // header
                int Err = 0;
                int ID = StoreCompany(Comp, Action, ref Err);
                if (Err != 0)
                    return Err;
                return StoreContact(Cont, ID);
            });
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// One e-mail address per line: the company is named after the domain (CImport.AnalyseMail).
        /// Lines that are not an address are skipped.
        /// </summary>
        public static int InputCsvMail(OpenFileDialog dlg)
        {
            return ImportFile(dlg, null, delegate (string Line)
            {
                CCompany Comp = new CCompany();
                CContact Cont = new CContact();
                if (CImport.AnalyseMail(Line.Trim(), Comp, Cont) != 0)
                    return 0;
                int Err = 0;
                int ID = StoreCompany(Comp, null, ref Err);
                if (Err != 0)
                    return Err;
                return StoreContact(Cont, ID);
            });
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Companies with two contacts and their custom fields (CImport.AnalyseSELTARIX).
        /// </summary>
        public static int InputCustom(OpenFileDialog dlg)
        {
            return ImportCustom(dlg, false);
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Company, contact, products and uses in the custom fields (CImport.AnalyseBelvera).
        /// </summary>
        public static int InputBelvera(OpenFileDialog dlg)
        {
            return ImportCustom(dlg, true);
        }

        static int ImportCustom(OpenFileDialog dlg, bool Belvera)
        {
            // t_custom is created on demand, as the custom data panels do.
            if (m_GP.GetCount("t_custom") == -1)
                m_GP.CreateTableCustomYoda();
            return ImportFile(dlg, null, delegate (string Line)
            {
                CCompany Comp = new CCompany();
                CContact Cont1 = new CContact();
                CContact Cont2 = new CContact();
                CCustom Cust = new CCustom(0);
                int rc = Belvera ? CImport.AnalyseBelvera(Line, Comp, Cont1, Cont2, Cust)
                    : CImport.AnalyseSELTARIX(Line, Comp, Cont1, Cont2, Cust);
                if (rc != 0)
                    return 0;   // header
                int Err = 0;
                int ID = StoreCompany(Comp, null, ref Err);
                if (Err == 0) Err = StoreContact(Cont1, ID);
                if (Err == 0) Err = StoreContact(Cont2, ID);
                if (Err == 0) Err = StoreCustom(Cust, ID);
                return Err;
            });
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Contact lists: first name, name, company, phone (CImport.AnalyseRobin).
        /// </summary>
        public static int InputSpecialRobin(OpenFileDialog dlg)
        {
            return ImportFile(dlg, null, delegate (string Line)
            {
                CCompany Comp = new CCompany();
                CContact Cont1 = new CContact();
                CContact Cont2 = new CContact();
                if (CImport.AnalyseRobin(Line, Comp, Cont1, Cont2) != 0)
                    return 0;   // header
                int Err = 0;
                int ID = StoreCompany(Comp, null, ref Err);
                if (Err != 0)
                    return Err;
                return StoreContact(Cont1, ID);
            });
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Turnover: name;CA lines update the ca of the company of that name. Lines holding RAISON
        /// are headers; unknown names and lines of one column are skipped.
        /// </summary>
        public static int InputCA(OpenFileDialog dlg)
        {
            return ImportFile(dlg, null, delegate (string Line)
            {
                if (Line.Contains("RAISON"))
                    return 0;
                string[] split = Line.Split(';');
                if (split.Length < 2)
                    return 0;
                CCompany Comp = m_GP.GetCompanyByName(Tools.FilterSQL(split[0]));
                if (Comp == null)
                    return 0;
                Comp.ca = split[1];
                int Err = m_GP.UpdateCompany(Comp);
                if (Err == 0)
                    m_Companies++;
                return Err;
            });
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Reads back the CSV 2023 export of FormTools: a company line (CCompany.ToText(false),
        /// 14 fields and a closing ';'), its contact lines (CContact.ToText, 9 fields and a closing
        /// ';') and the lines of its action text. That export is written in UTF-8.
        /// </summary>
        public static int InputCsv2023(OpenFileDialog dlg)
        {
            int Company = 0;
            return ImportFile(dlg, Encoding.UTF8, delegate (string Line)
            {
                int Err = 0;
                int N = Line.Split(';').Length;
                if (N == 15)
                {
                    CAction Documents = new CAction();
                    CCompany Comp = CCompany.FromText(Line, m_LineCount, ref Documents);
                    if (Comp == null)
                        return 0;
                    // Column 13 of this layout holds the documents folder, not an action.
                    Comp.documents = Documents.texte;
                    Company = StoreCompany(Comp, null, ref Err);
                    return Err;
                }
                if (Company == 0)
                    return 0;
                if (N == 10)
                {
                    CContact Cont = CContact.FromText(Line, m_LineCount);
                    return (Cont == null) ? 0 : StoreContact(Cont, Company);
                }
                CAction Act = m_GP.GetAction(Company);
                if (Act == null)
                    return m_GP.InsertAction(new CAction(Line, Company));
                Act.texte = Tools.IsValidString(Act.texte) ? Act.texte + "\n" + Line : Line;
                return m_GP.UpdateAction(Act);
            });
        }
    }
}
