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
    public class Local
    {
        protected Local() { }
        public static bool IsFrench() { throw new NotImplementedException(); }
        public static string Msg(string fr, string en) { throw new NotImplementedException(); }
        public static void MsgBox(string fr, string en = null, string extra = null) { }
        public static bool MyQuestion(IWin32Window owner, string text, bool def = false) { throw new NotImplementedException(); }
        public static bool MyQuestion(IWin32Window owner, string fr, string en, bool def = false) { throw new NotImplementedException(); }
        public static void Popup(IWin32Window owner, string text) { }
        public static void SetLocal() { }
        public static string Text(int id) { throw new NotImplementedException(); }
    }
}
