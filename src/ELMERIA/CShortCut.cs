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
        /// Writes an [InternetShortcut] text file whose URL and icon both point at app, named
        /// destName.url on the desktop.
        /// </summary>
        public static void XXCreate(string app,string destName)
        {
            string appLnk = app.Replace(".exe", ".lnk");
            StreamWriter wr = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), destName + ".url"));
            wr.WriteLine("[InternetShortcut]");
            wr.WriteLine("URL=file:///" + app);
            wr.WriteLine("IconIndex=0");
            string icon = app.Replace('\\', '/');
            wr.WriteLine("IconFile=" + icon);
            wr.Close();

            
        }

    }
}
