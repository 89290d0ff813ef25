using System;

namespace FendatraLib
{
    /// <summary>
    /// Copies of a grid cell or a text into a field, that never throw. The source is an object so
    /// that one version serves cells and strings, for FendatraLib and SoltiLib alike.
    /// </summary>
    public class SafeCopy
    {
        protected SafeCopy() { }
        /// <summary>The number read from src, 0 when it cannot be read ("abc", null).</summary>
        public static void Int(ref int dst, object src)
        {
            dst = Tools.ConvToInt(src);
        }
        /// <summary>The text of src; dst is kept when src is null or DBNull.</summary>
        public static void String(ref string dst, object src)
        {
            if (src == null || src is DBNull) return;
            dst = src.ToString();
        }
        /// <summary>The text of src, "" when src is null or DBNull (an empty new grid row).</summary>
        public static void String2(ref string dst, object src)
        {
            dst = Tools.ConvToString(src);
        }
        /// <summary>The date of src; dst is kept when src is no date.</summary>
        public static void DateTime(ref DateTime dst, string src)
        {
            System.DateTime d = CPeriod.StringToDate(src);
            if (d != System.DateTime.MinValue) dst = d;
        }
    }
}
