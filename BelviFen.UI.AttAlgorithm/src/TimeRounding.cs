/*
 * DateTime extension helpers that adjust punch times: rounding minutes to a step, mapping times
 * inside a window to a fixed time, and dropping seconds.
 */
using System;

namespace BelviFen.UI.AttAlgorithm
{
    public static class TimeRounding
    {
        /// <summary>
        /// Works on the minute within the step. With roundto 15 and roundDown 7, 08:07 becomes
        /// 08:00 and 08:08 becomes 08:15. Seconds are kept, and roundto 0 throws
        /// DivideByZeroException.
        /// </summary>
        public static DateTime Round(this DateTime dt, int roundto, int roundDown)
        {
            DateTime ret = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

            int tmp = dt.Minute % roundto;

            if (tmp <= roundDown)
            {
                ret = dt.AddMinutes(-tmp);
            }
            else
            {
                ret = dt.AddMinutes(roundto - tmp);
            }

            return ret;
        }

        /// <summary>
        /// Places the window and target on dt's day. When end is earlier than start, e moves to the
        /// next day, and t moves too if roundTime is before start. Returns t if dt falls in the
        /// window, otherwise dt.
        /// </summary>
        public static DateTime RoundRule(this DateTime dt, DateTime start, DateTime end, DateTime roundTime)
        {
            DateTime ret = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

            DateTime s = new DateTime(dt.Year, dt.Month, dt.Day, start.Hour, start.Minute, start.Second);
            DateTime e = new DateTime(dt.Year, dt.Month, dt.Day, end.Hour, end.Minute, end.Second);

            DateTime t = new DateTime(dt.Year, dt.Month, dt.Day, roundTime.Hour, roundTime.Minute, roundTime.Second);
            
            if(end < start)
            {
                e = e.AddDays(1);
                if(roundTime < start)
                {
                    t = t.AddDays(1);
                }
            }
            if (ret >= s && ret <= e)
            {
                return t;
            }

            return dt;
        }

        /// <summary>
        /// Keeps date, hour and minute, and drops seconds and fractions.
        /// </summary>
        public static DateTime WithoutSeconds(this DateTime dt)
        {
            DateTime result = dt.Date;
            return result.Add(new TimeSpan(dt.TimeOfDay.Hours, dt.TimeOfDay.Minutes, 0));
        }
    }
}
