using System;
using System.IO;
using System.Windows.Forms;

namespace YODA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error left to the window (such as Mono's OleDb "not implemented") is shown and the
            // program goes on, as on Windows; Mono would otherwise end the program.
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message);
            Application.Run(new MainForm());
        }
    }

    // The main window: it hosts the company list, takes its title, and hands it the resizing and
    // the closing.
    public class MainForm : Form
    {
        public readonly UC_Company Company;

        public MainForm()
        {
            // Every path of the program is relative to the working folder, and the search
            // histories and grid widths live in its TEMP folder.
            Directory.CreateDirectory("TEMP");
            // The company list was designed for a font of 8x17 pixels (its AutoScaleDimensions): with
            // this one it keeps its designed size, and its 31-pixel search buttons show their captions.
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10.75F);
            Company = new UC_Company();
            // The company list lays itself out for the whole working area of the screen.
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            Company.Dock = DockStyle.Fill;
            Controls.Add(Company);
            Text = Company.Text;
            Resize += (s, e) => Company.RefreshAll(this);
            FormClosing += (s, e) => { Company.MyClose(this); SaveOfTheDay(); };
        }

        // Once a day, at closing: the copy of an Access base (a MariaDB base is the server's to
        // save), and the day recorded in LastBackUp.txt, which also ends the first-run welcome.
        static void SaveOfTheDay()
        {
            int today = DateTime.Now.DayOfYear;
            if (FendatraLib.Persistant2.GetInt(YodaLib.YodaTools.LAST_DAY_FILE) == today) return;
            if (FendatraSQL.LibSQL.GetConnexionType('X') == "Access")
                YodaLib.YodaTools.SauvegardeQuotidienne(SoltiLib.Tools.m_DataSource);
            FendatraLib.Persistant2.Set(YodaLib.YodaTools.LAST_DAY_FILE, today.ToString());
        }
    }
}
