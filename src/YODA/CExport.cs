using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ELMERIA;
using SoltiLib;

namespace YODA
{
    /// <summary>
    /// Exports of the tools window. The companies come from the rows of the companies grid
    /// (the selected rows when there are some, as in FormTools' other exports), their contacts,
    /// action and custom fields from the base. Files are written in UTF-8 with a byte order mark,
    /// which the importers read whatever the CSV_UTF7 setting.
    /// </summary>
    public static class CExport
    {
        public enum ExportMode
        {
            None,
            TXT_Mail,
            Excel,
            HTML,
            CSV_Companies,
            Geocodeur,
            GeocodeurAuto,
            Synchro,
            NaturaEco_20,
            CSV_Name,
            CSV2023,
            CSV_YODA,       // one company + contact per line, read back by CImportCsv.InputCsvFull
            CSV_Custom,     // the same followed by the custom fields champ0 to champ20
        }

        public static string m_FileName;
        static LibSQL_YODA m_GP = new LibSQL_YODA();

        // -----------------------------------------------------------------------
        static List<int> CompanyIDs(DataGridView DGV)
        {
            List<int> IDs = new List<int>();
            System.Collections.IList Rows = DGV.SelectedRows.Count != 0 ? (System.Collections.IList)DGV.SelectedRows : DGV.Rows;
            foreach (DataGridViewRow Row in Rows)
            {
                int ID = Tools.ConvToInt(Row.Cells[0].Value);
                if (ID > 0)
                    IDs.Add(ID);
            }
            IDs.Sort();
            return IDs;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// A cell of a ';' file: separators become ',' and line breaks "§§" (read back as line
        /// breaks by CImport.AnalyseSocieteContact).
        /// </summary>
        static string Cell(string s)
        {
            if (s == null)
                return "";
            return s.Replace(";", ",").Replace("\r\n", "§§").Replace("\n", "§§").Replace("\r", "§§");
        }

        // A quoted cell of a ',' file, as Google Maps reads them.
        static string Quoted(string s)
        {
            return "\"" + (s ?? "").Replace("\"", "\"\"") + "\"";
        }

        static string Date(DateTime d)
        {
            return d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        // The file named on the dialog, asked for when there is none; null when the user cancels.
        static StreamWriter Create(SaveFileDialog dlg)
        {
            m_FileName = Tools.IsValidString(dlg.FileName) ? dlg.FileName : SoltiFile.BrowseSave(dlg, SoltiFile.CSV);
            if (m_FileName == null)
                return null;
            return new StreamWriter(m_FileName, false, Encoding.UTF8);
        }

        static void Saved(int Count)
        {
            Local.MsgBox(m_FileName + " enregistré : " + Count.ToString() + " lignes",
                m_FileName + " saved: " + Count.ToString() + " lines");
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Writes the contacts grid to file: its mail column only (one address a line) for
        /// TXT_Mail, every cell otherwise.
        /// </summary>
        public static void ExportCSV(DataGridView contacts, string file, CExport.ExportMode mode, DataGridView companies, DataGridView custom)
        {
            m_FileName = file;
            try
            {
                StreamWriter SW = new StreamWriter(file, false, Encoding.UTF8);
                foreach (DataGridViewRow Row in contacts.Rows)
                {
                    if (Row.IsNewRow)
                        continue;
                    if (mode == ExportMode.TXT_Mail)
                    {
                        string Mail = Tools.ConvToString(Row.Cells["mail"].Value);
                        if (Tools.IsValidString(Mail))
                            SW.WriteLine(Mail);
                        continue;
                    }
                    List<string> Cells = new List<string>();
                    foreach (DataGridViewCell C in Row.Cells)
                        Cells.Add(Cell(Tools.ConvToString(C.Value)));
                    SW.WriteLine(string.Join(";", Cells));
                }
                SW.Close();
            }
            catch (Exception e)
            {
                Local.MsgBox("Erreur à l'écriture de ", "Cannot write ", file + "\r\n" + e.Message);
            }
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// YODA formats. CSV_YODA and CSV_Custom: the layout of CImport.AnalyseSocieteContact,
        /// one line per contact (one for a company without contact), with a header unless the
        /// groupe column leads (the importer only knows a first cell of NOM or SOCIETE as a
        /// header). Geocodeur: names and addresses for Google Maps to place. GeocodeurAuto: names
        /// and the coordinates already in the base.
        /// </summary>
        public static void ExportYODA(DataGridView contacts, SaveFileDialog dlg, CExport.ExportMode mode, DataGridView companies, DataGridView custom)
        {
            StreamWriter SW = Create(dlg);
            if (SW == null)
                return;
            int Count = 0;
            try
            {
                if (mode == ExportMode.Geocodeur)
                    SW.WriteLine("Nom,Adresse,Code postal,Ville,Pays");
                else if (mode == ExportMode.GeocodeurAuto)
                    SW.WriteLine("Nom,Latitude,Longitude,Adresse,Ville");
                else if (!YodaLib.CConfigYODA.Groupe)
                    SW.WriteLine("Societe;Site web;Activite;CA;Effectif;Status;Dernier RV;Prochain RV;Heure RV;Adresse;CP;Ville;Pays;Documents;"
                        + "Contact courrier;Anniversaire;;Adresse de facturation;Adresse de facturation 2;CP de facturation;"
                        + "Nom;Role;Prenom;Politesse;Poste;Mail;Tel 1;Tel 2;Listes;Action");

                m_GP.Open();
                foreach (int ID in CompanyIDs(companies))
                {
                    CCompany C = m_GP.GetCompany(ID);
                    if (C == null)
                        continue;
                    if (mode == ExportMode.Geocodeur)
                    {
                        SW.WriteLine(Quoted(C.Nom) + "," + Quoted(C.adresse) + "," + Quoted(C.cp) + "," + Quoted(C.ville) + "," + Quoted(C.pays));
                        Count++;
                        continue;
                    }
                    if (mode == ExportMode.GeocodeurAuto)
                    {
                        System.Drawing.PointF Pt = m_GP.GetCompanyCoordinates(ID);
                        if (Pt.X == 0 && Pt.Y == 0)
                            continue;   // not geocoded
                        SW.WriteLine(Quoted(C.Nom) + "," + Pt.X.ToString(CultureInfo.InvariantCulture) + "," + Pt.Y.ToString(CultureInfo.InvariantCulture)
                            + "," + Quoted(C.adresse) + "," + Quoted(C.ville));
                        Count++;
                        continue;
                    }

                    string Line = "";
                    if (YodaLib.CConfigYODA.Groupe)
                        Line += Cell(C.Groupe) + ";";
                    Line += Cell(C.Nom) + ";" + Cell(C.Website) + ";" + Cell(C.activite) + ";" + Cell(C.ca) + ";" + Cell(C.effectif) + ";";
                    Line += Cell(C.status) + ";" + Date(C.dernierRV) + ";" + Date(C.prochainRV) + ";;";
                    Line += Cell(C.adresse) + ";" + Cell(C.cp) + ";" + Cell(C.ville) + ";" + Cell(C.pays) + ";" + Cell(C.documents) + ";";
                    Line += ";;;;;;";   // mail contact, birthday (2), billing address (2) and postcode
                    CAction A = m_GP.GetAction(ID);
                    string Action = (A == null) ? "" : Cell(A.texte);
                    string Custom = "";
                    if (mode == ExportMode.CSV_Custom)
                    {
                        CCustom Cu = m_GP.GetCustom(ID) ?? new CCustom(ID);
                        foreach (string s in new string[] { Cu.champ0, Cu.champ1, Cu.champ2, Cu.champ3, Cu.champ4, Cu.champ5, Cu.champ6,
                            Cu.champ7, Cu.champ8, Cu.champ9, Cu.champ10, Cu.champ11, Cu.champ12, Cu.champ13, Cu.champ14, Cu.champ15,
                            Cu.champ16, Cu.champ17, Cu.champ18, Cu.champ19, Cu.champ20 })
                            Custom += ";" + Cell(s);
                    }
                    List<CContact> Conts = m_GP.GetAllContactID(ID) ?? new List<CContact> { new CContact() };
                    foreach (CContact T in Conts)
                    {
                        SW.WriteLine(Line + Cell(T.nom) + ";;" + Cell(T.prenom) + ";;" + Cell(T.poste) + ";" + Cell(T.mail) + ";"
                            + Cell(T.tel1) + ";" + Cell(T.tel2) + ";" + Cell(T.listes) + ";" + Action + Custom);
                        Count++;
                    }
                }
                m_GP.Close();
                SW.Close();
                Saved(Count);
            }
            catch (Exception e)
            {
                SW.Close();
                m_GP.Close();
                Local.MsgBox("Erreur à l'écriture de ", "Cannot write ", m_FileName + "\r\n" + e.Message);
            }
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// The grid as it is shown: its column headers, then one line per row.
        /// </summary>
        public static void ExportNatura(DataGridView dgv, SaveFileDialog dlg)
        {
            StreamWriter SW = Create(dlg);
            if (SW == null)
                return;
            List<string> Cells = new List<string>();
            foreach (DataGridViewColumn Col in dgv.Columns)
                if (Col.Visible)
                    Cells.Add(Cell(Col.HeaderText));
            SW.WriteLine(string.Join(";", Cells));
            int Count = 0;
            foreach (DataGridViewRow Row in dgv.Rows)
            {
                if (Row.IsNewRow)
                    continue;
                Cells.Clear();
                foreach (DataGridViewColumn Col in dgv.Columns)
                {
                    if (!Col.Visible)
                        continue;
                    object V = Row.Cells[Col.Index].Value;
                    Cells.Add(V is DateTime ? Date((DateTime)V) : Cell(Tools.ConvToString(V)));
                }
                SW.WriteLine(string.Join(";", Cells));
                Count++;
            }
            SW.Close();
            Saved(Count);
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// nom;prenom;mail;societe of the contacts of the grid's companies that have a mail.
        /// </summary>
        public static void ExportCSVNamesMails(DataGridView dgv, SaveFileDialog dlg)
        {
            StreamWriter SW = Create(dlg);
            if (SW == null)
                return;
            int Count = 0;
            SW.WriteLine("nom;prenom;mail;societe");
            m_GP.Open();
            foreach (int ID in CompanyIDs(dgv))
            {
                CCompany C = m_GP.GetCompany(ID);
                List<CContact> Conts = m_GP.GetAllContactID(ID);
                if (C == null || Conts == null)
                    continue;
                foreach (CContact T in Conts)
                {
                    if (!Tools.IsValidString(T.mail))
                        continue;
                    SW.WriteLine(Cell(T.nom) + ";" + Cell(T.prenom) + ";" + Cell(T.mail) + ";" + Cell(C.Nom));
                    Count++;
                }
            }
            m_GP.Close();
            SW.Close();
            Saved(Count);
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Writes yoda.html and its style sheet (HtmlClass.CreateCss) in the chosen folder: one
        /// box per company with its contacts. Returns the page for the FTP upload, null when the
        /// folder is not chosen or cannot be written.
        /// </summary>
        public static string ExportHTML(DataGridView contacts, FolderBrowserDialog dlg, DataGridView companies)
        {
            if (!Tools.IsValidString(dlg.SelectedPath) && dlg.ShowDialog() != DialogResult.OK)
                return null;
            string Folder = dlg.SelectedPath;
            m_FileName = Path.Combine(Folder, "yoda.html");
            if (HtmlClass.CreateCss(Path.Combine(Folder, "yoda.css")) != 0)
            {
                Local.MsgBox("Erreur à l'écriture de ", "Cannot write ", Folder);
                return null;
            }
            StreamWriter SW = new StreamWriter(m_FileName, false, Encoding.UTF8);
            SW.WriteLine("<!DOCTYPE html>");
            SW.WriteLine("<html><head><meta charset=\"utf-8\"><title>YODA</title><link rel=\"stylesheet\" href=\"yoda.css\"></head><body>");
            SW.WriteLine("<div class=\"menu\">YODA " + DateTime.Now.ToShortDateString() + "</div>");
            m_GP.Open();
            foreach (int ID in CompanyIDs(companies))
            {
                CCompany C = m_GP.GetCompany(ID);
                if (C == null)
                    continue;
                string Name = WebUtility.HtmlEncode(C.Nom);
                if (Tools.IsValidString(C.Website))
                    Name = "<a href=\"" + WebUtility.HtmlEncode(C.Website.StartsWith("http") ? C.Website : "http://" + C.Website) + "\">" + Name + "</a>";
                SW.WriteLine("<div class=\"soc\">" + Name + "<br>" + WebUtility.HtmlEncode(C.activite) + "<br>"
                    + WebUtility.HtmlEncode(C.adresse + " " + C.cp + " " + C.ville));
                List<CContact> Conts = m_GP.GetAllContactID(ID);
                if (Conts != null)
                    foreach (CContact T in Conts)
                        SW.WriteLine("<div class=\"contact\">" + WebUtility.HtmlEncode(T.prenom + " " + T.nom + " " + T.poste)
                            + " <a href=\"mailto:" + WebUtility.HtmlEncode(T.mail) + "\">" + WebUtility.HtmlEncode(T.mail) + "</a> "
                            + WebUtility.HtmlEncode(T.tel1) + "</div>");
                SW.WriteLine("</div>");
            }
            m_GP.Close();
            SW.WriteLine("</body></html>");
            SW.Close();
            return m_FileName;
        }
    }
}
