/*
 * These tests run the import and export routines of the tools window against a freshly built
 * database, handling each file dialog as the window would. Schema rebuilds the tables and moves
 * into the working directory, so the files written or exported afterwards land there. Fill adds a
 * known set of rows for the round-trip tests. Import presets an OpenFileDialog and runs the
 * routine inside TestSupport.CloseDialogs, so its message boxes do not block. The round trips call
 * Schema a second time between export and import, so the read-back starts from a newly built base.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELMERIA;
using Xunit;

namespace YODA.Tests
{
    // The import and export jobs of the tools window (FormTools), as it calls them.
    public class ImportExportTests
    {
        /// <summary>
        /// The base is created, its tables are built and it is closed before the working directory
        /// is set, and the returned object is then used for every later query in the test.
        /// </summary>
        static LibSQL_YODA Schema()
        {
            var gp = TestSupport.FreshBase();
            gp.CreateTables();
            gp.Close();
            TestSupport.WorkDir();
            YodaLib.CConfigYODA.ImportCSV_UTF7 = 0;   // [YODA] CSV_UTF7=0: the test files are UTF-8
            return gp;
        }

        // Two companies: the first with two contacts and a two-line action; ids 2 and 3 (1 deleted).
        static void Fill(LibSQL_YODA gp)
        {
            // The three companies get ids 1, 2 and 3, so deleting id 1 leaves Scierie Dupont at 2.
            // The activity holds an apostrophe and a ';', which is also the CSV separator.
            foreach (string n in new[] { "Gone", "Scierie Dupont", "Bois Sec" })
                gp.CreateCompany(new CCompany { Nom = n, activite = "Vente d'articles; pain", adresse = "1 rue Haute", cp = "74000", ville = "Annecy" });
            gp.Delete("t_societes", 1);
            // The action text has a line break, so each round trip must keep a value that spans
            // two lines intact.
            gp.InsertAction(new CAction("Appel du 3\nDevis envoyé", 2));
            gp.CreateContact(new CContact { nom = "Martin", prenom = "Zoé", mail = "zoe@x.fr", id_societe = 2 });
            gp.CreateContact(new CContact { nom = "Durand", prenom = "Léo", id_societe = 2 });
        }

        // FormTools' companies grid: bindingSource1 loaded by LoadTable1.
        static DataGridView CompanyGrid(LibSQL_YODA gp)
        {
            var bs = new BindingSource();
            var grid = new DataGridView { DataSource = bs };
            // The grid is placed on a form, so it has a parent as it does on screen.
            new Form().Controls.Add(grid);
            gp.LoadTable1("select * from t_societes", bs);
            _ = grid.Handle;   // as on screen: Mono fills a bound grid once it has a handle
            return grid;
        }

        /// <summary>
        /// rc starts at -1, so if CloseDialogs never runs the call, any assert expecting 0 fails.
        /// </summary>
        static int Import(System.Func<OpenFileDialog, int> input, string file)
        {
            int rc = -1;
            // The full path is given because the dialog's FileName is the only way the routine
            // learns which file to read.
            TestSupport.CloseDialogs(() => rc = input(new OpenFileDialog { FileName = Path.GetFullPath(file) }));
            return rc;
        }

        // buttonImportSociete, then buttonImportContacts: CImportCsv.InputCsv(openFileDialog1, true / false).
        [Fact]
        public void InputCsv_Companies_StoresEachLineWithItsAction_ThenContacts_SkippingABadLine()
        {
            var gp = Schema();
            // The blank line between the two data lines and the mostly empty second line must not
            // add or stop a company, so exactly 2 are expected.
            File.WriteAllText("soc.csv", "id;nom;website;activite;ca;effectif;status;dernierRV;prochainRV;adresse;cp;ville;pays;action\n"
                + "7;Scierie Dupont;www.sd.fr;Négoce;10;5;1.OK;;;1 rue Haute;74000;Annecy;France;Appel du 3\n\n"
                + "8;Bois Sec;;;;;;;;;;Lyon;;\n");

            Assert.Equal(0, Import(d => CImportCsv.InputCsv(d, true), "soc.csv"));

            Assert.Equal(2, gp.GetCount("t_societes"));
            CCompany c = gp.GetCompanyByName("Scierie Dupont");
            Assert.Equal("Négoce", c.activite);
            Assert.Equal("Annecy", c.ville);
            Assert.Equal("Appel du 3", gp.GetAction(c.id).texte);

            // Of the three contact lines, Durand's has id_societe "abc", so 2 of the 3 are stored.
            File.WriteAllText("cont.csv", "id;nom;prenom;poste;mail;tel1;tel2;listes;id_societe\n"
                + "1;Martin;Zoé;;zoe@x.fr;;;;1\n2;Durand;Léo;;;;;;abc\n3;Petit;Marc;;;;;;2\n");
            Assert.Equal(0, Import(d => CImportCsv.InputCsv(d, false), "cont.csv"));
            Assert.Equal(2, gp.GetCount("t_contacts"));
        }

        // "Sur mesure" (F_Import, opened by buttonSpecialImport): the first line names the columns.
        [Fact]
        public void F_Import_ImportsTheDataLinesOnly()
        {
            var gp = Schema();
            File.WriteAllText("any.csv", "Raison sociale;Site;Activité;CA;Effectif;Statut;;;Adresse;CP;Ville;Pays;Documents;Action;Nom Prénom\n"
                + "Scierie Dupont;;Négoce;;;;;;1 rue Haute;74000;Annecy;France;;Appel;Martin\n"
                + "Bois Sec;;;;;;;;;;Lyon;;;;Durand\n");
            using var f = new F_Import();
            f.Set(gp);
            f.Show();
            // The boxes are taken in the order of the form's first container: the file box comes
            // first and the fields' box second.
            var boxes = f.Controls[0].Controls.OfType<TextBox>().ToList();
            boxes[0].Focus();
            boxes[0].Text = Path.GetFullPath("any.csv");
            boxes[1].Focus();   // leaving the file's box lists its columns in the fields' boxes
            // CloseDialogs closes the message boxes that the "Importer" click shows, so
            // PerformClick returns.
            TestSupport.CloseDialogs(() => f.Controls[0].Controls.OfType<Button>().First(b => b.Text == "Importer").PerformClick());

            Assert.Equal(2, gp.GetCount("t_societes"));
            // The header line names the columns, so it must not become a company called "Raison
            // sociale".
            Assert.Null(gp.GetCompanyByName("Raison sociale"));
            // The last column, "Nom Prénom", becomes the contact's name, so Durand goes with Bois
            // Sec.
            Assert.Equal("Durand", Assert.Single(gp.GetAllContactID(gp.GetCompanyByName("Bois Sec").id)).nom);
        }

        // Export "CSV YODA complet" (FormTools.Export's default branch), read back by the
        // "CSV YODA complet" import: one company per name, its contacts and its multi-line action.
        [Fact]
        public void ExportYODA_ThenInputCsvFull_GivesTheSameCompaniesContactsAndAction()
        {
            var gp = Schema();
            Fill(gp);
            string file = Path.GetFullPath("yoda.csv");
            var dlg = new SaveFileDialog { FileName = file };
            // The company grid loaded from the filled base is what gets exported in CSV_YODA mode.
            TestSupport.CloseDialogs(() => CExport.ExportYODA(new DataGridView(), dlg, CExport.ExportMode.CSV_YODA, CompanyGrid(gp), null));
            Assert.Equal(4, File.ReadAllLines(file).Length);   // header, 2 + 1 lines

            // The base is rebuilt empty, so everything read next comes from the file.
            gp = Schema();
            Assert.Equal(0, Import(CImportCsv.InputCsvFull, file));

            Assert.Equal(2, gp.GetCount("t_societes"));
            CCompany c = gp.GetCompanyByName("Scierie Dupont");
            Assert.Equal("74000", c.cp);
            Assert.Equal(2, gp.GetAllContactID(c.id).Count);
            Assert.Equal("Appel du 3\nDevis envoyé", gp.GetAction(c.id).texte);
            // Bois Sec has no contact, and GetAllContactID gives null for it rather than an empty
            // list.
            Assert.Null(gp.GetAllContactID(gp.GetCompanyByName("Bois Sec").id));
        }

        // Export "Table des sociétés": SoltiSqlDump.CopyTableToCsv, read back by the companies import.
        [Fact]
        public void CopyTableToCsv_ThenInputCsv_GivesTheCompaniesBack()
        {
            var gp = Schema();
            Fill(gp);
            // The dump is written as t_societes.csv in the working directory, with ';' passed for
            // both separator arguments.
            Assert.Equal(0, SoltiLib.SoltiSqlDump.CopyTableToCsv(gp.GetConnexionString(), "t_societes", ";", ";"));
            string dump = Path.GetFullPath("t_societes.csv");

            gp = Schema();
            Assert.Equal(0, Import(d => CImportCsv.InputCsv(d, true), dump));
            Assert.Equal(2, gp.GetCount("t_societes"));
            Assert.Equal("Annecy", gp.GetCompanyByName("Bois Sec").ville);
        }

        // The CSV 2023 export (FormTools.SaveCompany: company, contact and action lines) read back.
        [Fact]
        public void InputCsv2023_ReadsCompanyContactAndActionLines()
        {
            var gp = Schema();
            // The documents path holds a backslash that must come back unchanged.
            var c = new CCompany { id = 5, Nom = "Scierie Dupont", status = "1.OK", ville = "Annecy", documents = "DOC\\SD" };
            var t = new CContact { id = 9, nom = "Martin", mail = "zoe@x.fr", id_societe = 5 };
            // The file has one company line, one contact line and then two action lines, which the
            // import joins with a line break into a single action.
            File.WriteAllLines("2023.csv", new[] { c.ToText(false), t.ToText(), "Appel du 3", "Devis envoyé" });

            Assert.Equal(0, Import(CImportCsv.InputCsv2023, "2023.csv"));

            CCompany r = gp.GetCompanyByName("Scierie Dupont");
            Assert.Equal("1.OK", r.status);
            Assert.Equal("DOC\\SD", r.documents);
            Assert.Equal("zoe@x.fr", Assert.Single(gp.GetAllContactID(r.id)).mail);
            Assert.Equal("Appel du 3\nDevis envoyé", gp.GetAction(r.id).texte);
        }

        // Import formats "Custom" (its second town kept as typed, quote filtered once) and "Robin" (a line of
        // one cell skipped, the lines after it imported).
        [Fact]
        public void InputCustomAndRobin_StoreEachDataLine()
        {
            var gp = Schema();
            // The first line is a header. On the data line, the company name is in the third cell
            // and the second town is in the last cell.
            File.WriteAllText("c.csv", "DIFFUSION;Syndicat\nA;B;Hôtel du Lac;Martin Zoé;;;;;1 rue;73000;Chambéry;;;;;;;;73530;Saint-Jean-d'Arves\n");
            Assert.Equal(0, Import(CImportCsv.InputCustom, "c.csv"));
            Assert.Equal("Saint-Jean-d\u2019Arves", gp.GetCustom(gp.GetCompanyByName("Hôtel du Lac").id).champ13);

            // "Fin de liste" is the one-cell line; Durand's line after it must still be imported.
            File.WriteAllText("r.csv", "Prénom;Nom;Société\nZoé;Martin;Scierie Dupont;;;;;;;0612\nFin de liste\nLéo;Durand;Bois Sec;;;;;;;0611\n");
            Assert.Equal(0, Import(CImportCsv.InputSpecialRobin, "r.csv"));
            Assert.Equal("Durand", Assert.Single(gp.GetAllContactID(gp.GetCompanyByName("Bois Sec").id)).nom);
        }

        // Export "Synchronisation": the base copied to gsm.ini [YODA] EXTERNAL, the ids kept.
        [Fact]
        public void ExportDataBase_CopiesTheBaseToTheExternalOne_KeepingTheIds()
        {
            var gp = Schema();
            Fill(gp);
            // A sale of company 2 with a decimal amount and a comment holding an apostrophe and
            // accents, both checked in the copy.
            gp.InsertVente2(2, "Devis", System.DateTime.Today, System.DateTime.Today, System.DateTime.Today, 1000m, 1200.5m, 0m, "l'offre d'été");
            // The target base is emptied, and set as ExternalDataBase, before ExportDataBase
            // copies into it.
            TestSupport.EmptyDatabase(TestSupport.DbName + "_b");
            YodaLib.CConfigYODA.ExternalDataBase = TestSupport.ConnectionString(TestSupport.DbName + "_b");

            TestSupport.CloseDialogs(() => new YodaLib.CExportMySQL().ExportDataBase(new Form()));

            // A separate connection reads the copy, so the checks do not touch the source base.
            var b = new LibSQL_YODA();
            b.SetConnexionString(TestSupport.ConnectionString(TestSupport.DbName + "_b"));
            Assert.Equal(2, b.GetCount("t_societes"));
            Assert.Equal("Scierie Dupont", b.GetCompany(2).Nom);
            Assert.Equal(2, b.GetAllContactID(2).Count);
            Assert.Equal("Appel du 3\nDevis envoyé", b.GetAction(2).texte);
            CVente v = b.GetVente((int)Assert.Single(b.RecupVenteList(2)));
            Assert.Equal(1200.5m, v.montant);
            Assert.Equal("l'offre d'été", v.commentaire);
        }

        // UserControlToolsGen's "SQL" button: the count of statements run is reported.
        [Fact]
        public void ExecuteScript_RunsEachStatement_SkippingComments()
        {
            var gp = Schema();
            // The script has a comment line, a ';' inside a quoted value and an apostrophe escaped
            // by doubling, so splitting on every ';' would break the first statement.
            File.WriteAllText("s.sql", "-- essai\nINSERT INTO t_actions (id_societe, texte) VALUES (1, 'a;b');\n"
                + "INSERT INTO t_actions (id_societe, texte) VALUES (2, 'l''eau');\n");

            // Only the two INSERTs count: the "-- essai" line is not reported as a statement.
            Assert.Equal(2, SoltiSQL.SqlTools.ExecuteScript(gp, "s.sql"));
            Assert.Equal("a;b", gp.GetAction(1).texte);
            Assert.Equal("l'eau", gp.GetAction(2).texte);
        }
    }
}
