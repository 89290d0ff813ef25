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

namespace FendatraLib
{
    public class UC_Mother : System.Windows.Forms.UserControl
    {
        public virtual void MyClose(Control Mother = null) { }
        public virtual void RefreshAll(Control Mother = null) { }
    }
}
