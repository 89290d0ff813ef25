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
    public class SafeCopy
    {
        protected SafeCopy() { }
        public static void Int(ref int dst, object src) { }
        public static void String2(ref string dst, object src) { }
        public static void String(ref string dst, object src) { }
        public static void DateTime(ref DateTime dst, string src) { }
    }
}
