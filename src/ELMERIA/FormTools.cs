/*
 * Gives a tools window over the contact database, with three grids showing the companies, the
 * contacts and a table chosen in comboBoxTable, plus maintenance, import and export jobs. The jobs
 * share one LibSQL_YODA helper, m_GP; most of them open it, run their statements, close it and end
 * with RefreshAll. RefreshAll reloads companies, contacts and the chosen table through
 * bindingSource1, 2 and 3. Texts follow m_French or Local's language choice, and some column
 * labels come from configuration read through CSession and CConfigYODA. The constructor runs Init
 * before Load, and Load fills comboBoxTable, whose selection then decides what the third grid
 * shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using SoltiLib;
using System.Data.OleDb;
using YODA;

namespace ELMERIA
{
    /// <summary>
    /// Window hosting the database tools. It owns m_GP, the three binding sources and the dialogs,
    /// and every handler below shares them, so a handler that unbinds a grid, as the orphan tool
    /// does, changes what the next refresh has to rebuild.
    /// </summary>
    public class FormTools : Form
    {
        /// <summary>
        /// Settings file read through CSession by the Excel company export and the FTP upload; the
        /// relative path resolves against the process's current directory.
        /// </summary>
        const string DB_FILE = @".\gsm.ini";
        const string COMBO_FILE_REQUEST = @".\SQL.txt";

        YodaLib.CExportMySQL m_export = new YodaLib.CExportMySQL();
        /// <summary>
        /// Database helper behind every query here. Most callers bracket their work with Open and
        /// Close, and a result above zero is treated as failure, with the text taken from ErrorMsg.
        /// </summary>
        LibSQL_YODA m_GP = new LibSQL_YODA();
        /// <summary>
        /// Init reads this from the constructor, so a caller that changes it afterwards must call
        /// Init again for the button texts to follow; the tooltips read it at Load.
        /// </summary>
        public bool m_French = true;
        /// <summary>
        /// Switches the wording from companies to organisations in the renumbering and import
        /// messages, and is passed on to the import format dialog.
        /// </summary>
        public bool m_Collectivity = false;
        /// <summary>
        /// These four labels are filled by RefreshContacts from session values, each falling back
        /// to a fixed default when its value is not a valid string.
        /// </summary>
        public string m_Poste;
        public string m_label_CA;
        public string m_label_Effectif;
        public string m_id_societe;
        /// <summary>
        /// RefreshContacts sets this when the YODA/HTML setting is non-zero and nothing here clears
        /// it; Export hands it to the format dialog.
        /// </summary>
        private bool m_HTML = false;
        CSession m_Session = new CSession();
        /// <summary>
        /// Path of the last mailing list written by ExportMail, ExportMail2 or SelectionMailing,
        /// kept for callers that read it afterwards.
        /// </summary>
        public string m_MailsFile = "";
        /// <summary>
        /// Queries behind the company and contact grids; the same text is also given to
        /// UpdateTable1 when grid edits or Excel imports are saved.
        /// </summary>
        string m_RequestCompany = "select * from t_societes";
        string m_RequestContacts = "select * from t_contacts";
        /// <summary>
        /// Query of the table last loaded into the third grid. RefreshCustom sets it and
        /// buttonSave3 reuses it, and it stays null until a table has been loaded.
        /// </summary>
        string m_RequestCustom;
        string[] m_ColumnHeader = new string[30];
        System.Threading.Thread m_Thread = null;
        /// <summary>
        /// Count of rows updated by LoadSpecial, which MethodeThread also reports.
        /// </summary>
        int m_ImportCount = 0;
        private System.ComponentModel.IContainer components = null;
        private BindingSource bindingSource1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private BindingSource bindingSource2;
        private Button buttonClose;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private BindingSource bindingSource3;
        private FolderBrowserDialog folderBrowserDialog1;
        private TabPage tabPageTables;
        private GroupBox groupBoxCustom;
        private Button buttonSave3;
        private ComboBox comboBoxTable;
        private DataGridView dataGridViewCompany;
        private TabPage tabPageGeneral;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBoxExcel;
        private Button buttonImportSociete;
        private Button buttonExcel;
        private Button buttonImportExcel;
        private Button buttonImportContacts;
        private GroupBox groupBoxTools1;
        private Button buttonClean;
        private Button buttonOrphelin;
        private GroupBox groupBoxImport;
        private Button buttonSpecialImport;
        private Button buttonImport;
        private Button buttonClear;
        public UserControlToolsGen userControlToolsGen1;
        private Button rButtonXML;
        private Button rButton1;
        private TabPage tabPageLicence;
        private YodaLib.UC_Licence UC_Licence;
        private DataGridView dataGridViewContacts;
        private DataGridView dataGridViewCustom;

        #region INIT

        /// <summary>
        /// The designer builds the controls first; Init then binds the grids and applies the
        /// language, and Load follows when the form is first shown.
        /// </summary>
        public FormTools()
        {
            InitializeComponent();
            Init(true);
        }

        /// <summary>
        /// Binds each grid to its own binding source and hides the Excel validation button until an
        /// Excel import has filled the grids; passing false also hides the form.
        /// </summary>
        public void Init(bool visible)
        {
            buttonImportExcel.Visible = false;
            dataGridViewCompany.DataSource = bindingSource1;
            dataGridViewContacts.DataSource = bindingSource2;
            dataGridViewCustom.DataSource = bindingSource3;
            m_GP.SetYodaConnection(null);
            CImportCsv.SetYodaConnection(null);
            if (!visible) this.Visible = false;
            if (!m_French) InitEnglish();
            YodaLib.CConfigYODA.ChangeAppearance(this);
            // At construction comboBoxTable has no items yet, because Load adds them, so setting
            // index 1 throws ArgumentOutOfRangeException and the empty catch absorbs it; on a
            // later call it selects "contacts".
            try
            {
                comboBoxTable.SelectedIndex = 1;
            }
            catch { }


        }

        /// <summary>
        /// Only these five texts change; the other buttons and the tab titles keep their French
        /// designer texts.
        /// </summary>
        private void InitEnglish()
        {
            this.Text = "Tools";
            buttonClean.Text = "Clean";
            buttonClear.Text = "Clear";
            buttonExcel.Text = "Excel import";
            buttonImportExcel.Text = "Save imports";
            buttonClose.Text = "Close";
        }
        /// <summary>
        /// Only the form's direct children are visited, which in this layout are tabControl1 and
        /// buttonClose, so the buttons inside the tab pages keep their designer size and style.
        /// </summary>
        void InitStyle()
        {
            foreach (Control C in this.Controls)
            {
                Button B = C as Button;
                if (B != null)
                {
                    B.Size = new Size(130, 50);
                    B.ForeColor = Color.White;
                    B.Font = new Font("Century Gothic", 10f, FontStyle.Regular);
                    B.FlatStyle = FlatStyle.Flat;
                    B.FlatAppearance.BorderSize = 0;
                    B.ImageAlign = ContentAlignment.MiddleLeft;
                    B.TextAlign = ContentAlignment.MiddleRight;
                }
            }
        }

        /// <summary>
        /// RefreshAll runs while comboBoxTable is still empty, so its custom step returns at once.
        /// Adding the items and selecting index 1 then raises SelectedIndexChanged, which loads
        /// t_contacts into the third grid.
        /// </summary>
        private void FormTools_Load(object sender, EventArgs e)
        {
            RefreshAll();
            InitStyle();
            YodaLib.CConfigYODA.ChangeAppearance(this);

            ToolTip toolTip1 = SoltiLib.SoltiDesign.MyToolTip();
            // The two languages set different tooltips: buttonExcel and buttonImportExcel get one
            // only in English, and buttonSpecialImport and buttonImport only in French.
            if (m_French)
            {
                toolTip1.SetToolTip(this.buttonClean, "Nettoie les doublons et les solitaires");
                toolTip1.SetToolTip(this.buttonClose, "Retourne à l'écran d'accueil");
                toolTip1.SetToolTip(this.buttonOrphelin, "Supprime les contacts sans société");
                toolTip1.SetToolTip(this.buttonSpecialImport, "Importe des données à un format quelconque");
                toolTip1.SetToolTip(this.buttonClear, "Vide la base");
                toolTip1.SetToolTip(this.buttonImport, "Importe des données aux formats GSM");
            }
            else
            {
                toolTip1.SetToolTip(this.buttonClean, "Clean up data base");
                toolTip1.SetToolTip(this.buttonClear, "Erase all data");
                toolTip1.SetToolTip(this.buttonExcel, "Import Excel file");
                toolTip1.SetToolTip(this.buttonImportExcel, "Save Excel imports");
                toolTip1.SetToolTip(this.buttonClose, "Return to company display");
                toolTip1.SetToolTip(this.buttonOrphelin, "Delete orphan contacts");
            }

            // Items are added alphabetically, with "custom" inserted third only when Customized is
            // non-zero, so index 1 is "contacts" either way; RefreshCustom turns each item into a
            // t_ table name.
            comboBoxTable.Items.Add("actions");
            comboBoxTable.Items.Add("contacts");
            if (YodaLib.CConfigYODA.Customized != 0)
                comboBoxTable.Items.Add("custom");
            comboBoxTable.Items.Add("documents");
            comboBoxTable.Items.Add("societes");
            comboBoxTable.Items.Add("ventes");
            comboBoxTable.SelectedIndex = 1;

            YodaLib.CConfigYODA.ChangeAppearance(this);

            CenterToScreen();
        }
        #endregion

        #region REFRESH
        /// <summary>
        /// Reloads the company grid from m_RequestCompany; LoadTable1 returns above zero on
        /// failure, and the message then comes from ErrorMsg.
        /// </summary>
        public void RefreshCompany()
        {
            int result;

            // A report of the orphan tool left the grid unbound, with its own columns.
            if (dataGridViewCompany.DataSource == null) dataGridViewCompany.Columns.Clear();
            dataGridViewCompany.DataSource = bindingSource1;
            result = m_GP.LoadTable1(m_RequestCompany, bindingSource1);
            if (result > 0)
            {
                MessageBox.Show(m_GP.ErrorMsg);
            }
        }

        /// <summary>
        /// Reloads the contacts and renames their headers. The customized mode of m_GP is set again
        /// and the HTML setting is read on each call, so a refresh picks up configuration turned on
        /// since the last one.
        /// </summary>
        private void RefreshContacts()
        {
            m_GP.SetCustomized(YodaLib.CConfigYODA.Customized != 0);
            if (YodaLib.CConfigYODA.GetIntValue("YODA", "HTML", 0) != 0)
            {
                m_HTML = true;
            }
            if (dataGridViewContacts.DataSource == null) dataGridViewContacts.Columns.Clear();
            dataGridViewContacts.DataSource = bindingSource2;
            if (m_GP.LoadTable1(m_RequestContacts, bindingSource2) > 0) MessageBox.Show(m_GP.ErrorMsg);

            // Renaming needs the contact columns 0 to 8; with fewer columns the grid keeps the
            // names that came from the query.
            if (dataGridViewContacts.Columns.Count < 8) return;
            try
            {
                // In French the labels come from session values with defaults, and company columns
                // 4 and 5 are renamed as well; in English only the contact headers get fixed
                // names. A missing column throws, and the catch keeps the headers set so far.
                if (SoltiLib.Local.IsFrench())
                {
                    m_Poste = m_Session.GetValue("Contacts", "COLONNE3");
                    if (!Tools.IsValidString(m_Poste)) m_Poste = "poste";
                    dataGridViewContacts.Columns[3].HeaderText = m_Poste;
                    m_label_CA = m_Session.GetValue("Societes", "COLONNE5");
                    if (!Tools.IsValidString(m_label_CA)) m_label_CA = "CA";
                    dataGridViewCompany.Columns[4].HeaderText = m_label_CA;
                    m_label_Effectif = m_Session.GetValue("Societes", "COLONNE6");
                    if (!Tools.IsValidString(m_label_Effectif)) m_label_Effectif = "effectif";
                    dataGridViewCompany.Columns[5].HeaderText = m_label_Effectif;
                    m_id_societe = m_Session.GetValue("Contacts", "COLONNE7");
                    if (!Tools.IsValidString(m_id_societe)) m_id_societe = "id_societe";
                    dataGridViewContacts.Columns[8].HeaderText = m_id_societe;
                }
                else
                {
                    dataGridViewContacts.Columns[0].HeaderText = "ID";
                    dataGridViewContacts.Columns[1].HeaderText = "Lastname";
                    dataGridViewContacts.Columns[2].HeaderText = "Name";
                    dataGridViewContacts.Columns[3].HeaderText = "Position";
                    dataGridViewContacts.Columns[4].HeaderText = "Mail";
                    dataGridViewContacts.Columns[5].HeaderText = "tel1";
                    dataGridViewContacts.Columns[6].HeaderText = "tel2";
                    dataGridViewContacts.Columns[7].HeaderText = "Emailing";
                    dataGridViewContacts.Columns[8].HeaderText = "Company_ID";
                }
            }
            catch
            {

            }
        }

        private void RefreshCustom()
        {
            // The table name is built into the SQL text. It needs at least three characters and
            // only letters, digits or underscore, and is quoted with backticks, as everywhere else,
            // with the t_ prefix. For example, "ventes" gives select * from `t_ventes`.
            if (comboBoxTable.Text.Length < 3) return;
            if (!comboBoxTable.Text.All(c => char.IsLetterOrDigit(c) || c == '_')) return;
            string request = "select * from `t_" + comboBoxTable.Text + "`";
            m_RequestCustom = request;
            DataTable MyTable = new DataTable();
            int result;
            // LoadTable returns above zero on failure; the table is bound anyway, possibly empty,
            // before the error is shown.
            result = m_GP.LoadTable(request, MyTable);
            // The chosen table is shown through bindingSource3, with no edit left pending (the new table
            // would take its text) and no current cell left on a column that it may not have (Mono's
            // grid paints that column against the new table's properties).
            dataGridViewCustom.CancelEdit();
            dataGridViewCustom.CurrentCell = null;
            bindingSource3.DataSource = MyTable;
            if (result > 0) MessageBox.Show(m_GP.ErrorMsg);
        }

        /// <summary>
        /// Reloads all three grids. The data-changing jobs end with it, so the grids, and later
        /// jobs that read grid rows, see the stored state.
        /// </summary>
        public void RefreshAll()
        {
            RefreshCompany();
            RefreshContacts();
            RefreshCustom();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            RefreshAll();
        }
        #endregion

        #region EXPORT

        /// <summary>
        /// Asks for an Excel file name, starting in the current directory, and returns it, or
        /// returns null after a message when Browse.ExcelWrite reports a non-zero code.
        /// </summary>
        private string SaveFile()
        {
            string Directory = ".\\";
            if (Browse.ExcelWrite(saveFileDialog1, Directory) != 0)
            {
                Local.MsgBox("Le fichier n'est pas accessible : ", "File cannot be accessed", Directory);
                return null;
            }
            return saveFileDialog1.FileName;

        }

        #endregion

        #region SAVE FOR SECURITY

        /// <summary>
        /// Makes a backup of the given database file through SoltiFile. A non-zero code only shows
        /// a message, so callers carry on either way.
        /// </summary>
        private void Sauvegarde(string MdbFile)
        {
            int rc = SoltiFile.Sauvegarde(MdbFile);
            if (rc != 0)
                Local.MsgBox("Impossible de sauvegarder la base\n", "Cannot save data base");
        }
        #endregion

        #region IMPORT

        /// <summary>
        /// Reports m_ImportCount as a count of imported companies.
        /// </summary>
        public void MethodeThread()
        {
            MessageBox.Show("Importation de " + m_ImportCount.ToString() + " sociétés réussie");
        }

        /// <summary>
        /// Returns the first entry of SelectedRows, or null when nothing is selected; when several
        /// rows are selected, only that one is used.
        /// </summary>
        private DataGridViewRow GetSelectedRow(DataGridView DGV)
        {
            DataGridViewSelectedRowCollection RowCollect = DGV.SelectedRows;
            if (RowCollect == null) return null;
            if (RowCollect.Count == 0) return null;
            DataGridViewRow MyRow = RowCollect[0];
            return MyRow;
        }

        /// <summary>
        /// Returns the id in column 0 of the selected row, or 0 when no row or cell is found, so 0
        /// stands for nothing selected.
        /// </summary>
        private int GetSelectedID(DataGridView DGV)
        {
            DataGridViewRow MyRow = GetSelectedRow(DGV);
            if (MyRow == null) return 0;
            DataGridViewCell MyCell = MyRow.Cells[0];
            if (MyCell == null) return 0;
            return Convert.ToInt32(MyCell.Value);
        }

        /// <summary>
        /// Reports a grid row that has no id; i is the zero-based grid index.
        /// </summary>
        private void MsgLineEmpty(int i)
        {
            Local.MsgBox("Ligne vide : ", "Empty line : ", i.ToString());
        }

        #endregion

        #region DELETE
        /// <summary>
        /// Asks for confirmation with the company's name, then deletes the t_societes row by its
        /// id, cast to uint as Delete takes it.
        /// </summary>
        private void DeleteCompany(string Name, int ID)
        {
            string M_question = Local.Msg("Voulez-vous supprimer ", "Do you want to delete ");
            if (!Local.MyQuestion(this, M_question + Name + " ?", false)) return;
            int rc = m_GP.Delete("t_societes", (uint)ID);
            if (rc != 0)
                Local.MsgBox("Erreur", "Error");
        }

        /// <summary>
        /// Reads the id from column 0 and the name from column 1 of a company row.
        /// </summary>
        void DeleteCompany(DataGridViewRow row)
        {
            int ID = Convert.ToInt32(row.Cells[0].Value);
            DeleteCompany((string)row.Cells[1].Value, ID);
        }

        /// <summary>
        /// Deletes each selected company, with one confirmation per row, inside a single Open/Close
        /// of m_GP, then reloads every grid.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection RowCollect = dataGridViewCompany.SelectedRows;
            if (RowCollect == null || RowCollect.Count == 0)
            {
                MessageBox.Show("Selectionnez une ou plusieurs sociétés!");
                return;
            }
            m_GP.Open();
            foreach (DataGridViewRow MyRow in RowCollect)
            {
                if (MyRow == null) return;
                int MyId = Convert.ToInt32(MyRow.Cells[0].Value);
                DeleteCompany(MyRow);
            }
            m_GP.Close();
            RefreshAll();
        }
        #endregion

        #region DELETE CONTACTS 

        /// <summary>
        /// The prompt uses the last name when column 1 holds a string and the id otherwise, e.g.
        /// "Voulez-vous supprimer 42 ?" for a row with no name. The method opens and closes m_GP
        /// itself.
        /// </summary>
        private void DeleteContact(DataGridViewRow MyRow)
        {
            int MyID = Convert.ToInt32(MyRow.Cells[0].Value);
            string Question = "Voulez-vous supprimer ";
            if (MyRow.Cells[1].Value is string)
            {
                string Last = (string)MyRow.Cells[1].Value;
                Question += Last + " ?";
            }
            else
            {
                Question += MyID.ToString() + " ?";
            }
            if (!Local.MyQuestion(this, Question, false)) return;
            m_GP.Open();
            int rc = m_GP.Delete("t_contacts", (uint)MyID);
            m_GP.Close();
            if (rc != 0)
                Local.MsgBox("Erreur", "Error");

        }

        /// <summary>
        /// Deletes each selected contact after its own confirmation, then reloads; only the French
        /// prompt exists here.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection RowCollect = dataGridViewContacts.SelectedRows;
            if (RowCollect == null || RowCollect.Count == 0)
            {
                MessageBox.Show("Selectionnez un ou plusieurs contacts!");
                return;
            }
            m_GP.Open();
            foreach (DataGridViewRow MyRow in RowCollect)
            {
                if (MyRow == null) return;
                int MyId = Convert.ToInt32(MyRow.Cells[0].Value);
                DeleteContact(MyRow);
            }
            m_GP.Close();
            RefreshAll();
        }
        #endregion

        #region RENUMBER

        /// <summary>
        /// Renumbers companies so each id equals its grid position plus one, then moves the
        /// contacts, actions, sales and custom fields with it. For example, companies with ids 3,
        /// 7 and 12 in rows 0, 1 and 2 become 1, 2 and 3. A backup of the data source is made
        /// first, and the grid is reloaded so positions match the current table.
        /// </summary>
        private void buttonClean_Click_1(object sender, EventArgs e)
        {
            int rc = 0;
            int Counter = 0;
            Sauvegarde(Tools.m_DataSource);
            RefreshAll();
            m_GP.Open();
            int len = dataGridViewCompany.Rows.Count;
            int NewID = 0;
            for (int i = 0; i < len; i++)
            {
                DataGridViewRow MyRow = dataGridViewCompany.Rows[i];
                if (MyRow.Cells[0] == null)
                {
                    MsgLineEmpty(i);
                    continue;
                }
                if (MyRow.Cells[0].Value == null)
                {
                    MsgLineEmpty(i);
                    continue;
                }
                int OldID = 0;
                SafeCopy.Int(ref OldID, MyRow.Cells[0].Value);
                NewID = i + 1;
                if (OldID == NewID) continue;
                // Only the first ten changes are announced, so a large renumbering does not need a
                // click for every row; with 25 changed ids, 10 messages appear and the other 15
                // updates run silently.
                if (Counter++ < 10)
                {
                    string M1 = "Changement ID société " + OldID.ToString() + " devient " + NewID.ToString();
                    if (m_Collectivity) M1 = "Changement ID organisme " + OldID.ToString() + " devient " + NewID.ToString();
                    string M2 = "Changing company ID " + OldID.ToString() + " becomes " + NewID.ToString();
                    Local.MsgBox(M1, M2);
                }

                // The grid cell is changed too, so the visible row shows the new id before the
                // final reload.
                MyRow.Cells[0].Value = NewID;
                // The company row moves first and its children follow. Any failed update stops the
                // loop, which leaves earlier rows renumbered and this company possibly moved
                // without all of its children.
                string StmtCompany = "UPDATE t_societes SET id = " + NewID.ToString() + " where id = " + OldID.ToString();
                rc = m_GP.NonQuery(StmtCompany);
                if (rc > 0)
                {
                    MessageBox.Show(StmtCompany + "\n" + m_GP.ErrorMsg);
                    break;
                }
                string StmtContacts = "UPDATE t_contacts SET id_societe = " + NewID.ToString() + " where id_societe = " + OldID.ToString();

                rc = m_GP.NonQuery(StmtContacts);
                if (rc > 0)
                {
                    MessageBox.Show(StmtContacts + "\n" + m_GP.ErrorMsg);
                    break;
                }
                // Actions and sales use bound parameters, and the sales update runs only when the
                // actions update returned 0.
                rc = m_GP.NonQuery("UPDATE t_actions SET id_societe = ? where id_societe = ?", NewID, OldID);
                if (rc == 0) rc = m_GP.NonQuery("UPDATE t_ventes SET id_societe = ? where id_societe = ?", NewID, OldID);
                // t_custom, keyed by the company id, is made only where custom fields are used.
                if (rc == 0) m_GP.NonQuery("UPDATE t_custom SET id = ? where id = ?", NewID, OldID);
                // Here rc holds the actions or sales result; the t_custom result is not kept, so a
                // failing t_custom update never stops the loop.
                if (rc > 0)
                {
                    MessageBox.Show(m_GP.ErrorMsg);
                    break;
                }
            }
            m_GP.Close();
            RefreshAll();
        }
        #endregion

        #region CLEAR

        /// <summary>
        /// After one confirmation it drops the six base tables and, for the customized setups named
        /// in the switch, their extra tables. It then recreates the tables through CreateTables and
        /// reloads.
        /// </summary>
        private void buttonClear_Click_1(object sender, EventArgs e)
        {
            string M_question = Local.Msg("Voulez-vous supprimer toutes les données ?", "Do you want to delete all data ? ");
            if (!Local.MyQuestion(this, M_question, false)) return;

            int rc = m_GP.Open();
            if (rc > 0)
            {
                Local.MsgBox("Impossible d'ouvrir la base", "Cannot open data base");
                return;
            }
            // rc adds up the six drop results, so any failure among them produces a single
            // message; the extra drops in the switch are not counted.
            rc = m_GP.DropTable("t_societes");
            rc += m_GP.DropTable("t_contacts");
            rc += m_GP.DropTable("t_actions");
            rc += m_GP.DropTable("t_ventes");
            rc += m_GP.DropTable("t_documents");
            rc += m_GP.DropTable("t_custom");
            switch (YodaLib.CConfigYODA.Customized)
            {
                case YodaLib.CConfigYODA.Custom.UMIH:
                    m_GP.DropTable("t_codezone");
                    break;

                case YodaLib.CConfigYODA.Custom.BELVERA:
                    m_GP.DropTable("t_produits");
                    m_GP.DropTable("t_achats");
                    m_GP.DropTable("t_utilises");
                    break;

                case YodaLib.CConfigYODA.Custom.MCR:
                    m_GP.DropTable("t_produits");
                    m_GP.DropTable("t_achats");
                    m_GP.DropTable("t_utilises");
                    break;
            }
            if (rc > 0)
                Local.MsgBox("Impossible de supprimer les tables", "Cannot delete tables");
            // CreateTables runs even when a drop failed.
            rc = m_GP.CreateTables();
            if (rc > 0)
                Local.MsgBox("Impossible de créer les tables", "Cannot create tables");
            m_GP.Close();
            RefreshAll();
        }
        #endregion

        /// <summary>
        /// Shows the export and import procedure, passing both the French and the English text to
        /// Local.MsgBox.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            string M1, M2;
            M1 = "Pour exporter: \n";
            M1 += "- rafraichir puis Exporter la base\n\n";
            M1 += "Pour importer: \n";
            M1 += "- faire une exportation par sécurité\n";
            M1 += "- vider les tables\n";
            M1 += "- importer un fichier excel au même format que l'exportation\n";
            M1 += "- sauver les données importées\n\n";
            M1 += "Remarque: \n";
            M1 += "- il est possible - mais dangereux - de supprimer ou modifier des données dans cet écran\n";
            M2 = "To export: \n";
            M2 += "- rafresh display and export data base\n\n";
            M2 += "To import: \n";
            M2 += "- make an export to save current data\n";
            M2 += "- clear tables\n";
            M2 += "- import an Excel file, made from a sample of Excel export\n";
            M2 += "- save imported data\n\n";
            M2 += "Warning: \n";
            M2 += "- it is possible but dangerous to manually change data from these tables\n";
            Local.MsgBox(M1, M2);
        }

        /// <summary>
        /// The designer turns ControlBox off, so this button stands in for the title-bar close box.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Works in two steps. After a confirmation it deletes the contacts whose id_societe
        /// matches no company, and a null result from ExecuteReader counts as none found. Then,
        /// whether or not the user agreed, it lists the gaps in company ids and the contacts filed
        /// under them in the two grids, which it unbinds.
        /// </summary>
        private void buttonOrphelin_Click_1(object sender, EventArgs e)
        {
            bool rc = Local.MyQuestion(this, "Voulez-vous supprimer les orphelins ? ", false);
            if (rc)
            {
                string REQ = "SELECT ID from t_contacts WHERE id_societe NOT IN (SELECT ID from t_societes);";
                m_GP.Open();
                List<object> Data = m_GP.ExecuteReader(REQ);
                if (Data == null)
                {
                    m_GP.Close();
                    MessageBox.Show("Aucun orphelin");
                    return;
                }
                MessageBox.Show(Data.Count.ToString() + " orphelins");
                foreach (object id in Data)
                {
                    uint ID = (uint)SoltiLib.Tools.ConvToInt(id);
                    m_GP.Delete("t_contacts", ID);
                }
                m_GP.Close();
            }

            // From here on the report runs even when the deletion was declined.
            int rc2 = m_GP.Open();
            if (rc2 > 0)
            {
                Local.MsgBox("Impossible d'ouvrir la base", "Cannot open data base");
                return;
            }
            object[] data = new object[1000];
            List<uint> lignes = new List<uint>();
            string request = "select * from t_societes order by id";
            // The values read are taken in order up to the first null entry, and each is converted
            // to an int company id.
            rc2 = m_GP.ExecuteReader(request, data, 5000);
            if (rc2 > 0) MessageBox.Show(m_GP.ErrorMsg);
            // A gap is recorded by its first missing id. For ids 1, 2, 5, prev goes 0, 1, 2, and 5
            // is not 3, so 3 is added and 4 is not listed on its own. Because prev starts at 0, a
            // first id of 2 records 1.
            int prev = 0; int current = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == null)
                {
                    break;
                }
                current = Tools.ConvToInt(data[i]);
                if (prev != (current - 1))
                    lignes.Add((uint)(prev + 1));
                prev = current;
            }
            // Unbinding and clearing turn the company grid into a one-column report;
            // RefreshCompany rebinds it later because DataSource is then null.
            dataGridViewCompany.DataSource = null;
            dataGridViewCompany.Columns.Clear();
            dataGridViewCompany.Columns.Add("Manquants", "ID societes");
            foreach (uint l in lignes)
                dataGridViewCompany.Rows.Add(new object[]{l.ToString()});
            dataGridViewCompany.Refresh();
            List<uint> contacts = new List<uint>();
            List<uint> peres = new List<uint>();
            foreach (uint line in lignes)
            {
                // For each gap id, the contacts still pointing to it are read. The array is
                // cleared first so that values left from the previous query are not counted again.
                request = "select id from t_contacts where id_societe = " + line.ToString();
                for (int i = 0; i < data.Length; i++) data[i] = null;
                rc2 = m_GP.ExecuteReader(request, data, 1000);
                if (rc2 > 0) MessageBox.Show(m_GP.ErrorMsg);
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] == null)
                    {
                        break;
                    }
                    // contacts and peres stay parallel: entry k of peres is the gap id of contact
                    // k, and the report pairs them below.
                    contacts.Add((uint)Tools.ConvToInt(data[i]));
                    peres.Add(line);
                }
            }
            dataGridViewContacts.DataSource = null;
            dataGridViewContacts.Columns.Clear();
            dataGridViewContacts.Columns.Add("Orphelins", "ID Orphelins");
            dataGridViewContacts.Columns.Add("Pere", "ID Pere");
            int loop = 0;
            foreach (uint Cont in contacts)
            {
                dataGridViewContacts.Rows.Add(new object[]{Cont.ToString(), peres[loop]});
                loop++;
            }
            dataGridViewContacts.Refresh();

            m_GP.Close();
        }

        #region REQUEST
        private void comboBoxRequest_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void buttonRequest_Click_1(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Writes the edits made in the company grid back through UpdateTable1, using the query
        /// that loaded them.
        /// </summary>
        private void buttonSaveModifCompany_Click(object sender, EventArgs e)
        {
            m_GP.Open();
            m_GP.UpdateTable1(m_RequestCompany, (DataTable)bindingSource1.DataSource);
            m_GP.Close();
        }

        // "Valider import Excel": the companies that "Importer Excel" loaded are stored, then, when
        // they were, its contacts.
        private void buttonValidImportExcel_Click(object sender, EventArgs e)
        {
            m_GP.Open();
            int result = m_GP.UpdateTable1(m_RequestCompany, (DataTable)bindingSource1.DataSource);
            if (result == 0)
                result = m_GP.UpdateTable1(m_RequestContacts, (DataTable)bindingSource2.DataSource);
            m_GP.Close();
            if (result > 0) MessageBox.Show(m_GP.ErrorMsg);
        }
        #region SEARCH PHONE
        /// <summary>
        /// Finds contacts whose tel1 or tel2 ends with the given four digits, written as two pairs
        /// with a space: "1047" becomes "10 47" and is matched with '%10 47'. The input has to be
        /// exactly four digits, and the results go into the source passed in; an empty grid
        /// afterwards is reported.
        /// </summary>
        public void TelephoneSearch(
            DataGridView DGV,
            BindingSource Source,
            string sNum)
        {
            string ss = sNum;
            if (ss.Length != 4 || !ss.All(char.IsDigit))
            {
                MessageBox.Show("Rentrez 4 chiffres sans ponctuation (1047, 2456, etc...) ");
                return;
            }
            string s = ss.Insert(2, " ");
            string Requete = "select * from t_contacts where ";
            Requete += " (tel1 like '%" + s + "') ";
            Requete += " OR (tel2 like '%" + s + "') ";
            int rc = m_GP.LoadTable1(Requete, Source);
            if (rc > 0)
                MessageBox.Show(m_GP.ErrorMsg);
            else
            {
                if (DGV.Rows.Count < 1)
                    MessageBox.Show("Aucun numéro de téléphone ne correspond");
            }
        }

        /// <summary>
        /// The company grid and its source are passed in, so the matching contacts replace the
        /// company list until the next refresh.
        /// </summary>
        private void buttonTelephone_Click(object sender, EventArgs e)
        {
            SoltiMessageForm MsgSearch = new SoltiMessageForm();
            string Result = MsgSearch.GetString2("Entrez les 4 derniers chiffres du No de téléphone cherché", "");
            TelephoneSearch(dataGridViewCompany, bindingSource1, Result);
        }
        #endregion

        #region IMPORT_EXPORT


        /// <summary>
        /// true selects the company CSV reader and false the contact reader, as formats 2 and 3 in
        /// buttonImport_Click also do; the grids are reloaded afterwards.
        /// </summary>
        private void buttonImportSociete_Click_1(object sender, EventArgs e)
        {
            int rc = CImportCsv.InputCsv(openFileDialog1, true);
            RefreshAll();
        }

        private void buttonImportContacts_Click_1(object sender, EventArgs e)
        {
            int rc = CImportCsv.InputCsv(openFileDialog1, false);
            RefreshAll();
        }

        /// <summary>
        /// Runs from the "Importer Excel" button. CImport fills both grids from the file, and the
        /// validation button then appears so that the loaded rows can be stored.
        /// </summary>
        private void buttonImportExcel_Click(object sender, System.EventArgs e)
        {
            CImport.ImportExcel(dataGridViewCompany, dataGridViewContacts,
                bindingSource1, bindingSource2, openFileDialog1);
            buttonImportExcel.Visible = true;
        }



        /// <summary>
        /// After the modal format dialog, GetFormat picks a reader by its code. Code 1 only shows a
        /// message, codes 4 and 18 use the same full reader, and any unlisted code yields 33, which
        /// is reported like other non-zero codes. The grids reload in every case.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            FormExportImport F = new FormExportImport();
            F.m_Import = true;
            F.m_Collectivity = m_Collectivity;
            F.ShowDialog();

            Cursor.Current = Cursors.WaitCursor;
            int rc = 0;
            switch (F.GetFormat())
            {
                case 1: MessageBox.Show("Non disponible"); break;
                case 2: rc = CImportCsv.InputCsv(openFileDialog1, true); break;
                case 3: rc = CImportCsv.InputCsv(openFileDialog1, false); break;
                case 4: rc = CImportCsv.InputCsvFull(openFileDialog1); break;
                case 5: rc = CImportCsv.InputCsvMail(openFileDialog1); break;
                case 7: rc = CImportCsv.InputCustom(openFileDialog1); break;
                case 9: rc = CImportCsv.InputSpecialRobin(openFileDialog1); break;
                case 10: rc = CImportCsv.InputBelvera(openFileDialog1); break;
                case 14: rc = CImportCsv.InputCA(openFileDialog1); break;
                case 18: rc = CImportCsv.InputCsvFull(openFileDialog1); break;
                case 21: rc = CImportCsv.InputCsv2023(openFileDialog1); break;
                default: rc = 33; break;
            }
            if (rc != 0)
                MessageBox.Show("Erreur à l'importation: " + rc.ToString());
            Cursor.Current = Cursors.Default;
            RefreshAll();
        }


        /// <summary>
        /// Builds the Excel sheet definition for companies. CREATE TABLE and INSERT list the same
        /// columns in the same order, and Parms has one letter per column, matching their types: i
        /// for int, S for char or text, d for date. Without a group column, Parms is
        /// "iSSSSSSddSSSSSS", 15 letters for 15 columns; with CConfigYODA.Groupe, an S goes in
        /// second place.
        /// </summary>
        public int ExportSocietes(MyExcel MyExcel, string FileName, string TableName, DataTable MyTable)
        {
            CSession M_Session = new CSession();
            int rc = M_Session.Open(DB_FILE);
            // The fifth and sixth column names come from gsm.ini, defaulting to "CA" and
            // "Effectif", so the sheet headers follow the labels configured there.
            string H45 = M_Session.GetValue("Societes", "COLONNE5", "CA");
            string H46 = M_Session.GetValue("Societes", "COLONNE6", "Effectif");



            OleDbConnection myConnect = new OleDbConnection(MyExcel.ConnectExcel(FileName));
            string Drop = "DROP table " + TableName;
            string CreateS = "CREATE TABLE " + TableName + " (id int,";
            string UpdateS = "INSERT INTO " + TableName + " (id, ";
            string Parms = "i";

            if (YodaLib.CConfigYODA.Groupe)
            {
                CreateS = CreateS + " groupe char(32),";
                UpdateS = UpdateS + " groupe,";
                if (YodaLib.CConfigYODA.Groupe) Parms = Parms + "S";
            }

            CreateS = CreateS + " nom char(32), website char(64), activite char(64),  ";
            UpdateS = UpdateS + " nom, website, activite,  ";
            Parms = Parms + "SSS";

            CreateS = CreateS + H45 + " char(32),  " + H46 + " char(32), status char(32),";
            UpdateS = UpdateS + H45 + ",  " + H46 + ", status,";
            Parms = Parms + "SSS";

            CreateS = CreateS + "dernierRV date, prochainRV date, adresse char(64), cp char(8), ville char(64),";
            UpdateS = UpdateS + "dernierRV, prochainRV, adresse, cp, ville,";
            Parms = Parms + "ddSSS";
            CreateS = CreateS + "pays char(64), documents char(128), actions text)";
            UpdateS = UpdateS + "pays, documents, actions)";
            Parms = Parms + "SSS";
            UpdateS = UpdateS + "  values (";
            return MyExcel.UpdateExcel(myConnect, Drop, CreateS, UpdateS, Parms, MyTable);
        }


        /// <summary>
        /// Uses the same scheme for contacts: nine columns and Parms "iSSSSSSSi", with the position
        /// and company-id column names taken from CConfigYODA and defaulting to "poste" and
        /// "id_societe".
        /// </summary>
        public int ExportContacts(MyExcel MyExcel, string FileName, string TableName, System.Data.DataTable MyTable)
        {
            string Poste = YodaLib.CConfigYODA.GetValue("Contacts", "COLONNE3");
            if (!Tools.IsValidString(Poste)) Poste = "poste";
            string ID_Societe = YodaLib.CConfigYODA.GetValue("Contacts", "COLONNE7");
            if (!Tools.IsValidString(ID_Societe)) ID_Societe = "id_societe";
            OleDbConnection myConnect = new OleDbConnection(MyExcel.ConnectExcel(FileName));
            string CreateT = "CREATE TABLE " + TableName + " (id int, nom char(32),prenom char(32), ";
            CreateT = CreateT + Poste + " char(32), mail char(64), tel1 char(32), tel2 char(32), listes char(32),";
            CreateT = CreateT + ID_Societe + " int)";
            string UpdateT = "INSERT INTO " + TableName + " (id, nom, prenom, ";
            UpdateT = UpdateT + Poste + ", mail, tel1, tel2, listes," + ID_Societe + ")";
            UpdateT = UpdateT +
               " values (";
            string Parms = "iSS";
            Parms = Parms + "SSSS";
            Parms = Parms + "Si";

            string Drop = "DROP table " + TableName;
            return MyExcel.UpdateExcel(myConnect, Drop, CreateT, UpdateT, Parms, MyTable);
        }

        #endregion

        #region ACTION SAVE


        /// <summary>
        /// Writes each company's action text to Actions.txt in the folder of FileName, under a
        /// header with the id padded to five digits (42 gives "Action 00042"). Missing actions and
        /// texts under three characters are skipped. The finally block closes m_GP and the writer
        /// even when a cast or lookup throws, and the result is always 0.
        /// </summary>
        public int ExportActions(string FileName)
        {
            string dir = System.IO.Path.GetDirectoryName(FileName);
            string actionfile = dir + "\\Actions.txt";
            System.IO.StreamWriter sw = new System.IO.StreamWriter(actionfile);
            m_GP.Open();
            List<object> ids = m_GP.ExecuteReader("SELECT id FROM t_societes");
            try
            {
                foreach (object id in ids)
                {
                    int ID = (int)id;
                    CAction action = m_GP.GetAction(ID);
                    if (action == null) continue;
                    if (action.texte.Length < 3) continue;
                    sw.WriteLine("Action " + ID.ToString("00000") + " ----------------------------------");
                    sw.WriteLine(action.texte);
                }
            }
            finally
            {
                m_GP.Close();
                sw.Close();
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Exports the companies joined to their action text, then all contacts, into the chosen
        /// file. With rows selected the filter becomes "AND (0 OR (t_societes.id = 3) OR
        /// (t_societes.id = 7))": the leading 0 is false, so every id can begin with OR. The
        /// contacts and the saved message follow only when the company export returned 0.
        /// </summary>
        private void ExportExcel(DataGridView DGV)
        {
            int rc = 0;

            string File = SoltiFile.BrowseSave(saveFileDialog1, "*.*");
            if (File == null) return;

            MyExcel MyExcel = new SoltiLib.MyExcel();
            DataTable MyTable = new DataTable();
            string ReqCompanies = "Select t_societes.*, t_actions.texte from t_societes, t_actions WHERE t_societes.id = t_actions.Id_Societe";
            if (DGV.SelectedRows.Count != 0)
            {
                ReqCompanies += " AND (0  ";
                foreach (DataGridViewRow MyRow in DGV.SelectedRows)
                {
                    int ID = Tools.ConvToInt(MyRow.Cells[0].Value);
                    ReqCompanies += " OR (t_societes.id = " + ID.ToString() + ") ";
                }
                ReqCompanies += ")";
            }
            m_GP.Open();
            m_GP.LoadTable(ReqCompanies, MyTable);
            m_GP.Close();

            rc = ExportSocietes(MyExcel, File, "t_societes", MyTable);

            if (rc == 0)
            {
                ReqCompanies = "Select * from t_contacts";
                m_GP.Open();
                m_GP.LoadTable(ReqCompanies, MyTable);
                m_GP.Close();
                rc = ExportContacts(MyExcel, File, "t_contacts", MyTable);
                string Message = File + " enregistré";
                string Msg2 = File + " saved";
                if (m_French)
                    MessageBox.Show(Message);
                else
                    MessageBox.Show(Msg2);
            }
        }

        /// <summary>
        /// Writes one text line per contact of company ID and returns how many were written, 0 when
        /// the id list is not valid.
        /// </summary>
        int SaveContacts(System.IO.StreamWriter SW, int ID)
        {
            int count = 0;
            List<int> list = m_GP.GetMyIntList("SELECT ID from t_contacts WHERE id_societe = " + ID.ToString());
            if (Tools.IsValidList(list))
            {
                foreach (int line in list)
                {
                    CContact T = m_GP.GetContact(line);
                    string Text = T.ToText();
                    SW.WriteLine(Text);
                    count++;
                }
            }
            return count;
        }


        /// <summary>
        /// Writes the company's action text when one exists; the result is always 0.
        /// </summary>
        int SaveAction(System.IO.StreamWriter SW, int ID)
        {
            object texte = m_GP.GetValue("SELECT texte from t_actions WHERE id_societe = " + ID.ToString(), false);
            if (texte != null)
                SW.WriteLine(texte.ToString());
            return 0;
        }

        /// <summary>
        /// Writes the company line, then its contacts, then its action text, and returns the number
        /// of contacts, or 0 when the company is not found.
        /// </summary>
        int SaveCompany(System.IO.StreamWriter SW, int ID)
        {
            int result = 0;
            CCompany company = m_GP.GetCompany(ID);
            if (company != null)
            {
                string txt = company.ToText(false);
                SW.WriteLine(txt);
                result += SaveContacts(SW, ID);
                SaveAction(SW, ID);
            }
            return result;
        }

        /// <summary>
        /// Saves all companies, or only the selected ones through the same "( 0 OR ...)" filter as
        /// ExportExcel, each in SaveCompany's layout. The final message counts companies by the ids
        /// read and contacts by the lines written.
        /// </summary>
        private void ExportCSV2023(DataGridView DGV)
        {
            int count = 0;
            string filename = SoltiFile.BrowseSave(saveFileDialog1, SoltiFile.CSV);
            if (filename == null) return;
            string request = "SELECT ID from t_societes ";
            if (DGV.SelectedRows.Count != 0)
            {
                request += " WHERE ( 0 ";
                foreach (DataGridViewRow MyRow in DGV.SelectedRows)
                {
                    int ID = Tools.ConvToInt(MyRow.Cells[0].Value);
                    request += " OR (t_societes.id = " + ID.ToString() + ") ";
                }
                request += ")";
            }
            System.IO.StreamWriter SW = new System.IO.StreamWriter(filename);
            m_GP.Open();
            List<int> IDs = m_GP.GetMyIntList(request);
            foreach (int ID in IDs)
            {
                count += SaveCompany(SW, ID);
            }
            SW.Close();
            m_GP.Close();
            MessageBox.Show("Enregistré " + IDs.Count.ToString() + " sociétés " + count.ToString() + " contacts");
        }

        /// <summary>
        /// Geocodes "adresse cp ville" with GoogleGeocoder and stores the coordinates through
        /// UpdateCompanyLatLong. It returns 0 without a request when the address is not a valid
        /// string, 1 when no coordinates come back, and otherwise the update's code, calling Error
        /// when that code is non-zero.
        /// </summary>
        public static int geocodage(LibSQL_YODA ELMERIA, CCompany Test)
        {
            int rc = 0;
            if (Tools.IsValidString(Test.adresse))
            {

                string addresse = Test.adresse + " " + Test.cp + " " + Test.ville;
                GoogleGeocoder Geo = new GoogleGeocoder();
                Coordinates Coord = Geo.Geocode(addresse);
                if (Coord == null)
                {
                    return 1;
                }
                rc = ELMERIA.UpdateCompanyLatLong(Test.id,
                    Tools.ConvToDouble(Coord.Latitude), Tools.ConvToDouble(Coord.Longitude));
                if (rc != 0) ELMERIA.Error();

            }
            return rc;
        }

        /// <summary>
        /// Writes the contacts grid to .\Mailing.csv in CExport's mail mode, keeps the file name
        /// that CExport reports, and returns the contact grid's row count.
        /// </summary>
        public int ExportMail()
        {
            CExport.ExportCSV(dataGridViewContacts, ".\\Mailing.csv", CExport.ExportMode.TXT_Mail, dataGridViewCompany, null);
            m_MailsFile = CExport.m_FileName;
            return dataGridViewContacts.RowCount;
        }


        /// <summary>
        /// Reads every mail value from t_contacts, without any filter, and writes them to
        /// Mailing.csv in the current directory. It returns -1 when the connection cannot be
        /// opened, and otherwise the number of values written.
        /// </summary>
        public int ExportMail2(string[] filters)
        {
            // reset connection : for further work
            m_GP.SetYodaConnection(null);
            int rc = m_GP.Open();
            m_GP.Error(rc);
            if (rc != 0) return -1;
            List<string> Columns = m_GP.GetMyStringList("SELECT mail from t_contacts");
            m_GP.Close();
            SoltiFile.ListToFile(Columns, "Mailing.csv");
            m_MailsFile = "Mailing.csv";
            return Columns.Count;
        }

        /// <summary>
        /// Takes an address out of use. Rows with that mail first copy it into poste and then get
        /// an empty mail, an order that keeps the address readable in poste. Quotes are doubled, so
        /// a'b becomes 'a''b' in the SQL, and null counts as empty. The second update runs only
        /// when the first returned 0.
        /// </summary>
        public int RemoveEmail(string add)
        {
            string addSql = (add ?? "").Replace("'", "''");
            string result = "UPDATE t_contacts SET poste=mail WHERE mail = '" + addSql + "'";
            string resultmail = "UPDATE t_contacts SET mail = ''  WHERE mail =  '" + addSql + "'";

            int rc = m_GP.Open();
            if (rc == 0) rc = m_GP.NonQuery(result);
            if (rc == 0) rc = m_GP.NonQuery(resultmail);
            m_GP.Close();
            return rc;
        }

        /// <summary>
        /// Collects the mail of contacts whose listes field contains any chosen letter, with L1 to
        /// L5 standing for A to E. The flag b puts OR before every term after the first, so L1 and
        /// L3 give "listes like '%A%' OR listes like '%C%'". The addresses go one per line to
        /// .\Mailing.csv, and the result is their count, or 0 when opening fails or the reader
        /// returns null.
        /// </summary>
        public int SelectionMailing(bool L1, bool L2, bool L3, bool L4, bool L5)
        {
            //preparation du nom du fichier :
            string name = "";
            if (L1) name += "A";
            if (L2) name += "B";
            if (L3) name += "C";
            if (L4) name += "D";
            if (L5) name += "E";

            //preperation de la requête
            bool b = false; // pour OR
            string request = "SELECT mail from t_contacts WHERE ";
            if (L1)
            {
                request += " listes like '%A%' ";
                b = true;
            }
            if (L2)
            {
                if (b) request += " OR ";
                request += " listes like '%B%' ";
                b = true;
            }
            if (L3)
            {
                if (b) request += " OR ";
                request += " listes like '%C%' ";
                b = true;
            }
            if (L4)
            {
                if (b) request += " OR ";
                request += " listes like '%D%' ";
                b = true;
            }
            if (L5)
            {
                if (b) request += " OR ";
                request += " listes like '%E%' ";
                b = true;
            }

            int rc = m_GP.Open();
            if (rc != 0)
            {
                m_GP.Error();
                return 0;
            }
            List<string> Columns = m_GP.ExecReadStringColumn(request);
            m_GP.Close();
            if (Columns == null) return 0;
            try
            {
                m_MailsFile = ".\\Mailing.csv";
                System.IO.StreamWriter SW = new System.IO.StreamWriter(m_MailsFile);
                foreach (string s in Columns)
                    SW.WriteLine(s);
                SW.Close();
            }
            catch { }
            return Columns.Count;
        }
        #region FTP
        private int TableToCsv(string TableName, string FileName)
        {
            MessageBox.Show("Table To CSV");
            return 0;
        }

        /// <summary>
        /// Reads the FTP URL, user and password from gsm.ini and passes them, with the file path,
        /// to the modal F_FTP dialog.
        /// </summary>
        private void ExportFTP(string FilePath)
        {
            CSession M_Session = new CSession();
            M_Session.Open(DB_FILE);
            string Connexion = M_Session.GetValue("FTP", "URL");
            string Login = M_Session.GetValue("FTP", "USER");
            string Password = M_Session.GetValue("FTP", "PASS");

            F_FTP MyFtp = new F_FTP();
            MyFtp.Set(FilePath, Connexion, Login, Password);
            MyFtp.ShowDialog();
        }
        #endregion
        #region EXPORT

        public void Export(DataGridView DGV)
        {
            FormExportImport F = new FormExportImport();
            F.m_HTML = m_HTML;
            F.m_Customized = (int)YodaLib.CConfigYODA.Customized;
            string M = null;
            F.ShowDialog();
            CExport.ExportMode exp = F.GetExportFormat();
            switch (exp)
            {
                case CExport.ExportMode.Excel: ExportExcel(DGV); break;
                case CExport.ExportMode.HTML:
                    M = CExport.ExportHTML(dataGridViewContacts, folderBrowserDialog1, DGV);
                    if (M != null) ExportFTP(M);
                    break;
                case CExport.ExportMode.CSV_Companies:
                    MessageBox.Show("Copier table to CSV");
                    // Dumps t_societes directly through the connection string, whatever the grids
                    // show or select.
                    int rc = SoltiLib.SoltiSqlDump.CopyTableToCsv(m_GP.GetConnexionString(), "t_societes", ";", ";");
                    if (rc != 0)
                        MessageBox.Show("Erreur Dump");
                    break;
                case CExport.ExportMode.Geocodeur:
                    CExport.ExportYODA(dataGridViewContacts, saveFileDialog1, CExport.ExportMode.Geocodeur, DGV, null);
                    SoltiLib.Tools.Launcher("chrome.exe", "https://www.google.fr/maps/d/?hl=fr");
                    break;
                case CExport.ExportMode.GeocodeurAuto:
                    CExport.ExportYODA(dataGridViewContacts, saveFileDialog1, CExport.ExportMode.GeocodeurAuto, DGV, null);
                    string url = YodaLib.CConfigYODA.GoogleMapUrl;
                    string url2 = url.Replace("ftp://", "http://");
                    url2 = url2.Replace("FTP://", "HTTP://");
                    SoltiLib.Tools.Launcher("chrome.exe", url2);
                    break;
                case CExport.ExportMode.Synchro:
                    YodaLib.CExportMySQL export = new YodaLib.CExportMySQL();
                    export.ExportDataBase(this);
                    break;
                case CExport.ExportMode.None:
                    break;

                case CExport.ExportMode.NaturaEco_20:
                    CExport.ExportNatura(DGV, saveFileDialog1);
                    break;
                case CExport.ExportMode.CSV_Name:
                    CExport.ExportCSVNamesMails(DGV, saveFileDialog1);
                    break;
                case CExport.ExportMode.CSV2023:
                    ExportCSV2023(DGV);
                    break;
                default:
                    CExport.ExportYODA(dataGridViewContacts, saveFileDialog1, exp, DGV, dataGridViewCustom);
                    break;
            }


            if (F.m_OpenFile)
                SoltiLib.Tools.Launcher(saveFileDialog1.FileName, true);
        }
        #endregion EXPORT

        /// <summary>
        /// Reads name;CA lines. Lines containing RAISON are treated as headers and skipped, and
        /// lines with fewer than two fields are ignored. The name is filtered as names are stored and
        /// both values are bound as parameters. The first failing update stops the loop, and the
        /// count covers successful updates only.
        /// </summary>
        private int LoadSpecial(string FileName)
        {
            int rc = 0;
            m_ImportCount = 0;
            try
            {
                System.IO.StreamReader SR = new System.IO.StreamReader(FileName, System.Text.Encoding.UTF7);
                string tmp = "";
                while (true)
                {
                    tmp = SR.ReadLine();
                    if (tmp == null) break;
                    if (tmp.Contains("RAISON"))
                        continue;
                    string[] split = tmp.Split(new char[] { ';' });
                    if (split.Length > 1)
                    {
                        string Raison = split[0];
                        string CA = split[1];
                        Raison = Tools.FilterSQL(Raison);
                        string request = "UPDATE t_societes SET CA = ? WHERE nom = ?;";
                        rc = m_GP.NonQuery(request, CA, Raison);
                        if (rc != 0)
                        {
                            MessageBox.Show(m_GP.ErrorMsg);
                            break;
                        }
                        m_ImportCount++;
                    }
                }
                SR.Close();
                // This point sets 0 even after a failed update has stopped the loop; only an
                // exception gives 1.
                rc = 0;
            }
            catch (Exception ex)
            {
                Local.MsgBox("Erreur ", "Error ", ex.Message);
                rc = 1;
            }
            if (m_Collectivity)
                Local.MsgBox(m_ImportCount.ToString() + " organismes importés",
                    m_ImportCount.ToString() + " imported companies");
            else
                Local.MsgBox(m_ImportCount.ToString() + " sociétés importées",
                    m_ImportCount.ToString() + " imported companies");
            return rc;
        }

        /// <summary>
        /// Opens the F_Import dialog, giving it this form's database helper, for free-format
        /// imports.
        /// </summary>
        private void buttonSpecialImport_Click_1(object sender, EventArgs e)
        {
            F_Import FImport = new F_Import();
            FImport.Set(m_GP);
            FImport.ShowDialog();
        }

        private void buttonMail_Click_1(object sender, EventArgs e)
        {
            int nb = 0;
            m_GP.Open();
            int nbmails = m_GP.GetMaxID("t_contacts");
            // Contacts are looked up by each id from 0 up to the highest one. Ids with no contact
            // are skipped, and only addresses containing a space are rewritten.
            for (int i = 0; i <= nbmails; i++)
            {
                CContact ctc = m_GP.GetContact(i);
                if (ctc == null) continue;
                if (!Tools.IsValidString2(ctc.mail)) continue;
                if (!ctc.mail.Contains(" ")) continue;
                ctc.mail = ctc.mail.Replace(" ", "");
                m_GP.UpdateContact(ctc);
                nb++;
            }
            m_GP.Close();
            // nb counts rewritten contacts, so a mail containing three spaces adds one.
            MessageBox.Show(nb.ToString() + " caractères espace supprimés");
        }

        /// <summary>
        /// Removes blank lines from a chosen file in place. Each replacement runs twice because one
        /// pass only halves a run: "a\r\n\r\n\r\nb" becomes "a\r\n\r\nb" and then "a\r\nb".
        /// </summary>
        private void buttonFileFilter_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Tous fichiers |*.*";
            if (!(openFileDialog1.ShowDialog() == DialogResult.OK)) return;

            System.IO.StreamReader SR = new System.IO.StreamReader(openFileDialog1.FileName, Encoding.GetEncoding(28591));
            string txt = SR.ReadToEnd();
            Encoding enc = SR.CurrentEncoding;
            SR.Close();
            txt = txt.Replace("\r\n\r\n", "\r\n");
            txt = txt.Replace("\n\n", "\n");
            txt = txt.Replace("\r\r", "\r");
            txt = txt.Replace("\r\n\r\n", "\r\n");
            txt = txt.Replace("\n\n", "\n");
            txt = txt.Replace("\r\r", "\r");
            // The file is deleted before being reopened in append mode, so the cleaned text
            // replaces the old content instead of being added after it, in the encoding it was
            // read with (its byte order mark's, else byte for byte).
            System.IO.File.Delete(openFileDialog1.FileName);
            System.IO.StreamWriter SW = new System.IO.StreamWriter(openFileDialog1.FileName, true, enc);
            SW.Write(txt);
            SW.Close();
        }

        /// <summary>
        /// Exports from the company grid, whose selection limits the Excel and CSV2023 outputs.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            Export(dataGridViewCompany);
        }

        /// <summary>
        /// Both handlers reload the third grid; the designer attaches only the _1 handler to
        /// SelectedIndexChanged.
        /// </summary>
        private void comboBoxTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshCustom();
        }

        private void comboBoxTable_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            RefreshCustom();
        }

        private void dataGridView2_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }


        /// <summary>
        /// Enter (character 13) reloads the table typed into the combo, so a name that is not in
        /// the list can be shown, within RefreshCustom's checks.
        /// </summary>
        private void comboBoxTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)13) return;
            RefreshCustom();
        }

        /// <summary>
        /// The Delete key removes the first selected contact after confirmation. DeleteContact
        /// opens and closes m_GP itself, and the grid is not reloaded here.
        /// </summary>
        private void dataGridView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DataGridViewRow MyRow = GetSelectedRow(dataGridViewContacts);
                if (MyRow == null) return;
                DeleteContact(MyRow);
            }
        }

        /// <summary>
        /// Reads the chosen file with Persistant.GetAll, rebuilds a CCompany from its XML and
        /// stores it with CreateCompany. Exceptions thrown inside the try, including one from Open,
        /// show their message. Contacts are not imported by this step.
        /// </summary>
        private void RButtonXML_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenDialog = new OpenFileDialog();
            OpenDialog.ShowDialog();
            string filename = OpenDialog.FileName;
            string XMLText = SoltiLib.Persistant.GetAll(filename);
            CCompany Company = new CCompany();
            Company = Company.DeSerialiaze(XMLText);
            try
            {
                m_GP.Open();
                m_GP.CreateCompany(Company);
                m_GP.Close();
                System.Windows.Forms.MessageBox.Show("Import " + Company.Nom + "\r\nImportez les contacts (Ctrl-Copy) depuis la fiche");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Shows UC_Compta in a new modeless form sized to the control, and asks the control to
        /// refresh its layout on every resize.
        /// </summary>
        private void rButton1_Click(object sender, EventArgs e)
        {
            UC_Compta C = new UC_Compta();
            Form F = new Form { Text = C.Text, Size = C.Size };
            F.Controls.Add(C);
            F.Resize += (s, a) => C.RefreshAll(F);
            F.Show();
        }

        /// <summary>
        /// Saves the third grid's edits with m_RequestCustom from the last RefreshCustom, so the
        /// table written is the one that query loaded, not whatever the combo text now says.
        /// </summary>
        private void buttonSave3_Click(object sender, EventArgs e)
        {
            if (m_GP.UpdateTable1(m_RequestCustom, (DataTable)bindingSource3.DataSource) > 0) MessageBox.Show(m_GP.ErrorMsg);
        }

        #region CODE_GENERATED
        /// <summary>
        /// Disposes the designer's container, which owns the three binding sources, and then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: four tabs (Général, Tables, Données, Licences), the close
        /// button outside them, and the event wiring. buttonExcel, labelled "Importer Excel", calls
        /// buttonImportExcel_Click, while buttonImportExcel, labelled "Valider import Excel", calls
        /// buttonValidImportExcel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELMERIA.FormTools));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabPageTables = new System.Windows.Forms.TabPage();
            this.groupBoxCustom = new System.Windows.Forms.GroupBox();
            this.buttonSave3 = new System.Windows.Forms.Button();
            this.comboBoxTable = new System.Windows.Forms.ComboBox();
            this.dataGridViewCompany = new System.Windows.Forms.DataGridView();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.userControlToolsGen1 = new ELMERIA.UserControlToolsGen();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBoxImport = new System.Windows.Forms.GroupBox();
            this.rButtonXML = new System.Windows.Forms.Button();
            this.buttonSpecialImport = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.groupBoxExcel = new System.Windows.Forms.GroupBox();
            this.buttonImportSociete = new System.Windows.Forms.Button();
            this.buttonExcel = new System.Windows.Forms.Button();
            this.buttonImportExcel = new System.Windows.Forms.Button();
            this.buttonImportContacts = new System.Windows.Forms.Button();
            this.groupBoxTools1 = new System.Windows.Forms.GroupBox();
            this.rButton1 = new System.Windows.Forms.Button();
            this.buttonClean = new System.Windows.Forms.Button();
            this.buttonOrphelin = new System.Windows.Forms.Button();
            this.tabPageLicence = new System.Windows.Forms.TabPage();
            this.UC_Licence = new YodaLib.UC_Licence();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.buttonClose = new System.Windows.Forms.Button();
            this.dataGridViewContacts = new System.Windows.Forms.DataGridView();
            this.dataGridViewCustom = new System.Windows.Forms.DataGridView();
            this.tabPageTables.SuspendLayout();
            this.groupBoxCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCompany)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxImport.SuspendLayout();
            this.groupBoxExcel.SuspendLayout();
            this.groupBoxTools1.SuspendLayout();
            this.tabPageLicence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustom)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tabPageTables
            // 
            this.tabPageTables.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageTables.Controls.Add(this.dataGridViewCustom);
            this.tabPageTables.Controls.Add(this.dataGridViewContacts);
            this.tabPageTables.Controls.Add(this.groupBoxCustom);
            this.tabPageTables.Controls.Add(this.dataGridViewCompany);
            this.tabPageTables.Location = new System.Drawing.Point(4, 22);
            this.tabPageTables.Name = "tabPageTables";
            this.tabPageTables.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTables.Size = new System.Drawing.Size(1018, 645);
            this.tabPageTables.TabIndex = 0;
            this.tabPageTables.Text = "Tables";
            // 
            // groupBoxCustom
            // 
            this.groupBoxCustom.Controls.Add(this.buttonSave3);
            this.groupBoxCustom.Controls.Add(this.comboBoxTable);
            this.groupBoxCustom.Location = new System.Drawing.Point(601, 6);
            this.groupBoxCustom.Name = "groupBoxCustom";
            this.groupBoxCustom.Size = new System.Drawing.Size(263, 66);
            this.groupBoxCustom.TabIndex = 52;
            this.groupBoxCustom.TabStop = false;
            this.groupBoxCustom.Text = "Table";
            // 
            // buttonSave3
            // 
            this.buttonSave3.Location = new System.Drawing.Point(140, 13);
            this.buttonSave3.Name = "buttonSave3";
            this.buttonSave3.Size = new System.Drawing.Size(112, 40);
            this.buttonSave3.TabIndex = 29;
            this.buttonSave3.Text = "Sauver modifs";
            this.buttonSave3.UseVisualStyleBackColor = true;
            this.buttonSave3.Click += new System.EventHandler(this.buttonSave3_Click);
            // 
            // comboBoxTable
            // 
            this.comboBoxTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTable.FormattingEnabled = true;
            this.comboBoxTable.Location = new System.Drawing.Point(6, 19);
            this.comboBoxTable.Name = "comboBoxTable";
            this.comboBoxTable.Size = new System.Drawing.Size(128, 28);
            this.comboBoxTable.TabIndex = 49;
            this.comboBoxTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxTable_SelectedIndexChanged_1);
            // 
            // dataGridViewCompany
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.dataGridViewCompany.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewCompany.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCompany.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewCompany.Name = "dataGridViewCompany";
            this.dataGridViewCompany.RowHeadersWidth = 62;
            this.dataGridViewCompany.Size = new System.Drawing.Size(557, 139);
            this.dataGridViewCompany.TabIndex = 43;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tabPageGeneral.Controls.Add(this.userControlToolsGen1);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(1018, 645);
            this.tabPageGeneral.TabIndex = 1;
            this.tabPageGeneral.Text = "Général";
            // 
            // userControlToolsGen1
            // 
            this.userControlToolsGen1.Location = new System.Drawing.Point(30, 86);
            this.userControlToolsGen1.Margin = new System.Windows.Forms.Padding(1);
            this.userControlToolsGen1.Name = "userControlToolsGen1";
            this.userControlToolsGen1.Size = new System.Drawing.Size(474, 356);
            this.userControlToolsGen1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageTables);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPageLicence);
            this.tabControl1.Location = new System.Drawing.Point(3, 2);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1026, 671);
            this.tabControl1.TabIndex = 33;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBoxImport);
            this.tabPage1.Controls.Add(this.groupBoxExcel);
            this.tabPage1.Controls.Add(this.groupBoxTools1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1018, 645);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Données";
            // 
            // groupBoxImport
            // 
            this.groupBoxImport.Controls.Add(this.rButtonXML);
            this.groupBoxImport.Controls.Add(this.buttonSpecialImport);
            this.groupBoxImport.Controls.Add(this.buttonImport);
            this.groupBoxImport.Controls.Add(this.buttonClear);
            this.groupBoxImport.Location = new System.Drawing.Point(56, 55);
            this.groupBoxImport.Name = "groupBoxImport";
            this.groupBoxImport.Size = new System.Drawing.Size(138, 207);
            this.groupBoxImport.TabIndex = 48;
            this.groupBoxImport.TabStop = false;
            this.groupBoxImport.Text = "Importer";
            // 
            // rButtonXML
            // 
            this.rButtonXML.Location = new System.Drawing.Point(12, 157);
            this.rButtonXML.Name = "rButtonXML";
            this.rButtonXML.Size = new System.Drawing.Size(112, 40);
            this.rButtonXML.TabIndex = 39;
            this.rButtonXML.Text = "Import XML";
            this.rButtonXML.UseVisualStyleBackColor = true;
            this.rButtonXML.Click += new System.EventHandler(this.RButtonXML_Click);
            // 
            // buttonSpecialImport
            // 
            this.buttonSpecialImport.Location = new System.Drawing.Point(12, 64);
            this.buttonSpecialImport.Name = "buttonSpecialImport";
            this.buttonSpecialImport.Size = new System.Drawing.Size(112, 40);
            this.buttonSpecialImport.TabIndex = 38;
            this.buttonSpecialImport.Text = "Sur mesure";
            this.buttonSpecialImport.UseVisualStyleBackColor = true;
            this.buttonSpecialImport.Click += new System.EventHandler(this.buttonSpecialImport_Click_1);
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(12, 18);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(112, 40);
            this.buttonImport.TabIndex = 37;
            this.buttonImport.Text = "Importer";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(12, 110);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(112, 40);
            this.buttonClear.TabIndex = 36;
            this.buttonClear.Text = "Vider tables";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click_1);
            // 
            // groupBoxExcel
            // 
            this.groupBoxExcel.Controls.Add(this.buttonImportSociete);
            this.groupBoxExcel.Controls.Add(this.buttonExcel);
            this.groupBoxExcel.Controls.Add(this.buttonImportExcel);
            this.groupBoxExcel.Controls.Add(this.buttonImportContacts);
            this.groupBoxExcel.Location = new System.Drawing.Point(253, 55);
            this.groupBoxExcel.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxExcel.Name = "groupBoxExcel";
            this.groupBoxExcel.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxExcel.Size = new System.Drawing.Size(124, 207);
            this.groupBoxExcel.TabIndex = 41;
            this.groupBoxExcel.TabStop = false;
            this.groupBoxExcel.Text = "Excel";
            // 
            // buttonImportSociete
            // 
            this.buttonImportSociete.Location = new System.Drawing.Point(5, 111);
            this.buttonImportSociete.Name = "buttonImportSociete";
            this.buttonImportSociete.Size = new System.Drawing.Size(112, 40);
            this.buttonImportSociete.TabIndex = 3;
            this.buttonImportSociete.Text = "Importer sociétés .csv";
            this.buttonImportSociete.UseVisualStyleBackColor = true;
            this.buttonImportSociete.Click += new System.EventHandler(this.buttonImportSociete_Click_1);
            // 
            // buttonExcel
            // 
            this.buttonExcel.Location = new System.Drawing.Point(5, 19);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new System.Drawing.Size(112, 40);
            this.buttonExcel.TabIndex = 15;
            this.buttonExcel.Text = "Importer Excel";
            this.buttonExcel.UseVisualStyleBackColor = true;
            this.buttonExcel.Click += new System.EventHandler(this.buttonImportExcel_Click);
            // 
            // buttonImportExcel
            // 
            this.buttonImportExcel.Location = new System.Drawing.Point(5, 157);
            this.buttonImportExcel.Name = "buttonImportExcel";
            this.buttonImportExcel.Size = new System.Drawing.Size(112, 40);
            this.buttonImportExcel.TabIndex = 6;
            this.buttonImportExcel.Text = "Valider import Excel";
            this.buttonImportExcel.UseVisualStyleBackColor = true;
            this.buttonImportExcel.Click += new System.EventHandler(this.buttonValidImportExcel_Click);
            // 
            // buttonImportContacts
            // 
            this.buttonImportContacts.Location = new System.Drawing.Point(5, 65);
            this.buttonImportContacts.Name = "buttonImportContacts";
            this.buttonImportContacts.Size = new System.Drawing.Size(112, 40);
            this.buttonImportContacts.TabIndex = 14;
            this.buttonImportContacts.Text = "Importer contacts.csv";
            this.buttonImportContacts.UseVisualStyleBackColor = true;
            this.buttonImportContacts.Click += new System.EventHandler(this.buttonImportContacts_Click_1);
            // 
            // groupBoxTools1
            // 
            this.groupBoxTools1.Controls.Add(this.rButton1);
            this.groupBoxTools1.Controls.Add(this.buttonClean);
            this.groupBoxTools1.Controls.Add(this.buttonOrphelin);
            this.groupBoxTools1.Location = new System.Drawing.Point(448, 55);
            this.groupBoxTools1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxTools1.Name = "groupBoxTools1";
            this.groupBoxTools1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxTools1.Size = new System.Drawing.Size(127, 162);
            this.groupBoxTools1.TabIndex = 40;
            this.groupBoxTools1.TabStop = false;
            this.groupBoxTools1.Text = "Outils";
            // 
            // rButton1
            // 
            this.rButton1.Location = new System.Drawing.Point(5, 111);
            this.rButton1.Name = "rButton1";
            this.rButton1.Size = new System.Drawing.Size(112, 40);
            this.rButton1.TabIndex = 12;
            this.rButton1.Text = "Compta";
            this.rButton1.UseVisualStyleBackColor = true;
            this.rButton1.Click += new System.EventHandler(this.rButton1_Click);
            // 
            // buttonClean
            // 
            this.buttonClean.Location = new System.Drawing.Point(5, 65);
            this.buttonClean.Name = "buttonClean";
            this.buttonClean.Size = new System.Drawing.Size(112, 40);
            this.buttonClean.TabIndex = 2;
            this.buttonClean.Text = "Renuméroter";
            this.buttonClean.UseVisualStyleBackColor = true;
            this.buttonClean.Click += new System.EventHandler(this.buttonClean_Click_1);
            // 
            // buttonOrphelin
            // 
            this.buttonOrphelin.Location = new System.Drawing.Point(5, 18);
            this.buttonOrphelin.Name = "buttonOrphelin";
            this.buttonOrphelin.Size = new System.Drawing.Size(112, 40);
            this.buttonOrphelin.TabIndex = 11;
            this.buttonOrphelin.Text = "Orphelins";
            this.buttonOrphelin.UseVisualStyleBackColor = true;
            this.buttonOrphelin.Click += new System.EventHandler(this.buttonOrphelin_Click_1);
            // 
            // tabPageLicence
            // 
            this.tabPageLicence.Controls.Add(this.UC_Licence);
            this.tabPageLicence.Location = new System.Drawing.Point(4, 22);
            this.tabPageLicence.Name = "tabPageLicence";
            this.tabPageLicence.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLicence.Size = new System.Drawing.Size(1018, 645);
            this.tabPageLicence.TabIndex = 3;
            this.tabPageLicence.Text = "Licences";
            this.tabPageLicence.UseVisualStyleBackColor = true;
            // 
            // UC_Licence
            // 
            this.UC_Licence.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UC_Licence.Location = new System.Drawing.Point(0, 7);
            this.UC_Licence.Margin = new System.Windows.Forms.Padding(5);
            this.UC_Licence.Name = "UC_Licence";
            this.UC_Licence.Size = new System.Drawing.Size(982, 599);
            this.UC_Licence.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Image")));
            this.buttonClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClose.Location = new System.Drawing.Point(1046, 24);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(116, 40);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Quitter";
            this.buttonClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // dataGridViewContacts
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.dataGridViewContacts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewContacts.Location = new System.Drawing.Point(6, 160);
            this.dataGridViewContacts.Name = "dataGridViewContacts";
            this.dataGridViewContacts.RowHeadersWidth = 62;
            this.dataGridViewContacts.Size = new System.Drawing.Size(557, 137);
            this.dataGridViewContacts.TabIndex = 53;
            // 
            // dataGridViewCustom
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.dataGridViewCustom.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewCustom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustom.Location = new System.Drawing.Point(6, 312);
            this.dataGridViewCustom.Name = "dataGridViewCustom";
            this.dataGridViewCustom.RowHeadersWidth = 62;
            this.dataGridViewCustom.Size = new System.Drawing.Size(557, 153);
            this.dataGridViewCustom.TabIndex = 54;
            // 
            // FormTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1183, 666);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MinimumSize = new System.Drawing.Size(912, 475);
            this.Name = "FormTools";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Outils";
            this.Load += new System.EventHandler(this.FormTools_Load);
            this.tabPageTables.ResumeLayout(false);
            this.groupBoxCustom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCompany)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxImport.ResumeLayout(false);
            this.groupBoxExcel.ResumeLayout(false);
            this.groupBoxTools1.ResumeLayout(false);
            this.tabPageLicence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustom)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
