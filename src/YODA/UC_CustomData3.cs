/*
 * A user control that loads one custom record for a company through LibSQL_YODA, shows its fields
 * in text boxes, and writes the edits back. SetData must run first: it stores the database helper
 * and company, makes sure the t_custom table exists, and fetches the record or inserts a new one.
 * DataToForm then fills the controls and reloads three combos with the distinct products,
 * purchases and used values for that company. SaveData copies the controls back with FormToData
 * and updates the row. Every database step opens the connection and closes it again.
 */
using System;
using System.Windows.Forms;

namespace YODA
{
    public partial class UC_CustomData3 : UserControl
    {
        /// <summary>
        /// Set by SetData; the other methods assume these are not null.
        /// </summary>
        GP.LibSQL_YODA m_GP = null;
        GP.CCompany m_Company = null;
        GP.CCustom m_Custom = null;
        bool m_FirstLoad = true;

        public UC_CustomData3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns 0 on success, 1 if the connection fails and 2 if the table cannot be created;
        /// otherwise it returns the InsertCustom result, or 0 when an existing record was found.
        /// </summary>
        public int SetData(GP.LibSQL_YODA GP, GP.CCompany Comp)
        {            
            m_GP = GP;
            m_Company = Comp;

            int Error = m_GP.Open();
            if (Error != 0)
                return 1;

            // A count of -1 is taken to mean the table is missing, so it is created and the
            // database is flagged as customized.
            if (m_GP.GetCount("t_custom") == -1)
            {
                Error = m_GP.CreateTableCustomYoda();

                if (Error == 0)
                    m_GP.SetCustomized(true);
                else
                {
                    m_GP.Close();
                    return 2;
                }
            }

            // With id -1 the lookup is skipped, and a new record with id -1 is inserted.
            if (Comp.id != -1)
                m_Custom = m_GP.GetCustom(Comp.id);
            
            if (m_Custom == null)
            {
                m_Custom = new GP.CCustom(Comp.id);
                Error = m_GP.InsertCustom(m_Custom);
            }

            m_GP.Close();
            m_FirstLoad = false;

            return Error;
        }

        /// <summary>
        /// Returns 1 when SetData produced no record, 2 if FormToData fails and 3 if the connection
        /// fails; otherwise it returns the UpdateCustom result.
        /// </summary>
        public int SaveData(GP.CCompany Comp)
        {
            if (m_Custom == null)
                return 1;

            // Gives a record created while the company had no id (-1) the company's current id.
            if (m_Custom.id == -1)
                m_Custom.id = Comp.id;

            int Error = FormToData();
            if (Error != 0)
                return 2;
            
            Error = m_GP.Open();
            if (Error != 0)
                return 3;
            
            Error = m_GP.UpdateCustom(m_Custom);

            m_GP.Close();

            return Error;
        }

        void RefreshCombos()
        {
          m_GP.Open();

          string Query = "SELECT DISTINCT produit FROM t_produits where id_societe = ";
          Query += m_Company.id.ToString();
          Query += " ORDER BY produit";

          m_GP.FillComboBox2(comboBoxProduits, Query, true);
          // The combo's text shows how many values were loaded. For example, 3 distinct products
          // show "3".
          comboBoxProduits.Text = comboBoxProduits.Items.Count.ToString();

          Query = "SELECT DISTINCT achat FROM t_achats where id_societe = ";
          Query += m_Company.id.ToString();
          Query += " ORDER BY achat";

          m_GP.FillComboBox2(comboBoxAchats, Query, true);
          comboBoxAchats.Text = comboBoxAchats.Items.Count.ToString();

          Query = "SELECT DISTINCT utilise FROM t_utilises where id_societe = ";
          Query += m_Company.id.ToString();
          Query += " ORDER BY utilise";

          m_GP.FillComboBox2(comboBoxUtilises, Query, true);
          comboBoxUtilises.Text = comboBoxUtilises.Items.Count.ToString();            

          m_GP.Close();
        }

        public GP.CCustom GetCustom()
        {
            return m_Custom;
        }

        public int DataToForm()
        {
            if (m_Custom == null)
                return 1;

            // Ties the record to the current company before its fields are shown.
            m_Custom.id = m_Company.id;

            labelCompany.Text = m_Company.Nom;

            textBoxProduit.Text = m_Custom.champ0;
            textBoxUtilise.Text = m_Custom.champ1;
            textBoxAchats.Text  = m_Custom.champ2;

            textBoxAdresse.Text = m_Custom.champ9;
            textBoxCP.Text = m_Custom.champ10;
            textBoxVille.Text = m_Custom.champ11;

            RefreshCombos();

            return 0;
        }

        public int FormToData()
        {
            m_Custom.champ0 = textBoxProduit.Text;
            m_Custom.champ1 = textBoxUtilise.Text;
            m_Custom.champ2 = textBoxAchats.Text;

            // These three fields are only overwritten when IsValidString accepts the text;
            // otherwise the stored value is kept.
            if (SoltiLib.Tools.IsValidString(textBoxAdresse.Text)) m_Custom.champ9 = textBoxAdresse.Text;
            if (SoltiLib.Tools.IsValidString(textBoxCP.Text)) m_Custom.champ10 = textBoxCP.Text;
            if (SoltiLib.Tools.IsValidString(textBoxVille.Text)) m_Custom.champ11= textBoxVille.Text;
                 
            return 0;
        }        

        /// <summary>
        /// Each Modify button opens F_BelveRa with exactly one of its three flags set and selects
        /// the matching field. After the modal dialog closes, the combos are reloaded.
        /// </summary>
        private void buttonProduit_Click(object sender, EventArgs e)
        {
            F_BelveRa F = new F_BelveRa();
            F.Set(m_GP, m_Company, false, true, false);
            F.SetCurrent(m_Custom.champ0);
            F.ShowDialog();
            F.Dispose();

            RefreshCombos();
        }

        private void buttonUtilise_Click(object sender, EventArgs e)
        {
            F_BelveRa F = new F_BelveRa();
            F.Set(m_GP, m_Company, true, false, false);
            F.SetCurrent(m_Custom.champ1);
            F.ShowDialog();
            F.Dispose();

            RefreshCombos();
        }

        private void buttonAchats_Click(object sender, EventArgs e)
        {
            F_BelveRa F = new F_BelveRa();
            F.Set(m_GP, m_Company, false, false, true);
            F.SetCurrent(m_Custom.champ2);
            F.ShowDialog();
            F.Dispose();

            RefreshCombos();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshCombos();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
        }
    }
}
