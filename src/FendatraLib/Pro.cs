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
    public class Pro
    {
        protected Pro() { }
        public class CLicense
        {
            public string Code;
            public string Comment;
            public int idSociete;
            public int Options;
            public string Serial;
            public string ToMyString() { throw new NotImplementedException(); }
            public DateTime GetEnd() { throw new NotImplementedException(); }
            public int NbMois;
        }
    }
}
