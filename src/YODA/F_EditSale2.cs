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
    public class F_EditSale2 : System.Windows.Forms.Form
    {
        public void ModeModif(int id) { }
        public void Set(CCompany c, LibSQL_YODA gp) { }
    }
}
