/*
 * Holds one employee's computed attendance for one date and timetable. It stores raw punches
 * (checkin, checkout), the attendance start and end (roundin, roundout), worked and break minute
 * totals, and free statistic fields. workedstr and rworkedstr are read-only and non-virtual; they
 * turn minute totals into hours:minutes. Example: 485 minutes gives "08:05", and 6000 gives
 * "100:00" because D2 only sets a minimum width. Equals compares the record field by field.
 */
using System;
using BelviFen.Global.Core;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.HR;
using System.Collections.Generic;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// DayDetails object for NHibernate mapped table 'aa_dayDetails'.
    /// </summary>
    [Serializable]
    public class DayDetails
    {
        #region Member Variables

        #endregion

        #region Public Properties

        /// <summary>
        /// ID
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// 人员ID
        /// </summary>
        public virtual Employee employee { get; set; }

        /// <summary>
        /// 考勤日期
        /// </summary>
        public virtual DateTime att_date { get; set; }

        /// <summary>
        /// 班次
        /// </summary>
        public virtual Timetable timetable { get; set; }

        /// <summary>
        /// 签到
        /// </summary>
        public virtual DateTime? checkin { get; set; }

        /// <summary>
        /// 签退
        /// </summary>
        public virtual DateTime? checkout { get; set; }

        /// <summary>
        /// 休息打卡初始值
        /// </summary>
        public virtual IList<BreakDetails> breakDetailList { get; set; }

        /// <summary>
        /// 考勤开始时间
        /// </summary>
        public virtual DateTime? roundin { get; set; }

        /// <summary>
        /// 考勤结束时间
        /// </summary>
        public virtual DateTime? roundout { get; set; }

        /// <summary>
        /// 考勤时间 单位：分钟
        /// </summary>
        public virtual int workedMinutes { get; set; }

        /// <summary>
        /// 真实考勤时间 单位：分钟
        /// </summary>
        public virtual int rworkedMinutes { get; set; }

        /// <summary>
        /// 考勤时间字符串  
        /// </summary>
        public string workedstr { get { return string.Format("{0:D2}:{1:D2}", workedMinutes / 60, workedMinutes % 60); } }
        /// <summary>
        /// 真实考勤时间字符串
        /// </summary>
        public string rworkedstr { get { return string.Format("{0:D2}:{1:D2}", rworkedMinutes / 60, rworkedMinutes % 60); } }

        /// <summary>
        /// 休息时间计算后 单位：分钟
        /// </summary>
        public virtual int breakMinutes { get; set; }

        /// <summary>
        /// 实际休息时间 单位：分钟
        /// </summary>
        public virtual int breakRealMinutes { get; set; }

        /// <summary>
        /// Not compared by Equals. The same goes for id, breakDetailList, workcode and wc.
        /// </summary>
        public virtual int sortindex { get; set; }

        /// <summary>
        /// 统计参数1
        /// </summary>
        public virtual int iuser1 { get; set; }

        /// <summary>
        /// 统计参数2
        /// </summary>
        public virtual int iuser2 { get; set; }

        /// <summary>
        /// 统计参数3
        /// </summary>
        public virtual int iuser3 { get; set; }

        /// <summary>
        /// 统计参数1
        /// </summary>
        public virtual string cuser1 { get; set; }

        /// <summary>
        /// 统计参数2
        /// </summary>
        public virtual string cuser2 { get; set; }

        /// <summary>
        /// 统计参数3
        /// </summary>
        public virtual string cuser3 { get; set; }



        /// <summary>
        /// 备注
        /// </summary>
        public virtual string remark { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public virtual Workcode workcode { get; set; }

        /// <summary>
        /// 工作代码
        /// </summary>
        public virtual int wc { get; set; }

        #endregion


        #region Constructors

        public DayDetails() { }

        #endregion


        #region Object Overrides

        /// <summary>
        /// Returns true only when employee, date, timetable, the four optional times, the four
        /// minute totals, the six statistic fields and remark all match. It stops at the first
        /// difference. A null argument gives false.
        /// </summary>
        public bool Equals(DayDetails o)
        {
            if (o != null)
            {
                // && binds tighter than ||. So this reads as "both set and equal" or "both null";
                // one side null and the other set fails. Equality of the related employee is left
                // to Employee.Equals. The timetable test below uses the same pattern.
                if (o.employee != null && employee != null && employee.Equals(o.employee) || o.employee == null && employee == null)
                {
                    if (o.att_date.Equals(att_date))
                    {
                        if (o.timetable != null && timetable != null && timetable.Equals(o.timetable) || o.timetable == null && timetable == null)
                        {
                            // Value is read only after both sides are known to have one. Both
                            // empty counts as a match, and one empty fails. The same holds for
                            // checkout, roundin and roundout.
                            if (o.checkin != null && checkin != null && o.checkin.Value.Equals(checkin.Value) || o.checkin == null && checkin == null)
                            {
                                if (o.checkout != null && checkout != null && o.checkout.Value.Equals(checkout.Value) || o.checkout == null && checkout == null)
                                {
                                    if (o.roundin != null && roundin != null && o.roundin.Value.Equals(roundin.Value) || o.roundin == null && roundin == null)
                                    {
                                        if (o.roundout != null && roundout != null && o.roundout.Value.Equals(roundout.Value) || o.roundout == null && roundout == null)
                                        {
                                            if (o.rworkedMinutes.Equals(rworkedMinutes))
                                            {
                                                if (o.workedMinutes.Equals(workedMinutes))
                                                {
                                                    if (o.breakMinutes.Equals(breakMinutes))
                                                    {
                                                        if (o.breakRealMinutes.Equals(breakRealMinutes))
                                                        {
                                                            // cuser1-3 and remark match when both are null or
                                                            // both hold the same text.
                                                            if (string.Equals(o.cuser1, cuser1) && string.Equals(o.cuser2, cuser2) && string.Equals(o.cuser3, cuser3))
                                                            {
                                                                if (o.iuser1.Equals(iuser1))
                                                                {
                                                                    if (o.iuser2.Equals(iuser2))
                                                                    {
                                                                        if (o.iuser3.Equals(iuser3))
                                                                        {
                                                                            if (string.Equals(o.remark, remark))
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
                                            }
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
}
