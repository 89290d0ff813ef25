using System;
using System.IO;

namespace FendatraLib
{
    /// <summary>
    /// Trace of the program in TEMP\log.txt, the file the accounting screen empties at its start
    /// and opens with its Logs button. Writing a trace never disturbs the caller: a failure is
    /// ignored.
    /// </summary>
    public class CLog
    {
        protected CLog() { }
        public const string TRACE_FILE = ".\\TEMP\\log.txt";

        /// <summary>Adds one dated line to the trace file.</summary>
        public static void Trace(string msg)
        {
            MyLog(DateTime.Now.ToString() + " " + msg + "\r\n", TRACE_FILE, true);
        }
        /// <summary>Writes text to file (making its folder when missing), after its content when append is true, in its place otherwise.</summary>
        public static void MyLog(string text, string file, bool append)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                if (append) File.AppendAllText(file, text);
                else File.WriteAllText(file, text);
            }
            catch
            {
            }
        }
    }
}
