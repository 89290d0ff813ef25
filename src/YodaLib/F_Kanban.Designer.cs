namespace YodaLib
{
  partial class F_Kanban
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Kanban));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.DGV1 = new System.Windows.Forms.DataGridView();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonQuit = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonNewTask = new System.Windows.Forms.Button();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.comboBoxID = new System.Windows.Forms.ComboBox();
            this.comboBoxClient = new System.Windows.Forms.ComboBox();
            this.comboBoxTache = new System.Windows.Forms.ComboBox();
            this.comboBoxStatut = new System.Windows.Forms.ComboBox();
            this.comboBoxDev = new System.Windows.Forms.ComboBox();
            this.buttonDev = new System.Windows.Forms.Button();
            this.buttonStatut = new System.Windows.Forms.Button();
            this.buttonTache = new System.Windows.Forms.Button();
            this.buttonClient = new System.Windows.Forms.Button();
            this.buttonID = new System.Windows.Forms.Button();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.radioButtonActive = new System.Windows.Forms.RadioButton();
            this.radioButtonArchives = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.DGV1)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Image")));
            this.buttonEdit.Location = new System.Drawing.Point(24, 171);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(140, 50);
            this.buttonEdit.TabIndex = 7;
            this.buttonEdit.Text = "Société";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.Location = new System.Drawing.Point(24, 285);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(140, 50);
            this.buttonDelete.TabIndex = 9;
            this.buttonDelete.Text = "Supprimer";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // DGV1
            // 
            this.DGV1.AllowUserToAddRows = false;
            this.DGV1.AllowUserToDeleteRows = false;
            this.DGV1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV1.Location = new System.Drawing.Point(14, 80);
            this.DGV1.Name = "DGV1";
            this.DGV1.ReadOnly = true;
            this.DGV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV1.Size = new System.Drawing.Size(866, 519);
            this.DGV1.TabIndex = 10;
            this.DGV1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV1_CellDoubleClick);
            this.DGV1.Sorted += new System.EventHandler(this.DGV1_Sorted);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpdate.Image")));
            this.buttonUpdate.Location = new System.Drawing.Point(24, 57);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(140, 50);
            this.buttonUpdate.TabIndex = 11;
            this.buttonUpdate.Text = "Modifier";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
            this.buttonRefresh.Location = new System.Drawing.Point(24, 0);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(140, 50);
            this.buttonRefresh.TabIndex = 12;
            this.buttonRefresh.Text = "Rafraichir";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonQuit);
            this.panelButtons.Controls.Add(this.buttonExport);
            this.panelButtons.Controls.Add(this.buttonNewTask);
            this.panelButtons.Controls.Add(this.buttonDelete);
            this.panelButtons.Controls.Add(this.buttonUpdate);
            this.panelButtons.Controls.Add(this.buttonEdit);
            this.panelButtons.Controls.Add(this.buttonRefresh);
            this.panelButtons.Location = new System.Drawing.Point(886, 80);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(173, 519);
            this.panelButtons.TabIndex = 13;
            // 
            // buttonQuit
            // 
            this.buttonQuit.Image = ((System.Drawing.Image)(resources.GetObject("buttonQuit.Image")));
            this.buttonQuit.Location = new System.Drawing.Point(24, 453);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(140, 50);
            this.buttonQuit.TabIndex = 84;
            this.buttonQuit.Text = "Quitter";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Image = ((System.Drawing.Image)(resources.GetObject("buttonExport.Image")));
            this.buttonExport.Location = new System.Drawing.Point(24, 228);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(140, 50);
            this.buttonExport.TabIndex = 14;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click_1);
            // 
            // buttonNewTask
            // 
            this.buttonNewTask.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewTask.Image")));
            this.buttonNewTask.Location = new System.Drawing.Point(24, 114);
            this.buttonNewTask.Name = "buttonNewTask";
            this.buttonNewTask.Size = new System.Drawing.Size(140, 50);
            this.buttonNewTask.TabIndex = 13;
            this.buttonNewTask.Text = "Nouveau";
            this.buttonNewTask.UseVisualStyleBackColor = true;
            this.buttonNewTask.Click += new System.EventHandler(this.buttonNewTask_Click);
            // 
            // comboBoxID
            // 
            this.comboBoxID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxID.Location = new System.Drawing.Point(14, 49);
            this.comboBoxID.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxID.Name = "comboBoxID";
            this.comboBoxID.Size = new System.Drawing.Size(55, 24);
            this.comboBoxID.TabIndex = 75;
            this.comboBoxID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxID_KeyPress);
            // 
            // comboBoxClient
            // 
            this.comboBoxClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxClient.Location = new System.Drawing.Point(90, 49);
            this.comboBoxClient.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxClient.Name = "comboBoxClient";
            this.comboBoxClient.Size = new System.Drawing.Size(89, 24);
            this.comboBoxClient.TabIndex = 77;
            this.comboBoxClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxClient_KeyPress);
            // 
            // comboBoxTache
            // 
            this.comboBoxTache.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTache.Location = new System.Drawing.Point(224, 49);
            this.comboBoxTache.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTache.Name = "comboBoxTache";
            this.comboBoxTache.Size = new System.Drawing.Size(88, 24);
            this.comboBoxTache.TabIndex = 79;
            this.comboBoxTache.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxTache_KeyPress);
            // 
            // comboBoxStatut
            // 
            this.comboBoxStatut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxStatut.Location = new System.Drawing.Point(369, 49);
            this.comboBoxStatut.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxStatut.Name = "comboBoxStatut";
            this.comboBoxStatut.Size = new System.Drawing.Size(87, 24);
            this.comboBoxStatut.TabIndex = 81;
            this.comboBoxStatut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxStatut_KeyPress);
            // 
            // comboBoxDev
            // 
            this.comboBoxDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDev.Location = new System.Drawing.Point(532, 49);
            this.comboBoxDev.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxDev.Name = "comboBoxDev";
            this.comboBoxDev.Size = new System.Drawing.Size(109, 24);
            this.comboBoxDev.TabIndex = 83;
            this.comboBoxDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxDev_KeyPress);
            // 
            // buttonDev
            // 
            this.buttonDev.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDev.Location = new System.Drawing.Point(531, 13);
            this.buttonDev.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDev.Name = "buttonDev";
            this.buttonDev.Size = new System.Drawing.Size(110, 31);
            this.buttonDev.TabIndex = 82;
            this.buttonDev.Text = "Developpeur";
            this.buttonDev.UseVisualStyleBackColor = true;
            this.buttonDev.Click += new System.EventHandler(this.buttonDev_Click);
            // 
            // buttonStatut
            // 
            this.buttonStatut.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStatut.Location = new System.Drawing.Point(369, 13);
            this.buttonStatut.Margin = new System.Windows.Forms.Padding(4);
            this.buttonStatut.Name = "buttonStatut";
            this.buttonStatut.Size = new System.Drawing.Size(87, 31);
            this.buttonStatut.TabIndex = 80;
            this.buttonStatut.Text = "Statut";
            this.buttonStatut.UseVisualStyleBackColor = true;
            this.buttonStatut.Click += new System.EventHandler(this.buttonStatut_Click);
            // 
            // buttonTache
            // 
            this.buttonTache.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTache.Location = new System.Drawing.Point(224, 13);
            this.buttonTache.Margin = new System.Windows.Forms.Padding(4);
            this.buttonTache.Name = "buttonTache";
            this.buttonTache.Size = new System.Drawing.Size(88, 31);
            this.buttonTache.TabIndex = 78;
            this.buttonTache.Text = "Tâche";
            this.buttonTache.UseVisualStyleBackColor = true;
            this.buttonTache.Click += new System.EventHandler(this.buttonTache_Click);
            // 
            // buttonClient
            // 
            this.buttonClient.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClient.Location = new System.Drawing.Point(89, 13);
            this.buttonClient.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClient.Name = "buttonClient";
            this.buttonClient.Size = new System.Drawing.Size(90, 31);
            this.buttonClient.TabIndex = 76;
            this.buttonClient.Text = "Client";
            this.buttonClient.UseVisualStyleBackColor = true;
            this.buttonClient.Click += new System.EventHandler(this.buttonClient_Click);
            // 
            // buttonID
            // 
            this.buttonID.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonID.Location = new System.Drawing.Point(13, 13);
            this.buttonID.Margin = new System.Windows.Forms.Padding(4);
            this.buttonID.Name = "buttonID";
            this.buttonID.Size = new System.Drawing.Size(56, 31);
            this.buttonID.TabIndex = 74;
            this.buttonID.Text = "ID";
            this.buttonID.UseVisualStyleBackColor = true;
            this.buttonID.Click += new System.EventHandler(this.buttonID_Click);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(705, 12);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(47, 17);
            this.radioButtonAll.TabIndex = 84;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "Tout";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            // 
            // radioButtonActive
            // 
            this.radioButtonActive.AutoSize = true;
            this.radioButtonActive.Location = new System.Drawing.Point(705, 35);
            this.radioButtonActive.Name = "radioButtonActive";
            this.radioButtonActive.Size = new System.Drawing.Size(46, 17);
            this.radioButtonActive.TabIndex = 85;
            this.radioButtonActive.TabStop = true;
            this.radioButtonActive.Text = "Actif";
            this.radioButtonActive.UseVisualStyleBackColor = true;
            // 
            // radioButtonArchives
            // 
            this.radioButtonArchives.AutoSize = true;
            this.radioButtonArchives.Location = new System.Drawing.Point(705, 58);
            this.radioButtonArchives.Name = "radioButtonArchives";
            this.radioButtonArchives.Size = new System.Drawing.Size(66, 17);
            this.radioButtonArchives.TabIndex = 86;
            this.radioButtonArchives.TabStop = true;
            this.radioButtonArchives.Text = "Archives";
            this.radioButtonArchives.UseVisualStyleBackColor = true;
            // 
            // F_Kanban
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1069, 599);
            this.ControlBox = false;
            this.Controls.Add(this.radioButtonArchives);
            this.Controls.Add(this.radioButtonActive);
            this.Controls.Add(this.radioButtonAll);
            this.Controls.Add(this.comboBoxDev);
            this.Controls.Add(this.buttonDev);
            this.Controls.Add(this.comboBoxStatut);
            this.Controls.Add(this.buttonStatut);
            this.Controls.Add(this.comboBoxTache);
            this.Controls.Add(this.buttonTache);
            this.Controls.Add(this.comboBoxClient);
            this.Controls.Add(this.buttonClient);
            this.Controls.Add(this.comboBoxID);
            this.Controls.Add(this.buttonID);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.DGV1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "F_Kanban";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kanban";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Kanban_FormClosing);
            this.Load += new System.EventHandler(this.F_Kanban_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV1)).EndInit();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
        private System.Windows.Forms.Button                 buttonEdit;
        private System.Windows.Forms.Button                 buttonDelete;
        private System.Windows.Forms.DataGridView           DGV1;
        private System.Windows.Forms.Button                 buttonUpdate;
        private System.Windows.Forms.Button                 buttonRefresh;
        private System.Windows.Forms.BindingSource          bindingSource1;
        private System.Windows.Forms.Panel                  panelButtons;
        private System.Windows.Forms.Button                 buttonNewTask;
        private System.Windows.Forms.ComboBox               comboBoxID;
        private System.Windows.Forms.Button                 buttonID;
        private System.Windows.Forms.ComboBox               comboBoxClient;
        private System.Windows.Forms.Button                 buttonClient;
        private System.Windows.Forms.ComboBox               comboBoxTache;
        private System.Windows.Forms.Button                 buttonTache;
        private System.Windows.Forms.Button                 buttonStatut;
        private System.Windows.Forms.ComboBox               comboBoxStatut;
        private System.Windows.Forms.ComboBox               comboBoxDev;
        private System.Windows.Forms.Button                 buttonDev;
        private System.Windows.Forms.Button                 buttonExport;
        private System.Windows.Forms.Button                 buttonQuit;
        private System.Windows.Forms.RadioButton            radioButtonAll;
        private System.Windows.Forms.RadioButton            radioButtonActive;
        private System.Windows.Forms.RadioButton            radioButtonArchives;
  }
}
