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
    public class SoltiSelectForm : System.Windows.Forms.Form
    {
        public int GetResult() { throw new NotImplementedException(); }
        public string GetString() { throw new NotImplementedException(); }
        public string m_DefaultSelection;
        public void Set(List<string> items) { }
        public void SetRadio() { }
    }
}
