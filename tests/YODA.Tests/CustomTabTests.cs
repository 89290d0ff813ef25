using System.IO;
using System.Windows.Forms;
using ELMERIA;
using Xunit;
using static YODA.Tests.CardTests;

namespace YODA.Tests
{
    // The custom tab of each [YODA] CUSTOM value on the card opened as the company list opens it.
    public class CustomTabTests
    {
        // BELVERA and PRIRORIO: "Emballages achetés" goes with the card's Enregistrer.
        [Fact]
        public void BoughtPackagingIsSavedByTheCard()
        {
            foreach (string custom in new[] { "2", "3" })
            {
                int id = NewBase("CUSTOM=" + custom, out var gp);
                var f = OpenCard(id);
                Find<TextBox>(f, "textBoxAchats").Text = "Cartons 40x60";
                Click(f, "buttonEnregistrer");
                Click(f, "buttonFermer");
                gp.Open();
                Assert.Equal("Cartons 40x60", gp.GetCustom(id).champ2);
                gp.Close();
            }
        }

        // SYDEREN and HOPITAL: the table stored by the tab's own button, then the card saved; the
        // next company's card, saved too, keeps its own table.
        [Fact]
        public void PriceTableSavedOnItsTabIsKeptByTheCard()
        {
            foreach (var (custom, control, button) in new[] { ("5", "customDataControl5", "button3"), ("6", "customDataControl6", "buttonAction1") })
            {
                int id = NewBase("CUSTOM=" + custom, out var gp);
                Assert.Equal(0, gp.CreateCompany(new CCompany { Nom = "OTHER", adresse = "1 rue", ville = "Lyon", documents = "" }));
                var f = OpenCard(id);
                Find<TabControl>(f, "tabControlTop").SelectedIndex = 1;
                Application.DoEvents();
                var tab = Find<Control>(f, control);
                Find<DataGridView>(tab, "dataGridView1").Rows.Add("Groupe A", "12", "150");
                Find<Button>(tab, button).PerformClick();
                Click(f, "buttonEnregistrer");
                Click(f, "buttonNext");
                Click(f, "buttonEnregistrer");
                Click(f, "buttonFermer");
                gp.Open();
                Assert.Equal("Groupe A;12;150", gp.GetCustom(id).champ0);
                Assert.Equal("", gp.GetCustom(id + 1).champ0);
                gp.Close();
            }
        }

        // UNIVERSEL: the list's "Details" button finds the companies whose custom fields hold the typed text.
        [Fact]
        public void DetailsSearchFindsTheCompanyOfACustomField()
        {
            NewBase("CUSTOM=4", out var gp);
            File.WriteAllText("gsm.ini", "[DIVERS]\r\nConnection=" + TestSupport.ConnectionString() + "\r\n[YODA]\r\nCheckConnection=0\r\nCUSTOM=4\r\n");
            Assert.Equal(0, gp.CreateCompany(new CCompany { Nom = "BIOCOOP", adresse = "1 rue", ville = "Lyon", documents = "" }));
            Assert.Equal(0, gp.InsertCustom(new CCustom(gp.GetMaxID("t_societes")) { champ3 = "Épicerie bio" }));
            var main = new MainForm();
            TestSupport.CloseDialogs(() => { main.Show(); Application.DoEvents(); });
            Find<ComboBox>(main.Company, "comboBoxDetails").Text = "bio";
            Find<Button>(main.Company, "buttonDetails").PerformClick();
            var grid = Find<DataGridView>(main.Company, "DGV1");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("BIOCOOP", grid.Rows[0].Cells[1].Value);
            main.Close();
        }

        // SELTARIX on a base made from schema.sql: the first card makes and seeds t_codezone, and
        // is saved with a sector and no postal code.
        [Fact]
        public void FirstSeltarixCardOpensWithNoError()
        {
            UiKitTests.Base();
            File.AppendAllText("gsm.ini", "CUSTOM=1\n");
            YodaLib.CConfigYODA.Open("gsm.ini");
            var gp = new LibSQL_YODA();
            gp.SetConnexionString(TestSupport.ConnectionString());
            Assert.Equal(0, gp.CreateCompany(new CCompany { Nom = "SELTARIX", adresse = "1 rue", ville = "Chambéry", documents = "" }));
            var f = OpenCard(gp.GetMaxID("t_societes"));
            Find<ComboBox>(f, "comboBoxCountry").Text = "6";
            Find<TextBox>(f, "textBoxCP").Text = "";
            Click(f, "buttonEnregistrer");
            Click(f, "buttonFermer");
            gp.Open();
            Assert.Equal(6, gp.GetCodeZone("74000", false));
            gp.Close();
        }
    }
}
