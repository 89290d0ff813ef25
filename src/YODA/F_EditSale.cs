using System;
using System.Drawing;
using System.Windows.Forms;
using ELMERIA;
using FendatraLib;

namespace YODA
{
    /// <summary>
    /// Creates or edits one sale of t_ventes for the company given to Set: type, quote, start and
    /// end dates, estimate, current amount, final amount (0 while the sale is open) and comment.
    /// </summary>
    public class F_EditSale : Form
    {
        protected Label labelType;
        protected TextBox textBoxType;
        protected Label labelDevis;
        protected DateTimePicker dateTimePickerDevis;
        protected Label labelDebut;
        protected DateTimePicker dateTimePickerDebut;
        protected Label labelFin;
        protected DateTimePicker dateTimePickerFin;
        protected Label labelEstimation;
        protected TextBox textBoxEstimation;
        protected Label labelMontant;
        protected TextBox textBoxMontant;
        protected Label labelReel;
        protected TextBox textBoxReel;
        protected Label labelCommentaire;
        protected TextBox textBoxCommentaire;
        private Button buttonSave;
        private Button buttonCancel;

        LibSQL_YODA m_GP = null;
        CCompany m_Company = null;
        /// <summary>
        /// Id of the sale being edited, -1 for a new sale.
        /// </summary>
        int m_ID = -1;

        public F_EditSale()
        {
            InitializeComponent();
        }

        public void Set(CCompany Comp, LibSQL_YODA GP)
        {
            m_Company = Comp;
            m_GP = GP;
            Text = Comp.Nom;
        }

        /// <summary>
        /// -1 prepares a new sale dated today with zero amounts; any other id loads that sale.
        /// </summary>
        public void ModeModif(int ID)
        {
            m_ID = ID;
            CVente Vente = null;
            if (ID != -1)
            {
                int Err = m_GP.Open();
                if (Err == 0)
                    Vente = m_GP.GetVente(ID);
                m_GP.Close();
                if (Vente == null)
                {
                    Local.MsgBox("Vente introuvable", "Sale not found", ID.ToString());
                    m_ID = -1;
                }
            }
            if (Vente == null)
            {
                Vente = new CVente();
                Vente.Devis = Vente.Debut = Vente.Fin = DateTime.Now;
            }

            textBoxType.Text = Vente.typ;
            SetDate(dateTimePickerDevis, Vente.Devis);
            SetDate(dateTimePickerDebut, Vente.Debut);
            SetDate(dateTimePickerFin, Vente.Fin);
            textBoxEstimation.Text = Vente.estimation.ToString();
            textBoxMontant.Text = Vente.montant.ToString();
            textBoxReel.Text = Vente.reel.ToString();
            textBoxCommentaire.Text = Vente.commentaire;
        }

        /// <summary>
        /// A date outside the picker's range (an unset one) shows today.
        /// </summary>
        static void SetDate(DateTimePicker Picker, DateTime Date)
        {
            try { Picker.Value = Date; }
            catch { Picker.Value = DateTime.Now; }
        }

        /// <summary>
        /// Inserts or updates the sale; the form closes only when that succeeds.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            decimal Estimation = Tools.ConvToDecimal(textBoxEstimation.Text);
            decimal Montant = Tools.ConvToDecimal(textBoxMontant.Text);
            decimal Reel = Tools.ConvToDecimal(textBoxReel.Text);

            int Err = m_GP.Open();
            if (Err == 0)
            {
                if (m_ID == -1)
                    Err = m_GP.InsertVente2(m_Company.id, textBoxType.Text, dateTimePickerDevis.Value, dateTimePickerDebut.Value,
                        dateTimePickerFin.Value, Estimation, Montant, Reel, textBoxCommentaire.Text);
                else
                    Err = m_GP.UpdateVente2(m_ID, textBoxType.Text, dateTimePickerDevis.Value, dateTimePickerDebut.Value,
                        dateTimePickerFin.Value, Estimation, Montant, Reel, textBoxCommentaire.Text);
            }
            m_GP.Close();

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

        /// <summary>
        /// Puts a caption at (10, y) and its input at (130, y).
        /// </summary>
        Label AddRow(string Caption, Control Input, int y)
        {
            Label L = new Label();
            L.Location = new Point(10, y + 3);
            L.Size = new Size(120, 20);
            L.Text = Caption;
            Input.Location = new Point(130, y);
            Input.Size = new Size(220, 22);
            Controls.Add(L);
            Controls.Add(Input);
            return L;
        }

        private void InitializeComponent()
        {
            this.textBoxType = new TextBox();
            this.dateTimePickerDevis = new DateTimePicker();
            this.dateTimePickerDebut = new DateTimePicker();
            this.dateTimePickerFin = new DateTimePicker();
            this.textBoxEstimation = new TextBox();
            this.textBoxMontant = new TextBox();
            this.textBoxReel = new TextBox();
            this.textBoxCommentaire = new TextBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // t_ventes.type is VARCHAR(32)
            this.textBoxType.MaxLength = 32;
            this.dateTimePickerDevis.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDebut.Format = DateTimePickerFormat.Short;
            this.dateTimePickerFin.Format = DateTimePickerFormat.Short;
            this.labelType = AddRow("Type", this.textBoxType, 10);
            this.labelDevis = AddRow("Devis", this.dateTimePickerDevis, 40);
            this.labelDebut = AddRow("Début", this.dateTimePickerDebut, 70);
            this.labelFin = AddRow("Fin", this.dateTimePickerFin, 100);
            this.labelEstimation = AddRow("Estimation", this.textBoxEstimation, 130);
            this.labelMontant = AddRow("Montant", this.textBoxMontant, 160);
            this.labelReel = AddRow("Réel", this.textBoxReel, 190);
            this.labelCommentaire = AddRow("Commentaire", this.textBoxCommentaire, 220);
            this.textBoxCommentaire.Multiline = true;
            this.textBoxCommentaire.Size = new Size(220, 80);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(130, 315);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(105, 30);
            this.buttonSave.Text = "Enregistrer";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(245, 315);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(105, 30);
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // F_EditSale
            // 
            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(365, 355);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_EditSale";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
