using System.Diagnostics;
using System.Windows.Forms;

namespace SoltiLib
{
    public static class SoltiWait
    {
        /// <summary>
        /// Shows a "please wait" notice with text and returns at once. The notice stays while the
        /// work that follows keeps the program busy, and closes when the program is idle again,
        /// having been shown at least minMs milliseconds.
        /// </summary>
        public static void Launch(string text, int minMs)
        {
            Form f = FendatraLib.Local.ShowNotice(null, text);
            Stopwatch shown = Stopwatch.StartNew();
            System.EventHandler idle = null;
            idle = (s, e) =>
            {
                if (shown.ElapsedMilliseconds < minMs) return;
                Application.Idle -= idle;
                f.Close();
            };
            Application.Idle += idle;
        }
    }
}
