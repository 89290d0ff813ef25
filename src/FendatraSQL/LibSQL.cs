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

namespace FendatraSQL
{
    public class LibSQL
    {
        public void Close() { }
        public string CreateTableBegin(char b) { throw new NotImplementedException(); }
        public int Delete(string table, uint id) { throw new NotImplementedException(); }
        public int DropTable(string table) { throw new NotImplementedException(); }
        public void Error(int err = 0) { }
        public string ErrorMsg;
        public List<object> ExecReadLine(string req) { throw new NotImplementedException(); }
        public List<string> ExecReadStringColumn(string req) { throw new NotImplementedException(); }
        public List<object> ExecuteReader(string req) { throw new NotImplementedException(); }
        public int ExecuteReader(string req, object[] data, int max) { throw new NotImplementedException(); }
        public void FillComboBox2(ComboBox cb, string req, bool x) { }
        public bool GetConnexionMySQL() { throw new NotImplementedException(); }
        public string GetConnexionString() { throw new NotImplementedException(); }
        public static string GetConnexionType(char b) { throw new NotImplementedException(); }
        public int GetCount(string table) { throw new NotImplementedException(); }
        public object[] GetFromLabel(string table, string value, string col) { throw new NotImplementedException(); }
        public object[] GetFromLabelInt(string table, int value, string col) { throw new NotImplementedException(); }
        public int GetMaxID(string table) { throw new NotImplementedException(); }
        public List<int> GetMyIntList(string req) { throw new NotImplementedException(); }
        public List<string> GetMyList(string req) { throw new NotImplementedException(); }
        public List<string> GetMyStringList(string req) { throw new NotImplementedException(); }
        public object GetValue(string req, bool verbose) { throw new NotImplementedException(); }
        public int LoadTable1(string req, DataTable t) { throw new NotImplementedException(); }
        public int LoadTable1(string req, BindingSource bs) { throw new NotImplementedException(); }
        public int LoadTable(string req, DataTable t) { throw new NotImplementedException(); }
        public int NonQuery(string req) { throw new NotImplementedException(); }
        public int NonQueryB(string req) { throw new NotImplementedException(); }
        public int Open(string caller = null) { throw new NotImplementedException(); }
        public void SetConnexionString(string s) { }
        public void UpdateTable1(string req, DataTable t) { }
    }
}
