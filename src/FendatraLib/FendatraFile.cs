using System;
using System.IO;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// File helpers: file dialogs and temporary names.
    /// </summary>
    public static class FendatraFile
    {
        public const string CSV = "Fichier CSV (*.csv)|*.csv|Tous les fichiers (*.*)|*.*";

        /// <summary>
        /// Runs the save dialog with filter (a dialog filter, or a bare pattern such as "*.*");
        /// returns the chosen path, or null when cancelled.
        /// </summary>
        public static string BrowseSave(SaveFileDialog dlg, string filter)
        {
            return BrowseDialog(dlg, filter);
        }

        internal static string BrowseDialog(FileDialog dlg, string filter)
        {
            if (!filter.Contains("|")) filter = filter + "|" + filter;
            dlg.Filter = filter;
            dlg.FilterIndex = 1;
            dlg.FileName = "";
            if (dlg.ShowDialog() != DialogResult.OK) return null;
            if (dlg.FileName.Length == 0) return null;
            return dlg.FileName;
        }

        /// <summary>
        /// A new path in the temporary folder starting with prefix; the caller adds the extension.
        /// </summary>
        public static string GetTempName(string prefix)
        {
            return Path.Combine(Path.GetTempPath(), prefix + "_" + Guid.NewGuid().ToString("N"));
        }
    }
}
