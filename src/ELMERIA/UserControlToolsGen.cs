/*
 * A WinForms panel of maintenance buttons, each Click handler running one self-contained job. Most
 * jobs open the shared m_GP database object, read ids with ExecuteReader, load or change records
 * one by one, and close it again, so no connection stays open between clicks. Results are reported
 * by a message box or by a text or CSV file in the working directory, which is then opened with
 * Tools.Launcher. The sales check runs two queries in a row and sends each result list through
 * DisplayResults, which expects flat id, name, amount triples. Backup, line filtering and log
 * viewing work on files only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using System.Data;
using System.Data.SqlClient;

using SoltiLib;
using SoltiSQL;
using YodaLib;

namespace ELMERIA
{

    /// <summary>
    /// USER CONTROL
    /// </summary>
    public class UserControlToolsGen : UserControl
    {
        private const string INI_FILE = ".\\GSM.ini";
        /// <summary>
        /// Database helper shared by every handler. Each handler calls Open before its queries and
        /// Close afterwards.
        /// </summary>
        private LibSQL_YODA m_GP = new LibSQL_YODA();
        ToolTip toolTip1 = SoltiDesign.MyToolTip();
        public bool m_French = true;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupTools2;
        private RButton buttonArchives;
        private RButton buttonSQL;
        private RButton buttonDoublons;
        private GroupBox groupBoxParams;
        private RButton buttonColors;
        private RButton buttonConfig;
        private RButton buttonReset;
        private RButton buttonWebSELTARIX;
        private RButton buttonSpecial;
        private RButton buttonCash;
        private GroupBox groupBoxSeltarix;
        private OpenFileDialog openFileDialog1;
        private RButton buttonBackUp;
        private GroupBox groupBoxFiles;
        private RButton buttonFileFilter;
        private RButton buttonFiles;
        private RButton buttonLogs;
        private RButton buttonGeoCode;
        private RButton buttonMail;
        private RButton rButtonSales;

        public UserControlToolsGen()
        {
            InitializeComponent();
            // m_French still holds its initializer value true while the constructor runs, so the
            // French tooltips are the ones set here.
            if (m_French)
            {
                toolTip1.SetToolTip(buttonLogs, "Affiche le journal des actions effectuées");
                toolTip1.SetToolTip(buttonBackUp, "Sauvegarde de la base selon le paramètre [DIVERS]SAUVEGARDE");
                toolTip1.SetToolTip(buttonFileFilter, "Supprime les sauts de ligne inutiles dans un fichier");
                toolTip1.SetToolTip(buttonGeoCode, "Génère un fichier pour Google Map");
                toolTip1.SetToolTip(buttonDoublons, "Recherche les sociétés en double");
                toolTip1.SetToolTip(buttonSQL, "Execute un fichier de requetes SQL");
                toolTip1.SetToolTip(buttonBackUp, "Effectue une sauvegarde complète");
            }
            else
            {
                toolTip1.SetToolTip(buttonBackUp, "BackUp of your base according to parameter [DIVERS]SAUVEGARDE");
                toolTip1.SetToolTip(buttonFileFilter, "Remove useless end of line");
            }
        }

        private void buttonSQL_Click(object sender, EventArgs e)
        {
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr != DialogResult.OK) return;

            // The count of lines the script ran is shown, followed by any error text the helper
            // kept.
            int ret = SqlTools.ExecuteScript(m_GP, openFileDialog1.FileName);
            MessageBox.Show("Execution de " + ret + " lignes OK" + "\r\n" + m_GP.ErrorMsg);
        }

        /// <summary>
        /// Only removes a contact whose mail, not empty, equals the mail of the contact read just
        /// before it in the same company. Duplicates that are not adjacent in reader order
        /// survive, and the first of each run is kept.
        /// </summary>
        private void buttonDoublons_Click(object sender, EventArgs e)
        {
            bool IsDestruction = Local.MyQuestion(this, "Supprimer les contacts en double ?", false);
            if (!IsDestruction)
                return;
            int ret = m_GP.Open();
            List<object> CompanyIDs = m_GP.ExecuteReader("SELECT ID from t_societes");
            if (CompanyIDs != null)
            {
                foreach (object CompanyID in CompanyIDs)
                {
                    // The company id is cast straight to int, so the reader must return boxed int
                    // values for the ID column.
                    List<object> ContactIDs = m_GP.ExecuteReader("SELECT ID from t_contacts WHERE id_societe =" + (int)CompanyID);
                    // Seed for the previous mail. The first contact of each company is compared
                    // against it instead of against a real earlier contact.
                    string mail = "xxx";
                    foreach (object ContactID in ContactIDs)
                    {
                        CContact contact = m_GP.GetContact((int)ContactID);
                        if (Tools.IsValidString2(contact.mail) && contact.mail == mail)
                            m_GP.Delete("t_contacts", (uint)contact.id);
                        // Updated after every contact, deleted or not, so each contact is compared
                        // only with the one read just before it.
                        mail = contact.mail;
                    }

                }
            }
            m_GP.Close();
        }
        private void buttonArchives_Click(object sender, EventArgs e)
        {
            return;
        }

        private void buttonBackUp_Click(object sender, EventArgs e)
        {
            int ret = 1;
            DateTime d = DateTime.Now;
            // Month and day are not zero-padded: month 3 and day 7 give "_3_7". Two backups made
            // on the same day share one name.
            string when = d.Year.ToString() + "_" + d.Month.ToString() + "_" + d.Day.ToString();
            CSession ini = new CSession();
            ret = ini.Open(".\\gsm.ini");
            // The target folder comes from the Sauvegarde key of the Divers section of gsm.ini in
            // the working directory.
            string backupDir = ini.GetValue("Divers", "Sauvegarde");
            string source = ".\\GSM.mdb";
            string backupFile = backupDir + "\\YODA_" + when + ".mdb";
            try
            {
                // File.Delete does not throw when the file is absent, so the copy always starts
                // from no target. A same-day backup is replaced rather than refused.
                File.Delete(backupFile);
                File.Copy(source, backupFile);
                ret = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sauvegarde " + backupFile + " impossible" + "\r\n" + ex.Message);
                ret = 2;
            }

            if (ret == 0)
                MessageBox.Show("Sauvegarde " + backupFile + " OK");
        }


        private void buttonLogs_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process myProc = new Process();
            try
            {
                // The log path is relative, so it resolves against the process working directory,
                // not against the executable folder.
                System.Diagnostics.Process.Start("notepad.exe", ".\\Temp\\log.txt");
            }
            catch (System.Exception err)
            {
                MessageBox.Show("Impossible d'ouvrir le fichier " + err.Message);
            }
        }

        private void buttonFileFilter_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Tous fichiers |*.*";
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr != DialogResult.OK)
                return;

            // Code page 28591 maps every byte to one character, so any byte sequence reads without
            // loss when the file has no byte order mark.
            StreamReader rd = new StreamReader(openFileDialog1.FileName, System.Text.Encoding.GetEncoding(28591));
            string allData = rd.ReadToEnd();
            System.Text.Encoding enc = rd.CurrentEncoding;
            rd.Close();
            // Replace does one non-overlapping pass, which is why the three replacements run
            // twice. Four newlines in a row go to two after the first pass and to one after the
            // second. Five newlines end as two, so longer runs only shrink.
            allData = allData.Replace("\r\n\r\n", "\r\n");
            allData = allData.Replace("\n\n", "\n");
            allData = allData.Replace("\r\r", "\r");
            allData = allData.Replace("\r\n\r\n", "\r\n");
            allData = allData.Replace("\n\n", "\n");
            allData = allData.Replace("\r\r", "\r");
            // The file is deleted first, so the append below creates it again from scratch. The
            // text is written back in the encoding it was read with: the one its byte order mark
            // names, else byte for byte (ISO-8859-1), so an ANSI or UTF-8 file keeps its accents.
            File.Delete(openFileDialog1.FileName);

            StreamWriter wr = new StreamWriter(openFileDialog1.FileName, true, enc);
            wr.Write(allData);
            wr.Close();

        }
        private void buttonGeoCode_Click(object sender, EventArgs e)
        {
            int nb_OK = 0;
            int nb_ERREUR = 0;

            List<object> Lst = new List<object>();
            int ret = m_GP.Open();
            m_GP.Error(ret);
            // Only companies with a non-empty town are candidates for geocoding.
            Lst = m_GP.ExecuteReader("SELECT id from t_societes WHERE ville <> ''");

            Cursor.Current = Cursors.WaitCursor;
            string ff = ".\\Geocodage.txt";
            StreamWriter wr = new StreamWriter(ff);

            try
            {
                foreach (object id in Lst)
                {
                    int nid = (int)id;
                    PointF coor = m_GP.GetCompanyCoordinates(nid);
                    // A company is skipped only when both coordinates are non-zero. One zero
                    // coordinate is enough to geocode it again.
                    if (coor.X != 0 && coor.Y != 0)
                        continue;

                    CCompany societe = m_GP.GetCompany(nid);
                    ret = 0;
                    ret = FormTools.geocodage(m_GP, societe);
                    if (ret == 0)
                        nb_OK++;
                    else
                    {
                        // Each company that fails to geocode is logged by id and name to
                        // Geocodage.txt.
                        wr.WriteLine(societe.id.ToString() + " " + societe.Nom);
                        // The post-increment compares the count from before the increment. The
                        // loop stops on the 102nd failure, leaving nb_ERREUR at 102.
                        if (nb_ERREUR++ > 100)
                            break;
                    }

                }
            }
            finally
            {
                // The finally block closes both the database and the report file even if geocoding
                // throws.
                m_GP.Close();
                wr.Close();
            }

            Cursor.Current = Cursors.Default;
            MessageBox.Show(nb_OK.ToString() + " OK" + "\r\n" + nb_ERREUR.ToString() + " erreurs");
            SoltiLib.Tools.Launcher(ff, true);
        }

        /// <summary>
        /// Visits contact ids 0 to the highest one. Ids for which GetContact returns null are skipped.
        /// </summary>
        private void buttonMail_Click(object sender, EventArgs e)
        {
            int errsp = 0;
            int errmail = 0;
            string ff = ".\\TEMP\\checkmails.txt";
            StreamWriter wr = new StreamWriter(ff);
            m_GP.Open();
            int maxi = m_GP.GetMaxID("t_contacts");
            for (int i = 0; i <= maxi; i++)
            {
                CContact con = m_GP.GetContact(i);
                if (con != null)
                {
                    if (Tools.IsValidString2(con.mail))
                    {
                        // Spaces are stripped and saved to the database before the checks below,
                        // so those checks see the cleaned address.
                        if (con.mail.Contains(" ")) { con.mail = con.mail.Replace(" ", ""); m_GP.UpdateContact(con); errsp++; }
                        // The else-if chain logs an address at most once: either it lacks "@", or
                        // it has "@" but no ".".
                        if (!con.mail.Contains("@")) { wr.WriteLine(con.mail); errmail++; }
                        else
                            if (!con.mail.Contains(".")) { wr.WriteLine(con.mail); errmail++; }
                    }
                }


            }
            m_GP.Close();
            // Only the count of space fixes goes to the file. The count of malformed addresses
            // only decides whether the file is opened.
            wr.WriteLine(errsp.ToString() + " caractères espace supprimés");
            wr.Close();

            if ((errsp + errmail) != 0)
                SoltiLib.Tools.Launcher(ff, true);
        }

        /// <summary>
        /// Lst is a flat list read three items at a time: int id, string name, double amount. Its
        /// count must be a multiple of three. A row such as 12, "Dupont", 150.5 is written as
        /// "12;Dupont;150.5;" with the current culture's number format.
        /// </summary>
        private void DisplayResults(List<object> Lst, string FileName)
        {


            // An empty list shows a message and writes no file, so the previous CSV of that name
            // is left untouched.
            if (Lst.Count == 0)
            {
                Local.MsgBox("Aucune erreur", " No errors");
                return;
            }
            string out_line = "";
            int k = 0;
            StreamWriter wr = new StreamWriter(FileName);
            while (k < Lst.Count)
            {
                out_line += ((int)Lst[k++]).ToString() + ";";
                out_line += ((string)Lst[k++]) + ";";
                out_line += ((double)Lst[k++]).ToString() + ";";
                wr.WriteLine(out_line); out_line = "";
            }

            wr.Close();

            Tools.Launcher(FileName, true);

        }
        private void VentesEnCoursMaisPasDette()
        {

            int ret = m_GP.Open();
            m_GP.Error(ret);
            // Lists sales whose reel is 0 while their status does not contain DET.
            const String sql_1 = "select t_societes.id, t_societes.nom, t_ventes.montant  "
                                + " from t_ventes, t_societes"
                                + " where (id_societe = t_societes.id)"
                                + " AND ((reel=0) AND (status NOT LIKE '%DET%'))";
            List<object> Lst = m_GP.ExecuteReader(sql_1);
            m_GP.Close();

            // The CSV path is relative, so it is written to the working directory.
            DisplayResults(Lst, "Erreur_PasStatutDette.csv");


        }

        private void DetteMaisPasVente()
        {

            int ret = m_GP.Open();
            m_GP.Error(ret);
            // Erreur 2, il existe des statut dette sur des ventes qui n'ont pas de dette !
            const String sql_2 = "select t_societes.id, t_societes.nom, t_ventes.montant"
                + " from t_ventes, t_societes"
                + " where (id_societe = t_societes.id)"
                + " AND (status LIKE '%DET%')"
                + " AND  (reel = montant)";
            List<object> Lst = m_GP.ExecuteReader(sql_2);
            m_GP.Close();

            DisplayResults(Lst, "Erreur_StatutPasVente.csv");

        }

        /// <summary>
        /// Runs both sales checks in turn. Each one opens and closes the database itself and
        /// produces its own CSV file or no-error message.
        /// </summary>
        private void ButtonSales_Click(object sender, EventArgs e)
        {
            VentesEnCoursMaisPasDette();
            DetteMaisPasVente();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four group boxes: Paramètres, Fichiers, Outils and SELTARIX. Only Logs,
        /// FiltreFichier, Géocodage, Sauvegarder, Archives, Doublons, Script SQL, Verification
        /// eMails and Ventes in Outils get a Click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupTools2 = new System.Windows.Forms.GroupBox();
            this.rButtonSales = new RButton();
            this.buttonMail = new RButton();
            this.buttonArchives = new RButton();
            this.buttonSQL = new RButton();
            this.buttonDoublons = new RButton();
            this.buttonBackUp = new RButton();
            this.groupBoxParams = new System.Windows.Forms.GroupBox();
            this.buttonColors = new RButton();
            this.buttonConfig = new RButton();
            this.buttonReset = new RButton();
            this.buttonWebSELTARIX = new RButton();
            this.buttonSpecial = new RButton();
            this.buttonCash = new RButton();
            this.groupBoxSeltarix = new System.Windows.Forms.GroupBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxFiles = new System.Windows.Forms.GroupBox();
            this.buttonGeoCode = new RButton();
            this.buttonFileFilter = new RButton();
            this.buttonFiles = new RButton();
            this.buttonLogs = new RButton();
            this.groupTools2.SuspendLayout();
            this.groupBoxParams.SuspendLayout();
            this.groupBoxSeltarix.SuspendLayout();
            this.groupBoxFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupTools2
            // 
            this.groupTools2.Controls.Add(this.rButtonSales);
            this.groupTools2.Controls.Add(this.buttonMail);
            this.groupTools2.Controls.Add(this.buttonArchives);
            this.groupTools2.Controls.Add(this.buttonSQL);
            this.groupTools2.Controls.Add(this.buttonDoublons);
            this.groupTools2.Location = new System.Drawing.Point(313, 23);
            this.groupTools2.Margin = new System.Windows.Forms.Padding(2);
            this.groupTools2.Name = "groupTools2";
            this.groupTools2.Padding = new System.Windows.Forms.Padding(2);
            this.groupTools2.Size = new System.Drawing.Size(133, 252);
            this.groupTools2.TabIndex = 51;
            this.groupTools2.TabStop = false;
            this.groupTools2.Text = "Outils";
            // 
            // rButtonSales
            // 
            this.rButtonSales.Location = new System.Drawing.Point(9, 202);
            this.rButtonSales.Name = "rButtonSales";
            this.rButtonSales.Size = new System.Drawing.Size(112, 40);
            this.rButtonSales.TabIndex = 55;
            this.rButtonSales.Text = "Ventes";
            this.rButtonSales.UseVisualStyleBackColor = true;
            this.rButtonSales.Click += new System.EventHandler(this.ButtonSales_Click);
            // 
            // buttonMail
            // 
            this.buttonMail.Location = new System.Drawing.Point(9, 157);
            this.buttonMail.Name = "buttonMail";
            this.buttonMail.Size = new System.Drawing.Size(112, 40);
            this.buttonMail.TabIndex = 54;
            this.buttonMail.Text = "Verification  eMails";
            this.buttonMail.UseVisualStyleBackColor = true;
            this.buttonMail.Click += new System.EventHandler(this.buttonMail_Click);
            // 
            // buttonArchives
            // 
            this.buttonArchives.Location = new System.Drawing.Point(9, 18);
            this.buttonArchives.Name = "buttonArchives";
            this.buttonArchives.Size = new System.Drawing.Size(112, 40);
            this.buttonArchives.TabIndex = 42;
            this.buttonArchives.Text = "Archives";
            this.buttonArchives.UseVisualStyleBackColor = true;
            this.buttonArchives.Click += new System.EventHandler(this.buttonArchives_Click);
            // 
            // buttonSQL
            // 
            this.buttonSQL.Location = new System.Drawing.Point(9, 110);
            this.buttonSQL.Name = "buttonSQL";
            this.buttonSQL.Size = new System.Drawing.Size(112, 40);
            this.buttonSQL.TabIndex = 40;
            this.buttonSQL.Text = "Script SQL";
            this.buttonSQL.UseVisualStyleBackColor = true;
            this.buttonSQL.Click += new System.EventHandler(this.buttonSQL_Click);
            // 
            // buttonDoublons
            // 
            this.buttonDoublons.Location = new System.Drawing.Point(9, 64);
            this.buttonDoublons.Name = "buttonDoublons";
            this.buttonDoublons.Size = new System.Drawing.Size(112, 40);
            this.buttonDoublons.TabIndex = 41;
            this.buttonDoublons.Text = "Doublons";
            this.buttonDoublons.UseVisualStyleBackColor = true;
            this.buttonDoublons.Click += new System.EventHandler(this.buttonDoublons_Click);
            // 
            // buttonBackUp
            // 
            this.buttonBackUp.Location = new System.Drawing.Point(12, 202);
            this.buttonBackUp.Name = "buttonBackUp";
            this.buttonBackUp.Size = new System.Drawing.Size(112, 40);
            this.buttonBackUp.TabIndex = 52;
            this.buttonBackUp.Text = "Sauvegarder";
            this.buttonBackUp.UseVisualStyleBackColor = true;
            this.buttonBackUp.Click += new System.EventHandler(this.buttonBackUp_Click);
            // 
            // groupBoxParams
            // 
            this.groupBoxParams.Controls.Add(this.buttonColors);
            this.groupBoxParams.Controls.Add(this.buttonConfig);
            this.groupBoxParams.Controls.Add(this.buttonReset);
            this.groupBoxParams.Location = new System.Drawing.Point(7, 23);
            this.groupBoxParams.Name = "groupBoxParams";
            this.groupBoxParams.Size = new System.Drawing.Size(137, 161);
            this.groupBoxParams.TabIndex = 49;
            this.groupBoxParams.TabStop = false;
            this.groupBoxParams.Text = "Paramètres";
            // 
            // buttonColors
            // 
            this.buttonColors.Location = new System.Drawing.Point(14, 111);
            this.buttonColors.Name = "buttonColors";
            this.buttonColors.Size = new System.Drawing.Size(112, 40);
            this.buttonColors.TabIndex = 26;
            this.buttonColors.Text = "Couleurs";
            this.buttonColors.UseVisualStyleBackColor = true;
            // 
            // buttonConfig
            // 
            this.buttonConfig.Location = new System.Drawing.Point(14, 19);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(112, 40);
            this.buttonConfig.TabIndex = 24;
            this.buttonConfig.Text = "Configurer";
            this.buttonConfig.UseVisualStyleBackColor = true;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(14, 65);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(112, 40);
            this.buttonReset.TabIndex = 25;
            this.buttonReset.Text = "Redémarrer";
            this.buttonReset.UseVisualStyleBackColor = true;
            // 
            // buttonWebSELTARIX
            // 
            this.buttonWebSELTARIX.Location = new System.Drawing.Point(12, 64);
            this.buttonWebSELTARIX.Name = "buttonWebSELTARIX";
            this.buttonWebSELTARIX.Size = new System.Drawing.Size(112, 40);
            this.buttonWebSELTARIX.TabIndex = 32;
            this.buttonWebSELTARIX.Text = "Synchro Web";
            this.buttonWebSELTARIX.UseVisualStyleBackColor = true;
            // 
            // buttonSpecial
            // 
            this.buttonSpecial.Location = new System.Drawing.Point(12, 18);
            this.buttonSpecial.Name = "buttonSpecial";
            this.buttonSpecial.Size = new System.Drawing.Size(112, 40);
            this.buttonSpecial.TabIndex = 30;
            this.buttonSpecial.Text = "Cotisations";
            this.buttonSpecial.UseVisualStyleBackColor = true;
            // 
            // buttonCash
            // 
            this.buttonCash.Location = new System.Drawing.Point(12, 110);
            this.buttonCash.Name = "buttonCash";
            this.buttonCash.Size = new System.Drawing.Size(112, 40);
            this.buttonCash.TabIndex = 33;
            this.buttonCash.Text = "Ventes";
            this.buttonCash.UseVisualStyleBackColor = true;
            // 
            // groupBoxSeltarix
            // 
            this.groupBoxSeltarix.Controls.Add(this.buttonCash);
            this.groupBoxSeltarix.Controls.Add(this.buttonSpecial);
            this.groupBoxSeltarix.Controls.Add(this.buttonWebSELTARIX);
            this.groupBoxSeltarix.Location = new System.Drawing.Point(474, 23);
            this.groupBoxSeltarix.MinimumSize = new System.Drawing.Size(140, 124);
            this.groupBoxSeltarix.Name = "groupBoxSeltarix";
            this.groupBoxSeltarix.Size = new System.Drawing.Size(140, 161);
            this.groupBoxSeltarix.TabIndex = 50;
            this.groupBoxSeltarix.TabStop = false;
            this.groupBoxSeltarix.Text = "SELTARIX";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBoxFiles
            // 
            this.groupBoxFiles.Controls.Add(this.buttonBackUp);
            this.groupBoxFiles.Controls.Add(this.buttonGeoCode);
            this.groupBoxFiles.Controls.Add(this.buttonFileFilter);
            this.groupBoxFiles.Controls.Add(this.buttonFiles);
            this.groupBoxFiles.Controls.Add(this.buttonLogs);
            this.groupBoxFiles.Location = new System.Drawing.Point(162, 23);
            this.groupBoxFiles.Name = "groupBoxFiles";
            this.groupBoxFiles.Size = new System.Drawing.Size(135, 252);
            this.groupBoxFiles.TabIndex = 52;
            this.groupBoxFiles.TabStop = false;
            this.groupBoxFiles.Text = "Fichiers";
            // 
            // buttonGeoCode
            // 
            this.buttonGeoCode.Location = new System.Drawing.Point(12, 157);
            this.buttonGeoCode.Name = "buttonGeoCode";
            this.buttonGeoCode.Size = new System.Drawing.Size(112, 40);
            this.buttonGeoCode.TabIndex = 53;
            this.buttonGeoCode.Text = "Géocodage";
            this.buttonGeoCode.UseVisualStyleBackColor = true;
            this.buttonGeoCode.Click += new System.EventHandler(this.buttonGeoCode_Click);
            // 
            // buttonFileFilter
            // 
            this.buttonFileFilter.Location = new System.Drawing.Point(12, 111);
            this.buttonFileFilter.Name = "buttonFileFilter";
            this.buttonFileFilter.Size = new System.Drawing.Size(112, 40);
            this.buttonFileFilter.TabIndex = 36;
            this.buttonFileFilter.Text = "FiltreFichier";
            this.buttonFileFilter.UseVisualStyleBackColor = true;
            this.buttonFileFilter.Click += new System.EventHandler(this.buttonFileFilter_Click);
            // 
            // buttonFiles
            // 
            this.buttonFiles.Location = new System.Drawing.Point(12, 19);
            this.buttonFiles.Name = "buttonFiles";
            this.buttonFiles.Size = new System.Drawing.Size(112, 40);
            this.buttonFiles.TabIndex = 35;
            this.buttonFiles.Text = "Explorer";
            this.buttonFiles.UseVisualStyleBackColor = true;
            // 
            // buttonLogs
            // 
            this.buttonLogs.Location = new System.Drawing.Point(11, 65);
            this.buttonLogs.Name = "buttonLogs";
            this.buttonLogs.Size = new System.Drawing.Size(112, 40);
            this.buttonLogs.TabIndex = 34;
            this.buttonLogs.Text = "Logs";
            this.buttonLogs.UseVisualStyleBackColor = true;
            this.buttonLogs.Click += new System.EventHandler(this.buttonLogs_Click);
            // 
            // UserControlToolsGen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFiles);
            this.Controls.Add(this.groupTools2);
            this.Controls.Add(this.groupBoxSeltarix);
            this.Controls.Add(this.groupBoxParams);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UserControlToolsGen";
            this.Size = new System.Drawing.Size(656, 347);
            this.groupTools2.ResumeLayout(false);
            this.groupBoxParams.ResumeLayout(false);
            this.groupBoxSeltarix.ResumeLayout(false);
            this.groupBoxFiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
