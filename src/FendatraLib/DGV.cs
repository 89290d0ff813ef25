using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// DataGridView helpers: selection, clipboard and CSV export.
    /// </summary>
    public class DGV
    {
        protected DGV() { }

        /// <summary>
        /// The selected row (the row of the first selected cell when whole rows are not selected),
        /// null when nothing is selected.
        /// </summary>
        public static DataGridViewRow DGV_GetSelectedRow(DataGridView dgv)
        {
            if (dgv == null) return null;
            if (dgv.SelectedRows.Count > 0) return dgv.SelectedRows[0];
            if (dgv.SelectedCells.Count > 0) return dgv.SelectedCells[0].OwningRow;
            return null;
        }

        /// <summary>
        /// Value of column col in the selected row; null when no row is selected or the cell is empty.
        /// </summary>
        public static object DGV_GetSelectedObject(DataGridView dgv, int col)
        {
            DataGridViewRow row = DGV_GetSelectedRow(dgv);
            if (row == null || col < 0 || col >= row.Cells.Count) return null;
            object o = row.Cells[col].Value;
            if (o == DBNull.Value) return null;
            return o;
        }

        /// <summary>
        /// Puts st followed by the grid's rows (tab-separated cells) on the clipboard.
        /// </summary>
        public static void DGV_CopyToClip(string st, DataGridView dgv)
        {
            string text = st + GridText(dgv, false, "\t");
            if (text.Length == 0) return;
            Clipboard.SetText(text);
        }

        /// <summary>
        /// Writes the grid to a CSV file with separator sep, headers first when header is true.
        /// 0 = OK, 1 = the file could not be written.
        /// </summary>
        public static int DGV_CopyToCSV2(string file, DataGridView dgv, bool header, string sep)
        {
            try
            {
                File.WriteAllText(file, GridText(dgv, header, sep), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                CLog.Trace("DGV_CopyToCSV2 " + file + " : " + ex.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Exports the grid to file as CSV (';'), then opens it when open is true.
        /// </summary>
        public static void ExportCSV2(bool header, string file, DataGridView dgv, bool open)
        {
            if (DGV_CopyToCSV2(file, dgv, header, ";") != 0)
            {
                Local.MsgBox("Impossible d'écrire le fichier ", "Cannot write file ", file);
                return;
            }
            if (open) FendatraProcess.Start(file, null);
        }

        // Visible columns of every row but the new-entry row, one line per row.
        static string GridText(DataGridView dgv, bool header, string sep)
        {
            StringBuilder sb = new StringBuilder();
            if (header)
            {
                string line = null;
                foreach (DataGridViewColumn c in dgv.Columns)
                {
                    if (!c.Visible) continue;
                    line = (line == null ? "" : line + sep) + CsvField(c.HeaderText, sep);
                }
                sb.Append(line).Append("\r\n");
            }
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (r.IsNewRow) continue;
                string line = null;
                foreach (DataGridViewCell cell in r.Cells)
                {
                    if (!dgv.Columns[cell.ColumnIndex].Visible) continue;
                    object o = cell.Value;
                    string s = (o == null || o == DBNull.Value) ? "" : o.ToString();
                    line = (line == null ? "" : line + sep) + CsvField(s, sep);
                }
                sb.Append(line).Append("\r\n");
            }
            return sb.ToString();
        }

        // A value holding the separator, a quote or a line break is quoted, quotes doubled.
        static string CsvField(string s, string sep)
        {
            if (s.Contains(sep) || s.Contains("\"") || s.Contains("\n") || s.Contains("\r"))
                return "\"" + s.Replace("\"", "\"\"") + "\"";
            return s;
        }
    }
}
