using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace SoltiLib
{
    /// <summary>
    /// Excel workbooks through the OLEDB providers (ACE for .xlsx, Jet for .xls): a sheet read
    /// into a grid's binding source, a sheet written from a DataTable. Codes: 0 = OK, 1 = error,
    /// m_ErrorMsg says which.
    /// </summary>
    public class MyExcel
    {
        public string m_ErrorMsg = "";

        public string ConnectExcel(string file)
        {
            if (Path.GetExtension(file ?? "").ToLower() == ".xls")
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Extended Properties=\"Excel 8.0;HDR=YES\"";
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file + ";Extended Properties=\"Excel 12.0 Xml;HDR=YES\"";
        }

        /// <summary>
        /// Loads the sheet into a new DataTable given to bs, its rows left as new rows, which an
        /// adapter's Update inserts.
        /// </summary>
        public int Import(string file, string sheet, BindingSource bs)
        {
            try
            {
                DataTable Table = new DataTable(sheet);
                using (OleDbConnection Conn = new OleDbConnection(ConnectExcel(file)))
                using (OleDbDataAdapter Adapter = new OleDbDataAdapter("SELECT * FROM [" + sheet + "$]", Conn) { AcceptChangesDuringFill = false })
                    Adapter.Fill(Table);
                bs.DataSource = Table;
                return 0;
            }
            catch (Exception e)
            {
                m_ErrorMsg = e.Message;
                return 1;
            }
        }

        /// <summary>
        /// Drops the sheet table (a missing one is no error), creates it, then inserts every row
        /// of table. update is the INSERT up to "values (": one parameter is added per letter of
        /// parmTypes (i = integer, S = text, d = date), taking the row's values in column order.
        /// </summary>
        public int UpdateExcel(OleDbConnection conn, string drop, string create, string update, string parmTypes, DataTable table)
        {
            try
            {
                conn.Open();
                try
                {
                    new OleDbCommand(drop, conn).ExecuteNonQuery();
                }
                catch (OleDbException)
                {
                }
                new OleDbCommand(create, conn).ExecuteNonQuery();
                string Insert = update + string.Join(", ", new string[parmTypes.Length].Select(s => "?")) + ")";
                foreach (DataRow Row in table.Rows)
                {
                    OleDbCommand Cmd = new OleDbCommand(Insert, conn);
                    for (int i = 0; i < parmTypes.Length; i++)
                    {
                        object V = (i < table.Columns.Count) ? Row[i] : DBNull.Value;
                        switch (parmTypes[i])
                        {
                            case 'i': Cmd.Parameters.Add("p" + i, OleDbType.Integer).Value = V; break;
                            case 'd': Cmd.Parameters.Add("p" + i, OleDbType.Date).Value = V; break;
                            default: Cmd.Parameters.Add("p" + i, OleDbType.VarWChar).Value = (V == DBNull.Value) ? "" : Convert.ToString(V); break;
                        }
                    }
                    Cmd.ExecuteNonQuery();
                }
                conn.Close();
                return 0;
            }
            catch (Exception e)
            {
                m_ErrorMsg = e.Message;
                conn.Close();
                Local.MsgBox("Erreur Excel ", "Excel error ", e.Message);
                return 1;
            }
        }
    }
}
