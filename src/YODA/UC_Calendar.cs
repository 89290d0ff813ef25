/*
 * Shows appointment rows from a DataTable on a month calendar and in a sorted list of "date, tab,
 * name" lines. Init takes the date from column 8 and the name from column 1, or from column 2 in
 * group mode. It keeps rows that fall in the calendar's displayed range and, in future-only mode,
 * rows not before now. The table must be given through Set(DataTable) before Init shows anything.
 * Month navigation and the future-only toggle both re-run Init. The open button maps the selected
 * line back to a row, sets m_Found and m_CompanyName, then runs the callback registered with
 * SetCallBack.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ELMERIA;
using YodaLib;
using FendatraLib;

namespace YODA
{
    public partial class UC_Calendar : UserControl
    {
        public delegate void MyDelegate();

        /// <summary>
        /// The stored callback runs at the end of buttonOpen_Click, so the host can read m_Found
        /// and m_CompanyName inside it.
        /// </summary>
        public void SetCallBack(MyDelegate Proc) { m_Close = Proc; }


        public bool m_French = true;

        private DataGridView m_DGV = null;
        private DataTable m_Table = null;

        private LibSQL_YODA m_GP = new LibSQL_YODA();
        private MyDelegate m_Close = null;

        /// <summary>
        /// Flipped by buttonReset_Click; while true, Init drops rows dated before the current
        /// moment.
        /// </summary>
        private bool m_FutureOnly = false;
        public Boolean m_Found = false;
        public string m_CompanyName = null;
        public UC_Calendar()
        {
            InitializeComponent();

            ToolTip MyToolTip = FendatraDesign.MyToolTip();
            if (m_French) MyToolTip.SetToolTip(buttonOpen, "Ouvre la fiche correspondante");
            else
            {
                MyToolTip.SetToolTip(buttonOpen, "Open company form");
                buttonOpen.Text = "Display company";
            }
            m_GP.SetYodaConnection(null);
        }
        public void Set(DataGridView DGV) { m_DGV = DGV; }

        public void Set(DataTable table) { m_Table = table; }

        /// <summary>
        /// Uses the current culture: abbreviated month, two-digit day, then full weekday name.
        /// </summary>
        private string MyDateString(DateTime Dt)
        {
            return Dt.ToString("MMM dd dddd");
        }
        public void Init()
        {
            // Clearing happens before the null check, so with no table the list and the bolded
            // dates are left empty.
            listBox1.Items.Clear();
            monthCalendar1.RemoveAllBoldedDates();
            if (m_Table == null) return;
            m_Found = false;
            DateTime DtNow = DateTime.Now;
            bool first = true;

            foreach (DataRow Ldt in m_Table.Rows)
            {
                DateTime Dt = DateTime.Now;
                object Obj = Ldt[8];
                // On a bad value a message is shown and Dt stays at DateTime.Now, so the row is
                // still filtered and listed as if dated now.
                try { Dt = Convert.ToDateTime(Obj); }
                catch { MessageBox.Show("Date incorrecte : " + Obj.ToString() + " société " + Ldt[1].ToString()); }

                SelectionRange sel = monthCalendar1.GetDisplayRange(true);

                if (Dt < sel.Start) continue;
                if (m_FutureOnly && Dt < DtNow) continue;
                // The end is compared by date only because the range end is the last day at
                // midnight, so appointments later that day still pass.
                if (Dt.Date > sel.End) continue;

                monthCalendar1.AddBoldedDate(Dt);

                string R = Ldt[1].ToString();
                if (CConfigYODA.Groupe) R = Ldt[2].ToString();

                string D = MyDateString(Dt);
                // Dates shorter than ten characters get five extra spaces before the tab.
                if (D.Length < 10) D += "     ";
                D += "\t" + R;
                // The today marker is added once, before the first row at or after now. Because
                // the list box is sorted, its final position follows text order, not insertion
                // order.
                if (first && Dt >= DateTime.Now)
                {
                    listBox1.Items.Add(MyDateString(DateTime.Now) + " --------------------------------");
                    first = false;
                }
                listBox1.Items.Add(D);
            }
            // Repaints the calendar once, after all bolded dates have been added.
            monthCalendar1.UpdateBoldedDates();

            SelectionRange myRange = monthCalendar1.GetDisplayRange(true);
            int monthNumber = myRange.Start.Month;
            string monthName = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(monthNumber);


            // When no row passes the filters, one placeholder line names the month at the start of
            // the displayed range.
            if (listBox1.Items.Count == 0)
            {
                if (m_FutureOnly) listBox1.Items.Add("Aucun rendez-vous futur en " + monthName);
                else listBox1.Items.Add("Aucun rendez-vous en " + monthName);
            }

        }

        private void FormAgenda_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
         }

        /// <summary>
        /// Finds the first company whose name (column 2 in group mode, else column 1) ends the
        /// selected line. Names of four characters or fewer are skipped. The host callback runs
        /// whether or not a match was found.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            string Ligne = listBox1.Text;
            if (!Tools.IsValidString(Ligne))
            {
                MessageBox.Show("Selectionnez une ligne");
                return;
            }
            m_Found = false;
            m_CompanyName = null;
            foreach (DataRow Ldt in m_Table.Rows)
            {
                string R = Ldt[1].ToString();
                if (CConfigYODA.Groupe) R = Ldt[2].ToString();

                // The tab prefix ties the match to the name part that Init writes after the tab.
                if (R.Length > 4 && Ligne.EndsWith("\t" + R))
                {
                    m_Found = true;
                    m_CompanyName = R;
                    break;
                }
            }

            if (!m_Found) MessageBox.Show("Introuvable");

            if (m_Close != null) m_Close();

        }

        /// <summary>
        /// This event also fires when the user pages to another month, so the list is rebuilt for
        /// the newly displayed range.
        /// </summary>
        private void monthCalendar1_DateChanged_1(object sender, DateRangeEventArgs e)
        {
            Init();
        }

        private void monthCalendar1_DateSelected_1(object sender, DateRangeEventArgs e)
        {
        }

        private void buttonReset_Click(object sender, EventArgs e) //Futurs RV
        {
            // The button text shows the mode the next click switches to, not the current one.
            m_FutureOnly = !m_FutureOnly;
            if (m_FutureOnly) buttonReset.Text = "Tous les RV";
            else buttonReset.Text = "Futurs RV";
            Init();
        }
    }
}
