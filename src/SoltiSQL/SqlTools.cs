using System;
using System.IO;
using System.Text;
using FendatraSQL;

namespace SoltiSQL
{
    public static class SqlTools
    {
        /// <summary>
        /// Runs the statements of an SQL script one by one on db: they end with ';' outside quotes,
        /// and lines starting with "--" or "#" are comments. Stops at the first failing statement
        /// (its message stays in db.ErrorMsg). Returns the number of statements run without error,
        /// which the caller reports.
        /// </summary>
        public static int ExecuteScript(LibSQL db, string file)
        {
            int Count = 0;
            StringBuilder Script = new StringBuilder();
            try
            {
                foreach (string Line in File.ReadAllLines(file))
                {
                    string L = Line.TrimStart();
                    if (!L.StartsWith("--") && !L.StartsWith("#"))
                        Script.Append(Line).Append('\n');
                }
            }
            catch (Exception e)
            {
                db.ErrorMsg = e.Message;
                return 0;
            }
            if (db.Open("ExecuteScript") != 0)
                return 0;

            StringBuilder Statement = new StringBuilder();
            char Quote = '\0';
            for (int i = 0; i <= Script.Length; i++)
            {
                char c = (i < Script.Length) ? Script[i] : ';';
                if (Quote != '\0')
                {
                    if (c == Quote)
                        Quote = '\0';   // a doubled quote closes and opens again
                }
                else if (c == '\'' || c == '"' || c == '`')
                    Quote = c;
                else if (c == ';')
                {
                    string Sql = Statement.ToString().Trim();
                    Statement.Clear();
                    if (Sql.Length == 0)
                        continue;
                    if (db.NonQuery(Sql) != 0)
                        break;
                    Count++;
                    continue;
                }
                Statement.Append(c);
            }
            db.Close();
            return Count;
        }
    }
}
