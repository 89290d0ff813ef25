using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ELMERIA;
using YodaLib;
using FendatraSQL;

namespace ELMERIA
{
    public class CExcelDoc
    {
        public void CloseExcelDocument(bool save) { }
        public static void ConvertXlsToPdf(string src, string dst) { }
        public void DeleteEmptyLinesBefore(string text) { }
        public void FillTable(int row, int col, List<List<string>> data) { }
        public int FindFirstCell(int row, int col, string text, int maxRow, int maxCol) { throw new NotImplementedException(); }
        public List<int> FindInArea(string text, int maxRow, int maxCol, bool x) { throw new NotImplementedException(); }
        public static string GetNextDocumentName(string model, int id, string name) { throw new NotImplementedException(); }
        public static string GetNextDocumentNumber() { throw new NotImplementedException(); }
        public static string MyPath2(string dir) { throw new NotImplementedException(); }
        public int OpenExcelDocument(string file) { throw new NotImplementedException(); }
        public string ReadCell(int row, int col) { throw new NotImplementedException(); }
        public int Replace2(string tag, string value, bool x) { throw new NotImplementedException(); }
        public int SaveAs(string file) { throw new NotImplementedException(); }
        public static void SetNextDocumentName() { }
    }
}
