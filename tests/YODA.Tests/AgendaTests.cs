/*
 * Checks that a meeting at 10:00 on the last day of the current month appears in the lists of both
 * the alarm calendar and F_Agenda.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace YODA.Tests
{
    // The agenda windows (F_Alarms with its UC_Calendar, and F_Agenda) over a table of companies
    // whose column 8 is the next meeting.
    public class AgendaTests
    {
        [Fact]
        public void MeetingAtATimeOfTheLastDayShownIsListed()
        {
            TestSupport.WorkDir();
            var t = new DataTable();
            for (int i = 0; i < 9; i++) t.Columns.Add("c" + i, i == 8 ? typeof(DateTime) : typeof(string));
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The first day of next month minus 14 hours, e.g. 31 July at 10:00 when the test runs
            // in July; only columns 1 and 8 are filled.
            t.Rows.Add(null, "Atelier Dupont", null, null, null, null, null, null, month.AddMonths(1).AddHours(-14));

            var alarms = new F_Alarms();
            alarms.SetCalendar(t);
            alarms.InitCalendar();
            // The list is private and is read by reflection; the alarms put a tab before the name,
            // F_Agenda two spaces.
            var lines = ((ListBox)UiKitTests.Field(UiKitTests.Field(alarms, "m_Calendar"), "listBox1")).Items.Cast<string>();
            Assert.Contains(lines, l => l.EndsWith("\tAtelier Dupont"));

            F_Agenda agenda = null;
            TestSupport.CloseDialogs(() => agenda = new F_Agenda());
            agenda.Set(t);
            agenda.Init();
            Assert.Contains(((ListBox)UiKitTests.Field(agenda, "listBox1")).Items.Cast<string>(), l => l.EndsWith("  Atelier Dupont"));
            alarms.Dispose();
            agenda.Dispose();
        }
    }
}
