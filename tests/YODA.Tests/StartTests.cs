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
            Assert.Contains("YODA", main.Text);
            main.Close();

            // Closing records the day: the next start shows no welcome.
            var again = new MainForm();
            Assert.Empty(TestSupport.CloseDialogs(() => { again.Show(); Application.DoEvents(); }));
            again.Close();
        }
    }
}
