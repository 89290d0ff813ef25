using System;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;

namespace FendatraLib
{
    /// <summary>
    /// Sends mails through an SMTP server: ConnectServer first, then Send for each mail.
    /// </summary>
    public class FendatraSmtp
    {
        const int CONNECT_TIMEOUT_MS = 10000;

        SmtpClient m_Client = null;

        /// <summary>
        /// Sets the server used by Send and checks that it answers. With a password, the sender
        /// logs in as from, over TLS (STARTTLS). 0 = OK, 1 = bad server or port, 2 = bad sender
        /// address, 3 = the server does not answer.
        /// </summary>
        public int ConnectServer(string server, string port, string password, string from)
        {
            m_Client = null;
            int nPort;
            if (string.IsNullOrWhiteSpace(server) || !int.TryParse(port, out nPort) || nPort <= 0 || nPort > 65535)
                return 1;
            if (!CheckMail(from))
                return 2;
            server = server.Trim();

            try
            {
                using (TcpClient tcp = new TcpClient())
                {
                    if (!tcp.ConnectAsync(server, nPort).Wait(CONNECT_TIMEOUT_MS))
                        return 3;
                }
            }
            catch (Exception ex)
            {
                CLog.Trace("SMTP " + server + ":" + port + " : " + ex.Message);
                return 3;
            }

            SmtpClient client = new SmtpClient(server, nPort);
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            client.Timeout = 100000;
            if (!string.IsNullOrEmpty(password))
            {
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(from.Trim(), password);
                client.EnableSsl = true;
            }
            m_Client = client;
            return 0;
        }

        /// <summary>
        /// Sends msg through the server set by ConnectServer; throws when it fails or when no
        /// server is set.
        /// </summary>
        public void Send(MailMessage msg)
        {
            if (m_Client == null)
                throw new InvalidOperationException(Local.Msg("Pas de serveur SMTP connecté", "No SMTP server connected"));
            m_Client.Send(msg);
        }

        /// <summary>
        /// True when mail is one well-formed address (name@domain.tld).
        /// </summary>
        public static bool CheckMail(string mail)
        {
            if (string.IsNullOrWhiteSpace(mail)) return false;
            mail = mail.Trim();
            try
            {
                MailAddress a = new MailAddress(mail);
                if (a.Address != mail) return false;
                int at = mail.LastIndexOf('@');
                string domain = mail.Substring(at + 1);
                return at > 0 && domain.Contains(".") && !domain.StartsWith(".") && !domain.EndsWith(".");
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
