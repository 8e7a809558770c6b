/*
 * Extension and static helpers for DateTime values and minute durations: culture-independent
 * formatting, date-only range checks, week-of-month numbering, duration text driven by the shared
 * GlobaVaribles.DurationFormatStr, and a whole-second ordering check.
 */
using System;

public static class DateTimeExtend
{
    public static string ToStringInvariantCulture(this DateTime value, string format, IFormatProvider provider=null)
    {
        // A null provider falls back to InvariantCulture, so the output does not depend on the
        // thread's culture.
        return value.ToString(format, provider ?? System.Globalization.CultureInfo.InvariantCulture);

    }

    /// <summary>
    /// 该方法用当前日期比较指定的时间范围，满足条件后返回true,否则返回false
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="start"></param>
    /// <param name="end"></param>
    /// <returns></returns>
    public static bool IsBetween(this DateTime dt, DateTime start, DateTime end)
    {
        bool flag = true;

        // Only the dates are compared and both bounds are inclusive; for example, 10 March 23:59
        // lies between 10 March 08:00 and 10 March 00:00.
        if (dt.Date < start.Date || dt.Date > end.Date)
        {
            flag = false;
        }
        return flag;
    }


    /// <summary>
    /// 获取月的第几周
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public static int WeekOfMonth(this DateTime date)
    {
        int w = Convert.ToInt32(new DateTime(date.Year, date.Month, 1).DayOfWeek);
        int d = Convert.ToInt32(date.DayOfWeek);

        // This is the ceiling of Day/7, plus one when this weekday's index (Sunday=0) is below the
        // first day's. For example, if the 1st is a Wednesday (3), Sunday the 5th gives 0, then 1,
        // then 2.
        int weekNumOfMonth = date.Day / 7;
        if (date.Day % 7 > 0)
        {
            weekNumOfMonth++;
        }
        if (d < w)
        {
            weekNumOfMonth++;
        }
        return weekNumOfMonth;
    }

    /// <summary>
    /// 格式化分钟时长
    /// </summary>
    /// <param name="minutes"></param>
    /// <returns></returns>
    public static string ConvertDuration(double minutes)
    {
        if (BelviFen.Global.Core.GlobaVaribles.DurationFormatStr == "mm")
        {
            // Whole minutes are kept and the fraction is dropped, so 90.7 gives "90".
            return ((int)minutes).ToString();
        }
        TimeSpan ts = TimeSpan.FromMinutes(minutes);
        var fmat = BelviFen.Global.Core.GlobaVaribles.DurationFormatStr;
        if (BelviFen.Global.Core.GlobaVaribles.DurationFormatStr.IndexOf("d") > 0)
        {
            //0d 12:30
            fmat = fmat.Replace("d", "d\\").Replace("HH", "HH\\");
            return ts.ToString(fmat);
        }
        // HH becomes the total hours, which can exceed 24; for example, "HH:mm" with 1530 minutes
        // gives "25:30".
        return fmat.Replace("HH", ((int)ts.TotalHours).ToString()).Replace("mm", ts.ToString("mm"));
    }

    public static bool CompareTime(DateTime dt1, DateTime dt2, bool isEqual = false)
    {
        TimeSpan timeBetween = dt1.Subtract(dt2);

        // The difference is cut to whole seconds, so if dt1 is 0.5 s later it counts as equal and
        // passes only when isEqual is set.
        if (isEqual && (int)timeBetween.TotalSeconds >= 0) return true;
        if (!isEqual && (int)timeBetween.TotalSeconds > 0) return true;
        return false;
    }
}
