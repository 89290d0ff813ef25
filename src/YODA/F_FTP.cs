using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using FendatraLib;

namespace YODA
{
    /// <summary>
    /// Sends one file to an FTP folder ([FTP] URL, USER, PASS of gsm.ini, read by FormTools).
    /// The transfer starts when the window is shown; the window tells its progress and its result
    /// and stays open until closed.
    /// </summary>
    public class F_FTP : Form
    {
        private string m_File = null;
        private string m_Url = null;
        private string m_Login = null;
        private string m_Pass = null;

        private Label labelFile = new Label { Name = "labelFile", AutoEllipsis = true };
        private ProgressBar progressBar1 = new ProgressBar { Name = "progressBar1" };
        private Label labelStatus = new Label { Name = "labelStatus" };
        private Button buttonClose = new Button { Name = "buttonClose", Text = "Fermer" };
        private BackgroundWorker m_Worker = new BackgroundWorker { WorkerReportsProgress = true };

        public F_FTP()
        {
            Text = "FTP";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(500, 150);
            labelFile.SetBounds(10, 10, 480, 20);
            progressBar1.SetBounds(10, 40, 480, 24);
            labelStatus.SetBounds(10, 72, 480, 36);
            buttonClose.SetBounds(390, 110, 100, 30);
            buttonClose.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { labelFile, progressBar1, labelStatus, buttonClose });

            m_Worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            m_Worker.ProgressChanged += (s, e) => progressBar1.Value = e.ProgressPercentage;
            m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_Completed);
            Shown += new EventHandler(F_FTP_Shown);
        }

        public void Set(string file, string url, string login, string pass)
        {
            m_File = file;
            m_Url = url;
            m_Login = login;
            m_Pass = pass;
            labelFile.Text = file + " -> " + url;
        }

        private void F_FTP_Shown(object sender, EventArgs e)
        {
            if (!Tools.IsValidString(m_Url))
            {
                labelStatus.Text = Local.Msg("Adresse FTP absente ([FTP] URL de gsm.ini)", "No FTP address ([FTP] URL in gsm.ini)");
                return;
            }
            if (m_File == null || !File.Exists(m_File))
            {
                labelStatus.Text = Local.Msg("Fichier introuvable : ", "File not found: ") + m_File;
                return;
            }
            labelStatus.Text = Local.Msg("Envoi en cours...", "Sending...");
            buttonClose.Enabled = false;
            m_Worker.RunWorkerAsync();
        }

        // Runs outside the window's thread: the file goes into the folder of the address, under
        // its own name, in blocks so that the progress bar moves.
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string target = m_Url.TrimEnd('/') + "/" + Path.GetFileName(m_File);
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(target);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(m_Login, m_Pass);
            request.UseBinary = true;

            using (FileStream src = File.OpenRead(m_File))
            {
                long size = Math.Max(1, src.Length);
                long done = 0;
                byte[] buffer = new byte[16384];
                using (Stream dst = request.GetRequestStream())
                {
                    int n;
                    while ((n = src.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        dst.Write(buffer, 0, n);
                        done += n;
                        m_Worker.ReportProgress((int)(done * 100 / size));
                    }
                }
            }
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                e.Result = response.StatusDescription;
        }

        private void Worker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window may have been closed during the transfer.
            if (IsDisposed) return;
            if (e.Error != null)
                labelStatus.Text = Local.Msg("Erreur FTP : ", "FTP error: ") + e.Error.Message;
            else
            {
                progressBar1.Value = 100;
                labelStatus.Text = Local.Msg("Envoi terminé : ", "Sent: ") + e.Result;
            }
            buttonClose.Enabled = true;
        }
    }
}
