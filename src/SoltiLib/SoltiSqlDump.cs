using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using FendatraSQL;

namespace SoltiLib
{
    public static class SoltiSqlDump
    {
        /// <summary>
        /// Writes the table to table.csv in the current folder: a line of column names, then one
        /// line per row; sep1 separates the values and sep2 ends each line. Returns 0, or the
        /// loading error (shown here) or 1 when the file cannot be written.
        /// </summary>
        public static int CopyTableToCsv(string conn, string table, string sep1, string sep2)
        {
            LibSQL Db = new LibSQL();
            Db.SetConnexionString(conn);
            DataTable Table = new DataTable();
            int rc = Db.LoadTable("SELECT * FROM " + table, Table);
            if (rc != 0)
            {
                Db.Error(rc);
                return rc;
            }
            try
            {
                StreamWriter SW = new StreamWriter(table + ".csv", false, Encoding.UTF8);
                List<string> Cells = new List<string>();
                foreach (DataColumn Col in Table.Columns)
                    Cells.Add(Col.ColumnName);
                SW.WriteLine(string.Join(sep1, Cells) + sep2);
                foreach (DataRow Row in Table.Rows)
                {
                    Cells.Clear();
                    foreach (object V in Row.ItemArray)
                        Cells.Add((V is DateTime) ? ((DateTime)V).ToShortDateString() : Convert.ToString(V).Replace(sep1, ",").Replace("\r\n", " ").Replace("\n", " "));
                    SW.WriteLine(string.Join(sep1, Cells) + sep2);
                }
                SW.Close();
            }
            catch (Exception e)
            {
                Local.MsgBox("Erreur à l'écriture de ", "Cannot write ", table + ".csv\r\n" + e.Message);
                return 1;
            }
            return 0;
        }
    }
}
