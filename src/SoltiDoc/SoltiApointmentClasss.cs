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

namespace SoltiDoc
{
    public static class SoltiApointmentClasss
    {
        public static int CreateOutlook(string subject, string body, DateTime dt) { throw new NotImplementedException(); }
        public static string m_ErrorMsg;
    }
}
