/*
 * Lets a user build or type an SQL SELECT over t_societes and related tables, run it into a grid,
 * drop rows from the result and export them to CSV. Each criterion checkbox fills its list box
 * with distinct column values through FillMyList. Each selection change calls BuildRequest, which
 * writes one OR group per criterion, joined by AND, into m_LastReq and textBoxRequest.
 * buttonSearch_Click sends the text box content through RefreshFromDB into a DataTable behind
 * bindingSource1, can first rewrite it to add contact mails, and keeps successful requests in a
 * persisted history combo. m_GP is the one database helper shared by every query.
 */
namespace ELMERIA
{
    using FendatraLib;
    using FendatraSQL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using YodaLib;

    public class FormSelection : Form
    {
        /// <summary>
        /// Request text last built by BuildRequest or read by buttonOuvrir_Click; starts as
        /// m_DefaultLoadRequest and is copied into textBoxRequest on Load.
        /// </summary>
        private string m_LastReq = "";
        private IContainer components;
        /// <summary>
        /// Settings file opened by MySession in the constructor, resolved against the current
        /// directory.
        /// </summary>
        private const string DB_FILE = ".\\gsm.ini";
        /// <summary>
        /// History file of run requests: read into comboBoxFileReq on Load and rewritten after each
        /// successful search.
        /// </summary>
        private const string FILE_COMBO_REQ = "TEMP\\Requests.txt";
        private DataGridView dataGridView1;
        private Button buttonSearch;
        private BindingSource bindingSource1;
        private SaveFileDialog saveFileDialog1;
        private CheckBox checkBoxStatut;
        private CheckBox checkBoxProduit;
        private ListBox listBoxStatut;
        private ListBox listBoxProduit;
        private Button buttonQuit;
        private Button buttonSave;
        private Button buttonOuvrir;
        private OpenFileDialog openFileDialog1;
        private TextBox textBoxRequest;
        private Button buttonNouvelle;
        private GroupBox groupBox1;
        private Label labelName;
        private Button buttonEnregistrer;
        private ListBox listBoxActivity;
        private CheckBox checkBoxActivity;
        private Button buttonDelete;
        private ListBox listBoxUtilises;
        private CheckBox checkBoxUtilises;
        private CheckBox checkBoxCode;
        private Label labelCP2;
        private TextBox textBoxCP2;
        private Label labelCP1;
        private TextBox textBoxCP1;
        private Label labelCP4;
        private TextBox textBoxCP4;
        private Label labelCP3;
        private TextBox textBoxCP3;
        private CheckBox checkBoxCA;
        private ListBox listBoxCA;
        private ListBox listBoxAchats;
        private CheckBox checkBoxAchats;
        private Button buttonBase;
        private CheckBox checkBoxOpen;
        private CheckBox checkBoxComma;
        private Label labelCount;
        private Button buttonDettes;
        private ComboBox comboBoxFileReq;
        private CheckBox checkBoxRequeteAuto;
        private CheckBox checkBoxEmails;
        /// <summary>
        /// Settings session; it must be opened with DB_FILE before the GetIntValue and GetValue
        /// calls in the constructor.
        /// </summary>
        private CSession MySession = new CSession();
        /// <summary>
        /// Request shown in the text box at start and the one buttonRefresh_Click runs.
        /// </summary>
        private string m_DefaultLoadRequest = "SELECT * from t_societes ";
        /// <summary>
        /// Database helper used by every query here; FillMyList, buttonBase_Click and
        /// ClearCustomTable wrap their calls in Open/Close, while RefreshFromDB calls LoadTable1
        /// without an explicit Open.
        /// </summary>
        private LibSQL_YODA m_GP = new LibSQL_YODA();
        /// <summary>
        /// Folder for .req files; the constructor replaces "." with REQUETES under the current
        /// directory, and the Save and Open buttons create it when missing.
        /// </summary>
        private string REQ_DIR = ".";
        /// <summary>
        /// 0 when no ini flag is set, else 1, 2 or 3 from the checks below; values under 2 hide the
        /// produit, utilise and achat criteria.
        /// </summary>
        private int m_Customized = 0;

        public FormSelection()
        {
            // Must run first, since every later line reads or changes controls it creates.
            this.InitializeComponent();
            // Captured once at construction, so a later change of working directory does not move
            // the requests folder.
            this.REQ_DIR = Environment.CurrentDirectory + "\\REQUETES";
            this.MySession.Open(DB_FILE);
            // The checks run in order and the last nonzero key wins, so PRIRORIO overrides
            // BELVERA, which overrides SELTARIX.
            if (this.MySession.GetIntValue("DIVERS", "SELTARIX", 0) != 0)
            {
                this.m_Customized = 1;
            }
            if (this.MySession.GetIntValue("DIVERS", "BELVERA", 0) != 0)
            {
                this.m_Customized = 2;
            }
            if (this.MySession.GetIntValue("DIVERS", "PRIRORIO", 0) != 0)
            {
                this.m_Customized = 3;
            }
            // Only the caption comes from COL_CA, default "ca"; BuildRequest and
            // checkBoxCA_CheckedChanged still query the column named ca.
            this.checkBoxCA.Text = this.MySession.GetValue("SOCIETES", "COL_CA", "ca");
            // Levels 0 and 1 hide the three criteria tied to t_produits, t_utilises and t_achats;
            // a hidden checkbox cannot be ticked, so BuildRequest then adds none of those tables
            // or joins.
            if (this.m_Customized < 2)
            {
                this.checkBoxAchats.Visible = false;
                this.checkBoxUtilises.Visible = false;
                this.checkBoxProduit.Visible = false;
                this.listBoxAchats.Visible = false;
                this.listBoxUtilises.Visible = false;
                this.listBoxProduit.Visible = false;
            }
            this.m_LastReq = this.m_DefaultLoadRequest;
            this.dataGridView1.DataSource = this.bindingSource1;
            // Runs after all controls are set up, so the appearance change reaches each of them.
            CConfigYODA.ChangeAppearance(this);
        }



        private void FormSelection_Load(object sender, EventArgs e)
        {
            // Sets the helper's connection before any list or grid query can be made from this
            // form.
            this.m_GP.SetYodaConnection(null);
            this.textBoxRequest.Text = this.m_LastReq;
            // Restores the GoogleMap flag saved by checkBoxComma_CheckedChanged; setting Checked
            // raises that handler, which writes the same value back.
            this.checkBoxComma.Checked = Persistant2.GetBool("CB_SQL_Comma.txt");
            FendatraCombo.LoadComboBox2(this.comboBoxFileReq, FILE_COMBO_REQ, false);
            // The size is fixed to 1050x650 and then made the minimum, so the window can grow but
            // never shrink below it.
            this.Width = 1050;
            this.Height = 650;
            base.MinimumSize = base.Size;
        }

        /// <summary>
        /// Runs Cmd into a fresh DataTable bound to the grid and returns 0 on success, 1 or 2 when
        /// a load reports a positive code, after showing m_GP.ErrorMsg. The table is bound before
        /// the result is checked, so the grid shows it even when the load fails.
        /// </summary>
        private int RefreshFromDB(string Cmd)
        {
            DataTable dt = new DataTable();
            int ret = this.m_GP.LoadTable1(Cmd, dt);
            this.bindingSource1.DataSource = dt;
            if (ret > 0)
            {
                MessageBox.Show(this.m_GP.ErrorMsg);
                return 1;
            }
            ret = this.m_GP.LoadTable1(Cmd, (DataTable)this.bindingSource1.DataSource);
            if (ret > 0)
            {
                MessageBox.Show(this.m_GP.ErrorMsg);
                return 2;
            }
            this.dataGridView1.Update();
            this.dataGridView1.Refresh();
            // Guarded because Columns[0] would throw on a result with no columns.
            if (this.dataGridView1.Columns.Count > 0)
            {
                this.dataGridView1.Columns[0].ReadOnly = true;
            }
            // AllowUserToAddRows is false, so no placeholder row inflates this count.
            this.labelCount.Text = this.dataGridView1.Rows.Count.ToString();
            return 0;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Runs the default request and ignores both the text box and the result code.
            int ok = this.RefreshFromDB(this.m_DefaultLoadRequest);
        }

        /// <summary>
        /// Replaces the list items with the values ExecuteReader places in a fixed 1000-slot array,
        /// so at most 1000 entries appear. Strings are added as-is and ints through ToString;
        /// values of any other type are not added.
        /// </summary>
        private void FillMyList(ListBox myList, string Req)
        {
            this.m_GP.Open(null);
            myList.Items.Clear();
            object[] Io = new object[1000];
            int result = this.m_GP.ExecuteReader(Req, Io, 1000);
            // A positive result is an error; the connection is closed in both branches.
            if (result > 0)
            {
                MessageBox.Show(this.m_GP.ErrorMsg);
                this.m_GP.Close();
            }
            else
            {
                for (int i = 0; i < Io.Length; i++)
                {
                    // The array starts all null, so the first null slot marks the end of what was
                    // read.
                    if (Io[i] == null)
                    {
                        break;
                    }
                    if (Io[i] is string)
                    {
                        myList.Items.Add((string)Io[i]);
                    }
                    if (Io[i] is int)
                    {
                        myList.Items.Add(Io[i].ToString());
                    }
                }
                this.m_GP.Close();
            }
        }

        /// <summary>
        /// Shows or hides the four postal-code boxes with their labels; hidden boxes keep their
        /// text, but BuildRequest reads them only while this box is checked.
        /// </summary>
        private void checkBoxCode_CheckedChanged_1(object sender, EventArgs e)
        {
            this.labelCP1.Visible = this.checkBoxCode.Checked;
            this.textBoxCP1.Visible = this.checkBoxCode.Checked;
            this.labelCP2.Visible = this.checkBoxCode.Checked;
            this.textBoxCP2.Visible = this.checkBoxCode.Checked;
            this.labelCP3.Visible = this.checkBoxCode.Checked;
            this.textBoxCP3.Visible = this.checkBoxCode.Checked;
            this.labelCP4.Visible = this.checkBoxCode.Checked;
            this.textBoxCP4.Visible = this.checkBoxCode.Checked;
        }

        /// <summary>
        /// Each check re-queries the database and clears the list, losing earlier selections;
        /// unchecking only hides the list.
        /// </summary>
        private void checkBoxStatut_CheckedChanged(object sender, EventArgs e)
        {
            this.listBoxStatut.Visible = this.checkBoxStatut.Checked;
            if (this.checkBoxStatut.Checked)
            {
                this.FillMyList(this.listBoxStatut, "select distinct status from t_societes");
            }
        }

        /// <summary>
        /// Handler for checkBoxProduit; same pattern as the status list, over t_produits.
        /// </summary>
        private void checkBoxPoste_CheckedChanged(object sender, EventArgs e)
        {
            this.listBoxProduit.Visible = this.checkBoxProduit.Checked;
            if (this.checkBoxProduit.Checked)
            {
                this.FillMyList(this.listBoxProduit, "select distinct produit from t_produits");
            }
        }

        private void checkBoxActivity_CheckedChanged(object sender, EventArgs e)
        {
            this.listBoxActivity.Visible = this.checkBoxActivity.Checked;
            if (this.checkBoxActivity.Checked)
            {
                this.FillMyList(this.listBoxActivity, "select distinct activite from t_societes ORDER BY activite");
            }
        }

        private void checkBoxUtilises_CheckedChanged(object sender, EventArgs e)
        {
            this.listBoxUtilises.Visible = this.checkBoxUtilises.Checked;
            if (this.checkBoxUtilises.Checked)
            {
                this.FillMyList(this.listBoxUtilises, "select distinct utilise from t_utilises");
            }
        }

        private void checkBoxAchats_CheckedChanged(object sender, EventArgs e)
        {
            this.listBoxAchats.Visible = this.checkBoxAchats.Checked;
            if (this.checkBoxAchats.Checked)
            {
                this.FillMyList(this.listBoxAchats, "select distinct achat from t_achats");
            }
        }

        private void checkBoxCA_CheckedChanged(object sender, EventArgs e)
        {
            this.listBoxCA.Visible = this.checkBoxCA.Checked;
            if (this.checkBoxCA.Checked)
            {
                this.FillMyList(this.listBoxCA, "select distinct ca from t_societes");
            }
        }

        /// <summary>
        /// ORs one prefix LIKE per postal-code box, doubling single quotes so a value stays inside
        /// its literal. The first box is always included, even when empty, giving LIKE '%'.
        /// Example: "75" and "92" in the first two boxes give " (t_societes.cp like '75%')  OR
        /// (t_societes.cp like '92%') ".
        /// </summary>
        private string GetSelectionStringCP()
        {
            string slc = " (t_societes.cp like '" + this.textBoxCP1.Text.Replace("'", "''") + "%') ";
            if (Tools.IsValidString(this.textBoxCP2.Text))
            {
                slc = slc + " OR (t_societes.cp like '" + this.textBoxCP2.Text.Replace("'", "''") + "%') ";
            }
            if (Tools.IsValidString(this.textBoxCP3.Text))
            {
                slc = slc + " OR (t_societes.cp like '" + this.textBoxCP3.Text.Replace("'", "''") + "%') ";
            }
            if (Tools.IsValidString(this.textBoxCP4.Text))
            {
                slc = slc + " OR (t_societes.cp like '" + this.textBoxCP4.Text.Replace("'", "''") + "%') ";
            }
            return slc;
        }

        /// <summary>
        /// Writes Field = 'value' for each selected item in SelectedIndices order, joined by OR.
        /// Example: activite with "BTP" and "O'Neil" selected gives " activite = 'BTP' OR activite
        /// = 'O''Neil'". No selection returns " ", which BuildRequest's "( )" test then catches.
        /// </summary>
        private string GetSelectionString(ListBox lst, string Field)
        {
            string slc = " ";
            for (int i = 0; i < lst.SelectedIndices.Count; i++)
            {
                int s = lst.SelectedIndices[i];
                string work = lst.Items[s] as string;
                slc = slc + Field + " = '" + (work ?? "").Replace("'", "''") + "'";
                if (i < lst.SelectedIndices.Count - 1)
                {
                    slc += " OR ";
                }
            }
            return slc;
        }

        /// <summary>
        /// Builds the request in a fixed order: base columns, optional columns, FROM list, one join
        /// condition per joined table, then six parenthesized groups joined by AND. An unchecked
        /// criterion gets TRUE, so every group stays non-empty. Example: only Statut checked with
        /// "Actif" selected gives "... FROM t_societes WHERE  ( TRUE ) AND ( status = 'Actif') AND
        /// ( TRUE ) ..." ending in ");".
        /// </summary>
        private void BuildRequest()
        {
            this.m_LastReq = "SELECT t_societes.id, nom, status, adresse, cp, ville, activite";
            if (this.checkBoxCA.Checked)
            {
                this.m_LastReq += ",  ca";
            }
            if (this.checkBoxProduit.Checked)
            {
                this.m_LastReq += ",  produit";
            }
            if (this.checkBoxUtilises.Checked)
            {
                this.m_LastReq += ", utilise";
            }
            if (this.checkBoxAchats.Checked)
            {
                this.m_LastReq += ", achat";
            }
            // Tables are added in the same checkbox order as their columns above, and each one
            // needs its join condition below.
            this.m_LastReq += " FROM t_societes";
            if (this.checkBoxProduit.Checked)
            {
                this.m_LastReq += ", t_produits";
            }
            if (this.checkBoxUtilises.Checked)
            {
                this.m_LastReq += ", t_utilises";
            }
            if (this.checkBoxAchats.Checked)
            {
                this.m_LastReq += ", t_achats";
            }
            // WHERE is always written, so buttonSearch_Click's eMails branch appends its join with
            // AND for built requests.
            this.m_LastReq += " WHERE ";
            if (this.checkBoxUtilises.Checked)
            {
                // Each join condition ends in AND, and the " (" that follows always opens a group,
                // so no AND is left dangling.
                this.m_LastReq += "  (t_societes.id = t_utilises.id_societe) AND";
            }
            if (this.checkBoxProduit.Checked)
            {
                this.m_LastReq += "  (t_societes.id = t_produits.id_societe) AND";
            }
            if (this.checkBoxAchats.Checked)
            {
                this.m_LastReq += "  (t_societes.id = t_achats.id_societe) AND";
            }
            this.m_LastReq += " (";
            if (this.checkBoxCode.Checked)
            {
                this.m_LastReq += this.GetSelectionStringCP();
            }
            else
            {
                this.m_LastReq += " TRUE ";
            }
            this.m_LastReq += ") AND (";
            if (this.checkBoxActivity.Checked)
            {
                this.m_LastReq += this.GetSelectionString(this.listBoxActivity, "activite");
            }
            else
            {
                this.m_LastReq += " TRUE ";
            }
            this.m_LastReq += ") AND (";
            if (this.checkBoxStatut.Checked)
            {
                this.m_LastReq += this.GetSelectionString(this.listBoxStatut, "status");
            }
            else
            {
                this.m_LastReq += " TRUE ";
            }
            this.m_LastReq += ") AND (";
            if (this.checkBoxCA.Checked)
            {
                this.m_LastReq += this.GetSelectionString(this.listBoxCA, "ca");
            }
            else
            {
                this.m_LastReq += " TRUE ";
            }
            this.m_LastReq += ") AND (";
            if (this.checkBoxUtilises.Checked)
            {
                this.m_LastReq += this.GetSelectionString(this.listBoxUtilises, "utilise");
            }
            else
            {
                this.m_LastReq += " TRUE ";
            }
            this.m_LastReq += ") AND (";
            if (this.checkBoxProduit.Checked)
            {
                this.m_LastReq += this.GetSelectionString(this.listBoxProduit, "produit");
            }
            else
            {
                this.m_LastReq += " TRUE ";
            }
            this.m_LastReq += ") AND (";
            if (this.checkBoxAchats.Checked)
            {
                this.m_LastReq += this.GetSelectionString(this.listBoxAchats, "achat");
            }
            else
            {
                this.m_LastReq += " TRUE ";
            }
            // The trailing ';' is dropped by the eMails branch of buttonSearch_Click.
            this.m_LastReq += ");";
            // "( )" appears when a checked list has nothing selected. The postal-code group never
            // produces it, because it always holds the first box's clause. The warning does not
            // stop the text from being written to textBoxRequest.
            if (this.m_LastReq.Contains("( )"))
            {
                MessageBox.Show("Selectionnez un critère ou décochez la liste");
            }
            this.textBoxRequest.Text = this.m_LastReq;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // With Auto on, the request is rebuilt from the criteria first, overwriting any hand
            // edits or history pick in the text box.
            if (this.checkBoxRequeteAuto.Checked)
            {
                this.BuildRequest();
            }
            int ok = 0;
            // Rewrites the request by plain string replacement. It qualifies every "nom", puts
            // t_contacts.mail first in the column list, adds t_contacts to FROM in either case,
            // then joins contacts with WHERE or AND. Example: "SELECT * from t_societes " becomes
            // "SELECT t_contacts.mail, * from t_societes, t_contacts   WHERE
            // (t_contacts.id_societe=t_societes.id)". The text box keeps the unrewritten text.
            if (this.checkBoxEmails.Checked)
            {
                string News_req = this.textBoxRequest.Text;
                // Drops the ';' that ends a request from BuildRequest.
                if (News_req.EndsWith(";"))
                    News_req = News_req.Substring(0, News_req.Length - 1);
                News_req = News_req.Replace("nom", "t_societes.nom");
                News_req = News_req.Replace("SELECT ", "SELECT t_contacts.mail, ");
                News_req = News_req.Replace("FROM t_societes", "FROM t_societes, t_contacts ");
                News_req = News_req.Replace("from t_societes", "from t_societes, t_contacts ");
                if (!News_req.Contains("WHERE"))
                {
                    News_req += " WHERE ";
                }
                else
                {
                    News_req += " AND ";
                }
                News_req += " (t_contacts.id_societe=t_societes.id)";
                ok = this.RefreshFromDB(News_req);
            }
            else
            {
                ok = this.RefreshFromDB(this.textBoxRequest.Text);
            }
            // On success the text box request goes to the front of the history and index 30 is
            // dropped, keeping 30 entries. Duplicates are not removed. The list is then saved to
            // the file Load reads back.
            if (ok == 0)
            {
                Local.Popup(this, "OK");
                this.comboBoxFileReq.Items.Insert(0, this.textBoxRequest.Text);
                if (this.comboBoxFileReq.Items.Count > 30)
                {
                    this.comboBoxFileReq.Items.RemoveAt(30);
                }
                Tools.SaveComboBox(this.comboBoxFileReq, FILE_COMBO_REQ);
            }
        }

        /// <summary>
        /// Writes the text box content as-is to the chosen .req file; labelName shows the path with
        /// every ".req" removed. Whatever the dialog result, the criteria group is then hidden and
        /// the request box made read-only and painted with the form's background color.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(this.REQ_DIR))
            {
                Directory.CreateDirectory(this.REQ_DIR);
            }
            this.saveFileDialog1.FileName = "Requete";
            this.saveFileDialog1.InitialDirectory = this.REQ_DIR;
            this.saveFileDialog1.Filter = "fichier requete (*.req)|*.req";
            this.saveFileDialog1.FilterIndex = 1;
            DialogResult result = this.saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string FileName = this.saveFileDialog1.FileName;
                try
                {
                    // StreamWriter(string) writes UTF-8, which the StreamReader in
                    // buttonOuvrir_Click reads back.
                    StreamWriter st = new StreamWriter(FileName);
                    st.Write(this.textBoxRequest.Text);
                    st.Close();
                    this.labelName.Text = FileName.Replace(".req", "");
                }
                catch (Exception Message)
                {
                    MessageBox.Show(Message.Message);
                }
            }
            this.groupBox1.Visible = false;
            this.textBoxRequest.ReadOnly = true;
            this.textBoxRequest.BackColor = this.BackColor;
        }

        /// <summary>
        /// Free = true switches to hand-edited mode: Auto off, criteria hidden, request box
        /// editable; false restores criteria mode.
        /// </summary>
        private void ConfigRequestBox(bool Free)
        {
            this.checkBoxRequeteAuto.Checked = !Free;
            this.groupBox1.Visible = !Free;
            this.textBoxRequest.ReadOnly = !Free;
        }

        /// <summary>
        /// Reads the whole file into m_LastReq and the text box, then switches to free mode so the
        /// loaded text is run as written rather than rebuilt. A read error is shown in a message
        /// box and the mode is left unchanged.
        /// </summary>
        private void buttonOuvrir_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(this.REQ_DIR))
            {
                Directory.CreateDirectory(this.REQ_DIR);
            }
            this.openFileDialog1.FileName = "Requete";
            this.openFileDialog1.InitialDirectory = this.REQ_DIR;
            this.openFileDialog1.Filter = "fichiers req (*.req)|*.req|tous (*.*)|*.*";
            this.openFileDialog1.FilterIndex = 1;
            DialogResult result = this.openFileDialog1.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            string FileName = this.openFileDialog1.FileName;
            try
            {
                StreamReader st = new StreamReader(FileName);
                if (st != null)
                {
                    this.m_LastReq = st.ReadToEnd();
                    st.Close();
                    this.textBoxRequest.Text = this.m_LastReq;
                    this.labelName.Text = FileName.Replace(".req", "");
                }
                this.ConfigRequestBox(true);
            }
            catch (Exception Message)
            {
                MessageBox.Show(Message.Message);
            }
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Clears the request and switches to free mode for typing one by hand.
        /// </summary>
        private void buttonNouvelle_Click(object sender, EventArgs e)
        {
            this.textBoxRequest.Text = "";
            this.labelName.Text = "Nouvelle requête";
            this.ConfigRequestBox(true);
        }

        /// <summary>
        /// Also wired to listBoxStatut. Like the handlers below, it rebuilds the request on each
        /// selection change, whether or not Auto is checked.
        /// </summary>
        private void listBoxProduit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BuildRequest();
        }

        private void listBoxActivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BuildRequest();
        }

        private void listBoxUtilises_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BuildRequest();
        }

        private void listBoxAchetes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BuildRequest();
        }

        private void listBoxOrigin_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BuildRequest();
        }

        /// <summary>
        /// Collects the selected rows first and removes their bound items afterwards, since
        /// removing while walking Rows would shift the indexes. Rows leave only the in-memory table
        /// behind bindingSource1; no database statement is sent.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rowsToDelete = new List<DataGridViewRow>();
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = this.dataGridView1.Rows[i];
                if (row.Selected)
                {
                    rowsToDelete.Add(row);
                }
            }
            foreach (DataGridViewRow row in rowsToDelete)
            {
                this.bindingSource1.Remove(row.DataBoundItem);
            }
            Local.MsgBox("Adresses supprimées : ", "Deleted adresses : ", rowsToDelete.Count.ToString());
        }

        /// <summary>
        /// Exports the grid to CSV with ';' as separator. With GoogleMap checked, each line has
        /// commas turned into spaces and then semicolons into commas, via a temp file copied over
        /// the export. Example: "Dupont, SA;Paris" becomes "Dupont  SA,Paris". Swapping the
        /// replaces would leave data commas and separators indistinguishable.
        /// </summary>
        private void buttonEnregistrer_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "fichier liste (*.csv)|*.csv";
            this.saveFileDialog1.FilterIndex = 1;
            DialogResult result = this.saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string FileName = this.saveFileDialog1.FileName;
                int ok = FendatraLib.DGV.DGV_CopyToCSV2(FileName, this.dataGridView1, true, ";");
                if (this.checkBoxComma.Checked)
                {
                    StreamReader st = new StreamReader(FileName);
                    string FileNameOut = FendatraFile.GetTempName("google") + ".txt";
                    StreamWriter FileOut = new StreamWriter(FileNameOut);
                    while (!st.EndOfStream)
                    {
                        string Line = st.ReadLine();
                        Line = Line.Replace(',', ' ');
                        Line = Line.Replace(';', ',');
                        FileOut.WriteLine(Line);
                    }
                    st.Close();
                    FileOut.Close();
                    File.Copy(FileNameOut, FileName, true);
                }
                // With "Ouvrir le fichier" checked, a GoogleMap export opens in Notepad alongside
                // a Google Maps page in Chrome; otherwise Tools.Launcher opens the file itself.
                if (ok == 0)
                {
                    MessageBox.Show("Le fichier " + FileName + " a été crée avec succès");
                    if (this.checkBoxOpen.Checked)
                    {
                        if (this.checkBoxComma.Checked)
                        {
                            Tools.Launcher("NotePad.exe", FileName);
                            Tools.Launcher("chrome.exe", "https://www.google.fr/maps/d/?hl=fr");
                        }
                        else
                        {
                            Tools.Launcher(FileName, true);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Le fichier " + FileName + " n'a pas pu être crée");
                }
            }
        }

        /// <summary>
        /// Shows the editor modally, so EditCompany continues only after it closes.
        /// </summary>
        private void RunEditWindow(FormContact EditForm)
        {
            EditForm.ShowDialog();
        }

        /// <summary>
        /// Opens the contact editor for the selected grid row, doing nothing when no row is
        /// selected. The first cell is cast to int as the company id, so column 0 must hold an int.
        /// BuildRequest puts t_societes.id there, while a hand-typed request must do the same.
        /// </summary>
        public void EditCompany()
        {
            FormContact EditForm = new FormContact();
            DataGridViewRow Focused = FendatraLib.DGV.DGV_GetSelectedRow(this.dataGridView1);
            if (Focused == null)
            {
                return;
            }
            int offset = Focused.Index;
            // Passes this form's background color and the Base button's color so the editor
            // matches them.
            EditForm.SetColors(this.BackColor, this.buttonBase.BackColor);
            EditForm.SetID((int)Focused.Cells[0].Value);
            this.RunEditWindow(EditForm);
            CCompany ccomp = EditForm.FormToCompany();
        }

        /// <summary>
        /// A double-click on cell content opens the editor for the selected row.
        /// </summary>
        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.EditCompany();
        }

        private void checkBoxUserText_CheckedChanged(object sender, EventArgs e)
        {
            // Free mode follows the Auto box: Auto off means the request box is editable.
            this.ConfigRequestBox(!this.checkBoxRequeteAuto.Checked);
        }

        /// <summary>
        /// Asks for a local database name and sets m_GP's connection string, MySQL-style or a
        /// Jet/Access file relative to the current directory, depending on LibSQL.GetConnexionType.
        /// It then opens and closes once to test. The new string stays on m_GP for every later
        /// query.
        /// </summary>
        private void buttonBase_Click(object sender, EventArgs e)
        {
            FendatraMessageForm form = new FendatraMessageForm();
            int ok;
            if (LibSQL.GetConnexionType('X') != "Access")
            {
                string Server = form.GetString2("Entrez le nom de la base MYSQL locale", "");
                string conn = "Database=FENDATRA_TEST;Data Source=" + Server + ";User Id=fendatra;Password=<password>;Port=80";
                this.m_GP.SetConnexionString(conn);
            }
            else
            {
                string Name = form.GetString2("Entrez le nom de la base ACCESS locale", "");
                string conn2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=.\\" + Name + ";";
                this.m_GP.SetConnexionString(conn2);
            }
            ok = this.m_GP.Open(null);
            this.m_GP.Close();
            if (ok != 0)
            {
                this.m_GP.Error(ok);
            }
            else
            {
                MessageBox.Show("Connection Ok");
            }
        }

        private void checkBoxComma_CheckedChanged(object sender, EventArgs e)
        {
            // Persists the GoogleMap flag that FormSelection_Load reads back.
            Persistant2.SetBool("CB_SQL_Comma.txt", this.checkBoxComma.Checked);
        }

        private void MakeSize()
        {
        }

        /// <summary>
        /// Same run path as Lancer, but without the eMails rewrite and without adding to the
        /// request history.
        /// </summary>
        private void buttonDettes_Click(object sender, EventArgs e)
        {
            if (this.checkBoxRequeteAuto.Checked)
            {
                this.BuildRequest();
            }
            int ok = this.RefreshFromDB(this.textBoxRequest.Text);
        }

        private void comboBoxFileReq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies a history entry into the request box; if Auto is checked, Lancer rebuilds and
            // overwrites it.
            this.textBoxRequest.Text = this.comboBoxFileReq.Text;
        }

        /// <summary>
        /// After confirmation, drops t_custom and recreates it through CreateTableCustomYoda, with
        /// an explicit Open/Close around both.
        /// </summary>
        private void ClearCustomTable()
        {
            if (Local.MyQuestion(this, "Reset table custom", false))
            {
                this.m_GP.Open(null);
                this.m_GP.DropTable("t_custom");
                this.m_GP.CreateTableCustomYoda();
                this.m_GP.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. listBoxStatut shares the listBoxProduit handler, and
        /// checkBoxProduit uses checkBoxPoste_CheckedChanged. The Auto, eMails and open-file boxes
        /// have no handlers and are read when needed. The grid is read-only with full-row
        /// selection, and checkBoxCA's caption is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSelection));
            this.dataGridView1 = new DataGridView();
            this.bindingSource1 = new BindingSource(this.components);
            this.saveFileDialog1 = new SaveFileDialog();
            this.checkBoxStatut = new CheckBox();
            this.checkBoxProduit = new CheckBox();
            this.listBoxStatut = new ListBox();
            this.listBoxProduit = new ListBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.textBoxRequest = new TextBox();
            this.groupBox1 = new GroupBox();
            this.checkBoxCA = new CheckBox();
            this.listBoxCA = new ListBox();
            this.listBoxAchats = new ListBox();
            this.checkBoxAchats = new CheckBox();
            this.labelCP4 = new Label();
            this.textBoxCP4 = new TextBox();
            this.labelCP3 = new Label();
            this.textBoxCP3 = new TextBox();
            this.checkBoxCode = new CheckBox();
            this.labelCP2 = new Label();
            this.textBoxCP2 = new TextBox();
            this.labelCP1 = new Label();
            this.textBoxCP1 = new TextBox();
            this.listBoxUtilises = new ListBox();
            this.checkBoxUtilises = new CheckBox();
            this.listBoxActivity = new ListBox();
            this.checkBoxActivity = new CheckBox();
            this.labelName = new Label();
            this.checkBoxOpen = new CheckBox();
            this.checkBoxComma = new CheckBox();
            this.labelCount = new Label();
            this.comboBoxFileReq = new ComboBox();
            this.buttonDettes = new Button();
            this.buttonBase = new Button();
            this.buttonDelete = new Button();
            this.buttonEnregistrer = new Button();
            this.buttonNouvelle = new Button();
            this.buttonSave = new Button();
            this.buttonOuvrir = new Button();
            this.buttonQuit = new Button();
            this.buttonSearch = new Button();
            this.checkBoxRequeteAuto = new CheckBox();
            this.checkBoxEmails = new CheckBox();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            ((ISupportInitialize)this.bindingSource1).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(192, 255, 192);
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Location = new Point(18, 372);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 62;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(851, 216);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            this.checkBoxStatut.AutoSize = true;
            this.checkBoxStatut.Location = new Point(231, 28);
            this.checkBoxStatut.Name = "checkBoxStatut";
            this.checkBoxStatut.Size = new Size(54, 17);
            this.checkBoxStatut.TabIndex = 29;
            this.checkBoxStatut.Text = "Statut";
            this.checkBoxStatut.UseVisualStyleBackColor = true;
            this.checkBoxStatut.CheckedChanged += new EventHandler(this.checkBoxStatut_CheckedChanged);
            this.checkBoxProduit.AutoSize = true;
            this.checkBoxProduit.Location = new Point(471, 29);
            this.checkBoxProduit.Name = "checkBoxProduit";
            this.checkBoxProduit.Size = new Size(59, 17);
            this.checkBoxProduit.TabIndex = 32;
            this.checkBoxProduit.Text = "Produit";
            this.checkBoxProduit.UseVisualStyleBackColor = true;
            this.checkBoxProduit.CheckedChanged += new EventHandler(this.checkBoxPoste_CheckedChanged);
            this.listBoxStatut.FormattingEnabled = true;
            this.listBoxStatut.Location = new Point(231, 51);
            this.listBoxStatut.Name = "listBoxStatut";
            this.listBoxStatut.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxStatut.Size = new Size(114, 186);
            this.listBoxStatut.TabIndex = 38;
            this.listBoxStatut.Visible = false;
            this.listBoxStatut.SelectedIndexChanged += new EventHandler(this.listBoxProduit_SelectedIndexChanged);
            this.listBoxProduit.FormattingEnabled = true;
            this.listBoxProduit.Location = new Point(471, 51);
            this.listBoxProduit.Name = "listBoxProduit";
            this.listBoxProduit.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxProduit.Size = new Size(114, 186);
            this.listBoxProduit.TabIndex = 39;
            this.listBoxProduit.Visible = false;
            this.listBoxProduit.SelectedIndexChanged += new EventHandler(this.listBoxProduit_SelectedIndexChanged);
            this.openFileDialog1.FileName = "openFileDialog1";
            this.textBoxRequest.BackColor = SystemColors.Window;
            this.textBoxRequest.Location = new Point(75, 36);
            this.textBoxRequest.Multiline = true;
            this.textBoxRequest.Name = "textBoxRequest";
            this.textBoxRequest.Size = new Size(795, 78);
            this.textBoxRequest.TabIndex = 43;
            this.groupBox1.Controls.Add(this.checkBoxCA);
            this.groupBox1.Controls.Add(this.listBoxCA);
            this.groupBox1.Controls.Add(this.listBoxAchats);
            this.groupBox1.Controls.Add(this.checkBoxAchats);
            this.groupBox1.Controls.Add(this.labelCP4);
            this.groupBox1.Controls.Add(this.textBoxCP4);
            this.groupBox1.Controls.Add(this.labelCP3);
            this.groupBox1.Controls.Add(this.textBoxCP3);
            this.groupBox1.Controls.Add(this.checkBoxCode);
            this.groupBox1.Controls.Add(this.labelCP2);
            this.groupBox1.Controls.Add(this.textBoxCP2);
            this.groupBox1.Controls.Add(this.labelCP1);
            this.groupBox1.Controls.Add(this.textBoxCP1);
            this.groupBox1.Controls.Add(this.listBoxUtilises);
            this.groupBox1.Controls.Add(this.checkBoxUtilises);
            this.groupBox1.Controls.Add(this.listBoxActivity);
            this.groupBox1.Controls.Add(this.checkBoxActivity);
            this.groupBox1.Controls.Add(this.listBoxProduit);
            this.groupBox1.Controls.Add(this.listBoxStatut);
            this.groupBox1.Controls.Add(this.checkBoxProduit);
            this.groupBox1.Controls.Add(this.checkBoxStatut);
            this.groupBox1.Location = new Point(19, 120);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(850, 246);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Paramètres";
            this.checkBoxCA.AutoSize = true;
            this.checkBoxCA.Location = new Point(351, 28);
            this.checkBoxCA.Name = "checkBoxCA";
            this.checkBoxCA.Size = new Size(59, 17);
            this.checkBoxCA.TabIndex = 58;
            this.checkBoxCA.Text = "Origine";
            this.checkBoxCA.UseVisualStyleBackColor = true;
            this.checkBoxCA.CheckedChanged += new EventHandler(this.checkBoxCA_CheckedChanged);
            this.listBoxCA.FormattingEnabled = true;
            this.listBoxCA.Location = new Point(351, 51);
            this.listBoxCA.Name = "listBoxCA";
            this.listBoxCA.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxCA.Size = new Size(114, 186);
            this.listBoxCA.TabIndex = 57;
            this.listBoxCA.Visible = false;
            this.listBoxCA.SelectedIndexChanged += new EventHandler(this.listBoxOrigin_SelectedIndexChanged);
            this.listBoxAchats.FormattingEnabled = true;
            this.listBoxAchats.Location = new Point(711, 51);
            this.listBoxAchats.Name = "listBoxAchats";
            this.listBoxAchats.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxAchats.Size = new Size(114, 186);
            this.listBoxAchats.TabIndex = 56;
            this.listBoxAchats.Visible = false;
            this.listBoxAchats.SelectedIndexChanged += new EventHandler(this.listBoxAchetes_SelectedIndexChanged);
            this.checkBoxAchats.AutoSize = true;
            this.checkBoxAchats.Location = new Point(711, 26);
            this.checkBoxAchats.Name = "checkBoxAchats";
            this.checkBoxAchats.Size = new Size(92, 17);
            this.checkBoxAchats.TabIndex = 55;
            this.checkBoxAchats.Text = "Emb. Achetés";
            this.checkBoxAchats.UseVisualStyleBackColor = true;
            this.checkBoxAchats.CheckedChanged += new EventHandler(this.checkBoxAchats_CheckedChanged);
            this.labelCP4.AutoSize = true;
            this.labelCP4.Location = new Point(10, 142);
            this.labelCP4.Name = "labelCP4";
            this.labelCP4.Size = new Size(46, 13);
            this.labelCP4.TabIndex = 54;
            this.labelCP4.Text = "Contient";
            this.labelCP4.Visible = false;
            this.textBoxCP4.Location = new Point(58, 139);
            this.textBoxCP4.Name = "textBoxCP4";
            this.textBoxCP4.Size = new Size(47, 20);
            this.textBoxCP4.TabIndex = 53;
            this.textBoxCP4.Visible = false;
            this.labelCP3.AutoSize = true;
            this.labelCP3.Location = new Point(9, 114);
            this.labelCP3.Name = "labelCP3";
            this.labelCP3.Size = new Size(46, 13);
            this.labelCP3.TabIndex = 52;
            this.labelCP3.Text = "Contient";
            this.labelCP3.Visible = false;
            this.textBoxCP3.Location = new Point(57, 111);
            this.textBoxCP3.Name = "textBoxCP3";
            this.textBoxCP3.Size = new Size(47, 20);
            this.textBoxCP3.TabIndex = 51;
            this.textBoxCP3.Visible = false;
            this.checkBoxCode.AutoSize = true;
            this.checkBoxCode.Location = new Point(13, 26);
            this.checkBoxCode.Name = "checkBoxCode";
            this.checkBoxCode.Size = new Size(80, 17);
            this.checkBoxCode.TabIndex = 50;
            this.checkBoxCode.Text = "CodePostal";
            this.checkBoxCode.UseVisualStyleBackColor = true;
            this.checkBoxCode.CheckedChanged += new EventHandler(this.checkBoxCode_CheckedChanged_1);
            this.labelCP2.AutoSize = true;
            this.labelCP2.Location = new Point(9, 86);
            this.labelCP2.Name = "labelCP2";
            this.labelCP2.Size = new Size(46, 13);
            this.labelCP2.TabIndex = 49;
            this.labelCP2.Text = "Contient";
            this.labelCP2.Visible = false;
            this.textBoxCP2.Location = new Point(57, 82);
            this.textBoxCP2.Name = "textBoxCP2";
            this.textBoxCP2.Size = new Size(47, 20);
            this.textBoxCP2.TabIndex = 48;
            this.textBoxCP2.Visible = false;
            this.labelCP1.AutoSize = true;
            this.labelCP1.Location = new Point(9, 56);
            this.labelCP1.Name = "labelCP1";
            this.labelCP1.Size = new Size(46, 13);
            this.labelCP1.TabIndex = 47;
            this.labelCP1.Text = "Contient";
            this.labelCP1.Visible = false;
            this.textBoxCP1.Location = new Point(57, 53);
            this.textBoxCP1.Name = "textBoxCP1";
            this.textBoxCP1.Size = new Size(47, 20);
            this.textBoxCP1.TabIndex = 46;
            this.textBoxCP1.Visible = false;
            this.listBoxUtilises.FormattingEnabled = true;
            this.listBoxUtilises.Location = new Point(591, 51);
            this.listBoxUtilises.Name = "listBoxUtilises";
            this.listBoxUtilises.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxUtilises.Size = new Size(114, 186);
            this.listBoxUtilises.TabIndex = 45;
            this.listBoxUtilises.Visible = false;
            this.listBoxUtilises.SelectedIndexChanged += new EventHandler(this.listBoxUtilises_SelectedIndexChanged);
            this.checkBoxUtilises.AutoSize = true;
            this.checkBoxUtilises.Location = new Point(591, 26);
            this.checkBoxUtilises.Name = "checkBoxUtilises";
            this.checkBoxUtilises.Size = new Size(86, 17);
            this.checkBoxUtilises.TabIndex = 44;
            this.checkBoxUtilises.Text = "Emb. Utilisés";
            this.checkBoxUtilises.UseVisualStyleBackColor = true;
            this.checkBoxUtilises.CheckedChanged += new EventHandler(this.checkBoxUtilises_CheckedChanged);
            this.listBoxActivity.FormattingEnabled = true;
            this.listBoxActivity.Location = new Point(111, 51);
            this.listBoxActivity.Name = "listBoxActivity";
            this.listBoxActivity.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxActivity.Size = new Size(114, 186);
            this.listBoxActivity.TabIndex = 43;
            this.listBoxActivity.Visible = false;
            this.listBoxActivity.SelectedIndexChanged += new EventHandler(this.listBoxActivity_SelectedIndexChanged);
            this.checkBoxActivity.AutoSize = true;
            this.checkBoxActivity.Location = new Point(114, 28);
            this.checkBoxActivity.Name = "checkBoxActivity";
            this.checkBoxActivity.Size = new Size(61, 17);
            this.checkBoxActivity.TabIndex = 42;
            this.checkBoxActivity.Text = "Activité";
            this.checkBoxActivity.UseVisualStyleBackColor = true;
            this.checkBoxActivity.CheckedChanged += new EventHandler(this.checkBoxActivity_CheckedChanged);
            this.labelName.AutoSize = true;
            this.labelName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelName.Location = new Point(15, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(60, 16);
            this.labelName.TabIndex = 46;
            this.labelName.Text = "Requête";
            this.checkBoxOpen.AutoSize = true;
            this.checkBoxOpen.Location = new Point(889, 463);
            this.checkBoxOpen.Name = "checkBoxOpen";
            this.checkBoxOpen.Size = new Size(96, 17);
            this.checkBoxOpen.TabIndex = 51;
            this.checkBoxOpen.Text = "Ouvrir le fichier";
            this.checkBoxOpen.UseVisualStyleBackColor = true;
            this.checkBoxComma.AutoSize = true;
            this.checkBoxComma.Location = new Point(889, 440);
            this.checkBoxComma.Name = "checkBoxComma";
            this.checkBoxComma.Size = new Size(82, 18);
            this.checkBoxComma.TabIndex = 52;
            this.checkBoxComma.Text = "GoogleMap";
            this.checkBoxComma.UseCompatibleTextRendering = true;
            this.checkBoxComma.UseVisualStyleBackColor = true;
            this.checkBoxComma.CheckedChanged += new EventHandler(this.checkBoxComma_CheckedChanged);
            this.labelCount.AutoSize = true;
            this.labelCount.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelCount.Location = new Point(891, 16);
            this.labelCount.Margin = new Padding(2, 0, 2, 0);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new Size(14, 13);
            this.labelCount.TabIndex = 53;
            this.labelCount.Text = "0";
            this.comboBoxFileReq.FormattingEnabled = true;
            this.comboBoxFileReq.Location = new Point(77, 6);
            this.comboBoxFileReq.Name = "comboBoxFileReq";
            this.comboBoxFileReq.Size = new Size(793, 21);
            this.comboBoxFileReq.TabIndex = 55;
            this.comboBoxFileReq.SelectedIndexChanged += new EventHandler(this.comboBoxFileReq_SelectedIndexChanged);
            this.buttonDettes.Location = new Point(889, 372);
            this.buttonDettes.Name = "buttonDettes";
            this.buttonDettes.Size = new Size(123, 21);
            this.buttonDettes.TabIndex = 54;
            this.buttonDettes.Text = "Dettes";
            this.buttonDettes.UseVisualStyleBackColor = true;
            this.buttonDettes.Click += new EventHandler(this.buttonDettes_Click);
            this.buttonBase.Location = new Point(889, 412);
            this.buttonBase.Name = "buttonBase";
            this.buttonBase.Size = new Size(123, 21);
            this.buttonBase.TabIndex = 50;
            this.buttonBase.Text = "Base de données";
            this.buttonBase.UseVisualStyleBackColor = true;
            this.buttonBase.Click += new EventHandler(this.buttonBase_Click);
            this.buttonDelete.Location = new Point(889, 305);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(124, 49);
            this.buttonDelete.TabIndex = 48;
            this.buttonDelete.Text = "Supprimer";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.buttonEnregistrer.Location = new Point(889, 485);
            this.buttonEnregistrer.Name = "buttonEnregistrer";
            this.buttonEnregistrer.Size = new Size(124, 49);
            this.buttonEnregistrer.TabIndex = 47;
            this.buttonEnregistrer.Text = "Exporter";
            this.buttonEnregistrer.UseVisualStyleBackColor = true;
            this.buttonEnregistrer.Click += new EventHandler(this.buttonEnregistrer_Click);
            this.buttonNouvelle.Location = new Point(889, 188);
            this.buttonNouvelle.Name = "buttonNouvelle";
            this.buttonNouvelle.Size = new Size(124, 49);
            this.buttonNouvelle.TabIndex = 44;
            this.buttonNouvelle.Text = "Nouvelle";
            this.buttonNouvelle.UseVisualStyleBackColor = true;
            this.buttonNouvelle.Click += new EventHandler(this.buttonNouvelle_Click);
            this.buttonSave.Location = new Point(889, 244);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(124, 49);
            this.buttonSave.TabIndex = 41;
            this.buttonSave.Text = "Sauvegarder";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonOuvrir.Location = new Point(889, 131);
            this.buttonOuvrir.Name = "buttonOuvrir";
            this.buttonOuvrir.Size = new Size(124, 49);
            this.buttonOuvrir.TabIndex = 42;
            this.buttonOuvrir.Text = "Ouvrir une requête";
            this.buttonOuvrir.UseVisualStyleBackColor = true;
            this.buttonOuvrir.Click += new EventHandler(this.buttonOuvrir_Click);
            this.buttonQuit.Location = new Point(889, 540);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new Size(124, 49);
            this.buttonQuit.TabIndex = 40;
            this.buttonQuit.Text = "Fermer";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new EventHandler(this.buttonQuit_Click);
            this.buttonSearch.Location = new Point(889, 64);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(124, 49);
            this.buttonSearch.TabIndex = 26;
            this.buttonSearch.Text = "Lancer";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            this.checkBoxRequeteAuto.AutoSize = true;
            this.checkBoxRequeteAuto.Location = new Point(12, 96);
            this.checkBoxRequeteAuto.Name = "checkBoxRequeteAuto";
            this.checkBoxRequeteAuto.Size = new Size(48, 17);
            this.checkBoxRequeteAuto.TabIndex = 56;
            this.checkBoxRequeteAuto.Text = "Auto";
            this.checkBoxRequeteAuto.UseVisualStyleBackColor = true;
            this.checkBoxEmails.AutoSize = true;
            this.checkBoxEmails.Location = new Point(12, 64);
            this.checkBoxEmails.Name = "checkBoxEmails";
            this.checkBoxEmails.Size = new Size(56, 17);
            this.checkBoxEmails.TabIndex = 57;
            this.checkBoxEmails.Text = "eMails";
            this.checkBoxEmails.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1023, 601);
            base.Controls.Add(this.checkBoxEmails);
            base.Controls.Add(this.checkBoxRequeteAuto);
            base.Controls.Add(this.comboBoxFileReq);
            base.Controls.Add(this.buttonDettes);
            base.Controls.Add(this.labelCount);
            base.Controls.Add(this.checkBoxComma);
            base.Controls.Add(this.checkBoxOpen);
            base.Controls.Add(this.buttonBase);
            base.Controls.Add(this.buttonDelete);
            base.Controls.Add(this.buttonEnregistrer);
            base.Controls.Add(this.textBoxRequest);
            base.Controls.Add(this.labelName);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.buttonNouvelle);
            base.Controls.Add(this.buttonSave);
            base.Controls.Add(this.buttonOuvrir);
            base.Controls.Add(this.buttonQuit);
            base.Controls.Add(this.buttonSearch);
            base.Controls.Add(this.dataGridView1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "FormSelection";
            this.Text = "Requête";
            base.Load += new EventHandler(this.FormSelection_Load);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            ((ISupportInitialize)this.bindingSource1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
