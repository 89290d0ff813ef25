using System;

namespace FendatraLib
{
    /// <summary>
    /// Reads of database cells that never throw: null and DBNull give 0, "" or the unset date.
    /// </summary>
    public static class SafeRead
    {
        public static int Int(object o)
        {
            return Tools.ConvToInt(o);
        }
        public static string String(object o)
        {
            return Tools.ConvToString(o);
        }
        /// <summary>
        /// Text written through Tools.FilterSQL, given back as stored (with ’ for '), so that a
        /// company read and saved again, or looked up again by its name, matches its row.
        /// </summary>
        public static string StringSQL(object o)
        {
            return Tools.ConvToString(o);
        }
        /// <summary>A DATE cell, or a date text as CPeriod reads it; DateTime.MinValue when unset.</summary>
        public static DateTime DateTime(object o)
        {
            if (o is System.DateTime d) return d;
            if (o == null || o is DBNull) return System.DateTime.MinValue;
            return CPeriod.StringToDate(o.ToString());
        }
    }
}
