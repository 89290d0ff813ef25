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
    public static class Persistant2
    {
        public static string Get(string file) { throw new NotImplementedException(); }
        public static bool GetBool(string file) { throw new NotImplementedException(); }
        public static int GetInt(string file) { throw new NotImplementedException(); }
        public static void Set(string file, string value) { }
        public static void SetBool(string file, bool value) { }
    }
}
