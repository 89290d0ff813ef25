/*
 * Passes the grid and name straight to FendatraLib.FendatraGrid.LoadColWidth3, adding nothing.
 */
using System.Windows.Forms;

namespace SoltiLib
{
    public static class SoltiGrid
    {
        public static void LoadColWidth3(DataGridView dgv, string name)
        {
            FendatraLib.FendatraGrid.LoadColWidth3(dgv, name);
        }
    }
}
