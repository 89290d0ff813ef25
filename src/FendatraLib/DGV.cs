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
    public class DGV
    {
        protected DGV() { }
        public static void DGV_CopyToClip(string st, DataGridView dgv) { }
        public static int DGV_CopyToCSV2(string file, DataGridView dgv, bool header, string sep) { throw new NotImplementedException(); }
        public static object DGV_GetSelectedObject(DataGridView dgv, int col) { throw new NotImplementedException(); }
        public static DataGridViewRow DGV_GetSelectedRow(DataGridView dgv) { throw new NotImplementedException(); }
        public static void ExportCSV2(bool header, string file, DataGridView dgv, bool open) { }
    }
}
