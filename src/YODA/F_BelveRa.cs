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
    public class F_BelveRa : System.Windows.Forms.Form
    {
        public void Set(LibSQL_YODA gp, CCompany comp, bool a, bool b, bool c) { }
        public void SetCurrent(string s) { }
    }
}
