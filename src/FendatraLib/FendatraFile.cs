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

namespace FendatraLib
{
    public static class FendatraFile
    {
        public static string BrowseSave(SaveFileDialog dlg, string filter) { throw new NotImplementedException(); }
        public const string CSV = "";
        public static string GetTempName(string prefix) { throw new NotImplementedException(); }
    }
}
