using ELMERIA;
using Xunit;

namespace YODA.Tests
{
    // The data base layer as the program uses it: LibSQL_YODA over FendatraSQL.LibSQL on MariaDB.
    public class DatabaseTests
    {
        // "Vider tables" rebuilds the schema with CreateTables on an empty base.
        [Fact]
        public void CreateTables_MakesTheSchemaOnAnEmptyBase()
        {
            var gp = TestSupport.FreshBase();
            Assert.Equal(0, gp.CreateTables());
            gp.Close();
            foreach (string t in new[] { "t_societes", "t_contacts", "t_documents", "t_actions", "t_custom", "t_ventes" })
                Assert.Equal(0, gp.GetCount(t));
        }

        // UC_CustomData* create t_custom when GetCount says -1.
        [Fact]
        public void GetCount_MissingTable_GivesMinusOne()
        {
            var gp = TestSupport.FreshBase();
            Assert.Equal(-1, gp.GetCount("t_custom"));
        }

        // FormContact.SaveCompany / SaveContacts / SaveAction, then an edit found again by name.
        [Fact]
        public void Company_CreatedReadUpdatedFoundByName_WithContactAndAction()
        {
            var gp = TestSupport.FreshBase();
            gp.CreateTables();
            gp.Close();

            var c = new CCompany { Nom = "Vente d'articles", activite = "Négoce", adresse = "1 rue Haute", ville = "Annecy" };
            Assert.Equal(0, gp.Open("SaveCompany"));
            Assert.Null(gp.GetCompanyByName(c.Nom));
            Assert.Equal(0, gp.CreateCompany(c));
            CCompany read = gp.GetCompanyByName(c.Nom);
            Assert.NotNull(read);
            Assert.Equal(0, gp.InsertAction(new CAction("Appel du 3", read.id)));
            gp.Close();

            Assert.Equal(0, gp.CreateContact(new CContact { nom = "Martin", prenom = "Zoé", mail = "zoe@x.fr", id_societe = read.id }));

            read.ville = "Lyon";
            Assert.Equal(0, gp.UpdateCompany(read));
            Assert.Equal("Lyon", gp.GetCompanyByName(c.Nom).ville);
            Assert.Equal("Négoce", gp.GetCompany(read.id).activite);
            CContact ct = Assert.Single(gp.GetAllContactID(read.id));
            Assert.Equal("Zoé", ct.prenom);
            Assert.Equal("Appel du 3", gp.GetAction(read.id).texte);

            // UpdateSocieteActions rewrites the journal, and writes the first one of a company that has none.
            Assert.Equal(0, gp.CreateCompany(new CCompany { Nom = "Sans journal", adresse = "", ville = "Lyon" }));
            int other = gp.GetCompanyByName("Sans journal").id;
            foreach (int id in new[] { read.id, other })
            {
                Assert.Equal(0, gp.UpdateSocieteActions(id, "Appel du 4"));
                Assert.Equal("Appel du 4", gp.GetAction(id).texte);
            }
        }

        // UC_CustomData2.SetData inserts the company's t_custom row and must find it again by the
        // company id (InsertCustom writes that id).
        [Fact]
        public void CustomRow_IsKeyedByTheCompanyId()
        {
            var gp = TestSupport.FreshBase();
            gp.CreateTables();
            gp.Close();
            gp.NonQuery("INSERT INTO t_societes (id, nom, adresse, ville, documents) VALUES (7, 'A', '', '', '')");

            var panel = new UC_CustomData2();
            Assert.Equal(0, panel.SetData(gp, gp.GetCompany(7)));
            Assert.Equal(7, gp.GetCustom(7).id);
        }
    }
}
