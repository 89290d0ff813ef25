using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FendatraLib
{
    /// <summary>
    /// Small helpers shared by the whole program: string checks, tolerant conversions (0, "" or
    /// an unset date instead of an exception), SQL text, launching documents and combo histories.
    /// Amounts typed by the user follow the current culture (fr-FR: ',' decimals); what goes into
    /// SQL is invariant.
    /// </summary>
    public class Tools
    {
        protected Tools() { }

        // File of the current Access data source (the "Data Source" of the connection string),
        // set by LibSQL with the connection and backed up by FormTools before renumbering.
        public static string m_DataSource;

        //----------------------------------------------------------------------------------------
        // String checks
        //----------------------------------------------------------------------------------------
        /// <summary>True for a non-null, non-empty string.</summary>
        public static bool IsValidString(string s)
        {
            return !string.IsNullOrEmpty(s);
        }
        /// <summary>Stricter: also false for a string made only of blanks.</summary>
        public static bool IsValidString2(string s)
        {
            return !string.IsNullOrWhiteSpace(s);
        }
        /// <summary>True when the text is made of digits only, "33" but not "+33" or "France".</summary>
        public static bool IsNum(string s)
        {
            if (!IsValidString2(s)) return false;
            foreach (char c in s.Trim())
                if (!char.IsDigit(c)) return false;
            return true;
        }
        public static bool IsValidList<T>(List<T> l)
        {
            return l != null && l.Count > 0;
        }

        //----------------------------------------------------------------------------------------
        // Tolerant conversions
        //----------------------------------------------------------------------------------------
        /// <summary>Int from a number or a text ("12", " 12 "); 0 for null, DBNull or bad text.</summary>
        public static int ConvToInt(object o)
        {
            if (o == null || o is DBNull) return 0;
            if (o is int i) return i;
            try
            {
                if (o is string s)
                    return int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out int r) ? r : 0;
                return Convert.ToInt32(o);
            }
            catch { return 0; }
        }
        /// <summary>
        /// Decimal from a number, or from a text in the current culture ("12,50" in fr-FR);
        /// 0 when it cannot be read.
        /// </summary>
        public static decimal ConvToDecimal(object o)
        {
            if (o == null || o is DBNull) return 0;
            try
            {
                if (o is string s)
                    return decimal.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out decimal r) ? r : 0;
                return Convert.ToDecimal(o);
            }
            catch { return 0; }
        }
        /// <summary>
        /// Amount of a bank statement line: blanks, non-breaking spaces and the currency sign are
        /// ignored and the last ',' or '.' is the decimal mark, so "-1 234,56 €", "1.234,56" and
        /// "1234.56" are all read. 0 when it cannot be read.
        /// </summary>
        public static decimal ConvToDecimal2(string s)
        {
            if (!IsValidString2(s)) return 0;
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
                if (char.IsDigit(c) || c == '-' || c == '+' || c == ',' || c == '.') sb.Append(c);
            string t = sb.ToString();
            int p = Math.Max(t.LastIndexOf(','), t.LastIndexOf('.'));
            if (p >= 0)
                t = t.Substring(0, p).Replace(".", "").Replace(",", "") + "." + t.Substring(p + 1);
            return decimal.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal r) ? r : 0;
        }
        /// <summary>Double from a number or a current-culture text; 0 when it cannot be read.</summary>
        public static double ConvToDouble(object o)
        {
            if (o == null || o is DBNull) return 0;
            try
            {
                if (o is string s)
                    return double.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out double r) ? r : 0;
                return Convert.ToDouble(o);
            }
            catch { return 0; }
        }
        /// <summary>Date of a text as CPeriod.StringToDate reads it.</summary>
        public static DateTime ConvToDate(string s)
        {
            return CPeriod.StringToDate(s);
        }
        /// <summary>Text of a value; "" for null or DBNull.</summary>
        public static string ConvToString(object o)
        {
            if (o == null || o is DBNull) return "";
            return o.ToString();
        }
        /// <summary>At most max characters; null gives "".</summary>
        public static string CutString(string s, int max)
        {
            if (s == null) return "";
            return s.Length > max ? s.Substring(0, max) : s;
        }
        public static string Reverse(string s)
        {
            if (s == null) return null;
            char[] a = s.ToCharArray();
            Array.Reverse(a);
            return new string(a);
        }

        //----------------------------------------------------------------------------------------
        // SQL text
        //----------------------------------------------------------------------------------------
        /// <summary>
        /// Makes a text safe inside '...' by turning each ' into the typographic ’. It never adds
        /// characters, so it can run again on the same text (CCompany.ToStringSQL runs on every
        /// save of the same object) without changing it. null gives "".
        /// </summary>
        public static string FilterSQL(string s)
        {
            if (s == null) return "";
            return s.Replace("'", "\u2019");
        }
        /// <summary>Same filter, for the import (CImport.Format_SQL).</summary>
        public static string StringSQL(string s)
        {
            return FilterSQL(s);
        }
        /// <summary>SQL date text yyyy-MM-dd, without quotes ('…' or #…#, added by the caller).</summary>
        public static string DateSharpToSQL(DateTime d)
        {
            return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
        /// <summary>SQL number text with a '.' decimal mark: 1234.56.</summary>
        public static string DecimalToSQL(decimal d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        //----------------------------------------------------------------------------------------
        // Launching
        //----------------------------------------------------------------------------------------
        /// <summary>
        /// Opens a document, a folder or an address with the program the system gives it (shell
        /// true). A failure is shown to the user, never thrown.
        /// </summary>
        public static void Launcher(string file, bool shell)
        {
            Start(new ProcessStartInfo(file ?? "") { UseShellExecute = shell });
        }
        /// <summary>Starts a program with its arguments; a failure is shown, never thrown.</summary>
        public static void Launcher(string file, string args)
        {
            Start(new ProcessStartInfo(file ?? "", args ?? ""));
        }
        static void Start(ProcessStartInfo psi)
        {
            try
            {
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                Local.MsgBox("Impossible de lancer ", "Cannot start ", psi.FileName + " " + psi.Arguments + "\r\n" + ex.Message);
            }
        }
        /// <summary>True while a Ctrl key is held down.</summary>
        public static bool ControlKeyPressed()
        {
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        //----------------------------------------------------------------------------------------
        // Combo histories: one item a line, the format FendatraCombo reads and writes too.
        //----------------------------------------------------------------------------------------
        public static void SaveComboBox(ComboBox cb, string file)
        {
            try
            {
                List<string> lines = new List<string>();
                foreach (object o in cb.Items) lines.Add(o.ToString());
                File.WriteAllLines(file, lines);
            }
            catch (Exception ex)
            {
                CLog.Trace("SaveComboBox " + file + " : " + ex.Message);
            }
        }
        /// <summary>Puts the current text at the top of the items when it is not there yet.</summary>
        public static void UpdateCombo(ComboBox cb)
        {
            string text = cb.Text;
            if (!IsValidString2(text)) return;
            if (cb.Items.Contains(text)) return;
            cb.Items.Insert(0, text);
        }

        //----------------------------------------------------------------------------------------
        // E-mailing
        //----------------------------------------------------------------------------------------
        /// <summary>
        /// Adds to the list every address of the text (one a line, or separated by ';' or ','),
        /// skipping lines without '@' such as the "*****" sent marker. Returns how many were added.
        /// </summary>
        public static int AppendTextToList(string text, ListBox lb)
        {
            int count = 0;
            if (text == null) return 0;
            foreach (string part in text.Split('\r', '\n', ';', ','))
            {
                string address = part.Trim();
                if (!address.Contains("@")) continue;
                lb.Items.Add(address);
                count++;
            }
            return count;
        }
        /// <summary>
        /// HTML typed in the mail editor made safe for any mail reader or browser: every character
        /// outside ASCII becomes a numeric entity (é gives &amp;#233;), so the page no longer
        /// depends on the encoding it is read with. The markup itself is kept as typed.
        /// </summary>
        public static string ConvertToCleanHTML(string s)
        {
            if (s == null) return "";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c < 128) { sb.Append(c); continue; }
                int code = c;
                if (char.IsHighSurrogate(c) && i + 1 < s.Length && char.IsLowSurrogate(s[i + 1]))
                    code = char.ConvertToUtf32(c, s[++i]);
                sb.Append("&#").Append(code).Append(';');
            }
            return sb.ToString();
        }
    }
}
