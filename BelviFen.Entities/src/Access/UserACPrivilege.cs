using System;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;

namespace BelviFen.Entities.Access
{
    /// <summary>
    /// 用户门禁权限 of one employee on one terminal.
    /// </summary>
    [Serializable]
    public class UserACPrivilege
    {
        public virtual int id { get; set; }
        public virtual Employee employee { get; set; }
        public virtual Terminal terminal { get; set; }
        public virtual ACGroup acGroup { get; set; }
        public virtual bool isUserGroup { get; set; }
        public virtual int verifystytle { get; set; }
        public virtual ACTimezone acTimezone1 { get; set; }
        public virtual ACTimezone acTimezone2 { get; set; }
        public virtual ACTimezone acTimezone3 { get; set; }
        public virtual bool disable { get; set; }

        /// <summary>
        /// The device form of the user's own time zones: "tz1:tz2:tz3", 0 where none is set.
        /// </summary>
        public virtual string ToAccString()
        {
            return string.Format("{0}:{1}:{2}",
                acTimezone1 == null ? 0 : acTimezone1.timezone_id,
                acTimezone2 == null ? 0 : acTimezone2.timezone_id,
                acTimezone3 == null ? 0 : acTimezone3.timezone_id);
        }
    }
}
