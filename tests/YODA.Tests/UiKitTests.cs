using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace YODA.Tests
{
    // The UI kit (FendatraLib/SoltiLib) as the forms use it: mailing, grid widths, search history.
    public class UiKitTests
    {
        static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        static int FreePort()
        {
            var l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // F_Mailing sends one mail of its list through the SMTP server of emailing.ini [Mailing1].
        [Fact]
        public void Mailing_SendsToTheSmtpServerOfItsSettings()
        {
            string dir = TestSupport.WorkDir();
            int port = FreePort();
            File.WriteAllText("emailing.ini", "[Mailing1]\r\nSmtp=127.0.0.1\r\nPort=" + port +
                "\r\nFrom=agence@example.org\r\nPassword=\r\nMax=10\r\nPeriod=0\r\n");
            File.WriteAllText("Mailing.html", "Bonjour, voici nos nouveautés.");
            string box = Path.Combine(dir, "box");
            var smtpd = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox {box}") { UseShellExecute = false });
            try
            {
                for (int i = 0; i < 100 && !Listening(port); i++) System.Threading.Thread.Sleep(100);

                var form = new F_Mailing();
                Call(form, "Send", "client@example.net", true);

                var log = (ListBox)Field(form, "listBox1");
                Assert.Contains("client@example.net : OK", log.Items.Cast<string>());
                string[] mails = Directory.GetFiles(Path.Combine(box, "new"));
                Assert.Single(mails);
                string mail = File.ReadAllText(mails[0]);
                Assert.Contains("From: agence@example.org", mail);
                Assert.Contains("To: client@example.net", mail);
                form.Dispose();
            }
            finally
            {
                smtpd.Kill();
                smtpd.WaitForExit();
            }
        }

        // The Kanban board keeps the column widths that it had when it was closed.
        [Fact]
        public void Kanban_ReopensWithTheColumnWidthsItWasClosedWith()
        {
            TestSupport.WorkDir();
            TestSupport.FreshBase().CreateTableKanban();

            var first = new YodaLib.F_Kanban();
            first.Show();
            var grid = (DataGridView)Field(first, "DGV1");
            grid.Columns[3].Width = grid.Columns[2].Width * 3;
            int[] widths = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Width).ToArray();
            first.Close();

            var second = new YodaLib.F_Kanban();
            second.Show();
            var grid2 = (DataGridView)Field(second, "DGV1");
            Assert.All(widths.Zip(grid2.Columns.Cast<DataGridViewColumn>(), (w, c) => Math.Abs(w - c.Width)), d => Assert.True(d <= 2));
            second.Close();
        }

        static bool Listening(int port)
        {
            try { using var c = new TcpClient("127.0.0.1", port); return true; }
            catch (SocketException) { return false; }
        }
    }
}
