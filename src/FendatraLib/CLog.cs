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
    public class CLog
    {
        protected CLog() { }
        public static void MyLog(string text, string file, bool append) { }
        public static void Trace(string msg) { }
    }
}
