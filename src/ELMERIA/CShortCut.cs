using System;

using System.IO;


namespace ELMERIA
{
    public class CShortCut
    {
        public void Create(string app,string destName)
        {

        }

        /// <summary>
        /// Writes an [InternetShortcut] text file whose URL and icon both point at app. The output
        /// path is fixed, so each call overwrites the previous file.
        /// </summary>
        public static void XXCreate(string app,string destName)
        {
            string appLnk = app.Replace(".exe", ".lnk");
            StreamWriter wr = new StreamWriter("c:\\SOLTI\\shortcut.lnk");
            wr.WriteLine("[InternetShortcut]");
            wr.WriteLine("URL=file:///" + app);
            wr.WriteLine("IconIndex=0");
            string icon = app.Replace('\\', '/');
            wr.WriteLine("IconFile=" + icon);
            wr.Close();

            
        }

    }
}
