/*
 * Opens a Google Calendar day view for a date by building a calendar URL and passing it to
 * Chrome.exe as a command-line argument. CallCalendar gets a day number from GoogleDayNum, and
 * GoogleDayString appends it three times to a fixed URL. Launcher then starts the process, showing
 * a message instead of throwing if the start fails. Only dates in 2018 produce a nonzero number.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace YodaLib
{
    public static class GoogleAPI
    {
        private static DateTime DateRef2014 = new DateTime(2014, 10, 28); // a modifier tous les ans...
        private static DateTime DateRef2015 = new DateTime(2015, 1, 1);   // a modifier tous les ans...
        private static DateTime DateRef2016 = new DateTime(2016, 1, 1);   // a modifier tous les ans...
        private static DateTime DateRef2018 = new DateTime(2018, 1, 1);   // a modifier tous les ans...
        private const int Day2014 = 22876;
        private const int Day2015 = 23073;
        private const int Day2016 = 23585;
        private const int Day2018 = 24585;

        /// <summary>
        /// Only 2018 dates are handled; any other year shows a message and returns 0. Example: 1
        /// March 2018 gives 59 days, plus 4, so 24585 + 63 = 24648.
        /// </summary>
        private static int GoogleDayNum(DateTime Dat)
        {
            if (Dat.Year != 2018)
            {
                MessageBox.Show("La mise à jour 2018 de YODA est nécessaire");
                return 0;
            }
            // Counts days since 1 January 2018, so 1 January gives 0 before the month offset below
            // is added.
            TimeSpan t = Dat - DateRef2018;
            int A = t.Days;      // nb jours de l'année en cours de traitement à partir de la date de ref
            // January adds nothing and February adds 1, so 15 February gives 45 + 1 = 46 and a
            // result of 24631.
            switch (Dat.Month)
            {
                case 1:
                    break;
                case 2:
                    A++;
                    break;
                case 3:
                    A += 4;
                    break;
                case 4:
                    A += 5;
                    break;
                case 5:
                    A += 7;
                    break;
                case 6:
                    A += 8;
                    break;
                case 7:
                    A += 10;
                    break;
                case 8:
                    A += 11;
                    break;
                case 9:
                    A += 12;
                    break;
                case 10:
                    A += 14;
                    break;
                case 11:
                    A += 15;
                    break;
                case 12:
                    A += 17;
                    break;
            }
            return Day2018 + A;
        }

        private static string GoogleDayString(DateTime Dat)
        {
            string S = "https://calendar.google.com/calendar/render#main_7%7Cday-1";
            // For a date outside 2018, N is 0 and the message has already been shown, but the URL
            // is still built with 0.
            int N = GoogleDayNum(Dat);
            // With N = 24648 the URL ends in +24648+24648+24648.
            S += "+" + N.ToString();
            S += "+" + N.ToString();
            S += "+" + N.ToString();
            return S;
        }

        public static void Launcher(string FileName, string arg)
        {
            try
            {
                // Any exception from Process.Start, such as a missing executable, is caught below,
                // so callers never see it.
                Process.Start(FileName, arg);
            }
            catch
            {
                MessageBox.Show("Impossible de lancer " + FileName);
            }
        }

        public static void CallCalendar(DateTime Dt)
        {
            string S = GoogleDayString(Dt);
            Launcher("Chrome.exe", S);
        }
    }
}
