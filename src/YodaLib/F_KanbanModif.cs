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

namespace YodaLib
{
    public class F_KanbanModif : System.Windows.Forms.Form
    {
        public void GetData(int id, string date, string client, string tache, string statut, string dev) { }
    }
}
