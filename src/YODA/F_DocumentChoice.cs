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

namespace YODA
{
    public class F_DocumentChoice : System.Windows.Forms.Form
    {
        public static int BuildOutlook2(CCompany comp, string model, string path, string docName, bool x, CDocData data) { throw new NotImplementedException(); }
        public void CreateDoc(string model) { }
        public bool NewSale() { throw new NotImplementedException(); }
        public void SaveDocument(string file) { }
        public void Set(CCompany comp, CDocData data) { }
        public void SetFileNameFormat(CConfigYODA.Custom c) { }
    }
}
