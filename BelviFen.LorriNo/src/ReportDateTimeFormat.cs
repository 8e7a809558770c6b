using System;
using BelviFen.Global.Core;

namespace BelviFen.LorriNo
{
    /// <summary>
    /// Formats the times and dates shown in reports, grids and exports with the program's
    /// date and time formats (GlobaVaribles).
    /// </summary>
    public static class ReportDateTimeFormat
    {
        /// <summary>
        /// Minutes as hours and minutes, e.g. 125 gives "02:05"; 0 gives an empty text.
        /// </summary>
        public static string TimetoString(int minutes)
        {
            if (minutes == 0)
            {
                return string.Empty;
            }
            string sign = minutes < 0 ? "-" : string.Empty;
            minutes = Math.Abs(minutes);
            return string.Format("{0}{1:00}:{2:00}", sign, minutes / 60, minutes % 60);
        }

        public static string GetReportDateTimeString(DateTime dt)
        {
            return dt.ToString(GlobaVaribles.DateFormatStr + " " + GlobaVaribles.TimeFormatStr);
        }

        public static string GetReportTimeString(DateTime dt)
        {
            return dt.ToString(GlobaVaribles.TimeFormatStr);
        }

        public static DateTime convertToDateTime(object value)
        {
            return value is DateTime ? (DateTime)value : Convert.ToDateTime(value);
        }
    }
}
