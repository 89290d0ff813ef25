using System.IO;
using System.Windows.Forms;
using FendatraLib;

namespace SoltiLib
{
    public static class Browse
    {
        /// <summary>
        /// Runs the save dialog for an Excel file, starting in folder path. 0 = a file was chosen
        /// (in dlg.FileName), 1 = cancelled.
        /// </summary>
        public static int ExcelWrite(SaveFileDialog dlg, string path)
        {
            dlg.InitialDirectory = Path.GetFullPath(path);
            dlg.DefaultExt = "xlsx";
            return FendatraFile.BrowseDialog(dlg, SoltiFile.XLS) == null ? 1 : 0;
        }
    }
}
