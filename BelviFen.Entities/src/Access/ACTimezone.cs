/*
 * Access time zone of a terminal: a start and end DateTime for each weekday, of which ToAccString
 * uses only the hour and minute to build the fixed-width text a device takes.
 */
using System;

namespace BelviFen.Entities.Access
{
    /// <summary>
    /// 门禁时间段: a start and end time for each weekday.
    /// </summary>
    [Serializable]
    public class ACTimezone
    {
        public virtual int id { get; set; }
        public virtual int timezone_id { get; set; }
        public virtual string timezone_name { get; set; }
        public virtual DateTime timezone_SunStart { get; set; }
        public virtual DateTime timezone_SunEnd { get; set; }
        public virtual DateTime timezone_MonStart { get; set; }
        public virtual DateTime timezone_MonEnd { get; set; }
        public virtual DateTime timezone_TuesStart { get; set; }
        public virtual DateTime timezone_TuesEnd { get; set; }
        public virtual DateTime timezone_WedStart { get; set; }
        public virtual DateTime timezone_WedEnd { get; set; }
        public virtual DateTime timezone_ThursStart { get; set; }
        public virtual DateTime timezone_ThursEnd { get; set; }
        public virtual DateTime timezone_FriStart { get; set; }
        public virtual DateTime timezone_FriEnd { get; set; }
        public virtual DateTime timezone_SatStart { get; set; }
        public virtual DateTime timezone_SatEnd { get; set; }

        /// <summary>
        /// The device form: "HHmmHHmm" for each day from Sunday to Saturday (56 digits).
        /// </summary>
        public virtual string ToAccString()
        {
            // The order is fixed from Sunday start to Saturday end, each day start then end;
            // changing it shifts every field of the device string.
            DateTime[] t = { timezone_SunStart, timezone_SunEnd, timezone_MonStart, timezone_MonEnd,
                timezone_TuesStart, timezone_TuesEnd, timezone_WedStart, timezone_WedEnd,
                timezone_ThursStart, timezone_ThursEnd, timezone_FriStart, timezone_FriEnd,
                timezone_SatStart, timezone_SatEnd };
            string s = string.Empty;
            // Each value gives four 24-hour digits, so 14 values make 56 characters. For example,
            // Sunday 08:00 to 17:30 gives "08001730". An unset DateTime gives "0000".
            foreach (DateTime d in t) s += d.ToString("HHmm");
            return s;
        }
    }
}
