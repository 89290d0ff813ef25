using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ELMERIA;
using Xunit;

namespace YODA.Tests
{
    // The company card (FormContact) opened as UC_Company.EditCompany opens it, and saved with its
    // own Enregistrer button.
    public class CardTests
    {
        // Writes gsm.ini in a fresh working folder, reads it as UC_Company does, and makes a base
        // with the program's tables and one company in Annecy. Returns the company id.
        internal static int NewBase(string ini, out LibSQL_YODA gp)
        {
            TestSupport.WorkDir();
            File.WriteAllText("gsm.ini", "[YODA]\r\n" + ini + "\r\n");
            YodaLib.CConfigYODA.Open("gsm.ini");
            gp = TestSupport.FreshBase();
            gp.CreateTables();
            var c = new CCompany { Nom = "ACME", adresse = "3 quai Perrière", cp = "74000", ville = "Annecy", documents = "" };
            Assert.Equal(0, gp.CreateCompany(c));
            int id = gp.GetMaxID("t_societes");
            gp.Close();
            return id;
        }

        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        // Opens the card of company id as UC_Company.EditCompany does and lets its start-up timer fill it; no message may show, but the given number.
        internal static FormContact OpenCard(int id, int messages = 0)
        {
            var f = new FormContact();
            f.SetColors(System.Drawing.Color.White, System.Drawing.Color.LightGray);
            Assert.Equal(0, f.SetID(id));
            var grid = Find<DataGridView>(f, "DgvContacts");
            var seen = TestSupport.CloseDialogs(() =>
            {
                f.Show();
                for (int i = 0; i < 200 && !(((BindingSource)grid.DataSource).DataSource is DataTable); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            });
            Assert.Equal(messages, seen.Count);
            return f;
        }

        // Clicks one of the card's buttons (Enregistrer, Fermer); no message may show.
        internal static void Click(FormContact f, string button)
        {
            var seen = TestSupport.CloseDialogs(() => Find<Button>(f, button).PerformClick());
            Assert.Empty(seen);
        }

        // Types a contact into the new-entry row of the contacts grid, cell by cell.
        static void TypeContact(DataGridView grid, params (string column, string text)[] cells)
        {
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[cells[0].column];
            foreach (var (column, text) in cells)
            {
                grid.CurrentCell = grid.CurrentRow.Cells[column];
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                grid.NotifyCurrentCellDirty(true);
                grid.EndEdit();
            }
        }

        [Fact]
        public void ContactAddedOnTheCardIsSaved()
        {
            // The company already has a contact; the new one is typed into the grid's new-entry
            // row (Mono's grid adds blank rows there unless GridBinding watches it).
            int id = NewBase("CUSTOM=0", out var gp);
            var first = new CContact { nom = "MARTIN", prenom = "Paul", poste = "", mail = "", id_societe = id };
            Assert.Equal(0, gp.CreateContact(first));
            var f = OpenCard(id);
            TypeContact(Find<DataGridView>(f, "DgvContacts"), ("nom", "Durand"), ("prenom", "Marie"), ("poste", "Gérante"), ("mail", "marie@acme.fr"));
            Click(f, "buttonEnregistrer");
            Click(f, "buttonFermer");

            gp.Open();
            var contacts = gp.GetAllContactID(id);
            gp.Close();
            Assert.Equal(2, contacts.Count);
            Assert.Contains(contacts, c => c.nom == "Durand" && c.mail == "marie@acme.fr" && c.id_societe == id);
        }

        // With a products base set (its Access error shown), the documents and the cash sales still come from the main base.
        [Fact]
        public void DocumentsAndCashSalesAreReadFromTheMainBase()
        {
            int id = NewBase("CASH=1\r\n[PRODUITS]\r\nBASE=produits.mdb", out var gp);
            gp.CreateTableCash();
            gp.InsertCash(id, "Copieur", "C250", 120m, 2m, DateTime.Today);
            gp.InsertDocument(new CDocument("000126" + id.ToString("0000") + "_Devis.xlsx", ""));
            var f = OpenCard(id, 1);
            Assert.Single(((DataTable)((BindingSource)Find<DataGridView>(f, "DgvExchanges").DataSource).DataSource).Rows);
            Assert.Single(((DataTable)((BindingSource)Find<DataGridView>(f, "dataGridViewCash").DataSource).DataSource).Rows);
            Click(f, "buttonFermer");
        }

        // Ctrl+click on a contact's id opens nothing and shows no error (Ctrl held in Mono's keyboard state).
        [Fact]
        public void CtrlClickOnTheContactIdDoesNothing()
        {
            int id = NewBase("CUSTOM=0", out var gp);
            gp.CreateContact(new CContact { nom = "MARTIN", prenom = "Paul", poste = "", mail = "", id_societe = id });
            var f = OpenCard(id);
            var grid = Find<DataGridView>(f, "DgvContacts");
            var x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var keys = (byte[])x11.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(x11);
            keys[(int)Keys.ControlKey] = 0x80;
            try
            {
                Assert.Equal(Keys.Control, Control.ModifierKeys);
                var seen = TestSupport.CloseDialogs(() => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["id"].Index, 0) }));
                Assert.Empty(seen);
            }
            finally { keys[(int)Keys.ControlKey] = 0; }
            Click(f, "buttonFermer");
        }

        [Fact]
        public void NextAndPreviousKeepEachCompanysContactsAndJournal()
        {
            // ALPHA has no contact and no journal, BETA has both. Mono's grid carried a blank item
            // from one company to the next and lost its new-entry row; the journal box kept BETA's text.
            int alpha = NewBase("CUSTOM=0", out var gp);
            gp.Open();
            gp.CreateCompany(new CCompany { Nom = "BETA", adresse = "1 rue", ville = "Lyon", documents = "" });
            int beta = gp.GetMaxID("t_societes");
            gp.CreateContact(new CContact { nom = "MARTIN", prenom = "Paul", poste = "", mail = "", id_societe = beta });
            gp.InsertAction(new CAction { id_societe = beta, texte = "Appel de BETA" });
            gp.Close();
            var f = OpenCard(beta);
            var grid = Find<DataGridView>(f, "DgvContacts");
            foreach (string button in new[] { "buttonPrevious", "buttonNext", "buttonPrevious" })
            {
                Click(f, button);
                Assert.Equal(grid.Rows.Count - 1, grid.NewRowIndex);
            }
            Assert.StartsWith("0 Contacts", Find<Label>(f, "labelContact").Text);
            Assert.DoesNotContain("BETA", Find<TextBox>(f, "textBoxAction").Text);
            TypeContact(grid, ("nom", "Durand"), ("mail", "durand@alpha.fr"));
            Click(f, "buttonEnregistrer");
            Click(f, "buttonFermer");

            gp.Open();
            Assert.Equal("Durand", Assert.Single(gp.GetAllContactID(alpha)).nom);
            Assert.Single(gp.GetAllContactID(beta));
            Assert.DoesNotContain("BETA", gp.GetAction(alpha).texte);
            Assert.Equal("Appel de BETA", gp.GetAction(beta).texte);
            Assert.Null(gp.GetAction(0));
            gp.Close();
        }

        [Fact]
        public void ContactReadFromAPastedMailHeaderIsSaved()
        {
            // The special button reads the sender of a header selected in the journal into the
            // contacts grid's new-entry row; the second time the user first clicks into that row,
            // then into the journal.
            int id = NewBase("CUSTOM=0", out var gp);
            for (int count = 1; count <= 2; count++)
            {
                var f = OpenCard(id);
                var grid = Find<DataGridView>(f, "DgvContacts");
                var box = Find<TextBox>(f, "textBoxAction");
                if (count == 2)
                {
                    grid.Focus();
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["nom"];
                    box.Focus();
                }
                box.Text = "From: Jean Dupont <jean.dupont@acme-corp.fr>\r\n" + box.Text;
                box.Select(0, 44);
                Assert.Single(TestSupport.CloseDialogs(() => Find<Button>(f, "buttonSpecial1").PerformClick()));
                Click(f, "buttonEnregistrer");
                Click(f, "buttonFermer");

                gp.Open();
                var contacts = gp.GetAllContactID(id);
                gp.Close();
                Assert.Equal(count, contacts.Count);
                Assert.All(contacts, c => Assert.Equal("DUPONT jean jean.DUPONT@acme-corp.fr", c.nom + " " + c.prenom + " " + c.mail));
            }
        }

        [Fact]
        public void DetailsTabIsSavedAndReadBack()
        {
            // The card of a second company, so that its custom row cannot get the company id by
            // chance from an auto-number.
            NewBase("CUSTOM=4", out var gp);
            gp.Open();
            gp.CreateCompany(new CCompany { Nom = "OTHER", adresse = "1 rue", ville = "Lyon", documents = "" });
            gp.Close();
            var f = OpenCard(gp.GetMaxID("t_societes"));
            Find<TextBox>(f, "textBoxChamp0").Text = "Franchise Est";
            Find<TextBox>(f, "textBoxChamp11").Text = "Contrat 2024";
            Click(f, "buttonEnregistrer");
            Click(f, "buttonFermer");

            var again = OpenCard(gp.GetMaxID("t_societes"));
            Assert.Equal("Franchise Est", Find<TextBox>(again, "textBoxChamp0").Text);
            Assert.Equal("Contrat 2024", Find<TextBox>(again, "textBoxChamp11").Text);
            Click(again, "buttonFermer");
        }

        // Enregistrer, clicked twice, keeps an empty postal code empty and gives "7500" its one leading zero.
        [Fact]
        public void PostalCodeGetsOneLeadingZeroWhateverTheSaves()
        {
            int id = NewBase("", out var gp);
            var f = OpenCard(id);
            var cp = Find<TextBox>(f, "textBoxCP");
            foreach (var (typed, stored) in new[] { ("", ""), ("7500", "07500") })
            {
                cp.Text = typed;
                Click(f, "buttonEnregistrer");
                Click(f, "buttonEnregistrer");
                Assert.Equal(stored, gp.GetCompany(id).cp);
            }
            Click(f, "buttonFermer");
        }

        // Enregistrer, clicked twice, keeps the next meeting on the day picked, whatever time of day both pickers hold.
        [Fact]
        public void NextMeetingKeepsItsDayWhateverTheSaves()
        {
            int id = NewBase("", out var gp);
            var f = OpenCard(id);
            Find<DateTimePicker>(f, "dateTimePickerNext").Value = new DateTime(2025, 3, 10, 15, 0, 0);
            Find<DateTimePicker>(f, "dateTimePickerTime").Value = new DateTime(2025, 3, 10, 15, 0, 0);
            Click(f, "buttonEnregistrer");
            Click(f, "buttonEnregistrer");
            Assert.Equal(new DateTime(2025, 3, 10), gp.GetCompany(id).prochainRV);
            Click(f, "buttonFermer");
        }

        // Documents: the folder dialog cancelled after the first question leaves the card as it was.
        [Fact]
        public void DocumentsFolderDialogCancelledLeavesTheCard()
        {
            var f = OpenCard(NewBase("", out _));
            var cancel = new System.Windows.Forms.Timer { Interval = 100 };
            cancel.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms)
                    if (d.Modal && d.Text == "Browse For Folder") { d.DialogResult = DialogResult.Cancel; d.Close(); break; }
            };
            cancel.Start();
            var seen = TestSupport.CloseDialogs(() => Find<Button>(f, "buttonDocuments").PerformClick(), DialogResult.Yes);
            cancel.Stop();
            Assert.Single(seen);
            Assert.Equal("", Find<TextBox>(f, "textBoxDocuments").Text);
            Click(f, "buttonFermer");
        }

        // An edit of the turnover, the headcount or the group is offered for saving at Fermer.
        [Fact]
        public void TurnoverHeadcountAndGroupEditsAreSavedAtClosing()
        {
            int id = NewBase("GROUPE=1", out var gp);
            foreach (string box in new[] { "comboBoxCA", "comboBoxEffectif", "comboBoxGroup" })
            {
                var f = OpenCard(id);
                Find<ComboBox>(f, box).Text = "7";
                Assert.Single(TestSupport.CloseDialogs(() => Find<Button>(f, "buttonFermer").PerformClick(), DialogResult.Yes));
            }
            var c = gp.GetCompany(id);
            Assert.Equal("7 7 7", c.ca + " " + c.effectif + " " + c.Groupe);
        }

        // A country that is a number starts no browser search as a digit is typed in its box.
        [Fact]
        public void NumericCountryStartsNoSearchAsADigitIsTyped()
        {
            int id = NewBase("", out var gp);
            Assert.Equal(0, gp.NonQuery("UPDATE t_societes SET pays = '33'"));
            var f = OpenCard(id);
            var control = Find<Control>(f, "companyControl1");
            Assert.Empty(TestSupport.CloseDialogs(() => UiKitTests.Call(control, "comboBoxCountry_KeyPress", Find<ComboBox>(f, "comboBoxCountry"), new KeyPressEventArgs('4'))));
            Click(f, "buttonFermer");
        }

        [Fact]
        public void CompanyIsGeocodedByTheService()
        {
            string stub = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(stub, "stubs", "geocoder.py"))) stub = Path.GetDirectoryName(stub);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            int id = NewBase("[GEOCODING]\r\nURL=http://127.0.0.1:" + port + "/maps/api/geocode/json\r\nKEY=test", out var gp);
            File.WriteAllText("towns.csv", "Lyon;45.7640;4.8357\nAnnecy;45.8992;6.1294\n");
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"\"{Path.Combine(stub, "stubs", "geocoder.py")}\" {port} towns.csv") { UseShellExecute = false });
            try
            {
                for (int i = 0; i < 50; i++)
                {
                    try { new TcpClient("127.0.0.1", port).Close(); break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                gp.Open();
                CCompany c = gp.GetCompany(id);
                Assert.Equal(0, FormTools.geocodage(gp, c));
                var at = gp.GetCompanyCoordinates(id);
                gp.Close();
                Assert.Equal(45.8992, at.X, 3);
                Assert.Equal(6.1294, at.Y, 3);
            }
            finally { server.Kill(); }
        }

        // With Agenda 5, a new next-meeting date saved opens Google's calendar on that day through
        // Chrome.exe (here a script that writes its arguments).
        [Fact]
        public void NextMeetingSavedOpensGooglesCalendarOnItsDay()
        {
            int id = NewBase("CUSTOM=0\r\nAgenda=5", out var gp);
            string url = Path.GetFullPath("url.txt");
            File.WriteAllText("Chrome.exe", "#!/bin/sh\necho \"$@\" > " + url + "\n");
            Process.Start("chmod", "+x Chrome.exe").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Environment.CurrentDirectory + ":" + Environment.GetEnvironmentVariable("PATH"));
            var f = OpenCard(id);
            Find<DateTimePicker>(f, "dateTimePickerNext").Value = new DateTime(2018, 1, 15);
            Click(f, "buttonEnregistrer");
            for (int i = 0; i < 100 && !File.Exists(url); i++) Thread.Sleep(50);
            Assert.EndsWith("+24599+24599+24599", File.ReadAllText(url).Trim());
            Click(f, "buttonFermer");
        }
    }
}
