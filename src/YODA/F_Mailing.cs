/*
 * Runs a bulk e-mail send from one form. Sender settings are read from and written to
 * emailing.ini, in the section named by the configuration combo. The subject and attachment path
 * are kept in Persistant2 entries and the body in a local HTML file. Recipients are loaded from a
 * file or an extraction into a text box. The send button copies that text into a hidden list and
 * starts a timer; each step takes the first address, reconnects to the SMTP server, sends one
 * message and logs OK or FAILED. The run stops on an empty list, on reaching the Max success
 * count, on a connection failure or on a second press of the button; a marker is then placed after
 * the last address sent successfully.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FendatraLib;
using System.Net.Mail;
using System.Net.Mime;
using System.Diagnostics;

namespace YODA
{
	/// <summary>
	/// 	ENVOI DE MAILINGS
	/// </summary>	
	public class F_Mailing :   System.Windows.Forms.Form
	{
	 #region Designer Windows Form
		private System.Windows.Forms.Button buttonQuit;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button buttonSaveLog;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button buttonClearLog;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPagePrepare;
		private System.Windows.Forms.GroupBox groupBoxMail;
		private System.Windows.Forms.Button buttonAttach;
		private System.Windows.Forms.Button buttonPreview;
		private System.Windows.Forms.CheckBox checkBoxHTML;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxDocument;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TabPage tabPageSend;
		private System.Windows.Forms.Label labelCounter;
		private System.Windows.Forms.TabPage tabPageConfig;
		private System.Windows.Forms.Button buttonModifConfig;
		private System.Windows.Forms.GroupBox groupBoxConfig;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxPassWord;
		private System.Windows.Forms.TextBox textBoxMaxSend;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxPort;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxSMTP;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxFrom;
		private System.Windows.Forms.TabPage tabPageDest;
		private System.Windows.Forms.GroupBox groupBoxDestinataires;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.TextBox textBoxDestination;
		private System.Windows.Forms.ListBox listBoxDestination;
		private System.Windows.Forms.Button buttonLoad;
		private System.Windows.Forms.Button buttonEnvoyer;
		private System.Windows.Forms.Button buttonExtract;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBoxSender;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBoxPeriod;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button buttonModifMail;
		private System.Windows.Forms.Timer timerStatus;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.RichTextBox richTextBoxContent;
		private System.Windows.Forms.Button buttonSaveAs;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.OpenFileDialog openFileDialog2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog2;
		private System.Windows.Forms.Button buttonPurge;
		private System.Windows.Forms.CheckBox checkBoxSelection;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Panel panelEditButtons;
		private System.Windows.Forms.Button buttonVisualStudio;
		private System.ComponentModel.IContainer components = null;

		#endregion
		#region Local

		/// <summary>
		/// Marker inserted after the last successfully sent address in the recipient text;
		/// buttonPurge_Click looks for its first occurrence to cut off everything already sent.
		/// </summary>
		const string TAG_SENT = "\r\n*****\r\n";
	
		/// <summary>
		/// Message of the last exception caught by SendMail, traced under the FAILED line for that
		/// recipient.
		/// </summary>
		public string	m_ErrorMsg="";
		CSession	m_Session=new CSession();	
		/// <summary>
		/// Set only by buttonEnvoyer_Click when tags are found in the body; once true it stays
		/// true, and Send then converts the body with ConvertToCleanHTML and may append the footer.
		/// </summary>
		bool		m_HtmlMode=false;
		/// <summary>
		/// Recipient of the most recent successful send, already stripped of line breaks; null
		/// until the first success.
		/// </summary>
		string 		m_LastDestinationOK=null;
		string	VERSION="YODA Mail v2.0 (C) www.editeur.example";
		/// <summary>
		/// One SMTP helper shared by Send, which connects it before every message, and SendMail,
		/// which sends through it.
		/// </summary>
		FendatraSmtp	m_FendatraSmtp=new FendatraSmtp();
		/// <summary>
		/// Number of recipients counted by AppendTextToList when a run starts; only used in the
		/// summary line.
		/// </summary>
		int			m_CountTotal=0;
		/// <summary>
		/// Successes in the current run, reset at start and compared with the Max field on every
		/// tick.
		/// </summary>
		int			m_CountOK=0;
		/// <summary>
		/// Addresses accepted by LoadList; timerStatus_Tick shows it only when it differs from
		/// m_LastLoaded, whose initial -1 matches no count.
		/// </summary>
		int			m_Loaded=0;
		int			m_LastLoaded=-1;
		/// <summary>
		/// Working copy of the body, relative to the current directory: read at startup and by
		/// Open, written when editing ends, and copied out by Archive.
		/// </summary>
		const string CURRENT_EMAILING = ".\\Mailing.html";
		const string EMAILING_FILTER = "fichier eMailing (*.html)|*.html";
		const string EMAILING_DIR = "\\EMAILING";

		#endregion
		#region Constructeur
		
		/// <summary>
		/// Defaults from InitConfig are written first and then replaced by what the Mailing1
		/// section returns; the body is then loaded from the working file.
		/// </summary>
		public F_Mailing()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			InitConfig();
			RestoreConfig("Mailing1");
			RestoreMailing(CURRENT_EMAILING);
			this.Text=VERSION;
			InitToolTips();
		}
		public void InitToolTips()
		{
			ToolTip tool=FendatraDesign.MyToolTip();
			tool.SetToolTip(this.textBoxPort,   "Numero du port Ethernet");
			tool.SetToolTip(this.textBoxSMTP,   "Nom du serveur SMTP");	
			tool.SetToolTip(this.richTextBoxContent,   "Texte de votre mail");	
			tool.SetToolTip(this.textBoxTitle,   "Objet de votre mail");	
			tool.SetToolTip(this.textBoxFrom,   "Mail de l'expediteur");	
			tool.SetToolTip(this.buttonAttach,   "Cherche le document à attacher");
			tool.SetToolTip(this.textBoxDocument,   "Nom du document attaché, sinon rien");
			tool.SetToolTip(this.buttonEnvoyer,   " Envoie le mail aux adresses de la liste de destination");
			tool.SetToolTip(this.buttonQuit,   "Quitte l'application");
			tool.SetToolTip(this.listBoxDestination,   " Liste des destinataires");
			tool.SetToolTip(this.textBoxDestination,   " Liste des destinataires");
			tool.SetToolTip(this.buttonSaveLog,   " Sauvegarde le texte et le résultat du mailing");
			tool.SetToolTip(this.listBox1,   " Resultat du mailing");
			tool.SetToolTip(this.buttonLoad,   "Charge un fichier texte ou CSV contenant une adresse par ligne");
			tool.SetToolTip(this.buttonClearLog,   "Efface le résultat du mailing");
			tool.SetToolTip(this.buttonModifConfig,   "Affiche les paramètres expéditeurs");
			tool.SetToolTip(this.buttonPreview,   "Affiche l'aperçu du texte HTML");
			tool.SetToolTip(this.checkBoxHTML,   "Permet aux utilisateurs avertis de saisir du code HTML");
			tool.SetToolTip(this.buttonPurge,   "Supprime les adresses traitées avec succès");
		}

		private	void InitConfig()
		{
			textBoxSMTP.Text="smtp.fai.fr";
			textBoxPort.Text="25";
			textBoxFrom.Text="nom@fai.fr";
			textBoxTitle.Text="Sujet";
			richTextBoxContent.Text="Texte du mail";
			textBoxPeriod.Text="0";
		}
		/// <summary>
		/// Opens the ini file again on each call and copies six keys of the KeyWord section into
		/// the sender fields, KeyWord being a configuration name from comboBoxSender.
		/// </summary>
		private void RestoreConfig(string KeyWord)
		{
			m_Session.Open(".\\emailing.ini");
			textBoxSMTP.Text=m_Session.GetValue(KeyWord,"Smtp");
			textBoxPort.Text=m_Session.GetValue(KeyWord,"Port");
			textBoxFrom.Text=m_Session.GetValue(KeyWord,"From");
			textBoxMaxSend.Text=m_Session.GetValue(KeyWord,"Max");
			textBoxPassWord.Text=m_Session.GetValue(KeyWord,"Password");
			textBoxPeriod.Text=m_Session.GetValue(KeyWord,"Period");
		}
		/// <summary>
		/// Writes the same six keys back under KeyWord and saves the file; the password is stored
		/// as typed in its text box.
		/// </summary>
		private void SaveConfig(string KeyWord)
		{
			m_Session.Open(".\\emailing.ini");
			m_Session.Set(KeyWord,"Smtp",this.textBoxSMTP.Text);
			m_Session.Set(KeyWord,"Port",this.textBoxPort.Text);
			m_Session.Set(KeyWord,"Max",this.textBoxMaxSend.Text);
			m_Session.Set(KeyWord,"From",this.textBoxFrom.Text);
			m_Session.Set(KeyWord,"Password",this.textBoxPassWord.Text);
			m_Session.Set(KeyWord,"Period",this.textBoxPeriod.Text);
			m_Session.Save();
		}
		private void SaveMail()
		{
		}
		#endregion

		/// <summary>
		/// Two-click toggle with the caption as state: the first click unlocks the fields and locks
		/// the combo so the section cannot change mid-edit, the second saves under the combo text
		/// and relocks.
		/// </summary>
		private void buttonModifConfig_Click(object sender, System.EventArgs e)
		{
			if (this.groupBoxConfig.Enabled==false)
			{

				this.groupBoxConfig.Enabled=true;
				this.buttonModifConfig.Text="Enregistrer";
				this.comboBoxSender.Enabled=false;
			}
			else
			{	
				SaveConfig(this.comboBoxSender.Text);
				this.groupBoxConfig.Enabled=false;
				this.buttonModifConfig.Text="Modifier";
				this.comboBoxSender.Enabled=true;
			}
		}
		/// <summary>
		/// Selecting the new last item and then clearing the selection scrolls the log to the
		/// bottom without leaving a highlighted line; with a single item nothing is scrolled.
		/// </summary>
		private void Trace (string str)
		{
			this.listBox1.Items.Add(str);
			int i=listBox1.Items.Count;
			if(i>1)
			{
				this.listBox1.SelectedIndex=i-1;
				this.listBox1.SelectedIndex=-1;
			}
		}

		private void buttonQuit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Removes spaces and double quotes and turns commas into dots, e.g. "ab c,d@host" with its
		/// quotes becomes abc.d@host.
		/// </summary>
		public string MailAdressFilter( string str)
		{
			str=str.Replace(" ","");
			str=str.Replace("\"","");	
			str=str.Replace(",",".");
			return str;
		}
		/// <summary>
		/// Builds a MailMessage from the MailClass, attaches each existing file named in m_Attached
		/// as an octet stream carrying the file's dates, and sends it through the shared helper.
		/// Returns 0 on success and 1 on any exception, whose text is kept in m_ErrorMsg.
		/// </summary>
		public int SendMail(MailClass mail)
		{
			int Error=0;
			MailMessage msg=null;
			try
			{
				msg=new MailMessage(mail.m_From,mail.m_Address,mail.m_Title,mail.m_Text);
				mail.m_Address=MailAdressFilter(mail.m_Address);

				// The ';' split lets the document field hold several paths; empty pieces, such as
				// after a trailing ';', and paths that are not existing files are skipped. A null
				// m_Attached throws here and ends up as a failure.
				string []atts=mail.m_Attached.Split(';');
				
				foreach(string str in atts) if (str!=null) if(str.Length!=0)
				{
					if(System.IO.File.Exists(str))
					{ 
						Attachment att=new Attachment(str, MediaTypeNames.Application.Octet); 
						// ajouter les infos de date pour la pièce jointe
						ContentDisposition disposition = att.ContentDisposition;
						disposition.CreationDate = System.IO.File.GetCreationTime(str);
						disposition.ModificationDate = System.IO.File.GetLastWriteTime(str);
						disposition.ReadDate = System.IO.File.GetLastAccessTime(str);

						msg.Attachments.Add(att);
					}
				}

				// The body type follows the check box, while the HTML conversion in Send follows
				// m_HtmlMode.
				msg.IsBodyHtml=mail.m_Html;
				this.m_FendatraSmtp.Send(msg);
			}
			catch(Exception ex)
			{
				m_ErrorMsg=ex.Message;
				Error=1;
			}
			// Disposing the message closes its attachments' files.
			finally { if(msg!=null) msg.Dispose(); }
			return Error;
		}
		
		/// <summary>
		/// Replace acts on every occurrence, so an address that also appears elsewhere in the text,
		/// even inside a longer one, gets a marker there too. Nothing changes unless
		/// Tools.IsValidString accepts the last successful address.
		/// </summary>
		private void SelectLastSend()
		{	
			if(!Tools.IsValidString(m_LastDestinationOK)) return;
			string str=textBoxDestination.Text.Replace(m_LastDestinationOK,m_LastDestinationOK+TAG_SENT);
			textBoxDestination.Text=str;
		}

		/// <summary>
		/// The button caption holds the run state, "Envoyer" meaning idle. Starting rebuilds the
		/// hidden list from the text box, resets the success count, sets the interval and sends the
		/// first message at once instead of waiting for a tick. Stopping disables the timer, logs a
		/// summary and marks the last sent address.
		/// </summary>
		private void StartStop()
		{			
			if(buttonEnvoyer.Text=="Envoyer")
			{
				timer1.Enabled=true;
				listBoxDestination.Items.Clear();
				m_CountOK=0;
				m_CountTotal=Tools.AppendTextToList(textBoxDestination.Text,listBoxDestination);
				
				buttonEnvoyer.Text="Arrêter";
				int period=1;
				// The period is in seconds and starts at 1 unless SafeCopy.Int replaces it: "3"
				// gives 3000 ms, while "0" or a negative value gives 200 ms.
				SafeCopy.Int(ref period,textBoxPeriod.Text);
				if(period<=0) timer1.Interval=200; else timer1.Interval=period*1000;

				TimerSendJob();
			}
			else
			{	
				timer1.Enabled=false;
				buttonEnvoyer.Text="Envoyer";
				Trace("");
				Trace("Liste : "+m_CountTotal.ToString()+" OK: "+m_CountOK.ToString());
				Trace("");
				SelectLastSend();
			}
		}
		/// <summary>
		/// Without the HTML box checked, the upper-cased body is searched for &lt;HTML or &lt;BR; a
		/// match switches both the box and m_HtmlMode on before the run starts or stops.
		/// </summary>
		private void buttonEnvoyer_Click(object sender, System.EventArgs e)
		{
			if(this.checkBoxHTML.Checked==false)
			{
				string tmp=this.richTextBoxContent.Text.ToUpper();
				if(tmp.Contains("<HTML") || tmp.Contains("<html") || tmp.Contains("<BR") || tmp.Contains("<br"))
				{
					this.checkBoxHTML.Checked=true;
					m_HtmlMode=true;
				}
			}
			StartStop();
		}
		/// <summary>
		/// Reads the whole file as text and splits on ';' and line ends, so both one-per-line and
		/// semicolon lists work, keeping only pieces containing '@'. The kept addresses are
		/// filtered, sorted and appended to both lists, so callers clear them first. On any
		/// exception the status timer stops and labelStatus stays at "Départ".
		/// </summary>
		private void LoadList(string FileName)
		{
			m_Loaded=0;
			labelStatus.Text="Départ";
			List<string> ToSort=new List<string>();
			try
			{
				// The recipient file is read in UTF-8, as the program writes it.
				StreamReader sr=new StreamReader(FileName,System.Text.Encoding.UTF8);
				string whole=sr.ReadToEnd();
				// Collapsing CRLF first keeps the CR split from leaving an LF at the start of each
				// following piece; "a@x;b@y\r\nname" gives a@x, b@y and name, of which two are
				// kept.
				whole=whole.Replace("\r\n","\r");
				string []Lines=whole.Split(';','\r');
				foreach(string str in Lines)
				{
					if(str==null) break;
					if(str.Contains("@")) 
					{
						string str2= MailAdressFilter(str);
						ToSort.Add(str2);
						m_Loaded++;
					}
				}
				ToSort.Sort();
				foreach (string str in ToSort)
				{
					listBoxDestination.Items.Add(str);
					textBoxDestination.Text+=str+"\r\n";
				}
				System.Threading.Thread.Sleep(1);
				sr.Close();
			}
			catch
			{
				timerStatus.Stop();
				return;
			}
			labelStatus.Text="OK";
		}
		/// <summary>
		/// The lists are cleared before the dialog, so a cancelled dialog, which leaves an empty
		/// file name that File.Exists rejects, still leaves them empty.
		/// </summary>
		private void buttonLoad_Click(object sender, System.EventArgs e)
		{
			this.textBoxDestination.Text="";
			this.listBoxDestination.Items.Clear();
			this.openFileDialog1.FileName="";
			this.openFileDialog1.Filter="fichier csv (*.csv)|*.csv|All Files|*.*";
			this.openFileDialog1.FilterIndex=1;				
			this.openFileDialog1.RestoreDirectory=true;
			this.openFileDialog1.ShowDialog();
			string fn=openFileDialog1.FileName;
			if(!File.Exists(fn)) {return;}
			LoadList(fn);	
		}
		
		/// <summary>
		/// Blank lines shrink below two characters once CR and LF are removed and are skipped. The
		/// message is rebuilt from the current form fields for each recipient, so edits made during
		/// a run apply to later messages.
		/// </summary>
		private void Send(string Dest,bool Copyright)
		{
			if(Dest==null) return;
			Dest=Dest.Replace("\n","");
			Dest=Dest.Replace("\r","");	
			if(Dest.Length<2) return;

			// Reconnects for each recipient. A connection failure stops the run before its box shows,
			// so the timer sends nothing more while the box is open.
			int Error=m_FendatraSmtp.ConnectServer(textBoxSMTP.Text,textBoxPort.Text,textBoxPassWord.Text,textBoxFrom.Text);
			// StartStop runs before the box so the timer is already off while the user reads it.
			if(Error!=0) {StartStop();MessageBox.Show("Impossible de se connecter au serveur\nVérifier les paramètres expéditeur");return;}
			
			MailClass mail=new MailClass();
			mail.m_From=textBoxFrom.Text;
			if(m_HtmlMode)
			{
				string str=Tools.ConvertToCleanHTML(richTextBoxContent.Text);
				// The footer goes after the converted body, and only in HTML mode.
				if(Copyright)str+=Copyright_HTML();
				mail.m_Text=str;
			}
			else mail.m_Text=richTextBoxContent.Text;
			mail.m_Title=textBoxTitle.Text;
			mail.m_Address=Dest;
			mail.m_Attached=textBoxDocument.Text;
			mail.m_Html=checkBoxHTML.Checked;
						
			Error=SendMail(mail);
			// Only successes update the counter label and the last address used for the sent
			// marker.
			if(Error!=0) { Trace(Dest+" : FAILED"); Trace(m_ErrorMsg);}
			else {Trace(Dest+" : OK");m_CountOK++; labelCounter.Text=m_CountOK.ToString();m_LastDestinationOK=Dest;}
		}
		
		private void TimerSendJob()
		{
			if(listBoxDestination.Items.Count==0) return;
			string Dest=(string)listBoxDestination.Items[0];
			listBoxDestination.Items.RemoveAt(0);

			m_Session.Open(".\\emailing.ini");
			string licence=m_Session.GetValue("Divers","Licence");
			bool Copyright=true;
			Send(Dest,Copyright);
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// A Max that is not a number counts as 0.
			int MaxSend=Tools.ConvToInt(this.textBoxMaxSend.Text);	
			// Max is checked before sending: with Max 90, the tick after the 90th success stops
			// the run. Failures do not count towards it.
			if(m_CountOK>=MaxSend) {StartStop(); return;}
			if(listBoxDestination.Items.Count>0) TimerSendJob();
			else StartStop();
		}

		/// <summary>
		/// With no selection the whole hidden list is cleared; otherwise the selected items are
		/// removed one at a time until none is left.
		/// </summary>
		private void buttonClearDestination_Click(object sender, System.EventArgs e)
		{
			if(this.listBoxDestination.SelectedItems.Count==0) this.listBoxDestination.Items.Clear();
			else {while(this.listBoxDestination.SelectedItems.Count!=0) this.listBoxDestination.Items.Remove(this.listBoxDestination.SelectedItem);}
		}

		private void buttonAttach_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog1.FileName="";
			this.openFileDialog1.Filter="document attaché (*.*)|*.*";
			this.openFileDialog1.FilterIndex=1;				
			this.openFileDialog1.RestoreDirectory=true;
			this.openFileDialog1.ShowDialog();
			this.textBoxDocument.Text=openFileDialog1.FileName;
		}
		/// <summary>
		/// Subject and attachment path come from Persistant2 entries and the body from FileName.
		/// Any failure shows its message, and fields read before it keep their new values.
		/// </summary>
		private void RestoreMailing(string FileName)
		{
			try
			{
				this.textBoxTitle.Text=	Persistant2.Get("mailing-title.txt");
				this.textBoxDocument.Text= Persistant2.Get("mailing-document.txt");

				StreamReader sr=new StreamReader(FileName);
				this.richTextBoxContent.Text=sr.ReadToEnd();	
				sr.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Mirrors RestoreMailing. WriteLine ends the file with a line break, which RestoreMailing
		/// reads back into the body.
		/// </summary>
		private void SaveMailing(string FileName)
		{
			try
			{
				Persistant2.Set("mailing-title.txt",this.textBoxTitle.Text);
				Persistant2.Set("mailing-document.txt",this.textBoxDocument.Text);

				StreamWriter sw=new StreamWriter(FileName);
				sw.WriteLine(richTextBoxContent.Text);
				sw.Close();
	
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		
		/// <summary>
		/// Saves the message (subject, attachment path and body) both to the chosen file and to the
		/// working file.
		/// </summary>
		private void buttonSaveLog_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName = "";
			saveFileDialog1.InitialDirectory = ".\\";
			saveFileDialog1.Filter = EMAILING_FILTER;
			saveFileDialog1.FilterIndex = 1;
			DialogResult result = saveFileDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				SaveMailing(saveFileDialog1.FileName);
				SaveMailing(CURRENT_EMAILING);
			}
		}


		private void buttonAttach_Click_1(object sender, System.EventArgs e)
		{
			this.openFileDialog1.FileName="";
			this.openFileDialog1.Filter="document attaché (*.*)|*.*";
			this.openFileDialog1.FilterIndex=1;				
			this.openFileDialog1.RestoreDirectory=true;
			this.openFileDialog1.ShowDialog();
			this.textBoxDocument.Text=openFileDialog1.FileName;
		}

		private void checkBoxHTML_CheckedChanged(object sender, System.EventArgs e)
		{
			this.buttonPreview.Visible=this.checkBoxHTML.Checked;
		}

		/// <summary>
		/// This is the handler wired in InitializeComponent; the preview button is shown only while
		/// HTML is checked.
		/// </summary>
		private void checkBoxHTML_CheckedChanged_1(object sender, System.EventArgs e)
		{
			this.buttonPreview.Visible=this.checkBoxHTML.Checked;
		}
		/// <summary>
		/// Fixed small-font footer with a link, appended after the converted body by Send.
		/// </summary>
		private string Copyright_HTML()
		{
			string str="<br/><br/><font size=1>";
			str+="Envoy&eacute; avec ";    
			str+="<a href=\"http://www.crm-site.example\" target=\"_blank\">YODA</a><br/>";
			str+="</font>";
			return str;
		}

		
		/// <summary>
		/// Locking also paints the body gray on gray, so its text cannot be read until editing is
		/// enabled again.
		/// </summary>
		private void EnableModif(bool val)
		{
			textBoxTitle.Enabled=val;
			richTextBoxContent.Enabled=val;
			textBoxDocument.Enabled=val;
			buttonAttach.Enabled=val;
			if(val)
			{
				this.richTextBoxContent.BackColor=Color.White;
				this.richTextBoxContent.ForeColor=Color.Black;
			}
			else
			{
				this.richTextBoxContent.BackColor=Color.Gray;
				this.richTextBoxContent.ForeColor=Color.Gray;
			}
			
		}

		/// <summary>
		/// Writes the converted body to temp.html in the current directory and opens it through the
		/// shell with a file URL, so the default handler for that URL displays it.
		/// </summary>
		private void buttonPreview_Click_1(object sender, System.EventArgs e)
		{
			StreamWriter sw=new StreamWriter(".\\temp.html");
			string str=Tools.ConvertToCleanHTML(this.richTextBoxContent.Text);
			sw.WriteLine(str);
			sw.Close();
			string strurl = System.Environment.CurrentDirectory;
			strurl="file:///"+strurl+"/temp.html";
			try
			{
				System.Diagnostics.Process.Start(strurl); 
			}
			catch(Exception ex) {MessageBox.Show("Impossible d'afficher la page "+strurl+"\r\n"+ex.Message);}
		}

		private void buttonClear_Click(object sender, System.EventArgs e)
		{
			textBoxDestination.Text="";	
		}

		private void buttonClearLog_Click(object sender, System.EventArgs e)
		{
			this.listBox1.Items.Clear();
		}

		/// <summary>
		/// The five letter check boxes pick the lists passed to SelectionMailing, whose m_MailsFile
		/// is then loaded like a user-chosen file.
		/// </summary>
		private void buttonExtract_Click(object sender, System.EventArgs e)
		{
			ELMERIA.FormTools ft=new ELMERIA.FormTools();
			ft.SelectionMailing(checkBox1.Checked,checkBox2.Checked,checkBox3.Checked,checkBox4.Checked,checkBox5.Checked);
			this.textBoxDestination.Text="";
			this.listBoxDestination.Items.Clear();
			LoadList(ft.m_MailsFile);
			ft.Dispose();
		}

		static public string SaveFileCSV(SaveFileDialog FD)
		{
			return FendatraFile.BrowseSave(FD, FendatraFile.CSV);
		}

		/// <summary>
		/// Writes the recipient text as it stands, including any sent markers.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			string fn=SaveFileCSV(this.saveFileDialog1);
			if(!Tools.IsValidString(fn)) return;
			try
			{
				StreamWriter sw=new StreamWriter(fn);
				sw.WriteLine(textBoxDestination.Text);
				sw.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Switching configuration reloads all sender fields from that section; unsaved edits in
		/// them are lost.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RestoreConfig(this.comboBoxSender.Text);
		}

		/// <summary>
		/// Toggles edit mode on the message group. Entering it recolors the tags in the body;
		/// leaving it saves to the working file. Open and Archive are only enabled outside edit
		/// mode.
		/// </summary>
		private void buttonModifMail_Click(object sender, System.EventArgs e)
		{
			this.groupBoxMail.Enabled =! this.groupBoxMail.Enabled;
			EnableModif(this.groupBoxMail.Enabled);
			if(this.groupBoxMail.Enabled) 
			{
				buttonModifMail.Text="Enregistrer";
				ShowTagColors(richTextBoxContent.Text, richTextBoxContent);
			}
			else 
			{
				SaveMailing(CURRENT_EMAILING);
				buttonModifMail.Text="Modifier";
			}
			this.buttonSaveAs.Enabled = !this.groupBoxMail.Enabled;
			this.buttonOpen.Enabled = !this.groupBoxMail.Enabled;
		}

		private void timerStatus_Tick(object sender, System.EventArgs e)
		{
			if(m_Loaded==m_LastLoaded) return;
			labelStatus.Text=m_Loaded.ToString();
			m_LastLoaded=m_Loaded;
		}

		/// <summary>
		/// Moves the caret to the end with an empty selection, so the color applies only to the
		/// appended text, then restores the box's default color for later typing.
		/// </summary>
		public void AppendColorText(RichTextBox box, string text, Color color)
		{
			box.SelectionStart = box.TextLength;
			box.SelectionLength = 0;

			box.SelectionColor = color;
			box.AppendText(text);
			box.SelectionColor = box.ForeColor;
		}


		/// <summary>
		/// Puts back the angle brackets lost in the split in ShowTagColors and splits on double
		/// quotes: odd pieces were inside quotes and are drawn blue with their quotes restored, the
		/// rest red. a href="x" draws &lt;a href= red, "x" blue and &gt; red.
		/// </summary>
		private void ShowQuoteColors(string TX, RichTextBox RTB)
		{
			TX = "<"+TX+">"; // conserver la structure de flux
			// la chaine de caractères passée est un tag
			string[]s=TX.Split('\"');
			for(int i=0;i<s.Length;i++)
			{
				if(i%2==1) AppendColorText(RTB,"\""+s[i]+"\"",Color.Blue);
				else AppendColorText(RTB,s[i],Color.Red);
			}
		}
		private void AppendTag(RichTextBox RTB,string Txt)
		{
			ShowQuoteColors(Txt, RTB);
		}

		private void AppendText(RichTextBox RTB,string Txt)
		{
			AppendColorText(RTB,Txt, Color.Black);
		}

		/// <summary>
		/// Splitting on '&lt;' and '&gt;' puts tag contents at odd indexes: "Hi
		/// &lt;b&gt;you&lt;/b&gt;" gives "Hi ", "b", "you", "/b", "". A stray '&lt;' or '&gt;' in
		/// the text shifts this parity.
		/// </summary>
		private void ShowTagColors(string TX, RichTextBox RTB)
		{
			string[]s=TX.Split('<','>');
			RTB.Text="";
			for(int i=0;i<s.Length;i++)
			{
				if(i%2==1) AppendTag(RTB,s[i]);
				else AppendText(RTB,s[i]);
			}
		}

		/// <summary>
		/// Creates the archive folder if needed, then copies the chosen file over the working file
		/// and reloads. The subject and attachment still come from the Persistant2 entries, not
		/// from the archive.
		/// </summary>
		private void buttonOpen_Click(object sender, System.EventArgs e)
		{
			string ArchivePath = System.Environment.CurrentDirectory + EMAILING_DIR;
			if(!System.IO.Directory.Exists(ArchivePath))
			{

				try
				{
					System.IO.Directory.CreateDirectory(ArchivePath);
				}
				catch{Local.MsgBox("Impossible de créer le répertoire ", "Cannot acces directory",@ArchivePath);}
			}
			
			openFileDialog2.CheckFileExists = true;
			openFileDialog2.Filter = EMAILING_FILTER;
			openFileDialog2.DefaultExt = ".html";
			openFileDialog2.InitialDirectory = ArchivePath;
			openFileDialog2.Title = "Ouvrir eMailing";
			DialogResult result=this.openFileDialog2.ShowDialog();
			if(result==DialogResult.OK)
			{
				System.IO.File.Copy(openFileDialog2.FileName,CURRENT_EMAILING,true);
				RestoreMailing(CURRENT_EMAILING);
			}
		}

		/// <summary>
		/// Copies the working file, which holds the body as last written by SaveMailing.
		/// </summary>
		private void buttonSaveAs_Click(object sender, System.EventArgs e)
		{
			string ArchivePath = System.Environment.CurrentDirectory + EMAILING_DIR;

			saveFileDialog2.Filter =EMAILING_FILTER;
			saveFileDialog2.DefaultExt = ".html";
			saveFileDialog2.InitialDirectory = ArchivePath;
			saveFileDialog2.Title = "Archiver eMailing";
			DialogResult result=this.saveFileDialog2.ShowDialog();
			if(result==DialogResult.OK)
			{
				System.IO.File.Copy(CURRENT_EMAILING,saveFileDialog2.FileName,true);
			}
		}

		/// <summary>
		/// Keeps only the text after the first marker. Given "a@x\r\nb@y" + marker + "\r\nc@z", the
		/// result starts with "\r\nc@z". A marker at position 0 is left in place.
		/// </summary>
		private void buttonPurge_Click(object sender, System.EventArgs e)
		{
			int pos= textBoxDestination.Text.IndexOf(TAG_SENT);
			if(pos>0)
			{
				int lg = this.textBoxDestination.Text.Length;
				int pos2 = pos + TAG_SENT.Length;
				this.textBoxDestination.Text= textBoxDestination.Text.Substring(pos2,lg-pos2);
			}
		}
		void ShowMailingLists(bool val)
		{
			checkBox1.Visible=val;
			checkBox2.Visible=val;
			checkBox3.Visible=val;
			checkBox4.Visible=val;
			checkBox5.Visible=val;
		}
		private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
		{
			ShowMailingLists(checkBoxSelection.Checked);
		}

		/// <summary>
		/// Hides the list check boxes and fills the ten configuration names; the combo already
		/// shows Mailing1, the section restored by the constructor.
		/// </summary>
		private void FormMailing_Load(object sender, System.EventArgs e)
		{
			checkBoxSelection.Checked=false;
			ShowMailingLists(checkBoxSelection.Checked);
			comboBoxSender.Items.AddRange(new object[]{"Mailing1", "Mailing2", "Mailing3", "Mailing4", "Mailing5", "Mailing6", "Mailing7", "Mailing8", "Mailing9", "Mailing10"});
		}

		/// <summary>
		/// Sizes follow the form in fixed pixel offsets; the body box is 400 narrower than its
		/// group, and the edit buttons panel sits 350 from the right edge.
		/// </summary>
		private void F_Mailing_SizeChanged(object sender, EventArgs e)
		{
			tabControl1.Width=this.Width-100;
			tabControl1.Height=this.Height-100;
			tabPagePrepare.Width=this.Width-150;
			tabPagePrepare.Height=this.Height-150;
			groupBoxMail.Width=this.Width-200;
			groupBoxMail.Height=this.Height-150;
			richTextBoxContent.Width = groupBoxMail.Width-400;
			richTextBoxContent.Height = groupBoxMail.Height - 150;
			panelEditButtons.Location = new Point(this.Width - 350, 50);
		}

		/// <summary>
		/// Builds a development environment path under the 32-bit Program Files folder and asks
		/// Tools.Launcher to open the working file Mailing.html with it.
		/// </summary>
		private void buttonVisualStudio_Click(object sender, EventArgs e)
		{
			string pgm64 = System.Environment.ExpandEnvironmentVariables("%ProgramFiles(x86)%");
			string fulldir=pgm64 + "\\Microsoft Visual Studio\\2019\\Community\\Common7\\IDE\\devenv.exe";
			Tools.Launcher(fulldir, "Mailing.html");

		}

		#region Code généré par le Concepteur Windows Form

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: both the sender and message groups start disabled, the recipient list
		/// box and HTML check box start hidden, and timer1's 1500 ms interval is replaced by
		/// StartStop.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Mailing));
			this.buttonQuit = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.buttonEnvoyer = new System.Windows.Forms.Button();
			this.labelCounter = new System.Windows.Forms.Label();
			this.buttonClearLog = new System.Windows.Forms.Button();
			this.buttonSaveLog = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageConfig = new System.Windows.Forms.TabPage();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBoxSender = new System.Windows.Forms.ComboBox();
			this.buttonModifConfig = new System.Windows.Forms.Button();
			this.groupBoxConfig = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBoxPeriod = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxPassWord = new System.Windows.Forms.TextBox();
			this.textBoxMaxSend = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxPort = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxSMTP = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxFrom = new System.Windows.Forms.TextBox();
			this.tabPagePrepare = new System.Windows.Forms.TabPage();
			this.panelEditButtons = new System.Windows.Forms.Panel();
			this.buttonVisualStudio = new System.Windows.Forms.Button();
			this.buttonPreview = new System.Windows.Forms.Button();
			this.buttonSaveAs = new System.Windows.Forms.Button();
			this.buttonModifMail = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.groupBoxMail = new System.Windows.Forms.GroupBox();
			this.richTextBoxContent = new System.Windows.Forms.RichTextBox();
			this.buttonAttach = new System.Windows.Forms.Button();
			this.checkBoxHTML = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxDocument = new System.Windows.Forms.TextBox();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tabPageDest = new System.Windows.Forms.TabPage();
			this.groupBoxDestinataires = new System.Windows.Forms.GroupBox();
			this.checkBoxSelection = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.buttonPurge = new System.Windows.Forms.Button();
			this.labelStatus = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonExtract = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();
			this.textBoxDestination = new System.Windows.Forms.TextBox();
			this.listBoxDestination = new System.Windows.Forms.ListBox();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.tabPageSend = new System.Windows.Forms.TabPage();
			this.timerStatus = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
			this.groupBox4.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageConfig.SuspendLayout();
			this.groupBoxConfig.SuspendLayout();
			this.tabPagePrepare.SuspendLayout();
			this.panelEditButtons.SuspendLayout();
			this.groupBoxMail.SuspendLayout();
			this.tabPageDest.SuspendLayout();
			this.groupBoxDestinataires.SuspendLayout();
			this.tabPageSend.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonQuit
			// 
			this.buttonQuit.Location = new System.Drawing.Point(799, 407);
			this.buttonQuit.Name = "buttonQuit";
			this.buttonQuit.Size = new System.Drawing.Size(111, 41);
			this.buttonQuit.TabIndex = 56;
			this.buttonQuit.Text = "Quitter";
			this.buttonQuit.UseVisualStyleBackColor = true;
			this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.buttonEnvoyer);
			this.groupBox4.Controls.Add(this.labelCounter);
			this.groupBox4.Controls.Add(this.buttonClearLog);
			this.groupBox4.Controls.Add(this.buttonSaveLog);
			this.groupBox4.Controls.Add(this.listBox1);
			this.groupBox4.Location = new System.Drawing.Point(3, 3);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(858, 341);
			this.groupBox4.TabIndex = 57;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Execution";
			// 
			// buttonEnvoyer
			// 
			this.buttonEnvoyer.Location = new System.Drawing.Point(665, 141);
			this.buttonEnvoyer.Name = "buttonEnvoyer";
			this.buttonEnvoyer.Size = new System.Drawing.Size(116, 46);
			this.buttonEnvoyer.TabIndex = 61;
			this.buttonEnvoyer.Text = "Envoyer";
			this.buttonEnvoyer.UseVisualStyleBackColor = true;
			this.buttonEnvoyer.Click += new System.EventHandler(this.buttonEnvoyer_Click);
			// 
			// labelCounter
			// 
			this.labelCounter.AutoSize = true;
			this.labelCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelCounter.Location = new System.Drawing.Point(672, 25);
			this.labelCounter.Name = "labelCounter";
			this.labelCounter.Size = new System.Drawing.Size(20, 24);
			this.labelCounter.TabIndex = 60;
			this.labelCounter.Text = "0";
			// 
			// buttonClearLog
			// 
			this.buttonClearLog.Location = new System.Drawing.Point(665, 247);
			this.buttonClearLog.Name = "buttonClearLog";
			this.buttonClearLog.Size = new System.Drawing.Size(116, 49);
			this.buttonClearLog.TabIndex = 59;
			this.buttonClearLog.Text = "Effacer";
			this.buttonClearLog.UseVisualStyleBackColor = true;
			this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
			// 
			// buttonSaveLog
			// 
			this.buttonSaveLog.Location = new System.Drawing.Point(665, 193);
			this.buttonSaveLog.Name = "buttonSaveLog";
			this.buttonSaveLog.Size = new System.Drawing.Size(116, 48);
			this.buttonSaveLog.TabIndex = 58;
			this.buttonSaveLog.Text = "Enregistrer";
			this.buttonSaveLog.UseVisualStyleBackColor = true;
			this.buttonSaveLog.Click += new System.EventHandler(this.buttonSaveLog_Click);
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.HorizontalScrollbar = true;
			this.listBox1.Location = new System.Drawing.Point(6, 19);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(636, 303);
			this.listBox1.TabIndex = 0;
			// 
			// timer1
			// 
			this.timer1.Interval = 1500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageConfig);
			this.tabControl1.Controls.Add(this.tabPagePrepare);
			this.tabControl1.Controls.Add(this.tabPageDest);
			this.tabControl1.Controls.Add(this.tabPageSend);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(898, 393);
			this.tabControl1.TabIndex = 59;
			// 
			// tabPageConfig
			// 
			this.tabPageConfig.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageConfig.Controls.Add(this.label9);
			this.tabPageConfig.Controls.Add(this.comboBoxSender);
			this.tabPageConfig.Controls.Add(this.buttonModifConfig);
			this.tabPageConfig.Controls.Add(this.groupBoxConfig);
			this.tabPageConfig.Location = new System.Drawing.Point(4, 22);
			this.tabPageConfig.Name = "tabPageConfig";
			this.tabPageConfig.Size = new System.Drawing.Size(890, 367);
			this.tabPageConfig.TabIndex = 2;
			this.tabPageConfig.Text = "Configurer";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(695, 31);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(69, 13);
			this.label9.TabIndex = 63;
			this.label9.Text = "Configuration";
			// 
			// comboBoxSender
			// 
			this.comboBoxSender.FormattingEnabled = true;
			this.comboBoxSender.Location = new System.Drawing.Point(695, 58);
			this.comboBoxSender.Name = "comboBoxSender";
			this.comboBoxSender.Size = new System.Drawing.Size(97, 21);
			this.comboBoxSender.TabIndex = 62;
			this.comboBoxSender.Text = "Mailing1";
			this.comboBoxSender.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// buttonModifConfig
			// 
			this.buttonModifConfig.Location = new System.Drawing.Point(695, 89);
			this.buttonModifConfig.Name = "buttonModifConfig";
			this.buttonModifConfig.Size = new System.Drawing.Size(97, 42);
			this.buttonModifConfig.TabIndex = 61;
			this.buttonModifConfig.Text = "Modifier";
			this.buttonModifConfig.UseVisualStyleBackColor = true;
			this.buttonModifConfig.Click += new System.EventHandler(this.buttonModifConfig_Click);
			// 
			// groupBoxConfig
			// 
			this.groupBoxConfig.Controls.Add(this.label11);
			this.groupBoxConfig.Controls.Add(this.textBoxPeriod);
			this.groupBoxConfig.Controls.Add(this.label10);
			this.groupBoxConfig.Controls.Add(this.label8);
			this.groupBoxConfig.Controls.Add(this.textBoxPassWord);
			this.groupBoxConfig.Controls.Add(this.textBoxMaxSend);
			this.groupBoxConfig.Controls.Add(this.label4);
			this.groupBoxConfig.Controls.Add(this.textBoxPort);
			this.groupBoxConfig.Controls.Add(this.label2);
			this.groupBoxConfig.Controls.Add(this.textBoxSMTP);
			this.groupBoxConfig.Controls.Add(this.label1);
			this.groupBoxConfig.Controls.Add(this.label3);
			this.groupBoxConfig.Controls.Add(this.textBoxFrom);
			this.groupBoxConfig.Enabled = false;
			this.groupBoxConfig.Location = new System.Drawing.Point(3, 12);
			this.groupBoxConfig.Name = "groupBoxConfig";
			this.groupBoxConfig.Size = new System.Drawing.Size(661, 288);
			this.groupBoxConfig.TabIndex = 59;
			this.groupBoxConfig.TabStop = false;
			this.groupBoxConfig.Text = "Expéditeur";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(202, 146);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(55, 13);
			this.label11.TabIndex = 55;
			this.label11.Text = "Secondes";
			// 
			// textBoxPeriod
			// 
			this.textBoxPeriod.Location = new System.Drawing.Point(109, 143);
			this.textBoxPeriod.Name = "textBoxPeriod";
			this.textBoxPeriod.Size = new System.Drawing.Size(72, 20);
			this.textBoxPeriod.TabIndex = 53;
			this.textBoxPeriod.Text = "1";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(23, 145);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 13);
			this.label10.TabIndex = 54;
			this.label10.Text = "Période d'envoi";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(23, 218);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(71, 13);
			this.label8.TabIndex = 52;
			this.label8.Text = "Mot de passe";
			// 
			// textBoxPassWord
			// 
			this.textBoxPassWord.Location = new System.Drawing.Point(109, 215);
			this.textBoxPassWord.Name = "textBoxPassWord";
			this.textBoxPassWord.Size = new System.Drawing.Size(174, 20);
			this.textBoxPassWord.TabIndex = 51;
			// 
			// textBoxMaxSend
			// 
			this.textBoxMaxSend.Location = new System.Drawing.Point(109, 109);
			this.textBoxMaxSend.Name = "textBoxMaxSend";
			this.textBoxMaxSend.Size = new System.Drawing.Size(72, 20);
			this.textBoxMaxSend.TabIndex = 49;
			this.textBoxMaxSend.Text = "90";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(25, 111);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(61, 13);
			this.label4.TabIndex = 50;
			this.label4.Text = "Max envois";
			// 
			// textBoxPort
			// 
			this.textBoxPort.Location = new System.Drawing.Point(109, 74);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(72, 20);
			this.textBoxPort.TabIndex = 41;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(26, 13);
			this.label2.TabIndex = 47;
			this.label2.Text = "Port";
			// 
			// textBoxSMTP
			// 
			this.textBoxSMTP.Location = new System.Drawing.Point(109, 37);
			this.textBoxSMTP.Name = "textBoxSMTP";
			this.textBoxSMTP.Size = new System.Drawing.Size(234, 20);
			this.textBoxSMTP.TabIndex = 40;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 13);
			this.label1.TabIndex = 46;
			this.label1.Text = "Serveur SMTP";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 179);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 13);
			this.label3.TabIndex = 48;
			this.label3.Text = "Adresse mail";
			// 
			// textBoxFrom
			// 
			this.textBoxFrom.Location = new System.Drawing.Point(109, 174);
			this.textBoxFrom.Name = "textBoxFrom";
			this.textBoxFrom.Size = new System.Drawing.Size(234, 20);
			this.textBoxFrom.TabIndex = 42;
			// 
			// tabPagePrepare
			// 
			this.tabPagePrepare.BackColor = System.Drawing.SystemColors.Control;
			this.tabPagePrepare.Controls.Add(this.panelEditButtons);
			this.tabPagePrepare.Controls.Add(this.groupBoxMail);
			this.tabPagePrepare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tabPagePrepare.Location = new System.Drawing.Point(4, 22);
			this.tabPagePrepare.Name = "tabPagePrepare";
			this.tabPagePrepare.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePrepare.Size = new System.Drawing.Size(890, 367);
			this.tabPagePrepare.TabIndex = 0;
			this.tabPagePrepare.Text = "Préparer";
			// 
			// panelEditButtons
			// 
			this.panelEditButtons.Controls.Add(this.buttonVisualStudio);
			this.panelEditButtons.Controls.Add(this.buttonPreview);
			this.panelEditButtons.Controls.Add(this.buttonSaveAs);
			this.panelEditButtons.Controls.Add(this.buttonModifMail);
			this.panelEditButtons.Controls.Add(this.buttonOpen);
			this.panelEditButtons.Location = new System.Drawing.Point(747, 24);
			this.panelEditButtons.Name = "panelEditButtons";
			this.panelEditButtons.Size = new System.Drawing.Size(123, 313);
			this.panelEditButtons.TabIndex = 74;
			// 
			// buttonVisualStudio
			// 
			this.buttonVisualStudio.Location = new System.Drawing.Point(3, 100);
			this.buttonVisualStudio.Name = "buttonVisualStudio";
			this.buttonVisualStudio.Size = new System.Drawing.Size(104, 44);
			this.buttonVisualStudio.TabIndex = 74;
			this.buttonVisualStudio.Text = "Visual Studio";
			this.buttonVisualStudio.UseVisualStyleBackColor = true;
			this.buttonVisualStudio.Click += new System.EventHandler(this.buttonVisualStudio_Click);
			// 
			// buttonPreview
			// 
			this.buttonPreview.Location = new System.Drawing.Point(3, 3);
			this.buttonPreview.Name = "buttonPreview";
			this.buttonPreview.Size = new System.Drawing.Size(104, 44);
			this.buttonPreview.TabIndex = 70;
			this.buttonPreview.Text = "Aperçu HTML";
			this.buttonPreview.UseVisualStyleBackColor = true;
			this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click_1);
			// 
			// buttonSaveAs
			// 
			this.buttonSaveAs.Location = new System.Drawing.Point(3, 200);
			this.buttonSaveAs.Name = "buttonSaveAs";
			this.buttonSaveAs.Size = new System.Drawing.Size(104, 44);
			this.buttonSaveAs.TabIndex = 73;
			this.buttonSaveAs.Text = "Archiver";
			this.buttonSaveAs.UseVisualStyleBackColor = true;
			this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
			// 
			// buttonModifMail
			// 
			this.buttonModifMail.Location = new System.Drawing.Point(3, 53);
			this.buttonModifMail.Name = "buttonModifMail";
			this.buttonModifMail.Size = new System.Drawing.Size(104, 44);
			this.buttonModifMail.TabIndex = 71;
			this.buttonModifMail.Text = "Modifier";
			this.buttonModifMail.UseVisualStyleBackColor = true;
			this.buttonModifMail.Click += new System.EventHandler(this.buttonModifMail_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Location = new System.Drawing.Point(3, 150);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(104, 44);
			this.buttonOpen.TabIndex = 72;
			this.buttonOpen.Text = "Ouvrir";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// groupBoxMail
			// 
			this.groupBoxMail.Controls.Add(this.richTextBoxContent);
			this.groupBoxMail.Controls.Add(this.buttonAttach);
			this.groupBoxMail.Controls.Add(this.checkBoxHTML);
			this.groupBoxMail.Controls.Add(this.label5);
			this.groupBoxMail.Controls.Add(this.textBoxDocument);
			this.groupBoxMail.Controls.Add(this.textBoxTitle);
			this.groupBoxMail.Controls.Add(this.label7);
			this.groupBoxMail.Controls.Add(this.label6);
			this.groupBoxMail.Enabled = false;
			this.groupBoxMail.Location = new System.Drawing.Point(3, 6);
			this.groupBoxMail.Name = "groupBoxMail";
			this.groupBoxMail.Size = new System.Drawing.Size(676, 398);
			this.groupBoxMail.TabIndex = 55;
			this.groupBoxMail.TabStop = false;
			this.groupBoxMail.Text = "Contenu";
			// 
			// richTextBoxContent
			// 
			this.richTextBoxContent.Location = new System.Drawing.Point(27, 131);
			this.richTextBoxContent.Name = "richTextBoxContent";
			this.richTextBoxContent.Size = new System.Drawing.Size(629, 215);
			this.richTextBoxContent.TabIndex = 69;
			this.richTextBoxContent.Text = "";
			// 
			// buttonAttach
			// 
			this.buttonAttach.Location = new System.Drawing.Point(565, 63);
			this.buttonAttach.Name = "buttonAttach";
			this.buttonAttach.Size = new System.Drawing.Size(102, 41);
			this.buttonAttach.TabIndex = 67;
			this.buttonAttach.Text = "Attacher";
			this.buttonAttach.UseVisualStyleBackColor = true;
			this.buttonAttach.Click += new System.EventHandler(this.buttonAttach_Click_1);
			// 
			// checkBoxHTML
			// 
			this.checkBoxHTML.AutoSize = true;
			this.checkBoxHTML.Location = new System.Drawing.Point(565, 33);
			this.checkBoxHTML.Name = "checkBoxHTML";
			this.checkBoxHTML.Size = new System.Drawing.Size(91, 17);
			this.checkBoxHTML.TabIndex = 68;
			this.checkBoxHTML.Text = "Format HTML";
			this.checkBoxHTML.UseVisualStyleBackColor = true;
			this.checkBoxHTML.Visible = false;
			this.checkBoxHTML.CheckedChanged += new System.EventHandler(this.checkBoxHTML_CheckedChanged_1);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(22, 99);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 13);
			this.label5.TabIndex = 63;
			this.label5.Text = "Texte";
			// 
			// textBoxDocument
			// 
			this.textBoxDocument.Location = new System.Drawing.Point(25, 74);
			this.textBoxDocument.Name = "textBoxDocument";
			this.textBoxDocument.Size = new System.Drawing.Size(503, 20);
			this.textBoxDocument.TabIndex = 66;
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.Location = new System.Drawing.Point(25, 33);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(503, 20);
			this.textBoxTitle.TabIndex = 61;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(22, 57);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 13);
			this.label7.TabIndex = 65;
			this.label7.Text = "Document";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(24, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 13);
			this.label6.TabIndex = 64;
			this.label6.Text = "Objet";
			// 
			// tabPageDest
			// 
			this.tabPageDest.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDest.Controls.Add(this.groupBoxDestinataires);
			this.tabPageDest.Location = new System.Drawing.Point(4, 22);
			this.tabPageDest.Name = "tabPageDest";
			this.tabPageDest.Size = new System.Drawing.Size(890, 367);
			this.tabPageDest.TabIndex = 3;
			this.tabPageDest.Text = "Destinataires";
			// 
			// groupBoxDestinataires
			// 
			this.groupBoxDestinataires.Controls.Add(this.checkBoxSelection);
			this.groupBoxDestinataires.Controls.Add(this.checkBox5);
			this.groupBoxDestinataires.Controls.Add(this.checkBox4);
			this.groupBoxDestinataires.Controls.Add(this.checkBox3);
			this.groupBoxDestinataires.Controls.Add(this.checkBox2);
			this.groupBoxDestinataires.Controls.Add(this.checkBox1);
			this.groupBoxDestinataires.Controls.Add(this.buttonPurge);
			this.groupBoxDestinataires.Controls.Add(this.labelStatus);
			this.groupBoxDestinataires.Controls.Add(this.buttonSave);
			this.groupBoxDestinataires.Controls.Add(this.buttonExtract);
			this.groupBoxDestinataires.Controls.Add(this.buttonClear);
			this.groupBoxDestinataires.Controls.Add(this.textBoxDestination);
			this.groupBoxDestinataires.Controls.Add(this.listBoxDestination);
			this.groupBoxDestinataires.Controls.Add(this.buttonLoad);
			this.groupBoxDestinataires.Location = new System.Drawing.Point(3, 3);
			this.groupBoxDestinataires.Name = "groupBoxDestinataires";
			this.groupBoxDestinataires.Size = new System.Drawing.Size(833, 364);
			this.groupBoxDestinataires.TabIndex = 54;
			this.groupBoxDestinataires.TabStop = false;
			this.groupBoxDestinataires.Text = "Destinataires";
			// 
			// checkBoxSelection
			// 
			this.checkBoxSelection.AutoSize = true;
			this.checkBoxSelection.Location = new System.Drawing.Point(27, 19);
			this.checkBoxSelection.Name = "checkBoxSelection";
			this.checkBoxSelection.Size = new System.Drawing.Size(121, 17);
			this.checkBoxSelection.TabIndex = 74;
			this.checkBoxSelection.Text = "Listes de distribution";
			this.checkBoxSelection.UseVisualStyleBackColor = true;
			this.checkBoxSelection.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new System.Drawing.Point(320, 19);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(33, 17);
			this.checkBox5.TabIndex = 73;
			this.checkBox5.Text = "E";
			this.checkBox5.UseVisualStyleBackColor = true;
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(281, 19);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(34, 17);
			this.checkBox4.TabIndex = 72;
			this.checkBox4.Text = "D";
			this.checkBox4.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(242, 19);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(33, 17);
			this.checkBox3.TabIndex = 71;
			this.checkBox3.Text = "C";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(203, 19);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(33, 17);
			this.checkBox2.TabIndex = 70;
			this.checkBox2.Text = "B";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(164, 19);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(33, 17);
			this.checkBox1.TabIndex = 68;
			this.checkBox1.Text = "A";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// buttonPurge
			// 
			this.buttonPurge.Location = new System.Drawing.Point(665, 200);
			this.buttonPurge.Name = "buttonPurge";
			this.buttonPurge.Size = new System.Drawing.Size(116, 45);
			this.buttonPurge.TabIndex = 67;
			this.buttonPurge.Text = "Purger";
			this.buttonPurge.UseVisualStyleBackColor = true;
			this.buttonPurge.Click += new System.EventHandler(this.buttonPurge_Click);
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new System.Drawing.Point(663, 87);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(26, 13);
			this.labelStatus.TabIndex = 66;
			this.labelStatus.Text = "Prêt";
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(665, 250);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(116, 45);
			this.buttonSave.TabIndex = 65;
			this.buttonSave.Text = "Enregistrer";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonExtract
			// 
			this.buttonExtract.Location = new System.Drawing.Point(665, 103);
			this.buttonExtract.Name = "buttonExtract";
			this.buttonExtract.Size = new System.Drawing.Size(116, 45);
			this.buttonExtract.TabIndex = 64;
			this.buttonExtract.Text = "Créer la liste";
			this.buttonExtract.UseVisualStyleBackColor = true;
			this.buttonExtract.Click += new System.EventHandler(this.buttonExtract_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(665, 301);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(116, 47);
			this.buttonClear.TabIndex = 63;
			this.buttonClear.Text = "Effacer";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// textBoxDestination
			// 
			this.textBoxDestination.Location = new System.Drawing.Point(6, 42);
			this.textBoxDestination.Multiline = true;
			this.textBoxDestination.Name = "textBoxDestination";
			this.textBoxDestination.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxDestination.Size = new System.Drawing.Size(636, 307);
			this.textBoxDestination.TabIndex = 62;
			// 
			// listBoxDestination
			// 
			this.listBoxDestination.FormattingEnabled = true;
			this.listBoxDestination.Location = new System.Drawing.Point(665, 42);
			this.listBoxDestination.Name = "listBoxDestination";
			this.listBoxDestination.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxDestination.Size = new System.Drawing.Size(116, 43);
			this.listBoxDestination.TabIndex = 50;
			this.listBoxDestination.Visible = false;
			// 
			// buttonLoad
			// 
			this.buttonLoad.Location = new System.Drawing.Point(665, 151);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(116, 45);
			this.buttonLoad.TabIndex = 61;
			this.buttonLoad.Text = "Charger";
			this.buttonLoad.UseVisualStyleBackColor = true;
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// tabPageSend
			// 
			this.tabPageSend.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageSend.Controls.Add(this.groupBox4);
			this.tabPageSend.Location = new System.Drawing.Point(4, 22);
			this.tabPageSend.Name = "tabPageSend";
			this.tabPageSend.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSend.Size = new System.Drawing.Size(890, 367);
			this.tabPageSend.TabIndex = 1;
			this.tabPageSend.Text = "Envoyer";
			// 
			// timerStatus
			// 
			this.timerStatus.Interval = 1000;
			this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
			// 
			// openFileDialog2
			// 
			this.openFileDialog2.FileName = "openFileDialog2";
			// 
			// F_Mailing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(974, 484);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonQuit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(852, 482);
			this.Name = "F_Mailing";
			this.Text = "Mailing";
			this.Load += new System.EventHandler(this.FormMailing_Load);
			this.SizeChanged += new System.EventHandler(this.F_Mailing_SizeChanged);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPageConfig.ResumeLayout(false);
			this.tabPageConfig.PerformLayout();
			this.groupBoxConfig.ResumeLayout(false);
			this.groupBoxConfig.PerformLayout();
			this.tabPagePrepare.ResumeLayout(false);
			this.panelEditButtons.ResumeLayout(false);
			this.groupBoxMail.ResumeLayout(false);
			this.groupBoxMail.PerformLayout();
			this.tabPageDest.ResumeLayout(false);
			this.groupBoxDestinataires.ResumeLayout(false);
			this.groupBoxDestinataires.PerformLayout();
			this.tabPageSend.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Carries one message from Send to SendMail; m_Attached may hold several paths separated
		/// by ';'.
		/// </summary>
		public class MailClass
		{
			public string m_Address;
			public string m_Object;
			public string m_Text;
			public string m_Title;
			public string m_From;
			public string m_Attached;
			public bool m_Html;

			public MailClass()
			{
			}
		}
	}
}
