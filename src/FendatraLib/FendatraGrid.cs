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
    public static class FendatraGrid
    {
        public static void LoadColWidth2(DataGridView dgv, string file, string name) { }
        public static void LoadColWidth3(DataGridView dgv, string name) { }
        public static void SaveColWidth3(DataGridView dgv, string name) { }
    }
}
