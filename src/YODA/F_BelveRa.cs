/*
 * Set picks one table, one column and three YodaBelveRaSQL methods, and everything after it works
 * through those fields, so Set must run before the form is shown. Loading fills the list box with
 * the company's rows and the combo with every distinct value of the table. Add and remove change
 * only the list box. Saving opens the base, clears the company's rows, inserts the list box
 * entries in their shown order and closes the base before any error is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ELMERIA;
using FendatraLib;
using YodaLib;

namespace YODA
{
    /// <summary>
    /// Edits one of a company's three lists, used packaging (t_utilises), carried products
    /// (t_produits) or bought packaging (t_achats), as chosen by the flags given to Set. The list
    /// table is created on first use; Enregistrer replaces the company's stored list.
    /// </summary>
    public class F_BelveRa : Form
    {
        private Label labelCompany;
        private ListBox listBoxItems;
        private ComboBox comboBoxNew;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonSave;
        private Button buttonCancel;

        LibSQL_YODA m_GP = null;
        CCompany m_Company = null;
        /// <summary>
        /// m_Table and m_Column are put straight into the SQL text of LoadLists; Set only ever
        /// gives them its own constant names.
        /// </summary>
        string m_Table = "";
        string m_Column = "";
        string m_Current = "";
        /// <summary>
        /// Bound by Set to the methods of the chosen list, so LoadLists and buttonSave_Click are
        /// the same code for all three tables.
        /// </summary>
        Func<int> m_CreateTable;
        Func<int, int> m_ClearAll;
        Func<int, string, int> m_Insert;

        public F_BelveRa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the first flag set counts, in the order used, product, bought.
        /// </summary>
        public void Set(LibSQL_YODA GP, CCompany Comp, bool Utilise, bool Produit, bool Achat)
        {
            m_GP = GP;
            m_Company = Comp;
            // Must come before any YodaBelveRaSQL call of this form, because LoadLists and
            // buttonSave_Click use its Open, Close and the bound methods.
            YodaBelveRaSQL.Set(GP);

            // With no flag set, the else branch gives the bought list: Set(gp, c, false, false,
            // false) edits t_achats.
            if (Utilise)
            {
                Text = "Emballages utilisés";
                m_Table = "t_utilises"; m_Column = "utilise";
                m_CreateTable = YodaBelveRaSQL.CreateTableUtilise;
                m_ClearAll = YodaBelveRaSQL.ClearAllUtilise;
                m_Insert = YodaBelveRaSQL.InsertUtilise;
            }
            else if (Produit)
            {
                Text = "Produits transportés";
                m_Table = "t_produits"; m_Column = "produit";
                m_CreateTable = YodaBelveRaSQL.CreateTableProduits;
                m_ClearAll = YodaBelveRaSQL.ClearAllProduit;
                m_Insert = YodaBelveRaSQL.InsertProduit;
            }
            else
            {
                Text = "Emballages achetés";
                m_Table = "t_achats"; m_Column = "achat";
                m_CreateTable = YodaBelveRaSQL.CreateTableAchats;
                m_ClearAll = YodaBelveRaSQL.ClearAllAchat;
                m_Insert = YodaBelveRaSQL.InsertAchat;
            }
            labelCompany.Text = Comp.Nom;
        }

        /// <summary>
        /// The company's current text for this list is offered as the entry to add.
        /// </summary>
        public void SetCurrent(string Current)
        {
            m_Current = Current;
        }

        /// <summary>
        /// Loads the company's entries, and every entry known in the table as choices for a new
        /// one. Returns 0, 1 when the base cannot be opened, or the table creation error.
        /// </summary>
        int LoadLists()
        {
            // An open failure returns 1, so the Load handler can show the general base error for
            // it.
            int Err = YodaBelveRaSQL.Open();
            if (Err != 0)
                return 1;

            // A count of -1 is taken as a missing table. Otherwise Err stays 0 from Open and the
            // table is read.
            if (m_GP.GetCount(m_Table) == -1)
                Err = m_CreateTable();

            if (Err == 0)
            {
                string Query = "SELECT " + m_Column + " FROM " + m_Table + " WHERE id_societe = " + m_Company.id.ToString() + " ORDER BY id";
                List<string> Items = m_GP.GetMyStringList(Query);
                // A null result leaves the box empty but still fills the choices.
                if (Items != null)
                    foreach (string Item in Items)
                        listBoxItems.Items.Add(Item);

                // The choices span all companies' rows, not only this company's.
                m_GP.FillComboBox2(comboBoxNew, "SELECT DISTINCT " + m_Column + " FROM " + m_Table + " ORDER BY " + m_Column, true);
            }
            // The base is closed on every path after a successful open. m_Current is put in the
            // combo even when creation failed.
            YodaBelveRaSQL.Close();
            comboBoxNew.Text = m_Current;
            return Err;
        }

        private void F_BelveRa_Load(object sender, EventArgs e)
        {
            // A failed table creation has already shown its own message.
            if (LoadLists() == 1)
                m_GP.Error();
        }

        /// <summary>
        /// Adds the typed entry, cut to the 48 characters of the column; an empty or repeated
        /// entry is not added.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string Item = comboBoxNew.Text.Trim();
            if (!Tools.IsValidString(Item))
                return;
            // The duplicate test comes after the cut, so two entries that differ only after
            // character 48 count as one. Contains compares exactly, so "Bac" and "bac" are both
            // kept.
            Item = Tools.CutString(Item, 48);
            if (!listBoxItems.Items.Contains(Item))
                listBoxItems.Items.Add(Item);
            // Cleared only after a valid entry; an empty entry leaves the typed text in place.
            comboBoxNew.Text = "";
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (listBoxItems.SelectedIndex >= 0)
                listBoxItems.Items.RemoveAt(listBoxItems.SelectedIndex);
        }

        /// <summary>
        /// Deletes the company's stored entries and writes the list back; the first failure stops
        /// the writing and is shown, and the form then stays open.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            int Err = YodaBelveRaSQL.Open();
            if (Err == 0)
                Err = m_ClearAll(m_Company.id);
            foreach (object Item in listBoxItems.Items)
            {
                // Testing before each insert means a failed open or clear inserts nothing. For
                // example, a clear that fails writes no rows at all.
                if (Err != 0)
                    break;
                Err = m_Insert(m_Company.id, Item.ToString());
            }
            // Closed before the message, whatever failed.
            YodaBelveRaSQL.Close();

            if (Err != 0)
            {
                m_GP.Error(Err);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelCompany = new Label();
            this.listBoxItems = new ListBox();
            this.comboBoxNew = new ComboBox();
            this.buttonAdd = new Button();
            this.buttonRemove = new Button();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelCompany
            // 
            this.labelCompany.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelCompany.Location = new Point(10, 10);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new Size(340, 24);
            // 
            // listBoxItems
            // 
            this.listBoxItems.Location = new Point(10, 40);
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.Size = new Size(225, 210);
            // 
            // comboBoxNew
            // 
            this.comboBoxNew.Location = new Point(10, 260);
            this.comboBoxNew.MaxLength = 48;
            this.comboBoxNew.Name = "comboBoxNew";
            this.comboBoxNew.Size = new Size(225, 24);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(245, 258);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(105, 28);
            this.buttonAdd.Text = "Ajouter";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new Point(245, 40);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(105, 28);
            this.buttonRemove.Text = "Supprimer";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(130, 300);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(105, 30);
            this.buttonSave.Text = "Enregistrer";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(245, 300);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(105, 30);
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // F_BelveRa
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(360, 340);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.listBoxItems);
            this.Controls.Add(this.comboBoxNew);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_BelveRa";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.F_BelveRa_Load);
            this.ResumeLayout(false);
        }
    }
}
