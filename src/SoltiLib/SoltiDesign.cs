using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ELMERIA;
using YodaLib;
using FendatraSQL;

namespace SoltiLib
{
    public static class SoltiDesign
    {
        public static void ChangeAppearance(Form f, Color window, Color button, SoltiDesign.APPEARANCE mode) { }
        public static Color GetColorFromString(string s) { throw new NotImplementedException(); }
        public static ToolTip MyToolTip() { throw new NotImplementedException(); }
        public enum APPEARANCE
        {
            BTMCOLOR,
        }
    }
}
