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

namespace YODA
{
    public class F_FTP : System.Windows.Forms.Form
    {
        public void Set(string file, string url, string login, string pass) { }
    }
}
