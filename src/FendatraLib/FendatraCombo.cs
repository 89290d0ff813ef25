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
    public static class FendatraCombo
    {
        public static void LoadComboBox2(ComboBox cb, string file, bool x) { }
        public static void LoadComboBox3(ComboBox cb, string file) { }
        public static void LoadComboBox(ComboBox cb, string file) { }
        public static void SaveComboBox3(ComboBox cb, string file) { }
    }
}
