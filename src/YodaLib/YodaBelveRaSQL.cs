/*
 * Keeps a single GP.LibSQL_YODA in a static field and builds SQL text for three per-company lists
 * of short strings: products, used items and purchases. Set must run before any other method,
 * since each one dereferences m_GP. Open and Close forward to it. The create, insert and clear
 * methods pass their text to NonQuery and return its code unchanged.
 */
using SoltiLib;
using System;
using System.Windows.Forms;

namespace YodaLib
{
    public static class YodaBelveRaSQL
    {
        static GP.LibSQL_YODA m_GP;
        public static void Set(GP.LibSQL_YODA GP)
        {
            m_GP = GP;
        }

        public static int Open()
        {
            return m_GP.Open();
        }
        public static void Close()
        {
            m_GP.Close();
        }
        public static int CreateTableProduits()
        {
            // The column text from CreateTableBegin comes first, followed by the company id and a
            // text column of at most 48 characters.
            string cmd = "CREATE TABLE t_produits (" +
                "  " + m_GP.CreateTableBegin('X') + " " +
                ", id_societe INTEGER " +
                ", produit VARCHAR(48)" +
                ");";

            int code = m_GP.NonQuery(cmd);
            // Only a positive code shows the command and error; zero or negative codes return
            // silently.
            if (code > 0)
            {
                MessageBox.Show(cmd + "\n" + m_GP.ErrorMsg);
            }
            return code;
        }
        public static int CreateTableUtilise()
        {
            string cmd = "CREATE TABLE t_utilises (" +
                "  " + m_GP.CreateTableBegin('X') + " " +
                ", id_societe INTEGER " +
                ", utilise VARCHAR(48)" +
                ");";

            int code = m_GP.NonQuery(cmd);
            if (code > 0)
            {
                MessageBox.Show(cmd + "\n" + m_GP.ErrorMsg);
            }
            return code;
        }
        public static int CreateTableAchats()
        {
            string cmd = "CREATE TABLE t_achats (" +
                "  " + m_GP.CreateTableBegin('X') + " " +
                ", id_societe INTEGER " +
                ", achat VARCHAR(48)" +
                ");";

            int code = m_GP.NonQuery(cmd);
            if (code > 0)
            {
                MessageBox.Show(cmd + "\n" + m_GP.ErrorMsg);
            }
            return code;
        }

        /// <summary>
        /// Doubles single quotes so the value stays one SQL literal, for example l'eau becomes
        /// l''eau. A null value becomes an empty literal.
        /// </summary>
        private static string Quote(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// For example, InsertProduit(3, "l'eau") sends INSERT into t_produits (id_societe,
        /// produit) VALUES(3,'l''eau');. Unlike the create methods, it shows no message on failure.
        /// </summary>
        public static int InsertProduit(int id_soc, string prod)
        {
            string cmd = "INSERT into t_produits (id_societe, produit) VALUES(";
            cmd += id_soc.ToString();
            cmd += ",\'" + Quote(prod) + "\'";
            cmd += ");";
            return m_GP.NonQuery(cmd);
        }
        public static int InsertUtilise(int id_soc, string util)
        {
            string cmd = "INSERT into t_utilises (id_societe, utilise) VALUES(";
            cmd += id_soc.ToString();
            cmd += ",\'" + Quote(util) + "\'";
            cmd += ");";
            return m_GP.NonQuery(cmd);
        }
        public static int InsertAchat(int id_soc, string achat)
        {
            string cmd = "INSERT into t_achats (id_societe, achat) VALUES(";
            cmd += id_soc.ToString();
            cmd += ",\'" + Quote(achat) + "\'";
            cmd += ");";
            return m_GP.NonQuery(cmd);
        }

        public static int ClearAllProduit(int id_soc)
        {
            // Removes every product row of that company; the id is an int, so it needs no quoting.
            string cmd = "DELETE FROM t_produits WHERE id_societe = " + id_soc.ToString();

            return m_GP.NonQuery(cmd);
        }
        public static int ClearAllUtilise(int id_soc)
        {
            string cmd = "DELETE FROM t_utilises WHERE id_societe = " + id_soc.ToString();

            return m_GP.NonQuery(cmd);
        }
        public static int ClearAllAchat(int id_soc)
        {
            string cmd = "DELETE FROM t_achats WHERE id_societe = " + id_soc.ToString();

            return m_GP.NonQuery(cmd);
        }
    }
}
