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
    public static class SoltiBackup
    {
        public static int SauvegardeAlways(string file) { throw new NotImplementedException(); }
    }
}
