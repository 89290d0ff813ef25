namespace YODA
{
	partial class UC_Company
	{
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Company));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            comboBoxEffectif = new System.Windows.Forms.ComboBox();
			this.comboBoxCA = new System.Windows.Forms.ComboBox();
			this.comboBoxID = new System.Windows.Forms.ComboBox();
			this.comboBoxCountry = new System.Windows.Forms.ComboBox();
			this.comboBoxGroup = new System.Windows.Forms.ComboBox();
			this.comboBoxActivity = new System.Windows.Forms.ComboBox();
			this.comboBoxStatus = new System.Windows.Forms.ComboBox();
			this.textBoxPostal = new System.Windows.Forms.TextBox();
			this.comboBoxOther = new System.Windows.Forms.ComboBox();
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.labelCount = new System.Windows.Forms.Label();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonToDo = new System.Windows.Forms.Button();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonExport = new System.Windows.Forms.Button();
			this.buttonRequest = new System.Windows.Forms.Button();
			this.buttonTools = new System.Windows.Forms.Button();
			this.rButtonMailing = new System.Windows.Forms.Button();
			this.comboBoxAction = new System.Windows.Forms.ComboBox();
			this.comboBoxMail = new System.Windows.Forms.ComboBox();
			this.comboBoxContact = new System.Windows.Forms.ComboBox();
			this.comboBoxSociete = new System.Windows.Forms.ComboBox();
			this.DGV1 = new System.Windows.Forms.DataGridView();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.comboBoxDetails = new System.Windows.Forms.ComboBox();
			this.buttonDetails = new System.Windows.Forms.Button();
			this.buttonEffectif = new System.Windows.Forms.Button();
			this.buttonCA = new System.Windows.Forms.Button();
			this.buttonID = new System.Windows.Forms.Button();
			this.buttonCountry = new System.Windows.Forms.Button();
			this.buttonGroup = new System.Windows.Forms.Button();
			this.buttonActivity = new System.Windows.Forms.Button();
			this.buttonStatus = new System.Windows.Forms.Button();
			this.buttonPostal = new System.Windows.Forms.Button();
			this.buttonOther = new System.Windows.Forms.Button();
			this.buttonAction = new System.Windows.Forms.Button();
			this.buttonMail = new System.Windows.Forms.Button();
			this.buttonContact = new System.Windows.Forms.Button();
			this.buttonSociete = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGV1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxEffectif
			// 
			comboBoxEffectif.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			comboBoxEffectif.FormattingEnabled = true;
			comboBoxEffectif.Location = new System.Drawing.Point(527, 51);
			comboBoxEffectif.Margin = new System.Windows.Forms.Padding(4);
			comboBoxEffectif.Name = "comboBoxEffectif";
			comboBoxEffectif.Size = new System.Drawing.Size(104, 24);
			comboBoxEffectif.TabIndex = 77;
			comboBoxEffectif.KeyPress += new System.Windows.Forms.KeyPressEventHandler(comboBoxEffectif_KeyPress);
			// 
			// comboBoxCA
			// 
			this.comboBoxCA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxCA.FormattingEnabled = true;
			this.comboBoxCA.Location = new System.Drawing.Point(426, 51);
			this.comboBoxCA.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxCA.Name = "comboBoxCA";
			this.comboBoxCA.Size = new System.Drawing.Size(89, 24);
			this.comboBoxCA.TabIndex = 75;
			this.comboBoxCA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxCA_KeyPress);
			// 
			// comboBoxID
			// 
			this.comboBoxID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxID.Location = new System.Drawing.Point(7, 51);
			this.comboBoxID.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxID.Name = "comboBoxID";
			this.comboBoxID.Size = new System.Drawing.Size(76, 24);
			this.comboBoxID.TabIndex = 73;
			this.comboBoxID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxID_KeyPress);
			// 
			// comboBoxCountry
			// 
			this.comboBoxCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxCountry.FormattingEnabled = true;
			this.comboBoxCountry.Location = new System.Drawing.Point(894, 51);
			this.comboBoxCountry.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxCountry.Name = "comboBoxCountry";
			this.comboBoxCountry.Size = new System.Drawing.Size(77, 24);
			this.comboBoxCountry.TabIndex = 67;
			this.comboBoxCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxCountry_KeyPress);
			// 
			// comboBoxGroup
			// 
			this.comboBoxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxGroup.FormattingEnabled = true;
			this.comboBoxGroup.Location = new System.Drawing.Point(90, 51);
			this.comboBoxGroup.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxGroup.Name = "comboBoxGroup";
			this.comboBoxGroup.Size = new System.Drawing.Size(101, 24);
			this.comboBoxGroup.TabIndex = 60;
			this.comboBoxGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxGroup_KeyPress);
			// 
			// comboBoxActivity
			// 
			this.comboBoxActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxActivity.FormattingEnabled = true;
			this.comboBoxActivity.Location = new System.Drawing.Point(325, 51);
			this.comboBoxActivity.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxActivity.Name = "comboBoxActivity";
			this.comboBoxActivity.Size = new System.Drawing.Size(95, 24);
			this.comboBoxActivity.TabIndex = 63;
			this.comboBoxActivity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxActivity_KeyPress);
			// 
			// comboBoxStatus
			// 
			this.comboBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxStatus.FormattingEnabled = true;
			this.comboBoxStatus.Location = new System.Drawing.Point(621, 51);
			this.comboBoxStatus.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxStatus.Name = "comboBoxStatus";
			this.comboBoxStatus.Size = new System.Drawing.Size(88, 24);
			this.comboBoxStatus.TabIndex = 64;
			this.comboBoxStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxStatus_KeyPress);
			// 
			// textBoxPostal
			// 
			this.textBoxPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxPostal.Location = new System.Drawing.Point(981, 51);
			this.textBoxPostal.Margin = new System.Windows.Forms.Padding(4);
			this.textBoxPostal.Name = "textBoxPostal";
			this.textBoxPostal.Size = new System.Drawing.Size(55, 22);
			this.textBoxPostal.TabIndex = 68;
			this.textBoxPostal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPostal_KeyPress);
			// 
			// comboBoxOther
			// 
			this.comboBoxOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxOther.FormattingEnabled = true;
			this.comboBoxOther.Location = new System.Drawing.Point(1143, 51);
			this.comboBoxOther.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxOther.Name = "comboBoxOther";
			this.comboBoxOther.Size = new System.Drawing.Size(103, 24);
			this.comboBoxOther.TabIndex = 70;
			this.comboBoxOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxOther_KeyPress);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.labelCount);
			this.panelButtons.Controls.Add(this.buttonPrint);
			this.panelButtons.Controls.Add(this.buttonHelp);
			this.panelButtons.Controls.Add(this.buttonToDo);
			this.panelButtons.Controls.Add(this.buttonRefresh);
			this.panelButtons.Controls.Add(this.buttonNew);
			this.panelButtons.Controls.Add(this.buttonDelete);
			this.panelButtons.Controls.Add(this.buttonExport);
			this.panelButtons.Controls.Add(this.buttonRequest);
			this.panelButtons.Controls.Add(this.buttonTools);
			this.panelButtons.Controls.Add(this.rButtonMailing);
			this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelButtons.Location = new System.Drawing.Point(834, 83);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(139, 678);
			this.panelButtons.TabIndex = 62;
			// 
			// labelCount
			// 
			this.labelCount.AutoSize = true;
			this.labelCount.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCount.Location = new System.Drawing.Point(3, 0);
			this.labelCount.Name = "labelCount";
			this.labelCount.Size = new System.Drawing.Size(59, 15);
			this.labelCount.TabIndex = 45;
			this.labelCount.Text = "Compteur";
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonPrint.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonPrint.FlatAppearance.BorderSize = 0;
			this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPrint.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPrint.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
			this.buttonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPrint.Location = new System.Drawing.Point(4, 19);
			this.buttonPrint.Margin = new System.Windows.Forms.Padding(4);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(130, 50);

            this.buttonPrint.TabIndex = 2;
			this.buttonPrint.Text = "Imprimer";
			this.buttonPrint.UseVisualStyleBackColor = false;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonHelp.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp.Image")));
			this.buttonHelp.Location = new System.Drawing.Point(4, 77);
			this.buttonHelp.Margin = new System.Windows.Forms.Padding(4);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(130, 50);
			this.buttonHelp.TabIndex = 3;
			this.buttonHelp.Text = "Aide";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonToDo
			// 
			this.buttonToDo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonToDo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonToDo.Image = ((System.Drawing.Image)(resources.GetObject("buttonToDo.Image")));
			this.buttonToDo.Location = new System.Drawing.Point(4, 135);
			this.buttonToDo.Margin = new System.Windows.Forms.Padding(4);
			this.buttonToDo.Name = "buttonToDo";
			this.buttonToDo.Size = new System.Drawing.Size(130, 50);
			this.buttonToDo.TabIndex = 1;
			this.buttonToDo.Text = "A faire";
			this.buttonToDo.UseVisualStyleBackColor = true;
			this.buttonToDo.Click += new System.EventHandler(this.buttonToDo_Click);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonRefresh.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
			this.buttonRefresh.Location = new System.Drawing.Point(4, 193);
			this.buttonRefresh.Margin = new System.Windows.Forms.Padding(4);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(130, 50);
			this.buttonRefresh.TabIndex = 4;
			this.buttonRefresh.Text = "Rafraichir";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonNew
			// 
			this.buttonNew.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonNew.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
			this.buttonNew.Location = new System.Drawing.Point(4, 251);
			this.buttonNew.Margin = new System.Windows.Forms.Padding(4);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(130, 50);
			this.buttonNew.TabIndex = 5;
			this.buttonNew.Text = "Nouveau";
			this.buttonNew.UseVisualStyleBackColor = true;
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonDelete.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
			this.buttonDelete.Location = new System.Drawing.Point(4, 309);
			this.buttonDelete.Margin = new System.Windows.Forms.Padding(4);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(130, 50);

            this.buttonDelete.TabIndex = 6;
			this.buttonDelete.Text = "Supprimer";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonExport
			// 
			this.buttonExport.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonExport.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonExport.Image = ((System.Drawing.Image)(resources.GetObject("buttonExport.Image")));
			this.buttonExport.Location = new System.Drawing.Point(4, 367);
			this.buttonExport.Margin = new System.Windows.Forms.Padding(4);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(130, 50);
			this.buttonExport.TabIndex = 7;
			this.buttonExport.Text = "Exporter";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonRequest
			// 
			this.buttonRequest.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonRequest.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRequest.Image = ((System.Drawing.Image)(resources.GetObject("buttonRequest.Image")));
			this.buttonRequest.Location = new System.Drawing.Point(4, 425);
			this.buttonRequest.Margin = new System.Windows.Forms.Padding(4);
			this.buttonRequest.Name = "buttonRequest";
			this.buttonRequest.Size = new System.Drawing.Size(130, 50);

            this.buttonRequest.TabIndex = 8;
			this.buttonRequest.Text = "Requêtes";
			this.buttonRequest.UseVisualStyleBackColor = true;
			this.buttonRequest.Click += new System.EventHandler(this.buttonRequest_Click);
			// 
			// buttonTools
			// 
			this.buttonTools.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonTools.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonTools.Image = ((System.Drawing.Image)(resources.GetObject("buttonTools.Image")));
			this.buttonTools.Location = new System.Drawing.Point(4, 483);
			this.buttonTools.Margin = new System.Windows.Forms.Padding(4);
			this.buttonTools.Name = "buttonTools";
			this.buttonTools.Size = new System.Drawing.Size(130, 50);

            this.buttonTools.TabIndex = 9;
			this.buttonTools.Text = "Outils";
			this.buttonTools.UseVisualStyleBackColor = true;
			this.buttonTools.Click += new System.EventHandler(this.buttonTools_Click);
			// 
			// rButtonMailing
			// 
			this.rButtonMailing.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.rButtonMailing.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rButtonMailing.Image = ((System.Drawing.Image)(resources.GetObject("rButtonMailing.Image")));
			this.rButtonMailing.Location = new System.Drawing.Point(4, 541);
			this.rButtonMailing.Margin = new System.Windows.Forms.Padding(4);
			this.rButtonMailing.Name = "rButtonMailing";
			this.rButtonMailing.Size = new System.Drawing.Size(130, 50);

            this.rButtonMailing.TabIndex = 46;
			this.rButtonMailing.Text = "eMailing";
			this.rButtonMailing.UseVisualStyleBackColor = true;
			this.rButtonMailing.Click += new System.EventHandler(this.buttonMailing_Click);
			// 
			// comboBoxAction
			// 
			this.comboBoxAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxAction.FormattingEnabled = true;
			this.comboBoxAction.Location = new System.Drawing.Point(1046, 51);
			this.comboBoxAction.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxAction.Name = "comboBoxAction";
			this.comboBoxAction.Size = new System.Drawing.Size(88, 24);
			this.comboBoxAction.TabIndex = 69;
			this.comboBoxAction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxAction_KeyPress);
			// 
			// comboBoxMail
			// 
			this.comboBoxMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxMail.FormattingEnabled = true;
			this.comboBoxMail.Location = new System.Drawing.Point(794, 51);
			this.comboBoxMail.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxMail.Name = "comboBoxMail";
			this.comboBoxMail.Size = new System.Drawing.Size(89, 24);
			this.comboBoxMail.TabIndex = 66;
			this.comboBoxMail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxMail_KeyPress);
			// 
			// comboBoxContact
			// 
			this.comboBoxContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxContact.FormattingEnabled = true;
			this.comboBoxContact.Location = new System.Drawing.Point(711, 51);
			this.comboBoxContact.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxContact.Name = "comboBoxContact";
			this.comboBoxContact.Size = new System.Drawing.Size(80, 24);
			this.comboBoxContact.TabIndex = 65;
			this.comboBoxContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxContact_KeyPress);
			// 
			// comboBoxSociete
			// 
			this.comboBoxSociete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxSociete.FormattingEnabled = true;
			this.comboBoxSociete.Location = new System.Drawing.Point(199, 51);
			this.comboBoxSociete.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxSociete.Name = "comboBoxSociete";
			this.comboBoxSociete.Size = new System.Drawing.Size(113, 24);
			this.comboBoxSociete.TabIndex = 61;
			this.comboBoxSociete.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxSociete_KeyPress);
			// 
			// DGV1
			// 
			this.DGV1.AllowUserToAddRows = false;
			this.DGV1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.DGV1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.DGV1.BackgroundColor = System.Drawing.SystemColors.Control;
			this.DGV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGV1.Location = new System.Drawing.Point(7, 83);
			this.DGV1.Margin = new System.Windows.Forms.Padding(4);
			this.DGV1.Name = "DGV1";
			this.DGV1.ReadOnly = true;
			this.DGV1.RowTemplate.Height = 24;
			this.DGV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGV1.Size = new System.Drawing.Size(820, 678);
			this.DGV1.TabIndex = 49;
			this.DGV1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.DGV1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
			this.DGV1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
			this.DGV1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGV1_KeyDown);
			this.DGV1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
			// 
			// comboBoxDetails
			// 
			comboBoxDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			comboBoxDetails.FormattingEnabled = true;
			comboBoxDetails.Location = new System.Drawing.Point(1255, 51);
			comboBoxDetails.Margin = new System.Windows.Forms.Padding(4);
			comboBoxDetails.Name = "comboBoxDetails";
			comboBoxDetails.Size = new System.Drawing.Size(101, 24);
			comboBoxDetails.TabIndex = 78;
			comboBoxDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(comboBoxDetails_KeyPress);
			// 
			// buttonDetails
			// 
			buttonDetails.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			buttonDetails.Location = new System.Drawing.Point(1255, 15);
			buttonDetails.Margin = new System.Windows.Forms.Padding(4);
			buttonDetails.Name = "buttonDetails";
			buttonDetails.Size = new System.Drawing.Size(101, 31);
			buttonDetails.TabIndex = 79;
			buttonDetails.Text = "Details";
			buttonDetails.UseVisualStyleBackColor = true;
			buttonDetails.Click += new System.EventHandler(buttonDetails_Click);
			// 
			// buttonEffectif
			// 
			this.buttonEffectif.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonEffectif.Location = new System.Drawing.Point(525, 15);
			this.buttonEffectif.Margin = new System.Windows.Forms.Padding(4);
			this.buttonEffectif.Name = "buttonEffectif";
			this.buttonEffectif.Size = new System.Drawing.Size(100, 31);
			this.buttonEffectif.TabIndex = 76;
			this.buttonEffectif.Text = "Effectif";
			this.buttonEffectif.UseVisualStyleBackColor = true;
			this.buttonEffectif.Click += new System.EventHandler(this.buttonEffectif_Click);
			// 
			// buttonCA
			// 
			this.buttonCA.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCA.Location = new System.Drawing.Point(426, 15);
			this.buttonCA.Margin = new System.Windows.Forms.Padding(4);
			this.buttonCA.Name = "buttonCA";
			this.buttonCA.Size = new System.Drawing.Size(91, 31);
			this.buttonCA.TabIndex = 74;
			this.buttonCA.Text = "CA";
			this.buttonCA.UseVisualStyleBackColor = true;
			this.buttonCA.Click += new System.EventHandler(this.buttonCA_Click);
			// 
			// buttonID
			// 
			this.buttonID.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonID.Location = new System.Drawing.Point(6, 15);
			this.buttonID.Margin = new System.Windows.Forms.Padding(4);
			this.buttonID.Name = "buttonID";
			this.buttonID.Size = new System.Drawing.Size(77, 31);
			this.buttonID.TabIndex = 72;
			this.buttonID.Text = "ID";
			this.buttonID.UseVisualStyleBackColor = true;
			this.buttonID.Click += new System.EventHandler(this.buttonID_Click);
			// 
			// buttonCountry
			// 
			this.buttonCountry.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCountry.Location = new System.Drawing.Point(901, 15);
			this.buttonCountry.Margin = new System.Windows.Forms.Padding(4);
			this.buttonCountry.Name = "buttonCountry";
			this.buttonCountry.Size = new System.Drawing.Size(72, 31);
			this.buttonCountry.TabIndex = 56;
			this.buttonCountry.Text = "Pays";
			this.buttonCountry.UseVisualStyleBackColor = true;
			this.buttonCountry.Click += new System.EventHandler(this.buttonCountry_Click);
			// 
			// buttonGroup
			// 
			this.buttonGroup.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonGroup.Location = new System.Drawing.Point(91, 15);
			this.buttonGroup.Margin = new System.Windows.Forms.Padding(4);
			this.buttonGroup.Name = "buttonGroup";
			this.buttonGroup.Size = new System.Drawing.Size(100, 31);
			
			this.buttonGroup.TabIndex = 50;
			this.buttonGroup.Text = "Groupe";
			this.buttonGroup.UseVisualStyleBackColor = true;
			this.buttonGroup.Click += new System.EventHandler(this.buttonGroup_Click);
			// 
			// buttonActivity
			// 
			this.buttonActivity.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonActivity.Location = new System.Drawing.Point(325, 15);
			this.buttonActivity.Margin = new System.Windows.Forms.Padding(4);
			this.buttonActivity.Name = "buttonActivity";
			this.buttonActivity.Size = new System.Drawing.Size(93, 31);
			this.buttonActivity.TabIndex = 52;
			this.buttonActivity.Text = "Activité";
			this.buttonActivity.UseVisualStyleBackColor = true;
			this.buttonActivity.Click += new System.EventHandler(this.buttonActivity_Click);
			// 
			// buttonStatus
			// 
			this.buttonStatus.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonStatus.Location = new System.Drawing.Point(633, 15);
			this.buttonStatus.Margin = new System.Windows.Forms.Padding(4);
			this.buttonStatus.Name = "buttonStatus";
			this.buttonStatus.Size = new System.Drawing.Size(77, 31);
			this.buttonStatus.TabIndex = 53;
			this.buttonStatus.Text = "Statut";
			this.buttonStatus.UseVisualStyleBackColor = true;
			this.buttonStatus.Click += new System.EventHandler(this.buttonStatus_Click);
			// 
			// buttonPostal
			// 
			this.buttonPostal.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPostal.Location = new System.Drawing.Point(981, 15);
			this.buttonPostal.Margin = new System.Windows.Forms.Padding(4);
			this.buttonPostal.Name = "buttonPostal";
			this.buttonPostal.Size = new System.Drawing.Size(59, 31);
			this.buttonPostal.TabIndex = 57;
			this.buttonPostal.Text = "CP";
			this.buttonPostal.UseVisualStyleBackColor = true;
			this.buttonPostal.Click += new System.EventHandler(this.buttonPostal_Click);
			// 
			// buttonOther
			// 
			this.buttonOther.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOther.Location = new System.Drawing.Point(1143, 15);
			this.buttonOther.Margin = new System.Windows.Forms.Padding(4);
			this.buttonOther.Name = "buttonOther";
			this.buttonOther.Size = new System.Drawing.Size(101, 31);
			this.buttonOther.TabIndex = 59;
			this.buttonOther.Text = "Partout";
			this.buttonOther.UseVisualStyleBackColor = true;
			this.buttonOther.Click += new System.EventHandler(this.buttonOther_Click);
			// 
			// buttonAction
			// 
			this.buttonAction.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonAction.Location = new System.Drawing.Point(1046, 15);
			this.buttonAction.Margin = new System.Windows.Forms.Padding(4);
			this.buttonAction.Name = "buttonAction";
			this.buttonAction.Size = new System.Drawing.Size(89, 31);
			this.buttonAction.TabIndex = 58;
			this.buttonAction.Text = "Action";
			this.buttonAction.UseVisualStyleBackColor = true;
			this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
			// 
			// buttonMail
			// 
			this.buttonMail.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMail.Location = new System.Drawing.Point(794, 15);
			this.buttonMail.Margin = new System.Windows.Forms.Padding(4);
			this.buttonMail.Name = "buttonMail";
			this.buttonMail.Size = new System.Drawing.Size(99, 31);
			this.buttonMail.TabIndex = 55;
			this.buttonMail.Text = "Mail";
			this.buttonMail.UseVisualStyleBackColor = true;
			this.buttonMail.Click += new System.EventHandler(this.buttonMail_Click);
			// 
			// buttonContact
			// 
			this.buttonContact.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonContact.Location = new System.Drawing.Point(711, 15);
			this.buttonContact.Margin = new System.Windows.Forms.Padding(4);
			this.buttonContact.Name = "buttonContact";
			this.buttonContact.Size = new System.Drawing.Size(80, 31);
			this.buttonContact.TabIndex = 54;
			this.buttonContact.Text = "Contact";
			this.buttonContact.UseVisualStyleBackColor = true;
			this.buttonContact.Click += new System.EventHandler(this.buttonContact_Click);
			// 
			// buttonSociete
			// 
			this.buttonSociete.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSociete.Location = new System.Drawing.Point(199, 15);
			this.buttonSociete.Margin = new System.Windows.Forms.Padding(4);
			this.buttonSociete.Name = "buttonSociete";
			this.buttonSociete.Size = new System.Drawing.Size(113, 31);
			this.buttonSociete.TabIndex = 51;
			this.buttonSociete.Text = "Société";
			this.buttonSociete.UseVisualStyleBackColor = true;
			this.buttonSociete.Click += new System.EventHandler(this.buttonSociete_Click);
			// 
			// UC_Company
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(buttonDetails);
			this.Controls.Add(comboBoxDetails);
			this.Controls.Add(buttonEffectif);
			this.Controls.Add(comboBoxEffectif);
			this.Controls.Add(this.buttonCA);
			this.Controls.Add(this.comboBoxCA);
			this.Controls.Add(this.comboBoxID);
			this.Controls.Add(this.buttonID);
			this.Controls.Add(this.comboBoxCountry);
			this.Controls.Add(this.buttonCountry);
			this.Controls.Add(this.comboBoxGroup);
			this.Controls.Add(this.buttonGroup);
			this.Controls.Add(this.buttonActivity);
			this.Controls.Add(this.comboBoxActivity);
			this.Controls.Add(this.buttonStatus);
			this.Controls.Add(this.comboBoxStatus);
			this.Controls.Add(this.textBoxPostal);
			this.Controls.Add(this.buttonPostal);
			this.Controls.Add(this.buttonOther);
			this.Controls.Add(this.comboBoxOther);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.buttonAction);
			this.Controls.Add(this.comboBoxAction);
			this.Controls.Add(this.buttonMail);
			this.Controls.Add(this.comboBoxMail);
			this.Controls.Add(this.buttonContact);
			this.Controls.Add(this.comboBoxContact);
			this.Controls.Add(this.comboBoxSociete);
			this.Controls.Add(this.buttonSociete);
			this.Controls.Add(this.DGV1);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "UC_Company";
			this.Size = new System.Drawing.Size(1378, 780);
			this.Load += new System.EventHandler(this.UC_Company_Load);
			this.SizeChanged += new System.EventHandler(this.UC_Company_SizeChanged);
			this.panelButtons.ResumeLayout(false);
			this.panelButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGV1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonEffectif;
        private System.Windows.Forms.ComboBox comboBoxEffectif;
		private System.Windows.Forms.Button buttonCA;
		private System.Windows.Forms.ComboBox comboBoxCA;
		private System.Windows.Forms.ComboBox comboBoxID;
		private System.Windows.Forms.Button buttonID;
		private System.Windows.Forms.ComboBox comboBoxCountry;
		private System.Windows.Forms.Button buttonCountry;
		private System.Windows.Forms.ComboBox comboBoxGroup;
		private System.Windows.Forms.Button buttonGroup;
		private System.Windows.Forms.Button buttonActivity;
		private System.Windows.Forms.ComboBox comboBoxActivity;
		private System.Windows.Forms.Button buttonStatus;
		private System.Windows.Forms.ComboBox comboBoxStatus;
		private System.Windows.Forms.TextBox textBoxPostal;
		private System.Windows.Forms.Button buttonPostal;
		private System.Windows.Forms.Button buttonOther;
		private System.Windows.Forms.ComboBox comboBoxOther;
		private System.Windows.Forms.FlowLayoutPanel panelButtons;
		private System.Windows.Forms.Label labelCount;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonToDo;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Button buttonRequest;
		private System.Windows.Forms.Button buttonTools;
		private System.Windows.Forms.Button buttonAction;
		private System.Windows.Forms.ComboBox comboBoxAction;
		private System.Windows.Forms.Button buttonMail;
		private System.Windows.Forms.ComboBox comboBoxMail;
		private System.Windows.Forms.Button buttonContact;
		private System.Windows.Forms.ComboBox comboBoxContact;
		private System.Windows.Forms.ComboBox comboBoxSociete;
		private System.Windows.Forms.Button buttonSociete;
		private System.Windows.Forms.DataGridView DGV1;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.ComboBox comboBoxDetails;
		private System.Windows.Forms.Button buttonDetails;
		private System.Windows.Forms.Button rButtonMailing;
	}
}
