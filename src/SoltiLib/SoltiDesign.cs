using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FendatraLib;

namespace SoltiLib
{
    public static class SoltiDesign
    {
        public enum APPEARANCE
        {
            BTMCOLOR = 0,
        }

        public static ToolTip MyToolTip()
        {
            return FendatraDesign.MyToolTip();
        }

        public static void ChangeAppearance(Form f, Color window, Color button, SoltiDesign.APPEARANCE mode)
        {
            FendatraDesign.ChangeAppearance(f, window, button, (int)mode);
        }

        /// <summary>
        /// Colour written in hex as in GSM.ini ("0xRRGGBB", "RRGGBB" or "#RRGGBB"). An empty
        /// value, one that is not hex or 0 (what CConfigYODA reads when the key is missing) gives
        /// Color.Empty: ChangeAppearance then leaves the colours the form was designed with.
        /// </summary>
        public static Color GetColorFromString(string s)
        {
            int rgb = 0;
            if (s != null)
            {
                s = s.Trim();
                if (s.StartsWith("0x") || s.StartsWith("0X")) s = s.Substring(2);
                else if (s.StartsWith("#")) s = s.Substring(1);
                int.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb);
            }
            if (rgb == 0) return Color.Empty;
            return Color.FromArgb(255, Color.FromArgb(rgb));
        }
    }
}
