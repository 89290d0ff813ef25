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

namespace SoltiLib
{
    public static class SoltiFile
    {
        public static string BrowseOpen(OpenFileDialog dlg, string filter) { throw new NotImplementedException(); }
        public static string BrowseSave(SaveFileDialog dlg, string filter) { throw new NotImplementedException(); }
        public const string CSV = "";
        public static List<string> DirToList(string root, string pattern, bool x) { throw new NotImplementedException(); }
        public static void ListToFile(List<string> list, string file) { }
        public static string MyReadLine(StreamReader r, int max) { throw new NotImplementedException(); }
        public static int Sauvegarde(string file) { throw new NotImplementedException(); }
        public static int XCopy(string src, string dst, string pattern, string excl, bool a, bool b) { throw new NotImplementedException(); }
        public const string XLS = "";
    }
}
