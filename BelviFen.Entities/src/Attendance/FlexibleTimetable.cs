/*
 * Holds the settings for a flexible timetable. These are the required punch count, the time of day
 * at which one attendance day turns into the next, whether first and last punches are taken or
 * punches are paired, and overtime with three threshold levels. requireWork and dayChangeAt
 * normalise what they return. InitDefaultFlexibleTimetable supplies starting values. Equals
 * compares the core settings.
 */
using System;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// FlexibleTimetable object for NHibernate mapped table 'aa_flexibleTimetable'.
    /// </summary>
    [Serializable]
    public class FlexibleTimetable
    {
        #region Member Variables

        #endregion

        #region Public Properties

        /// <summary>
        /// ID
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// Starts at 1. The getter and setter keep it at least 1.
        /// </summary>
        private int requirework = 1;//必登次数
        /// <summary>
        /// 必登次数
        /// </summary>
        public virtual int requireWork
        {
            get 
            {
                // Repairs a non-positive backing value on read. The setter already blocks such
                // values, so this only matters if the field is changed some other way.
                if(requirework <= 0)
                {
                    requirework = 1;
                }
                return requirework; 
            }
            set 
            {
                // Values of zero or below are stored as 1. Example: 0 or -5 becomes 1, and 3 stays
                // 3.
                requirework = value > 0 ? value : 1;
            }
        }

        /// <summary>
        /// The date part stored here is never returned; only its time of day is used.
        /// </summary>
        private DateTime changeAt;
        /// <summary>
        /// 换日时刻
        /// </summary>
        public virtual DateTime dayChangeAt
        {
            // Each read places the stored time of day on the current date. Example: a value stored
            // as 06:00 on any day reads back as 06:00 today, so reads on different days give
            // different DateTimes.
            get
            {
                DateTime dtNow = DateTime.Now;
                var date = dtNow.Date.Add(changeAt.TimeOfDay);
                return date;
            }
            set
            {
                changeAt = value;
            }
        }

        /// <summary>
        /// 自动取首尾卡，为false时进行自动配对
        /// </summary>
        public virtual bool firstInLastOut { get; set; }

        /// <summary>
        /// 开启加班
        /// </summary>
        public virtual bool enableOT { get; set; }

        #region 标准下加班设置
        /// <summary>
        /// 开启标准下加班1
        /// </summary>
        public virtual bool otl1available { get; set; }
        /// <summary>
        /// 标准下加班1时间 分钟（达到后必须）
        /// </summary>
        public virtual int otl1minutes { get; set; }
        /// <summary>
        /// 开启标准下加班2
        /// </summary>
        public virtual bool otl2available { get; set; }
        /// <summary>
        /// 标准下加班2时间 分钟（达到后必须）
        /// </summary>
        public virtual int otl2minutes { get; set; }
        /// <summary>
        /// 开启标准下加班3
        /// </summary>
        public virtual bool otl3available { get; set; }
        /// <summary>
        /// 标准下加班3时间 分钟（达到后必须）
        /// </summary>
        public virtual int otl3minutes { get; set; }
        #endregion

        public virtual Timetable timetable { get; set; }

        #endregion


        #region Constructors

        public FlexibleTimetable() { }

        #endregion


        #region Object Overrides

        /// <summary>
        /// Compares requireWork, dayChangeAt, firstInLastOut, enableOT and the timetable's id. The
        /// three overtime levels and id are not compared. Each dayChangeAt read rebuilds the value
        /// on the current date, so in effect their times of day are compared.
        /// </summary>
        public bool Equals(FlexibleTimetable o)
        {
            if (o != null)
            {
                if (o.requireWork.Equals(requireWork))
                {
                    if (o.dayChangeAt.Equals(dayChangeAt))
                    {
                        if (o.firstInLastOut.Equals(firstInLastOut))
                        {
                            if (o.enableOT.Equals(enableOT))
                            {
                                // Timetables match by id alone, or when both are missing.
                                if ((o.timetable == null && timetable == null) || (o.timetable != null && timetable != null && o.timetable.id == timetable.id))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion
        /// <summary>
        /// requireWork 480 passes through the setter unchanged because it is positive. dayChangeAt
        /// becomes midnight. Overtime is off, and the first and last punches are used.
        /// </summary>
        public static FlexibleTimetable InitDefaultFlexibleTimetable()
        {
            return new FlexibleTimetable
            {
                requireWork = 480,
                dayChangeAt = DateTime.Now.Date,
                firstInLastOut = true,
                enableOT = false,
            };
        }
    }	
}
