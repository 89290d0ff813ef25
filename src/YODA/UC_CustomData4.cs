using System;
using System.Drawing;
using System.Windows.Forms;
using ELMERIA;
using YodaLib;

namespace YODA
{
    /// <summary>
    /// UNIVERSEL panel: twelve free detail fields kept in champ0..champ11 of t_custom, the fields
    /// that the "Détails" search of the company list looks in. Captions come from gsm.ini
    /// [Custom] COLONNE0..COLONNE11.
    /// </summary>
    public class UC_CustomData4 : UserControl
    {
        private const int NB_FIELDS = 12;
        private TextBox[] m_TextBoxes = new TextBox[NB_FIELDS];

        GP.LibSQL_YODA m_GP = null;
        GP.CCompany m_Company = null;
        GP.CCustom m_Custom = null;

        /// <summary>
        /// Counts the user's edits since the last load or save; FormContact adds it to its own
        /// count to ask about unsaved changes.
        /// </summary>
        public int m_Modif = 0;
        /// <summary>
        /// True while DataToForm fills the boxes, so that filling is not counted as an edit.
        /// </summary>
        private bool m_Loading = false;

        private System.ComponentModel.IContainer components = null;

        public UC_CustomData4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the database, creates the custom table when it is missing, then loads this
        /// company's row or inserts a new one. Returns 1 when the database cannot be opened, 2 when
        /// the table cannot be created, or else the result of the insert.
        /// </summary>
        public int SetData(GP.LibSQL_YODA GP, GP.CCompany Comp)
        {
            m_GP = GP;
            m_Company = Comp;
            m_Custom = null;

            int Err = m_GP.Open();
            if (Err != 0)
                return 1;

            if (m_GP.GetCount("t_custom") == -1)
            {
                Err = m_GP.CreateTableCustomYoda();
                if (Err == 0)
                    m_GP.SetCustomized(true);
                else
                    return 2;
            }

            if (Comp.id != -1)
                m_Custom = m_GP.GetCustom(Comp.id);

            if (m_Custom == null)
            {
                m_Custom = new CCustom(Comp.id);
                Err = m_GP.InsertCustom(m_Custom);
            }

            m_GP.Close();
            return Err;
        }

        /// <summary>
        /// Returns 1 before SetData has run, 3 if the database cannot be opened, otherwise the
        /// update result. A successful save clears m_Modif.
        /// </summary>
        public int SaveData(GP.CCompany Comp)
        {
            if (m_Custom == null)
                return 1;
            if (m_Custom.id == -1)
                m_Custom.id = Comp.id;

            FormToData();

            int Err = m_GP.Open();
            if (Err != 0)
                return 3;

            Err = m_GP.UpdateCustom(m_Custom);
            m_GP.Close();
            if (Err == 0)
                m_Modif = 0;
            return Err;
        }

        public int DataToForm()
        {
            if (m_Custom == null)
                return 1;

            m_Loading = true;
            string[] Values = GetFields();
            for (int i = 0; i < NB_FIELDS; i++)
                m_TextBoxes[i].Text = Values[i];
            m_Loading = false;
            m_Modif = 0;
            return 0;
        }

        public int FormToData()
        {
            m_Custom.champ0 = m_TextBoxes[0].Text;
            m_Custom.champ1 = m_TextBoxes[1].Text;
            m_Custom.champ2 = m_TextBoxes[2].Text;
            m_Custom.champ3 = m_TextBoxes[3].Text;
            m_Custom.champ4 = m_TextBoxes[4].Text;
            m_Custom.champ5 = m_TextBoxes[5].Text;
            m_Custom.champ6 = m_TextBoxes[6].Text;
            m_Custom.champ7 = m_TextBoxes[7].Text;
            m_Custom.champ8 = m_TextBoxes[8].Text;
            m_Custom.champ9 = m_TextBoxes[9].Text;
            m_Custom.champ10 = m_TextBoxes[10].Text;
            m_Custom.champ11 = m_TextBoxes[11].Text;
            return 0;
        }

        private string[] GetFields()
        {
            return new string[] { m_Custom.champ0, m_Custom.champ1, m_Custom.champ2, m_Custom.champ3,
                m_Custom.champ4, m_Custom.champ5, m_Custom.champ6, m_Custom.champ7,
                m_Custom.champ8, m_Custom.champ9, m_Custom.champ10, m_Custom.champ11 };
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (!m_Loading) m_Modif++;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three columns of four caption and text box pairs, 320 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < NB_FIELDS; i++)
            {
                int x = 4 + (i / 4) * 320;
                int y = 4 + (i % 4) * 30;
                Label L = new Label();
                L.Location = new Point(x, y + 3);
                L.Size = new Size(110, 20);
                L.Text = CConfigYODA.GetColumnName("Custom", i, "Détail " + (i + 1).ToString());
                TextBox T = new TextBox();
                T.Location = new Point(x + 110, y);
                T.Name = "textBoxChamp" + i.ToString();
                T.Size = new Size(200, 22);
                T.TabIndex = i;
                T.TextChanged += new EventHandler(this.textBox_TextChanged);
                m_TextBoxes[i] = T;
                this.Controls.Add(L);
                this.Controls.Add(T);
            }
            // 
            // UC_CustomData4
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomDataControl4";
            this.Size = new Size(965, 164);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
