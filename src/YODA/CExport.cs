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
    public static class CExport
    {
        public static void ExportCSV(DataGridView contacts, string file, CExport.ExportMode mode, DataGridView companies, DataGridView custom) { }
        public static void ExportCSVNamesMails(DataGridView dgv, SaveFileDialog dlg) { }
        public static string ExportHTML(DataGridView contacts, FolderBrowserDialog dlg, DataGridView companies) { throw new NotImplementedException(); }
        public static void ExportNatura(DataGridView dgv, SaveFileDialog dlg) { }
        public static void ExportYODA(DataGridView contacts, SaveFileDialog dlg, CExport.ExportMode mode, DataGridView companies, DataGridView custom) { }
        public static string m_FileName;
        public enum ExportMode
        {
            None,
            TXT_Mail,
            Excel,
            HTML,
            CSV_Companies,
            Geocodeur,
            GeocodeurAuto,
            Synchro,
            NaturaEco_20,
            CSV_Name,
            CSV2023,
        }
    }
}
