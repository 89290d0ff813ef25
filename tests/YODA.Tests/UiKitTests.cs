/*
 * Drives the program's windows through reflection: Field and Call reach private fields and
 * handlers of F_Mailing and of MainForm's Company control. The mailing test starts a local SMTP
 * server (python3's aiosmtpd with its Mailbox handler) on a port found free, writes emailing.ini
 * and Mailing.html in a fresh working folder, and counts the mails found in the mailbox. Base
 * builds the database from schema.sql with a gsm.ini pointing at the test database, and Open shows
 * MainForm with its start-up dialogs closed. The width and history tests close one window and open
 * a second over the same folder and base, and check that the second shows what the first left
 * behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

namespace YODA.Tests
{
    // The UI kit (FendatraLib/SoltiLib) as the program uses it: mailing, grid widths, search history.
    public class UiKitTests
    {
        /// <summary>
        /// Reads a private instance field by name; a name that does not exist makes GetField return
        /// null, so the GetValue call throws.
        /// </summary>
        internal static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Runs a private instance method by name; an exception thrown inside it reaches the caller
        /// wrapped in a TargetInvocationException.
        /// </summary>
        internal static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        static int FreePort()
        {
            // Port 0 makes the system choose an unused loopback port; the listener is stopped at
            // once so that the port is free again for the SMTP server, or for a send that must
            // find nothing listening.
            var l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static bool Listening(int port)
        {
            // A connection that is refused raises SocketException and gives false; a successful
            // client is disposed at once.
            try { using var c = new TcpClient("127.0.0.1", port); return true; }
            catch (SocketException) { return false; }
        }

        // F_Mailing's timed sending mails its list through the SMTP server of emailing.ini [Mailing1]
        // and stops after Max mails, or after its first mail when Max is emptied; a server that does
        // not answer stops the run at its first mail, with one message.
        [Fact]
        public void Mailing_SendsToTheSmtpServerOfItsSettingsAndStopsAfterMax()
        {
            string dir = TestSupport.WorkDir();
            int port = FreePort();
            // Three recipients are given below, so Max=2 should leave the third one unsent.
            File.WriteAllText("emailing.ini", "[Mailing1]\r\nSmtp=127.0.0.1\r\nPort=" + port +
                "\r\nFrom=agence@example.org\r\nPassword=\r\nMax=2\r\nPeriod=0\r\n");
            File.WriteAllText("Mailing.html", "Bonjour, voici nos nouveautés.");
            string box = Path.Combine(dir, "box");
            // The Mailbox handler stores each mail it receives as a file in the maildir's "new"
            // folder, which is where the test counts them.
            var smtpd = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox {box}") { UseShellExecute = false });
            try
            {
                // Waits up to 100 × 100 ms, 10 s in all, for the server to accept connections
                // before the form sends.
                for (int i = 0; i < 100 && !Listening(port); i++) System.Threading.Thread.Sleep(100);

                var form = new F_Mailing();
                form.Show();
                ((TextBox)Field(form, "textBoxDestination")).Text = "client@example.net\r\nsecond@example.net\r\nthird@example.net\r\n";
                var send = (Button)Field(form, "buttonEnvoyer");
                // The handler is called directly. The loop pumps the message loop so the form's
                // timed sending can run, until the button's caption is back to "Envoyer" or 10 s
                // have passed.
                Call(form, "buttonEnvoyer_Click", send, EventArgs.Empty);
                var clock = Stopwatch.StartNew();
                while (send.Text != "Envoyer" && clock.Elapsed.TotalSeconds < 10) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }

                var log = (ListBox)Field(form, "listBox1");
                Assert.Contains("client@example.net : OK", log.Items.Cast<string>());
                string[] mails = Directory.GetFiles(Path.Combine(box, "new"));
                // Two of three recipients: for example, client@ and second@ give two files, and
                // third@ appears in none.
                Assert.Equal(2, mails.Length);
                string all = string.Concat(mails.Select(File.ReadAllText));
                Assert.Contains("From: agence@example.org", all);
                Assert.Contains("To: client@example.net", all);
                Assert.DoesNotContain("third@example.net", all);

                // an emptied Max counts as 0: the mail sent at the start is the only one
                ((TextBox)Field(form, "textBoxMaxSend")).Text = "";
                // A second run with Max emptied adds exactly one mail, so the folder holds 2 + 1 =
                // 3 files.
                Call(form, "buttonEnvoyer_Click", send, EventArgs.Empty);
                clock.Restart();
                while (send.Text != "Envoyer" && clock.Elapsed.TotalSeconds < 10) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.Equal("Envoyer", send.Text);
                Assert.Equal(3, Directory.GetFiles(Path.Combine(box, "new")).Length);

                ((TextBox)Field(form, "textBoxMaxSend")).Text = "5";
                ((TextBox)Field(form, "textBoxPeriod")).Text = "1";
                ((TextBox)Field(form, "textBoxPort")).Text = FreePort().ToString();
                // The port now points to a fresh free port where nothing listens; exactly one
                // modal message is expected, and the caption must come back.
                Assert.Single(TestSupport.CloseDialogs(() => Call(form, "buttonEnvoyer_Click", send, EventArgs.Empty)));
                Assert.Equal("Envoyer", send.Text);
                form.Dispose();
            }
            finally
            {
                // Runs even when an assertion fails, so the server never outlives the test;
                // WaitForExit makes sure it has ended before the next test.
                smtpd.Kill();
                smtpd.WaitForExit();
            }
        }

        // The list's "eMailing" button opens the e-mailing window, whose "Créer la liste" takes as
        // recipients the mails of the contacts in the ticked lists.
        [Fact]
        public void Mailing_OpensFromTheListAndTakesTheContactsOfTheTickedLists()
        {
            Base();
            using (var cn = new MySqlConnection(TestSupport.ConnectionString()))
            {
                cn.Open();
                // Lists 'A', 'BC' and 'D'; the expected result below keeps the first two contacts
                // and leaves out Luc of list 'D'.
                new MySqlCommand("INSERT INTO t_contacts (nom, prenom, poste, mail, listes, id_societe) VALUES ('Roux', 'Anne', '', 'anne@alpes.fr', 'A', 1), " +
                    "('Blanc', 'Paul', '', 'vente+pro@alpes.fr', 'BC', 1), ('Noir', 'Luc', '', 'luc@alpes.fr', 'D', 1)", cn).ExecuteNonQuery();
            }
            File.WriteAllText("Mailing.html", "Bonjour");
            var main = Open();
            var button = (Button)Field(main.Company, "rButtonMailing");
            Assert.True(button.Visible);
            F_Mailing form = null;
            // Everything runs inside CloseDialogs, and Assert.Empty requires that no modal window
            // appeared; Single requires exactly one mailing window to be open.
            Assert.Empty(TestSupport.CloseDialogs(() =>
            {
                button.PerformClick();
                form = Application.OpenForms.OfType<F_Mailing>().Single();
                ((CheckBox)Field(form, "checkBoxSelection")).Checked = true;
                ((CheckBox)Field(form, "checkBox1")).Checked = true;
                ((CheckBox)Field(form, "checkBox3")).Checked = true;
                Call(form, "buttonExtract_Click", null, EventArgs.Empty);
            }));
            Assert.Equal(new[] { "anne@alpes.fr", "vente+pro@alpes.fr" },
                         ((TextBox)Field(form, "textBoxDestination")).Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            form.Close();
            main.Close();
        }

        // A base made from schema.sql holding one company, and a working folder where the program
        // has run before (the first run shows its help and no search history).
        internal static void Base()
        {
            // Climbs the parent folders until one holds schema.sql; TrimEnd('/') makes
            // GetDirectoryName return the parent instead of the same folder.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "schema.sql"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            TestSupport.EmptyDatabase();
            using (var cn = new MySqlConnection(TestSupport.ConnectionString()))
            {
                cn.Open();
                new MySqlCommand(File.ReadAllText(Path.Combine(root, "schema.sql")), cn).ExecuteNonQuery();
                new MySqlCommand("INSERT INTO t_societes (nom, adresse, ville, documents) VALUES ('Alpes Bureautique', '2 quai', 'Annecy', '')", cn).ExecuteNonQuery();
            }
            TestSupport.WorkDir();
            // The Replace only acts on the exact text "Database=yoda;", pointing the program at
            // the test database.
            File.WriteAllText("gsm.ini", File.ReadAllText(Path.Combine(root, "gsm.ini"))
                .Replace("Database=yoda;", "Database=" + TestSupport.DbName + ";"));
            File.WriteAllText("LastBackUp.txt", "1");
        }

        static MainForm Open()
        {
            var main = new MainForm();
            // Any start-up message box is answered OK so that Show returns.
            TestSupport.CloseDialogs(() => { main.Show(); Application.DoEvents(); });
            return main;
        }

        // The company list comes back with the column widths it was closed with.
        [Fact]
        public void CompanyList_ReopensWithTheColumnWidthsItWasClosedWith()
        {
            Base();
            var main = Open();
            ((DataGridView)Field(main.Company, "DGV1")).Columns[1].Width = 211;
            main.Close();

            var again = Open();
            Assert.Equal(211, ((DataGridView)Field(again.Company, "DGV1")).Columns[1].Width);
            again.Close();
        }

        // A company search is remembered in the search history offered at the next start.
        [Fact]
        public void CompanySearch_IsOfferedAgainAtTheNextStart()
        {
            Base();
            var main = Open();
            var combo = (ComboBox)Field(main.Company, "comboBoxSociete");
            combo.Text = "Alpes";
            // A '\r' key press acts as Enter on the search box; any dialog it opens is answered
            // No.
            TestSupport.CloseDialogs(() => Call(main.Company, "comboBoxSociete_KeyPress", combo, new KeyPressEventArgs('\r')), DialogResult.No);
            main.Close();

            var again = Open();
            var history = ((ComboBox)Field(again.Company, "comboBoxSociete")).Items.Cast<object>();
            Assert.Contains("Alpes", history.Select(o => o.ToString()));
            again.Close();
        }
    }
}
