using System;
using System.Numerics;

namespace BelviFen.Global.Utilities
{
    /// <summary>
    /// 中间件同步公共方法
    /// </summary>
    public static class ZenlaLorCommon
    {
        private static readonly Random random = new Random();
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 取[min, max)范围内的随机长整数
        /// </summary>
        public static long Getlong(long min, long max)
        {
            byte[] buffer = new byte[8];
            lock (random) random.NextBytes(buffer);
            ulong range = (ulong)(max - min);
            ulong value = BitConverter.ToUInt64(buffer, 0);
            return range == 0 ? min : (long)((ulong)min + value % range);
        }

        /// <summary>
        /// 当前Unix时间戳(秒)
        /// </summary>
        public static long GetStamp()
        {
            return (long)(DateTime.UtcNow - epoch).TotalSeconds;
        }

        /// <summary>
        /// Unix时间戳(秒)转本地时间
        /// </summary>
        public static DateTime StampToDate(string stamp)
        {
            return epoch.AddSeconds(long.Parse(stamp)).ToLocalTime();
        }

        /// <summary>
        /// 十六进制字符串转十进制数
        /// </summary>
        public static BigInteger HexStrToDec(string hex)
        {
            return BigInteger.Parse("0" + hex, System.Globalization.NumberStyles.HexNumber);
        }
    }
}
