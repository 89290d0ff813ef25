using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace YODA.Tests
{
    // The task board, the matching of sales with bank lines and the FTP upload.
    public class BoardTests
    {
        static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        static Control Find(Control c, string name) => c.Controls.Find(name, true)[0];

        static string Texts(Control c) => string.Concat(c.Controls.Cast<Control>().Select(x => x.Text + " " + Texts(x)));

        // Runs action and handles in turn each modal window it opens: steps[i] acts on the i-th
        // one, posted so that a window it opens in turn is handled by a later tick. A window still
        // open after its step, or one beyond the steps, is closed with Cancel. Returns what was seen.
        static List<string> Drive(Action action, params Action<Form>[] steps)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (top == null) return;
                Action<Form> step = f => f.DialogResult = DialogResult.Cancel;
                if (handled.Add(top))
                {
                    seen.Add(top.Text + "|" + Texts(top));
                    if (seen.Count <= steps.Length) step = steps[seen.Count - 1];
                }
                else seen.Add("left open: " + top.Text);
                top.BeginInvoke((Action)(() =>
                {
                    step(top);
                    if (!top.IsDisposed && top.Visible && top.DialogResult != DialogResult.None) top.Close();
                }));
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        static Action<Form> Answer(DialogResult r) => f => f.DialogResult = r;

        static Action<Form> Task(string client, string task, string status) => f =>
        {
            Find(f, "textBoxClient").Text = client;
            Find(f, "textBoxTache").Text = task;
            Find(f, "comboBoxStatut").Text = status;
            ((Button)Find(f, "buttonOK")).PerformClick();
        };

        [Fact]
        public void TaskCreatedEditedAndDeletedOnTheBoard()
        {
            TestSupport.WorkDir();
            TestSupport.FreshBase().CreateTableKanban();
            var board = new YodaLib.F_Kanban();
            board.Show();
            var grid = (DataGridView)Field(board, "DGV1");

            Assert.Single(Drive(() => Call(board, "buttonNewTask_Click", null, EventArgs.Empty),
                                Task("Atelier Dupont", "Relancer le devis", "1.A faire")));
            Assert.Single(grid.Rows.Cast<DataGridViewRow>());
            Assert.Equal("Relancer le devis", grid.Rows[0].Cells[3].Value);

            grid.Rows[0].Selected = true;
            var seen = Drive(() => Call(board, "buttonUpdate_Click", null, EventArgs.Empty),
                             Task("Atelier Dupont", "Relancer le devis", "2.En cours"));
            Assert.Single(seen);
            Assert.Contains("Atelier Dupont", seen[0]);
            Assert.Single(grid.Rows.Cast<DataGridViewRow>());
            Assert.Equal("2.En cours", grid.Rows[0].Cells[4].Value);

            grid.Rows[0].Selected = true;
            string question = null;             // Mono's message box draws its text, kept in msgbox_text
            Drive(() => Call(board, "buttonDelete_Click", null, EventArgs.Empty),
                  f => { question = (string)Field(f, "msgbox_text"); f.DialogResult = DialogResult.Yes; });
            Assert.Equal("Voulez-vous supprimer la tâche ?Relancer le devis", question);
            Assert.Empty(grid.Rows.Cast<DataGridViewRow>());
            board.Dispose();
        }

        // The filter chosen when the board was left applies when it opens again.
        [Fact]
        public void BoardOpensWithItsSavedFilter()
        {
            TestSupport.WorkDir();
            var gp = TestSupport.FreshBase();
            gp.CreateTableKanban();
            gp.InsertKanban("01/07/2024", "Atelier Dupont", "Relancer le devis", "1.A faire", "");
            gp.InsertKanban("01/07/2024", "Atelier Dupont", "Ancien devis", "5.Archivé", "");
            var board = new YodaLib.F_Kanban();
            board.Show();
            ((RadioButton)Find(board, "radioButtonActive")).Checked = true;
            Call(board, "buttonQuit_Click", null, EventArgs.Empty);

            var again = new YodaLib.F_Kanban();
            again.Show();
            var row = Assert.Single(((DataGridView)Field(again, "DGV1")).Rows.Cast<DataGridViewRow>());
            Assert.Equal("Relancer le devis", row.Cells[3].Value);
            again.Dispose();
        }

        // A sale matched to its bank line; then "Mise hors Dette" takes the debt mark, long or short,
        // off the CA of the companies left without an unpaid sale, in a trace emptied at the opening.
        [Fact]
        public void SaleMatchedToBankLineAndDebtMarksRemovedInCompta()
        {
            TestSupport.WorkDir();
            File.WriteAllText("TEMP/log.txt", "earlier session\r\n");
            var gp = TestSupport.FreshBase();
            Assert.Equal(0, gp.CreateTables());
            Assert.Equal(0, gp.CreateBank("t_bank") + gp.CreateBank("t_expenses"));
            DateTime day = new DateTime(2024, 7, 3);
            Assert.Equal(0, gp.InsertVente2(1, "Site", day, day, day, 120, 120, 0));
            Assert.Equal(0, gp.InsertSaleBank(new YodaLib.CSale { date = "02/07/2024", montant = 80, company = "MARTIN", vente = "0", payzen = "" }));
            Assert.Equal(0, gp.InsertSaleBank(new YodaLib.CSale { date = "03/07/2024", montant = 120, company = "DUPONT", vente = "0", payzen = "" }));
            Assert.Equal(0, gp.NonQuery("INSERT INTO t_societes (nom, adresse, ville, documents, ca) VALUES ('DUPONT', '', '', '', '10K_DETTE'), ('MARTIN', '', '', '', '10K_DET')"));
            gp.Close();

            var compta = new ELMERIA.UC_Compta();
            var host = new Form();
            host.Controls.Add(compta);
            host.Show();
            // A double-click on the header of the Upflow column changes nothing.
            Assert.Empty(Drive(() => Call(compta, "dataGridViewBank_CellDoubleClick", null, new DataGridViewCellEventArgs(5, -1))));
            // Double-click with the mouse on the sale column of the last bank line, type the sale's
            // id, close the notice: the grid then lists the line left unmatched.
            var bank = (DataGridView)Find(compta, "dataGridViewBank");
            var seen = Drive(() => TestSupport.DoubleClickCell(bank, 4, 1, e => Call(compta, "dataGridViewBank_CellDoubleClick", bank, new DataGridViewCellEventArgs(4, 1))),
                             f => { f.Controls.OfType<TextBox>().First().Text = "1"; f.DialogResult = DialogResult.OK; },
                             Answer(DialogResult.OK));
            Assert.Equal(2, seen.Count);            // the prompt, then the notice that the sale is closed
            Assert.Equal("1", gp.GetSaleBankByID(2).vente);
            Assert.Equal(120m, gp.GetVente(1).reel);
            Assert.Equal("MARTIN", Assert.Single(bank.Rows.Cast<DataGridViewRow>()).Cells["societe"].Value);

            Drive(() => ((Button)Find(compta, "rButtonVerifYoda1")).PerformClick(),
                  Answer(DialogResult.Yes), Answer(DialogResult.Yes), Answer(DialogResult.OK));
            Assert.Equal("10K", gp.GetCompany(1).ca);
            Assert.Equal("10K", gp.GetCompany(2).ca);
            string trace = File.ReadAllText("TEMP/log.txt");
            Assert.DoesNotContain("earlier session", trace);
            Assert.Contains("Fin DETTE pour la société DUPONT", trace);
            host.Dispose();
        }

        [Fact]
        public void FileUploadedByFtp()
        {
            string dir = TestSupport.WorkDir();
            string served = Directory.CreateDirectory(Path.Combine(dir, "served")).FullName;
            File.WriteAllText("page.html", "<html>YODA</html>");
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -d {served} -u yoda -P secret") { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                for (int i = 0; i < 50; i++)
                {
                    try { new TcpClient("127.0.0.1", port).Close(); break; }
                    catch (SocketException) { System.Threading.Thread.Sleep(200); }
                }
                var ftp = new F_FTP();
                ftp.Set("page.html", $"ftp://127.0.0.1:{port}/", "yoda", "secret");
                Control close = Find(ftp, "buttonClose"), status = Find(ftp, "labelStatus");
                var clock = Stopwatch.StartNew();
                var timer = new Timer { Interval = 100 };
                // The window is closed once the transfer has ended (its button is enabled again).
                timer.Tick += (s, e) => { if ((close.Enabled && status.Text != "") || clock.Elapsed.TotalSeconds > 30) ftp.Close(); };
                timer.Start();
                ftp.ShowDialog();
                timer.Dispose();
                Assert.Equal("<html>YODA</html>", File.ReadAllText(Path.Combine(served, "page.html")));
            }
            finally { server.Kill(); server.WaitForExit(); }
        }
    }
}
