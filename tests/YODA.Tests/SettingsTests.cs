using System;
using System.IO;
using Xunit;
using YodaLib;

namespace YODA.Tests
{
    // Settings files and the text rules the SQL and the imports rest on.
    public class SettingsTests
    {
        [Fact]
        public void ConfigOpenReadsGsmIni()
        {
            TestSupport.WorkDir();
            File.WriteAllText("gsm.ini",
                "; settings\r\n[yoda]\r\nAgenda = 2\r\nCASH=1\r\npays=BELGIQUE\r\nPOSTAL=4\r\n" +
                "[DIVERS]\r\nConnection=Database=x;Data Source=h\r\n");

            Assert.Equal(0, CConfigYODA.Open("gsm.ini"));
            Assert.Equal(2, CConfigYODA.Agenda);
            Assert.True(CConfigYODA.Cash);
            Assert.Equal("BELGIQUE", CConfigYODA.Country);
            Assert.Equal(4, CConfigYODA.Postal);
            Assert.Equal(3600, CConfigYODA.TimeOutEdit);          // key missing: default
            Assert.Equal("BUREAU", CConfigYODA.DocumentsFolder);
            Assert.Equal("Database=x;Data Source=h", CConfigYODA.GetValue("DIVERS", "Connection", "none"));

            // No file: an error code, and what was read stays (UC_Company then adds no ORDER BY).
            Assert.NotEqual(0, CConfigYODA.Open("absent.ini"));
            Assert.Equal("BELGIQUE", CConfigYODA.Country);
        }

        // F_Mailing opens emailing.ini, sets its sender profile and saves it, even the first time.
        [Fact]
        public void SessionSaveCreatesFileAndKeepsOtherLines()
        {
            TestSupport.WorkDir();
            var s = new FendatraLib.CSession();
            Assert.NotEqual(0, s.Open(".\\emailing.ini"));
            s.Set("Mailing1", "Smtp", "127.0.0.1");
            s.Save();
            File.AppendAllText("emailing.ini", "; note\r\n[Divers]\r\nLicence=x\r\n");

            Assert.Equal(0, s.Open(".\\emailing.ini"));
            s.Set("MAILING1", "Port", "25");
            s.Save();

            string text = File.ReadAllText("emailing.ini");
            Assert.Contains("; note", text);
            s.Open(".\\emailing.ini");
            Assert.Equal("127.0.0.1", s.GetValue("Mailing1", "smtp"));
            Assert.Equal("25", s.GetValue("Mailing1", "Port"));
            Assert.Equal("x", s.GetValue("Divers", "Licence"));
        }

        // ToStringSQL runs on every save of the same object: the text must stay SQL-safe and stop
        // changing after the first pass.
        [Fact]
        public void FilterSqlIsSafeAndIdempotent()
        {
            var c = new ELMERIA.CCompany { Nom = "L'Atelier", activite = "Vente d'articles", pays = null };
            c.ToStringSQL();
            string once = c.activite;
            c.ToStringSQL();
            Assert.Equal(once, c.activite);
            Assert.DoesNotContain("'", c.Nom + c.activite);
            Assert.Equal("", c.pays);
        }

        // Dates come back as typed (dd/MM/yyyy), as fr-FR DateTime.ToString() from the grids,
        // as UC_Compta.UsDate writes them (yyyy/MM/dd) and as SQL gives them.
        [Fact]
        public void StringToDateReadsStoredFormats()
        {
            var day = new DateTime(2023, 12, 31);
            Assert.Equal(day, FendatraLib.CPeriod.StringToDate("31/12/2023"));
            Assert.Equal(day.AddHours(14), FendatraLib.CPeriod.StringToDate(day.AddHours(14).ToString()));
            Assert.Equal(day, FendatraLib.CPeriod.StringToDate("2023/12/31"));
            Assert.Equal("2023-12-31", FendatraLib.Tools.DateSharpToSQL(FendatraLib.CPeriod.StringToDate("2023-12-31")));
        }
    }
}
