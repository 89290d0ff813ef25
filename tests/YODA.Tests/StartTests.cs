using System.IO;
using System.Windows.Forms;
using ELMERIA;
using MySqlConnector;
using Xunit;

namespace YODA.Tests
{
    // The start: Program's main window over a base made from the shipped schema.sql.
    public class StartTests
    {
        [Fact]
        public void MainWindow_OpensWithTheCompaniesOfTheBase()
        {
            string root = System.AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "schema.sql"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            TestSupport.EmptyDatabase();
            using (var cn = new MySqlConnection(TestSupport.ConnectionString()))
            {
                cn.Open();
                new MySqlCommand(File.ReadAllText(Path.Combine(root, "schema.sql")), cn).ExecuteNonQuery();
            }
            TestSupport.WorkDir();
            File.WriteAllText("gsm.ini", File.ReadAllText(Path.Combine(root, "gsm.ini"))
                .Replace("Database=yoda;", "Database=" + TestSupport.DbName + ";"));
            var gp = new LibSQL_YODA();
            gp.SetConnexionString(TestSupport.ConnectionString());
            Assert.Equal(0, gp.CreateCompany(new CCompany { Nom = "Alpes Bureautique", adresse = "2 quai", ville = "Annecy" }));

            var main = new MainForm();
            // The first start shows its welcome message: it is closed.
            TestSupport.CloseDialogs(() => { main.Show(); Application.DoEvents(); });
            var grid = (DataGridView)main.Company.Controls.Find("DGV1", true)[0];
            Assert.Equal("Alpes Bureautique", grid.Rows[0].Cells[1].Value);
            // The list keeps its designed size: its search buttons are tall enough for Mono to draw their captions.
            Assert.Equal(31, main.Company.Controls.Find("buttonSociete", true)[0].Height);
            Assert.Contains("YODA", main.Text);
            main.Close();

            // Closing records the day: the next start shows no welcome.
            var again = new MainForm();
            Assert.Empty(TestSupport.CloseDialogs(() => { again.Show(); Application.DoEvents(); }));
            again.Close();
        }

        // The list's searches: contacts and mails list each company once; a name that is not found
        // is created, on Yes, in a card holding that name.
        [Fact]
        public void Searches_ListEachCompanyOnce_AndCreateTheTypedName()
        {
            var gp = TestSupport.FreshBase();
            gp.CreateTables();
            TestSupport.WorkDir();
            File.WriteAllText("gsm.ini", "[DIVERS]\r\nConnection=" + TestSupport.ConnectionString() + "\r\n[YODA]\r\nCheckConnection=0\r\n");
            gp.CreateCompany(new CCompany { Nom = "ACME", adresse = "", ville = "Annecy", documents = "" });
            int id = gp.GetMaxID("t_societes");
            foreach (var name in new[] { "Marie", "Paul", "Luc" })
                gp.CreateContact(new CContact { nom = "DURAND", prenom = name, poste = "", mail = name + "@acme.fr", id_societe = id });

            var main = new MainForm();
            TestSupport.CloseDialogs(() => { main.Show(); Application.DoEvents(); });
            Control Find(string name) => main.Company.Controls.Find(name, true)[0];
            var grid = (DataGridView)Find("DGV1");
            foreach (var (box, button, text) in new[] { ("comboBoxContact", "buttonContact", "DURAND"), ("comboBoxMail", "buttonMail", "acme.fr") })
            {
                Find(box).Text = text;
                ((Button)Find(button)).PerformClick();
                Assert.Equal(1, grid.Rows.Count);
            }
            Find("comboBoxSociete").Text = "Nouvelle Société";
            var seen = TestSupport.CloseDialogs(() => ((Button)Find("buttonSociete")).PerformClick(), DialogResult.Yes);
            Assert.Contains(seen, s => s.StartsWith("Nouvelle Société|"));
            main.Close();
        }
    }
}
