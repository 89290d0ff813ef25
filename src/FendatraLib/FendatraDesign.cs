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

namespace FendatraLib
{
    public static class FendatraDesign
    {
        public static void ChangeAppearance(Form f, Color window, Color button, int mode) { }
        public static ToolTip MyToolTip() { throw new NotImplementedException(); }
    }
}
