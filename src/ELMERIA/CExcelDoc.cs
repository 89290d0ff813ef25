using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using FendatraLib;

namespace ELMERIA
{
    /// <summary>
    /// A quote or invoice workbook (.xlsx). Rows and columns count from 1 as in Excel, and every
    /// search works on the first sheet, row by row, ignoring case as Excel's Find does.
    /// </summary>
    public class CExcelDoc
    {
        // Last document number used, kept in the working folder.
        private const string NUMBER_FILE = "DocumentNumber.txt";

        private XLWorkbook m_Book = null;
        private IXLWorksheet m_Sheet = null;

        /// <summary>Returns 0, or 1 when the file cannot be read as an .xlsx workbook.</summary>
        public int OpenExcelDocument(string file)
        {
            try
            {
                m_Book = new XLWorkbook(file);
                m_Sheet = m_Book.Worksheet(1);
            }
            catch (Exception Ex)
            {
                CLog.Trace("OpenExcelDocument " + file + ": " + Ex.Message);
                m_Book = null;
                m_Sheet = null;
                return 1;
            }
            return 0;
        }

        public void CloseExcelDocument(bool save)
        {
            if (m_Book == null)
                return;
            if (save)
                m_Book.Save();
            m_Book.Dispose();
            m_Book = null;
            m_Sheet = null;
        }

        /// <summary>Returns 0, or 1 after showing why the file could not be written.</summary>
        public int SaveAs(string file)
        {
            try
            {
                m_Book.SaveAs(file);
            }
            catch (Exception Ex)
            {
                Local.MsgBox("Impossible d'enregistrer ", "Cannot save ", file + "\r\n" + Ex.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>The cell as text ("" when empty); a formula gives its result.</summary>
        public string ReadCell(int row, int col)
        {
            IXLCell Cell = m_Sheet.Cell(row, col);
            try
            {
                return Cell.GetString();
            }
            catch (Exception)
            {
                // A formula that cannot be evaluated here keeps the result Excel saved.
                return Cell.CachedValue.ToString();
            }
        }

        /// <summary>
        /// Row and column of the first cell of rows 1..maxRow, columns 1..maxCol holding text
        /// (the whole cell when whole is true), or an empty list.
        /// </summary>
        public List<int> FindInArea(string text, int maxRow, int maxCol, bool whole)
        {
            IXLCell Cell = Find(1, 1, text, maxRow, maxCol, whole);
            if (Cell == null)
                return new List<int>();
            return new List<int> { Cell.Address.RowNumber, Cell.Address.ColumnNumber };
        }

        /// <summary>Row of the first cell from (row, col) to (maxRow, maxCol) containing text, or 0.</summary>
        public int FindFirstCell(int row, int col, string text, int maxRow, int maxCol)
        {
            IXLCell Cell = Find(row, col, text, maxRow, maxCol, false);
            return Cell == null ? 0 : Cell.Address.RowNumber;
        }

        private IXLCell Find(int row, int col, string text, int maxRow, int maxCol, bool whole)
        {
            for (int r = row; r <= maxRow; r++)
                for (int c = col; c <= maxCol; c++)
                {
                    string Value = ReadCell(r, c);
                    if (whole ? string.Compare(Value.Trim(), text, true) == 0
                              : Value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        return m_Sheet.Cell(r, c);
                }
            return null;
        }

        /// <summary>
        /// Replaces tag by value in every text cell of the sheet (only cells that are exactly the
        /// tag when whole is true). Returns 0, or 1 when the sheet could not be changed.
        /// </summary>
        public int Replace2(string tag, string value, bool whole)
        {
            if (value == null)
                value = "";
            try
            {
                Regex Tag = new Regex(Regex.Escape(tag), RegexOptions.IgnoreCase);
                foreach (IXLCell Cell in m_Sheet.CellsUsed(XLCellsUsedOptions.Contents).ToList())
                {
                    if (Cell.HasFormula || !Cell.Value.IsText)
                        continue;
                    string Text = Cell.GetText();
                    if (whole)
                    {
                        if (string.Compare(Text.Trim(), tag, true) == 0)
                            Cell.Value = value;
                    }
                    else if (Tag.IsMatch(Text))
                        Cell.Value = Tag.Replace(Text, m => value);
                }
            }
            catch (Exception Ex)
            {
                CLog.Trace("Replace2 " + tag + ": " + Ex.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Writes data line by line from (row, col). A text that reads as a number is written as a
        /// number, as Excel does with typed input, so that the formulas of the sheet count it.
        /// </summary>
        public void FillTable(int row, int col, List<List<string>> data)
        {
            for (int i = 0; i < data.Count; i++)
                for (int j = 0; j < data[i].Count; j++)
                {
                    string Text = data[i][j] ?? "";
                    double Number;
                    if (double.TryParse(Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out Number))
                        m_Sheet.Cell(row + i, col + j).Value = Number;
                    else
                        m_Sheet.Cell(row + i, col + j).Value = Text;
                }
        }

        /// <summary>
        /// Deletes the empty rows right above the first cell containing text (the unused lines of
        /// a table above its total).
        /// </summary>
        public void DeleteEmptyLinesBefore(string text)
        {
            IXLRow LastRow = m_Sheet.LastRowUsed();
            IXLColumn LastCol = m_Sheet.LastColumnUsed();
            if (LastRow == null)
                return;

            IXLCell Cell = Find(1, 1, text, LastRow.RowNumber(), LastCol.ColumnNumber(), false);
            if (Cell == null)
                return;

            for (int r = Cell.Address.RowNumber - 1; r > 0 && m_Sheet.Row(r).IsEmpty(XLCellsUsedOptions.Contents); r--)
                m_Sheet.Row(r).Delete();
        }

        /// <summary>Converts a workbook to PDF through Excel (see SoltiExcelPlus.ExcelToPDF).</summary>
        public static void ConvertXlsToPdf(string src, string dst)
        {
            SoltiDoc.SoltiExcelPlus.ExcelToPDF(src, dst);
        }

        /// <summary>The next document number, on 4 digits ("0001" for the first one).</summary>
        public static string GetNextDocumentNumber()
        {
            return (Persistant2.GetInt(NUMBER_FILE) + 1).ToString("0000");
        }

        /// <summary>Records that the next document number is now used.</summary>
        public static void SetNextDocumentName()
        {
            Persistant2.Set(NUMBER_FILE, (Persistant2.GetInt(NUMBER_FILE) + 1).ToString());
        }

        /// <summary>
        /// Name of a new document and takes its number: number, year (yy), company id on 4
        /// digits, "_", model name, "_" and company name when given, with the model's extension,
        /// e.g. "0012240042_GSM_Facture_ACME.xlsx". The Exchanges tab lists a company's documents
        /// by the id after the first 6 characters, and cloning renumbers the first 4.
        /// </summary>
        public static string GetNextDocumentName(string model, int id, string name)
        {
            string Ext = Path.GetExtension(model);
            string Name = GetNextDocumentNumber() + DateTime.Now.ToString("yy") + id.ToString("0000") + "_"
                        + Path.GetFileNameWithoutExtension(model);
            if (!string.IsNullOrEmpty(name))
                Name += "_" + name;

            // Characters that Windows refuses in a file name.
            foreach (char c in "\\/:*?\"<>|")
                Name = Name.Replace(c, '_');

            // t_documents keeps 44 characters of the name (CDocument).
            if (Name.Length + Ext.Length > 44)
                Name = Name.Substring(0, 44 - Ext.Length);

            SetNextDocumentName();
            return Name + Ext;
        }

        /// <summary>
        /// Folder dir of the working folder, with a final separator. When it does not exist it is
        /// created with the document models.
        /// </summary>
        public static string MyPath2(string dir)
        {
            string DocPath = Environment.CurrentDirectory + "\\" + dir + "\\";

            if (!Directory.Exists(DocPath))
                YODA.YodaExcelClass.InitModelDir(dir);
            return DocPath;
        }
    }
}
