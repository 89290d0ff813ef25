using System.IO;

namespace FendatraLib
{
    /// <summary>A whole text kept in a file of its own (a serialised company or contact).</summary>
    public class Persistant
    {
        protected Persistant() { }
        /// <summary>The whole text of the file, null when it cannot be read.</summary>
        public static string GetAll(string file)
        {
            try
            {
                return File.ReadAllText(file);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>Replaces the file with the text; a failure is shown, not thrown.</summary>
        public static void Set(string file, string value)
        {
            try
            {
                File.WriteAllText(file, value ?? "");
            }
            catch (System.Exception ex)
            {
                Local.MsgBox("Impossible d'enregistrer ", "Cannot save ", file + "\r\n" + ex.Message);
            }
        }
    }
}
