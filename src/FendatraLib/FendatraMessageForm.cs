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
    public class FendatraMessageForm : System.Windows.Forms.Form
    {
        public string GetString2(string prompt, string def) { throw new NotImplementedException(); }
        public string GetString(string prompt, string def) { throw new NotImplementedException(); }
        public void SetColors(Color back, Color button) { }
    }
}
