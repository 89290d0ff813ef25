using System.Text;

namespace FendatraLib
{
    /// <summary>
    /// Phone numbers as stored in t_contacts (tel1, tel2: 24 characters at most).
    /// </summary>
    public static class FendatraTel
    {
        const int MAX_LENGTH = 24;

        /// <summary>
        /// Writes tel in the form chosen by format (CConfigYODA.TelephoneFormat): 1 keeps the
        /// digits, and a leading '+', in pairs counted from the end, as the phone search reads them
        /// ("06-12.34.56.78" gives "06 12 34 56 78", "+41445551047" "+4 14 45 55 10 47"); any other value
        /// keeps it as typed (trimmed). A number holding anything but digits, spaces, '.', '-',
        /// '/', '(' and ')' is kept as typed. Returns 0, or 1 when it is too long to be stored.
        /// </summary>
        public static int Format(ref string tel, int format)
        {
            if (tel == null) return 0;
            tel = tel.Trim();

            if (format == 1)
            {
                StringBuilder digits = new StringBuilder();
                bool plain = true;
                for (int i = 0; i < tel.Length; i++)
                {
                    char c = tel[i];
                    if (char.IsDigit(c) || (c == '+' && i == 0)) digits.Append(c);
                    else if (" .-/()".IndexOf(c) < 0) plain = false;
                }
                for (int i = digits.Length - 2; i > 0 && char.IsDigit(digits[i - 1]); i -= 2) digits.Insert(i, ' ');
                if (plain) tel = digits.ToString();
            }

            return tel.Length > MAX_LENGTH ? 1 : 0;
        }
    }
}
