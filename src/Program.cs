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
            FendatraLib.GridBinding.Install();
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
            Company = new UC_Company();
            ClientSize = Company.Size;
            Company.Dock = DockStyle.Fill;
            Controls.Add(Company);
            Text = Company.Text;
            Resize += (s, e) => Company.RefreshAll(this);
            FormClosing += (s, e) => Company.MyClose(this);
        }
    }
}
