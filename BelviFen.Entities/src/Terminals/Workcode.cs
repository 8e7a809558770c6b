/*
 * Work code entity holding a number, name, description, type, middleware ids, hourly pay, and the
 * zones and day details that use it. Its Equals compares only the identity fields.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.Attendance;

namespace BelviFen.Entities.Terminals
{
    /// <summary>
    /// 工作代码
    /// </summary>
    [Serializable]
    public class Workcode : IEquatable<Workcode>
    {
        /// <summary>
        /// ID
        /// </summary>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// 工作代码编号
        /// </summary>
        public virtual int wc_code
        {
            get;
            set;
        }

        /// <summary>
        /// 工作代码名称
        /// </summary>
        public virtual string wc_name
        {
            get;
            set;
        }

        /// <summary>
        /// 工作代码描述
        /// </summary>
        public virtual string description
        {
            get;
            set;
        }

        /// <summary>
        /// 工作代码类型
        /// </summary>
        public virtual long wc_type { get; set; }

        /// <summary>
        /// 工作代码中间库码
        /// </summary>
        public virtual long middleware_id { get; set; }

        public virtual string middleware_code { get; set; }


        /// <summary>
        /// 小时工资
        /// </summary>
        public virtual decimal hourly_payment { get; set; }

        /// <summary>
        /// selected, idforUpdate and Inherited are not virtual, unlike the other members, and
        /// Equals ignores them.
        /// </summary>
        public bool selected { get; set; }

        public int idforUpdate { get; set; }

        public bool Inherited { get; set; }

        public virtual IList<Zone> zoneList { get; set; }

        public virtual IList<DayDetails> day_detailsList 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Only id, wc_code, wc_name and description count. Two codes that differ only in
        /// hourly_payment, wc_type or the middleware fields are equal. Strings compare by value, so
        /// null equals null.
        /// </summary>
        public bool Equals(Workcode workcode)
        {
            if (id != workcode.id ||
                  wc_code != workcode.wc_code ||
                  wc_name != workcode.wc_name ||
                  description != workcode.description )
            {
                return false;
            }

            return true;
        }

    }
}
