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
    public class Persistant
    {
        protected Persistant() { }
        public static string GetAll(string file) { throw new NotImplementedException(); }
        public static void Set(string file, string value) { }
    }
}
