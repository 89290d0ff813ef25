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
    public static class SafeRead
    {
        public static DateTime DateTime(object o) { throw new NotImplementedException(); }
        public static int Int(object o) { throw new NotImplementedException(); }
        public static string String(object o) { throw new NotImplementedException(); }
        public static string StringSQL(object o) { throw new NotImplementedException(); }
    }
}
