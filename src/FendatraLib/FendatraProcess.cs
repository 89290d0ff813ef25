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
    public static class FendatraProcess
    {
        public static int GetProcID(string name) { throw new NotImplementedException(); }
        public static bool IsAlreadyStarted() { throw new NotImplementedException(); }
        public static void Start(string file, string args) { }
    }
}
