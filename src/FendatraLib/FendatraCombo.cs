using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// Search histories of ComboBoxes kept in text files, one item per line, newest first.
    /// </summary>
    public static class FendatraCombo
    {
        const int MAX_ITEMS = 30;

        /// <summary>
        /// Replaces the items of cb by the lines of file (nothing happens when it is missing).
        /// </summary>
        public static void LoadComboBox(ComboBox cb, string file)
        {
            Fill(cb, file);
        }

        /// <summary>
        /// Same as LoadComboBox; when selectFirst is true the newest item is also selected.
        /// </summary>
        public static void LoadComboBox2(ComboBox cb, string file, bool selectFirst)
        {
            LoadComboBox(cb, file);
            if (selectFirst && cb.Items.Count > 0) cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Same as LoadComboBox, and the items also complete what is typed in cb.
        /// </summary>
        public static void LoadComboBox3(ComboBox cb, string file)
        {
            SoltiLib.SoltiCombo.FillAutoCompletion(cb, Fill(cb, file));
        }

        /// <summary>
        /// Saves the text of cb then its items, without repeats, at most MAX_ITEMS lines.
        /// </summary>
        public static void SaveComboBox3(ComboBox cb, string file)
        {
            List<string> lines = new List<string>();
            if (cb.Text.Trim().Length > 0) lines.Add(cb.Text.Trim());
            foreach (object o in cb.Items)
            {
                string s = o.ToString().Trim();
                if (s.Length > 0 && !lines.Contains(s)) lines.Add(s);
            }
            if (lines.Count > MAX_ITEMS) lines.RemoveRange(MAX_ITEMS, lines.Count - MAX_ITEMS);
            try
            {
                File.WriteAllLines(file, lines.ToArray());
            }
            catch (Exception ex)
            {
                CLog.Trace("SaveComboBox3 " + file + " : " + ex.Message);
            }
        }

        // Replaces the items of cb by the lines read; returns them (null when the file cannot be read).
        static List<string> Fill(ComboBox cb, string file)
        {
            List<string> lines = ReadItems(file);
            if (lines == null) return null;
            cb.BeginUpdate();
            cb.Items.Clear();
            cb.Items.AddRange(lines.ToArray());
            cb.EndUpdate();
            return lines;
        }

        // Non-empty lines of file; null when it is missing or cannot be read. (File.Exists is not
        // used: under Mono it does not map a relative "TEMP\\x" path.)
        static List<string> ReadItems(string file)
        {
            try
            {
                List<string> lines = new List<string>(File.ReadAllLines(file));
                lines.RemoveAll(l => l.Trim().Length == 0);
                return lines;
            }
            catch (Exception ex)
            {
                if (!(ex is FileNotFoundException || ex is DirectoryNotFoundException))
                    CLog.Trace("LoadComboBox " + file + " : " + ex.Message);
                return null;
            }
        }
    }
}
