using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FendatraLib;

namespace SoltiLib
{
    /// <summary>
    /// File helpers: dialogs, listings, line reading, backup and folder copy. 0 = OK.
    /// </summary>
    public static class SoltiFile
    {
        public const string CSV = FendatraFile.CSV;
        public const string XLS = "Fichier Excel (*.xlsx;*.xls)|*.xlsx;*.xls|Tous les fichiers (*.*)|*.*";
        const string BACKUP_DIR = "SAUVEGARDE";

        /// <summary>
        /// Runs the open dialog with filter; returns the chosen path, or null when cancelled.
        /// </summary>
        public static string BrowseOpen(OpenFileDialog dlg, string filter)
        {
            return FendatraFile.BrowseDialog(dlg, filter);
        }

        public static string BrowseSave(SaveFileDialog dlg, string filter)
        {
            return FendatraFile.BrowseSave(dlg, filter);
        }

        /// <summary>
        /// Names of the files of root matching pattern, relative to root (sub-folders too when
        /// recursive is true); null when there is none or root cannot be read.
        /// </summary>
        public static List<string> DirToList(string root, string pattern, bool recursive)
        {
            try
            {
                string full = Path.GetFullPath(Native(root));
                SearchOption option = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                List<string> list = new List<string>();
                foreach (string f in Directory.GetFiles(full, pattern, option))
                    list.Add(f.Substring(full.TrimEnd(Path.DirectorySeparatorChar).Length + 1));
                return list.Count == 0 ? null : list;
            }
            catch (Exception ex)
            {
                CLog.Trace("DirToList " + root + " : " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes the list to file, one item per line.
        /// </summary>
        public static void ListToFile(List<string> list, string file)
        {
            try
            {
                File.WriteAllLines(file, list.ToArray());
            }
            catch (Exception ex)
            {
                Local.MsgBox("Impossible d'écrire le fichier ", "Cannot write file ", file);
                CLog.Trace("ListToFile " + file + " : " + ex.Message);
            }
        }

        /// <summary>
        /// Next line of r cut to max characters; null at the end of the file.
        /// </summary>
        public static string MyReadLine(StreamReader r, int max)
        {
            string line = r.ReadLine();
            if (line != null && line.Length > max) line = line.Substring(0, max);
            return line;
        }

        /// <summary>
        /// Copies file into the SAUVEGARDE folder beside it, as name_yyyy-MM-dd.ext (one copy a
        /// day, the last one of the day kept). 0 = OK, 1 = no such file, 2 = copy failed.
        /// </summary>
        public static int Sauvegarde(string file)
        {
            if (file == null || !File.Exists(Native(file))) return 1;
            try
            {
                string dir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Native(file))), BACKUP_DIR);
                Directory.CreateDirectory(dir);
                string name = Path.GetFileNameWithoutExtension(Native(file)) + "_" + DateTime.Now.ToString("yyyy-MM-dd") + Path.GetExtension(file);
                File.Copy(Native(file), Path.Combine(dir, name), true);
            }
            catch (Exception ex)
            {
                CLog.Trace("Sauvegarde " + file + " : " + ex.Message);
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// Copies the files of src matching pattern into dst (created when missing), sub-folders
        /// too when recursive is true. Names containing exclude (when not null) are left out, so
        /// is dst itself when it lies inside src. Existing files are replaced only when overwrite
        /// is true. 0 = OK, 1 = src missing, 2 = a copy failed.
        /// </summary>
        public static int XCopy(string src, string dst, string pattern, string exclude, bool recursive, bool overwrite)
        {
            string from = Path.GetFullPath(Native(src)).TrimEnd(Path.DirectorySeparatorChar);
            string to = Path.GetFullPath(Native(dst)).TrimEnd(Path.DirectorySeparatorChar);
            if (!Directory.Exists(from)) return 1;
            try
            {
                SearchOption option = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (string f in Directory.GetFiles(from, pattern, option))
                {
                    if (f.StartsWith(to + Path.DirectorySeparatorChar)) continue;
                    if (exclude != null && Path.GetFileName(f).Contains(exclude)) continue;
                    string target = to + f.Substring(from.Length);
                    if (!overwrite && File.Exists(target)) continue;
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(f, target, true);
                }
            }
            catch (Exception ex)
            {
                CLog.Trace("XCopy " + src + " -> " + dst + " : " + ex.Message);
                return 2;
            }
            return 0;
        }

        // The callers write paths with backslashes; the path arithmetic here needs this system's separator.
        static string Native(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
