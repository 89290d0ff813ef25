/*
 * Shows a calendar and a list of appointments taken from the table passed to Set(DataTable). Init
 * runs on Load and on every calendar date change. It bolds each row's column-8 date that falls in
 * the displayed days and lists it with the name from column 1. buttonOpen matches the selected
 * line back to a row by that name suffix. It leaves the outcome in m_Found and m_CompanyName for
 * the caller to read after the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SoltiLib;

namespace YODA
{
    public class F_Agenda : Form
    {
        private Button buttonQuit;
        private MonthCalendar monthCalendar1;
        private ListBox listBox1;
        private Button buttonOpen;
        private IContainer components = null;

        /// <summary>
        /// Read only in the constructor, so changing it after construction does not switch the
        /// tooltips or button texts.
        /// </summary>
        public bool m_French = true;
        System.Windows.Forms.DataGridView m_DGV = null;
        System.Data.DataTable m_Table = null;
        public bool m_Found = false;
        public string m_CompanyName = null;
        public F_Agenda()
        {
            InitializeComponent();

            MessageBox.Show("CHange!");


            ToolTip ToolTip = SoltiDesign.MyToolTip();
            if (m_French)
            {

                ToolTip.SetToolTip(buttonOpen, "Ouvre la fiche correspondante");
                ToolTip.SetToolTip(buttonQuit, "Ferme cette fenêtre");
            }
            else
            {
                ToolTip.SetToolTip(buttonOpen, "Open company form");
                ToolTip.SetToolTip(buttonQuit, "Close this window");
                buttonOpen.Text = "Display company";
                buttonQuit.Text = "Quit";
            }
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void Set(DataGridView DGV)
        {
            m_DGV = DGV;
        }
        public void Set(DataTable table)
        {
            m_Table = table;
        }

        public void Init()
        {
            listBox1.Items.Clear();
            monthCalendar1.RemoveAllBoldedDates();
            // Without a table, the list stays completely empty, without even the "no appointment"
            // line below.
            if (m_Table == null) return;

            m_Found = false;
            foreach (DataRow row in m_Table.Rows)
            {
                DateTime dt = System.Convert.ToDateTime(row[8]);

                // GetDisplayRange(true) covers only fully shown days, and rows whose day lies outside
                // it are skipped; its end is that day at midnight.
                System.Windows.Forms.SelectionRange range = monthCalendar1.GetDisplayRange(true);

                if (dt < range.Start) continue;
                // Comparing dt.Date lets an appointment at 15:00 on the last shown day pass, since
                // its date equals range.End.
                if (dt.Date > range.End) continue;

                monthCalendar1.AddBoldedDate(dt);

                string text = row[1].ToString();

                // For example, "05 mardi  Dupont"; the weekday follows the current culture. The
                // two spaces are what buttonOpen's EndsWith looks for.
                listBox1.Items.Add(dt.ToString("dd dddd") + "  " + text);
            }
            // Repaints once after all bolded dates are added, instead of once per row.
            monthCalendar1.UpdateBoldedDates();

            System.Windows.Forms.SelectionRange range2 = monthCalendar1.GetDisplayRange(true);
            int n = range2.Start.Month;

            // The month name follows the current culture, while the surrounding sentence is in
            // French.
            string mois = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(n);


            // Added only when no row fell inside the displayed range.
            if(listBox1.Items.Count == 0)   listBox1.Items.Add("Aucun rendez-vous en " + mois);
        }

        private void FormAgenda_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
        }

        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            MessageBox.Show("CHange!");
            Init();

        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // The selected item's text, which is empty when nothing is selected.
            string text = listBox1.Text;
 
            MessageBox.Show(text);
            m_CompanyName = null;
            if (!Tools.IsValidString(text))
            {
                MessageBox.Show("Selectionnez une ligne");
                return;
            }

            m_Found = false;
            foreach (DataRow row in m_Table.Rows)
            {
                string name = row[1].ToString();
                // Names shorter than five characters are skipped.
                if(name.Length < 5) continue;

                // The first row whose name ends the selected line wins.
                if (text.EndsWith("  " + name))
                {
                    m_Found = true;
                    m_CompanyName = name;
                    break;
                }
            }
            if(!m_Found)    MessageBox.Show("Introuvable");
            // The form closes whether or not a match was found, so callers must check m_Found
            // before using m_CompanyName.
            Close();
        }

        private void FormAgenda_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonQuit = new System.Windows.Forms.Button();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonQuit
            // 
            this.buttonQuit.Location = new System.Drawing.Point(741, 209);
            this.buttonQuit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(168, 65);
            this.buttonQuit.TabIndex = 0;
            this.buttonQuit.Text = "Quitter";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(27, 28);
            this.monthCalendar1.Margin = new System.Windows.Forms.Padding(14, 14, 14, 14);
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 1;
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // listBox1
            // 
            this.listBox1.ItemHeight = 20;
            this.listBox1.Location = new System.Drawing.Point(386, 28);
            this.listBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(338, 244);
            this.listBox1.TabIndex = 2;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(741, 28);
            this.buttonOpen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(168, 65);
            this.buttonOpen.TabIndex = 3;
            this.buttonOpen.Text = "Ouvrir la fiche";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // FormAgenda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 288);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.buttonQuit);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormAgenda";
            this.Text = "Agenda";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAgenda_FormClosing);
            this.Load += new System.EventHandler(this.FormAgenda_Load);
            this.ResumeLayout(false);
        }
    }
}
