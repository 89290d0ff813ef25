using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ELMERIA;
using YodaLib;
using FendatraSQL;

namespace YODA
{
    public class F_Alarms : System.Windows.Forms.Form
    {
        public string GetCompanyName() { throw new NotImplementedException(); }
        public void InitCalendar() { }
        public void Set(LibSQL_YODA gp) { }
        public void SetCalendar(DataTable dt) { }
        public void SetColors(Color back, Color button) { }
    }
}
