using System.Drawing;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// Look of the forms: tooltips and colours.
    /// </summary>
    public static class FendatraDesign
    {
        /// <summary>
        /// A tooltip that shows quickly and stays long enough to be read.
        /// </summary>
        public static ToolTip MyToolTip()
        {
            return new ToolTip
            {
                AutoPopDelay = 10000,
                InitialDelay = 500,
                ReshowDelay = 200,
                ShowAlways = true,
            };
        }

        /// <summary>
        /// Gives f the window colour and every button of f (inside panels, tabs... too) the button
        /// colour. mode 0 (SoltiDesign.APPEARANCE.BTMCOLOR) is the only mode. An empty colour
        /// changes nothing.
        /// </summary>
        public static void ChangeAppearance(Form f, Color window, Color button, int mode)
        {
            if (!window.IsEmpty) f.BackColor = window;
            if (!button.IsEmpty) ColorButtons(f, button);
            GridBinding.Watch(f);
        }

        static void ColorButtons(Control parent, Color button)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button) c.BackColor = button;
                ColorButtons(c, button);
            }
        }
    }
}
