using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
        static int NewBase(string ini, out LibSQL_YODA gp)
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

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        // Opens the card of company id and lets its start-up timer fill it; no message may show.
        static FormContact OpenCard(int id)
        {
            var f = new FormContact();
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
            Assert.Empty(seen);
            return f;
        }

        static void Save(FormContact f)
        {
            var seen = TestSupport.CloseDialogs(() => Find<Button>(f, "buttonEnregistrer").PerformClick());
            Assert.Empty(seen);
        }

        [Fact]
        public void ContactAddedOnTheCardIsSaved()
        {
            int id = NewBase("CUSTOM=0", out var gp);
            var f = OpenCard(id);
            var grid = Find<DataGridView>(f, "DgvContacts");
            var table = (DataTable)((BindingSource)grid.DataSource).DataSource;
            DataRow row = table.NewRow();
            row["nom"] = "DURAND"; row["prenom"] = "Marie"; row["poste"] = "Gérante"; row["mail"] = "marie@acme.fr";
            table.Rows.Add(row);
            Save(f);
            f.Close();

            gp.Open();
            var contacts = gp.GetAllContactID(id);
            gp.Close();
            var saved = Assert.Single(contacts);
            Assert.Equal("DURAND", saved.nom);
            Assert.Equal("marie@acme.fr", saved.mail);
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
            Save(f);
            f.Close();

            var again = OpenCard(gp.GetMaxID("t_societes"));
            Assert.Equal("Franchise Est", Find<TextBox>(again, "textBoxChamp0").Text);
            Assert.Equal("Contrat 2024", Find<TextBox>(again, "textBoxChamp11").Text);
            again.Close();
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
    }
}
