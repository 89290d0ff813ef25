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
    public static class CImportCsv
    {
        public static int InputBelvera(OpenFileDialog dlg) { throw new NotImplementedException(); }
        public static int InputCA(OpenFileDialog dlg) { throw new NotImplementedException(); }
        public static int InputCsv2023(OpenFileDialog dlg) { throw new NotImplementedException(); }
        public static int InputCsv(OpenFileDialog dlg, bool x) { throw new NotImplementedException(); }
        public static int InputCsvFull(OpenFileDialog dlg) { throw new NotImplementedException(); }
        public static int InputCsvMail(OpenFileDialog dlg) { throw new NotImplementedException(); }
        public static int InputCustom(OpenFileDialog dlg) { throw new NotImplementedException(); }
        public static int InputSpecialRobin(OpenFileDialog dlg) { throw new NotImplementedException(); }
        public static void SetYodaConnection(string conn) { }
    }
}
