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
    public class FendatraSelectForm : System.Windows.Forms.Form
    {
        public int GetResult() { throw new NotImplementedException(); }
        public void Set(string[] items) { }
        public void SetColors(Form f) { }
        public void SetRadio() { }
    }
}
