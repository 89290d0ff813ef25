/*
 * A WinForms user control that shows and edits one company's custom record: three text fields,
 * plus address, postcode and city. SetData must run first. It opens the shared m_GP connection,
 * creates the t_custom table when GetCount returns -1, loads the company's record or inserts a new
 * one, then closes the connection. DataToForm fills the boxes from the record, FormToData copies
 * them back, and SaveData runs FormToData and writes with UpdateCustom. Each Modifier button opens
 * an F_BelveRa dialog and then refills the three combo boxes through RefreshCombos.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELMERIA;
using FendatraLib;
using YodaLib;

namespace YODA
{
    public class UC_CustomData2 : UserControl
    {
        private TextBox textBoxUtilise;
        private Label labelUtilise;
        private Label labelProduit;
        private TextBox textBoxProduit;
        private Button buttonUtilise;
        private Button buttonProduit;
        private Label labelAchats;
        private TextBox textBoxAchats;
        private Button buttonAchats;
        private Button buttonRefresh;
        private ComboBox comboBoxAchats;
        private Label labelCompany;
        private ComboBox comboBoxUtilises;
        private ComboBox comboBoxProduits;
        private Label labelAdd;
        private Label label11;
        private TextBox textBoxCP;
        private TextBox textBoxAdresse;
        private Label labelCP;
        private TextBox textBoxVille;
        
        private LibSQL_YODA m_GP = null;
        private GP.CCompany m_Company = null;
        /// <summary>
        /// The record being edited; it stays null until SetData loads or creates it, and DataToForm
        /// and SaveData return 1 while it is null.
        /// </summary>
        private GP.CCustom m_Custom = null;
        private bool m_FirstLoad = true;
        private bool m_Utilise = false;
        private bool m_Produit = false;
        private System.ComponentModel.IContainer components = null;

        public UC_CustomData2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns 1 if the connection cannot open and 2 if the table cannot be created, with the
        /// connection closed in that second case; otherwise it returns iRet.
        /// </summary>
        public int SetData(LibSQL_YODA GP, GP.CCompany Comp)
        {
            m_GP = GP;
            m_Company = Comp;

            int iRet = m_GP.Open(null);
            if (iRet != 0)
                return 1;

            // Table inexistante
            if (m_GP.GetCount("t_custom") == -1)
            {
                iRet = m_GP.CreateTableCustomYoda();
                if (iRet == 0)
                    m_GP.SetCustomized(true);
                else
                {
                    m_GP.Close();
                    return 2;
                }
            }

            // A company id of -1 skips the lookup, so a fresh CCustom carrying id -1 is inserted
            // below.
            if(Comp.id != -1)
                m_Custom = m_GP.GetCustom(Comp.id);

            // custom
            if (m_Custom == null)
            {
                m_Custom = new CCustom(Comp.id);
                iRet = m_GP.InsertCustom(m_Custom);
            }

            // The connection is closed on every path once it was opened.
            m_GP.Close();
            m_FirstLoad = false;
            // iRet holds the last step's result. For a newly inserted record it is InsertCustom's
            // code; when a record was found it is the 0 from Open or from table creation.
            return iRet;
        }

        /// <summary>
        /// Returns 1 with no record, 2 if FormToData fails, 3 if the connection cannot open, and
        /// otherwise UpdateCustom's result.
        /// </summary>
        public int SaveData(GP.CCompany Comp)
        {
            if (m_Custom == null)
                return 1;
            // A record inserted while the company id was -1 takes the company's current id here,
            // so the update below is keyed to that company.
            if(m_Custom.id == -1)
                m_Custom.id = Comp.id;

            int iRet = this.FormToData();
            if (iRet != 0)
                return 2;

            iRet = m_GP.Open(null);
            if (iRet != 0)
                return 3;

            iRet = m_GP.UpdateCustom(m_Custom);
            m_GP.Close();
            return iRet;
        }

        /// <summary>
        /// Each query lists the distinct values stored for the current company, sorted. After a
        /// list is filled, its Text shows the item count, so a company with 4 distinct products
        /// displays "4".
        /// </summary>
        private void RefreshCombos()
        {
            m_GP.Open(null);

            string sSQL = "SELECT DISTINCT produit FROM t_produits where id_societe = ";
            sSQL += m_Company.id.ToString();
            sSQL += " ORDER BY produit";
            m_GP.FillComboBox2(this.comboBoxProduits, sSQL, true);
            this.comboBoxProduits.Text = this.comboBoxProduits.Items.Count.ToString();

            sSQL = "SELECT DISTINCT achat FROM t_achats where id_societe = ";
            sSQL += m_Company.id.ToString();
            sSQL += " ORDER BY achat";
            m_GP.FillComboBox2(this.comboBoxAchats, sSQL, true);
            this.comboBoxAchats.Text = this.comboBoxAchats.Items.Count.ToString();

            sSQL = "SELECT DISTINCT utilise FROM t_utilises where id_societe = ";
            sSQL += m_Company.id.ToString();
            sSQL += " ORDER BY utilise";
            m_GP.FillComboBox2(this.comboBoxUtilises, sSQL, true);
            this.comboBoxUtilises.Text = this.comboBoxUtilises.Items.Count.ToString();

            m_GP.Close();
        }

        public CCustom GetCustom()
        {
            return m_Custom;
        }

        public int DataToForm()
        {
            if (m_Custom == null)
                return 1;

            // The record id is reset to the current company's id, so a later SaveData writes under
            // that company.
            m_Custom.id = m_Company.id;
            this.labelCompany.Text = m_Company.Nom;
            this.textBoxProduit.Text = m_Custom.champ0;
            this.textBoxUtilise.Text = m_Custom.champ1;
            this.textBoxAchats.Text = m_Custom.champ2;        
            this.textBoxAdresse.Text = m_Custom.champ9;
            this.textBoxCP.Text = m_Custom.champ10;
            this.textBoxVille.Text = m_Custom.champ11;            
            // The three lists are filled only under the BELVERA customisation; other setups show
            // the text fields alone.
            if(CConfigYODA.Customized == CConfigYODA.Custom.BELVERA)
                RefreshCombos();

            return 0;
        }

        /// <summary>
        /// The address, postcode and city overwrite stored values only when
        /// Tools.IsValidString accepts the new text.
        /// </summary>
        public int FormToData()
        {
            // The three list fields are copied even when empty. The product, used and purchased
            // boxes hold whatever DataToForm last put there, with any edits to the product box.
            m_Custom.champ0 = this.textBoxProduit.Text;
            m_Custom.champ1 = this.textBoxUtilise.Text;
            m_Custom.champ2 = this.textBoxAchats.Text;
            if(Tools.IsValidString(this.textBoxAdresse.Text))
                m_Custom.champ9 = this.textBoxAdresse.Text;
            if (Tools.IsValidString(this.textBoxCP.Text))
                m_Custom.champ10 = this.textBoxCP.Text;
            if (Tools.IsValidString(this.textBoxVille.Text))
                m_Custom.champ11 = this.textBoxVille.Text;
            return 0;
        }
        
        /// <summary>
        /// The three booleans passed to Set differ per button: products set the second, used
        /// packaging the first and purchases the third. The record's current value is passed in.
        /// After the modal dialog closes it is disposed, and the combos are refilled so its changes
        /// appear.
        /// </summary>
        private void buttonProduit_Click(object sender, EventArgs e)
        {
            F_BelveRa frm = new F_BelveRa();
            frm.Set(m_GP, m_Company, false, true, false);
            frm.SetCurrent(m_Custom.champ0);
            frm.ShowDialog();
            frm.Dispose();
            RefreshCombos();
        }

        /// <summary>
        /// Same sequence as the product button, with the first flag set and champ1 as the current
        /// value.
        /// </summary>
        private void buttonUtilise_Click(object sender, EventArgs e)
        {
            F_BelveRa frm = new F_BelveRa();
            frm.Set(m_GP, m_Company, true, false, false);
            frm.SetCurrent(m_Custom.champ1);
            frm.ShowDialog();
            frm.Dispose();
            RefreshCombos();
        }

        /// <summary>
        /// Same sequence with the third flag set and champ2 as the current value.
        /// </summary>
        private void buttonAchats_Click(object sender, EventArgs e)
        {
            F_BelveRa frm = new F_BelveRa();
            frm.Set(m_GP, m_Company, false, false, true);
            frm.SetCurrent(m_Custom.champ2);
            frm.ShowDialog();
            frm.Dispose();
            RefreshCombos();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshCombos();
        }
        
        private void buttonImport_Click(object sender, EventArgs e)
        {
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxUtilise = new System.Windows.Forms.TextBox();
            this.labelUtilise = new System.Windows.Forms.Label();
            this.labelProduit = new System.Windows.Forms.Label();
            this.textBoxProduit = new System.Windows.Forms.TextBox();
            this.buttonUtilise = new System.Windows.Forms.Button();
            this.buttonProduit = new System.Windows.Forms.Button();
            this.labelAchats = new System.Windows.Forms.Label();
            this.textBoxAchats = new System.Windows.Forms.TextBox();
            this.buttonAchats = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.comboBoxAchats = new System.Windows.Forms.ComboBox();
            this.labelCompany = new System.Windows.Forms.Label();
            this.comboBoxUtilises = new System.Windows.Forms.ComboBox();
            this.comboBoxProduits = new System.Windows.Forms.ComboBox();
            this.labelAdd = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxCP = new System.Windows.Forms.TextBox();
            this.textBoxAdresse = new System.Windows.Forms.TextBox();
            this.labelCP = new System.Windows.Forms.Label();
            this.textBoxVille = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxUtilise
            // 
            this.textBoxUtilise.Location = new System.Drawing.Point(8, 65);
            this.textBoxUtilise.Name = "textBoxUtilise";
            this.textBoxUtilise.ReadOnly = true;
            this.textBoxUtilise.Size = new System.Drawing.Size(159, 26);
            this.textBoxUtilise.TabIndex = 1;
            // 
            // labelUtilise
            // 
            this.labelUtilise.AutoSize = true;
            this.labelUtilise.Location = new System.Drawing.Point(183, 71);
            this.labelUtilise.Name = "labelUtilise";
            this.labelUtilise.Size = new System.Drawing.Size(144, 20);
            this.labelUtilise.TabIndex = 4;
            this.labelUtilise.Text = "Emballages utilisés";
            // 
            // labelProduit
            // 
            this.labelProduit.AutoSize = true;
            this.labelProduit.Location = new System.Drawing.Point(183, 41);
            this.labelProduit.Name = "labelProduit";
            this.labelProduit.Size = new System.Drawing.Size(144, 20);
            this.labelProduit.TabIndex = 6;
            this.labelProduit.Text = "Produits transporté";
            // 
            // textBoxProduit
            // 
            this.textBoxProduit.Location = new System.Drawing.Point(345, 4);
            this.textBoxProduit.Name = "textBoxProduit";
            this.textBoxProduit.Size = new System.Drawing.Size(225, 26);
            this.textBoxProduit.TabIndex = 5;
            // 
            // buttonUtilise
            // 
            this.buttonUtilise.Location = new System.Drawing.Point(576, 67);
            this.buttonUtilise.Name = "buttonUtilise";
            this.buttonUtilise.Size = new System.Drawing.Size(106, 29);
            this.buttonUtilise.TabIndex = 11;
            this.buttonUtilise.Text = "Modifier";
            this.buttonUtilise.UseVisualStyleBackColor = true;
            this.buttonUtilise.Click += new System.EventHandler(this.buttonUtilise_Click);
            // 
            // buttonProduit
            // 
            this.buttonProduit.Location = new System.Drawing.Point(576, 37);
            this.buttonProduit.Name = "buttonProduit";
            this.buttonProduit.Size = new System.Drawing.Size(106, 29);
            this.buttonProduit.TabIndex = 12;
            this.buttonProduit.Text = "Modifier";
            this.buttonProduit.UseVisualStyleBackColor = true;
            this.buttonProduit.Click += new System.EventHandler(this.buttonProduit_Click);
            // 
            // labelAchats
            // 
            this.labelAchats.AutoSize = true;
            this.labelAchats.Location = new System.Drawing.Point(183, 101);
            this.labelAchats.Name = "labelAchats";
            this.labelAchats.Size = new System.Drawing.Size(153, 20);
            this.labelAchats.TabIndex = 13;
            this.labelAchats.Text = "Emballages achetés";
            // 
            // textBoxAchats
            // 
            this.textBoxAchats.Location = new System.Drawing.Point(8, 95);
            this.textBoxAchats.Name = "textBoxAchats";
            this.textBoxAchats.ReadOnly = true;
            this.textBoxAchats.Size = new System.Drawing.Size(159, 26);
            this.textBoxAchats.TabIndex = 14;
            // 
            // buttonAchats
            // 
            this.buttonAchats.Location = new System.Drawing.Point(576, 97);
            this.buttonAchats.Name = "buttonAchats";
            this.buttonAchats.Size = new System.Drawing.Size(106, 29);
            this.buttonAchats.TabIndex = 15;
            this.buttonAchats.Text = "Modifier";
            this.buttonAchats.UseVisualStyleBackColor = true;
            this.buttonAchats.Click += new System.EventHandler(this.buttonAchats_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(576, 4);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(106, 29);
            this.buttonRefresh.TabIndex = 16;
            this.buttonRefresh.Text = "Rafraîchir";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // comboBoxAchats
            // 
            this.comboBoxAchats.FormattingEnabled = true;
            this.comboBoxAchats.Location = new System.Drawing.Point(347, 98);
            this.comboBoxAchats.Name = "comboBoxAchats";
            this.comboBoxAchats.Size = new System.Drawing.Size(223, 28);
            this.comboBoxAchats.TabIndex = 17;
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompany.Location = new System.Drawing.Point(13, 11);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(57, 20);
            this.labelCompany.TabIndex = 19;
            this.labelCompany.Text = "label1";
            // 
            // comboBoxUtilises
            // 
            this.comboBoxUtilises.FormattingEnabled = true;
            this.comboBoxUtilises.Location = new System.Drawing.Point(347, 67);
            this.comboBoxUtilises.Name = "comboBoxUtilises";
            this.comboBoxUtilises.Size = new System.Drawing.Size(223, 28);
            this.comboBoxUtilises.TabIndex = 20;
            // 
            // comboBoxProduits
            // 
            this.comboBoxProduits.FormattingEnabled = true;
            this.comboBoxProduits.Location = new System.Drawing.Point(347, 35);
            this.comboBoxProduits.Name = "comboBoxProduits";
            this.comboBoxProduits.Size = new System.Drawing.Size(223, 28);
            this.comboBoxProduits.TabIndex = 21;
            // 
            // labelAdd
            // 
            this.labelAdd.AutoSize = true;
            this.labelAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAdd.Location = new System.Drawing.Point(693, 19);
            this.labelAdd.Name = "labelAdd";
            this.labelAdd.Size = new System.Drawing.Size(69, 16);
            this.labelAdd.TabIndex = 125;
            this.labelAdd.Text = "Adresse 2";
            this.labelAdd.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(773, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(34, 16);
            this.label11.TabIndex = 126;
            this.label11.Text = "Ville";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCP
            // 
            this.textBoxCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCP.Location = new System.Drawing.Point(696, 100);
            this.textBoxCP.Name = "textBoxCP";
            this.textBoxCP.Size = new System.Drawing.Size(71, 22);
            this.textBoxCP.TabIndex = 127;
            // 
            // textBoxAdresse
            // 
            this.textBoxAdresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAdresse.Location = new System.Drawing.Point(696, 43);
            this.textBoxAdresse.Name = "textBoxAdresse";
            this.textBoxAdresse.Size = new System.Drawing.Size(224, 22);
            this.textBoxAdresse.TabIndex = 123;
            // 
            // labelCP
            // 
            this.labelCP.AutoSize = true;
            this.labelCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCP.Location = new System.Drawing.Point(693, 78);
            this.labelCP.Name = "labelCP";
            this.labelCP.Size = new System.Drawing.Size(26, 16);
            this.labelCP.TabIndex = 128;
            this.labelCP.Text = "CP";
            this.labelCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxVille
            // 
            this.textBoxVille.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVille.Location = new System.Drawing.Point(776, 100);
            this.textBoxVille.Name = "textBoxVille";
            this.textBoxVille.Size = new System.Drawing.Size(144, 22);
            this.textBoxVille.TabIndex = 124;
            // 
            // UC_CustomData2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelAdd);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxCP);
            this.Controls.Add(this.textBoxAdresse);
            this.Controls.Add(this.labelCP);
            this.Controls.Add(this.textBoxVille);
            this.Controls.Add(this.comboBoxProduits);
            this.Controls.Add(this.comboBoxUtilises);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.comboBoxAchats);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonAchats);
            this.Controls.Add(this.textBoxAchats);
            this.Controls.Add(this.labelAchats);
            this.Controls.Add(this.buttonProduit);
            this.Controls.Add(this.buttonUtilise);
            this.Controls.Add(this.labelProduit);
            this.Controls.Add(this.textBoxProduit);
            this.Controls.Add(this.labelUtilise);
            this.Controls.Add(this.textBoxUtilise);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(980, 148);
            this.Name = "CustomDataControl2";
            this.Size = new System.Drawing.Size(966, 148);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
