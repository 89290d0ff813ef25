using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// Column widths of grids kept in a text file, one line per grid: "name;width0;width1;...".
    /// </summary>
    public static class FendatraGrid
    {
        const string GRIDS_FILE = "TEMP\\yodagrids.txt";

        /// <summary>
        /// Gives the columns of dgv the widths saved under name in file. Nothing changes when the
        /// file or the name is missing; extra saved widths are ignored.
        /// </summary>
        public static void LoadColWidth2(DataGridView dgv, string file, string name)
        {
            string line = ReadLines(file).Find(l => l.StartsWith(name + ";"));
            if (line == null) return;
            string[] widths = line.Substring(name.Length + 1).Split(';');
            for (int i = 0; i < widths.Length && i < dgv.Columns.Count; i++)
            {
                int w;
                if (int.TryParse(widths[i], out w) && w > 0) dgv.Columns[i].Width = w;
            }
        }

        public static void LoadColWidth3(DataGridView dgv, string name)
        {
            LoadColWidth2(dgv, GRIDS_FILE, name);
        }

        /// <summary>
        /// Saves the column widths of dgv under name, replacing the line saved before under it.
        /// </summary>
        public static void SaveColWidth3(DataGridView dgv, string name)
        {
            if (dgv.Columns.Count == 0) return;
            string line = name;
            foreach (DataGridViewColumn c in dgv.Columns) line += ";" + c.Width.ToString();

            List<string> lines = ReadLines(GRIDS_FILE);
            lines.RemoveAll(l => l.StartsWith(name + ";"));
            lines.Add(line);
            try
            {
                File.WriteAllLines(GRIDS_FILE, lines.ToArray());
            }
            catch (Exception ex)
            {
                CLog.Trace("SaveColWidth3 " + GRIDS_FILE + " : " + ex.Message);
            }
        }

        // Lines of file; none when it is missing or cannot be read. (File.Exists is not used: under
        // Mono it does not map a relative "TEMP\\x" path.)
        static List<string> ReadLines(string file)
        {
            try
            {
                return new List<string>(File.ReadAllLines(file));
            }
            catch (Exception ex)
            {
                if (!(ex is FileNotFoundException || ex is DirectoryNotFoundException))
                    CLog.Trace("ColWidth " + file + " : " + ex.Message);
            }
            return new List<string>();
        }
    }
}
