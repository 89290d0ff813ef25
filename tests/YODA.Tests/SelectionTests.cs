using System.Linq;
using System.Windows.Forms;
using ELMERIA;
using Xunit;

namespace YODA.Tests
{
    // "Requêtes" (FormSelection) and "Outils" (FormTools) of the company list, shown as UC_Company shows them.
    public class SelectionTests
    {
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        // A base holding one company per activity (ids 1, 2, …) with a contact, and the form shown over it.
        static T Show<T>(params string[] activities) where T : Form, new()
        {
            var gp = TestSupport.FreshBase();
            gp.CreateTables();
            TestSupport.WorkDir();
            foreach (string a in activities)
            {
                gp.CreateCompany(new CCompany { Nom = "S " + a, activite = a, adresse = "", ville = "Annecy", documents = "" });
                gp.CreateContact(new CContact { nom = "Martin", id_societe = gp.GetMaxID("t_societes") });
            }
            var f = new T();
            TestSupport.CloseDialogs(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        static System.Collections.Generic.List<string> Click(Form f, string button) =>
            TestSupport.CloseDialogs(() => Find<Button>(f, button).PerformClick());

        // Clicks the button and presses the Save/Open button of the file dialog that it shows
        // (under Mono a file dialog closed by CloseDialogs answers Cancel).
        static void ClickThroughFileDialog(Form f, string button)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { foreach (Form d in Application.OpenForms) if (d.Modal) { ((Button)d.AcceptButton).PerformClick(); break; } };
            timer.Start();
            try { Find<Button>(f, button).PerformClick(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void SavedRequest_IsOpenedWithItsAccents_AndFindsItsRows()
        {
            using var f = Show<FormSelection>("Hôtellerie", "Négoce");
            var request = Find<TextBox>(f, "textBoxRequest");
            Click(f, "buttonNouvelle");
            request.Text = "SELECT * FROM t_societes WHERE activite = 'Hôtellerie'";
            ClickThroughFileDialog(f, "buttonSave");
            Click(f, "buttonNouvelle");
            ClickThroughFileDialog(f, "buttonOuvrir");

            Assert.Equal("SELECT * FROM t_societes WHERE activite = 'Hôtellerie'", request.Text);
            Click(f, "buttonSearch");
            Assert.Single(Find<DataGridView>(f, "dataGridView1").Rows);
        }

        // eMails: a typed request, with no ';' at its end, gives each contact's mail; an empty one shows its error.
        [Fact]
        public void EMails_RunTheTypedRequest_AndAnEmptyOne()
        {
            using var f = Show<FormSelection>("Bois", "Négoce");
            Find<CheckBox>(f, "checkBoxEmails").Checked = true;
            Click(f, "buttonNouvelle");
            Find<TextBox>(f, "textBoxRequest").Text = "SELECT t_societes.id, nom FROM t_societes WHERE activite = 'Bois'";
            Assert.Empty(Click(f, "buttonSearch"));
            Assert.Equal("S Bois", Assert.Single(Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>()).Cells["nom"].Value);
            Click(f, "buttonNouvelle");
            Assert.Single(Click(f, "buttonSearch"));
        }

        [Fact]
        public void Supprimer_RemovesTheSelectedRowsFromTheResult()
        {
            using var f = Show<FormSelection>("a", "b", "c", "d", "e", "f");
            Click(f, "buttonSearch");
            var grid = Find<DataGridView>(f, "dataGridView1");
            grid.ClearSelection();
            grid.Rows[2].Selected = true;
            grid.Rows[3].Selected = true;
            Click(f, "buttonDelete");

            Assert.Equal(new[] { 1, 2, 5, 6 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["id"].Value));
        }

        // Tables tab: with the current cell on a far column of a wide table scrolled down, narrower tables that have rows are shown with no error;
        // a cell left in edit is dropped with its table, no other table takes it.
        [Fact]
        public void Tables_SwitchFromAWideTableToNarrowerOnes()
        {
            using var f = Show<FormTools>("Négoce", "b", "c", "d", "e", "f", "g", "h");
            new LibSQL_YODA().NonQuery("insert into t_actions (id_societe, texte) values (1, 'Relance'), (2, 'Devis')");
            Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabPageTables");
            var table = Find<ComboBox>(f, "comboBoxTable");
            table.SelectedIndex = table.Items.IndexOf("societes");
            var grid = Find<DataGridView>(f, "dataGridViewCustom");
            grid.CurrentCell = grid.Rows[5].Cells["ville"];
            Application.DoEvents();
            var errors = new System.Collections.Generic.List<System.Exception>();
            System.Threading.ThreadExceptionEventHandler seen = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += seen;
            System.Data.DataTable contacts = null;
            try
            {
                foreach (string name in new[] { "actions", "contacts", "societes" })
                {
                    table.SelectedIndex = table.Items.IndexOf(name);
                    grid.Refresh();
                    Application.DoEvents();
                    if (name == "actions")
                    {
                        grid.CurrentCell = grid.Rows[1].Cells["id_societe"];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = "abc";
                        grid.NotifyCurrentCellDirty(true);
                    }
                    else if (name == "contacts") contacts = (System.Data.DataTable)((BindingSource)grid.DataSource).DataSource;
                }
            }
            finally { Application.ThreadException -= seen; }
            Assert.Empty(errors);
            Assert.Null(contacts.GetChanges());
            Assert.Equal("Négoce", grid.Rows[0].Cells["activite"].Value);
        }

        // Tables tab: the companies, the contacts and the table chosen (contacts at load) each in their grid;
        // the orphan tool's report, run twice, shows its one column, and a refresh brings the companies back.
        [Fact]
        public void Tables_ShowEachTableInItsGrid_AlsoAfterTheOrphanReport()
        {
            using var f = Show<FormTools>("Négoce");
            Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabPageTables");
            Application.DoEvents();
            var companies = Find<DataGridView>(f, "dataGridViewCompany");
            Assert.Equal("Négoce", companies.Rows[0].Cells["activite"].Value);
            Assert.Equal("Martin", Find<DataGridView>(f, "dataGridViewContacts").Rows[0].Cells["nom"].Value);
            Assert.Equal("Martin", Find<DataGridView>(f, "dataGridViewCustom").Rows[0].Cells["nom"].Value);

            Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabPage1");
            TestSupport.CloseDialogs(() => Find<Button>(f, "buttonOrphelin").PerformClick(), DialogResult.No);
            TestSupport.CloseDialogs(() => Find<Button>(f, "buttonOrphelin").PerformClick(), DialogResult.No);
            Assert.Single(companies.Columns);
            f.RefreshAll();
            Application.DoEvents();
            Assert.Equal("Négoce", companies.Rows[0].Cells["activite"].Value);
        }

        // "Nettoyer" renumbers the companies (not the contacts chosen in the Tables tab): a company moved
        // to a freed id keeps its contact and its action.
        [Fact]
        public void Nettoyer_RenumbersTheCompanies_WithTheirContactsAndActions()
        {
            using var f = Show<FormTools>("a", "b", "c");
            var gp = new LibSQL_YODA();
            gp.Delete("t_societes", 2);
            gp.NonQuery("update t_contacts set id_societe = 1 where id = 2");
            gp.InsertAction(new CAction("Relance", 3));
            Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabPage1");
            Click(f, "buttonClean");

            Assert.Equal("S c", gp.GetCompany(2).Nom);
            Assert.Equal(3, gp.GetAllContactID(2).Single().id);
            Assert.Equal("Relance", gp.GetAction(2).texte);
        }

        // General tab: "Verification eMails" mends the highest contact id too, "Doublons" keeps two contacts
        // in a row without mail, and "FiltreFichier" keeps the accents of an ANSI file.
        [Fact]
        public void OutilsGeneral_MailsDoublonsAndFileFilter()
        {
            using var f = Show<FormTools>("Négoce");
            var gp = new LibSQL_YODA();
            gp.CreateContact(new CContact { nom = "Durand", id_societe = 1 });
            gp.CreateContact(new CContact { nom = "Petit", mail = "le o@x.fr", id_societe = 1 });
            Click(f, "buttonMail");
            TestSupport.CloseDialogs(() => Find<Button>(f, "buttonDoublons").PerformClick(), DialogResult.Yes);
            Assert.Equal(3, gp.GetCount("t_contacts"));
            Assert.Equal("leo@x.fr", gp.GetContact(3).mail);

            var latin1 = System.Text.Encoding.GetEncoding(28591);
            string file = System.IO.Path.GetFullPath("ansi.txt");
            System.IO.File.WriteAllText(file, "Hôtel\r\n\r\nCafé\r\n", latin1);
            var dlg = (OpenFileDialog)typeof(UserControlToolsGen).GetField("openFileDialog1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f.userControlToolsGen1);
            dlg.FileName = file;
            ClickThroughFileDialog(f, "buttonFileFilter");
            Assert.Equal(latin1.GetBytes("Hôtel\r\nCafé\r\n"), System.IO.File.ReadAllBytes(file));
        }

        // "Importer Excel" (its OLEDB error closed) shows "Valider import Excel", which stores the
        // new rows that the import puts in the companies' and contacts' grids, in the sheets' shape
        // that the Excel export writes, under their own ids.
        [Fact]
        public void ValiderImportExcel_StoresTheExportedSheetsUnderTheirIds()
        {
            using var f = Show<FormTools>("Négoce");
            Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabPage1");
            Click(f, "buttonExcel");
            var companies = new System.Data.DataTable("t_societes");
            foreach (string c in "id nom website activite CA Effectif status dernierRV prochainRV adresse cp ville pays documents actions".Split(' '))
                companies.Columns.Add(c, c == "id" ? typeof(int) : c.EndsWith("RV") ? typeof(System.DateTime) : typeof(string));
            var contacts = new System.Data.DataTable("t_contacts");
            foreach (string c in "id nom prenom poste mail tel1 tel2 listes id_societe".Split(' '))
                contacts.Columns.Add(c, c.StartsWith("id") ? typeof(int) : typeof(string));
            companies.Rows.Add(101, "Scierie Dupont", "", "Bois", "", "", "", null, null, "1 rue Haute", "74000", "Annecy", "France", "", "Relance");
            companies.Rows.Add(102, "Hôtel Leroy", "", "Hôtellerie", "", "", "", null, null, "2 quai Bas", "73000", "Chambéry", "France", "", "");
            contacts.Rows.Add(null, "Petit", "Marc", "", "marc@dupont.example", "", "", "", 101);
            contacts.Rows.Add(null, "Leroy", "Anne", "", "anne@leroy.example", "", "", "", 102);
            ((BindingSource)Find<DataGridView>(f, "dataGridViewCompany").DataSource).DataSource = companies;
            ((BindingSource)Find<DataGridView>(f, "dataGridViewContacts").DataSource).DataSource = contacts;
            Assert.Empty(Click(f, "buttonImportExcel"));

            var gp = new LibSQL_YODA();
            Assert.Equal(101, gp.GetCompanyByName("Scierie Dupont").id);
            Assert.Equal(102, gp.GetCompanyByName("Hôtel Leroy").id);
            Assert.Equal("Chambéry", gp.GetValue("select t_societes.ville from t_contacts, t_societes where t_societes.id = t_contacts.id_societe and mail = 'anne@leroy.example'", false));

            // a company whose id is taken: its error shows, and its contact is not stored
            companies.Rows.Add(102, "Hôtel Roux", "", "", "", "", "", null, null, "3 rue", "", "Lyon", "", "", "");
            contacts.Rows.Add(null, "Roux", "Luc", "", "luc@roux.example", "", "", "", 102);
            Assert.Single(Click(f, "buttonImportExcel"));
            Assert.Equal(3, gp.GetCount("t_contacts"));
        }

        // Tables tab: a town typed in the grid of t_societes, picked after an empty table, is stored by "Sauver modifs";
        // a new row is stored with its backslash and under its new id, where a later edit of it is stored too.
        [Fact]
        public void SauverModifs_StoresAnEditOfTheTableShown()
        {
            using var f = Show<FormTools>("Négoce");
            Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabPageTables");
            var table = Find<ComboBox>(f, "comboBoxTable");
            table.SelectedIndex = table.Items.IndexOf("actions");
            table.SelectedIndex = table.Items.IndexOf("societes");
            var grid = Find<DataGridView>(f, "dataGridViewCustom");
            grid.CurrentCell = grid.Rows[0].Cells["ville"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "Lyon";
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
            var row = ((System.Data.DataTable)((BindingSource)grid.DataSource).DataSource).Rows.Add(null, "Atelier", null, null, null, null, null, null, null, "", "", "Nice", null, @"DOC\XY");
            Assert.Empty(Click(f, "buttonSave3"));
            row["ville"] = "Menton";
            Assert.Empty(Click(f, "buttonSave3"));
            Assert.Equal(@"DOC\XY", new LibSQL_YODA().GetValue("select documents from t_societes where ville = 'Menton'", false));

            table.SelectedIndex = table.Items.IndexOf("contacts");
            table.SelectedIndex = table.Items.IndexOf("societes");
            Assert.Equal("Lyon", grid.Rows[0].Cells["ville"].Value);
        }
    }
}
