using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ClosedXML.Excel;
using ELMERIA;
using Xunit;

namespace YODA.Tests
{
    // The documents of the Exchanges tab: quote and invoice workbooks, and their names.
    public class DocumentTests
    {
        // Exchanges tab, right click on a quote, "Transformer en Facture": the quote lines and the
        // company fill the invoice model, which is saved in DOC and recorded as a document.
        [Fact]
        public void QuoteToInvoice_FillsTheInvoiceModel()
        {
            var gp = TestSupport.FreshBase();
            gp.CreateTables();
            gp.Close();
            string dir = TestSupport.WorkDir();
            Directory.CreateDirectory(Path.Combine(dir, "DOC"));
            Directory.CreateDirectory(Path.Combine(dir, "MODELE"));

            // The quote: its lines under "Référence", reference to total in columns 2 to 5.
            string quote = "0001240007_Devis.xlsx";
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Devis");
                ws.Cell(5, 2).Value = "Référence";
                ws.Cell(6, 2).Value = "REF-1"; ws.Cell(6, 3).Value = "74"; ws.Cell(6, 4).Value = 2; ws.Cell(6, 5).Value = 1200.5;
                ws.Cell(7, 2).Value = "REF-2"; ws.Cell(7, 3).Value = "73"; ws.Cell(7, 4).Value = 1; ws.Cell(7, 5).Value = 300;
                wb.SaveAs(Path.Combine(dir, "DOC", quote));
            }
            // The invoice model: tags, the "Designation" header, spare lines and the total.
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Facture");
                ws.Cell(1, 1).Value = "§SOCIETE§";
                ws.Cell(2, 1).Value = "§CP§ §VILLE§";
                ws.Cell(3, 1).Value = "§PRENOM§ §NOM§";
                ws.Cell(4, 1).Value = "Facture §FICHIER§";
                ws.Cell(10, 2).Value = "Designation";
                ws.Cell(20, 2).Value = "TOTAL HT";
                ws.Cell(20, 5).FormulaA1 = "SUM(E12:E19)";
                wb.SaveAs(Path.Combine(dir, "MODELE", "GSM_Facture_vide.xlsx"));
            }

            // DevisToFacture's steps (it then opens the file and offers a new sale in a dialog).
            var form = new FormContact();
            object ret = typeof(FormContact).GetMethod("LoadDataFromQuote", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { CExcelDoc.MyPath2("DOC") + quote });
            Assert.Equal(0, ret);
            var model = new CExcelDoc();
            Assert.Equal(0, model.OpenExcelDocument(Environment.CurrentDirectory + "\\MODELE\\GSM_Facture_vide.xlsx"));
            string name = CExcelDoc.GetNextDocumentName("GSM_Facture.xlsx", 7, "ACME");
            var company = new List<string> { "ACME", "74000", "Annecy", "1 rue Haute" };
            var contact = new List<string> { "Dupont", "Jean", "jean@acme.fr" };
            Assert.Equal(0, form.WriteDstFile(Environment.CurrentDirectory + "\\DOC", name, company, contact, model, 90, 10));
            new F_DocumentChoice().SaveDocument(name);
            form.Dispose();

            string invoice = Path.Combine(dir, "DOC", name);
            Assert.Equal(name, gp.GetValue("SELECT nom FROM t_documents", false));
            using (var wb = new XLWorkbook(invoice))
            {
                var ws = wb.Worksheet(1);
                Assert.Equal("ACME", ws.Cell(1, 1).GetString());
                Assert.Equal("74000 Annecy", ws.Cell(2, 1).GetString());
                Assert.Equal("Jean Dupont", ws.Cell(3, 1).GetString());
                Assert.Equal("Facture " + name, ws.Cell(4, 1).GetString());
                Assert.Equal("REF-1", ws.Cell(12, 2).GetString());
                Assert.Equal(1200.5, ws.Cell(12, 5).GetDouble());
                Assert.Equal("REF-2", ws.Cell(13, 2).GetString());
                // The unused lines are gone: the total follows the last line and counts both.
                Assert.Equal("TOTAL HT", ws.Cell(14, 2).GetString());
                Assert.Equal(1500.5, ws.Cell(14, 5).GetDouble());
            }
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
