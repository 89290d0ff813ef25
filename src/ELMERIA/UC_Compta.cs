/*
 * A user control for matching sales against bank movements: the upper grid lists sales from
 * t_ventes joined with t_societes, a side grid shows a semicolon-separated file read from disk,
 * and the lower grids show the t_bank and t_expenses tables. Every database step goes through the
 * single m_GP helper, which handlers open before and close after each batch of calls.
 * RefreshFromDB fills the grids by giving a binding source a freshly loaded DataTable, so handlers
 * that write to the database reload the affected grid afterwards. A bank row is linked to sales by
 * storing their IDs in its vente column, where '0' means not yet matched, and company debt is
 * marked by a DET suffix on the ca field.
 */
using SoltiLib;
using SoltiDoc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using YodaLib;
using YODA;

namespace ELMERIA
{
	public class UC_Compta : UC_Mother
	{
		/// <summary>
		/// Shared database helper used by every handler; callers wrap each group of queries in Open
		/// and Close.
		/// </summary>
		private LibSQL_YODA m_GP = new LibSQL_YODA();
		/// <summary>
		/// Each grid is bound once to its own binding source here; later loads only swap the
		/// source's DataSource, so the grid bindings never change.
		/// </summary>
		public UC_Compta()
		{
			InitializeComponent();
			dataGridViewSales.DataSource = bindingSource1;
			dataGridViewBank.DataSource = bindingSource2;
			dataGridViewExpenses.DataSource = bindingSource3;
			Text = "Compta 15/09";
		}
		/// <summary>
		/// Escapes text for a single-quoted SQL literal by doubling each quote, so "O'Neil" becomes
		/// "O''Neil"; null gives an empty string, which turns a like '%...%' filter into a
		/// match-all.
		/// </summary>
		private static string SqlText(string s)
		{
			return s == null ? "" : s.Replace("'", "''");
		}
		/// <summary>
		/// Loads the query into a new DataTable and binds it even when loading fails. A non-zero
		/// result from LoadTable1 is reported, and the user is offered table creation. CreateBank
		/// ends by calling RefreshAllBank, which calls back into this method.
		/// </summary>
		private void RefreshFromDB(string Cmd, BindingSource BS)
		{
			DataTable DT = new DataTable();
			int Rows = m_GP.LoadTable1(Cmd, DT);
			BS.DataSource = DT;
			if (Rows != 0)
			{
				m_GP.Error(Rows);
				bool b = Local.MyQuestion(this, "Créer les tables compta", false);
				if( b )
					CreateBank();
			}
		}
		private void RefreshAllVentes()
		{
			RefreshFromDB(ReqYoda, bindingSource1);
		}

		/// <summary>
		/// Runs on every key press, not only Enter. KeyPress fires before the typed character
		/// reaches Text, so the name filter uses the box contents as they were before that key.
		/// </summary>
		private void textBoxClient_KeyPress(object sender, KeyPressEventArgs e)
		{
			string Cmd = ReqYoda + " AND nom like '%" + SqlText(textBoxClient.Text) + "%'";
			RefreshFromDB(Cmd, bindingSource1);
		}
		/// <summary>
		/// The filter is appended as raw SQL after the table name, so callers must pass a full
		/// clause such as "WHERE vente='0'" or an empty string. The expenses grid is always
		/// reloaded in full, whatever the filter.
		/// </summary>
		private void RefreshAllBank( string filter = "" )
		{
			string Cmd = "select * from t_bank ";
			Cmd += filter;
			RefreshFromDB(Cmd, bindingSource2);
			Cmd = "select * from t_expenses";
			RefreshFromDB(Cmd, bindingSource3);
		}
		private void textBoxMontantBank_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only Enter runs the search, unlike the client boxes that query on every key.
			if (e.KeyChar != '\r') return;

			string Cmd = "select * from t_bank WHERE montant like '%" + SqlText(textBoxMontantBank.Text) + "%'";
			RefreshFromDB(Cmd, bindingSource2);

		}
		private void textBoxClientBank_KeyPress(object sender, KeyPressEventArgs e)
		{
			string Cmd = "select * from t_bank WHERE societe like '%" + SqlText(textBoxClientBank.Text) + "%'";
			RefreshFromDB(Cmd, bindingSource2);
		}
		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			RefreshAllVentes();
		}
		/// <summary>
		/// File.Delete does nothing when the log file is absent, so each load starts with an empty
		/// log. The bank grid shows only rows whose vente is '0', meaning not yet linked to a sale.
		/// Column 4 is commentaire in ReqYoda, and the count check guards against a failed load
		/// leaving fewer columns.
		/// </summary>
		private void F_Compta_Load(object sender, EventArgs e)
		{
			SoltiGrid.LoadColWidth3(dataGridViewSales, "compta");
			SoltiGrid.LoadColWidth3(dataGridViewPayzen, "payzen");
			SoltiGrid.LoadColWidth3(dataGridViewBank, "bank");
			File.Delete(LOGFILE);
			RefreshAllVentes();
			RefreshAllBank("WHERE vente='0'");
			if( dataGridViewSales.Columns.Count > 4 )
				dataGridViewSales.Columns[4].Width = 300;
			rButtonBank.BackColor = Color.LimeGreen;
			rButtonPayzen.BackColor = Color.LimeGreen;
			ToolTip TT = new ToolTip();
			TT.SetToolTip(rButtonExport, "export");
			TT.SetToolTip(buttonRefresh, "Affiche les ventes YODA en cours");
			TT.SetToolTip(rButtonVerifYoda1, "RAZ statut DETTE si plus de dette");
			TT.SetToolTip(rButtonVerifYoda2, "Positionne statut DETTE");
			TT.SetToolTip(rButtonLogs, "Affiche le log");
			TT.SetToolTip(rButtonExportVentes, "Exporte le fichier Vente");
			TT.SetToolTip(rButtonPayzen, "Affiche le fichier Payzen\r\nCtrl pour le site");
			TT.SetToolTip(rButtonBank, "Charge fichier BPDA\r\nCtrl pour le site");
			TT.SetToolTip(rButtonCreateBank, "RAZ table Recettes et Débits! DANGER!");
			TT.SetToolTip(rButtonTotal2, "Total des lignes banque selectionnées");

		}
		/// <summary>
		/// Lists companies whose status contains "ette" and builds a CSale for each with a zero
		/// amount and vente "0", then reloads the sales grid.
		/// </summary>
		private void ButtonStatusDettes_Click(object sender, EventArgs e)
		{
			int Res = 0;
			m_GP.Open();
			List<string> soc = m_GP.GetMyStringList("SELECT nom from t_societes WHERE status like '%ette%'");
			if (soc != null)
			{
				foreach (string s in soc)
				{
					YodaLib.CSale Vente = new YodaLib.CSale();
					Vente.montant = 0.0M;
					Vente.company = s;
					Vente.vente = "0";
					Vente.facture = "";
					Vente.statut = "";
					m_GP.Error(Res);
				}
			}
			m_GP.Close();
			RefreshAllVentes();
		}
		/// <summary>
		/// Each table is created only after its own confirmation, so the user can recreate either
		/// one alone. Errors are shown per table, and the bank grids are reloaded at the end in
		/// both cases.
		/// </summary>
		public void CreateBank()
		{
			int Res = 0;
			m_GP.Open();
			bool ret = Local.MyQuestion(this, "Etes-vous sûr de créer la banque des crédits ?", false);
			if (ret == true)
			{
				 Res = m_GP.CreateBank("t_bank");
				m_GP.Error(Res);
			}
			ret= Local.MyQuestion(this, "Etes-vous sûr de créer la banque des dépenses ?", false);
			if (ret == true)
			{
				Res = m_GP.CreateBank("t_expenses");
				m_GP.Error(Res);
			}
			m_GP.Close();
			RefreshAllBank("WHERE vente='0'");
		}
		private void rButtonCreateBank_Click(object sender, EventArgs e)
		{
			CreateBank();
		}
		/// <summary>
		/// ExecuteReader returns one flat list of values, four per row in the order of the SELECT
		/// columns. Eight values, for example, give j = 2 and i walks 0..7, so each pass reads one
		/// row's ID, name, type and amount in turn.
		/// </summary>
		private void rButtonVentes_Click(object sender, EventArgs e)
		{
			int Res = 0;
			m_GP.Open();
			string Cmd = "SELECT t_ventes.ID, nom, type, montant from t_ventes, t_societes WHERE";
			Cmd += " (t_societes.id = t_ventes.id_societe) AND (reel = 0)";
			List<Object> DBResults = m_GP.ExecuteReader(Cmd);
			int i = 0;
			if (DBResults != null)
			{
				int j = DBResults.Count / 4;
				while (j-- > 0)
				{
					YodaLib.CSale Vente = new YodaLib.CSale();
					Vente.id = Tools.ConvToInt(DBResults[i++]);
					Vente.company = DBResults[i++].ToString();
					Vente.vente = DBResults[i++].ToString();
					Vente.montant = Tools.ConvToDecimal(DBResults[i++]);
					Vente.facture = "";
					Vente.statut = "";
					m_GP.Error(Res);
				}
			}
			m_GP.Close();
			RefreshAllVentes();
		}
		/// <summary>
		/// With Ctrl held, a web page opens and no file is read. Otherwise the grid is rebuilt with
		/// three unbound columns, and each line with more than three semicolon fields adds field 0
		/// as Date, field 2 as Libelle and field 1 as Montant; lines with fewer fields are skipped.
		/// </summary>
		private void rButtonPayzen_Click(object sender, EventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				Tools.Launcher("https://secure.payzen.eu/vads-merchant/", true);
				return;
			}
			this.openFileDialog1.Filter = "fichier csv (Listing*.csv)|Listing*.csv|All Files|*.*";
			DialogResult Rep = openFileDialog1.ShowDialog();
			if (Rep != DialogResult.OK) return;

			this.dataGridViewPayzen.Rows.Clear();
			this.dataGridViewPayzen.Columns.Clear();
			this.dataGridViewPayzen.Columns.Add("Date", "Date");
			this.dataGridViewPayzen.Columns.Add("Libelle", "Libelle");
			this.dataGridViewPayzen.Columns.Add("Montant", "Montant");

			m_GP.Open();
			string sPath = openFileDialog1.FileName;
			StreamReader sr = new StreamReader(sPath);
			while (!sr.EndOfStream)
			{
				string Line = sr.ReadLine();
				string[] Fields = Line.Split(';');
				if (Fields.Length > 3)
				{
					dataGridViewPayzen.Rows.Add(new object[] { Fields[0], Fields[2], Fields[1] });
				}
			}
			sr.Close();
			m_GP.Close();
		}
		/// <summary>
		/// Writes the stored comment back into the sales DataTable without reloading it. The row is
		/// found by comparing column 0 with Vente.id; rows whose first value is not an Int32 are
		/// skipped. Nothing happens when the grid has no selected row or no row matches.
		/// </summary>
		private void UpdateVenteRowFromDB(CVente Vente)
		{
			DataGridViewRow Row = SoltiLib.DGV.DGV_GetSelectedRow(this.dataGridViewSales);
			if (Row == null) return;

			DataTable DT = (DataTable)(bindingSource1.DataSource);
			// Accepts pending changes before the edit, so the new comment is the only change on
			// the row.
			DT.AcceptChanges();
			DataRow SelectedRow = null;
			foreach (DataRow DR in DT.Rows)
			{
				if (DR[0] == null) return;
				if (!(DR[0] is Int32))
				{
					continue;
				}

				Int32 i = (Int32)(DR[0]);
				if (i == Vente.id)
				{
					SelectedRow = DR;
					break;
				}
			}
			if (SelectedRow == null) return;
			SelectedRow[4] = Vente.commentaire;
			// Turning the grid off and on again makes it show the new cell value.
			dataGridViewSales.Enabled = false;
			dataGridViewSales.Enabled = true;
		}
		private const string LOGFILE = ".\\TEMP\\log.txt";
		/// <summary>
		/// Open sales only (reel = 0); commentaire is the fifth column, which UpdateVenteRowFromDB
		/// and the load handler reach as index 4.
		/// </summary>
		private const string ReqYoda = "SELECT t_ventes.ID, nom, type, montant, commentaire from t_ventes, t_societes WHERE (t_societes.id = t_ventes.id_societe) AND (reel = 0)";
		/// <summary>
		/// No reel filter, so this lists sales in every state, without the commentaire column.
		/// </summary>
		private const string ReqYodaClosed = "SELECT t_ventes.ID, nom, type, montant from t_ventes, t_societes WHERE (t_societes.id = t_ventes.id_societe)";
		/// <summary>
		/// Set by MakeTotal when a row with vente "99" is left out of a total; DisplayTotal clears
		/// it before each run and reads it afterwards.
		/// </summary>
		private bool m_Msg99 = false;

		/// <summary>
		/// Double-clicking the commentaire column edits the comment; any other column opens the
		/// contact form for the company in column 1.
		/// </summary>
		private void dataGridViewSales_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			int i = e.RowIndex;
			if (i < 0) return;
			int colindex = e.ColumnIndex;
			if (colindex < 0) return;

			DataGridViewRow dr = dataGridViewSales.Rows[i];
            string sCompanyName = dr.Cells[1].Value.ToString();

			if ( dataGridViewSales.Columns[colindex].Name == "commentaire" )
			{
				SoltiMessageForm Frm = new SoltiMessageForm();
				string sComment = dr.Cells[colindex].Value.ToString();
				// When the stored text has at least two colons, only the third part is offered for
				// editing: "a:b:c:d" splits into four parts and shows "c".
				string[] sFields = sComment.Split(':');
				if (sFields.Length > 2) sComment = sFields[2];
				Frm.ShowCancelButton("Annuler");
				sComment = Frm.GetString("Commentaire", sComment);
				if (Tools.IsValidString(sComment))
				{
					// The saved comment is prefixed with the current short date and the machine
					// name, then the row is read back from the database so the grid shows what was
					// stored.
					sComment = DateTime.Now.ToShortDateString() + " " + Environment.MachineName + " " +  sComment;
					int ID = (int)dr.Cells[0].Value;
					int Res = m_GP.Open();
					Res += m_GP.UpdateVenteComment(ID, sComment);
					CVente Vente = m_GP.GetVente(ID);
					m_GP.Close();
					m_GP.Error(Res);
					UpdateVenteRowFromDB(Vente);
				}
				return;
			}
			FormContact F = new FormContact();
			F.SetColors(this.BackColor, this.buttonRefresh.BackColor);
			F.SetName(sCompanyName);
			F.Show();
		}
		/// <summary>
		/// Selects every row whose column 2 amount lies strictly within ten percent of the typed
		/// value. For 100, Amount1 is 110 and Amount2 is 90, so 95 is selected but 90 and 110 are
		/// not. The box turns lime when at least one row matches and yellow when none does.
		/// </summary>
		private void SearchInDGV(TextBox TxBox, DataGridView DGV)
		{
			TxBox.BackColor = Color.White;
			string sMontant = TxBox.Text;
			decimal BasMontant = Tools.ConvToDecimal(sMontant);
			decimal Amount1 = BasMontant * 1.1M;
			decimal Amount2 = BasMontant * 0.9M;
			int ctr = 0;
			DGV.ClearSelection();
			foreach (DataGridViewRow row in DGV.Rows)
			{
				string sMontant2 = row.Cells[2].Value.ToString();
				// Dots are turned into commas before conversion, so "12.50" is read the same way
				// as "12,50".
				sMontant2 = sMontant2.Replace(".", ",");
				decimal Montant = Tools.ConvToDecimal(sMontant2);
				if (Montant > Amount2 && Montant < Amount1)
				{
					row.Selected = true;
					ctr++;
				}
			}
			if( ctr > 0 )
				TxBox.BackColor = Color.Lime;
			else TxBox.BackColor = Color.Yellow;
		}
		private void rButtonLogs_Click(object sender, EventArgs e)
		{
			Tools.Launcher(LOGFILE, true);
		}
		private void textBoxPayzen_KeyPress(object sender, KeyPressEventArgs e)
		{
			if( e.KeyChar == '\r' )
				SearchInDGV(this.textBoxPayzen, this.dataGridViewPayzen);
		}

		private void textBoxVenteMontant_KeyPress(object sender, KeyPressEventArgs e)
		{
			string Cmd = ReqYoda + " AND montant like '%" + SqlText(textBoxVenteMontant.Text) + "%'";
			RefreshFromDB(Cmd, bindingSource1);
		}

		/// <summary>
		/// Turns "DD/MM/YYYY" into "YYYY/MM/DD". Text whose first part already contains "202" is
		/// returned unchanged, and text that does not split into exactly three parts gets a fixed
		/// default.
		/// </summary>
		string UsDate(string sdate)
		{
			string sUsDate = "";
			string[] t = sdate.Split('/');
			if (t.Length != 3) return "2020/12/31";
			if (t[0].Contains("202")) return sdate;
			sUsDate = t[2] + "/" + t[1] + "/" + t[0];
			return sUsDate;
		}

		// Met à jour le t_societes  SET ca =	ca.Replace("_DET", "") 
		// pour les sociétés qui n'ont plus de dette
		private void rButtonSupprimeDette_Click(object sender, EventArgs e)
		{
			// Only companies whose ca contains "ET" are checked; a company counts as free of debt
			// when it has no sale with reel = 0.
			int Nb = 0;
			int Res = 0;
			m_GP.Open();
			List<int> ids = m_GP.GetMyIntList("SELECT id from t_societes WHERE ca like '%ET%'");
			if (ids == null)
			{
				m_GP.Close();
				return;
			}

			foreach (int id in ids)
			{
				string sres = "SELECT id from t_ventes where reel = 0 AND id_societe=" + id.ToString();
				List<Object> Results = m_GP.ExecuteReader(sres);
				if (Results == null || Results.Count == 0)
				{
					CCompany c = m_GP.GetCompany(id);
					bool ret = Local.MyQuestion(this, "Aucune dette pour " + c.Nom + "\r\nmise à jour", false);
					if (ret)
					{
						string s = c.ca;
						// "_DETTE" is removed before "_DET"; in the other order "X_DETTE" would
						// lose only "_DET" and keep "TE". In this order "X_DETTE" becomes "X", and
						// "X_DET" also becomes "X".
						s = s.Replace("_DETTE", "");
						s = s.Replace("_DET", "");
						c.ca = s;
						m_GP.UpdateCompany(c);
						CLog.Trace("Fin DETTE pour la société " + c.Nom);
						Nb++;
					}
					m_GP.Error(Res);
				}
			}
			m_GP.Close();
			MessageBox.Show(Nb.ToString() + " suppression(s) du statut DETTE\r\nConsultez les logs");
		}
		/// <summary>
		/// Selects companies that have at least one open sale and no DET in ca, sets their status
		/// to "1.A faire" and appends "_DET". The join returns one id per open sale, so the same
		/// company can appear several times.
		/// </summary>
		private void rButtonMiseEnDette_Click(object sender, EventArgs e)
		{
			int Nb = 0;
			int Res = 0;
			m_GP.Open();
			string sres = "SELECT t_societes.id from t_societes, t_ventes ";
			sres +=" WHERE reel = 0 ";
			sres +=" AND t_societes.id = t_ventes.id_societe";
			sres+= " AND t_societes.ca NOT like '%DET%'";
			List<int> ids = m_GP.GetMyIntList(sres);
			if (ids != null)
			{
				foreach (int id in ids)
				{
					CCompany c = m_GP.GetCompany(id);
					CLog.Trace("Mise en DETTE " + c.Nom);
					// A company whose ca already holds DET when it is loaded is left unchanged, so
					// no second suffix is added; Nb still counts every id returned.
					if (!c.ca.Contains("DET"))
					{
						c.status = "1.A faire";
						c.ca = c.ca + "_DET";
						Res = m_GP.UpdateCompany(c);
						m_GP.Error(Res);
					}
					Nb++;
				}
			}
			m_GP.Close();
			MessageBox.Show(Nb.ToString() + " sociétés ont été passées en  DETTE.\r\nConsultez les logs");
		}
		private void rButtonVerifYoda3_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Writes the sales grid as it is currently displayed, including any filter, to
		/// ExportVentes.csv in the working directory.
		/// </summary>
		private void rButtonExportVentes_Click(object sender, EventArgs e)
		{
			DGV.ExportCSV2(true, "ExportVentes.csv", dataGridViewSales, false);
			bool r = Local.MyQuestion(this, "Ouvrir le fichier", false);
			if (r) Tools.Launcher("ExportVentes.csv", true);
		}
		/// <summary>
		/// Stores the comma-separated sale IDs in the vente field of the bank row whose ID is in
		/// column 0. Only when that update succeeds is each ID passed to CloseVente, with a message
		/// for each sale closed. "12,15" closes sales 12 and 15.
		/// </summary>
		private void ExecuteVentes(int rowBank, string sVentes )
		{
			DataGridViewRow Row = this.dataGridViewBank.Rows[rowBank];
			m_GP.Open();
			int id = (int)Row.Cells[0].Value;
			YodaLib.CSale Vente = m_GP.GetSaleBankByID(id);
			if (Vente == null)
				MessageBox.Show("Vente introuvable");
			else
			{
				Vente.vente = sVentes;
				int r = m_GP.UpdateSaleBank(Vente);
				m_GP.Error(r);
				if (r == 0 )
				{
					string[] ss = sVentes.Split(',');
					foreach (string s in ss)
					{
						r = m_GP.CloseVente(Tools.ConvToInt(s));
						if (r == 0)
							MessageBox.Show("Vente " + s + " terminée");
					}
				}
				m_GP.Error(r);
			}
			m_GP.Close();
		}
		/// <summary>
		/// The user types one or more sale IDs separated by commas; Cancel leaves the bank row as
		/// it was.
		/// </summary>
		private void ProcessVente( int rowBank )
		{
			SoltiMessageForm Frm = new SoltiMessageForm();
			Frm.SetTitle("Rapprochement vente");
			Frm.ShowCancelButton("Abandonner");
			string sr = Frm.GetString("ID [,ID] vente : (99 = administratif", "");
			if (Frm.DialogResult == DialogResult.Cancel) return;
			this.ExecuteVentes(rowBank, sr);

		}
		/// <summary>
		/// Flips a yes/no cell: an empty cell or "non" becomes "oui", and any other value becomes
		/// "non". The bank record is found from cells 1 and 3, and only columns 5 and 6 change a
		/// field before the record is saved.
		/// </summary>
		private void ChangeValue( int row, int col )
		{
			DataGridViewRow Row = this.dataGridViewBank.Rows[row];
			m_GP.Open();
			YodaLib.CSale Vente = m_GP.GetSaleBank(Row.Cells[1].Value.ToString(), Row.Cells[3].Value.ToString());
			string ValMod = "oui";
			switch(Row.Cells[col].Value.ToString() )
			{
				case "":
				case "non":
					break;
				default:
					ValMod = "non";
					break;
			}
			switch(col)
			{
				case 5:		// UPFLOW
					Vente.upflow = ValMod;
					break;
				case 6:		// PAYZEN
					Vente.payzen = ValMod;
					break;
			}
			int Res = m_GP.UpdateSaleBank(Vente);
			m_GP.Close();
		}
		private void dataGridViewBank_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			int i = e.RowIndex;
			if (i < 0) return;
			// The grid is edited only from code, but the mouse can still open an in-place edit
			// (Mono does on a click on the current cell). It is cancelled, or the refresh below
			// would end it on a row of the new table.
			dataGridViewBank.CancelEdit();
			switch (e.ColumnIndex )
			{
				case 4:		//	Vente
					ProcessVente(i);
					break;
				case 5:	//	UPFLOW oui/non
					ChangeValue(i, 5);
					break;
				default:
					MessageBox.Show("Cliquez sur les colonnes Montant, Upflow ou Payzen");
					return;
			}
			// Reloads only unmatched bank rows, so a row just linked to a sale drops out of the
			// grid.
			RefreshAllBank("WHERE vente='0'");
		}
		/// <summary>
		/// On Enter, the typed number is read as a company ID. That company's name is put into
		/// textBoxClient, and the sales grid is filtered on it.
		/// </summary>
		private void textBoxVenteClient_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r') return;
			m_GP.Open();
			CCompany Comp = m_GP.GetCompany(Tools.ConvToInt(this.textBoxVenteClient.Text));
			m_GP.Close();
			string sname = Comp.Nom;
			textBoxClient.Text = sname;
			string Cmd = ReqYoda + " AND nom like '%" + SqlText(textBoxClient.Text) + "%'";
			RefreshFromDB(Cmd, bindingSource1);
		}

		private void checkBoxNew_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Adds two unbound columns, Pays and Client, the first time it runs (while the grid has
		/// fewer than 9 columns). For each selected bank row linked to sales, each sale's company
		/// country and name are appended with a trailing space, so a row linked to "3,7" lists both
		/// companies. The whole bank grid is then written to ExportBanque.csv.
		/// </summary>
		private void rButtonExport_Click(object sender, EventArgs e)
		{
			if( dataGridViewBank.Columns.Count < 9)
			{
				dataGridViewBank.Columns.Add("Pays", "Pays");
				dataGridViewBank.Columns.Add("Client", "Client");
			}
			m_GP.Open();

			foreach (DataGridViewRow row in dataGridViewBank.SelectedRows)
			{
				string ss = row.Cells["Vente"].Value.ToString();
				if( ss!= "0" )
				{
					string[] sVentes = ss.Split(',');
					foreach( string sVente in sVentes)
					{
						if( sVente != "")
						{
							CCompany Comp = GetCompanyFromVente(sVente);
							if (Comp == null)
								MessageBox.Show("La vente " + sVente + " n'a pas de société");
							else
							{
								DataGridViewCell Cell = row.Cells["Pays"];
								Cell.Value = Cell.Value?.ToString() + Comp.pays + " ";
								Cell = row.Cells["Client"];
								Cell.Value = Cell.Value?.ToString() + Comp.Nom + " ";
							}
						}
					}
				}
			}
			m_GP.Close();
			DGV.ExportCSV2(true, "ExportBanque.csv", dataGridViewBank, false);
			bool r = Local.MyQuestion(this, "Ouvrir le fichier", false);
			if (r) Tools.Launcher("ExportBanque.csv", true);
		}

		/// <summary>
		/// With Ctrl held, a web page opens and no import runs. Otherwise each line with at least
		/// seven fields becomes a bank entry built from field 1 (date), field 3 (company, cut to
		/// 200 characters with quotes turned into underscores) and field 6 (amount).
		/// </summary>
		private void rButtonBankTable_Click(object sender, EventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				Tools.Launcher("https://www.banquepopulaire.fr", true);
				return;
			}
			this.openFileDialog1.Filter = "fichier csv (BPAURA*.csv)|BPAURA*.csv|All Files|*.*";		// BPAURA_20200601_20200703.csv
			DialogResult Rep = openFileDialog1.ShowDialog();
			if (Rep != DialogResult.OK) return;
			int Res = 0;
			m_GP.Open();
			string sPath = openFileDialog1.FileName;
			StreamReader sr = new StreamReader(sPath);
			int Ignored = 0;
			char SepChar = '0';
			while (!sr.EndOfStream)
			{
				String Line = sr.ReadLine();
				// The separator is chosen from the first line only: tab if it contains one,
				// otherwise semicolon. '0' marks it as not yet chosen.
				if (SepChar == '0')
				{
					if (Line.Contains("\t"))		// test seulement sur la première ligne
						SepChar = '\t';
					else SepChar = ';';
				}
				string[] Fields = Line.Split( SepChar );

				if ( Fields.Length > 6 )
				{
					string sMontant = Fields[6];
					YodaLib.CSale bank = new YodaLib.CSale();
					bank.company = Tools.CutString(Fields[3], 200);
					bank.company = bank.company.Replace("'", "_");
					bank.date = Fields[1];
					bank.montant = Tools.ConvToDecimal2(Fields[6]);
					bank.vente = "0";
					// The header row is recognised by "Date" in its date field and skipped before
					// any date conversion.
					if (bank.date.Contains("Date"))    // Ligne de titres
					{
						continue;
					}
					bank.date = UsDate(bank.date);
					// A minus sign in the amount sends the line to t_expenses, and any other
					// amount goes to t_bank. In both cases a line whose date and company are
					// already stored is counted as ignored rather than inserted.
					if (!sMontant.Contains("-"))
					{
						if (m_GP.GetSaleBank(bank.date, bank.company) == null)
						{
							Res = m_GP.InsertSaleBank(bank);
							if (Res != 0) m_GP.Error(Res);
						}
						else Ignored++;
					}
					if (sMontant.Contains("-"))
					{
						if (m_GP.GetExpenseBank(bank.date, bank.company) == null)
						{
							Res = m_GP.InsertExpenseBank(bank);
							if (Res != 0) m_GP.Error(Res);
						}
						else Ignored++;
					}
				}
			}
			sr.Close();
			m_GP.Close();
			RefreshAllBank("WHERE vente='0'");
			MessageBox.Show(Ignored.ToString() + " lignes ignorées car déja enregistrées");
		}
		private void rButtonRefreshBank_Click(object sender, EventArgs e)
		{
			RefreshAllBank();
		}
		/// <summary>
		/// Returns the country of the company that owns the sale, or an empty string for "0", a
		/// query error or no match.
		/// </summary>
		private string GetPaysFromVente( string sVente)
		{
			if (sVente == "0") return "";
			string cmd = "SELECT pays FROM t_societes, t_ventes";
			cmd += " WHERE t_societes.ID = t_ventes.id_societe";
			cmd += " AND t_ventes.id = " + Tools.ConvToInt(sVente).ToString();
			List<Object> dbres = m_GP.ExecuteReader(cmd);
			if (dbres == null) return "";
			if (dbres.Count == 0) return "";
			return dbres[0].ToString();
		}
		/// <summary>
		/// Returns the company that owns the sale, or null for "0", a query error or no match; the
		/// first value read is cast straight to int.
		/// </summary>
		private CCompany GetCompanyFromVente(string sVente)
		{
			if (sVente == "0") return null;
			string cmd = "SELECT t_societes.ID FROM t_societes, t_ventes";
			cmd += " WHERE t_societes.ID = t_ventes.id_societe";
			cmd += " AND t_ventes.id = " + Tools.ConvToInt(sVente).ToString();
			List<Object> dbres = m_GP.ExecuteReader(cmd);
			if (dbres == null) return null;
			if (dbres.Count == 0) return null;
			return m_GP.GetCompany((int)dbres[0]);
		}


		private void F_Compta_Resize(object sender, EventArgs e)
		{
			MyResize(Parent.Size);
		}
		/// <summary>
		/// Rows linked to sale 99 add nothing and set m_Msg99 so the total message can mention
		/// them; other rows add their montant value.
		/// </summary>
		private decimal MakeTotal(DataGridViewRow row)
		{
			if (row.Cells["vente"].Value.ToString() == "99" )
			{
				m_Msg99 = true;
				return 0;
			}
			string sMontant = row.Cells["montant"].Value.ToString();
			return Tools.ConvToDecimal(sMontant);
		}
		/// <summary>
		/// Sums either every row or only the selected rows of the given grid and shows the count
		/// with the total. For rows of 100, 50 and one linked to 99, it shows 3 lines, a total of
		/// 150 and the note about 99.
		/// </summary>
		private void DisplayTotal( DataGridView DGV, bool AllRows = false )
		{
			int nbr = 0;
			decimal dTotal = 0.0M;
			m_Msg99 = false;
			m_GP.Open();
			if( AllRows )
			{
				foreach (DataGridViewRow row in DGV.Rows)
				{
					dTotal += MakeTotal(row);
					nbr++;
				}
			}
			else
			{
				foreach (DataGridViewRow row in DGV.SelectedRows)
				{
					dTotal += MakeTotal(row);
					nbr++;
				}
			}
			m_GP.Close();
			string msg = nbr.ToString() + " lignes\r\nTotal: " + dTotal.ToString();
			if (m_Msg99)
				msg = "Les ventes 99 sont ignorées\r\n" + msg;
			MessageBox.Show(msg);
		}

		private void rButtonTotalExpanses_Click(object sender, EventArgs e)
		{
			DisplayTotal(this.dataGridViewBank);
		}
		/// <summary>
		/// Adds the montant values of the selected sales rows, with no special case for 99.
		/// </summary>
		private void rButtonTotalDettes_Click(object sender, EventArgs e)
		{
			int nbr = 0;
			decimal dTotal = 0.0M;
			m_GP.Open();
			foreach (DataGridViewRow row in dataGridViewSales.SelectedRows)
			{
				string ss = row.Cells["montant"].Value.ToString();
				dTotal += Tools.ConvToDecimal(ss);
				nbr++;
			}
			m_GP.Close();
			MessageBox.Show(nbr.ToString() + " ventes\r\nTotal: " + dTotal.ToString());
		}
		/// <summary>
		/// Reloads both bank tables without a filter, then totals every row of the bank grid.
		/// </summary>
		private void rButtonBankAll_Click(object sender, EventArgs e)
		{
			RefreshAllBank();
			DisplayTotal( this.dataGridViewBank, true );
		}
		/// <summary>
		/// Builds the first day of the current month without zero padding, so month 3 gives
		/// "Y-3-01". The date is quoted with single quotes when the connection is MySQL and with #
		/// otherwise, then used as a jour &gt;= filter before totalling all rows shown.
		/// </summary>
		private void rButtonBanckMonthly_Click(object sender, EventArgs e)
		{
			string filter = " WHERE jour >=";
			string sd = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-01";
			bool mysql = m_GP.GetConnexionMySQL();
			if (mysql) filter = filter + "'" + sd + "'";
			else filter = filter + "#" + sd + "#";
			RefreshAllBank(filter);

			DisplayTotal( this.dataGridViewBank, true );
		}
		/// <summary>
		/// Créé mail dans répertoire
		/// </summary>
		/// <param name="Comp"></param>
		/// <param name="mail"></param>
		/// <returns></returns>
		public CDocParams CreateMaiRelance(CCompany Comp, string mail )
		{
			string RelName = "Mail_Relance-Comptable";
			int Res = 1;
			CDocParams DP;
			DP = new CDocParams(Comp, RelName);
			DP = new CDocParams(Comp, "Mail_Relance-Comptable.msg");
			CDocData Data = new CDocData("", "", "", "", mail, "", "", null, null);
			Res = F_DocumentChoice.BuildOutlook2(Comp, DP.Model, DP.Path, "DocName.msg", false, Data);
			if (Res != 0)
			{
				SoltiLib.Local.MsgBox("Erreur à la création du fichier " + DP.FileName);
				return null;
			}
			return DP;
		}
		/// <summary>
		/// Looks under the Doc folder of the working directory for the company's invoice workbooks.
		/// A single match is opened as it is. Several matches let the user pick one, which is
		/// converted to a PDF next to it and opened. A null list shows a message, and an empty list
		/// does nothing.
		/// </summary>
		private void SearchDocuments( string sCompanyID )
		{
			string Root = Environment.CurrentDirectory + "\\Doc\\";
			string Pattern = "*" + sCompanyID + "_GSM_Facture_*.xlsx";
			List<string> FileList = SoltiLib.SoltiFile.DirToList(Root, Pattern, true);
			if( FileList == null)
			{
				MessageBox.Show(Root,  "*" + sCompanyID + Pattern + " Introuvable");
				return;
			}
			if (FileList.Count == 1)
				Tools.Launcher(Root + FileList[0], true);
			if (FileList.Count > 1)
			{
				SoltiLib.SoltiSelectForm Frm = new SoltiLib.SoltiSelectForm();
				Frm.Set(FileList);
				Frm.ShowDialog();
				string f = Frm.GetString();
				f = Root + f;
				string outfile = f.Replace(".xlsx", ".pdf");
				SoltiDoc.SoltiExcelPlus.ExcelToPDF(f, outfile);
				SoltiLib.Tools.Launcher(outfile, true);
			}
		}
		/// <summary>
		/// Works on the first selected sales row. It opens the invoice files of the sale's company,
		/// then builds a reminder mail to the first contact address found. When the company has no
		/// contact mail, nothing is built or logged.
		/// </summary>
		private void rButtonRelance_Click(object sender, EventArgs e)
		{
			DataGridViewRow Row = this.dataGridViewSales.SelectedRows[0];
			m_GP.Open();
			CVente Vente = m_GP.GetVente((int)Row.Cells[0].Value);
			if (Vente == null)
			{
				m_GP.Close();
				return;
			}
			int id = Vente.societe;
			string ids = id.ToString();
			SearchDocuments(ids);
			CCompany c = m_GP.GetCompany(id);
			List<String> m = m_GP.GetMyStringList("SELECT mail from t_contacts WHERE id_societe = " + ids);
			m_GP.Close();
			if (m == null || m.Count == 0) return;
			string s = m[0];
			CreateMaiRelance(c, s);
			CLog.MyLog("\r\n-----------------" + Environment.MachineName + "\r\nRELANCE: " + c.Nom, "Relances.txt", true );
		}
		/// <summary>
		/// A right click with exactly one row selected in both the sales and bank grids links that
		/// sale to that bank row, after confirmation, then reloads the unmatched bank rows.
		/// </summary>
		private void dataGridViewSales_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return;
			if( this.dataGridViewSales.SelectedRows.Count != 1) return;
			if (this.dataGridViewBank.SelectedRows.Count != 1) return;
			DataGridViewRow SaleRow = this.dataGridViewSales.SelectedRows[0];
			DataGridViewRow BankRow = this.dataGridViewBank.SelectedRows[0];

			string ClientName = SaleRow.Cells["Nom"].Value.ToString();
			string BankName = BankRow.Cells["Societe"].Value.ToString();
			bool Rep = Local.MyQuestion(this, "Associer la vente\r\n" + ClientName + "\r\nà\r\n" + BankName, false );
			if( Rep == false ) return;
			string ID = SaleRow.Cells["ID"].Value.ToString();
			ExecuteVentes(BankRow.Index, ID);
			RefreshAllBank("WHERE vente='0'");
		}
		private void rButtonClosedSales_Click(object sender, EventArgs e)
		{
			RefreshFromDB(ReqYodaClosed, bindingSource1);
		}
		private void rButton1_Click(object sender, EventArgs e)
		{
			DisplayTotal(this.dataGridViewExpenses);
		}

		/// <summary>
		/// Resizes only when a parent control is given; data is not reloaded here.
		/// </summary>
		public override void RefreshAll(Control Mother = null )
		{
			if( Mother != null )
				MyResize(Mother.Size);
		}
		//
		// Taille des tableaux
		//
		public void MyResize(Size ParentSize)
		{
			Height = ParentSize.Height;
			Width = ParentSize.Width;

			int Deg1 = this.Height / 2 - 10;
			this.groupBoxTop.Height = Deg1;
			this.groupBoxBottom.Height = Deg1;
			this.groupBoxBottom.Location = new Point(groupBoxBottom.Location.X, Deg1);

			int Deg3 = Deg1 - 70;
			dataGridViewBank.Height = Deg3;
			dataGridViewSales.Height = Deg3;
			dataGridViewPayzen.Height = Deg3;
			dataGridViewExpenses.Height = Deg3;

			int Deg4 = this.Width / 3;
			this.groupBoxTop.Width = 3 * Deg4 - 20;
			this.groupBoxBottom.Width = 3 * Deg4 - 20;

			dataGridViewSales.Width = Deg4 * 2- 30;
			dataGridViewPayzen.Width = Deg4 - 40;
			dataGridViewPayzen.Location = new Point(dataGridViewSales.Location.X + dataGridViewSales.Width + 20, dataGridViewSales.Location.Y);
			
			dataGridViewBank.Width = Deg4 * 2 - 30;
			dataGridViewExpenses.Width = Deg4 - 40;
			dataGridViewExpenses.Location = new Point(dataGridViewBank.Location.X + dataGridViewBank.Width + 20, dataGridViewBank.Location.Y);
		}

		private void buttonPaypal_Click(object sender, EventArgs e)
		{
			Tools.Launcher("https://www.paypal.com/signin", true);
		}

		private DataGridView dataGridViewSales;
		/// <summary>
		/// Source of dataGridViewSales; RefreshFromDB replaces its DataSource on each load.
		/// </summary>
		private BindingSource bindingSource1;
		private Button buttonRefresh;
		private OpenFileDialog openFileDialog1;
		private Button rButtonLogs;
		private DataGridView dataGridViewPayzen;
		private Button rButtonPayzen;
		private TextBox textBoxPayzen;
		private TextBox textBoxVenteMontant;
		private DataGridView dataGridViewBank;
		private Button rButtonCreateBank;
		private Button rButtonRefreshBank;
		/// <summary>
		/// Source of dataGridViewBank, loaded from t_bank.
		/// </summary>
		private BindingSource bindingSource2;
		private Button rButtonBank;
		private Button rButtonVerifYoda1;
		private Label label1;
		private Label labelClient;
		private TextBox textBoxClient;
		private TextBox textBoxClientBank;
		private Label labelClientBank;
		private Label labelMontantBank;
		private TextBox textBoxMontantBank;
		private GroupBox groupBoxBottom;
		private GroupBox groupBoxTop;
		private Button rButtonClose;
		private TextBox textBoxVenteClient;
		private Label label2;
		private Button rButtonExport;
		private Button rButtonVerifYoda2;
		private Button rButtonExportVentes;
		private Button rButtonTotal2;
		private Button rButtonTotalDettes;
		private DataGridView dataGridViewExpenses;
		/// <summary>
		/// Source of dataGridViewExpenses, loaded from t_expenses.
		/// </summary>
		private BindingSource bindingSource3;
		private Button rButtonBankAll;
		private Button rButtonBanckMonthly;
		private Button rButtonRelance;
		private Button rButtonClosedSales;
		private Button rButton1;
		private Button buttonPaypal;
		private IContainer components = null;

		/// <summary>
		/// Disposes the container that owns the three binding sources, then the control itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events. Several buttons call handlers with different
		/// names: rButtonVerifYoda1 runs rButtonSupprimeDette_Click, rButtonVerifYoda2 runs
		/// rButtonMiseEnDette_Click, rButtonBank runs rButtonBankTable_Click and rButtonTotal2 runs
		/// rButtonTotalExpanses_Click. The bank and expenses grids edit only from code, and the
		/// sales grid is read-only.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			this.dataGridViewSales = new DataGridView();
			this.bindingSource1 = new BindingSource(this.components);
			this.openFileDialog1 = new OpenFileDialog();
			this.dataGridViewPayzen = new DataGridView();
			this.textBoxPayzen = new TextBox();
			this.textBoxVenteMontant = new TextBox();
			this.dataGridViewBank = new DataGridView();
			this.bindingSource2 = new BindingSource(this.components);
			this.label1 = new Label();
			this.labelClient = new Label();
			this.textBoxClient = new TextBox();
			this.textBoxClientBank = new TextBox();
			this.labelClientBank = new Label();
			this.labelMontantBank = new Label();
			this.textBoxMontantBank = new TextBox();
			this.groupBoxBottom = new GroupBox();
			this.rButton1 = new Button();
			this.rButtonBanckMonthly = new Button();
			this.rButtonBankAll = new Button();
			this.dataGridViewExpenses = new DataGridView();
			this.rButtonTotal2 = new Button();
			this.rButtonExport = new Button();
			this.rButtonRefreshBank = new Button();
			this.rButtonCreateBank = new Button();
			this.rButtonBank = new Button();
			this.rButtonLogs = new Button();
			this.groupBoxTop = new GroupBox();
			this.rButtonClosedSales = new Button();
			this.rButtonRelance = new Button();
			this.rButtonTotalDettes = new Button();
			this.rButtonExportVentes = new Button();
			this.rButtonVerifYoda2 = new Button();
			this.textBoxVenteClient = new TextBox();
			this.label2 = new Label();
			this.rButtonVerifYoda1 = new Button();
			this.buttonRefresh = new Button();
			this.rButtonPayzen = new Button();
			this.bindingSource3 = new BindingSource(this.components);
			this.buttonPaypal = new Button();
			((ISupportInitialize)(this.dataGridViewSales)).BeginInit();
			((ISupportInitialize)(this.bindingSource1)).BeginInit();
			((ISupportInitialize)(this.dataGridViewPayzen)).BeginInit();
			((ISupportInitialize)(this.dataGridViewBank)).BeginInit();
			((ISupportInitialize)(this.bindingSource2)).BeginInit();
			this.groupBoxBottom.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewExpenses)).BeginInit();
			this.groupBoxTop.SuspendLayout();
			((ISupportInitialize)(this.bindingSource3)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewSales
			// 
			this.dataGridViewSales.AllowUserToAddRows = false;
			this.dataGridViewSales.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = Color.FromArgb(192, 255, 255);
			this.dataGridViewSales.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewSales.BackgroundColor = Color.Azure;
			this.dataGridViewSales.BorderStyle = BorderStyle.Fixed3D;
			this.dataGridViewSales.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewSales.Location = new Point(132, 51);
			this.dataGridViewSales.Margin = new Padding(4, 5, 4, 5);
			this.dataGridViewSales.Name = "dataGridViewSales";
			this.dataGridViewSales.ReadOnly = true;
			this.dataGridViewSales.RowHeadersVisible = false;
			this.dataGridViewSales.RowHeadersWidth = 62;
			this.dataGridViewSales.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSales.Size = new Size(590, 263);
			this.dataGridViewSales.TabIndex = 75;
			this.dataGridViewSales.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewSales_CellDoubleClick);
			this.dataGridViewSales.MouseClick += new MouseEventHandler(this.dataGridViewSales_MouseClick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// dataGridViewPayzen
			// 
			this.dataGridViewPayzen.AllowUserToAddRows = false;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(192, 255, 255);
			this.dataGridViewPayzen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewPayzen.BackgroundColor = Color.Azure;
			this.dataGridViewPayzen.BorderStyle = BorderStyle.Fixed3D;
			this.dataGridViewPayzen.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPayzen.Location = new Point(730, 51);
			this.dataGridViewPayzen.Margin = new Padding(4, 5, 4, 5);
			this.dataGridViewPayzen.Name = "dataGridViewPayzen";
			this.dataGridViewPayzen.RowHeadersVisible = false;
			this.dataGridViewPayzen.RowHeadersWidth = 62;
			this.dataGridViewPayzen.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewPayzen.Size = new Size(359, 263);
			this.dataGridViewPayzen.TabIndex = 94;
			// 
			// textBoxPayzen
			// 
			this.textBoxPayzen.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBoxPayzen.Location = new Point(826, 19);
			this.textBoxPayzen.Name = "textBoxPayzen";
			this.textBoxPayzen.Size = new Size(88, 26);
			this.textBoxPayzen.TabIndex = 97;
			this.textBoxPayzen.KeyPress += new KeyPressEventHandler(this.textBoxPayzen_KeyPress);
			// 
			// textBoxVenteMontant
			// 
			this.textBoxVenteMontant.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBoxVenteMontant.Location = new Point(457, 15);
			this.textBoxVenteMontant.Name = "textBoxVenteMontant";
			this.textBoxVenteMontant.Size = new Size(88, 26);
			this.textBoxVenteMontant.TabIndex = 98;
			this.textBoxVenteMontant.KeyPress += new KeyPressEventHandler(this.textBoxVenteMontant_KeyPress);
			// 
			// dataGridViewBank
			// 
			this.dataGridViewBank.AllowUserToAddRows = false;
			dataGridViewCellStyle3.BackColor = Color.FromArgb(192, 255, 255);
			this.dataGridViewBank.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewBank.BackgroundColor = Color.Azure;
			this.dataGridViewBank.BorderStyle = BorderStyle.Fixed3D;
			this.dataGridViewBank.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBank.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewBank.Location = new Point(142, 51);
			this.dataGridViewBank.Margin = new Padding(4, 5, 4, 5);
			this.dataGridViewBank.Name = "dataGridViewBank";
			this.dataGridViewBank.RowHeadersVisible = false;
			this.dataGridViewBank.RowHeadersWidth = 62;
			this.dataGridViewBank.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewBank.Size = new Size(675, 288);
			this.dataGridViewBank.TabIndex = 100;
			this.dataGridViewBank.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewBank_CellDoubleClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(396, 21);
			this.label1.Name = "label1";
			this.label1.Size = new Size(55, 16);
			this.label1.TabIndex = 105;
			this.label1.Text = "Montant";
			// 
			// labelClient
			// 
			this.labelClient.AutoSize = true;
			this.labelClient.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelClient.Location = new Point(236, 21);
			this.labelClient.Name = "labelClient";
			this.labelClient.Size = new Size(41, 16);
			this.labelClient.TabIndex = 106;
			this.labelClient.Text = "Client";
			// 
			// textBoxClient
			// 
			this.textBoxClient.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBoxClient.Location = new Point(282, 17);
			this.textBoxClient.Name = "textBoxClient";
			this.textBoxClient.Size = new Size(88, 26);
			this.textBoxClient.TabIndex = 107;
			this.textBoxClient.KeyPress += new KeyPressEventHandler(this.textBoxClient_KeyPress);
			// 
			// textBoxClientBank
			// 
			this.textBoxClientBank.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBoxClientBank.Location = new Point(444, 10);
			this.textBoxClientBank.Name = "textBoxClientBank";
			this.textBoxClientBank.Size = new Size(155, 26);
			this.textBoxClientBank.TabIndex = 111;
			this.textBoxClientBank.KeyPress += new KeyPressEventHandler(this.textBoxClientBank_KeyPress);
			// 
			// labelClientBank
			// 
			this.labelClientBank.AutoSize = true;
			this.labelClientBank.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelClientBank.Location = new Point(397, 14);
			this.labelClientBank.Name = "labelClientBank";
			this.labelClientBank.Size = new Size(41, 16);
			this.labelClientBank.TabIndex = 110;
			this.labelClientBank.Text = "Client";
			// 
			// labelMontantBank
			// 
			this.labelMontantBank.AutoSize = true;
			this.labelMontantBank.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelMontantBank.Location = new Point(147, 14);
			this.labelMontantBank.Name = "labelMontantBank";
			this.labelMontantBank.Size = new Size(55, 16);
			this.labelMontantBank.TabIndex = 109;
			this.labelMontantBank.Text = "Montant";
			// 
			// textBoxMontantBank
			// 
			this.textBoxMontantBank.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMontantBank.Location = new Point(221, 8);
			this.textBoxMontantBank.Name = "textBoxMontantBank";
			this.textBoxMontantBank.Size = new Size(155, 26);
			this.textBoxMontantBank.TabIndex = 108;
			this.textBoxMontantBank.KeyPress += new KeyPressEventHandler(this.textBoxMontantBank_KeyPress);
			// 
			// groupBoxBottom
			// 
			this.groupBoxBottom.Controls.Add(this.buttonPaypal);
			this.groupBoxBottom.Controls.Add(this.rButton1);
			this.groupBoxBottom.Controls.Add(this.rButtonBanckMonthly);
			this.groupBoxBottom.Controls.Add(this.rButtonBankAll);
			this.groupBoxBottom.Controls.Add(this.dataGridViewExpenses);
			this.groupBoxBottom.Controls.Add(this.rButtonTotal2);
			this.groupBoxBottom.Controls.Add(this.rButtonExport);
			this.groupBoxBottom.Controls.Add(this.dataGridViewBank);
			this.groupBoxBottom.Controls.Add(this.labelMontantBank);
			this.groupBoxBottom.Controls.Add(this.labelClientBank);
			this.groupBoxBottom.Controls.Add(this.textBoxMontantBank);
			this.groupBoxBottom.Controls.Add(this.textBoxClientBank);
			this.groupBoxBottom.Controls.Add(this.rButtonRefreshBank);
			this.groupBoxBottom.Controls.Add(this.rButtonCreateBank);
			this.groupBoxBottom.Controls.Add(this.rButtonBank);
			this.groupBoxBottom.Controls.Add(this.rButtonLogs);
			this.groupBoxBottom.Location = new Point(13, 345);
			this.groupBoxBottom.Name = "groupBoxBottom";
			this.groupBoxBottom.Size = new Size(1107, 351);
			this.groupBoxBottom.TabIndex = 112;
			this.groupBoxBottom.TabStop = false;
			this.groupBoxBottom.Text = "Bank";
			// 
			// rButton1
			// 
			this.rButton1.Location = new Point(913, 11);
			this.rButton1.Margin = new Padding(4, 5, 4, 5);
			this.rButton1.Name = "rButton1";
			this.rButton1.Size = new Size(70, 29);
			this.rButton1.TabIndex = 120;
			this.rButton1.Text = "Total";
			this.rButton1.UseVisualStyleBackColor = true;
			this.rButton1.Click += new EventHandler(this.rButton1_Click);
			// 
			// rButtonBanckMonthly
			// 
			this.rButtonBanckMonthly.Location = new Point(685, 11);
			this.rButtonBanckMonthly.Margin = new Padding(4, 5, 4, 5);
			this.rButtonBanckMonthly.Name = "rButtonBanckMonthly";
			this.rButtonBanckMonthly.Size = new Size(70, 29);
			this.rButtonBanckMonthly.TabIndex = 119;
			this.rButtonBanckMonthly.Text = "Ce mois";
			this.rButtonBanckMonthly.UseVisualStyleBackColor = true;
			this.rButtonBanckMonthly.Click += new EventHandler(this.rButtonBanckMonthly_Click);
			// 
			// rButtonBankAll
			// 
			this.rButtonBankAll.Location = new Point(609, 11);
			this.rButtonBankAll.Margin = new Padding(4, 5, 4, 5);
			this.rButtonBankAll.Name = "rButtonBankAll";
			this.rButtonBankAll.Size = new Size(70, 29);
			this.rButtonBankAll.TabIndex = 118;
			this.rButtonBankAll.Text = "Tout";
			this.rButtonBankAll.UseVisualStyleBackColor = true;
			this.rButtonBankAll.Click += new EventHandler(this.rButtonBankAll_Click);
			// 
			// dataGridViewExpenses
			// 
			this.dataGridViewExpenses.AllowUserToAddRows = false;
			dataGridViewCellStyle4.BackColor = Color.FromArgb(192, 255, 255);
			this.dataGridViewExpenses.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewExpenses.BackgroundColor = Color.Azure;
			this.dataGridViewExpenses.BorderStyle = BorderStyle.Fixed3D;
			this.dataGridViewExpenses.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewExpenses.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewExpenses.Location = new Point(825, 51);
			this.dataGridViewExpenses.Margin = new Padding(4, 5, 4, 5);
			this.dataGridViewExpenses.Name = "dataGridViewExpenses";
			this.dataGridViewExpenses.RowHeadersVisible = false;
			this.dataGridViewExpenses.RowHeadersWidth = 62;
			this.dataGridViewExpenses.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewExpenses.Size = new Size(251, 289);
			this.dataGridViewExpenses.TabIndex = 117;
			// 
			// rButtonTotal2
			// 
			this.rButtonTotal2.Location = new Point(761, 11);
			this.rButtonTotal2.Margin = new Padding(4, 5, 4, 5);
			this.rButtonTotal2.Name = "rButtonTotal2";
			this.rButtonTotal2.Size = new Size(70, 29);
			this.rButtonTotal2.TabIndex = 116;
			this.rButtonTotal2.Text = "Total";
			this.rButtonTotal2.UseVisualStyleBackColor = true;
			this.rButtonTotal2.Click += new EventHandler(this.rButtonTotalExpanses_Click);
			// 
			// rButtonExport
			// 
			this.rButtonExport.Location = new Point(837, 11);
			this.rButtonExport.Margin = new Padding(4, 5, 4, 5);
			this.rButtonExport.Name = "rButtonExport";
			this.rButtonExport.Size = new Size(70, 29);
			this.rButtonExport.TabIndex = 115;
			this.rButtonExport.Text = "Export";
			this.rButtonExport.UseVisualStyleBackColor = true;
			this.rButtonExport.Click += new EventHandler(this.rButtonExport_Click);
			// 
			// rButtonRefreshBank
			// 
			this.rButtonRefreshBank.ImageAlign = ContentAlignment.MiddleLeft;
			this.rButtonRefreshBank.Location = new Point(7, 203);
			this.rButtonRefreshBank.Margin = new Padding(4, 5, 4, 5);
			this.rButtonRefreshBank.Name = "rButtonRefreshBank";
			this.rButtonRefreshBank.Size = new Size(119, 39);
			this.rButtonRefreshBank.TabIndex = 102;
			this.rButtonRefreshBank.Text = "Rafraichir ";
			this.rButtonRefreshBank.UseVisualStyleBackColor = true;
			this.rButtonRefreshBank.Click += new EventHandler(this.rButtonRefreshBank_Click);
			// 
			// rButtonCreateBank
			// 
			this.rButtonCreateBank.Location = new Point(7, 152);
			this.rButtonCreateBank.Margin = new Padding(4, 5, 4, 5);
			this.rButtonCreateBank.Name = "rButtonCreateBank";
			this.rButtonCreateBank.Size = new Size(119, 41);
			this.rButtonCreateBank.TabIndex = 101;
			this.rButtonCreateBank.Text = "Creation";
			this.rButtonCreateBank.UseVisualStyleBackColor = true;
			this.rButtonCreateBank.Click += new EventHandler(this.rButtonCreateBank_Click);
			// 
			// rButtonBank
			// 
			this.rButtonBank.BackColor = Color.Lime;
			this.rButtonBank.Location = new Point(7, 100);
			this.rButtonBank.Margin = new Padding(4, 5, 4, 5);
			this.rButtonBank.Name = "rButtonBank";
			this.rButtonBank.Size = new Size(119, 42);
			this.rButtonBank.TabIndex = 103;
			this.rButtonBank.Text = "BPDA";
			this.rButtonBank.UseVisualStyleBackColor = false;
			this.rButtonBank.Click += new EventHandler(this.rButtonBankTable_Click);
			// 
			// rButtonLogs
			// 
			this.rButtonLogs.Location = new Point(989, 11);
			this.rButtonLogs.Margin = new Padding(4, 5, 4, 5);
			this.rButtonLogs.Name = "rButtonLogs";
			this.rButtonLogs.Size = new Size(70, 29);
			this.rButtonLogs.TabIndex = 92;
			this.rButtonLogs.Text = "Logs";
			this.rButtonLogs.UseVisualStyleBackColor = true;
			this.rButtonLogs.Click += new EventHandler(this.rButtonLogs_Click);
			// 
			// groupBoxTop
			// 
			this.groupBoxTop.Controls.Add(this.rButtonClosedSales);
			this.groupBoxTop.Controls.Add(this.rButtonRelance);
			this.groupBoxTop.Controls.Add(this.rButtonTotalDettes);
			this.groupBoxTop.Controls.Add(this.rButtonExportVentes);
			this.groupBoxTop.Controls.Add(this.rButtonVerifYoda2);
			this.groupBoxTop.Controls.Add(this.textBoxVenteClient);
			this.groupBoxTop.Controls.Add(this.label2);
			this.groupBoxTop.Controls.Add(this.dataGridViewPayzen);
			this.groupBoxTop.Controls.Add(this.textBoxPayzen);
			this.groupBoxTop.Controls.Add(this.rButtonVerifYoda1);
			this.groupBoxTop.Controls.Add(this.label1);
			this.groupBoxTop.Controls.Add(this.buttonRefresh);
			this.groupBoxTop.Controls.Add(this.labelClient);
			this.groupBoxTop.Controls.Add(this.textBoxClient);
			this.groupBoxTop.Controls.Add(this.textBoxVenteMontant);
			this.groupBoxTop.Controls.Add(this.rButtonPayzen);
			this.groupBoxTop.Controls.Add(this.dataGridViewSales);
			this.groupBoxTop.Location = new Point(12, 3);
			this.groupBoxTop.Name = "groupBoxTop";
			this.groupBoxTop.Size = new Size(1108, 322);
			this.groupBoxTop.TabIndex = 113;
			this.groupBoxTop.TabStop = false;
			this.groupBoxTop.Text = "Yoda";
			// 
			// rButtonClosedSales
			// 
			this.rButtonClosedSales.ImageAlign = ContentAlignment.MiddleLeft;
			this.rButtonClosedSales.Location = new Point(2, 286);
			this.rButtonClosedSales.Margin = new Padding(4, 5, 4, 5);
			this.rButtonClosedSales.Name = "rButtonClosedSales";
			this.rButtonClosedSales.Size = new Size(119, 27);
			this.rButtonClosedSales.TabIndex = 115;
			this.rButtonClosedSales.Text = "Cloturées";
			this.rButtonClosedSales.UseVisualStyleBackColor = true;
			this.rButtonClosedSales.Click += new EventHandler(this.rButtonClosedSales_Click);
			// 
			// rButtonRelance
			// 
			this.rButtonRelance.ImageAlign = ContentAlignment.MiddleLeft;
			this.rButtonRelance.Location = new Point(1, 237);
			this.rButtonRelance.Margin = new Padding(4, 5, 4, 5);
			this.rButtonRelance.Name = "rButtonRelance";
			this.rButtonRelance.Size = new Size(121, 39);
			this.rButtonRelance.TabIndex = 114;
			this.rButtonRelance.Text = "Relance";
			this.rButtonRelance.UseVisualStyleBackColor = true;
			this.rButtonRelance.Click += new EventHandler(this.rButtonRelance_Click);
			// 
			// rButtonTotalDettes
			// 
			this.rButtonTotalDettes.Location = new Point(564, 10);
			this.rButtonTotalDettes.Margin = new Padding(4, 5, 4, 5);
			this.rButtonTotalDettes.Name = "rButtonTotalDettes";
			this.rButtonTotalDettes.Size = new Size(59, 35);
			this.rButtonTotalDettes.TabIndex = 113;
			this.rButtonTotalDettes.Text = "Total";
			this.rButtonTotalDettes.UseVisualStyleBackColor = true;
			this.rButtonTotalDettes.Click += new EventHandler(this.rButtonTotalDettes_Click);
			// 
			// rButtonExportVentes
			// 
			this.rButtonExportVentes.ImageAlign = ContentAlignment.MiddleLeft;
			this.rButtonExportVentes.Location = new Point(3, 188);
			this.rButtonExportVentes.Margin = new Padding(4, 5, 4, 5);
			this.rButtonExportVentes.Name = "rButtonExportVentes";
			this.rButtonExportVentes.Size = new Size(119, 39);
			this.rButtonExportVentes.TabIndex = 112;
			this.rButtonExportVentes.Text = "Export";
			this.rButtonExportVentes.UseVisualStyleBackColor = true;
			this.rButtonExportVentes.Click += new EventHandler(this.rButtonExportVentes_Click);
			// 
			// rButtonVerifYoda2
			// 
			this.rButtonVerifYoda2.ImageAlign = ContentAlignment.MiddleLeft;
			this.rButtonVerifYoda2.Location = new Point(2, 139);
			this.rButtonVerifYoda2.Margin = new Padding(4, 5, 4, 5);
			this.rButtonVerifYoda2.Name = "rButtonVerifYoda2";
			this.rButtonVerifYoda2.Size = new Size(120, 39);
			this.rButtonVerifYoda2.TabIndex = 110;
			this.rButtonVerifYoda2.Text = "Mise en Dette";
			this.rButtonVerifYoda2.UseVisualStyleBackColor = true;
			this.rButtonVerifYoda2.Click += new EventHandler(this.rButtonMiseEnDette_Click);
			// 
			// textBoxVenteClient
			// 
			this.textBoxVenteClient.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBoxVenteClient.Location = new Point(174, 17);
			this.textBoxVenteClient.Name = "textBoxVenteClient";
			this.textBoxVenteClient.Size = new Size(56, 26);
			this.textBoxVenteClient.TabIndex = 109;
			this.textBoxVenteClient.KeyPress += new KeyPressEventHandler(this.textBoxVenteClient_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new Point(142, 23);
			this.label2.Name = "label2";
			this.label2.Size = new Size(21, 16);
			this.label2.TabIndex = 108;
			this.label2.Text = "ID";
			// 
			// rButtonVerifYoda1
			// 
			this.rButtonVerifYoda1.ImageAlign = ContentAlignment.MiddleLeft;
			this.rButtonVerifYoda1.Location = new Point(2, 95);
			this.rButtonVerifYoda1.Margin = new Padding(4, 5, 4, 5);
			this.rButtonVerifYoda1.Name = "rButtonVerifYoda1";
			this.rButtonVerifYoda1.Size = new Size(120, 39);
			this.rButtonVerifYoda1.TabIndex = 104;
			this.rButtonVerifYoda1.Text = "Mise hors Dette";
			this.rButtonVerifYoda1.UseVisualStyleBackColor = true;
			this.rButtonVerifYoda1.Click += new EventHandler(this.rButtonSupprimeDette_Click);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonRefresh.Location = new Point(2, 51);
			this.buttonRefresh.Margin = new Padding(4, 5, 4, 5);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new Size(120, 39);
			this.buttonRefresh.TabIndex = 78;
			this.buttonRefresh.Text = "Rafraichir ";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
			// 
			// rButtonPayzen
			// 
			this.rButtonPayzen.BackColor = Color.Lime;
			this.rButtonPayzen.Location = new Point(730, 13);
			this.rButtonPayzen.Margin = new Padding(4, 5, 4, 5);
			this.rButtonPayzen.Name = "rButtonPayzen";
			this.rButtonPayzen.Size = new Size(88, 37);
			this.rButtonPayzen.TabIndex = 95;
			this.rButtonPayzen.Text = "Payzen";
			this.rButtonPayzen.UseVisualStyleBackColor = false;
			this.rButtonPayzen.Click += new EventHandler(this.rButtonPayzen_Click);
			// 
			// buttonPaypal
			// 
			this.buttonPaypal.BackColor = Color.Lime;
			this.buttonPaypal.Location = new Point(7, 51);
			this.buttonPaypal.Margin = new Padding(4, 5, 4, 5);
			this.buttonPaypal.Name = "buttonPaypal";
			this.buttonPaypal.Size = new Size(119, 39);
			this.buttonPaypal.TabIndex = 116;
			this.buttonPaypal.Text = "Paypal";
			this.buttonPaypal.UseVisualStyleBackColor = false;
			this.buttonPaypal.Click += new EventHandler(this.buttonPaypal_Click);
			// 
			// UC_Compta
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.groupBoxTop);
			this.Controls.Add(this.groupBoxBottom);
			this.Name = "UC_Compta";
			this.Size = new Size(1257, 696);
			this.Load += new EventHandler(this.F_Compta_Load);
			this.Resize += new EventHandler(this.F_Compta_Resize);
			((ISupportInitialize)(this.dataGridViewSales)).EndInit();
			((ISupportInitialize)(this.bindingSource1)).EndInit();
			((ISupportInitialize)(this.dataGridViewPayzen)).EndInit();
			((ISupportInitialize)(this.dataGridViewBank)).EndInit();
			((ISupportInitialize)(this.bindingSource2)).EndInit();
			this.groupBoxBottom.ResumeLayout(false);
			this.groupBoxBottom.PerformLayout();
			((ISupportInitialize)(this.dataGridViewExpenses)).EndInit();
			this.groupBoxTop.ResumeLayout(false);
			this.groupBoxTop.PerformLayout();
			((ISupportInitialize)(this.bindingSource3)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
