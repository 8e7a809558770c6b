/*
 * Lenient conversions: when text is null or cannot be parsed, TryParse fails and the result is 0
 * or DateTime.MinValue instead of an exception.
 */
using System;

namespace BelviFen.Global.Core
{
    /// <summary>
    /// 字符串转换扩展
    /// </summary>
    public static class StringExtendMethod
    {
        public static int ToInt(this string value)
        {
            int result;
            int.TryParse(value, out result);
            return result;
        }

        public static DateTime ToDateTimeParse(this string value)
        {
            DateTime result;
            DateTime.TryParse(value, out result);
            return result;
        }
    }
}
