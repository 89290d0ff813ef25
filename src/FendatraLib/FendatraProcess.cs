using System;
using System.Diagnostics;

namespace FendatraLib
{
    /// <summary>
    /// Processes: start a program or a document, find running ones.
    /// </summary>
    public static class FendatraProcess
    {
        /// <summary>
        /// Starts file (a program, or a document opened by its program) with args (may be null).
        /// A failure is shown to the user.
        /// </summary>
        public static void Start(string file, string args)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(file) { UseShellExecute = true };
                if (args != null) psi.Arguments = args;
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                Local.MsgBox("Impossible de lancer ", "Cannot start ", file + " " + args + "\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// True when another process of this program is running.
        /// </summary>
        public static bool IsAlreadyStarted()
        {
            Process me = Process.GetCurrentProcess();
            foreach (Process p in Process.GetProcessesByName(me.ProcessName))
                if (p.Id != me.Id) return true;
            return false;
        }

        /// <summary>
        /// Id of a running process named name (case ignored), 0 when there is none.
        /// </summary>
        public static int GetProcID(string name)
        {
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    if (string.Equals(p.ProcessName, name, StringComparison.OrdinalIgnoreCase)) return p.Id;
                }
                catch (InvalidOperationException)
                {
                    // the process ended while the list was read
                }
            }
            return 0;
        }
    }
}
