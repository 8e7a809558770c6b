using System;

namespace BelviFen.Global.Utilities
{
    /// <summary>
    /// 时间帮助类
    /// </summary>
    public static class TimeHelper
    {
        /// <summary>
        /// 服务器与本机允许的最大时差(分钟)
        /// </summary>
        public const int MaxDifferenceMinutes = 5;

        public static string GetStringUTCTime()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 检查本机时间与服务器时间是否一致
        /// </summary>
        public static bool CheckAndSyncTime(DateTime serverTime)
        {
            return Math.Abs((DateTime.Now - serverTime).TotalMinutes) <= MaxDifferenceMinutes;
        }
    }
}
