using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ELMERIA;
using Xunit;

namespace YODA.Tests
{
    // The documents of the Exchanges tab: quote and invoice workbooks, and their names.
    public class DocumentTests
    {
        // A quote made from the shipped model as "Créer un document" makes it, its lines typed in
        // Excel; on the card, right click on it, "Transformer en Facture": the quote lines and the
        // company fill the shipped invoice model, saved in DOC and recorded. Delete then removes it.
        [Fact]
        public void QuoteFromTheShippedModel_BecomesAnInvoice_ThenIsDeleted()
        {
            int id = CardTests.NewBase("CUSTOM=0", out var gp);
            Assert.Equal(0, gp.CreateContact(new CContact { nom = "Dupont", prenom = "Jean", poste = "", mail = "jean@acme.fr", id_societe = id }));
            // The working folder gets the models as scripts/start.sh puts them there.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "models"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            foreach (string model in Directory.GetFiles(Path.Combine(root, "models"), "*", SearchOption.AllDirectories))
            {
                string to = model.Replace(Path.Combine(root, "models"), Environment.CurrentDirectory);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(model, to);
            }

            var choice = new F_DocumentChoice();
            gp.Open();
            CCompany company = gp.GetCompany(id);
            gp.Close();
            Assert.Empty(TestSupport.CloseDialogs(() => choice.Set(company, new CDocData("Dupont", "Jean", "04 50 01 02 03", "", "jean@acme.fr", "", "0"))));
            Assert.Equal(6, choice.Controls.OfType<ListBox>().First().Items.Count);
            choice.Controls.OfType<TextBox>().First().Text = "Devis";
            TestSupport.CloseDialogs(() => choice.CreateDoc("excel2007.xlsx"));
            string quote = (string)gp.GetValue("SELECT nom FROM t_documents", false);
            using (var wb = new XLWorkbook(Path.Combine("DOC", quote)))
            {
                var ws = wb.Worksheet(1);
                Assert.Equal("74000 Annecy", ws.Cell("D7").GetString());
                Assert.Equal("jean@acme.fr  04 50 01 02 03", ws.Cell("D9").GetString());
                ws.Cell(12, 2).Value = "REF-1"; ws.Cell(12, 3).Value = "Audit"; ws.Cell(12, 4).Value = 2; ws.Cell(12, 5).Value = 1200.5;
                ws.Cell(13, 2).Value = "REF-2"; ws.Cell(13, 3).Value = "Suivi"; ws.Cell(13, 4).Value = 1; ws.Cell(13, 5).Value = 300;
                wb.Save();
            }

            var card = CardTests.OpenCard(id);
            var docs = CardTests.Find<DataGridView>(card, "DgvExchanges");
            docs.CurrentCell = docs.Rows[0].Cells["nom"];
            TestSupport.ClickCell(docs, 1, 0, MouseButtons.Right);
            // It then opens the file and offers a new sale in a dialog.
            TestSupport.CloseDialogs(() => UiKitTests.Call(card, "MenuInvoice_Click", null, EventArgs.Empty));
            string name = (string)gp.GetValue("SELECT nom FROM t_documents ORDER BY id DESC", false);
            string invoice = Path.Combine("DOC", name);
            using (var wb = new XLWorkbook(invoice))
            {
                var ws = wb.Worksheet(1);
                Assert.Equal("ACME", ws.Cell("D5").GetString());
                Assert.Equal("74000 Annecy", ws.Cell("D7").GetString());
                Assert.Equal("À l'attention de Jean Dupont", ws.Cell("D8").GetString());
                Assert.Equal("Facture n° " + name, ws.Cell("A2").GetString());
                Assert.Equal("REF-1", ws.Cell(13, 2).GetString());
                Assert.Equal(1200.5, ws.Cell(13, 5).GetDouble());
                Assert.Equal("REF-2", ws.Cell(14, 2).GetString());
                // The unused lines are gone: the totals follow the last line and count both.
                Assert.Equal("TOTAL HT", ws.Cell(15, 4).GetString());
                Assert.Equal(1500.5, ws.Cell(15, 5).GetDouble());
                Assert.Equal(1800.6, ws.Cell(17, 5).GetDouble(), 6);
            }

            // The grid shows the invoice first, under its own name.
            Assert.Equal(name, docs.Rows[0].Cells["nom"].Value);
            // Delete key on the invoice's name, both questions answered Yes.
            docs.CurrentCell = docs.Rows[0].Cells["nom"];
            var asked = TestSupport.CloseDialogs(() => UiKitTests.Call(card, "dataGridViewExchanges_KeyDown", docs, new KeyEventArgs(Keys.Delete)), DialogResult.Yes);
            Assert.Equal(2, asked.Count);
            Assert.False(File.Exists(invoice));
            Assert.Equal(quote, docs.Rows.Cast<DataGridViewRow>().Single().Cells["nom"].Value);

            // Double-click with the mouse on its description, type a new one: stored and shown.
            Assert.Empty(DialogTests.Answer("Devis signé", () => TestSupport.DoubleClickCell(docs, 3, 0, e => UiKitTests.Call(card, "dataGridViewExchanges_MouseDoubleClick", docs, e))));
            Assert.Equal("Devis signé", (string)gp.GetValue("SELECT description FROM t_documents", false));
            Assert.Equal("Devis signé", docs.Rows[0].Cells["description"].Value);
            CardTests.Click(card, "buttonFermer");
        }

        // Each new document takes the next number, and its name keeps the company id where the
        // Exchanges tab (RefreshDocuments) and the reminders (UC_Compta) look for it.
        [Fact]
        public void NextDocumentName_TakesTheNextNumber()
        {
            TestSupport.WorkDir();
            string first = CExcelDoc.GetNextDocumentName("GSM_Facture.xlsx", 42, "ACME");
            string second = CExcelDoc.GetNextDocumentName("GSM_Facture.xlsx", 42, "ACME");

            string yy = DateTime.Now.ToString("yy");
            Assert.Equal("0001" + yy + "0042_GSM_Facture_ACME.xlsx", first);
            Assert.Equal("0002" + yy + "0042_GSM_Facture_ACME.xlsx", second);
            Assert.Equal("0003", CExcelDoc.GetNextDocumentNumber());
        }
    }
}
