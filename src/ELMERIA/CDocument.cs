/*
 * Describes a document by id, name, creation time and description.
 */
using System;
using SoltiLib;

namespace ELMERIA
{
    public class CDocument
    {
        public int m_ID;
        public string m_Name;
        public DateTime m_Creation;
        public string m_Description;

        public CDocument()
	    {
            m_Name = "";
            m_Description = "";
	    }
        public CDocument(string Name, string Desc)
        {
            // Names are cut to 44 characters and descriptions to 79. Only this constructor stamps
            // the creation time; the parameterless one leaves m_Creation at DateTime.MinValue.
            if (Name.Length > 44) m_Name = Name.Substring(0, 44);
            else m_Name = Name;

            m_Creation = DateTime.Now;

            if (Desc.Length > 79) m_Description = Desc.Substring(0, 79);
            else m_Description = Desc;
        }
        /// <summary>
        /// Rewrites both fields in place through Tools.FilterSQL without rechecking the length
        /// limits.
        /// </summary>
        public void ToStringSQL2()
        {
            m_Name = Tools.FilterSQL(m_Name);
            m_Description = Tools.FilterSQL(m_Description);
        }
    }
}
