using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FendatraLib
{
    /// <summary>
    /// An INI settings file (gsm.ini, emailing.ini): [SECTION] lines followed by key=value lines,
    /// ';' or '#' comments. Sections and keys are found whatever their case, as Windows does.
    /// The lines are kept as read, so Save writes comments and other lines back unchanged.
    /// </summary>
    public class CSession
    {
        string m_File = null;
        List<string> m_Lines = new List<string>();
        Encoding m_Encoding = new UTF8Encoding(false);

        /// <summary>
        /// Reads the file: 0 when read, 1 when it does not exist, 2 when it cannot be read. The
        /// file is remembered even when missing, so Set and Save then create it.
        /// </summary>
        public int Open(string file)
        {
            m_File = file;
            m_Lines = new List<string>();
            return Read(file);
        }
        /// <summary>
        /// Same codes, but a file that cannot be read leaves the session as it was: the settings
        /// read by an earlier Open stay in force (CConfigYODA keeps its values when its file
        /// fails).
        /// </summary>
        public int Open3(string file)
        {
            int rc = Read(file);
            if (rc == 0) m_File = file;
            return rc;
        }
        int Read(string file)
        {
            if (!File.Exists(file)) return 1;
            try
            {
                byte[] bytes = File.ReadAllBytes(file);
                string text;
                // Files written by Windows tools are often ANSI rather than UTF-8.
                try
                {
                    text = new UTF8Encoding(false, true).GetString(bytes);
                    m_Encoding = new UTF8Encoding(false);
                }
                catch (DecoderFallbackException)
                {
                    m_Encoding = Encoding.GetEncoding(28591);
                    text = m_Encoding.GetString(bytes);
                }
                if (text.Length > 0 && text[0] == '\uFEFF') text = text.Substring(1);
                m_Lines = new List<string>(text.Replace("\r\n", "\n").Split('\n'));
                if (m_Lines.Count > 0 && m_Lines[m_Lines.Count - 1] == "") m_Lines.RemoveAt(m_Lines.Count - 1);
                return 0;
            }
            catch
            {
                return 2;
            }
        }

        /// <summary>The value of the key, or def (null when not given) when it is not there.</summary>
        public string GetValue(string section, string key, string def = null)
        {
            int i = FindKey(section, key);
            if (i < 0) return def;
            string line = m_Lines[i];
            string value = line.Substring(line.IndexOf('=') + 1).Trim();
            if (value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"')
                value = value.Substring(1, value.Length - 2);
            return value;
        }
        /// <summary>The value as an integer, def when it is missing or not a number.</summary>
        public int GetIntValue(string section, string key, int def)
        {
            int value;
            if (int.TryParse(GetValue(section, key), out value)) return value;
            return def;
        }
        /// <summary>True for a non-zero integer value; def decides when the key is missing.</summary>
        public bool GetBoolValue(string section, string key, int def)
        {
            return GetIntValue(section, key, def) != 0;
        }

        /// <summary>Sets the key, adding it, and its section, when they are missing.</summary>
        public void Set(string section, string key, string value)
        {
            string line = key + "=" + value;
            int i = FindKey(section, key);
            if (i >= 0)
            {
                m_Lines[i] = m_Lines[i].Substring(0, m_Lines[i].IndexOf('=')).TrimEnd() + "=" + value;
                return;
            }
            int s = FindSection(section);
            if (s < 0)
            {
                if (m_Lines.Count > 0 && m_Lines[m_Lines.Count - 1].Trim() != "") m_Lines.Add("");
                m_Lines.Add("[" + section + "]");
                m_Lines.Add(line);
                return;
            }
            // After the last non-blank line of the section.
            int last = s;
            for (int j = s + 1; j < m_Lines.Count && !IsSection(m_Lines[j]); j++)
                if (m_Lines[j].Trim() != "") last = j;
            m_Lines.Insert(last + 1, line);
        }
        /// <summary>Writes the lines back to the file opened last (CRLF, as Windows tools expect).</summary>
        public void Save()
        {
            if (m_File == null) return;
            try
            {
                File.WriteAllText(m_File, string.Join("\r\n", m_Lines) + "\r\n", m_Encoding);
            }
            catch (Exception ex)
            {
                Local.MsgBox("Impossible d'enregistrer ", "Cannot save ", m_File + "\r\n" + ex.Message);
            }
        }

        //----------------------------------------------------------------------------------------
        static bool IsSection(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.EndsWith("]");
        }
        int FindSection(string section)
        {
            for (int i = 0; i < m_Lines.Count; i++)
            {
                string t = m_Lines[i].Trim();
                if (IsSection(t) && string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
        int FindKey(string section, string key)
        {
            int s = FindSection(section);
            if (s < 0) return -1;
            for (int i = s + 1; i < m_Lines.Count && !IsSection(m_Lines[i]); i++)
            {
                string t = m_Lines[i].TrimStart();
                if (t.StartsWith(";") || t.StartsWith("#")) continue;
                int eq = t.IndexOf('=');
                if (eq > 0 && string.Equals(t.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
