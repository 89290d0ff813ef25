/*
 * Writes a fixed stylesheet to the file at the given path, replacing any existing content and
 * encoding it as UTF-8. It reports the outcome as a code instead of throwing: 0 when every rule
 * was written and the file closed, 2 when any exception occurred.
 */
using System.IO;
using System.Text;


namespace YODA
{
    public static class HtmlClass
    {

        /// <summary>
        /// Name is used directly as the file path, so a relative name resolves against the
        /// process's current directory.
        /// </summary>
        public static int CreateCss(string Name)
        {
            int R = 1;
            try
            {
                using (StreamWriter F = new StreamWriter(Name, false, Encoding.UTF8))
                {
                    F.WriteLine("body{padding:10px 10px;font-family:arial, sans-serif;font-size: 2.0rem;background-color:#eff;}"); ;
                    F.WriteLine("a{text-decoration:none;}");
                    // The .menu rule spans three WriteLine calls and closes only at the end of the
                    // third; its later gray border declaration overrides the red one.
                    F.WriteLine(".menu{padding:2rem  2rem;margin:2rem  2rem;float: left;border: 1px solid #FF0000;background-color: #C0FFC0;");
                    F.WriteLine("border: 1px solid gray;border-radius: 1rem;-moz-box-shadow:0px 0px 10px 7px #777777;");
                    F.WriteLine("-webkit-box-shadow:0px 0px 10px 7px #777777;box-shadow:0px 0px 10px 7px #777777;font-size: 4.0rem; }");
                    F.WriteLine(".soc{padding:2rem  2rem;margin:2rem  2rem;float: left;border: 1px solid #FF0000;background-color: #C0C0FF;");
                    F.WriteLine("border: 1px solid gray;border-radius: 1rem;-moz-box-shadow:0px 0px 10px 7px #777777;");
                    F.WriteLine("-webkit-box-shadow:0px 0px 10px 7px #777777;box-shadow:0px 0px 10px 7px #777777;font-size: 3.0rem; }");
                    F.WriteLine(".contact{   clear: both;   margin:30px;   font-size: 1.8rem; }");

                    // If a write throws, the writer is closed and the catch returns 2.
                }
                R = 0;
            }
            catch { R = 2; }
            return R;
        }
    }
}
