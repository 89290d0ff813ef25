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
    public class UC_CustomData4 : System.Windows.Forms.UserControl
    {
        public int DataToForm() { throw new NotImplementedException(); }
        public int m_Modif;
        public int SaveData(CCompany Comp) { throw new NotImplementedException(); }
        public int SetData(LibSQL_YODA GP, CCompany Comp) { throw new NotImplementedException(); }
    }
}
