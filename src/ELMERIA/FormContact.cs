/*
 * Edits one company record with its contacts, action log, documents, sales, cash sales and
 * products, all in one window. A top tab control holds the company and customer-specific data, and
 * a footer tab control holds the related lists. Loading is deferred: Form_Load sets up tabs and
 * captions, then starts timerFillData, whose first tick calls InitForm to fill the company,
 * contacts and custom controls. The shared m_GP connection is opened and closed around each
 * database step instead of being held open. Saving goes through SaveAll, which writes the company,
 * its contacts and action text, and then the custom data. Edits are counted in m_Modif and in the
 * child controls' counters, and buttonQuit_Click uses their sum to offer saving before it clears
 * the opened marker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;

using FendatraLib;
using YodaLib;

namespace ELMERIA
{
	public class FormContact : System.Windows.Forms.Form
	{
        /// <summary>
        /// A warning threshold only: SaveCompany shows two messages when the action log is longer
        /// than this, but it still saves the whole text.
        /// </summary>
        private const int MAX_TEXT_ACTIONS = 32000;

        /// <summary>
        /// SendMail adds this as a blind copy to each message it sends.
        /// </summary>
        private const string TRUST_PILOT = "invite-placeholder@invite.trustpilot.com";

        /// <summary>
        /// Main database access for the form. Methods open it, run their queries and close it
        /// again, so a caller cannot count on it staying open between calls.
        /// </summary>
        LibSQL_YODA m_GP = new LibSQL_YODA();
        /// <summary>
        /// Separate connection to the products database. It gets its connection string in Form_Load
        /// only when a products base is configured, and RefreshProducts reads through it.
        /// </summary>
        FendatraSQL.LibSQL m_PROD = new FendatraSQL.LibSQL();

        /// <summary>
        /// Company being edited. SetID, SetName, Set or SetDefaultCompany must set it before the
        /// form loads, because Form_Load reads its name and most methods read its id.
        /// </summary>
        public CCompany m_Company = null;
        public CContact m_Contact = null;

        public bool m_French = true;
        public bool m_Collectivity = false;

        /// <summary>
        /// Set to true in the constructor. While it is false, RefreshDocuments returns at once and
        /// NewDoc stops in CheckOptionEchange.
        /// </summary>
        private bool m_Echanges = false;
        /// <summary>
        /// Count of unsaved edits in this form. Any non-zero total, together with the company and
        /// custom control counters, makes buttonQuit_Click offer saving. SaveAll and InitForm reset
        /// it to 0.
        /// </summary>
        private int m_Modif = 0;
        /// <summary>
        /// Tooltip of buttonNew. SetToolTipTabs rebuilds it on each tab change and disposes the
        /// previous one first, so tooltips do not accumulate.
        /// </summary>
        ToolTip toolTip2 = null;
        /// <summary>
        /// Lets InitCustomized run its body once per form instance.
        /// </summary>
        private bool m_InitCustomizedDone = false;

        /// <summary>
        /// Form_Load fills the first 14 slots with the configured contact column names; the array
        /// has room for 20.
        /// </summary>
        private string[] m_ColumnHeader = new string[20];

        /// <summary>
        /// Prefixes of the files written by XmlExportCompany. For company id 12, the company goes
        /// to serializeCompany_12.txt and its contacts to serializeContact_12_0.txt,
        /// serializeContact_12_1.txt and so on.
        /// </summary>
        string m_PathSerializeCompany = "serializeCompany";
        string m_PathSerializeContact = "serializeContact";

        /// <summary>
        /// Name of the selected footer page, kept up to date by UpdateTab. Tooltips, column-width
        /// saving and LoadTabs switch on it, so these strings must match the designer page names.
        /// </summary>
        private string m_CurrentTabName = "tabPageActions";


        private string DB_FILE = "gsm.mdb";

        /// <summary>
        /// State of the timerCash sequence: 1 waits for the export file, 2 and 3 each wait one
        /// tick, 4 imports, and 0 stops the timer. Any other value is set back to -1, the idle
        /// state.
        /// </summary>
        private int m_Step_Cash = -1;
        /// <summary>
        /// Ticks left before timerCash gives up. NewCash sets it to 200, which at the 500 ms
        /// interval is about 100 seconds.
        /// </summary>
        private int m_TimeOut = 0;

        /// <summary>
        /// These are defaults only: Form_Load replaces the data file and program names with
        /// configuration values.
        /// </summary>
        string FILE_CASH = ".\\Cash_Yoda.csv";
        string FILE_EXE = ".\\CASH.exe";
        /// <summary>
        /// Relative to the current directory. buttonPhoto_Click keeps one picture per contact,
        /// named by its five-digit id, so id 42 gives 00042.jpg.
        /// </summary>
        string PHOTO_DIR = ".\\PHOTO\\";

        /// <summary>
        /// Quote lines read by LoadDataFromQuote and written into an invoice by WriteDstFile; each
        /// inner list is one line of four cells. m_Data2 stays empty for a quote without a
        /// subscription section, and that selects the simpler layout in WriteDstFile.
        /// </summary>
        private List<List<string>> m_Data1, m_Data2;
        private const string DIR_DOC = "DOC";
        private const string DIR_MODEL = "MODELE";

        /// <summary>
        /// Read by timerNew_Tick. While it is false, the tick offers to save the new record and
        /// then sets it to true; after that, ticks only remind the user to close the record.
        /// </summary>
        bool m_Working = false;

        /// <summary>
        /// Last text searched with Ctrl+F in the action box; it is offered again as the default the
        /// next time.
        /// </summary>
        string m_SearchedString = "";


        /// <summary>
        /// Binds each grid to its binding source. It then removes each customer-specific top tab
        /// except the one matching the configured customization, and removes the cash and sales
        /// footer tabs when those options are off. Later code that indexes TabPages by position
        /// sees only the pages that remain.
        /// </summary>
        public FormContact()
		{
			InitializeComponent();
            m_Echanges = true;
            DgvContacts.DataSource = bindingSourceContacts;
            DgvExchanges.DataSource = bindingSourceExchanges;
            dataGridViewSales.DataSource = bindingSourceSales;
            dataGridViewCash.DataSource = bindingSourceCash;
            dataGridViewProducts.DataSource = bindingSourceProducts;

            if (YodaLib.CConfigYODA.Customized != YodaLib.CConfigYODA.Custom.SELTARIX)
                tabControlTop.TabPages.Remove(tabPageCustom1);

            if (YodaLib.CConfigYODA.Customized != YodaLib.CConfigYODA.Custom.BELVERA)
                tabControlTop.TabPages.Remove(tabPageCustom2);

            if (YodaLib.CConfigYODA.Customized != YodaLib.CConfigYODA.Custom.PRIRORIO)
                tabControlTop.TabPages.Remove(tabPageCustom3);

            if (YodaLib.CConfigYODA.Customized != YodaLib.CConfigYODA.Custom.UNIVERSEL)
                tabControlTop.TabPages.Remove(tabPageCustom4);

            if (YodaLib.CConfigYODA.Customized != YodaLib.CConfigYODA.Custom.SYDEREN)
                tabControlTop.TabPages.Remove(tabPageCustom5);

            if (YodaLib.CConfigYODA.Customized != YodaLib.CConfigYODA.Custom.HOPITAL)
                tabControlTop.TabPages.Remove(tabPageCustom6);

            // Removing footer pages shifts the indexes of the pages after them; SetDefaultTab,
            // UpdateTab and ButtonCopyModif all work with indexes into the pages that remain.
            if (!YodaLib.CConfigYODA.Cash)
                tabControlFooter.TabPages.Remove(tabPageCash);

            if (YodaLib.CConfigYODA.Ventes == 0)
                tabControlFooter.TabPages.Remove(tabPageSales);

            // The combos are filled before any company is loaded; SetID refills them with
            // InitCombos2 once the database is open.
            companyControl1.InitCombos(m_GP);
            companyControl1.SetCallBack(UpdateCustomData);
        }

        public void SetColors(Color WColor, Color BColor)
        {
            FendatraDesign.ChangeAppearance(this, WColor, BColor, 0);
        }

        /// <summary>
        /// Restores the footer tab that UpdateTab saved. A stored value above 3 falls back to 0 and
        /// a negative one to 1, so a stored 4 becomes 0.
        /// </summary>
        void SetDefaultTab()
        {
            int Tab = Persistant2.GetInt("contactTab.txt");
            
            if (Tab > 3)
                Tab = 0;
            if (Tab <0)
                Tab = 1;

            tabControlFooter.SelectTab(Tab);
        }

        /// <summary>
        /// Sets the fixed tooltips of the side buttons in French or English. The tab-dependent
        /// tooltip of buttonNew is handled by SetToolTipTabs.
        /// </summary>
        void SetToolTipGeneral()
        {
            companyControl1.SetToolTipCompany();

            ToolTip ToolTip1 = FendatraDesign.MyToolTip();

            if (FendatraLib.Local.IsFrench())
            {
                ToolTip1.SetToolTip(buttonPrint, "Imprime la fiche contact sur l'imprimante par défaut");
                ToolTip1.SetToolTip(buttonPhoto, "Affiche la photo du contact");
                ToolTip1.SetToolTip(buttonSupprimer, "Supprime le contact selectionné ou la société");
                ToolTip1.SetToolTip(buttonMail, "Envoie un mail (utilisez aussi Ctrl-clic)");
                ToolTip1.SetToolTip(buttonTelephone, "Apelle le No de téléphone 1 (utilisez aussi Ctrl-clic)");
                ToolTip1.SetToolTip(buttonEnregistrer, "Enregistre les modification");
                ToolTip1.SetToolTip(buttonFermer, "Retourne à l'écran d'accueil");
                ToolTip1.SetToolTip(buttonNext, "Aller à la fiche suivante");
                ToolTip1.SetToolTip(buttonPrevious, "Aller à la fiche précédente");
            }
            else
            {
                ToolTip1.SetToolTip(buttonSupprimer, "Delete selected contact");
                ToolTip1.SetToolTip(buttonPhoto, "Show contact photo");
                ToolTip1.SetToolTip(buttonPrint, "Send this form to the default printer");
                ToolTip1.SetToolTip(buttonMail, "Send a mail to selected contact (Ctrl-clic)");
                ToolTip1.SetToolTip(buttonTelephone, "Make a phone call (Ctrl-clic)");
                ToolTip1.SetToolTip(buttonEnregistrer, "Save changes");
                ToolTip1.SetToolTip(buttonFermer, "Back to home window");
                ToolTip1.SetToolTip(buttonNext, "Go to next company");
                ToolTip1.SetToolTip(buttonPrevious, "Go to previous company");
            }
        }

        /// <summary>
        /// Applies the tab-specific text to buttonNew through toolTip2, so SetToolTipTabs must
        /// create toolTip2 before calling this.
        /// </summary>
        void MyToolTips(string stnew, string stmodif)
        {
            toolTip2.SetToolTip(buttonNew, stnew);
        }

        /// <summary>
        /// Chooses the buttonNew tooltip for the current footer page. A page name not listed here
        /// shows a numbered error message instead.
        /// </summary>
        void SetToolTipTabsFrench()
        {

            switch (m_CurrentTabName)
            {
                case "tabPageActions":
                    MyToolTips("Prendre des notes pour une nouvelle action", "Copie tout le texte dans le presse papier");
                    break;
                case "tabPageExchanges":
                    MyToolTips("Créer un nouveau document", "Modifie le document sélectionné");
                    break;
                case "tabPageSales":
                    MyToolTips("Créer une nouvelle vente", "Modifie la vente sélectionnée");
                    break;
                case "tabPageProducts":
                    MyToolTips("Créer un nouveau copieur", "Modifie le copieur");
                    break;
                case "tabPageCash":
                    MyToolTips("Créer une nouvelle vente avec Cash", "Modifie la vente Cash sélectionnée");
                    break;
                default:
                    MessageBox.Show("Erreur 2333");
                    break;
            }
        }

        void SetToolTipTabsEnglish()
        {
            switch (m_CurrentTabName)
            {
                case "tabPageActions":
                    MyToolTips("Take notes for new action", "Copy all text into clipboard");
                    break;
                case "tabPageExchanges":
                    MyToolTips("Create a new document", "Modify selected document");
                    break;
                case "tabPageSales":
                    MyToolTips("Create a new sale", "Modify selected sale");
                    break;
                case "tabPageProducts":
                    MyToolTips("Create a new product", "Modify new product");
                    break;
                case "tabPageCash":
                    MyToolTips("Create a new sale with Cash", "Modify selected Cash sale");
                    break;
                default:
                    MessageBox.Show("Erreur 2334");
                    break;
            }
        }

        /// <summary>
        /// Disposes the previous buttonNew tooltip, makes a new one and fills it in the user's
        /// language from m_CurrentTabName, which UpdateTab sets just before calling this.
        /// </summary>
        void SetToolTipTabs()
        {
            if (toolTip2 != null)
                toolTip2.Dispose();

            toolTip2 = FendatraDesign.MyToolTip();


            if (FendatraLib.Local.IsFrench())
                SetToolTipTabsFrench();
            else
                SetToolTipTabsEnglish();

        }

        /// <summary>
        /// Guard for document actions: returns true when the exchanges option is on; otherwise it
        /// explains why and returns false.
        /// </summary>
        private bool CheckOptionEchange()
        {
            if (m_Echanges)
                return true;

            MessageBox.Show("Vous n'avez pas l'option Echanges pour gérer devis, factures et courriers");
            return false;
        }

        /// <summary>
        /// Runs on each footer tab change. It records the page name, relabels buttonNew for that
        /// page, stores the index for SetDefaultTab and rebuilds the tab tooltip. The stored index
        /// counts only the pages that remain, so its meaning depends on which optional tabs were
        /// removed.
        /// </summary>
        private void UpdateTab()
		{
            m_CurrentTabName = tabControlFooter.TabPages[tabControlFooter.SelectedIndex].Name;

			if (FendatraLib.Local.IsFrench())
			{
				switch (m_CurrentTabName) 
				{
					case "tabPageActions":
						buttonNew.Text = "Nouvelle\r\naction";
						break;
					case "tabPageExchanges":
						buttonNew.Text = "Nouveau\r\ndocument";
						break;
					case "tabPageSales":
						buttonNew.Text = "Nouvelle\r\nvente";
						break;
					case "tabPageProducts":
						buttonNew.Text = "Nouveau\r\nproduit";
						break;
					case "tabPageCash":
						buttonNew.Text = "Nouvelle\r\nvente Cash";
						break;
				}
			}
			else
			{
				switch (m_CurrentTabName) 
				{
					case "tabPageActions":
						buttonNew.Text = "New action";
						break;
					case "tabPageExchanges":
						buttonNew.Text = "New document";
						break;
					case "tabPageSales":
						buttonNew.Text = "New sale";
						break;
					case "tabPageProducts":
						buttonNew.Text = "New product";
						break;
					case "tabPageCash":
						buttonNew.Text = "New CASH sale";
						break;
				}
			}

            Persistant2.Set("contactTab.txt", tabControlFooter.SelectedIndex.ToString());
            SetToolTipTabs();
        }

        /// <summary>
        /// Always saves the contact grid widths, and also the widths of the grid on the current
        /// footer page. The actions page has no grid, so nothing more is saved for it.
        /// </summary>
        public void SaveColWidth()
        {
            FendatraGrid.SaveColWidth3(DgvContacts, "contact");

            switch (m_CurrentTabName) 
			{
				case "tabPageExchanges":
					FendatraGrid.SaveColWidth3(DgvExchanges, "exchanges");
					break;
				case "tabPageSales":
					FendatraGrid.SaveColWidth3(dataGridViewSales, "ventes");
					break;
				case "tabPageCash":
					FendatraGrid.SaveColWidth3(dataGridViewCash, "cash");
					break;
				case "tabPageProducts":
					FendatraGrid.SaveColWidth3(dataGridViewProducts, "produits");
					break;
			}
		}

        /// <summary>
        /// Callback given to companyControl1, so that a change there refreshes the anniversary date
        /// shown by customDataControl1.
        /// </summary>
        public void UpdateCustomData()
        {
            customDataControl1.UpdateAniversaryDate();
        }

        /// <summary>
        /// Runs once, and only when a customization is configured. For a company with id below 1 it
        /// removes the first two custom tabs. Otherwise it hides the custom controls, loads data
        /// into the one matching the configuration and makes it visible, and reports a non-zero
        /// result.
        /// </summary>
        void InitCustomized()
        {
            if(YodaLib.CConfigYODA.Customized == YodaLib.CConfigYODA.Custom.NONE)
                return;

            if (m_InitCustomizedDone)
                return;
            // The flag is set before the data load, so later calls do not retry even when the load
            // fails.
            m_InitCustomizedDone = true;

            int Err = 0;
            if (m_Company.id < 1)
            {
                tabControlTop.TabPages.Remove(tabPageCustom1);
                tabControlTop.TabPages.Remove(tabPageCustom2);
            }
            else
            {
                customDataControl1.Visible = false;
                customDataControl2.Visible = false;
                customDataControl3.Visible = false;
                customDataControl4.Visible = false;
                customDataControl5.Visible = false;

                switch (YodaLib.CConfigYODA.Customized)
                {
                    case YodaLib.CConfigYODA.Custom.SELTARIX:
                        Err = customDataControl1.SetData(m_GP, m_Company);
                        customDataControl1.Visible = true;
                        break;
                    case YodaLib.CConfigYODA.Custom.BELVERA:
                        Err = customDataControl2.SetData(m_GP, m_Company);
                        customDataControl2.Visible = true;
                        break;
                    case YodaLib.CConfigYODA.Custom.PRIRORIO:
                        Err = customDataControl3.SetData(m_GP, m_Company);
                        customDataControl3.Visible = true;
                        break;
                    case YodaLib.CConfigYODA.Custom.UNIVERSEL:
                        Err = customDataControl4.SetData(m_GP, m_Company);
                        customDataControl4.Visible = true;
                        break;
                    case YodaLib.CConfigYODA.Custom.SYDEREN:
                        Err = customDataControl5.SetData(m_GP, m_Company);
                        customDataControl5.Visible = true;
                        break;
                    case YodaLib.CConfigYODA.Custom.HOPITAL:
                        Err = customDataControl6.SetData(m_GP, m_Company);
                        customDataControl6.Visible = true;
                        break;
                }
                if (Err != 0)
                {
                    MessageBox.Show("Impossible d'accéder aux données Custom");
                }
            }
        }

        /// <summary>
        /// Called by InitForm after the company and contacts are loaded. It prepares the custom
        /// control when a customization is set, then copies the control's loaded data into its
        /// fields with DataToForm.
        /// </summary>
        void LoadCustom()
        {
            if (YodaLib.CConfigYODA.Customized != YodaLib.CConfigYODA.Custom.NONE)
                InitCustomized();

            companyControl1.SetCustomized();

            switch (YodaLib.CConfigYODA.Customized)
            {
                case YodaLib.CConfigYODA.Custom.SELTARIX:
                    customDataControl1.DataToForm();
                    break;
                case YodaLib.CConfigYODA.Custom.BELVERA:
                    customDataControl2.DataToForm();
                    break;
                case YodaLib.CConfigYODA.Custom.PRIRORIO:
                    customDataControl3.DataToForm();
                    break;
                case YodaLib.CConfigYODA.Custom.UNIVERSEL:
                    customDataControl4.DataToForm();
                    break;
                case YodaLib.CConfigYODA.Custom.SYDEREN:
                    customDataControl5.DataToForm();
                    break;
                case YodaLib.CConfigYODA.Custom.HOPITAL:
                    customDataControl6.DataToForm();
                    break;
            }
        }


        /// <summary>
        /// Used for one customization. When Open returns 0 or 2, both are accepted here; it looks
        /// up the zone of "73000" and, when the lookup gives 0, creates the zone table and inserts
        /// zone 1 for that code. Any final non-zero code shows the library's error message, and
        /// that includes a 2 from Open when nothing else ran.
        /// </summary>
        void CreateTableZoneIfNotExist()
        {
            int Err = m_GP.Open();
            if (Err == 0 || Err == 2)
            {
                int Zone = m_GP.GetCodeZone("73000", false);
                if (Zone == 0)
                {
                    Err = m_GP.CreateTableCodeZone();
                    m_GP.InsertCodeZone(1, 73000);
                }
                m_GP.Close();
            }

            if (Err != 0)
                MessageBox.Show(m_GP.ErrorMsg);
        }

        /// <summary>
        /// Sets the company without reading the database. Callers must pass a non-null company
        /// because Form_Load reads its name.
        /// </summary>
        public void SetDefaultCompany(CCompany Company)
        {
            m_Company = Company;
        }

        #region ACCESS_FROM_DLL
        /// <summary>
        /// Loads company ID and claims it by writing the Windows user name into its opened column.
        /// When the column already holds something other than "0", the user is asked whether to go
        /// on, and declining returns 1. Returns 1 when the company does not exist; otherwise 0,
        /// even after an open error, which is only shown.
        /// </summary>
        public int SetID(int ID)
        {
            int Err = m_GP.Open("Set ID");
            m_Company = m_GP.GetCompany(ID);

            string opened = (string)m_GP.GetValue("select opened from t_societes where id = " + ID.ToString(), true);

            if (opened != "0")
            {
                m_GP.Close();
                bool ok = FendatraLib.Local.MyQuestion(this, "La fiche est déjà ouverte par " + opened + "\r\nVoulez-vous continuer", false);
                if (!ok)
                    return 1;

                // Reopened because the connection was closed before the question, and the combo
                // setup below needs it open.
                m_GP.Open("Opened");
            }

            else
                m_GP.NonQuery("UPDATE t_societes SET opened = '" + SqlText(Environment.UserName) + "' where id = " + ID.ToString());

            companyControl1.SetBase(m_GP);
            companyControl1.InitCombos2();
            companyControl1.SetCallBack(this.UpdateCustomData);


            m_GP.Close();

            if (m_Company == null)
            {
                MessageBox.Show("Societe " + ID.ToString() + " introuvable");
                return 1;
            }

            if (Err != 0)
                MessageBox.Show("Erreur SetID");

            return 0;
        }

        /// <summary>
        /// Looks the company up by name. When nothing matches it returns 1 and leaves m_Company
        /// null.
        /// </summary>
        public int SetName(string Name)
        {
            int Err = m_GP.Open();
            m_Company = m_GP.GetCompanyByName(Name);
            m_GP.Close();

            if (m_Company == null)
                return 1;

            return 0;
        }

        /// <summary>
        /// A null company leaves m_Company unchanged and only shows a message.
        /// </summary>
        public void Set(CCompany Comp)
		{
			if (Comp == null)
			{
				System.Windows.Forms.MessageBox.Show("Pas de données à afficher");
			}
			else
                m_Company = Comp;
        }
		#endregion


		/// <summary>
		/// For non-French users, renames the first three footer pages with numbered texts from the
		/// localization library, and renames the first two top pages. It works by position, so the
		/// names go to whichever pages are at those places after removals.
		/// </summary>
		void SetLocalTexts()
		{
			if (FendatraLib.Local.IsFrench())
				return;

			tabControlFooter.TabPages[0].Text = FendatraLib.Local.Text(39);
			tabControlFooter.TabPages[1].Text = FendatraLib.Local.Text(40);
			tabControlFooter.TabPages[2].Text = FendatraLib.Local.Text(41);
			tabControlTop.TabPages[0].Text = "Company";
			if (tabControlTop.TabPages.Count > 1)
				tabControlTop.TabPages[1].Text = "Details";
		}	

		/// <summary>
		/// One-shot: timerFillData is stopped before InitForm, so loading runs once, on the first
		/// tick after Form_Load started the timer at 100 ms.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timerFillData.Stop();
			InitForm();
		}
		
		/// <summary>
		/// Fills the form in order: company fields and action text, then contacts and footer lists,
		/// then custom data. Then it sets up the special buttons, tooltips and texts, resets
		/// m_Modif so the load itself does not count as an edit, and restores the saved tab
		/// selections.
		/// </summary>
		private void InitForm()
		{
			LoadCompany();
			LoadContacts();
			LoadCustom();

            // Special button 1 is configured here only when the Special setting is 0; a
            // SpecialBtn1 value of "0" then hides it.
            if(YodaLib.CConfigYODA.GetIntValue("YODA", "Special", 0) == 0)
            {
                if (YodaLib.CConfigYODA.SpecialBtn1 == "0")
                    buttonSpecial1.Visible = false;
                else
                    buttonSpecial1.Text = YodaLib.CConfigYODA.SpecialBtn1Txt;
            }

            // Buttons 2 to 4 are hidden when their configured command is empty; otherwise they get
            // their configured caption.
            if (YodaLib.CConfigYODA.SpecialBtn2.Length == 0)
				buttonSpecial2.Visible = false;
			else
				buttonSpecial2.Text = YodaLib.CConfigYODA.SpecialBtn2Txt;

			if (YodaLib.CConfigYODA.SpecialBtn3.Length == 0)
				buttonSpecial3.Visible = false;
			else
				buttonSpecial3.Text = YodaLib.CConfigYODA.SpecialBtn3Txt;

			if (YodaLib.CConfigYODA.SpecialBtn4.Length == 0)
				buttonSpecial4.Visible = false;
			else
				buttonSpecial4.Text = YodaLib.CConfigYODA.SpecialBtn4Txt;

			if(YodaLib.CConfigYODA.Customized == YodaLib.CConfigYODA.Custom.SELTARIX)
				CreateTableZoneIfNotExist();

			// The first contact column holds the id, which SaveContacts reads from cell 0, so it
			// cannot be typed into.
			if(DgvContacts.Columns.Count > 0)
				this.DgvContacts.Columns[0].ReadOnly = true;

			SetToolTipGeneral();
			SetToolTipTabs();
			SetLocalTexts();
            m_Modif = 0;

            if (!FendatraLib.Local.IsFrench())
			{
				buttonSupprimer.Text = FendatraLib.Local.Text(31);
				buttonPhoto.Text = FendatraLib.Local.Text(32);
				buttonPrint.Text = FendatraLib.Local.Text(33);
				buttonTelephone.Text = FendatraLib.Local.Text(34);
				buttonMail.Text = FendatraLib.Local.Text(35);
				buttonNew.Text =  FendatraLib.Local.Text(36);
				buttonEnregistrer.Text = FendatraLib.Local.Text(37);	
				buttonFermer.Text = FendatraLib.Local.Text(38);
			}

			ContactPrint.Init();
			// Restores the top tab that tabControlTop_SelectedIndexChanged saved.
			tabControlTop.SelectedIndex = Persistant2.GetInt("TabcontrolTop.txt");
			SetDefaultTab();
		}

        void MakeSize()
		{
			Size = new Size(tabPageCompany.Size.Width + 100, tabPageCompany.Height + panelEdit.Height + 100);
		}
		
		/// <summary>
		/// Reads the configured contact headers, then connects the products database or removes its
		/// tab. It takes the cash file and program names and the tab captions from configuration,
		/// titles the window with the company name, and starts timerFillData so that InitForm runs
		/// on the first tick.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			for (int i = 0; i < 14; i++)
				m_ColumnHeader[i] = YodaLib.CConfigYODA.GetColumnName("Contacts", i, null); 

			if(YodaLib.CConfigYODA.ProductsBase == null)
				tabControlFooter.TabPages.Remove(tabPageProducts);
			else
			{
				// Jet OLE DB connection to the file named in the configuration. Open and Close
				// here only test the connection; a failure is reported but the products tab stays.
				string Base = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + YodaLib.CConfigYODA.ProductsBase;
				m_PROD.SetConnexionString(Base);

				int Err = m_PROD.Open();
				m_PROD.Close();

				if(Err != 0)
					m_PROD.Error();
			}

            FILE_CASH = YodaLib.CConfigYODA.GetValue("YODA", "FRIEND_DATA", "Cash_Yoda.csv");
            FILE_EXE = YodaLib.CConfigYODA.GetValue("YODA", "FRIEND_APP", "Cash.exe");

            if (YodaLib.CConfigYODA.GSM != "")
                buttonSpecial1.Text = "GSM";

            // Each caption keeps its current text when the configuration has no value, and the
            // count checks skip pages that may have been removed.
            tabControlTop.TabPages[0].Text = YodaLib.CConfigYODA.GetValue("CONTACTS", "COL_SOCIETES", tabControlTop.TabPages[0].Text);
            if (tabControlTop.TabPages.Count > 1)
                tabControlTop.TabPages[1].Text = YodaLib.CConfigYODA.GetValue("CONTACTS", "COL_DETAILS", tabControlTop.TabPages[1].Text);
            tabControlFooter.TabPages[0].Text = YodaLib.CConfigYODA.GetValue("CONTACTS", "COL_ACTIONS",tabControlFooter.TabPages[0].Text);
            if (tabControlFooter.TabPages.Count > 1)
                tabControlFooter.TabPages[1].Text = YodaLib.CConfigYODA.GetValue("CONTACTS", "COL_ECHANGES", tabControlFooter.TabPages[1].Text);
            if (tabControlFooter.TabPages.Count > 2)
                tabControlFooter.TabPages[2].Text = YodaLib.CConfigYODA.GetValue("CONTACTS", "COL_VENTES", tabControlFooter.TabPages[2].Text);
            
            this.Text = m_Company.Nom;

			timerFillData.Interval = 100;
			timerFillData.Start();
			InitStyle();
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateTab();
		}


        /// <summary>
        /// Ctrl+wheel zoom for the action text. Each notch changes the size by one point, and a
        /// result of 5 or less is ignored, so from 9.75 the size can go down to 5.75 and no
        /// further.
        /// </summary>
        public void MyMouseWheel(Object obj, MouseEventArgs e)
        {
            if (!FendatraLib.Tools.ControlKeyPressed())
                return;

            Font oldFont = textBoxAction.Font;
            float size = oldFont.Size;
            if (e.Delta > 0)
                size++;
            else
                size--;
            if (size > 5)
                textBoxAction.Font = new Font(oldFont.FontFamily, size, oldFont.Style);
        }

        /// <summary>
        /// A Ctrl+click only shrinks the window to the top tab area plus 100 pixels. Otherwise it
        /// offers to save when any edit counter is non-zero, and stays open when SaveAll returns
        /// non-zero. Then it clears this user's opened marker and closes.
        /// </summary>
        private void buttonQuit_Click(object sender, System.EventArgs e)
		{
            if (Tools.ControlKeyPressed())
            {
                this.Height = tabControlTop.Height + 100;
                return;
            }

            // Adds up the counters of this form, the company control and custom controls 4 and 5;
            // edits counted only by the other custom controls do not trigger the question.
            if ((m_Modif + companyControl1.m_Modif
				+ customDataControl4.m_Modif + customDataControl5.m_Modif) != 0)
			{
				{
					if (FendatraLib.Local.MyQuestion(this, "Voulez-vous enregistrer les modifications ? ", false))
						if (SaveAll(false) != 0)
							return;
				}
			}

			// Releases the "opened" marker set by SetID, so that other users no longer get the
			// warning; a marker of another user stays.
			m_GP.Open("ButtonQuit");
			m_GP.NonQuery("UPDATE t_societes SET opened = '0' where id = ? and opened = ?", m_Company.id, Environment.UserName);
			m_GP.Close();

            Close();
		}

		/// <summary>
		/// Applies Century Gothic to top-level controls and footer pages at their current sizes.
		/// The side buttons become flat and 115 by 40, with buttonNew 10 pixels taller, while the
		/// two arrow buttons become 55 by 40. It also hooks the Ctrl+wheel zoom, so a second call
		/// would add a second handler and double each zoom step.
		/// </summary>
		private void InitStyle()
		{
			foreach(Control C in Controls)
				C.Font = new Font("Century Gothic", C.Font.Size);

			foreach(Control C in tabControlFooter.Controls)
				C.Font = new Font("Century Gothic", C.Font.Size);

			foreach(Control C in PanelButtons.Controls)
			{
				Button B = C as Button;
				if(B != null)
				{
					if(B.Name != "buttonPrevious" && B.Name != "buttonNext")
					{
						B.Size = new Size(115, 40);
						B.FlatStyle = FlatStyle.Flat;
						B.FlatAppearance.BorderSize = 0;
						B.ImageAlign = ContentAlignment.MiddleLeft;
						B.TextAlign = ContentAlignment.MiddleRight;
                        B.Font = new Font("Century Gothic", 9);
                        if (B.Name == "buttonNew")
                            B.Height = B.Height + 10;
                    }
					else
					{
						B.Size = new Size(55, 40);
					}
				}
			}
            textBoxAction.MouseWheel += MyMouseWheel;
		}

		/// <summary>
		/// Saves in order: the company, which stops with 1 when it fails; the custom tab of a
		/// company created by this save; then contacts, the company control's next date and zone;
		/// and last the custom data. Custom data errors are reported, but the method still returns
		/// 0 and resets the edit counters.
		/// </summary>
		private int SaveAll(bool Verbose)
		{
			// Read before SaveCompany, which gives a new company its id, so it still tells whether
			// the record was new.
			bool CompanyCreat = m_Company.id < 1;

			int Err = SaveCompany();
			if(Err != 0)
			{
				MessageBox.Show("Sauvegarde impossible");
				return 1;
			}

			// For a company created by this save, the tab of the configured customization is added
			// and its control loaded against the new id.
			if(CompanyCreat)
			{
				switch (YodaLib.CConfigYODA.Customized)
				{
					case YodaLib.CConfigYODA.Custom.SELTARIX:
                        tabControlTop.TabPages.Add(tabPageCustom1);
						customDataControl1.SetData(m_GP, m_Company);
						customDataControl1.DataToForm();
						break;
					case YodaLib.CConfigYODA.Custom.BELVERA:
                        tabControlTop.TabPages.Add(tabPageCustom2); 
						customDataControl2.SetData(m_GP, m_Company);
						customDataControl2.DataToForm();
						break;
					case YodaLib.CConfigYODA.Custom.PRIRORIO:
						tabControlTop.TabPages.Add(tabPageCustom3);
						customDataControl3.SetData(m_GP, m_Company);
						customDataControl3.DataToForm();
						break;
					case YodaLib.CConfigYODA.Custom.UNIVERSEL:
						tabControlTop.TabPages.Add(tabPageCustom4);
						customDataControl4.SetData(m_GP, m_Company);
						customDataControl4.DataToForm();
						break;
					case YodaLib.CConfigYODA.Custom.SYDEREN:
						tabControlTop.TabPages.Add(tabPageCustom5);
						customDataControl5.SetData(m_GP, m_Company);
						customDataControl5.DataToForm();
						break;
					case YodaLib.CConfigYODA.Custom.HOPITAL:
						tabControlTop.TabPages.Add(tabPageCustom6);
						customDataControl6.SetData(m_GP, m_Company);
						customDataControl6.DataToForm();
						break;
				}
			}

			if (m_Company.id != 0)
				companyControl1.textBoxID.Text = m_Company.id.ToString();

			SaveContacts(false);

            companyControl1.SaveNextDate();
            companyControl1.SaveCodeZone();

			switch (YodaLib.CConfigYODA.Customized)
			{
				case YodaLib.CConfigYODA.Custom.NONE:
					Err = 0;
					break;
				case YodaLib.CConfigYODA.Custom.SELTARIX:
					Err = customDataControl1.SaveData(m_Company);
					break;
				case YodaLib.CConfigYODA.Custom.BELVERA:
					Err = customDataControl2.SaveData(m_Company);
					break;
				case YodaLib.CConfigYODA.Custom.PRIRORIO:
					Err = customDataControl3.SaveData(m_Company);
					break;
				case YodaLib.CConfigYODA.Custom.UNIVERSEL:
					Err = customDataControl4.SaveData(m_Company);
					break;
				case YodaLib.CConfigYODA.Custom.SYDEREN:
					Err = customDataControl5.SaveData(m_Company);
					break;
				case YodaLib.CConfigYODA.Custom.HOPITAL:
					Err = customDataControl6.SaveData(m_Company);
					break;
				default:
					MessageBox.Show("Custom inccorect");
					Err = -1;
					break;					
			}

			if (Err != 0)
			{
				MessageBox.Show("Erreur " + Err.ToString());
				m_GP.Error();
			}

            m_Modif = 0;
            companyControl1.m_Modif = 0;
			return 0;
		}

		/// <summary>
		/// Logs the company name and saves everything; SaveAll reports any errors itself.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
            FendatraLib.CLog.Trace("Save: " + m_Company.Nom);
            SaveAll(true);	
		}

		/// <summary>
		/// Deletes the selected contact after a confirmation and then reloads all lists. A row
		/// whose id reads as 0, such as the empty new-row line, only shows a message.
		/// </summary>
		private void buttondeleteContact_Click(object sender, System.EventArgs e)
		{
			object o = m_Company.id;
			if (o is uint || o is int)
			{
			}
			else
				o = 0;

			if ((int)o == -1)
			{
				System.Windows.Forms.MessageBox.Show("Enregistrez la fiche avant de supprimer un contacts");
				return;
			}

			m_Modif++;
			int Selected = GetSelectedID();

			if (Selected == 0)
			{
				MessageBox.Show("Aucun contact n'est selectionné");
			}
			else
			{
				DataGridViewRow Row = DGV.DGV_GetSelectedRow(DgvContacts);
				if(Row == null)
					return;
				// The name in column 1 is needed for the confirmation, so a row without one is
				// left alone.
				if(Row.Cells[1].Value == null)
					return;
				string Nom = (string)Row.Cells[1].Value;

				string st = Local.Msg("Voulez-vous supprimer ", "Dou you want to delete ");
				if (!FendatraLib.Local.MyQuestion(this, st + Nom + " ?", false))
					return;

				int Err = m_GP.Open();
				// The row is deleted only when the connection opened; an open or a delete failure
				// shows the same message.
				if(Err == 0)
					Err = m_GP.Delete("t_contacts", (uint)Selected);

				m_GP.Close();

				if(Err != 0)
					FendatraLib.Local.MsgBox("Erreur", "Error");

				LoadContacts();
			}
		}

		/// <summary>
		/// Acts on the selected footer page after saving its index. On the actions page it copies
		/// the company address and the contact grid to the clipboard. On the exchanges, sales and
		/// products pages it opens the selected item, or asks for a row when nothing is selected.
		/// </summary>
		private void ButtonCopyModif(bool Archive, bool Modif)
		{
			object o = null;
			int Index = tabControlFooter.SelectedIndex;
			Persistant2.Set("TabContactPosition.txt", Index.ToString());
			
			string TabName = tabControlFooter.TabPages[Index].Name;

			switch (TabName) 
			{
				case "tabPageActions":
					// Three lines: company name, street, then postal code and town separated by a
					// space; the grid rows follow.
					string st = companyControl1.textBoxName.Text + "\r\n";
					st += companyControl1.textBoxAdresse.Text + "\r\n";
					st += companyControl1.textBoxCP.Text + " " + companyControl1.textBoxVille.Text + "\r\n";
					DGV.DGV_CopyToClip(st, DgvContacts);
					return;
				case "tabPageExchanges":
					// Column 1 of the exchanges grid holds the document file name, which ModifDoc
					// resolves in the document folder.
					o = DGV.DGV_GetSelectedObject(DgvExchanges, 1);
					if(o == null)
					{
						System.Windows.Forms.MessageBox.Show("Sélectionnez une ligne");
						return;
					}

					ModifDoc((string)o, Modif);
					return;
				case "tabPageSales":
					// Column 0 holds the sale id, and it is cast straight to int.
					o = DGV.DGV_GetSelectedObject(dataGridViewSales, 0);

					if(o == null)
					{
						System.Windows.Forms.MessageBox.Show("Sélectionnez une ligne");
						return;
					}
					ModifSale((int)o);
					return;
				case "tabPageProducts":
					o = DGV.DGV_GetSelectedObject(dataGridViewProducts, 1);
					if(o == null)
					{
						System.Windows.Forms.MessageBox.Show("Sélectionnez une ligne");
						return;
					}
					ModifProduct(o);
					return;
				case "tabPageCash":
					o = DGV.DGV_GetSelectedObject(dataGridViewCash, 0);
					if(o == null)
						System.Windows.Forms.MessageBox.Show("Sélectionnez une ligne");
					return;
			}
		}		

		/// <summary>
		/// Writes the serialized company and each of its contacts to separate text files through
		/// Persistant. Contacts are numbered from 0 in the order GetAllContactID returns them.
		/// </summary>
		private void XmlExportCompany()
		{
			string Ser = m_Company.Serialize();
			string FileName = "_" + m_Company.id.ToString();
			string PathCompany =  m_PathSerializeCompany  + FileName + ".txt";
			FendatraLib.Persistant.Set(PathCompany, Ser);

			m_GP.Open();
			List<CContact> Contacts = m_GP.GetAllContactID(m_Company.id);
			m_GP.Close();

			string SerContact = "";
			int i = 0;
			foreach(CContact C in Contacts)
			{
				SerContact = C.Serialize();
				Persistant.Set(m_PathSerializeContact + FileName + "_" + i.ToString() + ".txt", SerContact);	
				i++;
			}
			MessageBox.Show("Export XML: " + PathCompany);
		}

		/// <summary>
		/// Imports one contact per chosen file. Each is deserialized, attached to this company and
		/// given the id after the table's current maximum, so importing the same file twice creates
		/// two contacts. When the dialog is cancelled, FileNames is empty and only the lists are
		/// reloaded.
		/// </summary>
		private void XmlImportContact()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = true;
			dlg.ShowDialog();

			string[] files = dlg.FileNames;

			foreach (string s in files)
			{
				string Contact = FendatraLib.Persistant.GetAll(s);
				CContact C = new CContact();
				C  = C.DeSerialiaze(Contact);
				C.id_societe = m_Company.id;
				int id = m_GP.GetMaxID("t_contacts");
				C.id = id + 1;
				m_GP.Open();
				int Err = m_GP.InsertContact(C);
				m_GP.Close();

				m_GP.Error(Err);
			}

			LoadContacts();
		}

        /// <summary>
        /// Shows the text and the limit and returns true when Txt is longer than Max; a length
        /// equal to Max passes.
        /// </summary>
        bool TooLong (string Txt, int Max)
        {
            if (Txt.Length > Max)
            {
                MessageBox.Show("Le texte est trop long\n" + Txt + "\r\nLa limite est de " + Max.ToString() + " caractères");
                return true;
            }

            return false;
        }

		/// <summary>
		/// Reloads the configured custom control for m_Company and refreshes its fields;
		/// SaveCompany calls it once a new company has its id.
		/// </summary>
		void UpdateCustom()
		{
			switch (YodaLib.CConfigYODA.Customized) 
			{
				case YodaLib.CConfigYODA.Custom.SELTARIX:
					customDataControl1.SetData(m_GP, m_Company);
					customDataControl1.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.BELVERA:
					customDataControl2.SetData(m_GP, m_Company);
					customDataControl2.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.PRIRORIO:
					customDataControl3.SetData(m_GP, m_Company);
					customDataControl3.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.UNIVERSEL:
					customDataControl4.SetData(m_GP, m_Company);
					customDataControl4.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.SYDEREN:
					customDataControl5.SetData(m_GP, m_Company);
					customDataControl5.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.HOPITAL:
					customDataControl6.SetData(m_GP, m_Company);
					customDataControl6.DataToForm();
					break;
			}
		}

		/// <summary>
		/// Stores the action text for company CompID in its action record, inserting one when
		/// GetAction finds none. SaveCompany calls it while the connection is open.
		/// </summary>
		private int SaveAction(int CompID)
		{
			int Err = 0;
			CAction A = m_GP.GetAction(CompID);
			if (A == null)
			{
				A = new CAction();
				A.id_societe = CompID;
				if(textBoxAction.Visible)
					A.texte = textBoxAction.Text;
				else
					A.texte = textBoxAction.Text;
				Err = m_GP.InsertAction(A);
			}
			else
			{
				if(textBoxAction.Visible)
					A.texte = textBoxAction.Text;
				else
					A.texte = textBoxAction.Text;
				Err = m_GP.UpdateAction(A);
			}
			return Err;
		}

		/// <summary>
		/// Builds the company from the edit control, applies upper-casing, and for one
		/// customization copies the anniversary picker into dernierRV. A company with id 0 is
		/// created only when no company has the same name; it is then read back to learn its id,
		/// geocoded when enabled, and given its action text. An existing company is updated and its
		/// action saved. Returns 0 on success or 1 when the connection or the name fails; otherwise
		/// it returns the library's codes.
		/// </summary>
		private int SaveCompany()
		{
			m_Company = companyControl1.FormToCompany();

			if (YodaLib.CConfigYODA.UpperCase)
				m_Company.Nom = m_Company.Nom.ToUpper();

            if (textBoxAction.Text.Length > MAX_TEXT_ACTIONS)
            {
                MessageBox.Show("Attention: le journal des actions dépasse " + MAX_TEXT_ACTIONS.ToString() + " caractères!");
                MessageBox.Show("Faites du ménage!");
            }

			if (YodaLib.CConfigYODA.Customized == YodaLib.CConfigYODA.Custom.SELTARIX)
			{
				DateTime RV = customDataControl1.dateTimePickerAnniversary.Value;
				m_Company.dernierRV = RV;
			}

			int Err = m_GP.Open("SaveCompany");
			if (Err != 0)
			{
				m_GP.Error();
				return 1;
			}

			if (m_Company.id == 0)
			{
				// An empty name is refused only when a company with an empty name already exists,
				// and it gets its own message.
				if(m_GP.GetCompanyByName(m_Company.Nom) != null)
				{
					m_GP.Close();
					if(m_Company.Nom.Length == 0)
						MessageBox.Show("Le nom de société est incorrect");
					else
						MessageBox.Show("Le nom de société " + m_Company.Nom + " existe déja");

					return 1;
				}

				Err = m_GP.CreateCompany(m_Company);		
				if(Err == 0)
				{
					// The new row is found again by name to get its id, which relies on the name
					// check above.
					CCompany C = m_GP.GetCompanyByName(m_Company.Nom);
					if(C != null)
					{
						if (YodaLib.CConfigYODA.Geocoding != 0)
						{
							Err = FormTools.geocodage(m_GP, C);
						}
						m_Company.id = C.id;
						companyControl1.textBoxID.Text = m_Company.id.ToString();

						Err = SaveAction(m_Company.id);

						m_GP.Error(Err);

						UpdateCustom();
					}
					else
						Err = 1;
				}
			}
			else
			{
				Err = m_GP.UpdateCompany(m_Company);
				Err += SaveAction(m_Company.id);
				if (YodaLib.CConfigYODA.Geocoding != 0)
				{
					FormTools.geocodage(m_GP, m_Company);
				}

			}
			m_GP.Close();

			m_GP.Error(Err);

			return Err;
		}

		/// <summary>
		/// Makes text fit inside a single-quoted SQL literal by doubling each quote, so l'avenue
		/// becomes l''avenue; null becomes an empty string.
		/// </summary>
		private static string SqlText(string Txt)
		{
			if (Txt == null)
				return "";
			return Txt.Replace("'", "''");
		}

		/// <summary>
		/// Builds the INSERT with each text escaped by SqlText and the company id as a bare number,
		/// then runs it through ExecReadLine with its own open and close.
		/// </summary>
		public void InsertContacts(int idComp, CContact cont)
		{
			string sql = "INSERT INTO t_contacts (nom, prenom, poste, mail, tel1, tel2, listes, id_societe) VALUES ('" +
				SqlText(cont.nom) + "','" +
				SqlText(cont.prenom) + "','" +
				SqlText(cont.poste) + "','" +
				SqlText(cont.mail) + "','" +
				SqlText(cont.tel1) + "','" +
				SqlText(cont.tel2) + "','" +
				SqlText(cont.listes) + "'," +
				idComp.ToString() + ")";

			m_GP.Open();
			m_GP.ExecReadLine(sql);
			m_GP.Close();
		}

		#region TOOLTIPS
		/// <summary>
		/// Returns the CONTACTS configuration value of key Name, or DefValue when
		/// Tools.IsValidString rejects that value.
		/// </summary>
		string GetLabel(string Name, string DefValue)
		{
			string J = YodaLib.CConfigYODA.GetValue("CONTACTS", Name);
			if (!FendatraLib.Tools.IsValidString(J))
				J = DefValue;
			return J;
		}

		void ChangeButtonText(Button Btn, string Txt)
		{
			Btn.Text = GetLabel("COL_" + Txt, Btn.Text);
		}

		/// <summary>
		/// Keys get the prefix COL_, so Txt "MAIL" reads COL_MAIL, and the current header stays
		/// when that key has no valid value.
		/// </summary>
		void ChangeColText(DataGridViewColumn Col, string Txt)
		{
			Col.HeaderText = GetLabel("COL_" + Txt, Col.HeaderText);
		}
		#endregion

		/// <summary>
		/// Loads the company's contacts into a new table bound to the contact grid, then restores
		/// saved widths and renames headers from the configuration. On an error the message is
		/// shown and the widths and headers are left as they were.
		/// </summary>
		private void RefreshContacts()
		{
			string sel = "select * from t_contacts";
			sel += " where id_societe=" + m_Company.id.ToString();

			DataTable contactTable = new DataTable();
			int Err = m_GP.LoadTable(sel, contactTable);
			// The binding happens before the error check, so the table created here replaces the
			// grid content even when the load fails.
			bindingSourceContacts.DataSource = contactTable;

            if (Err > 0)
            {
                MessageBox.Show(m_GP.ErrorMsg);
                return;
            }

			FendatraGrid.LoadColWidth2(DgvContacts, "TEMP\\yodagrids.txt", "contact");

			foreach (DataGridViewColumn Col in DgvContacts.Columns)
			{
				// Matching uses the upper-cased column name, so the header keys apply whatever
				// case the database uses; id_societe reads the key COL_ID_SOCIETES.
				switch (Col.Name.ToUpper())
				{
					case "ID":
						ChangeColText(Col, "ID");
						break;
					case "NOM":
						ChangeColText(Col, "NOM");
						break;
					case "PRENOM":
						ChangeColText(Col, "PRENOM");
						break;
					case "POSTE":
						ChangeColText(Col, "POSTE");
						break;
					case "MAIL":
						ChangeColText(Col, "MAIL");
						break;
					case "TEL1":
						ChangeColText(Col, "TEL1");
						break;
					case "TEL2":
						ChangeColText(Col, "TEL2");
						break;
					case "LISTES":
						ChangeColText(Col, "LISTES");
						break;
					case "ID_SOCIETE":
						ChangeColText(Col, "ID_SOCIETES");
						break;
					case "DERNIERRV":
						ChangeColText(Col, "DERNIERRV");
						break;
					case "PROCHAINRV":
						ChangeColText(Col, "PROCHAINRV");
						break;
				}
			}
		}

        /// <summary>
        /// Sums column target over this company's sales and shows the result with a euro sign.
        /// target goes into the SQL unchanged, so callers pass a fixed column name; a null result
        /// shows nothing.
        /// </summary>
        private void DisplayTotalSales(string target)
        {
            string sel = "SELECT SUM(" + target + ") from  t_ventes WHERE t_ventes.id_societe = " + m_Company.id.ToString();

            int Err = m_GP.Open();
            object value = m_GP.GetValue(sel, true);
            m_GP.Close();

            m_GP.Error(Err);

            if (value != null)
                MessageBox.Show("Total: " + value.ToString() + "€");
        }

		/// <summary>
		/// Loads sales newest first, by descending id. With company id 0 the query has no filter
		/// and lists every sale.
		/// </summary>
		private void RefreshSales()
		{
			string sel = "select * from t_ventes ";
			if (m_Company.id != 0)
				sel += " where id_societe = " + m_Company.id.ToString();

            sel += " ORDER BY id DESC";

            DataTable salesTable = new DataTable();

			int Err = m_GP.LoadTable(sel, salesTable);
			bindingSourceSales.DataSource = salesTable;

			FendatraGrid.LoadColWidth2(dataGridViewSales, "TEMP\\yodagrids.txt", "ventes");

            // The montant and reel columns show two to four decimals, so 12.5 shows as 12.50 and
            // 12.34567 as 12.3457.
            if (dataGridViewSales.Columns["montant"] != null)
            {
                dataGridViewSales.Columns["montant"].DefaultCellStyle.Format = "0.00##";
                dataGridViewSales.Columns["reel"].DefaultCellStyle.Format = "0.00##";
            }

            // In sales mode 2 the grid is relabelled by position: column 2 becomes product, 3 date
            // and 6 quantity, and 4, 5 and 8 are hidden. The count checks keep these indexes in
            // range.
            if (YodaLib.CConfigYODA.Ventes == 2 && dataGridViewSales.Columns.Count > 6)
            {
                dataGridViewSales.Columns[2].HeaderText = "Produit";
                dataGridViewSales.Columns[3].HeaderText = "Date";
                dataGridViewSales.Columns[4].Visible = false;
                dataGridViewSales.Columns[5].Visible = false;
                dataGridViewSales.Columns[6].HeaderText = "Quantité";
                if (dataGridViewSales.Columns.Count > 8)
                    dataGridViewSales.Columns[8].Visible = false;
            }
        }

		/// <summary>
		/// Reads products from the separate products database where the configured column equals
		/// the company name, so renaming the company changes which products appear. The table and
		/// column names come from configuration and go into the SQL unchanged.
		/// </summary>
		private void RefreshProducts()
		{
			tabPageProducts.Text = " Produits";

			string sel = "SELECT * FROM " + YodaLib.CConfigYODA.ProductsTable;
			sel += " WHERE " + YodaLib.CConfigYODA.ProductsColumn + " = '" + SqlText(m_Company.Nom) + "'";

			DataTable productsTable = new DataTable();

			int Err = m_PROD.LoadTable(sel, productsTable);
			bindingSourceProducts.DataSource = productsTable;

			FendatraGrid.LoadColWidth2(dataGridViewProducts, "TEMP\\yodagrids.txt", "produits");
		}

		/// <summary>
		/// Like RefreshSales but unsorted; company id 0 lists every cash sale.
		/// </summary>
		private void RefreshCash()
		{
			string sel = "select * from t_cash";
			if (m_Company.id != 0)
				sel += " where id_societe = " + m_Company.id.ToString();

			DataTable cashTable = new DataTable();

			int Err = m_GP.LoadTable(sel, cashTable);
			bindingSourceCash.DataSource = cashTable;
			FendatraGrid.LoadColWidth2(dataGridViewCash, "TEMP\\yodagrids.txt", "cash");
		}

		/// <summary>
		/// Documents belong to a company through their file name. The LIKE pattern is six
		/// single-character wildcards, the id padded to four digits, one more character, and
		/// anything after it. For id 42 the pattern is ______0042_%, which matches
		/// ABCDEF0042_Devis.xlsx; id 12345 gives five digits and shifts the match.
		/// </summary>
		private void RefreshDocuments()
		{
			if (!m_Echanges)
				return;

			string sel = "select * from t_documents";
			if (m_Company.id != 0)
				sel += " where nom like '______" + m_Company.id.ToString("0000") + "_%'";

			sel += " ORDER BY id DESC";

			DataTable exchangeTable = new DataTable();
			int Err = m_GP.LoadTable(sel, exchangeTable);
			// The grid is edited only from code, but the mouse can still open an in-place edit
			// (Mono does on a click on the current cell). It is cancelled, or its old text would
			// go into the new table.
			DgvExchanges.CancelEdit();
			bindingSourceExchanges.DataSource = exchangeTable;

			FendatraGrid.LoadColWidth2(DgvExchanges, "TEMP\\yodagrids.txt", "exchanges");
		}

		/// <summary>
		/// Refreshes the contact grid and every footer list for m_Company, then shows the contact
		/// count. One is subtracted for the grid's empty new-row line, so 3 contacts plus that line
		/// shows 3.
		/// </summary>
		private void LoadContacts()
		{
			// An unsaved company shows 0 as its id in the edit control.
			if(m_Company.id < 1)
				companyControl1.textBoxID.Text = "0";

			RefreshContacts();
			RefreshDocuments();
			RefreshSales();
			RefreshProducts();
			RefreshCash();

            companyControl1.SetCustomized();


            int Count = DgvContacts.Rows.Count - 1;
			labelContact.Text = Count.ToString() + " Contacts ";

			DgvContacts.Update(); 
			DgvContacts.Refresh();
		}

		/// <summary>
		/// Refreshes only the list on the current footer page; the actions page has none.
		/// </summary>
		void LoadTabs()
		{
			switch (m_CurrentTabName) 
			{
				case "tabPageActions":
					break;
				case "tabPageExchanges":
					RefreshDocuments();
					break;
				case "tabPageSales":
					RefreshSales();
					break;
				case "tabPageProducts":
					RefreshProducts();
					break;
				case "tabPageCash":
					RefreshCash();
					break;
			}
		}

		/// <summary>
		/// Writes each contact grid row back: id 0 creates a contact and any other id updates it.
		/// Phones are reformatted and mails checked, with warnings that do not stop the save, but a
		/// database error stops at that row. Afterward the action text is stored, column widths are
		/// saved and everything is reloaded from the database.
		/// </summary>
		private void SaveContacts(bool Verbose)
		{
			int Err = 0;
			int ID;
			int Row = 0;
			int Company = 0;
			// Index of the grid's last row, normally the empty new-row line.
			int LastRow = DgvContacts.Rows.Count - 1;

            CAction A;

            foreach (DataGridViewRow D in DgvContacts.Rows)
			{
				ID = 0;
				// When the cell holds no usable integer, ID stays 0, and that sends the row to
				// CreateContact.
				SafeCopy.Int(ref ID, D.Cells[0].Value);

				CContact C = new CContact();

				SafeCopy.String2(ref C.nom, D.Cells[1].Value);
				if (YodaLib.CConfigYODA.UpperCase)
					C.nom = C.nom.ToUpper();
				SafeCopy.String2(ref C.prenom, D.Cells[2].Value);
                SafeCopy.String2(ref C.poste, D.Cells[3].Value);

                SafeCopy.String2(ref C.mail, D.Cells[4].Value);
                SafeCopy.String2(ref C.tel1, D.Cells[5].Value);
                SafeCopy.String2(ref C.tel2, D.Cells[6].Value);
                SafeCopy.String2(ref C.listes, D.Cells[7].Value);

				C.id = ID;

				Company = m_Company.id;
				// A row loaded from the database keeps its own company id, and a new row gets
				// m_Company.id. The value left after the loop also picks the action record below.
				if (D.Cells["id_societe"].Value is Int32)
					Company = (int)D.Cells["id_societe"].Value;
        
				C.id_societe = Company;

				// The last row is skipped only when first name, name, mail and first phone are all
				// empty, so a new row holding only a job title is still created.
				if (Row == LastRow)
				{
					if (C.prenom == "" && C.nom == "" && C.mail == "" && C.tel1 == "")
					{
						break;
					}
				}

				Err = FendatraTel.Format(ref C.tel1, YodaLib.CConfigYODA.TelephoneFormat);
				if (Err != 0)
					FendatraLib.Local.MsgBox("Telephone trop long: ", "Phone number too long", C.tel1.ToString());

				Err = FendatraTel.Format(ref C.tel2, YodaLib.CConfigYODA.TelephoneFormat);
				if (Err != 0)
					FendatraLib.Local.MsgBox("Telephone trop long: ", "Phone number too long", C.tel2.ToString());

                // Spaces are removed before validation, so an address typed with spaces is checked
                // and saved without them.
                C.mail = C.mail.Replace(" ", "");

                if (Tools.IsValidString2(C.mail))
                {
                    bool mail = FendatraSmtp.CheckMail(C.mail);
                    if (!mail)
                        FendatraLib.Local.MsgBox("Mail incorrect: ", "Incorrect mail", C.mail);
                }

                // A mail over 64 characters only raises a warning; the value is still saved.
                if (C.mail.Length > 64)
                    FendatraLib.Local.MsgBox("Mail trop long", "Mail too long");

				// The connection is opened and closed once per row.
				Err = m_GP.Open("SaveContact 1");

                if (C.id == 0)
					Err = m_GP.CreateContact(C);
				else
					Err = m_GP.UpdateContact(C);

				m_GP.Close();
				if (Err > 0)
				{
					FendatraLib.Local.MsgBox("Erreur à l'enregistrement de ", "Error saving ", ID.ToString() + " " + C.prenom + " " + C.nom);
					m_GP.Error();
					break;
				}
                FendatraLib.CLog.Trace("Contact: " + C.nom);
                Row++;
			}

			Err = m_GP.Open("SaveContact 2");

			// The action record is looked up, inserted empty when missing, and then updated with
			// the current text.
			A = m_GP.GetAction(Company);
			if (A == null)
			{
				A = new CAction();
				A.id_societe = Company;
				Err += m_GP.InsertAction(A);
				m_GP.Error(Err);
			}
			if (A == null)
				m_GP.Error();
			else
			{
				if(textBoxAction.Visible)
					A.texte = textBoxAction.Text;
				else
					A.texte = textBoxAction.Text;
				m_GP.UpdateAction(A);
			}

			m_GP.Close();

			SaveColWidth();

			// Reloading replaces the grid with the database content, so new rows now show their
			// ids.
			LoadContacts();
		}

		/// <summary>
		/// Copies m_Company into the edit control and loads its action text. With no action record
		/// the box is cleared and a new entry is started through NewAction.
		/// </summary>
		private void LoadCompany()
		{
			companyControl1.CompanyToForm(m_Company);

			m_GP.Open("Load company");
			CAction A = m_GP.GetAction(m_Company.id);
			m_GP.Close();

			if (A != null)
			{
				textBoxAction.Text = A.texte;
			}
			else
			{
				textBoxAction.Text = "";
				NewAction();
			}
			if (Tools.IsValidString(m_Company.Nom))
				CLog.Trace(m_Company.Nom);
		}

		public CCompany FormToCompany()
		{
			return companyControl1.FormToCompany();
		}

		/// <summary>
		/// Reads the id from column 0 of a row, accepting int or uint. A null row, a null cell or
		/// any other type gives 0, which callers treat as no selection.
		/// </summary>
		private int GetID(DataGridViewRow MyRow)
		{
			if (MyRow == null)
				return 0;

			DataGridViewCell D = MyRow.Cells[0];

			if (D == null)
				return 0;
			if (D.Value is Int32)
				return (Int32)D.Value;
			if (D.Value is UInt32)
				return (int)(UInt32)D.Value;

			return 0;
		}

		private int GetSelectedID()
		{
			DataGridViewRow MyRow = DGV.DGV_GetSelectedRow(DgvContacts);
			return GetID(MyRow);
		}

		// Une seule société: renvoie l'id
		private int GetSingleID()
		{
			DataGridViewRow MyRow = DgvContacts.Rows[0];
			return GetID(MyRow);
		}

		private int CopyToClip(string str)
		{
			Clipboard.Clear();
			Clipboard.SetText(str);
			return 0;
		}

		/// <summary>
		/// Two different messages tell an open failure apart from a failure of the delete itself.
		/// </summary>
		private void DeleteDocument(int ID)
		{
			int Err = m_GP.Open();
			if (Err != 0)
				MessageBox.Show("Erreur Document");

			Err = m_GP.DeleteDocument(ID);
			m_GP.Close();

			if (Err != 0)
				MessageBox.Show("Impossible de supprimer le document");
		}

		private void NewAction()
		{
			YodaLib.YodaTools.NewTextItem(textBoxAction);
		}

		/// <summary>
		/// The New button acts on the selected footer page: a new action entry, document, sale,
		/// cash sale or product.
		/// </summary>
		private void buttonAction_Click(object sender, System.EventArgs e)
		{
			string TabName = tabControlFooter.TabPages[tabControlFooter.SelectedIndex].Name;

			switch (TabName)
			{
				case "tabPageActions":
					NewAction();
					break;
				case "tabPageExchanges":
					NewDoc(null, null);
					break;
				case "tabPageSales":
					NewSale();
					break;
				case "tabPageCash":
					NewCash();
					break;
				case "tabPageProducts":
					NewProduct();
					break;
				default:
					MessageBox.Show("Erreur 0343");
					break;
			}
		}

		/// <summary>
		/// Sends an HTML message through FendatraSmtp after removing semicolons from both
		/// addresses, which drops the trailing one added by GetSelectedMails. A connection error
		/// code is returned unchanged. A send exception is shown and returns 1, and success shows a
		/// confirmation and returns 0.
		/// </summary>
		public int SendMail(string From, string To, string Title, string Text)
		{
			From = From.Replace(";", "");
			To = To.Replace(";", "");

			FendatraSmtp Smtp = new FendatraSmtp();
			int Err = Smtp.ConnectServer("ns0.ovh.net", "587", "SMTP_PASSWORD_PLACEHOLDER", From);
			if (Err != 0)
				return Err;

			try
			{
				System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage(From, To, Title, Text);
				Message.IsBodyHtml = true;
				Message.Bcc.Add(TRUST_PILOT);
				Smtp.Send(Message);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message);
				Err = 1;
			}

			if (Err == 0)
				MessageBox.Show("eMail envoyé");

			return Err;
		}

		/// <summary>
		/// A plain click opens the mail program for the selected contacts' valid addresses.
		/// Ctrl+click offers five fixed choices: 0 prepares a special order mail, and 1 and 2
		/// create a document from a fixed model and set the company's effectif to a fixed value.
		/// Choices 3 and 4 send the same HTML review request after a confirmation.
		/// </summary>
		private void buttonMail_Click(object sender, System.EventArgs e)
		{
			string Mails = GetSelectedMails();

			if (Tools.ControlKeyPressed())
			{
				string[] Choices = new string[] { "Albetro", "Soltiscan Français", "Soltiscan English", "Truspilot FR", "Truspilot EN" };
				FendatraSelectForm SelectForm = new FendatraSelectForm();
				SelectForm.Set(Choices);
				SelectForm.SetRadio();
				SelectForm.SetColors(this);
				SelectForm.ShowDialog();
				// Index of the chosen radio button; a value outside 0 to 4 matches no case and
				// does nothing.
				int Choice = SelectForm.GetResult();

				switch (Choice)
				{
					case 0:
						CallMailSpecial(Mails);
						break;
					case 1:
						NewDoc("Mail_SOLTISCAN_Essai_OK.msg", null);
						m_Company.effectif = "6.SOLTISCAN";
						// The form is refilled so the new value shows; it reaches the database
						// only at the next save.
						companyControl1.CompanyToForm(m_Company);
						break;
					case 2:
						NewDoc("SIM_SOLTISCAN_Try_OK.msg", null);
						m_Company.effectif = "6.SOLTISCAN";
						companyControl1.CompanyToForm(m_Company);
						break;
					case 3:
					// Cases 3 and 4 share one body, so both send the French text.
					case 4:
						string Title = "Votre avis nous intéresse";
						string Body = "Bonjour,<br><br><br><br>";
						Body += "Vous avez été en contact avec FENDATRA et vous avez utilisé nos logiciels.<br>";
						Body += "<b>Nous vous remercions pour votre confiance.</b><br><br>";
						Body += "Si vous avez des questions, des commentaires ou de nouveaux besoins, n'hésitez pas à nous appeler à ou répondre à ce mail. Nous ferons le nécessaire.<br>";
						Body += "Si vous êtes satisfaits, vous pourrez répondre au mail Truspilot que vous allez recevoir pour faire un commentaire.<br>";
						Body += "C'est très important pour nous et les entreprises qui ne nous connaissent pas encore!<br><br>";
						Body += "Dans tous les cas, nous serons heureux d'avoir de vos nouvelles.<br><br>";
						Body += "<br><br><b>L'équipe support FENDATRA<br/>";
						Body += "<a href=\"https://vendor-site.example\">";
						Body += "<img src=\"https://vendor-site.example/images/logo-100-100.png\"></a>";
						Body += "&nbsp; &nbsp; &nbsp; &nbsp;";
						Body += "<a href=\"https://www.facebook.com/example\">";
						Body += "<img src=\"https://vendor-site.example/images/Facebook.png\" ></a>";
						Body += "&nbsp; &nbsp; &nbsp; &nbsp;";
						Body += "<a href=\"https://www.youtube.com/channel/example\" >";
						Body += "<img src=\"https://vendor-site.example/images/Youtube.png\"></a>";
						Body += "&nbsp; &nbsp; &nbsp; &nbsp;";
						Body += "<a href=\"mailto:contact@vendor-site.example?subject=VotreAvisNousInteresse\">";
						Body += "<img src=\"https://vendor-site.example/images/email-mailing.png\"></a>";

						bool Rep = FendatraLib.Local.MyQuestion(this, "Envoyer\r\n" + Title, false);
						if (Rep)
							SendMail("contact@vendor-site.example", Mails, Title, Body);
						break;
				}
			}
			else
			{
				CallMail(Mails);
			}
		}

		/// <summary>
		/// Joins cells start to stop-1 with a tab after each one and stops at the first null cell.
		/// Cells holding 7, A, B and then null give "7\tA\tB\t".
		/// </summary>
		private string CellsToString(int start, int stop, DataGridViewRow row)
		{
			string res = "";
			for (int i = start; i < stop; i++)
			{
				object Value = row.Cells[i].Value;
				if (Value == null)
					break;
				res += Value.ToString() + "\t";
			}
			return res;
		}

		/// <summary>
		/// Hands the grids, company, products connection and action text to ContactPrint, which
		/// InitForm initialized.
		/// </summary>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			ContactPrint.Print(DgvContacts, DgvExchanges, m_Company, m_PROD, textBoxAction.Text);
		}

		/// <summary>
		/// Calls the first phone column (5) of the selected contact, or of the only contact when
		/// there is just one.
		/// </summary>
		private void buttonTelephone_Click(object sender, System.EventArgs e)
		{
			DataGridViewRow Row = GetCurrentContact(true);
			if (Row == null)
				return;

			string Tel = (string)Row.Cells[5].Value;
			CallTelephone(Tel);
		}

		/// <summary>
		/// When more than four characters of the action text are selected, LicenceTools classifies
		/// the selection. Kinds 1 and 4 build a licence, which is put in front of the action text
		/// and recorded for the company; kind 2 reads a mail header into a new contact. Then, with
		/// a GSM program configured, that program is launched for the company; without one, the
		/// edit counters are raised so closing offers to save.
		/// </summary>
		private void buttonSpecial1_Click(object sender, System.EventArgs e)
		{
			if (!textBoxAction.Visible)
			{
				MessageBox.Show("Seulement en mode Rich Text");
				return;
			}

			if (textBoxAction.SelectionLength > 4)
			{
				FendatraLib.Pro.CLicense Licence = null;
				string Selected = textBoxAction.SelectedText;
				int KeyWord = YODA.LicenceTools.KeyWord(Selected);

				switch (KeyWord)
				{
					case 1:
						Licence = YODA.LicenceTools.MakeLicence2022(Selected);
						break;
					case 2:
						AnalyseReceivedMail(Selected);
						break;
					case 4:
						Licence = YODA.LicenceTools.MakeLicense2022(Selected);
						break;
				}

				if (Licence != null)
				{
					textBoxAction.Text = Licence.ToMyString() + textBoxAction.Text;
					YODA.LicenceTools.InsertLicenceInDatabase(Licence, m_Company.Nom);
				}
			}

			if (YodaLib.CConfigYODA.GSM != "")
			{
				string Param = "t_journal:Client:" + m_Company.Nom;
				Tools.Launcher(YodaLib.CConfigYODA.GSM, Param);
			}
			else
			{
				m_Modif++;
				companyControl1.m_Modif++;
			}
		}

		private void buttonSpecial2_Click(object sender, System.EventArgs e)
		{
			Tools.Launcher(YodaLib.CConfigYODA.SpecialBtn2, true);
		}

		/// <summary>
		/// When the configured command contains GOOGLE, it searches the web for the current
		/// contact's name and first name. With no valid name it falls back to launching the
		/// configured command.
		/// </summary>
		private void buttonSpecial3_Click(object sender, System.EventArgs e)
		{
			if (YodaLib.CConfigYODA.SpecialBtn3.ToUpper().Contains("GOOGLE"))
			{
				object Name = GetContactCell(1, false);
				object Surname = GetContactCell(2, false);
				if (Name != null && Tools.IsValidString(Name.ToString()))
				{
					Tools.Launcher("https://google.fr/search?q=" + Name.ToString() + "+" + (string)Surname, true);
					return;
				}
			}
			Tools.Launcher(YodaLib.CConfigYODA.SpecialBtn3, true);
		}

		private void buttonSpecial4_Click(object sender, System.EventArgs e)
		{
			Tools.Launcher(YodaLib.CConfigYODA.SpecialBtn4, true);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("hello");
		}

		/// <summary>
		/// True for a fixed list of six mail provider labels. The comparison is on the domain label
		/// alone and is case-sensitive, so an upper-case label does not match.
		/// </summary>
		private bool IsProvider(string Domain)
		{
			if (Domain == "gmail")
				return true;
			if (Domain == "orange")
				return true;
			if (Domain == "bbox")
				return true;
			if (Domain == "yahoo")
				return true;
			if (Domain == "hotmail")
				return true;
			if (Domain == "icloud")
				return true;
			return false;
		}

		private void AnalyseReceivedMail(string Txt)
		{
			int Length = Txt.Length;
			if (Length > 200)
				Length = 200;

			string Header = Txt.Substring(0, Length);
			string[] Parts = Header.Split(new char[] { '[', ']' });
			if (Parts.Length < 2)
				Parts = Header.Split(new char[] { '<', '>' });

			if (Parts.Length < 2)
			{
				MessageBox.Show("Impossible d'extraire le mail de : " + Header);
				return;
			}

			string[] Words = Parts[1].Split(new char[] { ':', '.', '@' });
			string Msg = null;
			string Domain, Ext, Nom;
			string Prenom = null;
			string Mail;

			switch (Words.Length)
			{
				case 3:
					Nom = Words[0].ToUpper();
					Domain = Words[1];
					Ext = Words[2];
					Mail = Nom + "@" + Domain + "." + Ext;
					Msg = "Nom: " + Nom + "\r\nMail: " + Mail;
					break;
				case 4:
					Prenom = Words[0];
					Nom = Words[1].ToUpper();
					Domain = Words[2];
					Ext = Words[3];
					Mail = Prenom + "." + Nom + "@" + Domain + "." + Ext;
					Msg = "Prénom: " + Prenom + "\r\nNom: " + Nom + "\r\nMail: " + Mail;
					break;
				case 5:
					Prenom = Words[0];
					Nom = Words[1].ToUpper();
					Domain = Words[2];
					Ext = Words[3] + "." + Words[4];
					Mail = Prenom + "." + Nom + "@" + Domain + "." + Ext;
					Msg = "Prénom: " + Prenom + "\r\nNom: " + Nom + "\r\nMail: " + Mail;
					break;
				default:
					return;
			}

			if (Msg != null)
				MessageBox.Show(Msg);

			// The first row with an empty id cell, normally the new-row line, receives the values.
			// Errors while setting cells are ignored, and only that row is filled.
			for (int Row = 0; Row < DgvContacts.Rows.Count; Row++)
			{
				if (DgvContacts.Rows[Row].Cells[0].Value == null)
				{
					try
					{
						if (Prenom != null)
							DgvContacts.Rows[Row].Cells[2].Value = Prenom;
						if (Nom != null)
							DgvContacts.Rows[Row].Cells[1].Value = Nom;
						if (Mail != null)
							DgvContacts.Rows[Row].Cells[4].Value = Mail;
					}
					catch { }
					break;
				}
			}

			// For a company domain, empty company name and web fields are filled as DOMAIN and
			// domain.ext. For a provider, an empty company name gets the upper-cased text before
			// the bracket, with its leading label removed.
			if (!IsProvider(Domain))
			{
				if (!Tools.IsValidString2(companyControl1.textBoxName.Text))
					companyControl1.textBoxName.Text = Domain.ToUpper();
				if (!Tools.IsValidString2(companyControl1.textBoxWeb.Text))
					companyControl1.textBoxWeb.Text = Domain + "." + Ext;
			}
			else
			{
				Domain = Parts[0].ToUpper();
				Domain = Domain.Replace("DE : ", "");
				Domain = Domain.Replace("From: ", "");
				if (!Tools.IsValidString2(companyControl1.textBoxName.Text))
					companyControl1.textBoxName.Text = Domain;
			}
		}

		/// <summary>
		/// Loads company ID with its contacts and lists, and returns 1 without changing anything
		/// when that company does not exist. For an id below 1 it asks for a save and skips the
		/// custom data; otherwise it reloads the configured custom control for the new company.
		/// Unsaved edits of the company shown before are not saved here.
		/// </summary>
		private int ChangeCompany(int ID)
		{
			m_GP.Open();
			CCompany Comp = m_GP.GetCompany(ID);
			m_GP.Close();
			if (Comp == null)
				return 1;

			Set(Comp);
			LoadCompany();
			LoadContacts();

			if (ID < 1)
			{
				MessageBox.Show("Enregistrez la fiche société!");
				return 0;
			}

			switch (YodaLib.CConfigYODA.Customized)
			{
				case YodaLib.CConfigYODA.Custom.SELTARIX:
					customDataControl1.SetData(m_GP, Comp);
					customDataControl1.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.BELVERA:
					customDataControl2.SetData(m_GP, Comp);
					customDataControl2.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.PRIRORIO:
					customDataControl3.SetData(m_GP, Comp);
					customDataControl3.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.UNIVERSEL:
					customDataControl4.SetData(m_GP, Comp);
					customDataControl4.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.SYDEREN:
					customDataControl5.SetData(m_GP, Comp);
					customDataControl5.DataToForm();
					break;
				case YodaLib.CConfigYODA.Custom.HOPITAL:
					customDataControl6.SetData(m_GP, Comp);
					customDataControl6.DataToForm();
					break;
			}
			return 0;
		}

		/// <summary>
		/// Moves to the next id. When it does not exist, the current id is loaded again from the
		/// database, so with ids 5 and 7 the user stays on 5 and the form is refilled.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			int ID = m_Company.id + 1;
			if (ChangeCompany(ID) != 0)
			{
				ID--;
				ChangeCompany(ID);
			}
		}

		/// <summary>
		/// Stops at id 1. Otherwise it tries the previous id and reloads the current one when that
		/// id is missing, so from 7 with 6 deleted the user stays on 7.
		/// </summary>
		private void buttonPrevious_Click(object sender, System.EventArgs e)
		{
			int ID = m_Company.id;
			if (ID == 1)
				return;
			ID--;
			if (ChangeCompany(ID) != 0)
			{
				ID++;
				ChangeCompany(ID);
			}
		}

		/// <summary>
		/// Returns cell Num of the current contact. A non-string value, such as DBNull, becomes "",
		/// and the result is null when no contact can be chosen.
		/// </summary>
		private object GetContactCell(int Num, bool Verbose = true)
		{
			DataGridViewRow Row = GetCurrentContact(Verbose);
			if (Row == null)
				return null;

			object Value = Row.Cells[Num].Value;
			if (!(Value is string))
				Value = "";
			return Value;
		}

		/// <summary>
		/// Reads a quote workbook into m_Data1 and m_Data2. When FindInArea does not find
		/// "Abonnement annuel", the lines under "Référence" go to m_Data1 and m_Data2 stays empty.
		/// Otherwise subscription lines go to m_Data1 and one-off lines to m_Data2. Returns 0 on
		/// success, 5 when the file cannot be opened, and 1, 2 or 3 for whichever section came out
		/// empty.
		/// </summary>
		private int LoadDataFromQuote(string FileName)
		{
			m_Data1 = new List<List<string>>();
			m_Data2 = new List<List<string>>();

			string ErrMsg = "L'extraction des données a échoué: ";

			CExcelDoc Excel = new CExcelDoc();
			int ret = Excel.OpenExcelDocument(FileName);

			if (ret != 0)
			{
				MessageBox.Show("Erreur sur " + FileName);
				return 5;
			}

			List<int> Sold = Excel.FindInArea("Abonnement annuel", 60, 8, false);
			if (Sold.Count == 0)
			{
				m_Data1 = Extract(Excel, "Référence");
				if (m_Data1.Count == 0)
				{
					MessageBox.Show(ErrMsg);
					Excel.CloseExcelDocument(false);
					return 1;
				}
				m_Data2 = new List<List<string>>();
			}
			else
			{
				m_Data1 = Extract(Excel, "Abonnement annuel");
				if (m_Data1.Count == 0)
				{
					MessageBox.Show(ErrMsg);
					Excel.CloseExcelDocument(false);
					return 2;
				}

				m_Data2 = Extract(Excel, "Achat unique");
				if (m_Data2.Count == 0)
				{
					MessageBox.Show(ErrMsg);
					Excel.CloseExcelDocument(false);
					return 3;
				}
			}
			Excel.CloseExcelDocument(false);

			return 0;
		}

		#region MY_PILOT
		/// <summary>
		/// Opens the document chooser for this company, filled in with the current contact's name,
		/// first name, mail, phones and column 7. With ModelAuto it creates that model's document
		/// directly instead of showing the dialog, and eMail replaces the contact's mail. Afterward
		/// the list is refreshed, and a sale is started when the chooser reports one.
		/// </summary>
		private void NewDoc(string ModelAuto = null, string eMail = null)
		{
			if (!CheckOptionEchange())
				return;

            YODA.F_DocumentChoice Docfile = new YODA.F_DocumentChoice();
            Docfile.SetFileNameFormat(YodaLib.CConfigYODA.Customized);

            object o = m_Company.id;
			if (o is UInt32 || o is Int32)
			{

			}
			else
				o = 0;
			if ((int)o == -1)
			{
				MessageBox.Show("Enregistrez la fiche avant de créer un document!");
				return;
			}

			object Name = GetContactCell(1, false);
			object Surname = GetContactCell(2, false);
			object Mail = GetContactCell(4, false);
			object Phone1 = GetContactCell(5, false);
			object Phone2 = GetContactCell(6, false);
			object Facebook = GetContactCell(7, false);

			string ca = "0";
			// The company's ca is passed only for one customization; in every other case it is
			// "0".
			if (YodaLib.CConfigYODA.Customized == YodaLib.CConfigYODA.Custom.SELTARIX)
				ca = m_Company.ca.ToString();

            if (eMail != null)
                Mail = eMail;

            CDocData Data = new CDocData(Name, Surname, Phone1, Phone2, Mail, Facebook, ca, null, null);
			
            Docfile.Set(m_Company, Data);

            if (ModelAuto != null)
                Docfile.CreateDoc(ModelAuto);
            else
                Docfile.ShowDialog();

            RefreshDocuments();
            if (Docfile.NewSale())
                NewSale();
		}

		/// <summary>
		/// Opens a document from the document folder. Names containing .xls, which includes .xlsx,
		/// open in the configured viewer, or in Excel when Modif is true; other files open with
		/// their default program.
		/// </summary>
		private void ModifDoc(string FileName, bool Modif)
		{
			FileName = GetDocFilePath(FileName);

			if (!File.Exists(FileName))
			{
				MessageBox.Show("Le fichier " + FileName + " n'existe pas");
				return;
			}

			if (FileName.Contains(".xls"))
			{
				if (!Modif)
					FendatraProcess.Start(YodaLib.CConfigYODA.ExcelViewer, FileName);
				else
					FendatraProcess.Start("excel.exe", FileName);
			}		
			else
			{
				FendatraProcess.Start(FileName, null);
			}
		}
		#endregion
		
		/// <summary>
		/// Puts the document folder path from CExcelDoc.MyPath2 in front of the name and traces
		/// both. No separator is added, so that path must end with one.
		/// </summary>
		private string GetDocFilePath(string fileName)
		{
			string Path = "";

			{
				Path = CExcelDoc.MyPath2(DIR_DOC);
				CLog.Trace("Dirpath =" + Path);
				fileName = Path + fileName;
				CLog.Trace(fileName);
			}

			return fileName;
		}

		/// <summary>
		/// Copies a document under the next document number. The first four characters of FileName
		/// are dropped and the rest is appended to the number, so ABCD_Offer.xlsx becomes the
		/// number followed by _Offer.xlsx. The copy is saved in the DOC folder and opened, and the
		/// counter advances only when both the open and the save returned 0.
		/// </summary>
		private void CloneInvoice(string filePath, string FileName)
		{
			int ret;
			CExcelDoc DT = new CExcelDoc();
			ret = DT.OpenExcelDocument(filePath);
			if (ret != 0)
			{
				MessageBox.Show("Erreur sur " + filePath);
				return;
			}

			FileName = FileName.Substring(4);
			string NewNumber = CExcelDoc.GetNextDocumentNumber() + FileName;

			string FilePath = Environment.CurrentDirectory + "\\" + DIR_DOC + "\\" + NewNumber;

			ret += DT.SaveAs(FilePath);

			FendatraProcess.Start(FilePath, null);

			if (ret == 0)
			{
				CExcelDoc.SetNextDocumentName();
			}
		}

		/// <summary>
		/// Turns a quote into an invoice. It reads the quote lines, opens the blank invoice model
		/// from the MODELE folder, and writes customer, contact and lines through WriteDstFile
		/// under a name from GetNextDocumentName. Then it opens and registers the result, refreshes
		/// the list and starts a new sale; a failed read stops silently after LoadDataFromQuote's
		/// own message.
		/// </summary>
		private void DevisToFacture(string srcFile)
		{
            string srcpath = GetDocFilePath(srcFile);

            YODA.F_DocumentChoice Docfile = new YODA.F_DocumentChoice();

            int ret;

			// The order matters: WriteDstFile reads index 0 as name, 1 as postal code, 2 as town
			// and 3 as address.
			List<string> customer = new List<string>
			{
				m_Company.Nom, 
				m_Company.cp,
				m_Company.ville,
				m_Company.adresse,
			};

			// Three entries per grid row: name, first name and mail. WriteDstFile uses indexes 0
			// to 2, which is the first row.
			List<string> contact = new List<string>();

			foreach (DataGridViewRow D in DgvContacts.Rows)
			{
				contact.Add((string)D.Cells[1].Value);
				contact.Add((string)D.Cells[2].Value);
				contact.Add((string)D.Cells[4].Value);
			}

			string DefaultModel = "GSM_Facture_vide.xlsx";

			ret = LoadDataFromQuote(srcpath);
			if (ret != 0)
            {
				return;
            }

			CExcelDoc Src = new CExcelDoc();
			string srcFullPath = Environment.CurrentDirectory + "\\" + DIR_MODEL + "\\" + DefaultModel;
			ret = Src.OpenExcelDocument(srcFullPath);

			string FileName = CExcelDoc.GetNextDocumentName("GSM_Facture.xlsx", m_Company.id, m_Company.Nom);

            ret += WriteDstFile(Environment.CurrentDirectory + "\\" + DIR_DOC, FileName, customer, contact, Src, 90, 10);

			if (ret != 0)
			{
				MessageBox.Show("La transformation du devis en facture a échoué.");
				return;
			}
			FendatraProcess.Start(Environment.CurrentDirectory + "\\" + DIR_DOC + "\\" + FileName, null);

			if (ret == 0)
			{
                Docfile.SaveDocument(FileName);
            }

			RefreshDocuments();
			NewSale();
		}

		/// <summary>
		/// Finds delimiteur with FindFirstCell starting from cell (1,1), then reads the rows below
		/// it from column 2 until column 2 is empty. Each row gives one line of four cells, columns
		/// 2 to 5. When FindFirstCell returns 0, an empty list is returned.
		/// </summary>
		private List<List<string>> Extract(CExcelDoc Excel, string delimiteur)
		{
			int ColDepart = 1;
			int rowDepart = 1;

			List<List<string>> Res = new List<List<string>>();
			List<string> Refs = new List<string>();
			List<string> Depts = new List<string>();
			List<string> Devis = new List<string>();
			List<string> Total = new List<string>();

			rowDepart = Excel.FindFirstCell(rowDepart, ColDepart, delimiteur, 60, 5);
			if (rowDepart == 0)
				return Res;

			rowDepart++;
			ColDepart++; // Colonne 2
			while (Excel.ReadCell(rowDepart, ColDepart) != "")
			{
				Refs.Add(Excel.ReadCell(rowDepart, ColDepart));
				Depts.Add(Excel.ReadCell(rowDepart, ColDepart + 1));
				Devis.Add(Excel.ReadCell(rowDepart, ColDepart + 2));
				Total.Add(Excel.ReadCell(rowDepart, ColDepart + 3));

				rowDepart++;
			}

			for (int i = 0; i < Refs.Count; i++)
			{
				List<string> Line = new List<string>();
				Line.Add(Refs[i]);
				Line.Add(Depts[i]);
				Line.Add(Devis[i]);
				Line.Add(Total[i]);
				Res.Add(Line);
			}

			return Res;
		}
        /******************
         * Write in file joker
        ***************************/
		public int WriteDstFile(string Path, string FileName, List<string> company, List<string> contact,
								CExcelDoc DT, int MaxRow, int MaxCol)
		{
			// Replaces the §…§ markers with customer, contact, date and file name, then writes the
			// quote lines. Without a second table they go two rows below the first "Designation"
			// cell. Otherwise subscription lines follow "Abonnement annuel", or start at row 2
			// when the last one reads option, and one-off lines follow "Tarif unitaire". Returns
			// 1, 2 or 3 when an anchor is missing; otherwise it removes empty lines before TOTAL
			// HT, saves, and returns the summed replace results.
			int ret = 0;
            int Col = 1;
            // Date in the short pattern of the current culture.
            string Today = DateTime.Now.ToString("d");

            ret += DT.Replace2("§SOCIETE§", company[0], false);
			ret += DT.Replace2("§CP§ §VILLE§", company[1] + " " + company[2], false);
			// contact[1] is the first name and contact[0] the name, so the text reads first name
			// then name.
			ret += DT.Replace2("§PRENOM§ §NOM§", contact[1] + " " + contact[0], false);
			ret += DT.Replace2("§ADRESSE§", company[3], false);
			ret += DT.Replace2("§DATE§", Today, false);
			ret += DT.Replace2("§MAIL§", contact[2], false);
            ret += DT.Replace2("§FICHIER§", FileName, false);

            /* Si pas de Sold, limite du tableau = TOTAL HT à trouver */
            if (m_Data2.Count == 0)
			{
                List<int> Target = DT.FindInArea("Designation", MaxRow, MaxCol, true);
                if (Target.Count > 0)
                    DT.FillTable(Target[0] + 2, Col + 1, m_Data1);
                else
                    return 1;
            }

			/* Sinon gérer le sold comme une option */
			else
			{
				int Row = 1;
				string LastElement = m_Data1[m_Data1.Count - 1][0];
				if (LastElement != "option")
					Row = DT.FindFirstCell(Row, Col, "Abonnement annuel", 90, 10);

				if (Row < 1)
					return 2;

				DT.FillTable(Row + 1, Col + 1, m_Data1);
				Row = 1;
				Row = DT.FindFirstCell(Row, Col, "Tarif unitaire", 90, 10);
				if (Row > 0)
					DT.FillTable(Row + 1, Col + 1, m_Data2);
				else
					return 3;
			}

             DT.DeleteEmptyLinesBefore("TOTAL HT");
			 DT.SaveAs(Path + "\\" + FileName);
			 return ret;
		}


		#region SALES
		/// <summary>
		/// Opens the sale editor for a new sale, chosen by the sales mode (2 uses F_EditSale2),
		/// with ModeModif(-1), then refreshes the sales list.
		/// </summary>
		private void NewSale()
		{
			object o = m_Company.id;
			if (o is UInt32 || o is Int32)
			{
			}
			else
				o = 0;

			if ((int)o == -1)
			{
				System.Windows.Forms.MessageBox.Show("Enregistrez la fiche avant de créer!");
				return;
			}

            if (YodaLib.CConfigYODA.Ventes == 2)
            {
                YODA.F_EditSale2 DA = new YODA.F_EditSale2(); 
                DA.Set(m_Company, m_GP);
                DA.ModeModif(-1);
                DA.ShowDialog();
            }
            else
            {
                YODA.F_EditSale DA = new YODA.F_EditSale();
                DA.Set(m_Company, m_GP);
                DA.ModeModif(-1);
                DA.ShowDialog();
            }
            RefreshSales();
		}

		private void NewProduct()
		{
			object o = m_Company.id ;
			if (o is UInt32 || o is Int32)
			{
			}
			else
				o = 0;

			if ((int)o == -1)
			{
				System.Windows.Forms.MessageBox.Show("Enregistrez la fiche avant de créer!");
				return;
			}
			CreateProduct(m_Company.Nom);
			RefreshProducts();
		}

		/// <summary>
		/// Products are created and edited in the external products application. The argument is
		/// MODIF: or CREATE: followed by the product key or company name, in single quotes.
		/// </summary>
		private void ModifProduct(object Obj)
		{
			FendatraLib.Tools.Launcher(YodaLib.CConfigYODA.ProductsApplication, "'MODIF:" + Obj.ToString() + "'");
		}

		private void CreateProduct(string Nom)
		{
			FendatraLib.Tools.Launcher(YodaLib.CConfigYODA.ProductsApplication, "'CREATE:" + Nom + "'");
		}

		/// <summary>
		/// Same editors as NewSale, opened on sale ID.
		/// </summary>
		private void ModifSale(int ID)
		{
            if (YodaLib.CConfigYODA.Ventes == 2)
            {
                YODA.F_EditSale2 DA = new YODA.F_EditSale2();
                DA.Set(m_Company, m_GP);
                DA.ModeModif(ID);
                DA.ShowDialog();
            }
            else
            {
                YODA.F_EditSale DA = new YODA.F_EditSale();
                DA.Set(m_Company, m_GP);
                DA.ModeModif(ID);
                DA.ShowDialog();
            }
			RefreshSales();
		}
		#endregion

		#region CASH
        /// <summary>
        /// Deletes any previous export file, so the poll only reacts to a file written after this
        /// call. Then it launches the cash program when it exists and starts timerCash polling
        /// every 500 ms with 200 ticks allowed.
        /// </summary>
        private void NewCash()
        {
            File.Delete(FILE_CASH);

            if (!File.Exists(FILE_EXE))
            {
                MessageBox.Show(FILE_EXE + " n'est pas installé");
                return;
            }
            m_TimeOut = 200;
            FendatraLib.Tools.Launcher(FILE_EXE, true);
            m_Step_Cash = 1;
            timerCash.Interval = 500;
            timerCash.Start();

            RefreshCash();
        }

		private void ModifCash(int ID)
		{
			RefreshCash();
		}

		/// <summary>
		/// Each tick first counts down the timeout and stops the timer with a message once the
		/// count goes below 0. Then it advances: state 1 waits for the file, 2 and 3 each pass one
		/// tick, and 4 imports the file into this company's cash and refreshes. After state 5 the
		/// state falls to -1, and the timer keeps ticking idle until the timeout stops it.
		/// </summary>
		private void timerCash_Tick(object sender, System.EventArgs e)
		{
			if(m_TimeOut-- < 0)
			{
				timerCash.Stop();
				m_Step_Cash = -1;
				System.Windows.Forms.MessageBox.Show("Attente de cash terminée");
			}

			switch(m_Step_Cash)
			{
				case 0:
					timerCash.Stop();
					break;

				case 1: // Attente que le fichier existe
					if(File.Exists(FILE_CASH))
					{
						m_Step_Cash = 2;
						MessageBox.Show("Vente cash detectée");
					}
					break;
				case 2: // Attente d'un peu
					m_Step_Cash = 3;
					break;
				case 3: // Attente d'un peu
					m_Step_Cash = 4;
					break;
				case 4: // Import du fichier
					m_Step_Cash = 5;
					YODA.CashTools.ImportFile(m_GP, FILE_CASH, m_Company.id);
					RefreshCash();
					break;
				default:
					m_Step_Cash = -1;
					break;			
			}
		}
		#endregion
		
		/// <summary>
		/// Shows or creates the photo of the selected contact, stored under PHOTO with the
		/// five-digit id, so id 42 gives 00042.jpg. When no photo exists it offers to copy a chosen
		/// picture there, keeping the .jpg name even for a PNG.
		/// </summary>
		private void buttonPhoto_Click(object sender, System.EventArgs e)
		{
			DataGridViewRow D = DGV.DGV_GetSelectedRow(DgvContacts); 
			if(D == null)
			{
				System.Windows.Forms.MessageBox.Show("Selectionnez un contact!");
				return;
			}

			int ID = (int)D.Cells[0].Value;
			if(! Directory.Exists(PHOTO_DIR))
			{
				try
				{
					Directory.CreateDirectory(PHOTO_DIR);
					MessageBox.Show("Le répertoire " + PHOTO_DIR);
				}
				catch{}
			}

			string FileName = PHOTO_DIR + ID.ToString("00000") + ".jpg";

			if(!File.Exists(FileName))
			{
				bool Rep = FendatraLib.Local.MyQuestion(this, "Le fichier " + FileName + " n'existe pas.\r\nVoulez-vous le créer ? ", false);
				if(!Rep)
					return;

				openFileDialog2.Filter = "image  (*.jpg)|*.jpg | image (*.png)|*.png";
				openFileDialog2.FileName= "*";
				DialogResult dr = openFileDialog2.ShowDialog();
				if(dr != DialogResult.OK)
					return;

				File.Copy(openFileDialog2.FileName, FileName, true);
				MessageBox.Show("La photo est enregistrée");
			}
			else
			{
				try
				{
					Process.Start(FileName);
				}
				catch{}
			}
		}

		/// <summary>
		/// Saves the top tab index for InitForm to restore.
		/// </summary>
		private void tabControlTop_SelectedIndexChanged(object sender, EventArgs e)
		{
			Persistant2.Set("TabcontrolTop.txt", tabControlTop.SelectedIndex.ToString());
		}

		/// <summary>
		/// Returns the selected row when it has an id. Otherwise, when the grid has exactly two
		/// rows (one contact plus the new-row line), it returns that single contact. With Verbose,
		/// a failure shows a message.
		/// </summary>
		DataGridViewRow GetCurrentContact(bool Verbose = true)
		{
			DataGridViewRow res = null;
			int Selected = GetSelectedID();

			if(Selected != 0)
			{
				res = DGV.DGV_GetSelectedRow(DgvContacts);
			}

			if(res == null)			// Si un seul contact il sera choisi même si non selectionné
			{
				if(DgvContacts.Rows.Count == 2)
					res = DgvContacts.Rows[0];
			}

			if(res == null & Verbose)
			{
				FendatraLib.Local.MsgBox("Selectionnez un contact!\nCliquez à gauche de la ligne choisie", "Select a contact\nClick on the left of selected line");
			}

			return res;
		}

		/// <summary>
		/// Joins the mails of the selected rows, each followed by ";". Invalid ones are skipped
		/// after a warning, so two valid selections give "a;b;".
		/// </summary>
		string GetSelectedMails()
        {
			string res = "";

			foreach (DataGridViewRow D in this.DgvContacts.SelectedRows)
			{
				string Mail = (string)D.Cells[4].Value;

				if(CheckMailOK(Mail))
					res += Mail + ";";
			}

			return res;
		}

		string XXXGetSelectedName()
		{
			if(DgvContacts.SelectedRows.Count == 0)
			{
				MessageBox.Show("Choisissez un contact");
				return "?";
			}

			DataGridViewRow D = DgvContacts.SelectedRows[0];
			string res = (string)D.Cells[1].Value + " " + (string)D.Cells[2].Value;
			return res;
		}

		/// <summary>
		/// Uses the first selected row: name and first name joined by a space, the mail, and both
		/// phones concatenated with no separator. Without a selection it returns "?" three times,
		/// which CallMailSpecial tests.
		/// </summary>
		Tuple<string,string,string> GetSelectedNameMailAndTel()
        {
			if(DgvContacts.SelectedRows.Count == 0)
			{
				MessageBox.Show("Choisissez un contact");
				return Tuple.Create<string,string,string>("?", "?", "?");
			}

			DataGridViewRow Row = DgvContacts.SelectedRows[0];
			string Name = (string)Row.Cells[1].Value + " " + (string)Row.Cells[2].Value;
			string Mail = (string)Row.Cells[4].Value; 
			string Tel =  (string)Row.Cells[5].Value + (string)Row.Cells[6].Value; 

			return  Tuple.Create<string,string,string>(Name, Mail, Tel);
		}

		bool CheckMailOK(string mail)
		{
			bool Mail;

			Mail = FendatraSmtp.CheckMail(mail);
			if (!Mail)
			{
				FendatraLib.Local.MsgBox("Mail incorrect: ", "Incorrect mail", mail);
				FendatraLib.Local.MsgBox("Avez-vous selectionné le bon contact ?", "Did you select a a contact ?");
			}

			return Mail;
		}

		/// <summary>
		/// Opens a mailto: link through the shell, so the default mail program receives every
		/// address in one string.
		/// </summary>
		void CallMail(string mail)
		{
			System.Diagnostics.Process.Start("mailto:" + mail);
		}
		
		/// <summary>
		/// Text block with contact name, mail and phone, then company name, street, and postal code
		/// with town, one item per line.
		/// </summary>
		string GetContact(string Name, string mail, string Telephone)
        {
            string res = Name + "\r\n" + mail + "\r\n" + Telephone + "\r\n";
            res += companyControl1.textBoxName.Text + "\r\n" + companyControl1.textBoxAdresse.Text + "\r\n";
            res += companyControl1.textBoxCP.Text + " " + companyControl1.textBoxVille.Text + "\r\n";
            return res;
        }
        // Envoi d'un mail personalisé en utilisant un modèle
        void CallMailSpecial(string mail)
        {
            // Logs the contact and company block with the machine name, puts it on the clipboard
            // with a sender line, and creates a document from a fixed mail model addressed to a
            // fixed recipient.
            Tuple<string, string, string> tup = GetSelectedNameMailAndTel();
            if (tup.Item1 == "?")
                return;
            
            string mailTxt = GetContact(tup.Item1, tup.Item2, tup.Item3);

            CLog.MyLog("\r\n-----------------" +Environment.MachineName + "\r\n" + mailTxt, "Albetro.txt", true);

            mailTxt = mailTxt + "\r\n De la part de " + Environment.MachineName;
            Clipboard.SetText(mailTxt);

            NewDoc("Mail_ALBETRO.msg", "commandes@albetro.example");
            return;

        }

		/// <summary>
		/// Requires a configured call command. A number starting with 0 loses that 0 and gets +33
		/// in front, so 0123456789 becomes +33123456789, and the command is run with the number
		/// appended.
		/// </summary>
		void CallTelephone(string Tel)
		{
			string Call = YodaLib.CConfigYODA.TelephoneCall;
			if(!Tools.IsValidString2(Call))
			{
				MessageBox.Show("Vous n'avez pas l'option téléphone");
				return;
			}
			if(Tools.IsValidString(Tel))
			{
                if (Tel[0] == '0')
                {
                    Tel = Tel.Substring(1);
                    Tel = "+33" + Tel;
                }
				System.Diagnostics.Process.Start(Call + Tel);
			}
			else
				MessageBox.Show("No de téléphone incorrect: " + Tel);
		}

		private void textBoxActions_TextChanged(object sender, EventArgs e)
		{
			m_Modif++;
		}

		// Copie de ligne
		private void dataGridViewSales_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			ButtonCopyModif(false, true);
		}

		/// <summary>
		/// Any double-click in the contact grid counts as an edit, so closing will offer to save.
		/// </summary>
		private void dataGridViewContacts_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			m_Modif++;
		}

		/// <summary>
		/// Ctrl+click shortcuts on a contact cell. Columns 1 and 2 search the web for first name
		/// and name, column 4 opens a mail after validation, and columns 5 and 6 place a call.
		/// Headers (index -1), empty cells and non-text cells are ignored.
		/// </summary>
		private void dataGridViewContacts_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
				return;

			// == Control Clic ==============================

			int RowIndex = e.RowIndex;
			int ColIndex = e.ColumnIndex;
			if (ColIndex == -1)
				return;
			if (RowIndex == -1)
				return;

			object CellValue = DgvContacts.Rows[RowIndex].Cells[ColIndex].Value;

			if (CellValue == null)
				return;

			string Adresse = CellValue as string;

			if (Tools.IsValidString(Adresse))
			{
				if (ColIndex == 1 || ColIndex == 2)
				{
					string Nom = DgvContacts.Rows[RowIndex].Cells[1].Value as string;
					string Prenom = DgvContacts.Rows[RowIndex].Cells[2].Value as string;

					Tools.Launcher("https://google.fr/search?q=" + Prenom + "+" + Nom, true);
				}

				if (ColIndex == 4)
				{
					if (CheckMailOK(Adresse))
						CallMail(Adresse);
				}

				if (ColIndex == 5)
					CallTelephone(Adresse);
				if (ColIndex == 6)
					CallTelephone(Adresse);
			}
		}

        #region DELETE_DOC

        /// <summary>
        /// The Delete key removes the selected document after two confirmations: its database
        /// record by the id column, then the file named by the selected cell's text in the document
        /// folder. The list is refreshed afterward. The grid allows a single selected cell.
        /// </summary>
        private void dataGridViewExchanges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
                return;

            foreach (DataGridViewCell C in DgvExchanges.SelectedCells)
            {
                int Row = C.RowIndex;
                int ID = DgvExchanges.Columns["id"].Index;
                string IDstr = DgvExchanges.Rows[Row].Cells[ID].Value.ToString();

                if (C == null)
                    return;
                
                string Name = C.Value.ToString();
                bool Rep = FendatraLib.Local.MyQuestion(this, "Voulez-vous vraiment supprimer " + Name + "?", false);
                if (!Rep)
                    return;
                Rep = FendatraLib.Local.MyQuestion(this, "Toutes les données seront également supprimées.\r\nContinuer ? ", false);
                if (!Rep)
                    return;
                
                int IDint = Tools.ConvToInt(IDstr);
                DeleteDocument(IDint);

                string Path = GetFilePath(Name);
                if (File.Exists(Path))
                {
                    File.Delete(Path);
                }

                RefreshDocuments();
            }
        }

        private string GetFilePath(string fileName)
        {
            string Path;

            {
                Path = CExcelDoc.MyPath2(DIR_DOC);
                CLog.Trace("Dirpath =" + Path);
                fileName = Path + fileName;
                CLog.Trace(fileName);
            }

            return fileName;
        }

        /// <summary>
        /// Asks for a new description, starting from txt, stores it on document ID and refreshes
        /// the list; a missing document only shows a message.
        /// </summary>
        void Description(int ID, string txt)
        {
            m_GP.Open();
            CDocument D = m_GP.GetDocument(ID);
            m_GP.Close();

            if (D == null)
            {
                MessageBox.Show("Aucun document " + ID.ToString());
                return;
            }
            FendatraMessageForm Form = new FendatraMessageForm();
            Form.SetColors(this.BackColor, Control.DefaultBackColor);
            string Desc = Form.GetString2("Nouvelle description", txt);

            m_GP.Open();
            D.m_Description = Desc;
            m_GP.UpdateDocument(D);
            m_GP.Close();

            RefreshDocuments();
        }

        #endregion

        /// <summary>
        /// A left double-click on column 3 edits the description of the row's document, taking the
        /// id from column 0; anywhere else it opens the document for editing.
        /// </summary>
        private void dataGridViewExchanges_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			DataGridViewCell Cell = DgvExchanges.SelectedCells[0];
			if (Cell == null)
				return;

			if (Cell.ColumnIndex == 3)
			{
                int ID = (int)DgvExchanges.Rows[Cell.RowIndex].Cells[0].Value;
                string txt = (string)DgvExchanges.Rows[Cell.RowIndex].Cells[3].Value;
                Description(ID, txt);
            }
            else
                ModifDoc(GetSelectedFileName(), true);
		}

		/// <summary>
		/// A right click over a column shows the document menu, and the invoice entry appears only
		/// for names containing Devis. The loop runs at most once because the grid allows one
		/// selected cell.
		/// </summary>
		private void dataGridViewExchanges_MouseClick(object sender, MouseEventArgs e)
		{
			foreach (DataGridViewCell C in DgvExchanges.SelectedCells)
			{
				int Row = C.RowIndex;
				int Col = DgvExchanges.Columns["nom"].Index;

				string name = DgvExchanges.Rows[Row].Cells[Col].Value.ToString();

				if (e.Button == MouseButtons.Right)
				{
					ContextMenu m = new ContextMenu();
					int currentMouseOverRow = DgvExchanges.HitTest(e.X, e.Y).ColumnIndex;

					if (currentMouseOverRow >= 0)
					{
						m.MenuItems.Add(new MenuItem("Visualiser", new EventHandler(MenuView_Click)));
						if (name.Contains("Devis"))
							m.MenuItems.Add(new MenuItem("Transformer en Facture", new EventHandler(MenuInvoice_Click)));
						m.MenuItems.Add(new MenuItem("Cloner", new EventHandler(MenuClone_Click)));
						m.MenuItems.Add(new MenuItem("Modifier", new EventHandler(MenuModif_Click)));
						m.MenuItems.Add(new MenuItem("PDF", new EventHandler(MenuPdf_Click)));
					}

					m.Show(DgvExchanges, new Point(e.X, e.Y));
				}
			}
		}

		/// <summary>
		/// Name in column 1 of the row of the first selected cell; the menu handlers rely on it to
		/// find their file.
		/// </summary>
		private string GetSelectedFileName()
		{
			DataGridViewCell C = DgvExchanges.SelectedCells[0];

			int Row = C.RowIndex;

			return (string)DgvExchanges.Rows[Row].Cells[1].Value;
		}

		private void MenuView_Click(object sender, System.EventArgs e)
		{
			string name = GetSelectedFileName();

			string path = GetDocFilePath(name);
			
			FendatraProcess.Start(YodaLib.CConfigYODA.ExcelViewer, path);
		}

		private void MenuInvoice_Click(object sender, System.EventArgs e)
		{
			string name = GetSelectedFileName();
			DevisToFacture(name);
		}

		private void MenuModif_Click(object sender, System.EventArgs e)
		{
			string name = GetSelectedFileName();
			ModifDoc(name, true);
		}

		private void MenuClone_Click(object sender, System.EventArgs e)
		{
			string name = GetSelectedFileName();
			string path = GetDocFilePath(name);
			CloneInvoice(path, name);
		}

		/// <summary>
		/// Converts the spreadsheet to a PDF of the same name in the user's Documents folder and
		/// offers to open it. .xlsx must be replaced before .xls, because the other order would
		/// turn Q.xlsx into Q.pdfx.
		/// </summary>
		private void MenuPdf_Click(object sender, System.EventArgs e)
		{
			string name = GetSelectedFileName();
			string path = GetDocFilePath(name);

			if (!File.Exists(path))
			{
				MessageBox.Show("Pas de fichier " + path);
				return;
			}

			string res = name.Replace(".xlsx", ".pdf");
			res = res.Replace(".xls", ".pdf");

			string pathPDF = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			pathPDF = pathPDF + "\\" + res;

			CExcelDoc.ConvertXlsToPdf(path, pathPDF);

			bool Rep = FendatraLib.Local.MyQuestion(this, "Ouvrir le PDF", "Open PDF");
			if (Rep)
				Tools.Launcher(pathPDF, true);
		}

		private void dataGridViewProducts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			ButtonCopyModif(false, true);
		}

		// m_Working pour verrou
		private void timerNew_Tick(object sender, EventArgs e)
		{
			// timerOpen is 10 s in the designer. On the first tick it offers to save the new
			// record, then sets the interval to the configured edit timeout in seconds; later
			// ticks only remind the user to close the record.
			timerOpen.Stop();

			if(m_Working)
			{
				MessageBox.Show(this, "Pensez à fermer la fiche " + companyControl1.textBoxName.Text);
			}
			else
			{
				bool Rep = FendatraLib.Local.MyQuestion(this, "Voulez-vous enregistrer maintenant cette nouvelle fiche ?", false);
				if(Rep)
					SaveAll(true);

				m_Working = true;
				timerOpen.Interval = YodaLib.CConfigYODA.TimeOutEdit * 1000;
			}
		}

		/// <summary>
		/// Selects the first occurrence of target in the action text, using a culture-sensitive
		/// search; with no match the selection stays as it was.
		/// </summary>
		void FindInText(string target)
		{
			int Idx = this.textBoxAction.Text.IndexOf(target);
			if (Idx == -1)
				return;

			this.textBoxAction.SelectionStart = Idx;
			this.textBoxAction.SelectionLength = target.Length;
		}

		private void textBoxActions_KeyUp(object sender, KeyEventArgs e)
		{
			if(! textBoxAction.Visible)
			{
				MessageBox.Show("Seulement en mode Rich Text");
				return;
			}

			// Ctrl+F asks for text to find, starting from the last search.
			if (!Tools.ControlKeyPressed())
				return;

			if (e.KeyCode == Keys.F)
			{
				FendatraMessageForm Form = new FendatraMessageForm();
				Form.SetColors(this.BackColor, buttonFermer.BackColor);
				m_SearchedString = Form.GetString("Rechercher le texte", m_SearchedString);
				if (Tools.IsValidString(m_SearchedString))
					FindInText(m_SearchedString);
			}
		}


		/// <summary>
		/// In the normal window state the size is forced back to the top tab control's width and
		/// its height plus 50. Because of this, the +100 height set by a Ctrl+click on close
		/// becomes +50 at once.
		/// </summary>
		private void FormContact_SizeChanged_1(object sender, EventArgs e)
		{
			if (this.WindowState != FormWindowState.Normal)
				return;

			this.Width = this.tabControlTop.Width;
			this.Height = this.tabControlTop.Height + 50;
		}

        /// <summary>
        /// Clicking column 7 shows the total of montant and column 8 the total of reel, over all of
        /// this company's sales.
        /// </summary>
        private void dataGridViewSales_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 7)
                DisplayTotalSales("t_ventes.montant");
            if (e.ColumnIndex == 8)
                DisplayTotalSales("t_ventes.reel");
        }

		#region Windows Form Designer generated code

		private System.Windows.Forms.Button buttonEnregistrer;
		private System.Windows.Forms.DataGridView DgvContacts;
		private System.Windows.Forms.Button buttonFermer;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.BindingSource bindingSourceContacts;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button buttonSupprimer;
		private System.Windows.Forms.Button buttonMail;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.FlowLayoutPanel PanelButtons;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonPrevious;
		private System.Windows.Forms.DataGridView DgvExchanges;
		private System.Windows.Forms.TabControl tabControlFooter;
		private System.Windows.Forms.TabPage tabPageActions;
		private System.Windows.Forms.TabPage tabPageExchanges;
		private System.Windows.Forms.BindingSource bindingSourceExchanges;
		private System.Windows.Forms.Label labelContact;
		private System.Windows.Forms.Panel panelEdit;
		private System.Windows.Forms.Button buttonSpecial1;
		private System.Windows.Forms.TabControl tabControlTop;
		private System.Windows.Forms.TabPage tabPageCompany;
		private System.Windows.Forms.TabPage tabPageCustom1;
		private YODA.UC_ControlCompany companyControl1;
		private YODA.UC_CustomData1 customDataControl1;
		private System.Windows.Forms.Button buttonPhoto;
		private System.Windows.Forms.OpenFileDialog openFileDialog2;
		private System.Windows.Forms.TabPage tabPageSales;
		private System.Windows.Forms.DataGridView dataGridViewSales;
		private System.Windows.Forms.BindingSource bindingSourceSales;
		private System.Windows.Forms.TabPage tabPageCash;
		private System.Windows.Forms.DataGridView dataGridViewCash;
		private System.Windows.Forms.BindingSource bindingSourceCash;
		private System.Windows.Forms.Timer timerCash;
		private System.Windows.Forms.TabPage tabPageCustom2;
		private YODA.UC_CustomData2 customDataControl2;
		private System.Windows.Forms.TabPage tabPageCustom3;
		private YODA.UC_CustomData3 customDataControl3;
		private System.Windows.Forms.Button buttonSpecial3;
		private System.Windows.Forms.Button buttonSpecial2;
		private System.Windows.Forms.TabPage tabPageCustom4;
		private YODA.UC_CustomData4 customDataControl4;
		private System.Windows.Forms.Button buttonTelephone;
		private System.Windows.Forms.TabPage tabPageProducts;
		private System.Windows.Forms.DataGridView dataGridViewProducts;
		private System.Windows.Forms.BindingSource bindingSourceProducts;
		private System.Windows.Forms.Timer timerFillData;
		private System.Windows.Forms.Timer timerGSM;
		private System.Windows.Forms.Timer timerOpen;
		private System.Windows.Forms.Button buttonSpecial4;
		private System.Windows.Forms.TabPage tabPageCustom5;
		private YODA.UC_CustomData5 customDataControl5;
		private System.Windows.Forms.TabPage tabPageCustom6;
		private YODA.UC_CustomData6 customDataControl6;
		private System.Windows.Forms.TextBox textBoxAction;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContact));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.DgvContacts = new System.Windows.Forms.DataGridView();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.PanelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonPrevious = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonSupprimer = new System.Windows.Forms.Button();
			this.buttonPhoto = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonTelephone = new System.Windows.Forms.Button();
			this.buttonMail = new System.Windows.Forms.Button();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonEnregistrer = new System.Windows.Forms.Button();
			this.buttonFermer = new System.Windows.Forms.Button();
			this.DgvExchanges = new System.Windows.Forms.DataGridView();
			this.tabControlFooter = new System.Windows.Forms.TabControl();
			this.tabPageActions = new System.Windows.Forms.TabPage();
			this.textBoxAction = new System.Windows.Forms.TextBox();
			this.tabPageExchanges = new System.Windows.Forms.TabPage();
			this.tabPageSales = new System.Windows.Forms.TabPage();
			this.dataGridViewSales = new System.Windows.Forms.DataGridView();
			this.tabPageCash = new System.Windows.Forms.TabPage();
			this.dataGridViewCash = new System.Windows.Forms.DataGridView();
			this.tabPageProducts = new System.Windows.Forms.TabPage();
			this.dataGridViewProducts = new System.Windows.Forms.DataGridView();
			this.labelContact = new System.Windows.Forms.Label();
			this.bindingSourceContacts = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSourceExchanges = new System.Windows.Forms.BindingSource(this.components);
			this.panelEdit = new System.Windows.Forms.Panel();
			this.buttonSpecial4 = new System.Windows.Forms.Button();
			this.buttonSpecial3 = new System.Windows.Forms.Button();
			this.buttonSpecial2 = new System.Windows.Forms.Button();
			this.buttonSpecial1 = new System.Windows.Forms.Button();
			this.tabControlTop = new System.Windows.Forms.TabControl();
			this.tabPageCompany = new System.Windows.Forms.TabPage();
			this.companyControl1 = new YODA.UC_ControlCompany();
			this.tabPageCustom1 = new System.Windows.Forms.TabPage();
			this.customDataControl1 = new YODA.UC_CustomData1();
			this.tabPageCustom2 = new System.Windows.Forms.TabPage();
			this.customDataControl2 = new YODA.UC_CustomData2();
			this.tabPageCustom3 = new System.Windows.Forms.TabPage();
			this.customDataControl3 = new YODA.UC_CustomData3();
			this.tabPageCustom4 = new System.Windows.Forms.TabPage();
			this.customDataControl4 = new YODA.UC_CustomData4();
			this.tabPageCustom5 = new System.Windows.Forms.TabPage();
			this.customDataControl5 = new YODA.UC_CustomData5();
			this.tabPageCustom6 = new System.Windows.Forms.TabPage();
			this.customDataControl6 = new YODA.UC_CustomData6();
			this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.bindingSourceSales = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSourceCash = new System.Windows.Forms.BindingSource(this.components);
			this.timerCash = new System.Windows.Forms.Timer(this.components);
			this.bindingSourceProducts = new System.Windows.Forms.BindingSource(this.components);
			this.timerFillData = new System.Windows.Forms.Timer(this.components);
			this.timerGSM = new System.Windows.Forms.Timer(this.components);
			this.timerOpen = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.DgvContacts)).BeginInit();
			this.PanelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DgvExchanges)).BeginInit();
			this.tabControlFooter.SuspendLayout();
			this.tabPageActions.SuspendLayout();
			this.tabPageExchanges.SuspendLayout();
			this.tabPageSales.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSales)).BeginInit();
			this.tabPageCash.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCash)).BeginInit();
			this.tabPageProducts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewProducts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceContacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceExchanges)).BeginInit();
			this.panelEdit.SuspendLayout();
			this.tabControlTop.SuspendLayout();
			this.tabPageCompany.SuspendLayout();
			this.tabPageCustom1.SuspendLayout();
			this.tabPageCustom2.SuspendLayout();
			this.tabPageCustom3.SuspendLayout();
			this.tabPageCustom4.SuspendLayout();
			this.tabPageCustom5.SuspendLayout();
			this.tabPageCustom6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceSales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceCash)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceProducts)).BeginInit();
			this.SuspendLayout();
			// 
			// DgvContacts
			// 
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.DgvContacts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.DgvContacts.BackgroundColor = System.Drawing.Color.OldLace;
			this.DgvContacts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DgvContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DgvContacts.Location = new System.Drawing.Point(20, 32);
			this.DgvContacts.Name = "DgvContacts";
			this.DgvContacts.RowHeadersWidth = 40;
			this.DgvContacts.Size = new System.Drawing.Size(833, 109);
			this.DgvContacts.TabIndex = 12;
			this.DgvContacts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewContacts_CellClick);
			this.DgvContacts.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewContacts_MouseDoubleClick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "*.*";
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// PanelButtons
			// 
			this.PanelButtons.BackColor = System.Drawing.SystemColors.Control;
			this.PanelButtons.Controls.Add(this.buttonPrevious);
			this.PanelButtons.Controls.Add(this.buttonNext);
			this.PanelButtons.Controls.Add(this.buttonSupprimer);
			this.PanelButtons.Controls.Add(this.buttonPhoto);
			this.PanelButtons.Controls.Add(this.buttonPrint);
			this.PanelButtons.Controls.Add(this.buttonTelephone);
			this.PanelButtons.Controls.Add(this.buttonMail);
			this.PanelButtons.Controls.Add(this.buttonNew);
			this.PanelButtons.Controls.Add(this.buttonEnregistrer);
			this.PanelButtons.Controls.Add(this.buttonFermer);
			this.PanelButtons.Location = new System.Drawing.Point(872, 220);
			this.PanelButtons.Margin = new System.Windows.Forms.Padding(2);
			this.PanelButtons.Name = "PanelButtons";
			this.PanelButtons.Size = new System.Drawing.Size(124, 426);
			this.PanelButtons.TabIndex = 72;
			// 
			// buttonPrevious
			// 
			this.buttonPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonPrevious.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrevious.Image")));
			this.buttonPrevious.Location = new System.Drawing.Point(3, 3);
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Size = new System.Drawing.Size(55, 40);
			this.buttonPrevious.TabIndex = 10;
			this.buttonPrevious.UseVisualStyleBackColor = true;
			this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
			this.buttonNext.Location = new System.Drawing.Point(64, 3);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.buttonNext.Size = new System.Drawing.Size(55, 40);
			this.buttonNext.TabIndex = 11;
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonSupprimer
			// 
			this.buttonSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSupprimer.Image = ((System.Drawing.Image)(resources.GetObject("buttonSupprimer.Image")));
			this.buttonSupprimer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSupprimer.Location = new System.Drawing.Point(3, 49);
			this.buttonSupprimer.Name = "buttonSupprimer";
			this.buttonSupprimer.Size = new System.Drawing.Size(115, 40);
			this.buttonSupprimer.TabIndex = 9;
			this.buttonSupprimer.Text = "Supprimer ";
			this.buttonSupprimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSupprimer.UseVisualStyleBackColor = true;
			this.buttonSupprimer.Click += new System.EventHandler(this.buttondeleteContact_Click);
			// 
			// buttonPhoto
			// 
			this.buttonPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPhoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonPhoto.Image")));
			this.buttonPhoto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPhoto.Location = new System.Drawing.Point(3, 95);
			this.buttonPhoto.Name = "buttonPhoto";
			this.buttonPhoto.Size = new System.Drawing.Size(104, 30);
			this.buttonPhoto.TabIndex = 8;
			this.buttonPhoto.Text = "Photo";
			this.buttonPhoto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonPhoto.UseVisualStyleBackColor = true;
			this.buttonPhoto.Click += new System.EventHandler(this.buttonPhoto_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
			this.buttonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPrint.Location = new System.Drawing.Point(3, 131);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(104, 30);
			this.buttonPrint.TabIndex = 7;
			this.buttonPrint.Text = "Imprimer";
			this.buttonPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonTelephone
			// 
			this.buttonTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTelephone.Image = ((System.Drawing.Image)(resources.GetObject("buttonTelephone.Image")));
			this.buttonTelephone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonTelephone.Location = new System.Drawing.Point(3, 167);
			this.buttonTelephone.Name = "buttonTelephone";
			this.buttonTelephone.Size = new System.Drawing.Size(104, 30);
			this.buttonTelephone.TabIndex = 6;
			this.buttonTelephone.Text = "Télephone";
			this.buttonTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonTelephone.UseVisualStyleBackColor = true;
			this.buttonTelephone.Click += new System.EventHandler(this.buttonTelephone_Click);
			// 
			// buttonMail
			// 
			this.buttonMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMail.Image = ((System.Drawing.Image)(resources.GetObject("buttonMail.Image")));
			this.buttonMail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonMail.Location = new System.Drawing.Point(3, 203);
			this.buttonMail.Name = "buttonMail";
			this.buttonMail.Size = new System.Drawing.Size(104, 30);
			this.buttonMail.TabIndex = 5;
			this.buttonMail.Text = "Mail";
			this.buttonMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonMail.UseVisualStyleBackColor = true;
			this.buttonMail.Click += new System.EventHandler(this.buttonMail_Click);
			// 
			// buttonNew
			// 
			this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
			this.buttonNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonNew.Location = new System.Drawing.Point(3, 239);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(104, 51);
			this.buttonNew.TabIndex = 4;
			this.buttonNew.Text = "Nouvelle \r\naction";
			this.buttonNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonNew.UseVisualStyleBackColor = true;
			this.buttonNew.Click += new System.EventHandler(this.buttonAction_Click);
			// 
			// buttonEnregistrer
			// 
			this.buttonEnregistrer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEnregistrer.Image = ((System.Drawing.Image)(resources.GetObject("buttonEnregistrer.Image")));
			this.buttonEnregistrer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEnregistrer.Location = new System.Drawing.Point(3, 296);
			this.buttonEnregistrer.Name = "buttonEnregistrer";
			this.buttonEnregistrer.Size = new System.Drawing.Size(104, 51);
			this.buttonEnregistrer.TabIndex = 2;
			this.buttonEnregistrer.Text = "Enregistrer";
			this.buttonEnregistrer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonEnregistrer.UseVisualStyleBackColor = true;
			this.buttonEnregistrer.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonFermer
			// 
			this.buttonFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFermer.Image = ((System.Drawing.Image)(resources.GetObject("buttonFermer.Image")));
			this.buttonFermer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonFermer.Location = new System.Drawing.Point(3, 353);
			this.buttonFermer.Name = "buttonFermer";
			this.buttonFermer.Size = new System.Drawing.Size(100, 40);
			this.buttonFermer.TabIndex = 1;
			this.buttonFermer.Text = "Fermer";
			this.buttonFermer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonFermer.UseVisualStyleBackColor = true;
			this.buttonFermer.Click += new System.EventHandler(this.buttonQuit_Click);
			// 
			// DgvExchanges
			// 
			this.DgvExchanges.AllowUserToAddRows = false;
			this.DgvExchanges.AllowUserToDeleteRows = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.DgvExchanges.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.DgvExchanges.BackgroundColor = System.Drawing.SystemColors.Info;
			this.DgvExchanges.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DgvExchanges.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DgvExchanges.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DgvExchanges.Location = new System.Drawing.Point(6, 8);
			this.DgvExchanges.MultiSelect = false;
			this.DgvExchanges.Name = "DgvExchanges";
			this.DgvExchanges.RowHeadersWidth = 62;
			this.DgvExchanges.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DgvExchanges.Size = new System.Drawing.Size(816, 238);
			this.DgvExchanges.TabIndex = 73;
			this.DgvExchanges.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewExchanges_KeyDown);
			this.DgvExchanges.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewExchanges_MouseClick);
			this.DgvExchanges.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewExchanges_MouseDoubleClick);
			// 
			// tabControlFooter
			// 
			this.tabControlFooter.Controls.Add(this.tabPageActions);
			this.tabControlFooter.Controls.Add(this.tabPageExchanges);
			this.tabControlFooter.Controls.Add(this.tabPageSales);
			this.tabControlFooter.Controls.Add(this.tabPageCash);
			this.tabControlFooter.Controls.Add(this.tabPageProducts);
			this.tabControlFooter.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControlFooter.Location = new System.Drawing.Point(20, 147);
			this.tabControlFooter.Name = "tabControlFooter";
			this.tabControlFooter.SelectedIndex = 0;
			this.tabControlFooter.ShowToolTips = true;
			this.tabControlFooter.Size = new System.Drawing.Size(833, 302);
			this.tabControlFooter.TabIndex = 75;
			this.tabControlFooter.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPageActions
			// 
			this.tabPageActions.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageActions.Controls.Add(this.textBoxAction);
			this.tabPageActions.Location = new System.Drawing.Point(4, 30);
			this.tabPageActions.Name = "tabPageActions";
			this.tabPageActions.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageActions.Size = new System.Drawing.Size(825, 268);
			this.tabPageActions.TabIndex = 0;
			this.tabPageActions.Text = "    Actions    ";
			// 
			// textBoxAction
			// 
			this.textBoxAction.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxAction.Location = new System.Drawing.Point(3, 3);
			this.textBoxAction.Multiline = true;
			this.textBoxAction.Name = "textBoxAction";
			this.textBoxAction.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxAction.Size = new System.Drawing.Size(826, 269);
			this.textBoxAction.TabIndex = 14;
			// 
			// tabPageExchanges
			// 
			this.tabPageExchanges.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageExchanges.Controls.Add(this.DgvExchanges);
			this.tabPageExchanges.Location = new System.Drawing.Point(4, 30);
			this.tabPageExchanges.Name = "tabPageExchanges";
			this.tabPageExchanges.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageExchanges.Size = new System.Drawing.Size(825, 268);
			this.tabPageExchanges.TabIndex = 1;
			this.tabPageExchanges.Text = "    Echanges    ";
			// 
			// tabPageSales
			// 
			this.tabPageSales.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageSales.Controls.Add(this.dataGridViewSales);
			this.tabPageSales.Location = new System.Drawing.Point(4, 30);
			this.tabPageSales.Name = "tabPageSales";
			this.tabPageSales.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSales.Size = new System.Drawing.Size(825, 268);
			this.tabPageSales.TabIndex = 2;
			this.tabPageSales.Text = "Ventes";
			// 
			// dataGridViewSales
			// 
			this.dataGridViewSales.AllowUserToAddRows = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dataGridViewSales.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewSales.BackgroundColor = System.Drawing.Color.Azure;
			this.dataGridViewSales.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataGridViewSales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewSales.Location = new System.Drawing.Point(6, 7);
			this.dataGridViewSales.Name = "dataGridViewSales";
			this.dataGridViewSales.RowHeadersWidth = 62;
			this.dataGridViewSales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSales.Size = new System.Drawing.Size(816, 239);
			this.dataGridViewSales.TabIndex = 74;
			this.dataGridViewSales.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSales_CellClick);
			this.dataGridViewSales.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSales_CellDoubleClick);
			// 
			// tabPageCash
			// 
			this.tabPageCash.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageCash.Controls.Add(this.dataGridViewCash);
			this.tabPageCash.Location = new System.Drawing.Point(4, 30);
			this.tabPageCash.Name = "tabPageCash";
			this.tabPageCash.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCash.Size = new System.Drawing.Size(825, 268);
			this.tabPageCash.TabIndex = 3;
			this.tabPageCash.Text = "Cash";
			// 
			// dataGridViewCash
			// 
			this.dataGridViewCash.AllowUserToAddRows = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dataGridViewCash.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewCash.BackgroundColor = System.Drawing.SystemColors.Info;
			this.dataGridViewCash.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataGridViewCash.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewCash.Location = new System.Drawing.Point(6, 7);
			this.dataGridViewCash.Name = "dataGridViewCash";
			this.dataGridViewCash.RowHeadersWidth = 62;
			this.dataGridViewCash.Size = new System.Drawing.Size(816, 239);
			this.dataGridViewCash.TabIndex = 75;
			// 
			// tabPageProducts
			// 
			this.tabPageProducts.Controls.Add(this.dataGridViewProducts);
			this.tabPageProducts.Location = new System.Drawing.Point(4, 30);
			this.tabPageProducts.Name = "tabPageProducts";
			this.tabPageProducts.Size = new System.Drawing.Size(825, 268);
			this.tabPageProducts.TabIndex = 4;
			this.tabPageProducts.Text = "Produits";
			this.tabPageProducts.UseVisualStyleBackColor = true;
			// 
			// dataGridViewProducts
			// 
			this.dataGridViewProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewProducts.Location = new System.Drawing.Point(4, 4);
			this.dataGridViewProducts.Name = "dataGridViewProducts";
			this.dataGridViewProducts.RowHeadersWidth = 62;
			this.dataGridViewProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewProducts.Size = new System.Drawing.Size(821, 252);
			this.dataGridViewProducts.TabIndex = 0;
			this.dataGridViewProducts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProducts_CellDoubleClick);
			// 
			// labelContact
			// 
			this.labelContact.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelContact.Location = new System.Drawing.Point(3, 4);
			this.labelContact.Name = "labelContact";
			this.labelContact.Size = new System.Drawing.Size(149, 19);
			this.labelContact.TabIndex = 110;
			this.labelContact.Text = "Contacts";
			this.labelContact.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelEdit
			// 
			this.panelEdit.Controls.Add(this.buttonSpecial4);
			this.panelEdit.Controls.Add(this.buttonSpecial3);
			this.panelEdit.Controls.Add(this.buttonSpecial2);
			this.panelEdit.Controls.Add(this.buttonSpecial1);
			this.panelEdit.Controls.Add(this.labelContact);
			this.panelEdit.Controls.Add(this.DgvContacts);
			this.panelEdit.Controls.Add(this.tabControlFooter);
			this.panelEdit.Location = new System.Drawing.Point(3, 218);
			this.panelEdit.Name = "panelEdit";
			this.panelEdit.Size = new System.Drawing.Size(864, 458);
			this.panelEdit.TabIndex = 112;
			// 
			// buttonSpecial4
			// 
			this.buttonSpecial4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSpecial4.Location = new System.Drawing.Point(767, 4);
			this.buttonSpecial4.Name = "buttonSpecial4";
			this.buttonSpecial4.Size = new System.Drawing.Size(82, 23);
			this.buttonSpecial4.TabIndex = 114;
			this.buttonSpecial4.Text = "Spécial4";
			this.buttonSpecial4.UseVisualStyleBackColor = true;
			this.buttonSpecial4.Click += new System.EventHandler(this.buttonSpecial4_Click);
			// 
			// buttonSpecial3
			// 
			this.buttonSpecial3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSpecial3.Location = new System.Drawing.Point(679, 4);
			this.buttonSpecial3.Name = "buttonSpecial3";
			this.buttonSpecial3.Size = new System.Drawing.Size(82, 23);
			this.buttonSpecial3.TabIndex = 113;
			this.buttonSpecial3.Text = "Spécial3";
			this.buttonSpecial3.UseVisualStyleBackColor = true;
			this.buttonSpecial3.Click += new System.EventHandler(this.buttonSpecial3_Click);
			// 
			// buttonSpecial2
			// 
			this.buttonSpecial2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSpecial2.Location = new System.Drawing.Point(591, 4);
			this.buttonSpecial2.Name = "buttonSpecial2";
			this.buttonSpecial2.Size = new System.Drawing.Size(82, 23);
			this.buttonSpecial2.TabIndex = 112;
			this.buttonSpecial2.Text = "Spécial2";
			this.buttonSpecial2.UseVisualStyleBackColor = true;
			this.buttonSpecial2.Click += new System.EventHandler(this.buttonSpecial2_Click);
			// 
			// buttonSpecial1
			// 
			this.buttonSpecial1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSpecial1.Location = new System.Drawing.Point(503, 4);
			this.buttonSpecial1.Name = "buttonSpecial1";
			this.buttonSpecial1.Size = new System.Drawing.Size(82, 23);
			this.buttonSpecial1.TabIndex = 111;
			this.buttonSpecial1.Text = "Spécial";
			this.buttonSpecial1.UseVisualStyleBackColor = true;
			this.buttonSpecial1.Click += new System.EventHandler(this.buttonSpecial1_Click);
			// 
			// tabControlTop
			// 
			this.tabControlTop.Controls.Add(this.tabPageCompany);
			this.tabControlTop.Controls.Add(this.tabPageCustom1);
			this.tabControlTop.Controls.Add(this.tabPageCustom2);
			this.tabControlTop.Controls.Add(this.tabPageCustom3);
			this.tabControlTop.Controls.Add(this.tabPageCustom4);
			this.tabControlTop.Controls.Add(this.tabPageCustom5);
			this.tabControlTop.Controls.Add(this.tabPageCustom6);
			this.tabControlTop.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControlTop.Location = new System.Drawing.Point(1, 0);
			this.tabControlTop.Name = "tabControlTop";
			this.tabControlTop.SelectedIndex = 0;
			this.tabControlTop.ShowToolTips = true;
			this.tabControlTop.Size = new System.Drawing.Size(995, 218);
			this.tabControlTop.TabIndex = 113;
			this.tabControlTop.SelectedIndexChanged += new System.EventHandler(this.tabControlTop_SelectedIndexChanged);
			// 
			// tabPageCompany
			// 
			this.tabPageCompany.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageCompany.Controls.Add(this.companyControl1);
			this.tabPageCompany.Location = new System.Drawing.Point(4, 30);
			this.tabPageCompany.Name = "tabPageCompany";
			this.tabPageCompany.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCompany.Size = new System.Drawing.Size(987, 184);
			this.tabPageCompany.TabIndex = 0;
			this.tabPageCompany.Text = "    Société    ";
			// 
			// companyControl1
			// 
			this.companyControl1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.companyControl1.Location = new System.Drawing.Point(-2, 0);
			this.companyControl1.Margin = new System.Windows.Forms.Padding(4);
			this.companyControl1.MaximumSize = new System.Drawing.Size(1307, 194);
			this.companyControl1.Name = "companyControl1";
			this.companyControl1.Size = new System.Drawing.Size(967, 175);
			this.companyControl1.TabIndex = 73;
			// 
			// tabPageCustom1
			// 
			this.tabPageCustom1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageCustom1.Controls.Add(this.customDataControl1);
			this.tabPageCustom1.Location = new System.Drawing.Point(4, 30);
			this.tabPageCustom1.Name = "tabPageCustom1";
			this.tabPageCustom1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCustom1.Size = new System.Drawing.Size(987, 184);
			this.tabPageCustom1.TabIndex = 1;
			this.tabPageCustom1.Text = "    SELTARIX   ";
			// 
			// customDataControl1
			// 
			this.customDataControl1.BackColor = System.Drawing.SystemColors.Control;
			this.customDataControl1.Location = new System.Drawing.Point(0, 0);
			this.customDataControl1.Margin = new System.Windows.Forms.Padding(4);
			this.customDataControl1.MaximumSize = new System.Drawing.Size(1208, 154);
			this.customDataControl1.Name = "customDataControl1";
			this.customDataControl1.Size = new System.Drawing.Size(983, 154);
			this.customDataControl1.TabIndex = 0;
			// 
			// tabPageCustom2
			// 
			this.tabPageCustom2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageCustom2.Controls.Add(this.customDataControl2);
			this.tabPageCustom2.Location = new System.Drawing.Point(4, 30);
			this.tabPageCustom2.Name = "tabPageCustom2";
			this.tabPageCustom2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCustom2.Size = new System.Drawing.Size(987, 184);
			this.tabPageCustom2.TabIndex = 2;
			this.tabPageCustom2.Text = "Adp Belvera";
			// 
			// customDataControl2
			// 
			this.customDataControl2.BackColor = System.Drawing.SystemColors.Control;
			this.customDataControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customDataControl2.Location = new System.Drawing.Point(37, 0);
			this.customDataControl2.MaximumSize = new System.Drawing.Size(980, 140);
			this.customDataControl2.Name = "customDataControl2";
			this.customDataControl2.Size = new System.Drawing.Size(969, 140);
			this.customDataControl2.TabIndex = 0;
			// 
			// tabPageCustom3
			// 
			this.tabPageCustom3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageCustom3.Controls.Add(this.customDataControl3);
			this.tabPageCustom3.Location = new System.Drawing.Point(4, 30);
			this.tabPageCustom3.Name = "tabPageCustom3";
			this.tabPageCustom3.Size = new System.Drawing.Size(987, 184);
			this.tabPageCustom3.TabIndex = 3;
			this.tabPageCustom3.Text = "PRIRORIO";
			// 
			// customDataControl3
			// 
			this.customDataControl3.BackColor = System.Drawing.SystemColors.Control;
			this.customDataControl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customDataControl3.Location = new System.Drawing.Point(3, 3);
			this.customDataControl3.MaximumSize = new System.Drawing.Size(980, 148);
			this.customDataControl3.Name = "customDataControl3";
			this.customDataControl3.Size = new System.Drawing.Size(980, 148);
			this.customDataControl3.TabIndex = 0;
			// 
			// tabPageCustom4
			// 
			this.tabPageCustom4.BackColor = System.Drawing.Color.Transparent;
			this.tabPageCustom4.Controls.Add(this.customDataControl4);
			this.tabPageCustom4.Location = new System.Drawing.Point(4, 30);
			this.tabPageCustom4.Name = "tabPageCustom4";
			this.tabPageCustom4.Size = new System.Drawing.Size(987, 184);
			this.tabPageCustom4.TabIndex = 4;
			this.tabPageCustom4.Text = "Détails";
			this.tabPageCustom4.UseVisualStyleBackColor = true;
			// 
			// customDataControl4
			// 
			this.customDataControl4.Location = new System.Drawing.Point(0, 13);
			this.customDataControl4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.customDataControl4.Name = "customDataControl4";
			this.customDataControl4.Size = new System.Drawing.Size(965, 164);
			this.customDataControl4.TabIndex = 0;
			// 
			// tabPageCustom5
			// 
			this.tabPageCustom5.BackColor = System.Drawing.Color.Transparent;
			this.tabPageCustom5.Controls.Add(this.customDataControl5);
			this.tabPageCustom5.Location = new System.Drawing.Point(4, 30);
			this.tabPageCustom5.Name = "tabPageCustom5";
			this.tabPageCustom5.Size = new System.Drawing.Size(987, 184);
			this.tabPageCustom5.TabIndex = 5;
			this.tabPageCustom5.Text = "SYDEREN";
			this.tabPageCustom5.UseVisualStyleBackColor = true;
			// 
			// customDataControl5
			// 
			this.customDataControl5.BackColor = System.Drawing.Color.Transparent;
			this.customDataControl5.Location = new System.Drawing.Point(1, 1);
			this.customDataControl5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.customDataControl5.Name = "customDataControl5";
			this.customDataControl5.Size = new System.Drawing.Size(988, 177);
			this.customDataControl5.TabIndex = 0;
			// 
			// tabPageCustom6
			// 
			this.tabPageCustom6.Controls.Add(this.customDataControl6);
			this.tabPageCustom6.Location = new System.Drawing.Point(4, 30);
			this.tabPageCustom6.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageCustom6.Name = "tabPageCustom6";
			this.tabPageCustom6.Size = new System.Drawing.Size(987, 184);
			this.tabPageCustom6.TabIndex = 6;
			this.tabPageCustom6.Text = "Hopital";
			this.tabPageCustom6.UseVisualStyleBackColor = true;
			// 
			// customDataControl6
			// 
			this.customDataControl6.BackColor = System.Drawing.Color.Transparent;
			this.customDataControl6.Location = new System.Drawing.Point(1, 1);
			this.customDataControl6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.customDataControl6.Name = "customDataControl6";
			this.customDataControl6.Size = new System.Drawing.Size(988, 177);
			this.customDataControl6.TabIndex = 0;
			// 
			// openFileDialog2
			// 
			this.openFileDialog2.FileName = "openFileDialog2";
			// 
			// timerCash
			// 
			this.timerCash.Tick += new System.EventHandler(this.timerCash_Tick);
			// 
			// timerFillData
			// 
			this.timerFillData.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timerOpen
			// 
			this.timerOpen.Interval = 10000;
			this.timerOpen.Tick += new System.EventHandler(this.timerNew_Tick);
			// 
			// FormContact
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.tabControlTop);
			this.Controls.Add(this.PanelButtons);
			this.Controls.Add(this.panelEdit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(200, 100);
			this.Name = "FormContact";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Modifier";
			this.Load += new System.EventHandler(this.Form_Load);
			this.SizeChanged += new System.EventHandler(this.FormContact_SizeChanged_1);
			((System.ComponentModel.ISupportInitialize)(this.DgvContacts)).EndInit();
			this.PanelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DgvExchanges)).EndInit();
			this.tabControlFooter.ResumeLayout(false);
			this.tabPageActions.ResumeLayout(false);
			this.tabPageActions.PerformLayout();
			this.tabPageExchanges.ResumeLayout(false);
			this.tabPageSales.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSales)).EndInit();
			this.tabPageCash.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCash)).EndInit();
			this.tabPageProducts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewProducts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceContacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceExchanges)).EndInit();
			this.panelEdit.ResumeLayout(false);
			this.tabControlTop.ResumeLayout(false);
			this.tabPageCompany.ResumeLayout(false);
			this.tabPageCustom1.ResumeLayout(false);
			this.tabPageCustom2.ResumeLayout(false);
			this.tabPageCustom3.ResumeLayout(false);
			this.tabPageCustom4.ResumeLayout(false);
			this.tabPageCustom5.ResumeLayout(false);
			this.tabPageCustom6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceSales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceCash)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceProducts)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
    }
}
