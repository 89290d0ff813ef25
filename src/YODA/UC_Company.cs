/*
 * Shows the company table in a grid and handles searching, opening, creating and deleting company
 * records from it. The constructor reads the ini settings and the connection string. The Load
 * handler then restores the search histories, renames and lines up the filter buttons, builds
 * three colour columns and runs the first RefreshFromDB. Every search, refresh and deletion ends
 * by passing a SQL string to RefreshFromDB, which binds a newly loaded DataTable to
 * bindingSource1, so the grid's columns follow whatever the query returns. m_LastLoadRequest and
 * m_DefaultLoadRequest hold the queries rerun after dialogs and deletions, and m_Loading blocks
 * combo searches while Load runs.
 */
using ELMERIA;
using FendatraLib;
using FendatraSQL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using YodaLib;


namespace YODA
{
	public partial class UC_Company : FendatraLib.UC_Mother
	{
		private const int MAX_PRODUCTS_FREE = 50;
		private const int MAX_PRODUCTS_USER = 200;
		/// <summary>
		/// Maps a cell's leading digit, or its UInt32 value, to one of ten background colours for
		/// one grid column. The palette is read from the ini section named after the column.
		/// </summary>
		public class CColorColumn
		{
			/// <summary>
			/// Parses each entry with ColorTranslator.FromHtml into slots 0, 1, 2 and so on. A null
			/// list leaves the built-in palette untouched.
			/// </summary>
			public void SetColors(List <string> Cols)
			{
				int i = 0;

				if (Cols == null) return;

				foreach ( string s in Cols)
				{
					try
					{
						// The slot index is taken and incremented before FromHtml runs. If one
						// entry throws, that slot keeps its built-in colour and the following
						// entries still land in their own slots.
						m_Colors[i++] = System.Drawing.ColorTranslator.FromHtml(s);
					}
					catch
					{
						// A bad entry is only reported, so the loop goes on with the remaining
						// entries.
						System.Windows.Forms.MessageBox.Show("Couleur de "+m_Name+ "incorrecte : "+s);
					}
				}
			}

			/// <summary>
			/// Doubles as the ini section name in loadColor and as the name shown in the bad-colour
			/// message.
			/// </summary>
			private string m_Name = "";
			private int m_Num = 0;
			/// <summary>
			/// Built-in palette of ten slots indexed by the digit 0 to 9. Slot 0 is never returned
			/// by GetCellColor or GetTextColor, because a digit of 0 yields White instead.
			/// </summary>
			private Color[] m_Colors = new Color[] {Color.Azure, Color.Aqua,Color.LightSkyBlue ,Color.LightSeaGreen, Color.Plum, Color.MediumOrchid,Color.Orchid ,Color.Yellow,Color.MistyRose,Color.Orange};
			private List <string> Colors = new List <string>();
			public CColorColumn(string Name,int Num)
			{
				m_Name = Name;
				m_Num = Num;


			}
			/// <summary>
			/// Reads keys "0" to "9" from the section m_Name, each with its own default string, in
			/// that order. The ten results are then handed to SetColors, so key n ends up in
			/// palette slot n.
			/// </summary>
			public void loadColor()
			{
				string Default = "0xffffff";
				string COLOR = Default;

				COLOR = CConfigYODA.GetValue(m_Name, "0", Default);
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "1", "0xd0edff");
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "2", "0xb0b0ff");
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "3", "0x9090ff");
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "4", "0x8050ff");
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "5", "0x9030ef");
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "6", "0xA010d0");
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "7", "0xB000c0");
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "8", "0x00FF00");
				Colors.Add(COLOR);
				COLOR = CConfigYODA.GetValue(m_Name, "9", "0xF0FF00");
				Colors.Add(COLOR);
				SetColors(Colors);
			}

			/// <summary>
			/// Only the first character counts. For example, "7 ..." gives 7 and "12" gives 1. An
			/// empty string or a non-digit first character gives 0, which callers treat as
			/// uncoloured.
			/// </summary>
			static int GetColorNum(string str)
			{
				if (str.Length == 0)
				{
					return 0;
				}
				switch (str[0])
				{
					case '0':
						return 0;
					case '1':
						return 1;
					case '2':
						return 2;
					case '3':
						return 3;
					case '4':
						return 4;
					case '5':
						return 5;
					case '6':
						return 6;
					case '7':
						return 7;
					case '8':
						return 8;
					case '9':
						return 9;
				}
				return 0;
			}
			/// <summary>
			/// Reads the cell at column x and row y. A string value is turned into its leading
			/// digit, and a UInt32 value is used as the number itself. Any other type, including a
			/// null value, gives 0.
			/// </summary>
			static public int GetCellColoredNum(DataGridView DGV, int x, int y)
			{
				DataGridViewCell c = DGV.Rows[y].Cells[x];
				if (c != null)
				{
					if (c.Value is string)
					{
						return GetColorNum((string)c.Value);
					}
					if (c.Value is UInt32)
					{
						return (int)(uint)c.Value;
					}
				}
				return 0;
			}

			/// <summary>
			/// Returns the palette entry for the cell's number, or White when that number is 0. The
			/// CellPainting handler treats White as leaving the grid's own style in place.
			/// </summary>
			public Color GetCellColor(DataGridView DGV, int x, int y)
			{
				int n = GetCellColoredNum(DGV, x, y);
				if (n != 0)
				{
					Color c = m_Colors[n];
					return c;
				}
				return Color.White;
			}

			/// <summary>
			/// Same lookup as GetCellColor, but applied to a text that is already at hand.
			/// </summary>
			public Color GetTextColor(string txt)
			{
				int n = GetColorNum(txt);
				if (n != 0)
				{
					Color c = m_Colors[n];
					return c;
				}
				return Color.White;
			}
		}
		/// <summary>
		/// Created in the Load handler only after the constructor has shifted the column indexes,
		/// so each one holds the final index.
		/// </summary>
		private CColorColumn m_StatusColumn;
		private CColorColumn m_CaColumn;
		private CColorColumn m_EffectifColumn;
	/// <summary>
	/// Both names are passed to the help window, and INI_FILE is also opened by the constructor and
	/// by the session in RefreshFromDB.
	/// </summary>
	private string DB_FILE = "gsm.mdb";
	private string INI_FILE = "gsm.ini";
	private LibSQL_YODA m_GP = new LibSQL_YODA();
	/// <summary>
	/// Static, so the connection check in CheckConnection runs once for all instances of this
	/// control in the process.
	/// </summary>
	private static bool ConnectionChecked = false;
		/// <summary>
		/// Gets " ORDER BY nom ASC" or " ORDER BY id DESC" appended in the constructor, but only
		/// when the ini file opened with result 0.
		/// </summary>
		private string m_DefaultLoadRequest = "select * from t_societes";
		/// <summary>
		/// Rerun after the tools, request and multi-delete actions. Only the ID, company-name and
		/// group searches and CreateCompany overwrite it.
		/// </summary>
		private string m_LastLoadRequest = "select * from t_societes";
		public bool m_French = true;
		bool abort = false;
		bool m_FastExit = false;
		bool m_Verbose =  false;

		/// <summary>
		/// When set from the ALPHA ini key, both the default query and the query run after a
		/// creation are ordered by name rather than by descending id.
		/// </summary>
		bool m_Alpha = false;

		/// <summary>
		/// Grid column indexes of the three coloured columns. The constructor adds one to each when
		/// the group column is on, and CellPainting compares against them.
		/// </summary>
		int COLUMN_CA = 4;
		int COLUMN_EFFECTIF = 5;
		int COLUMN_STATUS = 6; 

		Size m_InitialWindow = new Size(0,0);
		Size m_BigWindow = new Size(0,0);

		/// <summary>
		/// True only while the Load handler runs, and Search2 returns at once while it is set.
		/// </summary>
		bool m_Loading = false;

		/// <summary>
		/// Filled with 14 configured header names in Load and used by RenameButton. The remaining
		/// slots stay null, and RenameButton skips null entries.
		/// </summary>
		string[] m_ColumnHeader = new string[20];
		bool m_DebugMode = false;
		/// <summary>
		/// Makes RefreshFromDB apply the configured button texts and lock column 0 only on its
		/// first successful load.
		/// </summary>
		bool m_FirstDisplay = true;
	private const int WINDOW_X = 1072;
	private const int WINDOW_Y = 610;
	/// <summary>
	/// Relative paths, so they resolve against the current working directory. Each file keeps the
	/// history of one search combo between runs.
	/// </summary>
	private const string COMBO_FILE_COMPANY = ".\\TEMP\\Combo1.txt";
	private const string COMBO_FILE_CONTACT = ".\\TEMP\\Combo2.txt";
	private const string COMBO_FILE_ACTION = ".\\TEMP\\Combo3.txt";
	private const string COMBO_FILE_ACTIVITE = ".\\TEMP\\Combo4.txt";
	private const string COMBO_FILE_STATUS = ".\\TEMP\\Combo5.txt";
	private const string COMBO_FILE_MAIL = ".\\TEMP\\Combo6.txt";
	private const string COMBO_FILE_COUNTRY = ".\\TEMP\\Combo7.txt";
	private const string COMBO_FILE_CA = ".\\TEMP\\Combo8.txt";
	private const string COMBO_FILE_EFFECTIF = ".\\TEMP\\Combo9.txt";
	private const string FILE_NAME = ".\\societes.txt";
		/// <summary>
		/// Horizontal gap in pixels that MoveXControl leaves after each button and combo pair.
		/// </summary>
		int X_SPACE = 8;

		/// <summary>
		/// The ini file must be opened before any setting is read. The connection string falls back
		/// to the built-in value when the DIVERS section has no Connection key.
		/// </summary>
		public UC_Company()
		{
			InitializeComponent();
			m_InitialWindow = Size;
			if (CConfigYODA.DEBUG) MessageBox.Show("Initial Windows X = " + m_InitialWindow.Width.ToString() + " Y = " + m_InitialWindow.Height.ToString());

			if (m_DebugMode) CLog.Trace("Open " + INI_FILE);
			DGV1.DataSource = bindingSource1;
			int Result = CConfigYODA.Open(INI_FILE);
			if (m_DebugMode) CLog.Trace(INI_FILE + " OK");

			if (m_DebugMode) CLog.Trace("Get Connection");
			string Connection = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=GSM.mdb";
			Connection = CConfigYODA.GetValue("DIVERS", "Connection", Connection);
			m_GP.SetConnexionString(Connection);

			if (m_DebugMode) CLog.Trace("Start");
			Text = " YODA (C) Fendatra 2020 - v " + CConfigYODA.VERSION;

			// Ordering and the column shift are applied only when the ini file opened with result
			// 0. Otherwise the default query stays unordered and the colour indexes keep their
			// base values.
			if (Result == 0)
			{
				string Entity = CConfigYODA.GetValue("YODA", "ENTITE");
				m_Alpha = CConfigYODA.GetBoolValue("YODA", "ALPHA", 0);
				if (m_Alpha) m_DefaultLoadRequest += " ORDER BY nom ASC";
				else m_DefaultLoadRequest += " ORDER BY id DESC";

				if (CConfigYODA.Groupe)
				{
					// These indices belong to this instance, so the shift is made once per
					// control. The CColorColumn objects built in Load and the CellPainting handler
					// both read the shifted values.
					COLUMN_CA++;
					COLUMN_EFFECTIF++;
					COLUMN_STATUS++;
				}
			}
			m_FastExit = CConfigYODA.GetBoolValue("YODA", "Exit", 0);
			m_Verbose = CConfigYODA.GetBoolValue("YODA", "VERBOSE", 0);
		}

		private void EditHelp()
		{
			FendatraHelp h = new FendatraHelp();
			h.SetFrenchTexts(Local.IsFrench());

			h.Set("yoda.pdf", "http://www.product-help.example", DB_FILE,INI_FILE);
			h.SetColors(BackColor, buttonHelp.BackColor);
			h.SetMajFile("YODA_MAJ.zip", "update_yoda.bat");
			h.Show();
		}
		/// <summary>
		/// Holding Ctrl shows the current connection string instead of the help window.
		/// </summary>
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control) MessageBox.Show(m_GP.GetConnexionString());
				else EditHelp();
		}

		/// <summary>
		/// Passes the text of column 1 of the selected row as the argument to the program named by
		/// the APPLICATION ini key. Nothing runs when that key is not a valid string, and a start
		/// failure is reported in a message box.
		/// </summary>
		private void EditSoda()
		{
			DataGridViewRow r = DGV.DGV_GetSelectedRow(DGV1);
			if (r == null) return;

			string String1 ="";
			SafeCopy.String(ref String1, r.Cells[1].Value);

			System.Diagnostics.Process p = new System.Diagnostics.Process();

			string Application = CConfigYODA.GetValue("YODA", "APPLICATION", ""); 
			if (Tools.IsValidString(Application))
			{
				try
				{
					System.Diagnostics.Process.Start(Application,String1);
				}
				catch(Exception e)
				{
					Local.MsgBox("Impossible de lancer "+Application,"Cannot start "+Application,e.Message);
				}
			}
		}
		/// <summary>
		/// Passes the text of column 2 of the selected row to the browser. A start failure is shown
		/// with the exception text.
		/// </summary>
		private void EditWebSite()
		{
			DataGridViewRow r = DGV.DGV_GetSelectedRow(DGV1);
			if (r == null) return;

			string String1 ="";
			SafeCopy.String(ref String1, r.Cells[2].Value);

			System.Diagnostics.Process p = new System.Diagnostics.Process();
            try
            {
                System.Diagnostics.Process.Start("iexplore.exe", String1);
            }
            catch(Exception e)
			{
				Local.MsgBox("Impossible de lancer ", "Cannot start explorer ",e.Message);
			}
		}

		/// <summary>
		/// Opens the path stored in the "Documents" column of the selected row, but only when that
		/// text is valid for Tools.IsValidString.
		/// </summary>
		private void EditDocuments()
		{
			DataGridViewRow r = DGV.DGV_GetSelectedRow(DGV1);
			if (r == null) return;

			string Dir_Name ="";
			Dir_Name = r.Cells["Documents"].Value.ToString();

			if (Tools.IsValidString(Dir_Name)) Tools.Launcher(Dir_Name, true);

		}
		// Add a String To a combo List
		private void AddToCombo(ComboBox CB,string choice)
		{
			// With more than 20 items, the item at index 19 is removed before the new one goes to
			// the top. An item that is already present is not moved.
			int Nb = CB.Items.Count;
			if (CB.Items.Contains(choice)) return;
			if (Nb > 20) CB.Items.RemoveAt(19);
			CB.Items.Insert(0,choice);
		}
		/// <summary>
		/// Selects the first row whose column 1 text is contained in Name. It returns 0 when a row
		/// was selected and 1 when none matched, and ShowToDo relies on that 0 and 1 result.
		/// </summary>
		private int SelectInDataGrid(string Name)
		{
			foreach ( DataGridViewRow r in DGV1.Rows)
			{
				String N = r.Cells[1].Value.ToString(); 
				if (Name.Contains(N))
				{
					DGV1.ClearSelection();
					DGV1.Rows[r.Index].Selected = true;
					return 0;
				}
			}
			return 1;
		}

		// CHANGE THE HEAD TEXTS
		private int RefreshFromDB(string Cmd)
		{
			DataTable dt = new DataTable();
			int Result =  m_GP.LoadTable1(Cmd, dt);
			// The new table is bound even when loading failed, so on error the grid shows whatever
			// the DataTable holds.
			bindingSource1.DataSource = dt;

			// A positive result means failure. In that case 0 is returned in place of a column
			// count, and the header renaming and row count are skipped.
			if (Result > 0)
			{
					MessageBox.Show("Erreur au rafraichissement "+m_GP.ErrorMsg);
					return 0;
			}

			int Cols = DGV1.Columns.Count;

			
			// Button texts are applied once, on the first load that succeeded, because buttons do
			// not change with the query.
			if (m_FirstDisplay)
			{
				CSession s = new  CSession();
				int Rws = s.Open(INI_FILE);

				YodaLib.YodaInit.ChangeButtonText(buttonGroup, "GROUPE");
				YodaLib.YodaInit.ChangeButtonText(buttonSociete, "SOCIETE");
				YodaLib.YodaInit.ChangeButtonText(buttonPostal, "CP");
				YodaLib.YodaInit.ChangeButtonText(buttonContact, "CONTACT");
				YodaLib.YodaInit.ChangeButtonText(buttonMail, "MAIL");
				YodaLib.YodaInit.ChangeButtonText(buttonAction, "ACTION");
				YodaLib.YodaInit.ChangeButtonText(buttonOther, "AUTRE");
				YodaLib.YodaInit.ChangeButtonText(buttonEffectif, "EFFECTIF");
				YodaLib.YodaInit.ChangeButtonText(buttonCA, "CA");
				YodaLib.YodaInit.ChangeButtonText(buttonStatus, "STATUT");
				YodaLib.YodaInit.ChangeButtonText(buttonActivity, "ACTIVITE");

				DGV1.Update();
				DGV1.Refresh();
				if (DGV1.Columns.Count > 0)
				{
					DGV1.Columns[0].ReadOnly = true;
				}

				m_FirstDisplay = false;
			}

			// Runs after every load, because rebinding rebuilds the columns. Matching is on the
			// uppercased column name, so "Nom" and "NOM" both get the SOCIETE text.
			foreach (DataGridViewColumn col in DGV1.Columns)
			{
				string name = col.Name.ToUpper();
				switch (name)
				{
					case "ID":
						YodaLib.YodaInit.ChangeColText(col, "ID");
						break;
					case "WEBSITE":
						YodaLib.YodaInit.ChangeColText(col, "WEBSITE");
						break;
					case "NOM":
						YodaLib.YodaInit.ChangeColText(col, "SOCIETE");
						break;
					case "CP":
						YodaLib.YodaInit.ChangeColText(col, "CP");
						break;
					case "CONTACT":
						YodaLib.YodaInit.ChangeColText(col, "CONTACT");
						break;
					case "MAIL":
						YodaLib.YodaInit.ChangeColText(col, "MAIL");
						break;
					case "ACTION":
						YodaLib.YodaInit.ChangeColText(col, "ACTION");
						break;
					case "AUTRE":
						YodaLib.YodaInit.ChangeColText(col, "AUTRE");
						break;
					case "CA":
						YodaLib.YodaInit.ChangeColText(col, "CA");
						break;
					case "EFFECTIF":
						YodaLib.YodaInit.ChangeColText(col, "EFFECTIF");
						break;
					case "STATUT":
						YodaLib.YodaInit.ChangeColText(col, "STATUT");
						break;
					case "ACTIVITE":
						YodaLib.YodaInit.ChangeColText(col, "ACTIVITE");
						break;
					case "DERNIERRV":
						YodaLib.YodaInit.ChangeColText(col, "DERNIERRV");
						break;
					case "PROCHAINRV":
						YodaLib.YodaInit.ChangeColText(col, "PROCHAINRV");
						break;
				}
			}

			// Shows the number of rows returned by the latest query.
			labelCount.Text=DGV1.Rows.Count.ToString();

			return Cols;
		}
		// Shows the alarms
		private void ShowToDo()
		{
			// Lists companies whose next appointment falls strictly inside a window around today
			// and then, if the agenda flag is set, opens the alarms calendar.
			string cmd = "select * from t_societes where ";
			DateTime Start = DateTime.Now;
			DateTime End = DateTime.Now;
			
			Start = Start.AddDays(-CConfigYODA.Todo1-1);
			End = End.AddDays(CConfigYODA.Todo2);
			
			// Access needs date literals between # signs, while other connection types get them
			// between single quotes.
			if (LibSQL.GetConnexionType('X') != "Access")
			{
				cmd = cmd+"(prochainRV > '"+Tools.DateSharpToSQL(Start)+"') AND(prochainRV < '"
					+ Tools.DateSharpToSQL(End) + "')";
			}
			else
			{
				cmd = cmd + "(prochainRV > #"+Tools.DateSharpToSQL(Start)+"#) AND (prochainRV < #"
					+ Tools.DateSharpToSQL(End) + "#)";

			}

			cmd = cmd + " ORDER BY prochainRV ASC ";

			RefreshFromDB(cmd);
			// When no appointment falls in the window, the full company list is shown instead of
			// an empty grid.
			if (DGV1.Rows.Count ==0) RefreshFromDB("select * from t_societes");
			// Bit 0 of the Agenda setting enables the calendar dialog.
			if ((CConfigYODA.Agenda & 0x0001) != 0)
			{
				F_Alarms f = new F_Alarms();

				DataTable dt = new DataTable();

				f.SetColors(BackColor, buttonTools.BackColor);
				
				int Result = m_GP.LoadTable1("select * from t_societes", dt);
				if (Result > 0) MessageBox.Show(m_GP.ErrorMsg);
				else
				{
					f.SetCalendar(dt);
					f.InitCalendar();
					f.Set(m_GP);
					f.ShowDialog();

					// After the dialog closes, a returned company name reloads the full list,
					// selects the matching row and opens that company's form.
					if (f.GetCompanyName() != null)
					{
						RefreshFromDB("select * from t_societes");
						if (SelectInDataGrid(f.GetCompanyName()) != 0) MessageBox.Show("Société introuvable dans la liste des sociétés");
						else
						{
							EditCompany();
						}
					}
				}
			}

		}


		// Synchronous PING
		public static bool PingSynchrone(string who, int Duration =500)
		{
			// Returns true only when the reply status is Success. A timeout, an unknown host or
			// any exception thrown by Send gives false.
			bool AnswerWell = false;
			// Instanci= l'objet Ping
			System.Net.NetworkInformation.Ping monping = new System.Net.NetworkInformation.Ping();

			// Instanci= les options du Ping
			System.Net.NetworkInformation.PingOptions monoptionping = new System.Net.NetworkInformation.PingOptions();

			// Param loption "Ne pas fragmenter" =Õ vrai
			monoptionping.DontFragment = true;

			// Initialisation des donn9es envoyées= stocker dans un tableau de byte
			string maData = "PING-TEST";
			byte[] dataecrite = System.Text.Encoding.ASCII.GetBytes(maData);

			// Duration is passed to Send as the timeout in milliseconds.
			int TimeOut = Duration;

			try
			{
				// Envoi de la requBte (le try/catch nBcessaire au cas ó l'hBte distant ne rBpond pas)
				System.Net.NetworkInformation.PingReply pingreply = monping.Send(who, TimeOut, dataecrite, monoptionping);

				// Recup dans un if des informations renvoyBes (l'IP, le temps, la fragmentation)
				if (pingreply.Status == System.Net.NetworkInformation.IPStatus.Success) AnswerWell = true; // cas positif

			}
			catch
			{
				AnswerWell = false; // cas nBgatif (l'hBte distant ne rBpond pas ou n'existe pas)
			}

			return AnswerWell;
		}
		
		// Replaces a ROW in the Grid 
		private void UpdateRowFromDB(CCompany Comp)
		{
			// Copies the edited company back into the matching DataTable row so the grid shows the
			// change without reloading from the database.
			int i;
			DataGridViewRow r = DGV.DGV_GetSelectedRow(DGV1);

			// Without a selected row, nothing is updated.
			if (r == null) return;

			DataTable dt =(DataTable)bindingSource1.DataSource;

			dt.AcceptChanges();
			
			// Look for the row with the correct ID
			DataRow Corres = null;
			foreach (DataRow row in dt.Rows)
			{
				// A null id in any row stops the whole update.
				if (row[0]==null) return; // Company not visible ....

				// Rows whose id cell is not an Int32 are skipped, so only integer ids can match
				// Comp.id.
				if (!(row[0] is System.Int32 )) continue;
				if((int)row[0] == Comp.id)
            {
					Corres = row;
					break;
				}
			}
			if (Corres == null) return;

			i = 0;
			// Fields are written by position and must follow the table's column order. The Groupe
			// column takes position 1 when groups are on, which shifts the rest by one.
			Corres[i++] = Comp.id;
			if (CConfigYODA.Groupe)
				Corres[i++] = Comp.Groupe;
			Corres[i++] = Comp.Nom;
			Corres[i++] = Comp.Website;
			Corres[i++] = Comp.activite;
			// If a later field fails to be stored, the remaining fields are left unchanged and the
			// error is swallowed.
			try
			{
				Corres[i++] = Comp.ca;
				Corres[i++] = Comp.effectif;
				Corres[i++] = Comp.status;
				Corres[i++] = Comp.dernierRV;
				Corres[i++] = Comp.prochainRV;
				Corres[i++] = Comp.adresse;
				Corres[i++] = Comp.cp;
				Corres[i++] = Comp.ville;
				Corres[i++] = Comp.pays;
				Corres[i++] = Comp.documents;
			}
			catch
			{

			}
			DGV1.Enabled = false;
			DGV1.Enabled = true;
		}


		int BackupMySQL(int Num)
		{
			return 0;
		}
		/// <summary>
		/// The static flag is set before any test, so the checks run at most once per process, even
		/// when the setting is 0.
		/// </summary>
		private void CheckConnection()
		{
			if (ConnectionChecked) return;
			ConnectionChecked = true;

			// A setting of 0 turns the check off. Any other value serves as the ping timeout in
			// milliseconds.
			if (CConfigYODA.CheckConnection == 0) return;
			string dir = System.Environment.CurrentDirectory;

			if (!PingSynchrone("203.0.113.10",CConfigYODA.CheckConnection))
				MessageBox.Show("Connection latency > "+CConfigYODA.CheckConnection.ToString()+" ms");
			// When the working directory path contains the given word, the code checks that the
			// matching process is running and warns if it is not.
			if (dir.Contains("dropbox"))
			{
				if (FendatraProcess.GetProcID("DropBox") == 0)
				{
					MessageBox.Show("DropBox n'est pas lancée sur l'ordinateur !");				
				}
			}

		}

		// Starts the company file
		public void EditCompany()
		{
			// Holding Ctrl while opening shows the form modelessly rather than as a dialog.
			bool Make_Mail =false;

			if(Tools.ControlKeyPressed())
				Make_Mail = true;
			
			CheckConnection();
			DataGridViewRow r = DGV.DGV_GetSelectedRow(DGV1);

			if (r == null) return;

			int CurrentRow = r.Index;
			// Column 0 must hold an Int32 id, or the cast throws.
			int ID = (int)r.Cells[0].Value;

			FormContact f = new FormContact();
			f.m_French = m_French;

			f.SetColors(BackColor, buttonAction.BackColor);
			// A non-zero result from SetID stops here, and no form is shown.
			int Result = f.SetID(ID);
			if (Result != 0) return;

			// When column 8 is named id_societe, the id in that column replaces the one from
			// column 0.
			string TheColumn = DGV1.Columns[8].Name;
			if (TheColumn == "id_societe") f.SetID((int)r.Cells[8].Value);


			// With Show the call returns at once, so FormToCompany is read while the form is still
			// open. With ShowDialog it is read after the form closes.
			if (Make_Mail)
			{
				f.Show();
			}

			else
			f.ShowDialog();
			CCompany c = f.FormToCompany();
			// A null company leaves the grid row as it is.
			if (c != null) UpdateRowFromDB(c);

			
		}

		/// <summary>
		/// Ctrl opens the appointment list and calendar. A plain click opens the board window.
		/// </summary>
		private void buttonToDo_Click(object sender, EventArgs e)
		{
			if (Tools.ControlKeyPressed()) ShowToDo();
			else
			{
				F_Kanban ff = new F_Kanban();
				ff.Show();
			}
		}


		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			RefreshFromDB(m_DefaultLoadRequest);
		}



		// Create a company
		private void CreateCompany(string Name)
		{
			// Inserts a blank company with the given name, then opens the form for it and
			// reselects it after a reload.
			CheckConnection();

			FormContact f = new FormContact();
			f.SetColors(BackColor, buttonAction.BackColor);

			f.m_French = m_French;

			if (Name == null) Name = "";

			CCompany c = new CCompany();
			c.Nom = Name;
			// The open and insert results are added, so a failure in either one makes Result
			// non-zero.
			int Result = m_GP.Open(null);

			Result += m_GP.CreateCompany(c);

			// The highest id in t_societes is taken as the new company's id.
			c.id = m_GP.GetMaxID("t_societes");

			// Close DB
			m_GP.Close();


			if (Result != 0)
			{
				m_GP.Error();
			}
			else
			{
				f.m_French = m_French;
				f.SetDefaultCompany(c);
				f.ShowDialog();

				// The reload uses the same ordering as the default query, descending id or by name
				// when m_Alpha is set.
				m_LastLoadRequest = "select * from t_societes order by id DESC";
				if (m_Alpha) m_LastLoadRequest = "select * from t_societes order by nom";



				RefreshFromDB(m_LastLoadRequest);

				DGV1.ClearSelection();
				int RowCount = DGV1.Rows.Count;
				// The new company's row is selected, wherever the list's order puts it.
				for (int i = 0; i < RowCount; i++)
					if (Tools.ConvToInt(DGV1.Rows[i].Cells[0].Value) == c.id) DGV1.Rows[i].Cells[1].Selected = true;
			}
		}
		private void buttonNew_Click(object sender, EventArgs e)
		{
			CLog.Trace("BUTTON CREATION");
			CreateCompany(null);
		}

		/// <summary>
		/// Removes the company's contacts one by one, then the company itself, and reports the
		/// outcome with the company's name.
		/// </summary>
		private void DeleteCompany(uint ID, string CompName)
		{
			int Result = m_GP.Open(null);

			if (Result != 0) MessageBox.Show("Erreur DeleteCompany");

            // WARNING : BUG correction
            // The procedure :
            // 1 copy the id's of the contacts
            // 2 paste it in an intermediate list
            // 3 delete them from t_contacts
            // as there is no subroutines working, 
            // we do it in the same procedure

            // Get the ID of the linked contacts to delete also
            object[] Param = new object[100]; // Max contacts / societe

            // The ids land in Param, and the loop below stops at the first null slot, so at most
            // 100 contacts are handled per company.
            m_GP.ExecuteReader("SELECT id FROM t_contacts WHERE id_societe = " + ID.ToString(), Param, 90);
			int ContactN = 0;

			for (int i = 0; i < 100; i++)
            {
				if (Param[i] == null) break; // No more param
				// Supprime les contacts
				uint ID_Contact = Convert.ToUInt32(Param[i]);

				m_GP.Delete("t_contacts", ID_Contact);

				ContactN ++;
            }

			// Delete the company
			Result = m_GP.Delete("t_societes",ID);

			// Close DB
			m_GP.Close();

            // Only the company delete result is checked. Contact deletions are counted but their
            // results are not.
            if (Result != 0) MessageBox.Show("Impossible de supprimer "+CompName);
            else
			{
				String Msg = CompName + " a été supprimée avec ";
				if (ContactN > 0)
					Msg = Msg + ContactN.ToString() + " contact(s)";
				else
					Msg += "avec succès";
				MessageBox.Show(Msg);
			}
			
		}

		/// <summary>
		/// Reads the name from column 1 and the id from column 0. A row with a null name is skipped
		/// without asking.
		/// </summary>
		private void Delete(DataGridViewRow MyRow, bool Verbose)
		{
			object O = MyRow.Cells[1].Value;

			if (O == null) return;
			string CompName = O.ToString();

			// Asks twice, once for the company and once for its data. Answering no to either
			// question cancels this row only.
			if (Verbose)
			{
				bool Answer = Local.MyQuestion(this,
					"Voulez-vous vraiment supprimer " + CompName + "?");
				if (Answer == false) return;

				Answer = Local.MyQuestion(this,
					"Toutes les données seront également supprimées.\r\nContinuer ? ");
				if (Answer == false) return;
			}
			UInt32 ID = Convert.ToUInt32(MyRow.Cells[0].Value);

			DeleteCompany(ID, CompName);
		}
		private void DeleteCompany()
		{
			// Holding Ctrl skips the confirmations for every selected row.
			bool Verbose = (Control.ModifierKeys & Keys.Control) != Keys.Control;

			int Nb = DGV1.SelectedRows.Count;

			for (int i = 0; i < Nb; i++)
			{
				// Selected rows are walked from the last index to the first.
				DataGridViewRow MyRow = DGV1.SelectedRows[Nb-i-1];
				if (MyRow == null) return;

				Delete(MyRow, Verbose);
			}

				// Reruns the last search so the deleted rows disappear from the grid.
				RefreshFromDB(m_LastLoadRequest);

		}
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			DeleteCompany();
		}

		/// <summary>
		/// The tools form is refreshed and then exports the grid as currently displayed.
		/// </summary>
		private void buttonExport_Click(object sender, EventArgs e)
		{
			FormTools ft = new FormTools();
			ft.RefreshAll();
			ft.Export(DGV1);
		}


		/// <summary>
		/// The selection form opens modelessly, so the refresh runs at once and not after the form
		/// closes.
		/// </summary>
		private void buttonRequest_Click(object sender, EventArgs e)
		{
			FormSelection g = new FormSelection();
			g.Show();
			RefreshFromDB(m_LastLoadRequest);

		}

		private void buttonMailing_Click(object sender, EventArgs e)
		{
			F_Mailing Mailing = new F_Mailing();
			Mailing.Show();
}

		/// <summary>
		/// The tools form is modal, so the grid reloads only after it closes.
		/// </summary>
		private void buttonTools_Click(object sender, EventArgs e)
		{
			FormTools g = new FormTools();
			g.m_French = m_French;
			g.ShowDialog();

			RefreshFromDB(m_LastLoadRequest);
		}
		/// <summary>
		/// A stored value of 0 in the backup file counts as a first run.
		/// </summary>
		private bool IsFirstRun()
		{
			int k = Persistant2.GetInt(".\\LastBackUp.txt");

			return (k == 0);
		}

		/// <summary>
		/// /////////////////////////////////////////////  INIT
		/// </summary>
		private void RenameButton(Button Bt, int i)
		{
			// A null header keeps the designer text of the button.
			if (m_ColumnHeader[i] != null) Bt.Text = m_ColumnHeader[i];
		}
		private void MoveXControl(Control Cx, int Pos)
		{
			Cx.Location = new Point(Pos, Cx.Location.Y);
		}
		/// <summary>
		/// Sets both controls to the given width and puts them at Pos. It returns the next free x
		/// position, Pos + width + X_SPACE. For example, Pos 6 with size 50 returns 64. An
		/// invisible first control returns Pos unchanged, so hidden pairs leave no gap.
		/// </summary>
		private int MoveXControl( Control cx1, Control cx2,int Pos, int size =80)
		{

			if (! cx1.Visible) return Pos;

			cx1.Width = size;
			cx2.Width = size;

				cx1.Location = new Point(Pos, cx1.Location.Y);
				cx2.Location = new Point(Pos, cx2.Location.Y);
				return Pos + cx1.Width + X_SPACE;
		}

		/// <summary>
		/// Tooltip texts depend on Local.IsFrench, and the English branch sets fewer tooltips than
		/// the French one.
		/// </summary>
		private void InitToolTip()
		{

			ToolTip TP =  FendatraDesign.MyToolTip();

			if (Local.IsFrench())
			{
				TP.SetToolTip(buttonPrint, "Imprime la liste des sociétés sur l'imprimante par défaut");
				TP.SetToolTip(comboBoxSociete, "Entrez une partie du nom de la société cherchée");
				TP.SetToolTip(comboBoxActivity, "Entrez une partie de l'acivité cherchée");
				TP.SetToolTip(comboBoxContact, "Entrez une partie du nom du contact cherché");
				TP.SetToolTip(comboBoxMail, "Entrez une partie de l'adresse mail cherchée");

				TP.SetToolTip(textBoxPostal, "Entrez le code du département cherché");
				TP.SetToolTip(comboBoxAction, "Entrez une partie du texte de l'action cherchée");
				TP.SetToolTip(comboBoxStatus, "Entrez une partie du texte du statut cherché");
				TP.SetToolTip(comboBoxActivity, "Entrez une partie du texte de l'activité cherchée");
				TP.SetToolTip(comboBoxOther, "Entrez une partie de l'adresse, la ville, du pays ou 4 derniers chiffres de télephone cherché");

				TP.SetToolTip(buttonDelete, "Supprime une fiche société");

				TP.SetToolTip(buttonSociete, "Recherche dans les sociétés");
				TP.SetToolTip(buttonPostal, "Recherche dans les codes postaux");
				TP.SetToolTip(buttonContact, "Recherche dans les contacts");
				TP.SetToolTip(buttonMail, "Recherche dans les mails");
				TP.SetToolTip(buttonAction, "Recherche dans les actions");
				TP.SetToolTip(buttonOther, "Recherche dans les adresses, villes, pays et 4 derniers chiffres de télephone");

				TP.SetToolTip(buttonCA, "Recherche dans les CA");
				TP.SetToolTip(buttonStatus, "Recherche dans les status");
				TP.SetToolTip(buttonActivity, "Recherche dans les activités");

				TP.SetToolTip(buttonNew, "Créer une nouvelle société");
				TP.SetToolTip(buttonRefresh, "Rafraîchir l'affichage par défaut");
				TP.SetToolTip(buttonTools, "Outils experts");
				TP.SetToolTip(buttonRequest, "Requêtes");
				TP.SetToolTip(buttonHelp, "Aide");
				TP.SetToolTip(buttonExport, "Extrait les données vers un fichier Excel");
				TP.SetToolTip(buttonToDo, "Quels sont les rendez-vous programmés ?");

			}
			else
			{
				TP.SetToolTip(buttonPrint, "Send the list of companies to the default printert");
				TP.SetToolTip(comboBoxSociete, "Enter the search pattern to find in company names");
				TP.SetToolTip(buttonPostal, "Enter the search pattern to find in Zip codes");
				TP.SetToolTip(comboBoxContact, "Enter the search pattern to find in contacts names");
				TP.SetToolTip(comboBoxMail, "Enter the search pattern to find in mail adresses");
				TP.SetToolTip(comboBoxAction, "Enter the search pattern to find in action text");
				TP.SetToolTip(buttonSociete, "Search into companies");
				TP.SetToolTip(buttonContact, "Search into contacts");
				TP.SetToolTip(buttonMail, "Search into mails");
				TP.SetToolTip(buttonAction, "Search into actions");
				TP.SetToolTip(buttonOther, "Search into adresses, cities, countries");

				TP.SetToolTip(buttonNew, "Create a new company");
				TP.SetToolTip(buttonRefresh, "Refresh data");
				TP.SetToolTip(buttonTools, "Advanced tools");
				TP.SetToolTip(buttonRequest, "Requests");
				TP.SetToolTip(buttonHelp, "Help");
				TP.SetToolTip(buttonToDo, "What actions are coming next ?");
			}
	}

		/// <summary>
		/// The grid takes all but 180 pixels of width and 40 pixels of height, and the button panel
		/// sits to its right, 20 pixels down. For example, W = 1378 and H = 780 give a 1198 by 740
		/// grid and a panel at (1218, 20) sized 180 by 760.
		/// </summary>
		private void MakeSize(int W, int H)
		{
			int DecalageBas = 20;
			DGV1.Size = new Size(W - 180, H - DecalageBas-20);
			panelButtons.Size = new Size(W - DGV1.Width, H - DecalageBas );
			panelButtons.Location = new Point(W - 180+20, DecalageBas );

		}
		// size when maximized
		private void MakeBigSize()
		{
			// Uses the working area of the screen that holds this control.
			Rectangle r = Screen.GetWorkingArea(this);
			MakeSize(r.Width, r.Height);
		}

		// Small window : the original one
		private void MakeSmallSize()
		{
			MakeSize(Size.Width, Size.Height);
		}


		private void UC_Company_Load(object sender, EventArgs e)
		{
			// InitStyle clears every combo's text, so it runs before the combo histories are
			// loaded below.
			InitStyle();
			// Set before anything that could fire a combo search, and cleared at the end of this
			// handler.
			m_Loading = true;
			if (abort)
			{
				Application.Exit();
				Application.ExitThread();
			}

			Local.SetLocal();
			int i;

			// The duplicate-instance question is asked only in verbose mode, and exit happens only
			// on Yes.
			if (FendatraProcess.IsAlreadyStarted())
			{
				if (m_Verbose)
				{

					string Fr = "L'application est déja lancée!\r\nAbandonner ?";
					string En = "Application already started!\r\nCancel ?";

					DialogResult dr = DialogResult.No;
					if (m_French) dr = MessageBox.Show(Fr, "Avertissement", MessageBoxButtons.YesNo);
					else dr = MessageBox.Show(En, "Warning", MessageBoxButtons.YesNo);

					if (dr == DialogResult.Yes) Application.Exit();

				}
			}

			m_GP.SetYodaConnection(null);


			// Display if nedeed the help file at first launch
			if (IsFirstRun())
			{
				string Msg = "Au premier lancement, l'aide YODA.pdf s'affiche automatiquement.\r\n";
				Msg += "Cliquez sur une ligne pour ouvrir la fiche d'une société";
				Local.MsgBox(Msg, "The first launching of YODA shows the help file Yoda.pdf.\r\nClick on a ine to open company form");
				FendatraHelp h = new FendatraHelp();
				 h.Set("yoda.pdf", "http://www.product-help.example");
				h.ShowPDF();
				// Create a shortut on the desktop
				if (File.Exists(".\\Interop.IWshRuntimeLibrary.dll"))
				{
					string CommandLine = Environment.CommandLine;
					CommandLine = CommandLine.Replace("\"", "");
					CommandLine = CommandLine.Replace(".exe ", ".exe");
					MessageBox.Show("Installation d'un raccourci sur le bureau vers\r\n" + CommandLine);
					CShortCut sc = new CShortCut();
					sc.Create(CommandLine, "YODA");

				}

			}
			else
			{
				// On later runs, each search combo gets back the history saved by Search.
				// Activity, CA and staff-size use the LoadComboBox3 variant.
				FendatraCombo.LoadComboBox(comboBoxSociete, COMBO_FILE_COMPANY);
				FendatraCombo.LoadComboBox(comboBoxContact, COMBO_FILE_CONTACT);
				FendatraCombo.LoadComboBox(comboBoxAction, COMBO_FILE_ACTION);
				FendatraCombo.LoadComboBox(comboBoxStatus, COMBO_FILE_STATUS);
				FendatraCombo.LoadComboBox(comboBoxMail, COMBO_FILE_MAIL);
				FendatraCombo.LoadComboBox(comboBoxCountry, COMBO_FILE_COUNTRY);
				FendatraCombo.LoadComboBox3(comboBoxActivity, COMBO_FILE_ACTIVITE);
				FendatraCombo.LoadComboBox3(comboBoxCA, COMBO_FILE_CA);
				FendatraCombo.LoadComboBox3(comboBoxEffectif, COMBO_FILE_EFFECTIF);

			}

			// Reads configured header names 0 to 13 from the Societes section.
			for (i = 0; i < 14; i++) m_ColumnHeader[i] = CConfigYODA.GetColumnName("Societes", i);

			// Rename Buttons
			i = 0;
			RenameButton(buttonID, i++);
			if (CConfigYODA.Groupe) RenameButton(buttonGroup, i++);
			RenameButton(buttonSociete, i++);
			i++;
			RenameButton(buttonActivity, i++);
			RenameButton(buttonCA, i++);
			RenameButton(buttonEffectif, i++);
			RenameButton(buttonStatus, i++);
			RenameButton(buttonContact, i++);
			RenameButton(buttonMail, i++);
			RenameButton(buttonCountry, i++);
			i++;
			RenameButton(buttonAction, i++);
			RenameButton(buttonOther, i++);


			InitToolTip();




			// Hidden pairs are skipped by MoveXControl, so the row of filters closes up around
			// them.
			buttonGroup.Visible = CConfigYODA.Groupe;
			comboBoxGroup.Visible = CConfigYODA.Groupe;
			// The details search exists only for the UNIVERSEL customisation.
			comboBoxDetails.Visible = (CConfigYODA.Customized == CConfigYODA.Custom.UNIVERSEL);
			buttonDetails.Visible = comboBoxDetails.Visible;

			// Aligns width start X of the ComboBox
			int Pos = 6;
			Pos = MoveXControl(buttonID, comboBoxID, Pos, 50);
			Pos = MoveXControl(buttonGroup, comboBoxGroup, Pos);
			Pos = MoveXControl(buttonSociete, comboBoxSociete, Pos);
			Pos = MoveXControl(buttonActivity, comboBoxActivity, Pos);
			Pos = MoveXControl(buttonCA, comboBoxCA, Pos);
			Pos = MoveXControl(buttonEffectif, comboBoxEffectif, Pos);
			Pos = MoveXControl(buttonStatus, comboBoxStatus, Pos);
			Pos = MoveXControl(buttonContact, comboBoxContact, Pos);
			Pos = MoveXControl(buttonMail, comboBoxMail, Pos);
			Pos = MoveXControl(buttonCountry, comboBoxCountry, Pos);
			Pos = MoveXControl(buttonPostal, textBoxPostal, Pos);
			Pos = MoveXControl(buttonAction, comboBoxAction, Pos);
			Pos = MoveXControl(buttonOther, comboBoxOther, Pos);
			Pos = MoveXControl(buttonDetails, comboBoxDetails, Pos);

		// Built here rather than in the constructor so that they take the column indexes after any
		// group shift.
		m_StatusColumn = new CColorColumn("STATUS", COLUMN_STATUS);
		m_EffectifColumn = new CColorColumn("EFFECTIF", COLUMN_EFFECTIF);
		m_CaColumn = new CColorColumn("CA", COLUMN_CA);

			m_EffectifColumn.loadColor();
			m_CaColumn.loadColor();
			m_StatusColumn.loadColor();

			MakeBigSize();
			// Column widths are applied after the first load, because the grid's columns only
			// exist once a table is bound.
			RefreshFromDB(m_DefaultLoadRequest);

			FendatraGrid.LoadColWidth2(DGV1,"TEMP\\yodagrids.txt","societes");

			m_Loading = false;

			return;

		}

		public override void MyClose(Control Mother = null)
		{
			// Saves the current column widths under the "societes" key before the base close runs.
			FendatraGrid.SaveColWidth3(DGV1, "societes");

			base.MyClose();

		}

		public override void RefreshAll(Control Mother = null)
		{
			// Without a parent control nothing is resized.
			if (Mother != null) MyResize(Mother.Size);
		}

		/// <summary>
		/// ///////////////////////////////////////// PUBLIC
		/// </summary>
		public void MyResize(Size ParentSize)
		{

			// The grid keeps 100 pixels of height and 176 pixels of width free, and the button
			// panel is placed 150 pixels from the right edge at the grid's top.
			this.Height = ParentSize.Height;
			this.Width = ParentSize.Width;
				DGV1.Height = Height - 100;
				DGV1.Width = Width - 176;
				panelButtons.Location = new Point(Width - 150, DGV1.Location.Y);

		}

		public void InitStyle()
		{
			// Only Buttons in the side panel are restyled. The label in that panel is left as
			// designed.
			foreach (Control ctrl in panelButtons.Controls)
			{
				Button bt = ctrl as Button;
				if (bt != null) 
				{
                    // Every panel button is given a size of 130 by 50.
                    bt.Size = new Size( 130, 50);
					bt.FlatStyle = FlatStyle.Flat;
					bt.FlatAppearance.BorderSize = 0;
					bt.ImageAlign = ContentAlignment.MiddleLeft;
					bt.TextAlign = ContentAlignment.MiddleRight;
				}
			}

			foreach (Control ctrl in Controls)
			{
				ComboBox bt = ctrl as ComboBox;
				if (bt != null)
				{
					bt.Text = ""; // Default
				}
			}
			buttonNew.BackColor = CConfigYODA.ColorButtonInput;
			buttonDelete.BackColor = CConfigYODA.ColorButtonOutput;

		}

		/// <summary>
		/// Chooses the action for a double-clicked cell. Header rows and the row-header column are
		/// ignored.
		/// </summary>
		private void CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;

			int Column = e.ColumnIndex;

			if (Column == -1) return;

			// With groups on, the column index is shifted down by one so that the cases keep the
			// layout without groups. For example, column 3 becomes 2 and asks about the web site.
			if (CConfigYODA.Groupe) Column--;

			switch (Column)
			{
				case 2: // Web site
					bool Answer = Local.MyQuestion(this, "OUI: ouvre le site Internet\r\nNON: ouvre la fiche");
					if (Answer) EditWebSite();
					else EditCompany();
					break;
				case 13:
					EditDocuments();
					break;
				default:
					EditCompany();
					break;
			}
		}
		private void dataGridView1_CellDoubleClick(object sender, 
            DataGridViewCellEventArgs e)
		{
			CellClick(sender, e);
		}
		/// <summary>
		/// Colours the CA, staff-size and status cells from their palettes. Only a colour other
		/// than White replaces the style's background. Header cells are skipped because their row
		/// index is -1.
		/// </summary>
		private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			int line = e.RowIndex;
			if (line == -1) return;
			int Column = e.ColumnIndex;

			Color c = Color.White;
			if (Column == COLUMN_CA) c = m_CaColumn.GetCellColor(DGV1, Column, line);
			if (Column == COLUMN_EFFECTIF) c = m_EffectifColumn.GetCellColor(DGV1, Column, line);
			if (Column == COLUMN_STATUS) c = m_StatusColumn.GetCellColor(DGV1, Column, line);
			if (c != Color.White) e.CellStyle.BackColor = c;
		}

		/// <summary>
		/// Only a right click on a data row launches the external program for that row.
		/// </summary>
		private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0) return;
			if (e.Button != MouseButtons.Right) return; // right button ?
			EditSoda();
		}


		// Runs a search with the parameters
		private void Search(int NumCombo, string Name)
		{
			string cmd = "";

			// An empty search text only shows a prompt, and no query runs.
			if (Name.Length < 1)
			{
				MessageBox.Show("Saisssez le texte cherché.\r\nIl sera mémorisé pour les prochaines recherches.");
				return;
			}
			// Single quotes are doubled so the text stays inside the SQL string literals built
			// below.
			Name = Name.Replace("'", "''");
			switch(NumCombo)
			{
				case 0: // ID
					int IdValue;
					// Text that is not a number leaves IdValue at 0, so the query asks for ID = 0.
					int.TryParse(Name, out IdValue);
					m_LastLoadRequest = "select * from t_societes where ID = "+IdValue.ToString();
					cmd = m_LastLoadRequest;
					break;
				case 1: // companies
					m_LastLoadRequest = "select * from t_societes where nom like '%" + Name + "%'";
					cmd = m_LastLoadRequest; 
			FendatraCombo.SaveComboBox3(comboBoxSociete, COMBO_FILE_COMPANY);
					break;
			case 2: // Contact
				// Joins each company to its contacts and matches surname or first name. DISTINCT
				// keeps a company to one row when several contacts match.
				cmd = "SELECT distinct t_societes.* FROM t_societes,t_contacts ";
				cmd = cmd + "WHERE ((t_contacts.nom like '%" + Name + "%')";
				cmd = cmd + "OR (t_contacts.prenom like '%" + Name + "%'))";
				cmd += " AND t_societes.id =id_societe";				
				FendatraCombo.SaveComboBox3(comboBoxContact, COMBO_FILE_CONTACT);
				break;

			case 3: // Mail
				cmd = "SELECT distinct t_societes.* FROM t_societes,t_contacts ";
				cmd = cmd + "WHERE t_contacts.mail like '%"+Name+"%'";
				cmd += " AND t_societes.id =id_societe";
				FendatraCombo.SaveComboBox3(comboBoxMail, COMBO_FILE_MAIL);
				break;
				
				case 4: // Actions (and others if not the default
				cmd = "SELECT distinct t_societes.* FROM t_societes, t_actions ";
				cmd = cmd + "WHERE t_actions.texte like '%"+Name+"%'";
				cmd += " AND t_societes.id =t_actions.id_societe";
				FendatraCombo.SaveComboBox3(comboBoxAction, COMBO_FILE_ACTION);

				break;

			case 5: // ADRESSES
				// Kind 5 is reached from the "other" box when its text does not start with a
				// digit.
				cmd = "SELECT distinct * FROM t_societes ";
				cmd = cmd + " WHERE    (t_societes.adresse like '%" + Name + "%')";
				cmd = cmd + "OR     (t_societes.ville like '%" + Name + "%')";
				cmd = cmd + "OR     (t_societes.pays like '%" + Name + "%')";
				break;

			case 6: // Activity
				cmd = "SELECT distinct * FROM t_societes ";
				cmd = cmd + "WHERE     (activite like '%" + Name + "%')";
				FendatraCombo.SaveComboBox3(comboBoxActivity, COMBO_FILE_ACTIVITE);
				break;

			case 7: // Status
				cmd = "SELECT distinct * FROM t_societes ";
				cmd = cmd + "WHERE     (status like '%" + Name + "%')";
				FendatraCombo.SaveComboBox3(comboBoxStatus, COMBO_FILE_STATUS);
				break;
			case 8: // Group
				m_LastLoadRequest = "select * from t_societes where groupe like '%" + Name + "%'";
				cmd = m_LastLoadRequest;
				break;

				case 9: // Pays
				cmd = "SELECT * FROM t_societes ";
				cmd = cmd + "WHERE     (pays like '%" + Name + "%')";
				break;

				case 10: // CA
				cmd = "SELECT distinct * FROM t_societes ";
				cmd = cmd + "WHERE     (CA like '%" + Name + "%')";
				break;

				case 11: // Effectif
				cmd = "SELECT distinct * FROM t_societes ";
				cmd = cmd + "WHERE     (Effectif like '%" + Name + "%')";
				break;
				

				case 12: // Custom
					// Matches the text against all twelve custom fields champ0 to champ11 of the
					// t_custom row that shares the company's id.
					cmd = "SELECT t_societes.* FROM t_societes, t_custom ";
					cmd = cmd + " WHERE ("; // parenthesis because we use "OR"
					cmd = cmd + "(champ0 like '%" + Name + "%')";
					cmd = cmd + " OR (champ1 like '%" + Name + "%')";
					cmd = cmd + " OR (champ2 like '%" + Name + "%')";
					cmd = cmd + " OR (champ3 like '%" + Name + "%')";
					cmd = cmd + " OR (champ4 like '%" + Name + "%')";
					cmd = cmd + " OR (champ5 like '%" + Name + "%')";
					cmd = cmd + " OR (champ6 like '%" + Name + "%')";
					cmd = cmd + " OR (champ7 like '%" + Name + "%')";
					cmd = cmd + " OR (champ8 like '%" + Name + "%')";
					cmd = cmd + " OR (champ9 like '%" + Name + "%')";
					cmd = cmd + " OR (champ10 like '%" + Name + "%')";
					cmd = cmd + " OR (champ11 like '%" + Name + "%')";
					cmd += ") AND (t_societes.id = t_custom.id)";

					break;
			}
			// None of the kinds above includes an ORDER BY, so every search is shown by descending
			// id.
			if (!cmd.Contains("ORDER BY")) cmd += " ORDER BY t_societes.ID DESC";

			RefreshFromDB(cmd);
		}

		/// <summary>
		/// Pushes the combo's text into its history through Tools.UpdateCombo, then searches with
		/// it.
		/// </summary>
		private void Search2(int Num, ComboBox CB)
		{
			if (m_Loading) return; // Action lost
			Tools.UpdateCombo(CB);
			Search(Num, CB.Text);

		}


		private void SearchOther()
		{
			if (!Tools.IsValidString(comboBoxOther.Text)) return;

			// Text starting with a digit runs the telephone search on the grid through the tools
			// form. Any other text runs the address, town and country search.
			if (char.IsNumber(comboBoxOther.Text[0]))
			{
				FormTools ft = new FormTools();
                ft.TelephoneSearch(DGV1,bindingSource1,comboBoxOther.Text);
			}
			else
				Search2(5, comboBoxOther);
		}

		// Searches Company
		private void SearchCompany()
		{
			Search2(1, comboBoxSociete);

			// An empty result offers to create a company named after the typed text.
			int Rws = DGV1.RowCount;
			if (Rws != 0) return;

			bool Answer = Local.MyQuestion(this, "La fiche "+comboBoxSociete.Text + " n'existe pas, voulez-vous la créer ? ",true);
			if (Answer == false) return;

			CreateCompany(comboBoxSociete.Text);

		}


		private void SearchPostal()
		{
			// Matches postal codes that start with the typed text. An empty box gives the pattern
			// '%', which matches every non-null code.
			string cmd = "select * from t_societes where cp like '"+textBoxPostal.Text.Replace("'", "''")+"%'";
			cmd += " ORDER BY t_societes.ID DESC";

			RefreshFromDB(cmd);

		}

		private void buttonID_Click(object sender, EventArgs e)
		{
			Search2(0, comboBoxID);
		}

		private void buttonGroup_Click(object sender, EventArgs e)
		{
			Search2(8, comboBoxGroup);
		}

		private void buttonSociete_Click(object sender, EventArgs e)
		{
			SearchCompany();
		}

		private void buttonActivity_Click(object sender, EventArgs e)
		{
			Search2(6, comboBoxActivity);
		}

		private void buttonCA_Click(object sender, EventArgs e)
		{
			Search2(10, comboBoxCA);
		}

		private void buttonEffectif_Click(object sender, EventArgs e)
		{
			Search2(11, comboBoxEffectif);
		}

		private void buttonStatus_Click(object sender, EventArgs e)
		{
			Search2(7, comboBoxStatus);
		}

		private void buttonContact_Click(object sender, EventArgs e)
		{
			Search2(2, comboBoxContact);
		}

		private void buttonMail_Click(object sender, EventArgs e)
		{
			Search2(3, comboBoxMail);
		}

		private void buttonCountry_Click(object sender, EventArgs e)
		{
			Search2(9, comboBoxCountry);
		}

		private void buttonPostal_Click(object sender, EventArgs e)
		{
			SearchPostal();
		}

		private void buttonAction_Click(object sender, EventArgs e)
		{
			Search2(4, comboBoxAction);
		}

		private void buttonOther_Click(object sender, EventArgs e)
		{
			SearchOther();
		}

		private void buttonDetails_Click(object sender, EventArgs e)
		{
			Search2(12, comboBoxDetails);
		}

		/// <summary>
		/// Like the other key handlers below, this one runs its search only when Enter, seen as
		/// '\r', is pressed.
		/// </summary>
		private void comboBoxID_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(0, comboBoxID);
		}

		private void comboBoxGroup_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(8, comboBoxGroup);
		}

		private void comboBoxSociete_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') SearchCompany();
		}

		private void comboBoxActivity_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(6, comboBoxActivity);
		}

		private void comboBoxCA_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(10, comboBoxCA);
		}

		private void comboBoxEffectif_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(11, comboBoxEffectif);
		}

		private void comboBoxStatus_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(7, comboBoxStatus);
		}

		private void comboBoxContact_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(2, comboBoxContact);
		}

		private void comboBoxMail_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(3, comboBoxMail);
		}

		private void comboBoxCountry_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(9, comboBoxCountry);
		}

		private void textBoxPostal_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') SearchPostal();
		}

		private void comboBoxAction_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(4, comboBoxAction);
		}

		private void comboBoxOther_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') SearchOther();
		}

		private void comboBoxDetails_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Search2(12, comboBoxDetails);
		}

		private void UC_Company_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the grid and the button panel fitted to the control's new size.
			MakeSize(Width, Height);
		}


		/// <summary>
		/// Deletes every selected row's company and its contacts after one confirmation, then shows
		/// the default list.
		/// </summary>
		private void DeleteLines()
		{
			int Result = 0;
			int N = 0;
			int Requested = DGV1.SelectedRows.Count;

			bool Answer = Local.MyQuestion(this, "Supprimer " + Requested.ToString() + " ligne(s)",
				"Delete "+Requested.ToString()+" line(s)",false);

			if (Answer == false) return;

			m_GP.Open(null);

			// Each company is removed with its contacts, as the regular delete does. It stops at
			// the first failure, and the count shows how many rows were deleted before that.
			foreach (DataGridViewRow Line in DGV1.SelectedRows)
			{
				// Column 0 must hold an Int32 id for this cast to succeed.
				int ID = (int)Line.Cells[0].Value;
				m_GP.NonQuery("DELETE FROM t_contacts WHERE id_societe = ?", ID);
				Result = m_GP.Delete("t_societes", (uint)ID);

				if (Result != 0)
				{
					break;
				}
				else N++;

			}
			m_GP.Close();

			// A shortfall means the loop stopped at a failed company delete.
			if (N != Requested)
				Local.MsgBox("Supprimé " + N.ToString() + " lignes seulement", " deleted only " + N.ToString() + " lines");

			RefreshFromDB(m_DefaultLoadRequest);


		}

		private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void DGV1_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete removes lines only while Ctrl is held. Otherwise a hint is shown and nothing
			// is deleted.
			if (e.KeyCode == Keys.Delete)
			{
				if (Tools.ControlKeyPressed())
					DeleteLines();
				else Local.MsgBox("Utilisez le bouton MODIFIER pour supprimer une référence", "Use MODIF to delete line");
			}
		}
	}
}
