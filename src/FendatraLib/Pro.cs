using System;

namespace FendatraLib
{
    public class Pro
    {
        protected Pro() { }
        /// <summary>
        /// A licence issued to a client company, as stored in t_licences and noted in its action
        /// journal.
        /// </summary>
        public class CLicense
        {
            public string Code;
            public string Comment;
            public int idSociete;
            public int Options;
            public string Serial;
            // Last month of validity, counted from January 2020 = 1 (LicenceTools: the current
            // month index plus the months sold).
            public int NbMois;

            /// <summary>End of validity: the last day of month NbMois (NbMois 13 gives 2021-01-31).</summary>
            public DateTime GetEnd()
            {
                return new DateTime(2020, 1, 1).AddMonths(NbMois).AddDays(-1);
            }
            /// <summary>The lines put at the top of the company's action journal.</summary>
            public string ToMyString()
            {
                string text = "-- Licence " + DateTime.Now.ToShortDateString() + " -- " + Comment + "\r\n";
                text += "Serial: " + Serial + "  Options: " + Options.ToString() + "  Fin: " + GetEnd().ToShortDateString() + "\r\n";
                text += "Code: " + Code + "\r\n\r\n";
                return text;
            }
        }
    }
}
