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
    public class CSession
    {
        public int GetIntValue(string section, string key, int def) { throw new NotImplementedException(); }
        public string GetValue(string section, string key, string def = null) { throw new NotImplementedException(); }
        public int Open(string file) { throw new NotImplementedException(); }
        public void Save() { }
        public void Set(string section, string key, string value) { }
        public bool GetBoolValue(string section, string key, int def) { throw new NotImplementedException(); }
        public int Open3(string file) { throw new NotImplementedException(); }
    }
}
