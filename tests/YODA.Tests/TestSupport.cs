using System;
using System.IO;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YODA.Tests
{
    // Shared set-up of the tests: a MariaDB database of their own (YODA_TEST_DB, default yoda_test)
    // emptied before each test that asks for it, and a working folder of their own.
    public static class TestSupport
    {
        public static string DbName => Environment.GetEnvironmentVariable("YODA_TEST_DB") ?? "yoda_test";

        public static string ConnectionString(string db = null) =>
            $"Database={db ?? DbName};Data Source=127.0.0.1;User Id=yoda;Password=yoda;Port=3306";

        // Creates the database when it is missing and drops every table in it.
        public static void EmptyDatabase(string db = null)
        {
            db ??= DbName;
            using var cn = new MySqlConnection("Data Source=127.0.0.1;User Id=yoda;Password=yoda;Port=3306");
            cn.Open();
            new MySqlCommand($"CREATE DATABASE IF NOT EXISTS `{db}`", cn).ExecuteNonQuery();
            new MySqlCommand($"DROP DATABASE `{db}`", cn).ExecuteNonQuery();
            new MySqlCommand($"CREATE DATABASE `{db}` CHARACTER SET utf8mb4", cn).ExecuteNonQuery();
        }

        // An empty database that every LibSQL of the process uses, as UC_Company sets it at start.
        public static ELMERIA.LibSQL_YODA FreshBase()
        {
            EmptyDatabase();
            var gp = new ELMERIA.LibSQL_YODA();
            gp.SetConnexionString(ConnectionString());
            return gp;
        }

        // A new empty working folder holding TEMP/, made the current directory.
        public static string WorkDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "yoda-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "TEMP"));
            Environment.CurrentDirectory = dir;
            return dir;
        }

        // Runs action on this thread and closes every modal window that it opens (message boxes
        // included) after delayMs, choosing the given dialog result. Returns the titles and texts seen.
        public static System.Collections.Generic.List<string> CloseDialogs(Action action, DialogResult result = DialogResult.OK, int delayMs = 300)
        {
            var seen = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = delayMs };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal) continue;
                    seen.Add(f.Text + "|" + Describe(f));
                    f.DialogResult = result;
                    f.Close();
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        // A press and release of button at the centre of a cell of grid, as the mouse makes them
        // (Mono's grid opens an in-place edit when the cell is already current, whatever its
        // EditMode); handler runs between the two, as the grid calls its double-click handlers.
        public static void ClickCell(DataGridView grid, int column, int row, MouseButtons button = MouseButtons.Left, int clicks = 1, Action<MouseEventArgs> handler = null)
        {
            var cell = grid.GetCellDisplayRectangle(column, row, false);
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var e = new MouseEventArgs(button, clicks, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            typeof(DataGridView).GetMethod("OnMouseDown", flags).Invoke(grid, new object[] { e });
            handler?.Invoke(e);
            typeof(DataGridView).GetMethod("OnMouseUp", flags).Invoke(grid, new object[] { e });
        }

        // A left double-click on a cell of grid: a click, then a second one that runs handler.
        public static void DoubleClickCell(DataGridView grid, int column, int row, Action<MouseEventArgs> handler)
        {
            ClickCell(grid, column, row);
            ClickCell(grid, column, row, MouseButtons.Left, 2, handler);
        }

        static string Describe(Control c)
        {
            string s = "";
            foreach (Control child in c.Controls) s += child.Text + " " + Describe(child);
            return s;
        }
    }
}
