using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace YODA.Tests
{
    public class DialogTests
    {
        // Runs action and answers the first modal window that holds a text box by typing text in it
        // and pressing its OK button; any other modal window (message boxes) is closed with OK.
        // Returns the texts of the message boxes seen.
        internal static List<string> Answer(string text, Action action)
        {
            var seen = new List<string>();
            bool typed = false;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal) continue;
                    TextBox box = null;
                    foreach (Control c in f.Controls) box ??= c as TextBox;
                    if (box != null && !typed)
                    {
                        typed = true;
                        box.Text = text;
                        ((Button)f.AcceptButton).PerformClick();
                    }
                    else
                    {
                        foreach (Control c in f.Controls) seen.Add(c.Text);
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        // Tools window, "search by phone": the four digits typed in the dialog select the contacts
        // whose number ends with them.
        [Fact]
        public void PhoneSearchUsesTheTypedDigits()
        {
            var gp = TestSupport.FreshBase();
            gp.CreateTables();
            TestSupport.WorkDir();
            gp.CreateContact(new ELMERIA.CContact { nom = "Durand", tel1 = "01 02 03 10 47", tel2 = "" });
            gp.CreateContact(new ELMERIA.CContact { nom = "Martin", tel1 = "01 02 10 47 99", tel2 = "" });
            using var form = new ELMERIA.FormTools();
            TestSupport.CloseDialogs(() => { form.Show(); Application.DoEvents(); });
            var click = typeof(ELMERIA.FormTools).GetMethod("buttonTelephone_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            var seen = Answer("1047", () => click.Invoke(form, new object[] { null, EventArgs.Empty }));

            var source = (BindingSource)typeof(ELMERIA.FormTools).GetField("bindingSource1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Empty(seen);
            Assert.Single(source);
            Assert.Equal("Durand", ((System.Data.DataRowView)source[0])["nom"]);
        }

        // Numbers saved by the card are written in pairs, the form the phone search reads; the save
        // is traced in TEMP\log.txt.
        [Fact]
        public void NumbersSavedOnTheCardAreFoundByTheirLastFourDigits()
        {
            var gp = TestSupport.FreshBase();
            gp.CreateTables();
            TestSupport.WorkDir();
            gp.CreateCompany(new ELMERIA.CCompany { Nom = "ACME", adresse = "", ville = "Annecy", documents = "" });
            int id = gp.GetMaxID("t_societes");
            gp.CreateContact(new ELMERIA.CContact { nom = "DURAND", prenom = "", poste = "", mail = "", tel1 = "04.50.38.10.47", tel2 = "", id_societe = id });
            gp.CreateContact(new ELMERIA.CContact { nom = "MARTIN", prenom = "", poste = "", mail = "", tel1 = "", tel2 = "+41445551047", id_societe = id });
            var card = CardTests.OpenCard(id);
            CardTests.Click(card, "buttonEnregistrer");
            CardTests.Click(card, "buttonFermer");

            var source = new BindingSource();
            TestSupport.CloseDialogs(() => new ELMERIA.FormTools().TelephoneSearch(new DataGridView { DataSource = source }, source, "1047"));
            Assert.Equal(2, source.Count);
            Assert.Equal("04 50 38 10 47", ((System.Data.DataRowView)source[0])["tel1"]);
            Assert.Contains("Contact: DURAND", System.IO.File.ReadAllText("TEMP/log.txt"));
        }
    }
}
