/*
 * A Windows Forms user control that edits one company record. CompanyToForm copies a GP.CCompany
 * into the text boxes, combos and date pickers, and FormToCompany builds a new CCompany from them.
 * The host must give a base through SetBase or InitCombos before the combos are filled, or before
 * a code zone or anniversary date is saved, because those paths use m_GP. While the form is being
 * filled, m_Loading keeps the change handlers from raising m_Modif, so only user edits count; the
 * caller reads and clears that counter. Buttons open the website or a search, a map of the address
 * and a documents folder. SaveNextDate pushes the next meeting to Google Calendar or Outlook
 * according to agenda bits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SoltiLib;
using SoltiDoc;
using YodaLib;

namespace YODA {
    /// <summary>
    /// Label texts can be set from several places: the customer setup, the culture and
    /// configuration keys. The one that runs last wins.
    /// </summary>
    public class UC_ControlCompany : UC_Mother {
        public ComboBox comboBoxCountry;
        private Label labelCountry;
        public ComboBox comboBoxActivity;
        private Label labelEffectif;
        public Label labelCA;
        public TextBox textBoxDocuments;
        private Button buttonDocuments;
        public Label labelActivity;
        public TextBox textBoxVille;
        public TextBox textBoxCP;
        public TextBox textBoxAdresse;
        private Label labelCity;
        public Label labelCP;
        private Button buttonWeb;
        public ComboBox comboBoxStatus;
        public Label labelStatut;
        private DateTimePicker dateTimePickerNext;
        private DateTimePicker dateTimePickerLast;
        private Label labelNext;
        private Label labelPrevious;
        public Label labelCompany;
        private Label label_ID;
        public TextBox textBoxWeb;
        public TextBox textBoxName;
        public TextBox textBoxID;
        private FolderBrowserDialog folderBrowserDialog1;
        private Panel panel1;
        private Button buttonAddress;
        public ComboBox comboBoxCA;
        public ComboBox comboBoxEffectif;
        public Label labelGroup;
        public ComboBox comboBoxGroup;
        private DateTimePicker dateTimePickerTime;

        /// <summary>
        /// Parameterless callback type, stored in m_UpdateCustom and called after a successful
        /// custom-record update.
        /// </summary>
        public delegate void MyDelegate();

        /// <summary>
        /// Set a Callback at post update to clear some context datas
        /// </summary>
        /// <param name="Proc"></param>
        public void SetCallBack(MyDelegate Proc) { m_UpdateCustom = Proc; }
        /// <summary>
        /// During loading combo, boxes values change.
        /// So when it happends, modification should be ignored.
        /// </summary>
        private bool m_Loading = false;
        /// <summary>
        /// A compteur that is incremented when something has changed.
        /// Clear by the caller.
        /// </summary>
        public int  m_Modif  = 0;
        /// <summary>
        /// True for French texts, False for English texts.
        /// </summary>
        public bool m_French = true;
        /// <summary>
        /// Keep in memory this information, to know is the date has changed.
        /// </summary>
        public DateTime m_dateTimePicker2_InitialValue = new DateTime();
        /// <summary>
        /// Called back when something has been changed in the control.
        /// </summary>
        private MyDelegate m_UpdateCustom = null;
        /// <summary>
        /// True while the code zone has not been saved yet.
        /// </summary>
        private bool m_NewZone = true;
        /// <summary>
        /// Base handler.
        /// </summary>
        private GP.LibSQL_YODA m_GP = null; 
        string[] m_ColumnHeader = new string[20];
        private IContainer components = null;

        /// <summary>
        /// Builds the controls first, because SetCustomized writes to labels that
        /// InitializeComponent creates.
        /// </summary>
        public UC_ControlCompany() {
            InitializeComponent();
            SetCustomized();
        }
        /// <summary>
        /// Only file labels, to keep consistence for callers.
        /// </summary>
        public void SetCustomized() {
            // Init custom settings
            switch (CConfigYODA.Customized) {
                // Each customer setup renames only some labels. Any other Customized value changes
                // nothing, and labels not listed keep whatever text they held before the call.
                case CConfigYODA.Custom.SELTARIX: {
                        labelCountry.Text = "Secteur";
                        labelCA.Text = "Cotisation";
                        labelPrevious.Text = "Anniversaire";
                    }
                    break;
                case CConfigYODA.Custom.BELVERA: {
                        labelEffectif.Text = "Origine";
                        labelCA.Text = "Secteur";
                    }
                    break;
                case CConfigYODA.Custom.SYDEREN: {
                        labelStatut.Text = "Parking";
                        labelCountry.Text = "Zone";
                        labelPrevious.Text = "Premier contrat";
                        labelCA.Text = "Accessibilité";
                        labelCP.Text = "Gaz";
                    }
                    break;
                case CConfigYODA.Custom.HOPITAL: {
                        labelStatut.Text = "Service";
                        labelCountry.Text = "Etage";
                        labelPrevious.Text = "Chambre";
                        labelCA.Text = "NoSecu";
                        labelCP.Text = "Contact";
                    }
                    break;
            }
        }
        /// <summary>
        /// Creates a tooltip from SoltiDesign and attaches texts in the language chosen by
        /// m_French. The French branch covers eight controls, including labelCountry, and the
        /// English branch covers seven.
        /// </summary>
        public void SetToolTipCompany() {
            var toolTip1 = SoltiLib.SoltiDesign.MyToolTip();

            if (m_French) {
                toolTip1.SetToolTip(textBoxID, "Permet de déplacer les contacts d'une société à une autre");
                toolTip1.SetToolTip(buttonWeb, "Ouvre un explorateur sur le site de la société, ou sur google");
                toolTip1.SetToolTip(comboBoxStatus, "Mettez içi le libellé de votre convenance");
                toolTip1.SetToolTip(buttonDocuments, "Accède au répertoire des documents clients");
                toolTip1.SetToolTip(dateTimePickerLast, "Date du dernier rendez-vous, ou de la création de la société");
                toolTip1.SetToolTip(dateTimePickerNext, "Date du prochain rendez-vous");
                toolTip1.SetToolTip(dateTimePickerTime, "Heure du prochain rendez-vous");
                toolTip1.SetToolTip(labelCountry, "Indicatif téléphonique du pays");
            } else {
                toolTip1.SetToolTip(textBoxID, "Enable a contact to be moved from one company to another");
                toolTip1.SetToolTip(buttonWeb, "Explore company website or open google");
                toolTip1.SetToolTip(comboBoxStatus, "Describe current status");
                toolTip1.SetToolTip(buttonDocuments, "Access to company docuemnts folder");
                toolTip1.SetToolTip(dateTimePickerLast, "Date of last meeting, or last exchange");
                toolTip1.SetToolTip(dateTimePickerNext, "Date of next meeting");
                toolTip1.SetToolTip(dateTimePickerTime, "Hour of next meeting");
            }
        }
        /// <summary>
        /// Sets fixed English texts. Unlike ReplaceLabels, it does not call SetCustomized
        /// afterwards, so calling it after customization overwrites customer names such as the one
        /// on labelStatut.
        /// </summary>
        public void InitEnglish() {
            this.Text = "Contacts";
            labelCompany.Text = "Company";
            labelStatut.Text = "Status";
            labelNext.Text = "Next meeting";
            labelPrevious.Text = "Previous meeting";
            label_ID.Text = "Company ID";
            buttonWeb.Text = "Web site";
            labelCP.Text = "Zip code";
            labelCity.Text = "City";
            labelActivity.Text = "Activity";
            buttonDocuments.Text = "Documents";
        }

        /// <summary>
        /// Expects the base to be open already; InitCombos wraps this call with Open and Close.
        /// m_Loading stays true throughout, so item changes made by the fill are not counted as
        /// edits.
        /// </summary>
        public void InitCombos2() {
            m_Loading = true;
            m_GP.FillComboBox2(comboBoxActivity, "select distinct activite from t_societes order by activite", true);
            // The same distinct activity query runs a second time so its rows can feed
            // autocompletion as well as the item list.
            List<String> lines = m_GP.GetMyList("select distinct activite from t_societes order by activite");
            SoltiCombo.FillAutoCompletion(comboBoxActivity, lines);
            m_GP.FillComboBox2(comboBoxStatus, "select distinct status from t_societes order by status", true);
            m_GP.FillComboBox2(comboBoxEffectif, "select distinct effectif from t_societes order by effectif", true);
            m_GP.FillComboBox2(comboBoxCA, "select distinct ca from t_societes order by ca", true);
            // When grouping is off, the group combo keeps only its designer items, and
            // CompanyControl_Load hides it.
            if(CConfigYODA.Groupe)
                m_GP.FillComboBox2(comboBoxGroup, "select distinct groupe from t_societes order by groupe", true);

            // Init custom settings
            switch (CConfigYODA.Customized) {
                // For SELTARIX the country box lists sector codes from t_codezone, ordered by id.
                // Other setups only get autocompletion from existing company countries.
                case CConfigYODA.Custom.SELTARIX: {
                        m_GP.FillComboBox2(comboBoxCountry, "select distinct pays from t_codezone order by id", true);
                    }
                    break;
                default: {
                        lines = m_GP.GetMyList("select distinct pays from t_societes order by pays");
                        SoltiCombo.FillAutoCompletion(comboBoxCountry, lines);
                    }
                    break;
            }
            m_Loading = false;
        }
        /// <summary>
        /// Only stores the base. It neither opens it nor fills the combos, so use it when the
        /// combos are already loaded.
        /// </summary>
        public void SetBase(GP.LibSQL_YODA GP) {
            m_GP = GP;
        }
        /// <summary>
        /// Fill combo to be displayed. Be sure to have the right base selected.
        /// </summary>
        public void InitCombos(GP.LibSQL_YODA GP) {
            // InitCombos2 runs whatever Open returns. The error code is only passed to m_GP.Error
            // after Close.
            m_GP = GP;
            int err = m_GP.Open("Init combos");
            InitCombos2();
            m_GP.Close();
            m_GP.Error(err);
            m_Loading = false;
        }
        /// <summary>
        /// Add to clipboard
        /// </summary>
        /// <param name="str"></param>
        int CopyToClip(String str) {
            // Replaces any clipboard content with the given text. It returns 0 in every case, and
            // EditWebSite ignores the result.
            Clipboard.Clear();
            Clipboard.SetText(str);
            return 0;
        }
        /// <summary>
        /// Call internet external APP
        /// </summary>
        /// <param name="strURL"></param>
        void IExplorer(String strURL) {
            try {
                if (!strURL.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                    strURL = "http://" + strURL;
                Process IE = new Process();
                try {
                    Process.Start(strURL);
                } catch {
                    SoltiLib.Local.MsgBox("Impossible de lancer", "Cannot start ", IE.StartInfo.FileName);
                }
            } catch (Exception Err) {
                SoltiLib.Local.MsgBox("Impossible de lancer le explorer", "Cannot start explorer ", Err.Message);
            }
            return;
        }
        /// <summary>
        /// Web site button has been depressed
        /// </summary>
        void EditWebSite() {
            // With a valid web address, that address is opened directly. Otherwise the company
            // name is copied to the clipboard and a search URL is built from it.
            string strURL = textBoxWeb.Text;

            // No web address : search google
            if (!Tools.IsValidString(strURL)) {
                if (Tools.IsValidString(textBoxName.Text)) CopyToClip(textBoxName.Text);

                // Normal search
                if (CConfigYODA.WebRequest != null) {
                    strURL = CConfigYODA.GoogleSearch + "/#hl=fr&gs_rn=1&gs_ri=hp&cp=4&gs_id=e&xhr=t&q=" + textBoxName.Text + CConfigYODA.WebRequest;
                } else
                    strURL = "https://www.google.fr/search?&q=" + textBoxName.Text;
            }
            IExplorer(strURL);
        }

        /// <summary>
        /// Google Map, by adress
        /// </summary>
        /// <param name="Ctrl">True to open the links map instead of the address</param>
        void EditWebAddress(bool Ctrl) {
            // Ctrl opens a fixed map viewer and ignores the address fields. Otherwise the address,
            // postal code and city are joined and appended to CConfigYODA.GoogleMap.
            string ad;
            string gm;
            if (Ctrl) {
                // Ouvre en mode liens
                string gp = "http://www.google.com/maps/d/viewer?mid=MAP_ID_PLACEHOLDER";
                IExplorer(gp);
            } else {
                ad = textBoxAdresse.Text + " " + textBoxCP.Text + " " + textBoxVille.Text;
                // Spaces are replaced first and apostrophes second. For example, "12 rue d'Arc",
                // "75001", "Paris" gives "12+rue+d+Arc+75001+Paris".
                ad = ad.Replace(" ", "+");
                ad = ad.Replace("'", "+");
                gm = CConfigYODA.GoogleMap;
                gm += ad;
                IExplorer(gm);
            }
            return;
        }

        /// <summary>
        ///  Retrieve the label from 'setting.ini' file (env GP base)
        /// </summary>
        /// <param name="Col"></param>
        /// <param name="DefValue"></param>
        /// <returns></returns>
        string GetLabel(int Col, string DefValue) {
            // The key is "COLONNE" followed by the number, so Col 3 reads "COLONNE3" in section
            // SOCIETES of the session settings.
            string str = CConfigYODA.m_Session.GetValue("SOCIETES", "COLONNE" + Col.ToString());
            // Use default value, when no configuration file is defined
            if (!Tools.IsValidString(str))
                str = DefValue;
            return (str);
        }

        /// <summary>
        /// In a non-French culture, fixed English texts are set. SetCustomized is then always
        /// reapplied, so customer names override them. Because CompanyToForm calls this method,
        /// texts that CompanyControl_Load took from configuration are replaced each time a company
        /// is shown in that culture.
        /// </summary>
        public void ReplaceLabels() {
            if (!SoltiLib.Local.IsFrench()) {
                labelCompany.Text = "Company";
                buttonWeb.Text = "Website";
                labelActivity.Text = "Activity";
                labelCA.Text = "Turn Over";
                labelEffectif.Text = "Headcount";
                labelStatut.Text = "Status";
                labelPrevious.Text = "LastContact";
                labelNext.Text = "NextContact";
                labelCP.Text = "Zip";
                labelCity.Text = "City";
                labelCountry.Text = "State";

                buttonAddress.Text = "Address";
            }
            SetCustomized();
        }
        /// <summary>
        /// Update Google Calendar and/or Outlook with the next meeting.
        /// </summary>
        public void SaveNextDate() {
            // Agenda is a bit set. Bit 1 enables synchronisation, bit 4 selects Google and bit 2
            // selects Outlook. Agenda 7 does both, and Agenda 6 does nothing because bit 1 is
            // clear.
            if ((YodaLib.CConfigYODA.Agenda & 1) == 0) return; // no agenda synchro

            // The comparison uses the whole DateTime, including the time part held by the date
            // picker. Storing the new value means that a second call with the same date does
            // nothing.
            if (dateTimePickerNext.Value == m_dateTimePicker2_InitialValue) return;
            m_dateTimePicker2_InitialValue = dateTimePickerNext.Value;

            // Google receives the date picker's value as it is, without the hour and minute from
            // the time picker.
            if ((YodaLib.CConfigYODA.Agenda & 4) != 0) {
                YodaLib.GoogleAPI.CallCalendar(dateTimePickerNext.Value);
            }
            if ((YodaLib.CConfigYODA.Agenda & 2) != 0) {
                // Only the hour and minute are taken from the time picker and added to the date
                // picker's day. For example, a time of 14:30 gives 14:30 on that day.
                DateTime dt = dateTimePickerNext.Value.Date + new TimeSpan(dateTimePickerTime.Value.Hour, dateTimePickerTime.Value.Minute, 0);
                // The subject is "Yoda: " plus the company name, and the second argument is
                // today's short date string. A nonzero result shows the library's last error
                // message.
                int err = SoltiApointmentClasss.CreateOutlook("Yoda: " + textBoxName.Text, DateTime.Now.ToShortDateString(), dt);
                if (err != 0) {
                    Local.MsgBox("Impossible de positionner le rendez-vous dans Outlook\r\n" + SoltiDoc.SoltiApointmentClasss.m_ErrorMsg);
                }
            }
        }
        /// <summary>
        /// Save code zone for SELTARIX (new backgournd when selecting Combo of codezone)
        /// </summary>
        /// <returns></returns>
        public int SaveCodeZone() {
            // Only SELTARIX uses code zones. Every other setup returns success without touching
            // the base.
            if (CConfigYODA.Customized != CConfigYODA.Custom.SELTARIX) return (0);
            // m_NewZone starts true and is set to false only after an insert, so each instance of
            // the control inserts at most one code zone. A refused sector or a failed Open leaves
            // it true, so the next call tries again.
            if (m_NewZone) {
                // Save in database
                int id = Tools.ConvToInt(comboBoxCountry.Text);
                // A sector that converts to 0 is refused with return value 1, and nothing is
                // written.
                if (id == 0) {
                    MessageBox.Show("Merci de saisir le secteur");
                    return (1);
                }
                // A postcode that is empty or not a number is taken as 0.
                int cp = Tools.ConvToInt(textBoxCP.Text);
                int err = m_GP.Open();
                // Only an Open result of 1 is treated as a failure here; other nonzero values go
                // on to the insert.
                if (err == 1) { MessageBox.Show("Erreur InitCombos SaveCodeZone"); return (1); }
                m_GP.InsertCodeZone(id, cp);
                m_GP.Close();
                m_NewZone = false;
            }
            return (0);
        }
        /// <summary>
        /// Return TRUE if greater than allowed length
        /// </summary>
        /// <param name="Txt"></param>
        /// <param name="Max"></param>
        /// <returns></returns>
        bool TooLong(string Txt, int Max) {
            // A text longer than Max shows a warning and returns true. FormToCompany ignores the
            // result, so the warning does not stop the copy.
            if (Txt.Length > Max) {
                MessageBox.Show("Le texte est trop long\n" + Txt + "\r\nLa limite est de " + Max.ToString() + " caractères");
                return (true);
            } else
                return (false);
        }
        /// <summary>
        /// Set combo version color, based on CfgColor.ini updated in SetupGP
        /// </summary>
        private void ComboStatusColor() {
            // The color table for "STATUS" is loaded again on every call. The background then
            // follows the combo's current text.
            UC_Company.CColorColumn ccolor = new UC_Company.CColorColumn("STATUS", 0);
            ccolor.loadColor();
            comboBoxStatus.BackColor = ccolor.GetTextColor(comboBoxStatus.Text);
        }
        /// <summary>
        /// Set combo version color, based on CfgColor.ini updated in SetupGP
        /// </summary>
        private void ComboCaColor() {
            UC_Company.CColorColumn ccolor = new UC_Company.CColorColumn("CA", 0);
            ccolor.loadColor();
            comboBoxCA.BackColor = ccolor.GetTextColor(comboBoxCA.Text);
        }
        /// <summary>
        /// Set combo sub version color, based on CfgStatus.ini updated in SetupGP
        /// </summary>
        private void ComboActivityColor() {
            // The "PRODUIT" table colors comboBoxEffectif, not comboBoxActivity.
            UC_Company.CColorColumn ccolor = new UC_Company.CColorColumn("PRODUIT", 0);
            ccolor.loadColor();
            comboBoxEffectif.BackColor = ccolor.GetTextColor(comboBoxEffectif.Text);
        }
        /// <summary>
        /// A null company leaves the form unchanged. m_Loading covers every assignment below, so
        /// the TextChanged and SelectedIndexChanged handlers do not raise m_Modif.
        /// </summary>
        public void CompanyToForm(GP.CCompany Company) {
            if (Company == null) return;
            m_Loading = true;

            comboBoxGroup.Text = Company.Groupe;
            textBoxID.Text = Company.id.ToString();
            textBoxName.Text = Company.Nom;
            textBoxWeb.Text = Company.Website;
            comboBoxActivity.Text = Company.activite;
            comboBoxCountry.Text = Company.pays;
            comboBoxCA.Text = Company.ca;
            comboBoxEffectif.Text = Company.effectif;
            textBoxAdresse.Text = Company.adresse;
            textBoxCP.Text = Company.cp;
            textBoxVille.Text = Company.ville;
            textBoxDocuments.Text = Company.documents;
            comboBoxStatus.Text = Company.status;
            // For SELTARIX the previous date is read-only. The label shows it is used as an
            // anniversary date there.
            if (CConfigYODA.Customized == CConfigYODA.Custom.SELTARIX)
                dateTimePickerLast.Enabled = false;
            // A DateTimePicker throws when given a value outside its MinDate and MaxDate range,
            // for example DateTime.MinValue from an empty record. In that case the picker falls
            // back to the current time.
            try {
                dateTimePickerLast.Value = Company.dernierRV;
            } catch {
                dateTimePickerLast.Value = DateTime.Now;
            }
            try {
                dateTimePickerNext.Value = Company.prochainRV;
            } catch {
                dateTimePickerNext.Value = DateTime.Now;
            }
            try {
                // This holds the record's value, not the picker's. If the picker fell back to now,
                // the two differ, and SaveNextDate treats the date as changed.
                m_dateTimePicker2_InitialValue = Company.prochainRV;
            } catch {
                m_dateTimePicker2_InitialValue = DateTime.Now;
            }
            // Labels and colors are refreshed only after the fields are filled, because the colors
            // depend on the texts just set.
            ReplaceLabels();
            ComboStatusColor();
            ComboCaColor();
            ComboActivityColor();
            m_Loading = false;
        }
        /// <summary>
        /// Builds a fresh CCompany and leaves the form untouched. The length checks only warn.
        /// </summary>
        public GP.CCompany FormToCompany() {
            TooLong(textBoxName.Text, 64);
            TooLong(textBoxWeb.Text, 64);
            TooLong(comboBoxActivity.Text, 128);
            TooLong(comboBoxCountry.Text, 64);
            TooLong(comboBoxStatus.Text, 16);
            TooLong(textBoxAdresse.Text, 128);

            GP.CCompany value = new GP.CCompany();
            // The ID comes back from the read-only text box that CompanyToForm filled.
            SafeCopy.Int(ref value.id, textBoxID.Text);
            value.dernierRV = dateTimePickerLast.Value;
            value.prochainRV = dateTimePickerNext.Value.Date;
            // The meeting time is folded into prochainRV here in the same way as SaveNextDate does
            // it, on the picker's day, whatever time the date picker holds. The time picker has no
            // field of its own in CCompany.
            value.prochainRV += new TimeSpan(dateTimePickerTime.Value.Hour, dateTimePickerTime.Value.Minute, 0);
            value.Nom = textBoxName.Text;
            SafeCopy.String(ref value.Groupe, comboBoxGroup.Text);
            value.Website = textBoxWeb.Text;
            SafeCopy.String(ref value.activite, comboBoxActivity.Text);
            value.pays = comboBoxCountry.Text;
            SafeCopy.String(ref value.ca, comboBoxCA.Text);
            SafeCopy.String(ref value.effectif, comboBoxEffectif.Text);
            value.adresse = textBoxAdresse.Text;
            value.ville = textBoxVille.Text;
            // The postal code gets at most one leading zero. The target length is Postal, or 5
            // when Postal is 0. For example, "7500" becomes "07500", while "750" only becomes
            // "0750". An empty code stays empty, and a code that already begins with "0" (padded
            // at an earlier save) is kept.
            String cp = textBoxCP.Text;
            bool pad = cp.Length > 0 && !cp.StartsWith("0");
            if (CConfigYODA.Postal != 0) {
                if (pad && cp.Length < CConfigYODA.Postal) cp = "0" + cp;
            } else {
                if (pad && cp.Length < 5) cp = "0" + cp;
            }
            value.cp = cp;
            value.documents = textBoxDocuments.Text;
            SafeCopy.String(ref value.status, comboBoxStatus.Text);
            return value;
        }
        /// <summary>
        /// Count modification fonction
        /// </summary>
        void RememberChange() {
            // Counts only while m_Loading is false. Every change handler below funnels through
            // here.
            if (!m_Loading) m_Modif++;
        }
        private void textBoxName_TextChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void comboBoxActivity_SelectedIndexChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void textBoxCA_TextChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void comboBoxCountry_SelectedIndexChanged(object sender, EventArgs e) {
            RememberChange();
            // Only a choice of the user searches, not the filling of the form.
            if (!m_Loading) SearchCountryCode();
        }
        /// <summary>
        /// Set the next anniversary date..
        /// </summary>
        int SetAnniversaryDate(int Id) {
            // Opens the base and loads custom record Id. It sets champ15 to one year after now as
            // a short date string, updates the record and closes the base. It returns 1 if Open
            // fails and 2 if the record is missing, closing the base first in that case. Otherwise
            // it returns UpdateCustom's code, and on 0 it calls the callback and shows the new
            // date.
            int err;
            err = m_GP.Open();
            if (err != 0) return (1);
            GP.CCustom custom;
            custom = m_GP.GetCustom(Id);
            if (custom == null) { m_GP.Close(); return (2); }
            DateTime dat = DateTime.Now;
            dat = dat.AddYears(1);
            custom.champ15 = dat.ToShortDateString();
            err = m_GP.UpdateCustom(custom);
            m_GP.Close();
            if (err == 0) {
                if (m_UpdateCustom != null) m_UpdateCustom();
                MessageBox.Show("Nouvelle date anniversaire : " + custom.champ15);
            }
            return (err);
        }

        /// <summary>
        /// Returns before counting while loading. After a user choice, all three combo colors are
        /// refreshed, not only the status color.
        /// </summary>
        private void comboBoxStatus_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_Loading) { return; }
            RememberChange();
            ComboStatusColor();
            ComboCaColor();
            ComboActivityColor();
            return;
        }

        private void textBoxEffectif_TextChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void comboBoxGroup_TextChanged(object sender, EventArgs e) {
            RememberChange();
        }

        public void textBoxCP_TextChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void textBoxWeb_TextChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void textBoxAdresse_TextChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void textBoxVille_TextChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e) {
            RememberChange();
        }

        private void buttonWeb_Click(object sender, EventArgs e) {
            EditWebSite();
            return;
        }
        /// <summary>
        /// Add / remove a documents directory.
        /// </summary>
        void ButtonDocument() {
            // Ctrl-click asks to clear the stored path. If confirmed, the code falls through to
            // the empty-path flow below, so a new folder can be chosen right away.
            string strDocument = textBoxDocuments.Text;

            // Specific : empty textbox with control click
            if ((ModifierKeys & Keys.Control) == Keys.Control) {
                bool answer = SoltiLib.Local.MyQuestion(this, "Voulez-vous supprimer ce chemin ?\r\nLe dossier ne sera pas détruit.");
                if (!answer) return;
                strDocument = "";
                textBoxDocuments.Text = "";
                m_Modif++;
            }
            // Create a new documents directory
            if (strDocument.Length == 0) {
                bool answer = SoltiLib.Local.MyQuestion(this, "Voulez-vous choisir ou créer le répertoire des documents ? ");
                if (!answer) {
                    answer = SoltiLib.Local.MyQuestion(this, "Voulez-vous saisir le chemin directement en texte ? ");
                    if (!answer) return;
                    textBoxDocuments.Enabled = true;
                    textBoxDocuments.ReadOnly = false;
                    return;
                }
                // Select the directory
                switch (CConfigYODA.DocumentsFolder) {
                    case "ROOT":
                        folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
                        break;
                    case "RELATIVE":
                        folderBrowserDialog1.SelectedPath = Environment.CurrentDirectory;
                        break;
                    default:
                        folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
                        break;
                }

                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result != DialogResult.OK) return;
                strDocument = folderBrowserDialog1.SelectedPath;
                SoltiLib.CLog.Trace("DocumentDir1 = " + strDocument);
                SoltiLib.CLog.Trace("CurrentDir2 = " + Environment.CurrentDirectory);
                // For example, with current directory C:\App and the choice C:\App\Docs\Acme, the
                // stored path becomes .\Docs\Acme.
                if (CConfigYODA.DocumentsFolder == "RELATIVE")
                    strDocument = strDocument.Replace(Environment.CurrentDirectory, ".");
                SoltiLib.CLog.Trace("DocumentDir2 = " + strDocument);
                m_Modif++;
            }
            // Create the directory
            if (!Directory.Exists(strDocument)) {
                bool answer = SoltiLib.Local.MyQuestion(this, "Le répertoire " + strDocument + " n'existe pas, voulez-vous le créer ?");
                if (!answer) return;
                Directory.CreateDirectory(strDocument);
                m_Modif++;
            }
            // Go the the docuements
            try {
                // The text box is updated only if the folder opens, with backslashes turned into
                // slashes, so .\Docs\Acme is stored as ./Docs/Acme. textBoxDocuments has no
                // TextChanged handler, which is why m_Modif is raised directly in the steps above.
                Process.Start(strDocument);
                strDocument = strDocument.Replace('\\', '/');
                textBoxDocuments.Text = strDocument;
            } catch {
                SoltiLib.Local.MsgBox("Impossible d'atteindre le répertoire ", "Cannot acces directory", strDocument);
            }
        }

        private void buttonDocumentsDirectory_Click(object sender, EventArgs e) {
            ButtonDocument();
        }

        private void buttonAddress_Click(object sender, EventArgs e) {
            // Holding Ctrl at click time selects the map viewer instead of the address map.
            bool ctrl = ((ModifierKeys & Keys.Control) == Keys.Control);
            EditWebAddress(ctrl);
        }
        /// <summary>
        /// Takes six label texts from SoltiLib.Local by number. CompanyControl_Load calls it only
        /// in a non-French culture, after the configuration overrides, so these texts win for those
        /// labels.
        /// </summary>
        void SetLocalTexts() {
            labelGroup.Text = SoltiLib.Local.Text(45);
            labelCompany.Text = SoltiLib.Local.Text(46);
            labelActivity.Text = SoltiLib.Local.Text(47);
            labelCA.Text = SoltiLib.Local.Text(48);
            labelEffectif.Text = SoltiLib.Local.Text(49);
            labelStatut.Text = SoltiLib.Local.Text(50);
        }

        /// <summary>
        ///  Retrieve the label from 'setting.ini' file (env GP base)
        /// </summary>
        string GetLabel(string Name, string DefValue) {
            // Reads section SOCIETES from CConfigYODA. An invalid or missing value keeps DefValue.
            string str = CConfigYODA.GetValue("SOCIETES", Name);
            // Use default value, when no configuration file is defined
            if (!Tools.IsValidString(str))
                str = DefValue;
            return (str);
        }

        /// <summary>
        /// The key is "COL_" plus the name, for example "COL_SOCIETE". The control's current text
        /// is the default.
        /// </summary>
        void ChangeLabelText(Label lab, string Txt) {
            lab.Text = GetLabel("COL_" + Txt, lab.Text);
        }
        void ChangeControlText(Control lab, string Txt) {
            lab.Text = GetLabel("COL_" + Txt, lab.Text);
        }
        /// <summary>
        /// Same lookup for grid column headers, with the current header as the default.
        /// </summary>
        void ChangeColText(DataGridViewColumn Col, string Txt) {
            Col.HeaderText = GetLabel("COL_" + Txt, Col.HeaderText);
        }
        /// <summary>
        /// Gives every top-level control the user control's font, replacing its designer font.
        /// Labels inside panel1 are not in this.Controls and have their own Font set, so they keep
        /// it.
        /// </summary>
        private void InitStyle() {
            foreach (Control C in this.Controls) {
                C.Font = this.Font;
            }
        }
        /// <summary>
        /// Runs once when the control loads. Later label changes from ReplaceLabels or
        /// SetCustomized can override what is set here.
        /// </summary>
        private void CompanyControl_Load(object sender, EventArgs e) {

            if (!CConfigYODA.Groupe) {
                labelGroup.Visible = false;
                comboBoxGroup.Visible = false;
            }

            // Adjust labels from local environment
            ChangeLabelText(labelGroup, "GROUPE");
            ChangeLabelText(labelCompany, "SOCIETE");
            ChangeControlText(buttonWeb, "WEBSITE");
            ChangeLabelText(labelActivity, "ACTIVITE");
            ChangeLabelText(labelCA, "CA");
            ChangeLabelText(labelEffectif, "EFFECTIF");
            ChangeLabelText(labelStatut, "STATUT");

            // labelPrevious is looked up twice. "DERNIERRV" wins when both keys exist, and "AVANT"
            // still applies when only it is set.
            ChangeLabelText(labelPrevious, "AVANT");
            ChangeLabelText(labelNext, "PROCHAINRV");
            ChangeLabelText(labelPrevious, "DERNIERRV");
            ChangeLabelText(labelCountry, "Pays");

            if (!SoltiLib.Local.IsFrench())
                SetLocalTexts();

            InitStyle();
        }
        /// <summary>
        /// Open the place on earth, thanks to google search.
        /// Country is probably a phone country code.
        /// </summary>
        private void SearchCountryCode() {
            // Only numeric text starts a search, so an empty or alphabetic country is ignored. For
            // example, "33" appends "33" after the encoded "indicatif " query.
            if (!Tools.IsNum(comboBoxCountry.Text)) return;

            Tools.Launcher("https://www.google.com.au/search?q=indicatif%20" + comboBoxCountry.Text, true);
        }

        private void labelCountry_Click_1(object sender, EventArgs e) {
            SearchCountryCode();
        }

        private void comboBoxCountry_KeyPress(object sender, KeyPressEventArgs e) {
            // Only Enter searches the typed code, not each keystroke.
            if (e.KeyChar == (char)Keys.Return) SearchCountryCode();
        }

        /// <summary>
        /// Disposes the designer component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. dateTimePickerTime and textBoxDocuments get no change
        /// handler, so changing only the meeting time or the documents text does not raise m_Modif
        /// through RememberChange.
        /// </summary>
        private void InitializeComponent() {
            comboBoxCountry = new ComboBox();
            labelCountry = new Label();
            comboBoxActivity = new ComboBox();
            labelEffectif = new Label();
            labelCA = new Label();
            textBoxDocuments = new TextBox();
            buttonDocuments = new Button();
            labelActivity = new Label();
            textBoxVille = new TextBox();
            textBoxCP = new TextBox();
            textBoxAdresse = new TextBox();
            labelCity = new Label();
            labelCP = new Label();
            buttonWeb = new Button();
            comboBoxStatus = new ComboBox();
            labelStatut = new Label();
            dateTimePickerNext = new DateTimePicker();
            dateTimePickerLast = new DateTimePicker();
            labelNext = new Label();
            labelPrevious = new Label();
            labelCompany = new Label();
            label_ID = new Label();
            textBoxWeb = new TextBox();
            textBoxName = new TextBox();
            textBoxID = new TextBox();
            folderBrowserDialog1 = new FolderBrowserDialog();
            panel1 = new Panel();
            labelGroup = new Label();
            buttonAddress = new Button();
            comboBoxCA = new ComboBox();
            comboBoxEffectif = new ComboBox();
            comboBoxGroup = new ComboBox();
            dateTimePickerTime = new DateTimePicker();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // comboBoxCountry
            // 
            comboBoxCountry.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxCountry.FormattingEnabled = true;
            comboBoxCountry.Location = new Point(330, 87);
            comboBoxCountry.Name = "comboBoxCountry";
            comboBoxCountry.Size = new Size(120, 24);
            comboBoxCountry.TabIndex = 6;
            comboBoxCountry.SelectedIndexChanged += new EventHandler(comboBoxCountry_SelectedIndexChanged);
            comboBoxCountry.KeyPress += new KeyPressEventHandler(comboBoxCountry_KeyPress);
            // 
            // labelCountry
            // 
            labelCountry.AutoSize = true;
            labelCountry.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCountry.Location = new Point(287, 89);
            labelCountry.Name = "labelCountry";
            labelCountry.Size = new Size(36, 17);
            labelCountry.TabIndex = 105;
            labelCountry.Text = "Pays";
            labelCountry.TextAlign = ContentAlignment.MiddleLeft;
            labelCountry.Click += new EventHandler(labelCountry_Click_1);
            // 
            // comboBoxActivity
            // 
            comboBoxActivity.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxActivity.FormattingEnabled = true;
            comboBoxActivity.ItemHeight = 16;
            comboBoxActivity.Location = new Point(104, 57);
            comboBoxActivity.Name = "comboBoxActivity";
            comboBoxActivity.Size = new Size(346, 24);
            comboBoxActivity.TabIndex = 4;
            comboBoxActivity.SelectedIndexChanged += new EventHandler(comboBoxActivity_SelectedIndexChanged);
            // 
            // labelEffectif
            // 
            labelEffectif.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelEffectif.Location = new Point(5, 117);
            labelEffectif.Name = "labelEffectif";
            labelEffectif.Size = new Size(77, 19);
            labelEffectif.TabIndex = 103;
            labelEffectif.Text = "Effectif";
            labelEffectif.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCA
            // 
            labelCA.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCA.Location = new Point(5, 90);
            labelCA.Name = "labelCA";
            labelCA.Size = new Size(87, 19);
            labelCA.TabIndex = 102;
            labelCA.Text = "CA";
            // 
            // textBoxDocuments
            // 
            textBoxDocuments.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxDocuments.Location = new Point(557, 59);
            textBoxDocuments.Name = "textBoxDocuments";
            textBoxDocuments.ReadOnly = true;
            textBoxDocuments.Size = new Size(389, 22);
            textBoxDocuments.TabIndex = 333;
            // 
            // buttonDocuments
            // 
            buttonDocuments.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonDocuments.Location = new Point(462, 58);
            buttonDocuments.Name = "buttonDocuments";
            buttonDocuments.Size = new Size(89, 28);
            buttonDocuments.TabIndex = 101;
            buttonDocuments.Text = "Documents";
            buttonDocuments.UseVisualStyleBackColor = true;
            buttonDocuments.Click += new EventHandler(buttonDocumentsDirectory_Click);
            // 
            // labelActivity
            // 
            labelActivity.AutoSize = true;
            labelActivity.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelActivity.Location = new Point(6, 62);
            labelActivity.Name = "labelActivity";
            labelActivity.Size = new Size(57, 17);
            labelActivity.TabIndex = 100;
            labelActivity.Text = "Activité";
            labelActivity.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxVille
            // 
            textBoxVille.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxVille.Location = new Point(557, 119);
            textBoxVille.Name = "textBoxVille";
            textBoxVille.Size = new Size(389, 22);
            textBoxVille.TabIndex = 11;
            textBoxVille.TextChanged += new EventHandler(textBoxVille_TextChanged);
            // 
            // textBoxCP
            // 
            textBoxCP.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxCP.Location = new Point(330, 117);
            textBoxCP.Name = "textBoxCP";
            textBoxCP.Size = new Size(120, 22);
            textBoxCP.TabIndex = 10;
            textBoxCP.TextChanged += new EventHandler(textBoxCP_TextChanged);
            // 
            // textBoxAdresse
            // 
            textBoxAdresse.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxAdresse.Location = new Point(557, 90);
            textBoxAdresse.Name = "textBoxAdresse";
            textBoxAdresse.Size = new Size(389, 22);
            textBoxAdresse.TabIndex = 7;
            textBoxAdresse.TextChanged += new EventHandler(textBoxAdresse_TextChanged);
            // 
            // labelCity
            // 
            labelCity.AutoSize = true;
            labelCity.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCity.Location = new Point(463, 124);
            labelCity.Name = "labelCity";
            labelCity.Size = new Size(34, 16);
            labelCity.TabIndex = 99;
            labelCity.Text = "Ville";
            labelCity.TextAlign = ContentAlignment.TopRight;
            // 
            // labelCP
            // 
            labelCP.AutoSize = true;
            labelCP.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCP.Location = new Point(287, 119);
            labelCP.Name = "labelCP";
            labelCP.Size = new Size(27, 17);
            labelCP.TabIndex = 98;
            labelCP.Text = "CP";
            labelCP.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonWeb
            // 
            buttonWeb.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonWeb.Location = new Point(462, 26);
            buttonWeb.Name = "buttonWeb";
            buttonWeb.Size = new Size(89, 29);
            buttonWeb.TabIndex = 96;
            buttonWeb.Text = "Site Web";
            buttonWeb.UseVisualStyleBackColor = true;
            buttonWeb.Click += new EventHandler(buttonWeb_Click);
            // 
            // comboBoxStatus
            // 
            comboBoxStatus.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxStatus.FormattingEnabled = true;
            comboBoxStatus.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8" });
            comboBoxStatus.Location = new Point(104, 145);
            comboBoxStatus.Name = "comboBoxStatus";
            comboBoxStatus.Size = new Size(118, 24);
            comboBoxStatus.TabIndex = 12;
            comboBoxStatus.SelectedIndexChanged += new EventHandler(comboBoxStatus_SelectedIndexChanged);
            // 
            // labelStatut
            // 
            labelStatut.AutoSize = true;
            labelStatut.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelStatut.Location = new Point(7, 151);
            labelStatut.Name = "labelStatut";
            labelStatut.Size = new Size(46, 17);
            labelStatut.TabIndex = 94;
            labelStatut.Text = "Statut";
            labelStatut.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerNext
            // 
            dateTimePickerNext.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTimePickerNext.Format = DateTimePickerFormat.Short;
            dateTimePickerNext.Location = new Point(771, 148);
            dateTimePickerNext.Name = "dateTimePickerNext";
            dateTimePickerNext.Size = new Size(103, 22);
            dateTimePickerNext.TabIndex = 14;
            dateTimePickerNext.ValueChanged += new EventHandler(dateTimePicker2_ValueChanged);
            // 
            // dateTimePickerLast
            // 
            dateTimePickerLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTimePickerLast.Format = DateTimePickerFormat.Short;
            dateTimePickerLast.Location = new Point(560, 148);
            dateTimePickerLast.Name = "dateTimePickerLast";
            dateTimePickerLast.Size = new Size(114, 22);
            dateTimePickerLast.TabIndex = 13;
            dateTimePickerLast.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);
            // 
            // labelNext
            // 
            labelNext.AutoSize = true;
            labelNext.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelNext.Location = new Point(677, 152);
            labelNext.Name = "labelNext";
            labelNext.Size = new Size(83, 16);
            labelNext.TabIndex = 93;
            labelNext.Text = "Prochain RV";
            // 
            // labelPrevious
            // 
            labelPrevious.AutoSize = true;
            labelPrevious.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPrevious.Location = new Point(462, 151);
            labelPrevious.Name = "labelPrevious";
            labelPrevious.Size = new Size(74, 16);
            labelPrevious.TabIndex = 92;
            labelPrevious.Text = "Dernier RV";
            // 
            // labelCompany
            // 
            labelCompany.AutoSize = true;
            labelCompany.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCompany.Location = new Point(3, 32);
            labelCompany.Name = "labelCompany";
            labelCompany.Size = new Size(55, 17);
            labelCompany.TabIndex = 91;
            labelCompany.Text = "Société";
            labelCompany.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_ID
            // 
            label_ID.AutoSize = true;
            label_ID.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_ID.Location = new Point(287, 148);
            label_ID.Name = "label_ID";
            label_ID.Size = new Size(21, 17);
            label_ID.TabIndex = 90;
            label_ID.Text = "ID";
            // 
            // textBoxWeb
            // 
            textBoxWeb.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxWeb.Location = new Point(557, 27);
            textBoxWeb.Name = "textBoxWeb";
            textBoxWeb.Size = new Size(389, 22);
            textBoxWeb.TabIndex = 3;
            textBoxWeb.TextChanged += new EventHandler(textBoxWeb_TextChanged);
            // 
            // textBoxName
            // 
            textBoxName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxName.Location = new Point(104, 30);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(346, 22);
            textBoxName.TabIndex = 2;
            textBoxName.TextChanged += new EventHandler(textBoxName_TextChanged);
            // 
            // textBoxID
            // 
            textBoxID.Location = new Point(330, 147);
            textBoxID.Name = "textBoxID";
            textBoxID.ReadOnly = true;
            textBoxID.Size = new Size(57, 23);
            textBoxID.TabIndex = 89;
            textBoxID.TextAlign = HorizontalAlignment.Right;
            // 
            // panel1
            // 
            panel1.Controls.Add(labelGroup);
            panel1.Controls.Add(labelCompany);
            panel1.Controls.Add(labelActivity);
            panel1.Controls.Add(labelCA);
            panel1.Controls.Add(labelEffectif);
            panel1.Controls.Add(labelStatut);
            panel1.Location = new Point(3, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(95, 170);
            panel1.TabIndex = 107;
            // 
            // labelGroup
            // 
            labelGroup.AutoSize = true;
            labelGroup.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelGroup.Location = new Point(3, 3);
            labelGroup.Name = "labelGroup";
            labelGroup.Size = new Size(57, 17);
            labelGroup.TabIndex = 104;
            labelGroup.Text = "Groupe";
            labelGroup.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonAddress
            // 
            buttonAddress.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonAddress.Location = new Point(462, 89);
            buttonAddress.Name = "buttonAddress";
            buttonAddress.Size = new Size(89, 29);
            buttonAddress.TabIndex = 108;
            buttonAddress.Text = "Adresse";
            buttonAddress.UseVisualStyleBackColor = true;
            buttonAddress.Click += new EventHandler(buttonAddress_Click);
            // 
            // comboBoxCA
            // 
            comboBoxCA.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxCA.FormattingEnabled = true;
            comboBoxCA.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8" });
            comboBoxCA.Location = new Point(104, 87);
            comboBoxCA.Name = "comboBoxCA";
            comboBoxCA.Size = new Size(118, 24);
            comboBoxCA.TabIndex = 6;
            comboBoxCA.TextChanged += new EventHandler(textBoxCA_TextChanged);
            // 
            // comboBoxEffectif
            // 
            comboBoxEffectif.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxEffectif.FormattingEnabled = true;
            comboBoxEffectif.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8" });
            comboBoxEffectif.Location = new Point(104, 115);
            comboBoxEffectif.Name = "comboBoxEffectif";
            comboBoxEffectif.Size = new Size(118, 24);
            comboBoxEffectif.TabIndex = 9;
            comboBoxEffectif.TextChanged += new EventHandler(textBoxEffectif_TextChanged);
            // 
            // comboBoxGroup
            // 
            comboBoxGroup.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxGroup.FormattingEnabled = true;
            comboBoxGroup.Location = new Point(103, 2);
            comboBoxGroup.Name = "comboBoxGroup";
            comboBoxGroup.Size = new Size(346, 24);
            comboBoxGroup.TabIndex = 1;
            comboBoxGroup.TextChanged += new EventHandler(comboBoxGroup_TextChanged);
            // 
            // dateTimePickerTime
            // 
            dateTimePickerTime.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTimePickerTime.Format = DateTimePickerFormat.Time;
            dateTimePickerTime.Location = new Point(872, 148);
            dateTimePickerTime.Name = "dateTimePickerTime";
            dateTimePickerTime.ShowUpDown = true;
            dateTimePickerTime.Size = new Size(74, 22);
            dateTimePickerTime.TabIndex = 334;
            // 
            // UC_ControlCompany
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(dateTimePickerTime);
            Controls.Add(comboBoxGroup);
            Controls.Add(comboBoxEffectif);
            Controls.Add(comboBoxCA);
            Controls.Add(buttonAddress);
            Controls.Add(panel1);
            Controls.Add(comboBoxCountry);
            Controls.Add(labelCountry);
            Controls.Add(comboBoxActivity);
            Controls.Add(textBoxDocuments);
            Controls.Add(buttonDocuments);
            Controls.Add(textBoxVille);
            Controls.Add(textBoxCP);
            Controls.Add(textBoxAdresse);
            Controls.Add(labelCity);
            Controls.Add(labelCP);
            Controls.Add(buttonWeb);
            Controls.Add(comboBoxStatus);
            Controls.Add(dateTimePickerNext);
            Controls.Add(dateTimePickerLast);
            Controls.Add(labelNext);
            Controls.Add(labelPrevious);
            Controls.Add(label_ID);
            Controls.Add(textBoxWeb);
            Controls.Add(textBoxName);
            Controls.Add(textBoxID);
            Name = "UC_ControlCompany";
            Size = new Size(969, 209);
            Load += new EventHandler(CompanyControl_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
