/*
 * Defines one entry of a shift's cycle: the date, day type code and paycode for a day, linked to
 * its Shift and Timetable. Shift.GetShiftDetails selects these entries by exact date or by list
 * position. ScheduleDetail pairs a date with a value of any type, which callers must cast.
 * CycleShift pairs a ShiftDetails with an index.
 */
using System;
using BelviFen.Global.Core;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// ShiftDetails object for NHibernate mapped table 'aa_shiftdetails'.
    /// </summary>
    [Serializable]
    public class ShiftDetails
    {
		#region Member Variables

        #endregion

		#region Public Properties
        /// <summary>
        /// ID(仅ADO有效)
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// 班次日期
        /// </summary>
        public virtual DateTime shift_date { get; set; }

        /// <summary>
        /// DayTypeCode
        /// </summary>
        public virtual int dayTypeCode { get; set; }

        #region 附加payCode,无任何作用,为了保证只有安装的时候重写paycode才需要
        /// <summary>
        /// 未安排班次需要的需要来自哪个假 为0 则直接使用全局设置
        /// 万恶的小数据类型转换，字段为int(3)，用int会自动转换成正负2147483648
        /// 
        /// ---------------------------------------------------------------
        /// 请不要修改该属性！！！！！！！！！
        /// 请不要修改该属性！！！！！！！！！
        /// 请不要修改该属性！！！！！！！！！
        /// ---------------------------------------------------------------
        /// </summary>
        public virtual int timetable_paycode { get; set; }
        #endregion

        /// <summary>
        /// 班组（仅ADO有效）
        /// </summary>
        public virtual Shift shift { get; set; }

        /// <summary>
        /// 班次(仅ADO有效)
        /// </summary>
        public virtual Timetable timetable { get; set; }

#endregion

        #region Constructors

        public ShiftDetails() { }

        #endregion


        #region Object Overrides

        /// <summary>
        /// Requires shift and timetable to be set on both sides. If they are missing on either side
        /// the result is false, even when both sides lack them. Shift is compared by its settings
        /// through Shift.Equals, the timetable by Timetable.Equals, and id is ignored.
        /// </summary>
        public bool Equals(ShiftDetails o)
        {
            if (o != null)
            {
                if (o.shift_date.Equals(shift_date))
                {
                    if (o.dayTypeCode.Equals(dayTypeCode))
                    {
                        if (o.timetable_paycode.Equals(timetable_paycode))
                        {
                            if (o.shift != null && shift != null)
                            {
                                if (o.shift.Equals(shift))
                                {
                                    if (o.timetable != null && timetable != null)
                                    {
                                        if (o.timetable.Equals(timetable))
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion

    }

    public class ScheduleDetail
    {
        public DateTime date { get; set; }
        public Object detail { get; set; }
    }

    public class CycleShift
    {
        public int index { get; set; }
        public ShiftDetails detail { get; set; }
    }
}
