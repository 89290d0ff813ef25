/*
 * Builds one list of text lines for a company: its own fields, the visible non-id cells of the
 * contacts and exchanges grids, the rows of the products table whose column equals the company
 * name, and the journal text. It then shows that list in a print preview. Init must run before
 * Print, because Print uses the PrintDocument that Init creates. The lines and the index m_Next
 * are static and shared. PrintPage draws from m_Next onward on each page until no more lines fit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FendatraSQL;
using YodaLib;

namespace ELMERIA
{
    /// <summary>
    /// Prints the card of a company: the company, its contacts, its exchanges (documents), its
    /// products and its journal, shown first in a print preview from which it is printed.
    /// </summary>
    public static class ContactPrint
    {
        private static PrintDocument m_Document = null;
        private static Font m_Font;
        private static Font m_Title;

        // Lines to print (true = section title) and the first one of the next page.
        private static List<KeyValuePair<string, bool>> m_Lines = new List<KeyValuePair<string, bool>>();
        /// <summary>
        /// Index of the next line to draw; it persists between PrintPage calls so that each page
        /// continues where the previous one stopped.
        /// </summary>
        private static int m_Next = 0;

        public static void Init()
        {
            // Later calls return here, so the handlers are attached only once.
            if (m_Document != null)
                return;
            m_Font = new Font("Arial", 10);
            m_Title = new Font("Arial", 12, FontStyle.Bold);
            m_Document = new PrintDocument();
            // The preview renders the document, and printing from the preview renders it again.
            // Without this reset, the second pass would start past the last line and produce an
            // empty page.
            m_Document.BeginPrint += (s, e) => m_Next = 0;
            m_Document.PrintPage += PrintPage;
        }

        public static void Print(DataGridView contacts, DataGridView exchanges, CCompany comp, LibSQL prod, string text)
        {
            // The preview itself needs a printer.
            if (!m_Document.PrinterSettings.IsValid)
            {
                FendatraLib.Local.MsgBox("Aucune imprimante installée", "No printer installed");
                return;
            }

            // The list is static, so a previous company's lines must be removed first.
            m_Lines.Clear();
            Add(comp.Nom, true);
            Add(comp.adresse);
            Add(comp.cp + " " + comp.ville + "  " + comp.pays);
            Add(comp.Website);
            // Join skips blank values, so an empty ca gives "activite  |  effectif  |  status"
            // with no doubled separator.
            Add(Join(new object[] { comp.activite, comp.ca, comp.effectif, comp.status }));
            Add("Dernier RV : " + comp.dernierRV.ToShortDateString() + "   Prochain RV : " + comp.prochainRV.ToShortDateString());

            Add("Contacts", true);
            AddRows(contacts);
            Add("Echanges", true);
            AddRows(exchanges);

            // The products of the company, as the Products tab reads them.
            if (CConfigYODA.ProductsBase != null)
            {
                DataTable Products = new DataTable();
                string sel = "SELECT * FROM " + CConfigYODA.ProductsTable;
                // Single quotes in the name are doubled inside the SQL literal, e.g. O'Neil
                // becomes 'O''Neil'.
                sel += " WHERE " + CConfigYODA.ProductsColumn + " = '" + comp.Nom.Replace("'", "''") + "'";
                // The Produits title and its rows are added only when LoadTable returns 0;
                // otherwise the section is left out.
                if (prod.LoadTable(sel, Products) == 0)
                {
                    Add("Produits", true);
                    foreach (DataRow Row in Products.Rows)
                        Add(Join(Row.ItemArray));
                }
            }

            Add("Journal", true);
            // Removing "\r" lets both CRLF and LF text split into lines without a trailing
            // carriage return.
            foreach (string Line in (text ?? "").Replace("\r", "").Split('\n'))
                Add(Line);

            m_Document.DocumentName = comp.Nom;
            using (PrintPreviewDialog Preview = new PrintPreviewDialog())
            {
                Preview.Document = m_Document;
                Preview.ShowDialog();
            }
        }

        private static void Add(string line, bool title = false)
        {
            // A null line becomes "" so that PrintPage can measure every line.
            m_Lines.Add(new KeyValuePair<string, bool>(line ?? "", title));
        }

        /// <summary>One line per row, without the id columns and the new-row line.</summary>
        private static void AddRows(DataGridView dgv)
        {
            foreach (DataGridViewRow Row in dgv.Rows)
            {
                if (Row.IsNewRow)
                    continue;
                List<object> Values = new List<object>();
                // Hidden columns, and columns whose name starts with "id" in any case, are
                // skipped.
                foreach (DataGridViewCell Cell in Row.Cells)
                    if (Cell.OwningColumn.Visible && !Cell.OwningColumn.Name.StartsWith("id", StringComparison.OrdinalIgnoreCase))
                        Values.Add(Cell.Value);
                Add(Join(Values));
            }
        }

        private static string Join(IEnumerable<object> values)
        {
            List<string> Texts = new List<string>();
            foreach (object Value in values)
            {
                string Text;
                // Dates are printed as short dates, without their time.
                if (Value is DateTime)
                    Text = ((DateTime)Value).ToShortDateString();
                else
                    Text = Convert.ToString(Value);
                if (!string.IsNullOrWhiteSpace(Text))
                    Texts.Add(Text);
            }
            // For example, the values "A", null and "B" give "A  |  B".
            return string.Join("  |  ", Texts);
        }

        private static void PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF Area = e.MarginBounds;
            float y = Area.Top;

            while (m_Next < m_Lines.Count)
            {
                Font F = m_Lines[m_Next].Value ? m_Title : m_Font;
                string Line = m_Lines[m_Next].Key;
                // A title that is not at the top of the page gets an extra half of its font height
                // above it as a gap.
                if (m_Lines[m_Next].Value && y > Area.Top)
                    y += F.GetHeight(e.Graphics) / 2;

                // An empty line is measured as a space so that it still takes one line's height;
                // the width limit lets long lines wrap.
                SizeF Size = e.Graphics.MeasureString(Line.Length == 0 ? " " : Line, F, (int)Area.Width);
                // A line that does not fit goes to the next page, unless it is alone on its page.
                if (y + Size.Height > Area.Bottom && y > Area.Top)
                {
                    // Returning without advancing m_Next makes this line the first one on the next
                    // page.
                    e.HasMorePages = true;
                    return;
                }
                e.Graphics.DrawString(Line, F, Brushes.Black, new RectangleF(Area.Left, y, Area.Width, Size.Height));
                y += Size.Height;
                m_Next++;
            }
            // No lines remain, so the document ends on this page.
            e.HasMorePages = false;
        }
    }
}
