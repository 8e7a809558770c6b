/*
 * Records an exception assigned to one employee on one date, with its day type code, statistic
 * item, timetable, paycode and a start–end time span. ExceptionAssignTimePeriod renders the span
 * as text. GetExceptionMinutes measures its length. Equals compares the assignment field by field,
 * leaving out id and paycode.
 */
using System;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
	/// <summary>
	/// ExceptionAssign object for NHibernate mapped table 'aa_exceptionassigns'.
	/// </summary>
	[Serializable]
	public class ExceptionAssign
	{
		#region Member Variables
		
		#endregion

		#region Public Properties
		public virtual int id { get; set; }

        public virtual DateTime exception_date { get; set; }

        public virtual Employee employee { get; set; }

        public virtual int dayTypeCode { get; set; }

        public virtual StatisticItem statisticItem { get; set; }

        public virtual Timetable timetable { get; set; }

        public virtual DateTime starttime { get; set; }

        public virtual DateTime endtime { get; set; }
        
        /// <summary>
        /// Non-virtual and read-only. Both times are formatted with the shared
        /// GlobaVaribles.TimeFormatStr and joined with a hyphen.
        /// </summary>
        public String ExceptionAssignTimePeriod
        {
            get
            {
                return string.Format("{0}-{1}",
                    starttime.ToString(GlobaVaribles.TimeFormatStr),
                    endtime.ToString(GlobaVaribles.TimeFormatStr));
            }
        }

        /// <summary>
        /// Has only a getter. It returns the related paycode's id, or 0 when no paycode is set.
        /// </summary>
        [Obsolete]
        public virtual int paycode_id { get { if (paycode != null)return paycode.id; else return 0; } }
        public virtual Paycode paycode { get; set; }
        #endregion

        #region get property
        /// <summary>
        /// Subtracts the full DateTimes, so date parts count as well as times. Example: 08:00 to
        /// 17:30 on the same date gives 570. An end earlier than the start gives a negative result.
        /// </summary>
        public double GetExceptionMinutes()
        {
            return (endtime - starttime).TotalMinutes;
        }

        public bool Equals(ExceptionAssign o)
        {
            if (o != null)
            {
                if (o.exception_date.Equals(exception_date))
                {
                    // When this side's employee is set, o.employee is passed to Employee.Equals as
                    // it is. The statisticItem and timetable tests below follow the same shape.
                    // For statisticItem, a null o.statisticItem makes StatisticItem.Equals return
                    // false.
                    if (employee != null && employee.Equals(o.employee) || o.employee == null && employee == null)
                    {
                        if (o.dayTypeCode.Equals(dayTypeCode))
                        {
                            if (statisticItem != null && statisticItem.Equals(o.statisticItem) || o.statisticItem == null && statisticItem == null)
                            {
                                if (timetable != null && timetable.Equals(o.timetable) || o.timetable == null && timetable == null)
                                {
                                    if (o.starttime.Equals(starttime))
                                    {
                                        if (o.endtime.Equals(endtime))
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

        #region Constructors

        public ExceptionAssign() { }

		#endregion

	}	
}
