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

namespace SoltiSQL
{
    public static class SqlTools
    {
        public static int ExecuteScript(LibSQL db, string file) { throw new NotImplementedException(); }
    }
}
