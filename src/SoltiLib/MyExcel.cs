using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using ELMERIA;
using YodaLib;
using FendatraSQL;

namespace SoltiLib
{
    public class MyExcel
    {
        public string ConnectExcel(string file) { throw new NotImplementedException(); }
        public int Import(string file, string sheet, BindingSource bs) { throw new NotImplementedException(); }
        public int UpdateExcel(OleDbConnection conn, string drop, string create, string update, string parmTypes, DataTable table) { throw new NotImplementedException(); }
    }
}
