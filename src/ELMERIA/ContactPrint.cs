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
    public static class ContactPrint
    {
        public static void Init() { }
        public static void Print(DataGridView contacts, DataGridView exchanges, CCompany comp, LibSQL prod, string text) { }
    }
}
