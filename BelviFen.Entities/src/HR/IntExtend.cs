/*
 * Parses strings to int strictly, accepting only the plain canonical form.
 */
using System;

namespace BelviFen.Entities.HR
{
    public static class IntExtend
    {
        /// <summary>
        /// 同int.TryParse()(但TryParse("007")将返回false)
        /// </summary>
        /// <param name="src"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool TryParse(string src, out Int32 value)
        {
            value = 0;
            if (string.IsNullOrWhiteSpace(src))
                return false;

            // The round-trip check rejects "007", "+7" or " 7": each parses to 7, but 7.ToString()
            // differs, so false is returned while value still holds 7.
            return Int32.TryParse(src, out value) && value.ToString() == src;

        }
    }
}
