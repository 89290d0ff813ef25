/*
 * Copies the main base into the external base B. ExportDataBase checks the EXTERNAL setting,
 * points B at it and runs Copy under a wait cursor. It then reports either the error code or the
 * counts that Copy leaves in m_Companies and m_Contacts. Copy drops and recreates the five tables
 * of B, then copies each company with its contacts, action and sales, and last the documents.
 * Every step returns a code where 0 means success, and each write to B runs only while the code is
 * still 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELMERIA;
using FendatraSQL;

namespace YodaLib
{
    /// <summary>
    /// "Synchro": copies the main base into the external base B named by gsm.ini [YODA] EXTERNAL
    /// (CConfigYODA.ExternalDataBase): companies with their contacts, action and sales, and the
    /// documents. The tables of B are dropped and created again, and each company keeps its id so
    /// that the links stay the same.
    /// </summary>
    public class CExportMySQL
    {
        /// <summary>
        /// Shared by both methods: Copy opens it, and ExportDataBase closes it and reports its
        /// errors whether Copy succeeded or not.
        /// </summary>
        LibSQL_YODA m_GP = new LibSQL_YODA();
        /// <summary>
        /// A company is counted as soon as its row is written, before its contacts are copied.
        /// </summary>
        int m_Companies = 0;
        int m_Contacts = 0;

        public void ExportDataBase(Form owner)
        {
            if (!SoltiLib.Tools.IsValidString(CConfigYODA.ExternalDataBase))
            {
                SoltiLib.Local.MsgBox("Aucune base externe : renseigner EXTERNAL dans la section [YODA] de gsm.ini",
                    "No external base: set EXTERNAL in section [YODA] of gsm.ini");
                return;
            }
            // Set before Copy runs, so that the ...B calls of m_GP go to the base named in
            // gsm.ini.
            LibSQL.SetConnexionStringB(CConfigYODA.ExternalDataBase);
            Cursor Old = owner.Cursor;
            owner.Cursor = Cursors.WaitCursor;
            int rc;
            try
            {
                rc = Copy();
            }
            catch (Exception e)
            {
                // Any exception in Copy becomes code 1 with its message kept, so the connection is
                // still closed and the cursor put back below.
                m_GP.ErrorMsg = e.Message;
                rc = 1;
            }
            m_GP.Close();
            owner.Cursor = Old;
            if (rc != 0)
            {
                m_GP.Error(rc);
                return;
            }
            SoltiLib.Local.MsgBox("Base externe synchronisée : " + m_Companies.ToString() + " sociétés, " + m_Contacts.ToString() + " contacts",
                "External base synchronised: " + m_Companies.ToString() + " companies, " + m_Contacts.ToString() + " contacts");
        }

        int Copy()
        {
            // Reset so that a second synchronisation does not add to the counts of the first.
            m_Companies = 0;
            m_Contacts = 0;
            int rc = m_GP.Open();
            foreach (string Table in new string[] { "t_societes", "t_contacts", "t_actions", "t_documents", "t_ventes" })
                if (rc == 0) rc = m_GP.NonQueryB("DROP TABLE IF EXISTS " + Table);
            if (rc == 0) rc = m_GP.CreateTableCompanyB();
            if (rc == 0) rc = m_GP.CreateTableContactsB();
            if (rc == 0) rc = m_GP.CreateTableActionB();
            if (rc == 0) rc = m_GP.CreateTableDocumentsB();
            if (rc == 0) rc = m_GP.CreateTableVentesB();

            // A null list counts as failure (code 1), so no company and no document is copied.
            List<object> IDs = (rc == 0) ? m_GP.RecupCompanyList() : null;
            if (rc == 0 && IDs == null)
                rc = 1;
            if (rc == 0)
            {
                foreach (object o in IDs)
                {
                    int ID = (int)o;
                    CCompany Comp = m_GP.GetCompany(ID);
                    // A company that cannot be read is skipped, along with its contacts, action
                    // and sales.
                    if (Comp == null)
                        continue;
                    // The ids are read in ascending order, so the next auto-number of B can be
                    // set to the id of the main base.
                    rc = m_GP.NonQueryB("ALTER TABLE t_societes AUTO_INCREMENT = " + ID.ToString());
                    if (rc == 0) rc = m_GP.CreateCompanyB(Comp);
                    if (rc != 0) break;
                    m_Companies++;

                    List<CContact> Conts = m_GP.GetAllContactID(ID);
                    if (Conts != null)
                        foreach (CContact Cont in Conts)
                        {
                            // Once a contact fails, the remaining ones are skipped and the check
                            // at the end of the loop leaves the company loop.
                            if (rc == 0) rc = m_GP.CreateContactB(Cont);
                            if (rc == 0) m_Contacts++;
                        }
                    CAction Act = m_GP.GetAction(ID);
                    if (rc == 0 && Act != null) rc = m_GP.InsertActionB(Act);
                    List<object> Sales = m_GP.RecupVenteList(ID);
                    if (Sales != null)
                        foreach (object v in Sales)
                            if (rc == 0) rc = m_GP.InsertVenteB(m_GP.GetVente((int)v));
                    if (rc != 0) break;
                }
            }
            // Documents are copied only if every company went through without error; an unreadable
            // document is skipped.
            List<object> Docs = (rc == 0) ? m_GP.RecupDocumentList() : null;
            if (Docs != null)
                foreach (object d in Docs)
                {
                    CDocument Doc = m_GP.GetDocument((int)d);
                    if (rc == 0 && Doc != null) rc = m_GP.CreateDocumentB(Doc);
                }
            return rc;
        }
    }
}
