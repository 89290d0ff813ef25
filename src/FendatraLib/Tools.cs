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
    public class Tools
    {
        protected Tools() { }
        public static int AppendTextToList(string text, ListBox lb) { throw new NotImplementedException(); }
        public static bool ControlKeyPressed() { throw new NotImplementedException(); }
        public static string ConvertToCleanHTML(string s) { throw new NotImplementedException(); }
        public static decimal ConvToDecimal(object o) { throw new NotImplementedException(); }
        public static double ConvToDouble(object o) { throw new NotImplementedException(); }
        public static int ConvToInt(object o) { throw new NotImplementedException(); }
        public static string ConvToString(object o) { throw new NotImplementedException(); }
        public static string CutString(string s, int max) { throw new NotImplementedException(); }
        public static string DateSharpToSQL(DateTime d) { throw new NotImplementedException(); }
        public static string DecimalToSQL(decimal d) { throw new NotImplementedException(); }
        public static string FilterSQL(string s) { throw new NotImplementedException(); }
        public static bool IsValidString2(string s) { throw new NotImplementedException(); }
        public static bool IsValidString(string s) { throw new NotImplementedException(); }
        public static void Launcher(string file, bool x) { }
        public static void Launcher(string file, string args) { }
        public static void SaveComboBox(ComboBox cb, string file) { }
        public static void UpdateCombo(ComboBox cb) { }
        public static DateTime ConvToDate(string s) { throw new NotImplementedException(); }
        public static decimal ConvToDecimal2(string s) { throw new NotImplementedException(); }
        public static bool IsNum(string s) { throw new NotImplementedException(); }
        public static bool IsValidList<T>(List<T> l) { throw new NotImplementedException(); }
        public static string m_DataSource;
        public static string Reverse(string s) { throw new NotImplementedException(); }
        public static string StringSQL(string s) { throw new NotImplementedException(); }
    }
}
