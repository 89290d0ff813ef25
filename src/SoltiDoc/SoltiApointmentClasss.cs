using System;

namespace SoltiDoc
{
    public static class SoltiApointmentClasss
    {
        public static string m_ErrorMsg = "";

        /// <summary>
        /// Creates an appointment of one hour at dt in the Outlook calendar (automation, late
        /// bound). Returns 0, or 1 with the reason in m_ErrorMsg.
        /// </summary>
        public static int CreateOutlook(string subject, string body, DateTime dt)
        {
            m_ErrorMsg = "";
            try
            {
                object App = SoltiCom.Create("Outlook.Application");
                object Item = SoltiCom.Call(App, "CreateItem", 1); // 1 = olAppointmentItem
                SoltiCom.Set(Item, "Subject", subject);
                SoltiCom.Set(Item, "Body", body);
                SoltiCom.Set(Item, "Start", dt);
                SoltiCom.Set(Item, "Duration", 60);
                SoltiCom.Set(Item, "ReminderSet", true);
                SoltiCom.Call(Item, "Save");
            }
            catch (Exception Ex)
            {
                m_ErrorMsg = SoltiCom.Error(Ex);
                return 1;
            }
            return 0;
        }
    }
}
