using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;
using MySqlConnector;

namespace FendatraSQL
{
    /// <summary>
    /// Access to the data base: Access (OLEDB) when the connection string names a Provider,
    /// MySQL/MariaDB otherwise. 'X' is the main base, shared by every instance unless one sets
    /// its own string; 'B' is the second base, target of the MySQL export.
    /// Int results are error codes: 0 = OK, 1 = cannot open, 2 = request failed (ErrorMsg holds the text).
    /// Every request opens and closes the connection by itself when it is closed.
    /// </summary>
    public class LibSQL
    {
        static string m_MainConnection;     // X, shared by the whole process
        static string m_ConnectionB;        // B
        string m_Connection;                // this instance's own X, if set
        DbConnection m_Conn;
        string m_ConnString;                // the string m_Conn was made with
        DbDataAdapter m_Adapter1;           // slot 1 : kept for UpdateTable1
        string m_Select1;

        public string ErrorMsg;

        //---------------------------- CONNECTION
        public void SetConnexionString(string s)
        {
            m_Connection = s;
            if (string.IsNullOrEmpty(m_MainConnection))
            {
                m_MainConnection = s;
                try
                {
                    DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = s };
                    FendatraLib.Tools.m_DataSource = b.ContainsKey("Data Source") ? b["Data Source"].ToString() : null;
                }
                catch (ArgumentException) { FendatraLib.Tools.m_DataSource = null; }
            }
        }

        public static void SetConnexionStringB(string s) { m_ConnectionB = s; }

        public string GetConnexionString()
        {
            return string.IsNullOrEmpty(m_Connection) ? m_MainConnection : m_Connection;
        }

        static bool IsAccess(string s)
        {
            return s != null && s.IndexOf("Provider=", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static string GetConnexionType(char b)
        {
            string s = (b == 'B') ? m_ConnectionB : m_MainConnection;
            if (string.IsNullOrEmpty(s)) return null;
            return IsAccess(s) ? "Access" : "MySQL";
        }

        public bool GetConnexionMySQL() { return !IsAccess(GetConnexionString()); }

        static DbProviderFactory Factory(string s)
        {
            if (IsAccess(s)) return OleDbFactory.Instance;
            return MySqlConnectorFactory.Instance;
        }

        static DbConnection NewConnection(string s)
        {
            if (IsAccess(s)) return new OleDbConnection(s);
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = s };
            // zero dates (0000-00-00) come back as DateTime.MinValue instead of an exception
            if (!b.ContainsKey("Convert Zero Datetime") && !b.ContainsKey("ConvertZeroDateTime"))
                s = s.TrimEnd(' ', ';') + ";Convert Zero Datetime=True";
            // parameters' backslashes are sent as they are, the session reading them as plain characters (OpenSession)
            if (!b.ContainsKey("No Backslash Escapes") && !b.ContainsKey("NoBackslashEscapes"))
                s = s.TrimEnd(' ', ';') + ";No Backslash Escapes=True";
            return new MySqlConnection(s);
        }

        // The program's SQL doubles quotes only, as Access reads them: on MariaDB a backslash
        // must stay a plain character too (document paths such as DOC\SD).
        static void OpenSession(DbConnection cn)
        {
            cn.Open();
            if (cn is MySqlConnection)
                using (DbCommand c = Cmd(cn, "SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')"))
                    c.ExecuteNonQuery();
        }

        bool IsOpen() { return m_Conn != null && m_Conn.State == ConnectionState.Open; }

        // who : caller's label, for tracing only
        public int Open(string who = null)
        {
            string s = GetConnexionString();
            if (IsOpen() && s == m_ConnString) return 0;
            Close();
            try
            {
                if (string.IsNullOrEmpty(s))
                    throw new InvalidOperationException("Pas de connexion définie / No connection string");
                if (m_Conn == null || s != m_ConnString)
                {
                    m_Conn = NewConnection(s);
                    m_ConnString = s;
                }
                OpenSession(m_Conn);
                return 0;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                m_Conn = null;
                return 1;
            }
        }

        public void Close()
        {
            try { if (m_Conn != null) m_Conn.Close(); }
            catch (Exception ex) { ErrorMsg = ex.Message; }
        }

        //---------------------------- ERRORS
        public void Error(int code)
        {
            if (code != 0) MessageBox.Show(ErrorMsg, "Erreur " + code.ToString());
        }

        public void Error() { MessageBox.Show(ErrorMsg, "Erreur"); }

        //---------------------------- CORE
        // Runs work on the connection, opened (and closed after) when it was closed.
        int Exec(Action<DbConnection> work)
        {
            bool auto = !IsOpen();
            if (auto && Open() != 0) return 1;
            try
            {
                work(m_Conn);
                return 0;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return 2;
            }
            finally
            {
                if (auto) Close();
            }
        }

        // A command on cn; values are bound in order to the ? placeholders.
        static DbCommand Cmd(DbConnection cn, string req, params object[] values)
        {
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandText = req;
            foreach (object v in values)
            {
                DbParameter p = cmd.CreateParameter();
                p.Value = v;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        // Reads at most max rows of req. DBNull is given as null unless keepDBNull.
        int Read(string req, int max, bool keepDBNull, out List<object[]> rows, params object[] values)
        {
            List<object[]> list = new List<object[]>();
            int rc = Exec(cn =>
            {
                using (DbCommand cmd = Cmd(cn, req, values))
                using (DbDataReader r = cmd.ExecuteReader())
                    while (list.Count < max && r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        r.GetValues(row);
                        if (!keepDBNull)
                            for (int i = 0; i < row.Length; i++)
                                if (row[i] is DBNull) row[i] = null;
                        list.Add(row);
                    }
            });
            rows = (rc == 0) ? list : null;
            return rc;
        }

        List<object> Column(string req)
        {
            Read(req, int.MaxValue, false, out List<object[]> rows);
            return rows?.ConvertAll(row => row.Length > 0 ? row[0] : null);
        }

        //---------------------------- REQUESTS
        public int NonQuery(string req, params object[] values)
        {
            return Exec(cn => { using (DbCommand cmd = Cmd(cn, req, values)) cmd.ExecuteNonQuery(); });
        }

        public int NonQueryB(string req)
        {
            try
            {
                if (string.IsNullOrEmpty(m_ConnectionB))
                    throw new InvalidOperationException("Pas de base externe définie / No export data base");
                using (DbConnection cn = NewConnection(m_ConnectionB))
                {
                    OpenSession(cn);
                    using (DbCommand cmd = Cmd(cn, req)) cmd.ExecuteNonQuery();
                }
                return 0;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return 2;
            }
        }

        // Every value of every row, row after row.
        public List<object> ExecuteReader(string req)
        {
            Read(req, int.MaxValue, false, out List<object[]> rows);
            if (rows == null) return null;
            List<object> all = new List<object>();
            foreach (object[] row in rows) all.AddRange(row);
            return all;
        }

        // First column of each row into data[0..]
        public int ExecuteReader(string req, object[] data, int max)
        {
            int rc = Read(req, Math.Min(max, data.Length), false, out List<object[]> rows);
            if (rc == 0)
                for (int i = 0; i < rows.Count; i++)
                    data[i] = rows[i].Length > 0 ? rows[i][0] : null;
            return rc;
        }

        // Columns of the first row (any statement may be sent).
        public List<object> ExecReadLine(string req)
        {
            Read(req, 1, false, out List<object[]> rows);
            if (rows == null) return null;
            return rows.Count == 0 ? new List<object>() : new List<object>(rows[0]);
        }

        public List<string> ExecReadStringColumn(string req)
        {
            return Column(req)?.ConvertAll(o => Convert.ToString(o));
        }

        public List<string> GetMyList(string req) { return ExecReadStringColumn(req); }

        public List<string> GetMyStringList(string req) { return ExecReadStringColumn(req); }

        public List<int> GetMyIntList(string req)
        {
            return Column(req)?.ConvertAll(o => o == null ? 0 : Convert.ToInt32(o));
        }

        public void FillComboBox2(ComboBox cb, string req, bool clear)
        {
            if (clear) cb.Items.Clear();
            List<string> list = GetMyList(req);
            if (list != null)
                foreach (string s in list) cb.Items.Add(s);
        }

        public object GetValue(string req, bool verbose)
        {
            int rc = Read(req, 1, false, out List<object[]> rows);
            if (rc != 0)
            {
                if (verbose) MessageBox.Show(req + "\n" + ErrorMsg);
                return null;
            }
            return (rows.Count > 0 && rows[0].Length > 0) ? rows[0][0] : null;
        }

        object[] FirstRow(string table, string col, object value)
        {
            Read("SELECT * FROM " + table + " WHERE " + col + " = ?", 1, true, out List<object[]> rows, value);
            return (rows == null || rows.Count == 0) ? null : rows[0];
        }

        public object[] GetFromLabelInt(string table, int value, string col) { return FirstRow(table, col, value); }

        // value comes with its quotes doubled for a literal: it is bound as a parameter, so undone here
        public object[] GetFromLabel(string table, string value, string col)
        {
            return FirstRow(table, col, value?.Replace("''", "'"));
        }

        public int GetCount(string table)
        {
            int rc = Read("SELECT COUNT(*) FROM " + table, 1, false, out List<object[]> rows);
            if (rc != 0 || rows.Count == 0) return -1;
            return Convert.ToInt32(rows[0][0]);
        }

        public int GetMaxID(string table)
        {
            object max = GetValue("SELECT MAX(id) FROM " + table, false);
            return max == null ? 0 : Convert.ToInt32(max);
        }

        public int Delete(string table, uint id)
        {
            return Exec(cn => { using (DbCommand cmd = Cmd(cn, "DELETE FROM " + table + " WHERE id = ?", (int)id)) cmd.ExecuteNonQuery(); });
        }

        public int DropTable(string table) { return NonQuery("DROP TABLE " + table); }

        // The auto-number key column, named id, in the dialect of base 'X' or 'B'.
        public string CreateTableBegin(char b)
        {
            string s = (b == 'B') ? m_ConnectionB : GetConnexionString();
            return IsAccess(s) ? "`id` COUNTER PRIMARY KEY" : "`id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY";
        }

        //---------------------------- TABLES
        DbDataAdapter Adapter(DbConnection cn, string req)
        {
            DbDataAdapter da = Factory(m_ConnString).CreateDataAdapter();
            da.SelectCommand = Cmd(cn, req);
            if (da is MySqlDataAdapter my) { my.UpdateBatchSize = 1; my.RowUpdated += TakeNewId; }
            return da;
        }

        // A row inserted without an id takes the one that the base gave it, where a later edit finds it.
        // One row a statement (UpdateBatchSize 1): a batch raises one RowUpdated of type Batch for all its rows.
        static void TakeNewId(object sender, MySqlRowUpdatedEventArgs e)
        {
            if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue
                && e.Row.Table.Columns.Contains("id") && e.Row["id"] == DBNull.Value)
                e.Row["id"] = ((MySqlCommand)e.Command).LastInsertedId;
        }

        public int LoadTable(string req, DataTable t)
        {
            return Exec(cn =>
            {
                Empty(t);
                Adapter(cn, req).Fill(t);
            });
        }

        // Empties t, its columns too, as DataTable.Reset does; under Mono the views already bound to
        // t (a grid's BindingSource) would no longer see the rows filled after a Reset.
        static void Empty(DataTable t)
        {
            t.Clear();
            t.Constraints.Clear();
            t.Columns.Clear();
        }

        // As LoadTable, keeping the adapter for UpdateTable1.
        public int LoadTable1(string req, DataTable t)
        {
            return Exec(cn =>
            {
                Empty(t);
                m_Adapter1 = Adapter(cn, req);
                m_Select1 = req;
                m_Adapter1.Fill(t);
            });
        }

        public int LoadTable1(string req, BindingSource bs)
        {
            DataTable t = new DataTable();
            int rc = LoadTable1(req, t);
            bs.DataSource = t;
            return rc;
        }

        // Writes back the changes of t, made on the rows of req; no table (nothing imported) has none.
        public int UpdateTable1(string req, DataTable t)
        {
            if (t == null) return 0;
            return Exec(cn =>
            {
                if (m_Adapter1 == null || m_Select1 != req)
                {
                    m_Adapter1 = Adapter(cn, req);
                    m_Select1 = req;
                }
                m_Adapter1.SelectCommand.Connection = cn;
                DbCommandBuilder cb = Factory(m_ConnString).CreateCommandBuilder();
                cb.ConflictOption = ConflictOption.OverwriteChanges;   // rows found by key only (zero dates, doubles)
                cb.DataAdapter = m_Adapter1;
                m_Adapter1.InsertCommand = InsertCommand(cn, cb, m_Adapter1.SelectCommand, t);
                m_Adapter1.Update(t);
            });
        }

        // New rows are inserted with the columns of the base's table that t holds, the id included
        // (a row without one gets the next): the builder would leave an auto-increment id out and
        // want every column of the base's table, which an imported sheet may lack.
        static DbCommand InsertCommand(DbConnection cn, DbCommandBuilder cb, DbCommand select, DataTable t)
        {
            DataTable schema;
            using (DbDataReader r = select.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                schema = r.GetSchemaTable();
            DbCommand cmd = Cmd(cn, "");
            List<string> names = new List<string>();
            string table = "";
            foreach (DataRow c in schema.Rows)
            {
                string name = c["BaseColumnName"].ToString();
                table = c["BaseTableName"].ToString();
                if (!t.Columns.Contains(name)) continue;
                names.Add(cb.QuoteIdentifier(name));
                DbParameter p = cmd.CreateParameter();
                p.SourceColumn = t.Columns[name].ColumnName;
                cmd.Parameters.Add(p);
            }
            cmd.CommandText = "INSERT INTO " + cb.QuoteIdentifier(table) + " (" + string.Join(", ", names)
                + ") VALUES (" + string.Join(", ", names.ConvertAll(n => "?")) + ")";
            return cmd;
        }
    }
}
