using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELMERIA;
using FendatraLib;

namespace YODA
{
    /// <summary>
    /// Agenda window opened by UC_Company: the appointments (prochainRV) of the companies in
    /// UC_Calendar. "Ouvrir la fiche" on a line that names a company closes the window, and
    /// GetCompanyName then gives that company; it is null when the window was closed otherwise.
    /// </summary>
    public class F_Alarms : Form
    {
        private UC_Calendar m_Calendar = new UC_Calendar();

        public F_Alarms()
        {
            Text = "Agenda";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = m_Calendar.Size;
            m_Calendar.Dock = DockStyle.Fill;
            Controls.Add(m_Calendar);
            m_Calendar.SetCallBack(CalendarOpen);
        }

        // Called by the calendar after "Ouvrir la fiche"; a line with no company keeps the window.
        private void CalendarOpen()
        {
            if (m_Calendar.m_Found) Close();
        }

        public void SetColors(Color back, Color button)
        {
            FendatraDesign.ChangeAppearance(this, back, button, 0);
        }

        public void SetCalendar(DataTable dt) { m_Calendar.Set(dt); }

        public void InitCalendar() { m_Calendar.Init(); }

        // The calendar works on the table given by SetCalendar and reads nothing more from the
        // base, so the connection is not kept.
        public void Set(LibSQL_YODA gp) { }

        public string GetCompanyName()
        {
            return m_Calendar.m_Found ? m_Calendar.m_CompanyName : null;
        }
    }
}
