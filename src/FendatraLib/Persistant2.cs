using System.IO;

namespace FendatraLib
{
    /// <summary>
    /// One value remembered between sessions in a small file of its own (a tab index, a check
    /// box, the last title typed). A missing or unreadable file gives "", 0 or false, and a value
    /// that cannot be written is only lost.
    /// </summary>
    public static class Persistant2
    {
        public static string Get(string file)
        {
            try
            {
                return File.Exists(file) ? File.ReadAllText(file).Trim('\r', '\n') : "";
            }
            catch
            {
                return "";
            }
        }
        public static void Set(string file, string value)
        {
            try
            {
                File.WriteAllText(file, value ?? "");
            }
            catch
            {
            }
        }
        /// <summary>The number in the file, 0 when there is none (UC_Company's first-run test).</summary>
        public static int GetInt(string file)
        {
            return Tools.ConvToInt(Get(file));
        }
        public static bool GetBool(string file)
        {
            return GetInt(file) != 0;
        }
        public static void SetBool(string file, bool value)
        {
            Set(file, value ? "1" : "0");
        }
    }
}
