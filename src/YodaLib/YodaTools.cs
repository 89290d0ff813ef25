/*
 * Helpers for a Windows Forms app. GetHeader builds a dated separator line, and NewTextItem puts
 * it at the top of a TextBox with the caret under it. SauvegardeQuotidienne wraps a local backup
 * call. SauvegardeDistante first removes intermediate files from the working folder through
 * DeleteAllFiles, then copies that folder into a per-weekday subfolder.
 */
using SoltiLib;
using System;
using System.Diagnostics;
using System.Windows.Forms;


namespace YodaLib
{
    public class YodaTools
    {
        /// <summary>
        /// A relative path, so it resolves against the process's current directory.
        /// </summary>
        public const string LAST_DAY_FILE = ".\\LastBackUp.txt";
        public static string GetHeader()
        {
            DateTime now = DateTime.Now;
            string text = "-- " + now.ToShortDateString();
            text += " -- " + now.ToShortTimeString();
            text += " -- ";
            text += Environment.MachineName;
            // Ends with four line breaks, which NewTextItem relies on to place the caret.
            text += "  -------------------------------------------------\r\n\r\n\r\n\r\n";
            return text;
        }

        public static void NewTextItem(TextBox TB)
        {
            string text = GetHeader();

            TB.Text = text + TB.Text;
            // Length minus 4 places the caret before the last two line breaks: header, blank line,
            // caret line, blank line, then the old text.
            TB.Select(text.Length -4, 0);

            TB.Focus();
            TB.ScrollToCaret();
        }

        //-----------------------------------------------------------------
        // LOCAL BACKUP
        //-----------------------------------------------------------------


        public static int SauvegardeQuotidienne(string MdbFile)
        {
            // A nonzero code shows a message in French and English and is returned unchanged.
            int code = SoltiBackup.SauvegardeAlways(MdbFile);
            if (code != 0) Local.MsgBox("Impossible de sauvegarder la base", "Cannot save data base");
            return code;
        }

        public static int DeleteAllFiles(string mypath, string pattern)
        {
            try
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(mypath);

                foreach (System.IO.FileInfo file in di.GetFiles())
                {
                    // Contains is case-sensitive and matches anywhere in the name, so "Yoda_01"
                    // matches both "Yoda_01.bak" and "X_Yoda_01". Only files directly in mypath
                    // are looked at.
                    if (file.Name.Contains(pattern))
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception ee)
            {
                // The first failure stops the loop and returns 1; files already deleted stay
                // deleted.
                MessageBox.Show(ee.Message);
                return 1;
            }
            return 0;
        }

        private static int SauvegardeDistante(Form Parent, string DestinationPath)
        {
            if (!System.IO.Directory.Exists(DestinationPath))
            {
                bool answer = Local.MyQuestion(Parent, "Le dossier de sauvegarde\n" + DestinationPath + " n'existe pas..\nVoulez-vous le créer ? ", false);
                // Declining does not stop the method; the copy is still attempted below.
                if (answer)
                {
                    MessageBox.Show("Creation " + DestinationPath);
                    System.IO.Directory.CreateDirectory(DestinationPath);
                }
            }
            // Sunday is 0 and Saturday is 6, giving seven folders; for example, Wednesday targets
            // DestinationPath\3, and the same weekday next week reuses it.
            int day = (int)DateTime.Now.DayOfWeek;
            DestinationPath += "\\" + day.ToString();

            int iret = 0;
            try
            {
                // On efface les fichiers intermediaires
                // il ne faut pas les compter comme differents
                DeleteAllFiles(System.Environment.CurrentDirectory + "\\", "Yoda_01");
                // The return codes are ignored, since DeleteAllFiles reports its own errors.
                DeleteAllFiles(System.Environment.CurrentDirectory + "\\", "YODA (Copie");

                CLog.Trace("Starting XCOPY " + DestinationPath);
                SoltiWait.Launch("Backup " + DestinationPath, 100);
                iret = SoltiFile.XCopy(System.Environment.CurrentDirectory, DestinationPath, "*.*", null, true, true);

                CLog.Trace("XCopy OK");
            }
            catch
            {
                // Any exception in the try block, including one from the trace or wait calls,
                // shows this message and returns 1.
                MessageBox.Show("La sauvegarde distante n'est pas implémentée dans cette version de SoltiLib");
                iret = 1;
            }

            return iret;
        }
    }
}
