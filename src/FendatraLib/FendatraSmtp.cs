using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using ELMERIA;
using YodaLib;
using FendatraSQL;

namespace FendatraLib
{
    public class FendatraSmtp
    {
        public static bool CheckMail(string mail) { throw new NotImplementedException(); }
        public int ConnectServer(string server, string port, string password, string from) { throw new NotImplementedException(); }
        public void Send(MailMessage msg) { }
    }
}
