using Utils;
using System;
using System.Security.Cryptography;
using BelviFen.Global.Core;
using System.Globalization;
public static class DateTimeExtend
{
    /// <summary>
    /// 按指定格式化器格式化时间, 未指定时使用不变区域
    /// </summary>
    public static string ToStringInvariantCulture(this DateTime value, string format, IFormatProvider provider = null)
    {
        string strFormat = format;
        // A null provider falls back to the invariant culture, so the output does not change with
        // the machine's regional settings.
        IFormatProvider formatProvider = provider != null ? provider : CultureInfo.InvariantCulture;
        return value.ToString(strFormat, formatProvider);
    }

    /// <summary>
    /// 判断时间是否在时间区域内, start, end为0时分秒的时间
    /// </summary>
    public static bool IsBetween(this DateTime dt, DateTime start, DateTime end)
    {
        var result = true;
        if (dt.Date < start || dt.Date > end.Date)
            result = false;
        return result;
    }

    public static int WeekOfMonth(this DateTime date)
    {
        int dayOfWeek = Convert.ToInt32(date.DayOfWeek);
        int first = Convert.ToInt32(new DateTime(date.Year, date.Month, 1).DayOfWeek);
        int today = Convert.ToInt32(date.DayOfWeek);
        int weekOfMonth = date.Day / 7;
        if (date.Day % 7 > 0)
        {
            weekOfMonth++;
        }
        if (today < first)
        {
            weekOfMonth++;
        }
        return weekOfMonth;
    }

    public static string ConvertDuration(double minutes)
    {
        if (GlobaVaribles.DurationFormatStr == "mm")
            return ((int)minutes).ToString();
        var temp = TimeSpan.FromMinutes(minutes);
        var temp2 = GlobaVaribles.DurationFormatStr;
        if (GlobaVaribles.DurationFormatStr.IndexOf("d") > 0)
        {
            temp2 = temp2.Replace("d", "d\\").Replace("HH", "HH\\");
            return temp.ToString(temp2);
        }
        // Hours come from TotalHours, so they are not capped at 24. For example, 1500 minutes with
        // "HH:mm" gives "25:00".
        return temp2.Replace("HH", ((int)temp.TotalHours).ToString()).Replace("mm", temp.ToString("mm"));
    }

    /// <summary>
    /// The difference is cut to whole seconds. If dt1 is 0.5 s after dt2, that counts as 0, so the
    /// strict test is false and the isEqual test is true.
    /// </summary>
    public static bool CompareTime(DateTime dt1, DateTime dt2, bool isEqual = false)
    {
        var result = false;
        var temp = dt1.Subtract(dt2);
        if (isEqual && (int)temp.TotalSeconds >= 0)
            return true;
        if (!isEqual && (int)temp.TotalSeconds > 0)
            return true;
        return result;
    }
}
