/*
 * Stores a pay-cycle mode, a start value for each mode and three rounding groups (day, salary hour
 * and wage hour), each group with its own enable flag. salaryMode is read through four
 * is-properties, which are mutually exclusive. DefaultSalarySetting builds a weekly setting with
 * all three groups enabled. The class only holds these values and applies none of the bands
 * itself, and equality compares id alone.
 */
using System;

namespace BelviFen.Entities.Payroll
{
    [Serializable]
    public class SalarySetting : IEquatable<SalarySetting>
    {
        public virtual int id { get; set; }

        public virtual bool forDepartment { get; set; }

        /// <summary>
        /// [Enum_SetDeptDefault]
        /// </summary>
        public virtual int dCode { get; set; }

        public virtual string ePin { get; set; }

        /// <summary>
        /// 0 -周薪，1 -双周薪，2 -半月薪，3 -月薪
        /// </summary>
        public virtual short salaryMode { get; set; }

        /// <summary>
        /// 周薪
        /// </summary>
        public virtual bool isWeekly
        {
            get
            {
                // The four is-properties test salaryMode against 0 to 3, so any other value makes
                // all of them false.
                return salaryMode == (short)0;
            }
        }

        /// <summary>
        /// Start value for weekly mode; the biweekly, semimonthly and monthly modes have their own
        /// fields below, and semimonthly has two.
        /// </summary>
        public virtual short w_StartFrom { get; set; }

        public virtual bool isBeweekly
        {
            get
            {
                return salaryMode == (short)1;
            }
        }

        public virtual short b_StartFrom
        { get; set; }

        /// <summary>
        /// 半月薪
        /// </summary>
        public virtual bool isSemimonthly
        {
            get
            {
                return salaryMode == (short)2;
            }
        }

        public virtual short s_StartFrom_First
        { get; set; }

        public virtual short s_StartFrom_Second
        { get; set; }

        public virtual bool isMonthly
        {
            get
            {
                return salaryMode == (short)3;
            }
        }

        public virtual short m_StartFrom
        { get; set; }

        /// <summary>
        /// Day rounding group: three from/to/as bands, plus salary_day_above and salary_day_as,
        /// which the two hour groups lack.
        /// </summary>
        public virtual bool salaryDayRoundEnabled { get; set; }

        /// <summary>
        /// Each band is a from, to and as triple. With the defaults, a fraction of 0.6 lies between
        /// salary_day_from2 (0.4) and salary_day_to2 (0.8), the band whose as-value is 0.5.
        /// </summary>
        public virtual decimal salary_day_from1
        { get; set; }

        public virtual decimal salary_day_to1
        { get; set; }

        public virtual decimal salary_day_as1
        { get; set; }

        public virtual decimal salary_day_from2
        { get; set; }

        public virtual decimal salary_day_to2
        { get; set; }

        public virtual decimal salary_day_as2
        { get; set; }

        public virtual decimal salary_day_from3
        { get; set; }

        public virtual decimal salary_day_to3
        { get; set; }

        public virtual decimal salary_day_as3
        { get; set; }

        public virtual decimal salary_day_above
        { get; set; }

        public virtual decimal salary_day_as
        { get; set; }

        /// <summary>
        /// Salary-hour rounding group, with the same three-band layout as the day group but no
        /// above limit.
        /// </summary>
        public virtual bool salaryHourRoundEnabled { get; set; }

        public virtual decimal salary_hour_from1
        { get; set; }

        public virtual decimal salary_hour_to1
        { get; set; }

        public virtual decimal salary_hour_as1
        { get; set; }

        public virtual decimal salary_hour_from2
        { get; set; }

        public virtual decimal salary_hour_to2
        { get; set; }

        public virtual decimal salary_hour_as2
        { get; set; }

        public virtual decimal salary_hour_from3
        { get; set; }

        public virtual decimal salary_hour_to3
        { get; set; }

        public virtual decimal salary_hour_as3
        { get; set; }

        /// <summary>
        /// Wage-hour rounding group, laid out like the salary-hour group.
        /// </summary>
        public virtual bool wageHourRoundEnabled { get; set; }

        public virtual decimal wage_hour_from1
        { get; set; }

        public virtual decimal wage_hour_to1
        { get; set; }

        public virtual decimal wage_hour_as1
        { get; set; }

        public virtual decimal wage_hour_from2
        { get; set; }

        public virtual decimal wage_hour_to2
        { get; set; }

        public virtual decimal wage_hour_as2
        { get; set; }

        public virtual decimal wage_hour_from3
        { get; set; }

        public virtual decimal wage_hour_to3
        { get; set; }

        public virtual decimal wage_hour_as3
        { get; set; }

        #region IEquatable<SalarySetting> Members

        /// <summary>
        /// Only id is compared, so two DefaultSalarySetting instances, both with id 0, are equal.
        /// </summary>
        public bool Equals(SalarySetting other)
        {
            if (other == null)
            {
                return false;
            }

            if (id != other.id)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new instance on every read, so changing the result never alters later
        /// defaults.
        /// </summary>
        public static SalarySetting DefaultSalarySetting
        {
            get
            {
                SalarySetting salarySetting = new SalarySetting();
                salarySetting.salaryMode = 0;
                // Only the weekly start is set here, so the other modes' start values stay 0.
                salarySetting.w_StartFrom = 1;

                salarySetting.salaryDayRoundEnabled = true;
                // The default bands are contiguous: 0–0.4 maps to 0, 0.4–0.8 to 0.5 and 0.8–1.0 to
                // 1.0, and neighbouring bands share the boundaries 0.4 and 0.8.
                salarySetting.salary_day_from1 = 0;
                salarySetting.salary_day_to1 = 0.4M;
                salarySetting.salary_day_as1 = 0;
                salarySetting.salary_day_from2 = 0.4M;
                salarySetting.salary_day_to2 = 0.8M;
                salarySetting.salary_day_as2 = 0.5M;
                salarySetting.salary_day_from3 = 0.8M;
                salarySetting.salary_day_to3 = 1.0M;
                salarySetting.salary_day_as3 = 1.0M;
                // Day-only limit and value: salary_day_above is 1.0, with salary_day_as 1.
                salarySetting.salary_day_above = 1.0M;
                salarySetting.salary_day_as = 1M;

                // The hour and wage-hour groups repeat the day bands exactly.
                salarySetting.salaryHourRoundEnabled = true;
                salarySetting.salary_hour_from1 = 0.0M;
                salarySetting.salary_hour_to1 = 0.4M;
                salarySetting.salary_hour_as1 = 0;
                salarySetting.salary_hour_from2 = 0.4M;
                salarySetting.salary_hour_to2 = 0.8M;
                salarySetting.salary_hour_as2 = 0.5M;
                salarySetting.salary_hour_from3 = 0.8M;
                salarySetting.salary_hour_to3 = 1.0M;
                salarySetting.salary_hour_as3 = 1.0M;

                salarySetting.wageHourRoundEnabled = true;
                salarySetting.wage_hour_from1 = 0.0M;
                salarySetting.wage_hour_to1 = 0.4M;
                salarySetting.wage_hour_as1 = 0;
                salarySetting.wage_hour_from2 = 0.4M;
                salarySetting.wage_hour_to2 = 0.8M;
                salarySetting.wage_hour_as2 = 0.5M;
                salarySetting.wage_hour_from3 = 0.8M;
                salarySetting.wage_hour_to3 = 1.0M;
                salarySetting.wage_hour_as3 = 1.0M;

                return salarySetting;
            }
        } 
        #endregion
    }
}
