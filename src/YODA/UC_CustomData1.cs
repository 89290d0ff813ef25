using System;
using System.Drawing;
using System.Windows.Forms;
using ELMERIA;

namespace YODA
{
    /// <summary>
    /// SELTARIX panel: the hotel and restaurant details kept in t_custom, in the fields that
    /// CImport.AnalyseSELTARIX fills (champ5 and champ7 are not used), plus the membership
    /// anniversary date held as a short date in champ15.
    /// </summary>
    public class UC_CustomData1 : UserControl
    {
        private TextBox textBoxDiffusion;
        private TextBox textBoxSyndicat;
        private TextBox textBoxForme;
        private TextBox textBoxSiret;
        private TextBox textBoxNaf;
        private TextBox textBoxClasse;
        private TextBox textBoxCouverts;
        private TextBox textBoxChambres;
        private TextBox textBoxPiscine;
        private TextBox textBoxLicence;
        private TextBox textBoxAdresse;
        private TextBox textBoxCP;
        private TextBox textBoxVille;
        private Label labelAnniversary;
        /// <summary>
        /// FormContact copies its value into the company's dernierRV on each save.
        /// </summary>
        public DateTimePicker dateTimePickerAnniversary;

        private GP.LibSQL_YODA m_GP = null;
        private GP.CCompany m_Company = null;
        private GP.CCustom m_Custom = null;
        private System.ComponentModel.IContainer components = null;

        public UC_CustomData1()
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
                m_Custom = new GP.CCustom(Comp.id);
                Err = m_GP.InsertCustom(m_Custom);
            }

            m_GP.Close();
            return Err;
        }

        /// <summary>
        /// Returns 1 before SetData has run, 3 if the database cannot be opened, otherwise the
        /// update result.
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
            return Err;
        }

        public int DataToForm()
        {
            if (m_Custom == null)
                return 1;

            textBoxDiffusion.Text = m_Custom.champ0;
            textBoxSyndicat.Text = m_Custom.champ1;
            textBoxForme.Text = m_Custom.champ2;
            textBoxSiret.Text = m_Custom.champ3;
            textBoxNaf.Text = m_Custom.champ4;
            textBoxClasse.Text = m_Custom.champ6;
            textBoxCouverts.Text = m_Custom.champ8;
            textBoxAdresse.Text = m_Custom.champ9;
            textBoxChambres.Text = m_Custom.champ10;
            textBoxPiscine.Text = m_Custom.champ11;
            textBoxCP.Text = m_Custom.champ12;
            textBoxVille.Text = m_Custom.champ13;
            textBoxLicence.Text = m_Custom.champ14;
            ShowAnniversary();
            return 0;
        }

        public int FormToData()
        {
            m_Custom.champ0 = textBoxDiffusion.Text;
            m_Custom.champ1 = textBoxSyndicat.Text;
            m_Custom.champ2 = textBoxForme.Text;
            m_Custom.champ3 = textBoxSiret.Text;
            m_Custom.champ4 = textBoxNaf.Text;
            m_Custom.champ6 = textBoxClasse.Text;
            m_Custom.champ8 = textBoxCouverts.Text;
            m_Custom.champ9 = textBoxAdresse.Text;
            m_Custom.champ10 = textBoxChambres.Text;
            m_Custom.champ11 = textBoxPiscine.Text;
            m_Custom.champ12 = textBoxCP.Text;
            m_Custom.champ13 = textBoxVille.Text;
            m_Custom.champ14 = textBoxLicence.Text;
            m_Custom.champ15 = dateTimePickerAnniversary.Value.ToShortDateString();
            return 0;
        }

        /// <summary>
        /// Called back by the company control once it has stored a new anniversary in champ15:
        /// the stored date is read again so that the next save does not put the old one back.
        /// </summary>
        public void UpdateAniversaryDate()
        {
            if (m_GP == null || m_Custom == null)
                return;
            if (m_GP.Open() != 0)
                return;
            GP.CCustom Stored = m_GP.GetCustom(m_Custom.id);
            m_GP.Close();
            if (Stored == null)
                return;
            m_Custom.champ15 = Stored.champ15;
            ShowAnniversary();
        }

        /// <summary>
        /// A champ15 that is not a date falls back to the company's previous date, which SELTARIX
        /// uses as the anniversary; a date the picker refuses shows today.
        /// </summary>
        private void ShowAnniversary()
        {
            DateTime Date;
            if (!DateTime.TryParse(m_Custom.champ15, out Date))
                Date = m_Company.dernierRV;
            try
            {
                dateTimePickerAnniversary.Value = Date;
            }
            catch
            {
                dateTimePickerAnniversary.Value = DateTime.Now;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a caption and its text box at (x, y): captions are 110 pixels wide, boxes 200.
        /// </summary>
        private TextBox AddField(string Caption, int x, int y)
        {
            Label L = new Label();
            L.Location = new Point(x, y + 3);
            L.Size = new Size(110, 20);
            L.Text = Caption;
            TextBox T = new TextBox();
            T.Location = new Point(x + 110, y);
            T.Size = new Size(200, 22);
            T.Name = "textBox" + Caption.Replace(" ", "");
            Controls.Add(L);
            Controls.Add(T);
            return T;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBoxDiffusion = AddField("Diffusion", 4, 4);
            this.textBoxSyndicat = AddField("Syndicat", 4, 30);
            this.textBoxForme = AddField("Forme juridique", 4, 56);
            this.textBoxSiret = AddField("SIRET", 4, 82);
            this.textBoxNaf = AddField("NAF APE", 4, 108);
            this.textBoxLicence = AddField("Licence", 330, 4);
            this.textBoxClasse = AddField("Classe", 330, 30);
            this.textBoxChambres = AddField("Nb chambres", 330, 56);
            this.textBoxPiscine = AddField("Piscine", 330, 82);
            this.textBoxCouverts = AddField("Couverts", 330, 108);
            this.textBoxAdresse = AddField("Adresse 2", 656, 4);
            this.textBoxCP = AddField("CP 2", 656, 30);
            this.textBoxVille = AddField("Ville 2", 656, 56);
            // 
            // labelAnniversary
            // 
            this.labelAnniversary = new Label();
            this.labelAnniversary.Location = new Point(656, 85);
            this.labelAnniversary.Name = "labelAnniversary";
            this.labelAnniversary.Size = new Size(110, 20);
            this.labelAnniversary.Text = "Anniversaire";
            // 
            // dateTimePickerAnniversary
            // 
            this.dateTimePickerAnniversary = new DateTimePicker();
            this.dateTimePickerAnniversary.Format = DateTimePickerFormat.Short;
            this.dateTimePickerAnniversary.Location = new Point(766, 82);
            this.dateTimePickerAnniversary.Name = "dateTimePickerAnniversary";
            this.dateTimePickerAnniversary.Size = new Size(200, 22);
            // 
            // UC_CustomData1
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.labelAnniversary);
            this.Controls.Add(this.dateTimePickerAnniversary);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomDataControl1";
            this.Size = new Size(983, 154);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
