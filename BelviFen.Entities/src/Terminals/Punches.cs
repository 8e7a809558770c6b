/*
 * Mapped punch record: which employee punched on which terminal and when, the codes that came with
 * the punch, a processed marker, and the operator fields of the row.
 */
using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Terminals
{
    /// <summary>
    /// 刷卡记录 (att_punches). Written from its callers: only the members they use.
    /// </summary>
    [Serializable]
    public class Punches
    {
        public virtual int id { get; set; }
        public virtual Employee employee { get; set; }
        public virtual Terminal terminal { get; set; }
        /// <summary>
        /// Not nullable, so an unset punch reads as DateTime.MinValue rather than null.
        /// </summary>
        public virtual DateTime punch_time { get; set; }
        public virtual string punch_type { get; set; }
        public virtual int workstate { get; set; }
        public virtual int workcode { get; set; }
        public virtual string verifycode { get; set; }
        public virtual int status { get; set; }
        public virtual string attendance_event { get; set; }
        public virtual int login_combination { get; set; }
        public virtual string annotation { get; set; }
        public virtual int processed { get; set; }
        public virtual long middleware_id { get; set; }
        /// <summary>column operator</summary>
        public virtual string operators { get; set; }
        public virtual string operator_reason { get; set; }
        /// <summary>
        /// Nullable, unlike punch_time, so it can stay empty while operators and operator_reason
        /// are blank.
        /// </summary>
        public virtual DateTime? operator_time { get; set; }
    }
}
