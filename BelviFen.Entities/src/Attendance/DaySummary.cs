/*
 * Stores one statistic result per employee, date and StatisticItem. The amount is in item_results,
 * and user statistic fields hold extra values. recordsFrom and recordsTo mark the span of records
 * behind the result, but Equals does not compare them. Equals compares the identifying links and
 * the values field by field.
 */
using System;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
	/// <summary>
	/// DaySummary object for NHibernate mapped table 'aa_daydetail'.
	/// </summary>
	[Serializable]
	public class DaySummary
	{
		#region Member Variables
		
		#endregion

		#region Public Properties
		public virtual int id { get; set; }

        public virtual Employee employee{ get; set; }

        public virtual DateTime att_date { get; set; }
        #region 班次暂时不予考虑
		public virtual DayType daytype { get; set; }
		
		public virtual Timetable timetable { get; set; }
        #endregion
        public virtual DateTime recordsFrom { get; set; }

		public virtual DateTime recordsTo { get; set; }

        /// <summary>
        /// Always reads as 0 and ignores assignments. The statistic item is reached through
        /// statisticItem instead.
        /// </summary>
        [Obsolete]
        public virtual int paycode_id { get { return 0; } set { ; } }

        public virtual StatisticItem statisticItem { get; set; }

        public virtual decimal item_results { get; set; }

        public virtual int iuser1 { get; set; }//统计参数1
        public virtual int iuser2 { get; set; }//统计参数2
        public virtual int iuser3 { get; set; }//统计参数3

        public virtual string cuser1 { get; set; }//统计参数1
        public virtual string cuser2 { get; set; }//统计参数2
        public virtual string cuser3 { get; set; }//统计参数3

        public virtual string remark { get; set; }

		#endregion

		#region Constructors

		public DaySummary() { }

        #endregion

        #region Override
        /// <summary>
        /// The outer if has no braces, so the whole nested chain below is its single statement. A
        /// null argument skips straight to return false. id, recordsFrom and recordsTo are not
        /// compared.
        /// </summary>
        public bool Equals(DaySummary o)
        {
            if (o != null)

                if (o.employee != null && employee != null && employee.Equals(o.employee) || o.employee == null && employee == null)
                {
                    if (o.att_date.Equals(att_date))
                    {
                        // daytype and timetable are still compared here. The test is "both null"
                        // or "both set and equal by their own Equals".
                        if (o.daytype != null && daytype != null && daytype.Equals(o.daytype) || o.daytype == null && daytype == null)
                        {
                            if (o.timetable != null && timetable != null && timetable.Equals(o.timetable) || o.timetable == null && timetable == null)
                            {
                                // Uses StatisticItem.Equals, which matches items by code,
                                // description, type, export code, sign, limit and mode, not by id.
                                if (statisticItem != null && o.statisticItem != null && statisticItem.Equals(o.statisticItem) || o.statisticItem == null && statisticItem == null)
                                {
                                    // decimal equality compares value, not scale, so 1.0 and 1.00
                                    // match.
                                    if (o.item_results.Equals(item_results))
                                    {
                                        // remark uses == so two null remarks compare equal, as
                                        // do the cuser fields below.
                                        if (o.remark == remark)
                                        {
                                            if (o.cuser1 == cuser1 && o.cuser2 == cuser2 && o.cuser3 == cuser3)
                                            {
                                                if (o.iuser1.Equals(iuser1))
                                                {
                                                    if (o.iuser2.Equals(iuser2))
                                                    {
                                                        if (o.iuser3.Equals(iuser3))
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
            return false;
        }
        #endregion
    }	
}
