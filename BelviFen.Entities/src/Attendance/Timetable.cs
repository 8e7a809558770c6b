/*
 * Defines the serializable attendance entities: shift timetables, the time data behind them,
 * rounding and attendance rules, employee shift assignments, temporary schedules and holiday
 * settings. Timetable is the hub. It holds a TimetableInfo with clock times, optional break,
 * rounding and flexible lists, and the late, early and overtime flags. GetTime and GetTime2 anchor
 * those clock times onto a calendar day, and RequireWork and TimeDuration build on GetTime. Each
 * class has its own Equals, which compares only the settings it lists, together with a static
 * factory that fills defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using System.Drawing;


namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// A shift timetable. Its times are kept as full DateTime values, but only their TimeOfDay is
    /// read, so the stored date part never affects the windows computed here.
    /// </summary>
    [Serializable]
    public class Timetable
    {
        /// <summary>
        /// Backing field for isDefault, exposed as a public field alongside the property.
        /// </summary>
        public bool _default;
        public virtual int id { get; set; }
        public virtual int timetableType { get; set; }
        public virtual bool timetable_flexible
        {
            // Only a type value of 1 reads as flexible. Setting false writes 0 and overwrites any
            // other stored type value.
            get { return this.timetableType == 1; }
            set { this.timetableType = value ? 1 : 0; }
        }
        public virtual int timetable_color { get; set; }
        public Color TimetableColor
        {
            // Packs and unpacks the ARGB integer in timetable_color, so both properties always
            // stay in step.
            get { return Color.FromArgb(this.timetable_color); }
            set { this.timetable_color = value.ToArgb(); }
        }
        public virtual TimetableInfo timetable_info { get; set; }
        [Obsolete]
        public virtual int requireWork
        {
            // Values of zero or below are clamped to 1 on both read and write, e.g. assigning -5
            // then reading gives 1.
            get { if (_requireWork <= 0) _requireWork = 1; return _requireWork; }
            set { _requireWork = value <= 0 ? 1 : value; }
        }
        public virtual int TimeDuration
        {
            // Length in minutes of today's GetTime window. For example, 09:00-18:00 gives 540, and
            // a flexible timetable with entries gives 1440. A flexible timetable with no entries
            // gives 0, because GetTime leaves both ends equal.
            get
            {
                DateTime ps, pe;
                this.GetTime(DateTime.Now.Date, out ps, out pe);
                return (int)(pe - ps).TotalMinutes;
            }
            set
            {
                
            }
        }
        public int RequireWork
        {
            get
            {
                // Flexible timetables take the minutes from their first flexible entry and fall
                // back to 1 when the list is null or empty.
                if (this.timetable_flexible)
                {
                    int fres = 1;
                    try
                    {
                        if (flexibleTimetableList != null && flexibleTimetableList.Count > 0)
                        {
                            fres = flexibleTimetableList[0].requireWork;
                        }
                    }
                    catch { }
                    return fres;
                }
                int res = 1;
                try
                {
                    DateTime ps, pe;
                    int breakMins = 0;
                    // Uses today's date only to anchor the window. The minute difference depends
                    // on clock times, not on the day.
                    this.GetTime(DateTime.Now.Date, out ps, out pe);
                    if (this.break_timetableList != null && this.break_timetableList.Count > 0) this.break_timetableList.ToList().ForEach(item =>
                        {
                            DateTime plstime, pletime;
                            // Each break places itself against the shift window through its own
                            // GetTime. Its deduction counts only when the placed break lies fully
                            // inside the window.
                            item.GetTime(ps, pe, out plstime, out pletime);
                            if (plstime >= ps & pletime <= pe)
                            {
                                breakMins += item.break_deductminute;
                            }
                        });
                    // Example: a 09:00-18:00 shift with one fully enclosed break deducting 60
                    // gives 540 - 60 = 480. Any exception, such as a null timetable_info, is
                    // swallowed and leaves res at 1.
                    res = (int)(pe - ps).TotalMinutes - breakMins;
                }
                catch
                { }
                return res;
            }
        }
        public virtual bool timetable_late { get; set; }
        public virtual int timetable_latecome { get; set; }
        public virtual bool timetable_early { get; set; }
        public virtual int timetable_earlyout { get; set; }
        public virtual bool countAbsentLateExceed { get; set; }
        public virtual int countAbsentLateExceedMins { get; set; }
        public virtual bool withoutInAsLateAllDay { get; set; }
        public virtual bool countAbsentEarlyExceed { get; set; }
        public virtual int countAbsentEarlyExceedMins { get; set; }
        public virtual bool withoutOutAsEarlyAllDay { get; set; }
        public virtual bool enableOT { get; set; }
        public virtual bool earlyComeAsWork { get; set; }
        public virtual int countEarlyComeExceedMins { get; set; }
        public virtual bool lateOutAsWork { get; set; }
        public virtual int countLateOutExceedMins { get; set; }
        public virtual bool firstInLastOut { get; set; }

        /// <summary>
        /// Alias of firstInLastOut. Both names read and write the same value.
        /// </summary>
        public virtual bool isAccessPunch
        {
            get
            {
                return this.firstInLastOut;
            }
            set
            {
                this.firstInLastOut = value;
            }
        }
        public virtual bool isDefault
        {
            get
            {
                return this._default;
            }
            set
            {
                this._default = value;
            }
        }
        /// <summary>
        /// Break, rounding and flexible lists, typically filled by the persistence mapping. Any of
        /// them may be null, and the computations here check for that before indexing.
        /// </summary>
        public virtual IList<Break> break_timetableList { get; set; }
        public virtual IList<TimetableRoundRule> timetable_RoundRuleList { get; set; }
        public virtual IList<FlexibleTimetable> flexibleTimetableList { get; set; }
        [Obsolete]
        private int _requireWork = 1;
        #region Method
        public override string ToString()
        {
            // With no timetable_info the text is empty. A fixed timetable uses the info's
            // "name(start-end)" description.
            if (this.timetable_info != null)
            {
                if (!timetable_flexible)
                    return this.timetable_info.timetabledesc;
                else
                {
                    string content = "{0}({1}-{2})";
                    string name = this.timetable_info.timetable_name;
                    // A flexible timetable shows its first entry's day-change time as the start
                    // and one second before the next day change as the end. For example, 05:00
                    // shows roughly as name(05:00-04:59:59), depending on TimeFormatStr. With no
                    // entries, both times are blank.
                    string start = flexibleTimetableList.CountExt() > 0 ? flexibleTimetableList[0].dayChangeAt.ToString(GlobaVaribles.TimeFormatStr) : "";
                    string end = flexibleTimetableList.CountExt() > 0 ? flexibleTimetableList[0].dayChangeAt.AddDays(1).AddSeconds(-1).ToString(GlobaVaribles.TimeFormatStr) : "";
                    return string.Format(content, name, start, end);
                }
            }
            else
            {
                return string.Empty;
            }
        }
        public bool Equals(Timetable o)
        {
            // Compares the scalar settings and timetable_info, not id, the break list or the
            // rounding rules. The clamped obsolete requireWork is compared rather than the
            // computed RequireWork.
            if (o != null && o.timetableType == this.timetableType
                     && o.timetable_color == this.timetable_color && o.timetable_info.Equals(this.timetable_info)
                     && o.requireWork == this.requireWork
                     && o.timetable_late == this.timetable_late && o.timetable_latecome == this.timetable_latecome
                     && o.timetable_early == this.timetable_early && o.timetable_earlyout == this.timetable_earlyout
                     && o.countAbsentLateExceed==this.countAbsentLateExceed
                     && o.countAbsentLateExceedMins==this.countAbsentLateExceedMins
                     && o.withoutInAsLateAllDay==this.withoutInAsLateAllDay
                     && o.countAbsentEarlyExceed==this.countAbsentEarlyExceed
                     && o.countAbsentEarlyExceedMins == this.countAbsentEarlyExceedMins
                     && o.withoutOutAsEarlyAllDay == this.withoutOutAsEarlyAllDay
                     && o.enableOT == this.enableOT && o.earlyComeAsWork == this.earlyComeAsWork && o.lateOutAsWork == this.lateOutAsWork
                     && o.firstInLastOut == this.firstInLastOut
                     )
            {
                // Fixed timetables are equal once the scalar settings match. Flexible ones must
                // also have the same number of flexible entries, and only the first entries are
                // compared.
                if (!timetable_flexible)
                {
                    return true;
                }
                return o.flexibleTimetableList.Count == this.flexibleTimetableList.Count &&
                    (o.flexibleTimetableList.Count == 0 || o.flexibleTimetableList[0].Equals(this.flexibleTimetableList[0]));
            }
            return false;
        }
        /// <summary>
        /// Builds a fixed timetable from the default info, with 5-minute late and early thresholds
        /// that stay disabled, and overtime plus early-come and late-out counting enabled.
        /// </summary>
        public static Timetable InitDefaultTimetable(string defaultName = "Default", bool isdefault = false)
        {
            return new Timetable()
            {
                timetable_info = TimetableInfo.InitDefaultTimetableInfo(defaultName),
                timetable_color = -16744193,
                timetable_early = false,
                timetable_earlyout = 5,
                timetable_late = false,
                timetable_latecome = 5,
                enableOT = true,
                earlyComeAsWork = true,
                lateOutAsWork = true,
                isDefault = isdefault,
            };
        }
        /// <summary>
        /// Returns the scheduled shift window on the given date. Both outputs start as DateTime.Now
        /// so they are always assigned. The method returns false only for a flexible timetable with
        /// no usable entry, and the caller then gets two equal Now values.
        /// </summary>
        public bool GetTime(DateTime date, out DateTime stime, out DateTime etime)
        {
            etime = stime = DateTime.Now;
            if (this.timetable_flexible)
            {
                try
                {
                    if (this.flexibleTimetableList != null && flexibleTimetableList.Count > 0)
                    {
                        FlexibleTimetable temp = flexibleTimetableList[0];
                        // A flexible window runs a full 24 hours from the first entry's day-change
                        // time on the date to the same time on the next day.
                        stime = date.Date.Add(temp.dayChangeAt.TimeOfDay);
                        etime = date.Date.AddDays(1.0).Add(temp.dayChangeAt.TimeOfDay);
                        return true;
                    }
                }
                catch { }
                return false;
            }
            // A start later than the end marks an overnight shift. For example, 22:00-06:00 on day
            // D gives D 22:00 to D+1 06:00. An equal start and end stays on one day and yields a
            // zero-length window.
            if (this.timetable_info.timetable_start.TimeOfDay > this.timetable_info.timetable_end.TimeOfDay)
            {
                stime = date.Date.Add(this.timetable_info.timetable_start.TimeOfDay);
                etime = date.Date.AddDays(1).Add(this.timetable_info.timetable_end.TimeOfDay);
            }
            else
            {
                stime = date.Date.Add(this.timetable_info.timetable_start.TimeOfDay);
                etime = date.Date.Add(this.timetable_info.timetable_end.TimeOfDay);
            }

            return true;
        }
        /// <summary>
        /// Like GetTime, but returns the punch acceptance window from timetable_checkin_begin to
        /// timetable_checkout_end. It decides which of those ends crosses midnight by comparing
        /// them with the shift times.
        /// </summary>
        public bool GetTime2(DateTime date, out DateTime stime, out DateTime etime)
        {
            etime = stime = DateTime.Now;
            if (this.timetable_flexible)
            {
                try
                {
                    if (this.flexibleTimetableList != null && flexibleTimetableList.Count > 0)
                    {
                        FlexibleTimetable temp = flexibleTimetableList[0];
                        stime = date.Date.Add(temp.dayChangeAt.TimeOfDay);
                        etime = date.Date.AddDays(1.0).Add(temp.dayChangeAt.TimeOfDay);
                        return true;
                    }
                }
                catch { }
                return false;
            }
            // A check-in start later than the shift end means the check-in window and the shift
            // lie on different sides of midnight.
            if (timetable_info.timetable_checkin_begin.TimeOfDay > timetable_info.timetable_end.TimeOfDay)
            {
                // If the shift itself does not cross midnight, check-in opens on the previous day.
                // For example, shift 00:30-08:00 with check-in from 22:00 and check-out until
                // 12:00 on day D gives D-1 22:00 to D 12:00.
                if (timetable_info.timetable_end.TimeOfDay > timetable_info.timetable_start.TimeOfDay)
                {
                    stime = date.Date.AddDays(-1).Add(timetable_info.timetable_checkin_begin.TimeOfDay);
                    etime = date.Date.Add(timetable_info.timetable_checkout_end.TimeOfDay);
                }
                else if (timetable_info.timetable_checkin_begin.TimeOfDay > timetable_info.timetable_checkout_end.TimeOfDay)
                {
                    stime = date.Date.Add(timetable_info.timetable_checkin_begin.TimeOfDay);
                    etime = date.Date.AddDays(1).Add(timetable_info.timetable_checkout_end.TimeOfDay);
                }
                else
                {
                    stime = date.Date.Add(timetable_info.timetable_checkin_begin.TimeOfDay);
                    etime = date.Date.Add(timetable_info.timetable_checkout_end.TimeOfDay);
                }
            }
            else if (timetable_info.timetable_checkin_begin.TimeOfDay > timetable_info.timetable_checkout_end.TimeOfDay)
            {
                stime = date.Date.Add(timetable_info.timetable_checkin_begin.TimeOfDay);
                etime = date.Date.AddDays(1).Add(timetable_info.timetable_checkout_end.TimeOfDay);
            }
            else
            {
                stime = date.Date.Add(timetable_info.timetable_checkin_begin.TimeOfDay);
                etime = date.Date.Add(timetable_info.timetable_checkout_end.TimeOfDay);
            }

            return true;
        }
        #endregion
    }
    /// <summary>
    /// Settings for hourly attendance mode, owned by an AttendanceRule.
    /// </summary>
    [Serializable]
    public class HourlyModeInfo
    {
        public virtual DateTime hourlyDayChangeAt { get; set; }
        public virtual bool hourlyActiveAttStatus { get; set; }
        public virtual int hourlyMinimumTime { get; set; }
        public virtual bool hourlyFirstInLastOut { get; set; }

        /// <summary>
        /// Equal when all four settings match. The day-change value is compared as a full DateTime,
        /// so its date part counts too.
        /// </summary>
        public bool Equals(HourlyModeInfo o)
        {
            if ((hourlyDayChangeAt.Equals(o.hourlyDayChangeAt))
                && (hourlyActiveAttStatus.Equals(o.hourlyActiveAttStatus))
                && (hourlyMinimumTime.Equals(o.hourlyMinimumTime))
                && (hourlyFirstInLastOut.Equals(o.hourlyFirstInLastOut))
                )
                return true;
            return false;
        }


        /// <summary>
        /// The default day change is midnight of the current date, with a 5-minute minimum and
        /// first-in/last-out enabled.
        /// </summary>
        public static HourlyModeInfo InitDefaultHourlyModeInfo()
        {
            return new HourlyModeInfo()
            {
                hourlyDayChangeAt = DateTime.Now.Date,
                hourlyActiveAttStatus = false,
                hourlyMinimumTime = 5,
                hourlyFirstInLastOut = true
            };
        }
    }
    /// <summary>
    /// Clock times and display text for a timetable. Callers read only the time-of-day part of each
    /// DateTime.
    /// </summary>
    [Serializable]
    public class TimetableInfo
    {
        private string _name = string.Empty;
        /// <summary>
        /// A null assignment is kept as null but read back as an empty string, so formatting and
        /// Equals never see null.
        /// </summary>
        public virtual string timetable_name { get { _name = _name ?? string.Empty; return _name; } set { _name = value; } }
        public virtual DateTime timetable_start { get; set; }
        public virtual DateTime timetable_end { get; set; }
        public virtual DateTime timetable_checkin_begin { get; set; }
        public virtual DateTime timetable_checkout_end { get; set; }
        public virtual bool usedForSmartShift { get { return true; } set { } }

        /// <summary>
        /// These two read-only mirrors return checkout_end and checkin_begin, so Equals effectively
        /// compares those two fields twice.
        /// </summary>
        public virtual DateTime timetable_checkin_end { get { return this.timetable_checkout_end; } set { } }
        public virtual DateTime timetable_checkout_begin { get { return this.timetable_checkin_begin; } set { } }

        public string timetableinfo
        {
            get
            {
                // The multi-line form puts the name on the first line and the start-end period on
                // the second.
                return string.Format("{0}\n{1}-{2}", timetable_name, timetable_start.ToString(GlobaVaribles.TimeFormatStr), timetable_end.ToString(GlobaVaribles.TimeFormatStr));
            }
        }
        public string timetabledesc
        {
            get
            {
                return string.Format("{0}({1}-{2})", timetable_name, timetable_start.ToString(GlobaVaribles.TimeFormatStr), timetable_end.ToString(GlobaVaribles.TimeFormatStr));
            }
        }

        public string timetableTimePeriod
        {
            get
            {
                return string.Format("{0}-{1}", timetable_start.ToString(GlobaVaribles.TimeFormatStr), timetable_end.ToString(GlobaVaribles.TimeFormatStr));
            }
        }

        /// <summary>
        /// Compares full DateTime values, including their date parts, plus the name. A null
        /// argument gives false.
        /// </summary>
        public bool Equals(TimetableInfo o)
        {
            if (o != null && o.timetable_checkin_begin.Equals(this.timetable_checkin_begin) && o.timetable_checkin_end.Equals(this.timetable_checkin_end)
                     && o.timetable_checkout_begin.Equals(this.timetable_checkout_begin) && o.timetable_checkout_end.Equals(this.timetable_checkout_end)
                     && o.timetable_end.Equals(this.timetable_end) && o.timetable_name.Equals(this.timetable_name)
                     && o.timetable_start.Equals(this.timetable_start) && o.usedForSmartShift.Equals(usedForSmartShift))
                return true;
            return false;
        }
        #region Method
        /// <summary>
        /// Default shift 09:00-18:00 with punches accepted from 07:00 to 22:00. The dates are fixed
        /// placeholders because only the times are read.
        /// </summary>
        public static TimetableInfo InitDefaultTimetableInfo(string defaultName = "Defaule")
        {
            return new TimetableInfo()
            {
                timetable_name = defaultName,
                timetable_start = new DateTime(1990, 1, 1, 9, 0, 0),
                timetable_end = new DateTime(1990, 1, 1, 18, 0, 0),
                timetable_checkin_begin = new DateTime(1990, 1, 1, 7, 0, 0),
                timetable_checkout_end = new DateTime(1990, 1, 1, 22, 0, 0),
                usedForSmartShift = false,
                timetable_checkin_end = new DateTime(1990, 1, 1, 11, 0, 0),
                timetable_checkout_begin = new DateTime(1990, 1, 1, 15, 0, 0)
            };
        }
        #endregion
    }
    /// <summary>
    /// A rounding rule for a timetable, defined by the timefrom, timeto and roundtime values.
    /// </summary>
    [Serializable]
    public class TimetableRoundRule
    {
        public virtual int id { get; set; }
        public virtual DateTime timefrom { get; set; }
        public virtual DateTime timeto { get; set; }
        public virtual DateTime roundtime { get; set; }
        public virtual Timetable timetable { get; set; }
        public bool Equals(TimetableRoundRule o)
        {
            // Times must match exactly. Linked timetables match when both are null, or when both
            // are present and have the same id. One null and one present never match.
            if (o.roundtime.Equals(this.roundtime) && o.timefrom.Equals(this.timefrom) && o.timeto.Equals(this.timeto))
            {
                if ((o.timetable == null) ^ (this.timetable == null))
                    return false;
                else
                    if (this.timetable != null && !o.timetable.id.Equals(this.timetable.id))
                        return false;
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// General attendance settings, optionally scoped to a company.
    /// </summary>
    [Serializable]
    public class AttendanceRule : IEquatable<AttendanceRule>
    {
        public virtual int id { get; set; }
        public int smartShiftDisplayColor { get; set; }
        public virtual bool activeAttStatus { get; set; }
        public virtual int minimumTime { get; set; }
        public virtual bool requirePunchForLeave { get; set; }
        public virtual HourlyModeInfo hourlyModeInfo { get; set; }
        public Company company { get; set; }

        /// <summary>
        /// Ignores id, display colour and company. Hourly settings match when both are null or when
        /// both are present and equal.
        /// </summary>
        public bool Equals(AttendanceRule attRule)
        {
            return (this.requirePunchForLeave == attRule.requirePunchForLeave
                    && this.activeAttStatus == attRule.activeAttStatus
                    && this.minimumTime == attRule.minimumTime
                    && (((this.hourlyModeInfo == null && attRule.hourlyModeInfo == null) ||
                        (this.hourlyModeInfo != null && attRule.hourlyModeInfo != null && this.hourlyModeInfo.Equals(attRule.hourlyModeInfo)))));
        }
        public static AttendanceRule InitDefaultAttendanceRule()
        {
            return new AttendanceRule()
            {
                activeAttStatus = false,
                minimumTime = 5,
                requirePunchForLeave = true,
                hourlyModeInfo = HourlyModeInfo.InitDefaultHourlyModeInfo()
            };
        }
    }

    /// <summary>
    /// Assigns a shift to an employee over a date range, which may be open-ended through NoEndDate.
    /// </summary>
    [Serializable]
    public class EmployeeShift
    {
        public virtual int id { get; set; }
        public virtual Employee employee { get; set; }
        public virtual Shift shift { get; set; }
        public virtual DateTime startDate { get; set; }
        public virtual DateTime endDate { get; set; }
        public virtual bool NoEndDate { get; set; }
        /// <summary>
        /// 考虑到数据库里必须有值，故补上最大值
        /// </summary>
        public virtual DateTime EndDate { get { return NoEndDate ? DateTime.MaxValue : endDate; } }

        public virtual DateTime modifyDate { get; set; }

        /// <summary>
        /// 判断时间段是否合理(1.起始日期<终止时间 2.与原有时间段不重合)
        /// </summary> 
        /// <param name="sourceList"></param>
        /// <returns></returns>
        public bool IsValid(List<EmployeeShift> sourceList = null)
        {
            if (!NoEndDate && startDate >= endDate) return false;
            sourceList = sourceList ?? new List<EmployeeShift>();
            foreach (EmployeeShift unit in sourceList)
            {
                // Two open-ended assignments always overlap.
                if (NoEndDate && unit.NoEndDate)
                {
                    return false;
                }
                else if (NoEndDate || unit.NoEndDate)
                {
                    // With one open-ended range, the open one must start strictly after the closed
                    // one ends. For example, an open range from day 10 conflicts with a closed
                    // range ending on day 10.
                    if (NoEndDate)
                    {
                        if (startDate <= unit.endDate)
                            return false;
                    }
                    else
                    {
                        if (unit.startDate <= endDate)
                            return false;
                    }
                }
                else
                {
                    // Closed ranges sharing a start date or an end date are rejected even when
                    // they only touch.
                    if (startDate == unit.startDate || endDate == unit.endDate)
                    {
                        return false;
                    }
                    // Otherwise the ranges may touch but not overlap. For example, days 1-10
                    // against 10-20 pass because 10 > 10 is false, while days 5-8 inside 1-10 fail
                    // because 8 > 1.
                    if (endDate < unit.endDate)
                    {
                        if (endDate > unit.startDate)
                            return false;
                    }
                    else
                    {
                        if (unit.endDate > startDate)
                            return false;
                    }
                }
            }
            return true;
        }
    }
    /// <summary>
    /// A single dated schedule entry for an employee, with its own timetable, statistic item and
    /// paycode.
    /// </summary>
    [Serializable]
    public class EmployeeTempShift
    {

        public virtual int id { get; set; }
        public virtual DateTime schDate { get; set; }
        public virtual Employee employee { get; set; }
        public virtual int dayTypeCode { get; set; }
        public virtual Timetable timetable { get; set; }
        public virtual StatisticItem statisticItem { get; set; }
        [Obsolete]
        public virtual int paycode_id
        {
            get
            {
                // Yields 0 when no paycode is linked.
                return this.paycode != null ? this.paycode.id : 0;
            }
        }
        public virtual Paycode paycode { get; set; }
        public virtual bool isTemp { get; set; }
    }

    /// <summary>
    /// A holiday definition with its recurrence fields and holiday overtime limits.
    /// </summary>
    [Serializable]
    public class HolidayDetails
    {
        private string _name = string.Empty;
        public virtual int id { get; set; }
        public virtual int hor_code { get; set; }
        public virtual string hor_name { get { _name = _name ?? string.Empty; return _name; } set { _name = value; } }
        /// <summary>
        /// 日期类型： <br/>
        /// 1＝“无触发器” <br/>
        /// 2＝“单次日期”                  对应DATE 单次日期与每年日期 <br/>
        /// 3＝“每月日期”                  对应 DAYS  <br/>
        /// 4＝“每年日期”                  对应 MONTH YEAR <br/> 
        /// 5＝“每月周期”                  对应 FIXEDDAY WEEKDAY MONTH<br/>
        /// 6＝“每年周期”                  对应 FIXEDDAY WEEKDAY YEAR<br/>
        /// </summary>
        public virtual int hor_cycleType { get; set; }
        public virtual int hor_days { get; set; }
        public virtual DateTime? hor_date { get; set; }
        public virtual int hor_month_cycleYear { get; set; }
        public virtual int hor_day_cycleYear { get; set; }
        public virtual int hor_month_cycleDate { get; set; }
        public virtual int hor_weeks_cycleDate { get; set; }
        public virtual int hor_week_cycleDate { get; set; }
        public virtual Company company { get; set; }
        public virtual int HolidaysOTMode { get; set; }
        public virtual bool HolidaysOTEnabled { get; set; }
        public virtual decimal HolidaysOT1Limit { get; set; }
        /// <summary>
        /// When HolidaysOTMode is zero or negative, the stored limit is scaled by 60, so 1.5 gives
        /// 90. Any positive mode returns the limit unchanged. The same rule applies to all three
        /// limits.
        /// </summary>
        public virtual decimal HolidaysOT1LimitValue { get { return HolidaysOTMode <= 0 ? HolidaysOT1Limit * 60 : HolidaysOT1Limit; } }
        public virtual decimal HolidaysOT2Limit { get; set; }
        public virtual decimal HolidaysOT2LimitValue { get { return HolidaysOTMode <= 0 ? HolidaysOT2Limit * 60 : HolidaysOT2Limit; } }
        public virtual decimal HolidaysOT3Limit { get; set; }
        public virtual decimal HolidaysOT3LimitValue { get { return HolidaysOTMode <= 0 ? HolidaysOT3Limit * 60 : HolidaysOT3Limit; } }
    }
}
