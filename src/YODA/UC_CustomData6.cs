/*
 * Edits one company's custom record in a three-column grid whose rows are stored as ';'-joined
 * text in the record's champ fields. SetData loads or inserts the record through the connection in
 * m_GP. The Load handler creates the columns and fills the rows from the database. DataToForm,
 * FormToData and SaveData then move the record between the grid and the store. Action1 saves by
 * update only, and a label shows the summed third column.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using SoltiLib;
using ELMERIA;

namespace YODA
{
	public class UC_CustomData6 : UserControl
	{
		private Button buttonAction1;
		private DataGridView dataGridView1;
		private Button ButtonAction2;
		private Button Button3;
		private Label labelTarif;

		/// <summary>
		/// Assigned in SetData; until then the Load handler and the save handler stop before
		/// opening a connection.
		/// </summary>
		GP.LibSQL_YODA m_GP = null;
		/// <summary>
		/// Overwritten in the Load handler by the company freshly read for the same id.
		/// </summary>
		GP.CCompany    m_Company = null;
		GP.CCustom     m_Custom = null;

		private System.ComponentModel.IContainer components = null;

		public UC_CustomData6()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens the connection, creates the custom table when the count query reports -1, and
		/// guarantees m_Custom is set. Returns 1 or 2 on open or create failure, else the insert
		/// code of a missing record, which is tried once.
		/// </summary>
		public int SetData(GP.LibSQL_YODA GP, GP.CCompany Comp)
		{
			m_GP = GP;
			m_Company = Comp;
			// Any failure to open is reported as 1, and Open's own code is dropped.
			int err = m_GP.Open();
			if (err != 0) return 1;
			
			if (m_GP.GetCount("t_custom") == -1)
			{
				err = m_GP.CreateTableCustomYoda();
				if (err == 0) m_GP.SetCustomized(true);
				else { m_GP.Close(); return 2; }
			}

			// An id of -1 skips the read and leaves whatever m_Custom held before, null on the
			// first call.
			if (Comp.id != -1) m_Custom = m_GP.GetCustom(Comp.id);

			// A missing record is inserted once and read back; when the insert fails or the
			// record cannot be read back, the record built here is kept.
			if (m_Custom == null)
			{
				m_Custom = new CCustom(Comp.id);
				err = m_GP.InsertCustom(m_Custom);
				if (err != 0) m_GP.Error(err);
				else m_Custom = m_GP.GetCustom(Comp.id) ?? m_Custom;
			}

			m_GP.Close();
			// A found record returns 0; otherwise the insert's code is returned, and 0 stays even
			// when the read-back finds nothing.
			return err;
		}
		
		/// <summary>
		/// Fills the record from the grid as the tab's Enregistrer does. Until the tab is first
		/// shown its grid has no columns, and the record read by SetData stays as it is.
		/// </summary>
		public int FormToData()
		{
			if (dataGridView1.Columns.Count == 0) return 0;
			CCustom custom = new CCustom(m_Custom.id);
			// The grid's trailing new-row entry is counted, so each field needs one more row than
			// its index: four rows fill champ0, champ1 and champ2.
			int lines = dataGridView1.Rows.Count;
			if (lines > 1) custom.champ0 = GetDataLine(0);
			if (lines > 2) custom.champ1 = GetDataLine(1);
			if (lines > 3) custom.champ2 = GetDataLine(2);
			if (lines > 4) custom.champ3 = GetDataLine(3);
			if (lines > 5) custom.champ4 = GetDataLine(4);
			if (lines > 6) custom.champ5 = GetDataLine(5);
			if (lines > 7) custom.champ6 = GetDataLine(6);
			if (lines > 8) custom.champ7 = GetDataLine(7);
			if (lines > 9) custom.champ8 = GetDataLine(8);
			if (lines > 10) custom.champ9 = GetDataLine(9);
			if (lines > 11) custom.champ10 = GetDataLine(10);
			if (lines > 12) custom.champ11 = GetDataLine(11);
			if (lines > 13) custom.champ12 = GetDataLine(12);
			m_Custom = custom;
			return 0;
		}

		public int SaveData(GP.CCompany Comp)
		{
			// Returns 1 with no record, 2 if FormToData fails, 3 if the connection fails, else the
			// insert or update code.
			if (m_Custom == null) return 1;
			if (m_Custom.id == -1) m_Custom.id = Comp.id;
			int err = FormToData();
			if (err != 0) return 2;

			err = m_GP.Open();
			if (err != 0) return 3;

			// Looks the record up first, so a record deleted since SetData is inserted again
			// instead of updated.
			if (m_GP.GetCustom(m_Custom.id) == null)
			{
				MessageBox.Show("Création des données complémentaires");
				err = m_GP.InsertCustom(m_Custom);
			}
			else
			{	
				err = m_GP.UpdateCustom(m_Custom);
				if (err != 0) MessageBox.Show("Il faut faire une mise à jour de votre base Custom");
			}

			m_GP.Close();
			return err;

		}

		/// <summary>
		/// Shows the record read by SetData (another company's after Next) once the tab's Load
		/// has made the grid's columns; Load fills the grid the first time.
		/// </summary>
		public int DataToForm()
		{
			if (dataGridView1.Columns.Count == 0) return 0;
			dataGridView1.Rows.Clear();
			// Fields champ0 to champ10 are read; any that Tools.IsValidString2 refuses produces no
			// row.
			foreach (string txt in new string[] { m_Custom.champ0, m_Custom.champ1, m_Custom.champ2, m_Custom.champ3, m_Custom.champ4,
				m_Custom.champ5, m_Custom.champ6, m_Custom.champ7, m_Custom.champ8, m_Custom.champ9, m_Custom.champ10 }) AddDGV_Line(txt);
			TotalTarif();
			return 0;
		}

		private void AddDGV_Line(string  txt)
		{
			if (!Tools.IsValidString2(txt)) return;
			// "X;3;9" fills all three cells; "X;3" leaves the tariff empty; parts after the third
			// are ignored.
			string[] tab = txt.Split(';');
			if (tab.Length > 2) dataGridView1.Rows.Add(tab[0], tab[1], tab[2]);
			else if (tab.Length > 1) dataGridView1.Rows.Add(tab[0], tab[1], "");
			else dataGridView1.Rows.Add(tab[0], "", "");
		}

		private void CustomDataControl5_Load_1(object sender, EventArgs e)
		{
			dataGridView1.Columns.Add("Colonne1", "Colonne1");
			dataGridView1.Columns.Add("Colonne2", "Colonne2");
			dataGridView1.Columns.Add("Tarif", "Tarif €");
			// With the width of 677 this gives 677 / 3 - 5 = 220 pixels per column.
			int width = dataGridView1.Width/3 - 5;
			dataGridView1.Columns[0].Width = width;
			dataGridView1.Columns[1].Width = width;
			dataGridView1.Columns[2].Width = width;

			if (m_GP == null) return;

			int err = m_GP.Open();
			if (err != 0) {m_GP.Error(); return;}
			// Uses a fresh read rather than m_Custom and refreshes m_Company from the store.
			CCustom custom = m_GP.GetCustom(m_Company.id);
			m_Company = m_GP.GetCompany(m_Company.id);
			m_GP.Close();

			if (custom == null)  return;

			AddDGV_Line(custom.champ0);
			AddDGV_Line(custom.champ1);
			AddDGV_Line(custom.champ2);
			AddDGV_Line(custom.champ3);
			AddDGV_Line(custom.champ4);
			AddDGV_Line(custom.champ5);
			AddDGV_Line(custom.champ6);
			AddDGV_Line(custom.champ7);
			AddDGV_Line(custom.champ8);
			AddDGV_Line(custom.champ9);
			AddDGV_Line(custom.champ10);
			TotalTarif();
		}
		private void TotalTarif()
		{
			decimal tot;

			tot = 0;
			// Each row, including the blank new row, is converted by Tools.ConvToDecimal and
			// summed into the label.
			foreach (DataGridViewRow row in dataGridView1.Rows) tot += Tools.ConvToDecimal(row.Cells[2].Value);
			labelTarif.Text = tot.ToString() + "€";
		}

		private string GetCell(DataGridViewRow row, int cell)
		{
			if (row.Cells[cell].Value == null) return "";
			// Semicolons inside a cell turn into commas, so a cell cannot add a field: "x;y" is
			// stored as "x,y".
			return row.Cells[cell].Value.ToString().Replace(';', ',');
		} 

		/// <summary>
		/// Joins the three cells with ';', the inverse of AddDGV_Line; a ';' typed inside a cell
		/// is stored as ',' (GetCell), so the fields keep their places on reload.
		/// </summary>
		private string GetDataLine(int line)
		{
			string txt = "";
			DataGridViewRow row = dataGridView1.Rows[line];
			txt = GetCell(row, 0) + ";" + GetCell(row, 1) + ";" + GetCell(row, 2);
			return txt;
		}

		private void buttonEnregistrer(object sender, EventArgs e)
		{
			// Refreshing the total before the null check lets the label update without a
			// connection.
			TotalTarif();

			if (m_GP == null)return ;
			FormToData();

			int err = m_GP.Open();
			// Summing the two codes means a failure in either one triggers the error report; the
			// record is updated, never inserted.
			err += m_GP.UpdateCustom(m_Custom);
			m_GP.Close();
			if (err != 0) m_GP.Error();
		}

		private void OpenDocument(string path, string filenam)
		{
			if (!Directory.Exists(path)) 
			{
				// When the folder is missing the user is asked whether to create it; a refusal
				// returns, consent creates it and the launch proceeds.
				bool ret = Local.MyQuestion(this, "Le dossier " + path + " n'existe pas\r\nVoulez-vous le créer", false);
				if (!ret) return;
				Directory.CreateDirectory(path);
			}
			if (filenam != null) Tools.Launcher(path + "\\" + filenam, true);
			else Tools.Launcher(path, true);
		}

		private void ButtonAction2_Click(object sender, EventArgs e)
		{

		}

		private void Button3_Click(object sender, EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only Action1 is wired to saving; Load is hooked here, while the grid columns are added
		/// in that handler, hence the Columns.Count checks.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonAction1 = new Button();
			this.dataGridView1 = new DataGridView();
			this.ButtonAction2 = new Button();
			this.Button3 = new Button();
			this.labelTarif = new Label();
			((ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonAction1
			// 
			this.buttonAction1.FlatAppearance.BorderSize = 0;
			this.buttonAction1.Location = new Point(843, 17);
			this.buttonAction1.Name = "buttonAction1";
			this.buttonAction1.Size = new Size(100, 35);
			this.buttonAction1.TabIndex = 7;
			this.buttonAction1.Text = "Action1";
			this.buttonAction1.UseVisualStyleBackColor = true;
			this.buttonAction1.Click += new EventHandler(this.buttonEnregistrer);
			// 
			// dataGridView1
			// 
			this.dataGridView1.BackgroundColor = Color.White;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowHeadersWidth = 62;
			this.dataGridView1.Size = new Size(677, 178);
			this.dataGridView1.TabIndex = 8;
			// 
			// ButtonAction2
			// 
			this.ButtonAction2.FlatAppearance.BorderSize = 0;
			this.ButtonAction2.Location = new Point(843, 67);
			this.ButtonAction2.Name = "ButtonAction2";
			this.ButtonAction2.Size = new Size(100, 35);
			this.ButtonAction2.TabIndex = 9;
			this.ButtonAction2.Text = "Action2";
			this.ButtonAction2.UseVisualStyleBackColor = true;
			this.ButtonAction2.Click += new EventHandler(this.ButtonAction2_Click);
			// 
			// Button3
			// 
			this.Button3.FlatAppearance.BorderSize = 0;
			this.Button3.Location = new Point(843, 120);
			this.Button3.Name = "Button3";
			this.Button3.Size = new Size(100, 35);
			this.Button3.TabIndex = 10;
			this.Button3.Text = "Action3";
			this.Button3.UseVisualStyleBackColor = true;
			this.Button3.Click += new EventHandler(this.Button3_Click);
			// 
			// labelTarif
			// 
			this.labelTarif.AutoSize = true;
			this.labelTarif.Location = new Point(701, 32);
			this.labelTarif.Name = "labelTarif";
			this.labelTarif.Size = new Size(66, 30);
			this.labelTarif.TabIndex = 11;
			this.labelTarif.Text = "Total";
			// 
			// UC_CustomData6
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.labelTarif);
			this.Controls.Add(this.Button3);
			this.Controls.Add(this.ButtonAction2);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.buttonAction1);
			this.Name = "CustomDataControl6";
			this.Size = new Size(996, 178);
			this.Load += new EventHandler(this.CustomDataControl5_Load_1);
			((ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
