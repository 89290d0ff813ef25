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
    public static class SoltiExcelPlus
    {
        public static void ExcelToPDF(string src, string dst) { }
    }
}
