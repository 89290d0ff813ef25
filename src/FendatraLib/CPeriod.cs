using System;
using System.Globalization;

namespace FendatraLib
{
    public static class CPeriod
    {
        // The ways the program writes a date into text: dd/MM/yyyy (typed, and fr-FR
        // DateTime.ToString() with its time), yyyy/MM/dd (UC_Compta.UsDate) and SQL yyyy-MM-dd.
        static readonly string[] FORMATS =
        {
            "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "d/M/yyyy H:mm:ss",
            "yyyy/MM/dd", "yyyy/M/d", "yyyy/MM/dd HH:mm:ss",
            "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss",
        };

        /// <summary>
        /// Date of a text in one of the formats above, or else as the current culture reads it.
        /// A text that is no date gives DateTime.MinValue, the unset date.
        /// </summary>
        public static DateTime StringToDate(string s)
        {
            if (s == null) return DateTime.MinValue;
            s = s.Trim();
            DateTime d;
            if (DateTime.TryParseExact(s, FORMATS, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.MinValue;
        }
    }
}
