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
    public static class SoltiGrid
    {
        public static void LoadColWidth3(DataGridView dgv, string name) { }
    }
}
