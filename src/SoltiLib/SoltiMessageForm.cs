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
    public class SoltiMessageForm : System.Windows.Forms.Form
    {
        public string GetString2(string prompt, string def) { throw new NotImplementedException(); }
        public string GetString(string prompt, string def) { throw new NotImplementedException(); }
        public Tuple<string, string> GetStringTupple(string p1, string d1, string p2, string d2) { throw new NotImplementedException(); }
        public void SetTitle(string t) { }
        public void ShowCancelButton(string text) { }
    }
}
