/*
 * Computes one employee's attendance for one date and returns it as detail rows and summary
 * entries. Calculate uses the runtime type of scheduleDetail to pick the schedule mode, which sets
 * the day type, the timetable and the punch window. It then pairs the window's punches into in/out
 * details, rounds them against the timetable, and derives required, worked, late, early, absence,
 * leave, three OT tiers and break totals. GetTimetable resolves timetables from the cached
 * dictionary, ExceptionAutoPunch can add a leave punch to the shared punch list, and
 * CalculateBreak deducts breaks per detail. The ref preTime carries the last consumed punch time
 * into the next day's call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.BLL.Attendance;
using BelviFen.BLL.Terminal;
using BelviFen.UI.AttAlgorithm.Algorithm.Tools;
using BelviFen.UI.AttAlgorithm.EmailNotify;

namespace BelviFen.UI.AttAlgorithm
{
    /// <summary>
    /// The class holds no fields of its own. Each Calculate call works on its arguments and on the
    /// BLL and helper objects it creates. It still changes objects it is handed: the punch list can
    /// grow, exceptions in basicData can receive a timetable, and timetables missing from the cache
    /// get emptied lists.
    /// </summary>
    public class DayResultSalaryMode
    {
        /// <summary>
        /// scheduleDetail is tested as HolidayDetails, EmployeeTempShift, ShiftDetails and
        /// List&lt;SmartAssignDetail&gt;, in that order. preTime is read once to start the punch
        /// window and is overwritten before a normal return: with the smart helper's last punch in
        /// smart mode, and with null otherwise. punches is the caller's own list. It can grow when
        /// an automatic leave punch is created, and the day's records are filtered from it or, in
        /// smart mode, taken from the helper.
        /// </summary>
        public DayResult Calculate(BasicData basicData, Employee currentEmployee, DateTime currentDate, object scheduleDetail, ref DateTime? preTime, List<Punches> punches)
        {
            DayResult result = new DayResult();
            // A null or unsaved employee, or a null schedule, returns a new DayResult whose detail
            // and summary lists are never assigned here. preTime is left exactly as passed.
            if (currentEmployee == null || currentEmployee.id <= 0) return result;
            if (scheduleDetail == null) return result;
            #region Initialization
            Payclass payClass = null;
            // Only the first pay class and the first attendance rule are used. When none exist,
            // built-in defaults take their place.
            if (basicData.payclass.Count > 0) payClass = basicData.payclass[0];
            else payClass = Payclass.InitDefaultPayclass();
            // attRule steers the rest of the method. activeAttStatus chooses work-state pairing
            // over time-only pairing, minimumTime is the gap in minutes below which a punch counts
            // as a duplicate, and requirePunchForLeave decides whether leave gets an automatic
            // punch.
            AttendanceRule attRule = null;
            if (basicData.attRules.Count > 0) attRule = basicData.attRules[0];
            else attRule = AttendanceRule.InitDefaultAttendanceRule();
            
            // dayType and timetable are set by whichever schedule branch matches. Later steps read
            // dayType.dt_code for the off-duty clearing rules and the OT split. A null timetable
            // skips rounding, late and early measurement, and the timetable-based absence rules.
            DayType dayType = null;
            Timetable timetable = null;
            DateTime? recordsFrom;
            // The window starts one second after the previous day's last consumed punch, so a
            // punch already paired by the previous day is not counted again. It spans 24 hours
            // less one second; for example, a previous punch at 18:00:00 gives a window from
            // 18:00:01 to 18:00:00 the next day.
            DateTime? _TempRecordsFrom = ((preTime == null) ? (DateTime?)null : preTime.Value.AddSeconds(1));
            recordsFrom = _TempRecordsFrom;
            DateTime? recordsTo;
            DateTime? _TempRecordsTo = ((recordsFrom == null) ? (DateTime?)null : recordsFrom.Value.AddDays(1).AddSeconds(-1));
            recordsTo = _TempRecordsTo;
            // Only the smart-assignment branch sets this flag. At the end it decides whether
            // preTime carries the helper's last punch forward or is reset to null.
            bool smartType = false;

            List<Punches> records = new List<Punches>();
            // These are the holiday OT limits. They are filled only when the holiday enables OT,
            // through the ordering setters of OTLevelEntity. Otherwise all three stay 0, and the
            // holiday tier split below then works from zero limits.
            OTLevelEntity OTentity = new OTLevelEntity() { OTL1 = 0, OTL2 = 0, OTL3 = 0 };
            // This value is read only when the day type is off-duty, where it chooses the single
            // OT tier that receives all rounded worked minutes. Only the temporary-shift branch
            // changes it.
            StatisticItemEnum statisticItemEnum = StatisticItemEnum.OverTime1;

            ExceptionAssign exception = null;
            List<ExceptionAssign> exceptionList = new List<ExceptionAssign>();
            // Only the first exception for the employee and date is used; any others on the same
            // date are ignored.
            exceptionList = basicData.Exceptions.FindAll(delegate(ExceptionAssign itemExc)
            {
                return itemExc.employee.id == currentEmployee.id && itemExc.exception_date.Date == currentDate.Date;
            });
            if (exceptionList != null && exceptionList.Count > 0)
            {
                exception = exceptionList[0];
            }
            #endregion
            #region Scheduling mode detection
            SmartShiftHelper.Result smartShiftHelperResult = null;
            // Holiday mode forces the holiday day type and uses no timetable, so rounding, late,
            // early and timetable absence do not apply. Punches are collected only when the
            // holiday enables OT. Otherwise records stay empty, no pair is formed, and the day
            // ends with a single empty detail row.
            if (scheduleDetail is HolidayDetails)
            {
                dayType = basicData.dicDayTypes[((int)DayTypeEnum.Holiday).ToString()];
                timetable = null;
                HolidayDetails tempHolidayDetails = scheduleDetail as HolidayDetails;
                if (tempHolidayDetails.HolidaysOTEnabled)
                {
                    if (recordsFrom != null)
                    {
                        // A holiday never reaches back before midnight of its own date, even when
                        // the previous day's last punch was earlier.
                        if (recordsFrom.Value.Date < currentDate.Date)
                            recordsFrom = currentDate.Date;
                    }
                    records = punches.FindAll(delegate(Punches itemPun)
                    {
                        // With no previous punch known, the window falls back to the whole
                        // calendar day, from midnight to 23:59:59. Both bounds are inclusive. The
                        // same test is repeated in each branch below.
                        if ((recordsFrom == null ? currentDate.Date : recordsFrom.Value) <= itemPun.punch_time &&
                        itemPun.punch_time <= (recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                    // The limits are copied in the order OTL1, OTL2, OTL3. Each OTLevelEntity
                    // setter adjusts its neighbours, so unsorted holiday limits end up ordered as
                    // that sequence leaves them.
                    OTentity.OTL1 = tempHolidayDetails.HolidaysOT1LimitValue;
                    OTentity.OTL2 = tempHolidayDetails.HolidaysOT2LimitValue;
                    OTentity.OTL3 = tempHolidayDetails.HolidaysOT3LimitValue;
                }
            }
            else if (scheduleDetail is EmployeeTempShift)
            {
                EmployeeTempShift tmpShift = scheduleDetail as EmployeeTempShift;
                // The temporary shift's own day-type code selects the day type first. Unless that
                // code is 2, it can still change to leave below when an exception exists for the
                // date.
                dayType = basicData.dicDayTypes[tmpShift.dayTypeCode.ToString()];
                if (dayType.dt_code != 2)
                {
                    if (exception != null)
                    {
                        dayType = basicData.dicDayTypes[((int)DayTypeEnum.Leave).ToString()];
                    }

                    timetable = GetTimetable(basicData.dicTimetable, tmpShift.timetable);                  
                    // With requirePunchForLeave on, no punch is created for the leave, and only
                    // the employee's real punches are paired.
                    if (exception != null && !attRule.requirePunchForLeave)
                    {
                        if (exception.timetable == null)
                        {
                            // A leave without its own timetable borrows the day's timetable, so
                            // the automatic punch can be placed against the scheduled start and
                            // end.
                            exception.timetable = timetable;
                        }
                        // The automatic leave punch is added to the shared punch list before
                        // records are filtered, so it takes part in the pairing below. This call
                        // therefore has to stay ahead of the FindAll.
                        ExceptionAutoPunch(exception, currentDate, currentEmployee, punches);
                    }

                    // A missing statistic item falls back to code 4, the same value as the initial
                    // statisticItemEnum.
                    statisticItemEnum = (StatisticItemEnum)(tmpShift.statisticItem == null ? 4 : tmpShift.statisticItem.item_code);
                    if (timetable.timetable_flexible)
                    {
                        if (timetable.flexibleTimetableList != null && timetable.flexibleTimetableList.Count > 0)
                        {
                            FlexibleTimetable flexibleTimetable = timetable.flexibleTimetableList.ToList()[0];
                            // Flexible timetables use only their first flexible entry. The window
                            // runs from its day-change time on this date to one second before the
                            // same time on the next date. A preTime later than the day change
                            // still wins as the start. For example, a day change at 05:00 with no
                            // preTime gives 05:00:00 to 04:59:59 the next morning.
                            if (recordsFrom == null) recordsFrom = currentDate.Date.Add(flexibleTimetable.dayChangeAt.TimeOfDay);
                            else recordsFrom = recordsFrom.Value < currentDate.Date.Add(flexibleTimetable.dayChangeAt.TimeOfDay) ? currentDate.Date.Add(flexibleTimetable.dayChangeAt.TimeOfDay) : recordsFrom;
                            recordsTo = currentDate.Date.AddDays(1).Add(flexibleTimetable.dayChangeAt.TimeOfDay).AddSeconds(-1);
                        }
                    }
                    else
                    {
                        DateTime ci, co;
                        // GetTime2 supplies the punch-collection window for the date. When it
                        // returns false, the window keeps its preTime-based values, or the whole
                        // calendar day if preTime was null. The scheduled start and end used for
                        // rounding come separately from GetTime further down.
                        if (timetable.GetTime2(currentDate.Date, out ci, out co))
                        {
                            // The window start is never moved earlier than the timetable's
                            // check-in boundary, but it can stay later when the previous day
                            // already consumed punches past that boundary.
                            if (recordsFrom == null) recordsFrom = ci;
                            else recordsFrom = recordsFrom.Value < ci ? ci : recordsFrom;
                            // The window end always takes the timetable's checkout boundary, which
                            // replaces the 24-hour end derived from preTime.
                            recordsTo = co;
                        }
                    }
                }
                // Days with day-type code 2 skip the timetable lookup. They collect punches only
                // when the pay class enables weekend OT; otherwise no records are taken and
                // nothing is paired.
                if (dayType.dt_code != 2 || ((dayType.dt_code == 2) && payClass.WeekendsOTEnabled))
                {
                    records = punches.FindAll(delegate(Punches itemPun)
                    {
                        if ((recordsFrom == null ? currentDate.Date : recordsFrom.Value) <= itemPun.punch_time &&
                        itemPun.punch_time <= (recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                }
            }
            else if (scheduleDetail is ShiftDetails)
            {
                ShiftDetails tmpShift = scheduleDetail as ShiftDetails;
                dayType = basicData.dicDayTypes[tmpShift.dayTypeCode.ToString()];
                // GetTimetable returns null when the shift has no timetable or when the cached
                // timetable dictionary is empty. Either case sends the day into the weekend path
                // just below.
                timetable = GetTimetable(basicData.dicTimetable, tmpShift.timetable);

                // A shift day without a timetable is treated as a weekend. Its punches count only
                // when weekend OT is enabled.
                if (timetable == null)
                {
                    dayType = basicData.dicDayTypes[((int)DayTypeEnum.Weekend).ToString()];
                    if (payClass.WeekendsOTEnabled)
                    {
                        records = punches.FindAll(delegate(Punches itemPun)
                        {
                            if ((recordsFrom == null ? currentDate.Date : recordsFrom.Value) <= itemPun.punch_time &&
                            itemPun.punch_time <= (recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        });
                    }
                }
                else
                {
                    // A scheduled day becomes a leave day whenever an exception exists for this
                    // employee and date, whatever its type.
                    if (exception == null)
                    {
                        // Without an exception, the shift's own day-type code is replaced by
                        // normal work whenever the shift has a timetable.
                        dayType = basicData.dicDayTypes[((int)DayTypeEnum.NormalWork).ToString()];
                    }
                    else
                    {
                        dayType = basicData.dicDayTypes[((int)DayTypeEnum.Leave).ToString()];
                    }
                    
                    timetable = GetTimetable(basicData.dicTimetable, tmpShift.timetable);  
                    if (exception != null && !attRule.requirePunchForLeave)
                    {
                        if (exception.timetable == null)
                        {
                            // This assignment changes the ExceptionAssign object held in
                            // basicData.Exceptions, so the borrowed timetable stays on that object
                            // for any later use of it.
                            exception.timetable = timetable;
                        }
                        ExceptionAutoPunch(exception, currentDate, currentEmployee, punches);
                    }

                    if (timetable.timetable_flexible)
                    {
                        if (timetable.flexibleTimetableList != null && timetable.flexibleTimetableList.Count > 0)
                        {
                            FlexibleTimetable flexibleTimetable = timetable.flexibleTimetableList.ToList()[0];
                            if (recordsFrom == null) recordsFrom = currentDate.Date.Add(flexibleTimetable.dayChangeAt.TimeOfDay);
                            else recordsFrom = recordsFrom.Value < currentDate.Date.Add(flexibleTimetable.dayChangeAt.TimeOfDay) ? currentDate.Date.Add(flexibleTimetable.dayChangeAt.TimeOfDay) : recordsFrom;
                            recordsTo = currentDate.Date.AddDays(1).Add(flexibleTimetable.dayChangeAt.TimeOfDay).AddSeconds(-1);
                        }
                    }
                    else
                    {
                        DateTime ci, co;
                        if (timetable.GetTime2(currentDate.Date, out ci, out co))
                        {
                            if (recordsFrom == null) recordsFrom = ci;
                            else recordsFrom = recordsFrom.Value < ci ? ci : recordsFrom;
                            recordsTo = co;
                        }
                    }

                    // Unlike the temporary-shift branch, a scheduled shift with a timetable always
                    // collects punches, with no day-type or weekend-OT condition.
                    records = punches.FindAll(delegate(Punches itemPun)
                    {
                        if ((recordsFrom == null ? currentDate.Date : recordsFrom.Value) <= itemPun.punch_time &&
                        itemPun.punch_time <= (recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                }
            }
            else if (scheduleDetail is List<SmartAssignDetail>)
            {
                smartType = true;
                // In smart mode the day type comes from the exception alone: leave when one
                // exists, normal work otherwise. A leave with its own saved timetable fixes the
                // timetable. The helper then only collects punches for it and does not choose
                // among candidates.
                if (exception != null)
                {
                    dayType = basicData.dicDayTypes[((int)DayTypeEnum.Leave).ToString()];
                    if (exception.timetable != null && exception.timetable.id > 0)
                    {
                        timetable = GetTimetable(basicData.dicTimetable, exception.timetable);
                    }
                    else
                    {
                        timetable = null;
                    }
                }
                else
                {
                    dayType = basicData.dicDayTypes[((int)DayTypeEnum.NormalWork).ToString()];
                    timetable = null;
                }

                if (timetable == null)
                {
                    // The candidate timetables are keyed by id and built only from the first
                    // assignment detail's shifts. Missing details or an empty shift list leave the
                    // dictionary empty when it is handed to the helper.
                    Dictionary<int, Timetable> timetables = new Dictionary<int, Timetable>();
                    List<SmartAssignDetail> details = scheduleDetail as List<SmartAssignDetail>;
                    if (details != null && details.Count > 0)
                    {
                        List<SmartAssignObject> shifts = details[0].shifts;
                        if (shifts.Count > 0)
                        {
                            shifts.ForEach(delegate(SmartAssignObject itemshift)
                            {
                                // Each candidate shift is reloaded with its details on every call,
                                // and the loaded shift replaces the one held in the assignment
                                // object.
                                itemshift.shift = new ShiftBLL().GetShiftAndDetailsByID(itemshift.shift.id);
                                // Each shift's timetable for the current date goes through
                                // GetTimetable. A timetable missing from the cache is therefore
                                // kept with emptied break and flexible lists, and one found in the
                                // cache is the cached object.
                                Timetable tempTimetable = GetTimetable(basicData.dicTimetable, itemshift.shift.GetTimetable(currentDate));
                                // Only timetables marked for smart-shift use are candidates.
                                // Duplicates by id are dropped, so the first occurrence wins.
                                if (tempTimetable != null && tempTimetable.timetable_info.usedForSmartShift && !timetables.ContainsKey(tempTimetable.id))
                                {
                                    timetables.Add(tempTimetable.id, tempTimetable);
                                }
                            });
                        }
                    }

                    // The smart helper chooses the timetable from the candidate timetables and the
                    // punches. A result with no timetable holds no punches either, so such a day
                    // has nothing to pair.
                    smartShiftHelperResult = SmartShiftHelper.Get(timetables, punches, currentDate, preTime);
                    timetable = smartShiftHelperResult.Timetable;
                }
                else
                {
                    // With the leave's timetable already chosen, the helper is asked only to
                    // collect punches for that one timetable.
                    smartShiftHelperResult = SmartShiftHelper.Get(timetable, punches, currentDate, preTime);
                }
                if (exception != null && !attRule.requirePunchForLeave)
                {
                    if (exception.timetable == null)
                    {
                        exception.timetable = timetable;
                    }
                    // In smart mode the automatic leave punch is added to the helper's records,
                    // not to the caller's punch list. This is because the records used for pairing
                    // come from the helper result.
                    ExceptionAutoPunch(exception, currentDate, currentEmployee, smartShiftHelperResult.Records);
                }

                // The window is narrowed only when a timetable was found. Records are then used
                // exactly as the helper returned them, without the recordsFrom/recordsTo filter
                // the other modes apply. In this mode the window values only feed the summaries'
                // recordsFrom and recordsTo.
                if (timetable != null)
                {
                    DateTime ci, co;
                    if (timetable.GetTime2(currentDate.Date, out ci, out co))
                    {
                        if (recordsFrom == null) recordsFrom = ci;
                        else recordsFrom = recordsFrom.Value < ci ? ci : recordsFrom;
                        recordsTo = co;
                    }
                    records = smartShiftHelperResult.Records;
                }
            }
            #endregion
            #region Signin and signout punch analysis processing
            // dicBOI maps each in-punch to its matching out-punch, or to null. dicBIO keeps
            // out-punches that had no preceding in-punch. The ...2 dictionaries do the same for
            // break-leave and break-return punches.
            Dictionary<DateTime, DateTime?> dicBOI = new Dictionary<DateTime, DateTime?>();
            Dictionary<DateTime, DateTime?> dicBIO = new Dictionary<DateTime, DateTime?>();
            Dictionary<DateTime, DateTime?> dicBOI2 = new Dictionary<DateTime, DateTime?>();
            Dictionary<DateTime, DateTime?> dicBIO2 = new Dictionary<DateTime, DateTime?>();
            // Pairing below walks punches in time order, so records have to be sorted before the
            // state machine runs.
            records = records.OrderBy(delegate(Punches items) { return items.punch_time; }).ToList();
            // With work-state analysis on, each punch's workstate decides its role. With it off,
            // punches are paired by time order and minimumTime alone, whatever state they carry.
            if(attRule.activeAttStatus)
            {
                // A saved timetable allows the first-in/last-out variant. Without one, the second
                // loop runs. It matches this one except that it never applies first-in/last-out.
                if (timetable != null && timetable.id > 0)
                {
                    // prev holds the currently open in-punch, and prev_after holds the latest
                    // break-leave punch. Neither is cleared after its pair closes. Instead,
                    // closure is detected by checking whether the dictionary already holds that
                    // key.
                    DateTime? prev = null;
                    DateTime? prev_after = null;
                    foreach (Punches punchItem in records)
                    {
                        switch (punchItem.workstate)
                        {
                            case (int)PunchStatus.CheckOut:
                            case (int)PunchStatus.OTOut:
                                #region 1 5

                                // With first-in/last-out, a later out overwrites the value of the
                                // same in-key, so the pair ends at the last out. Otherwise it is
                                // closed by each out until a new in starts another pair.
                                if (prev != null)
                                {
                                    if (!dicBOI.ContainsKey(prev.Value))
                                    {
                                        dicBOI.Add(prev.Value, punchItem.punch_time);
                                    }
                                    else
                                    {
                                        dicBOI[prev.Value] = punchItem.punch_time;
                                    }
                                }
                                else if (timetable.firstInLastOut)
                                {
                                    // With first-in/last-out, only the latest unmatched out-punch
                                    // before any in-punch is kept.
                                    dicBIO.Clear();
                                    dicBIO.Add(punchItem.punch_time, null);
                                }
                                else if (!dicBIO.ContainsKey(punchItem.punch_time))
                                {
                                    dicBIO.Add(punchItem.punch_time, null);
                                }

                                break;
                                #endregion
                            case (int)PunchStatus.BreakOut:
                                #region 2

                                // Two break-leave punches in a row leave the earlier one as an
                                // unclosed break entry.
                                if (prev_after != null && !dicBOI2.ContainsKey(prev_after.Value))
                                {
                                    dicBOI2.Add(prev_after.Value, null);
                                }

                                // prev_after always moves to the newest break-leave punch, so a
                                // following break-return is matched against the most recent one.
                                prev_after = punchItem.punch_time;

                                break;
                                #endregion
                            case (int)PunchStatus.BreakIn:
                                #region 3

                                // A return arriving after the open break-leave was already
                                // matched, or with no break-leave before it, is stored as an
                                // unmatched return in dicBIO2. For example, a leave at 12:00, a
                                // return at 13:00 and another return at 13:05 give the pair
                                // 12:00–13:00 and the unmatched return 13:05.
                                if (prev_after != null)
                                {
                                    if (!dicBOI2.ContainsKey(prev_after.Value))
                                    {
                                        dicBOI2.Add(prev_after.Value, punchItem.punch_time);
                                    }
                                    else if (!dicBIO2.ContainsKey(punchItem.punch_time))
                                    {
                                        dicBIO2.Add(punchItem.punch_time, null);
                                    }
                                }
                                else if (!dicBIO2.ContainsKey(punchItem.punch_time))
                                {
                                    dicBIO2.Add(punchItem.punch_time, null);
                                }

                                break;
                                #endregion
                            case (int)PunchStatus.CheckIn:
                            case (int)PunchStatus.OTIn:
                            // Any workstate not listed above is treated as a check-in.
                            default:
                                #region 0 4

                                // A new in-punch opens a pair only when nothing is open or when
                                // the open pair already has an out. Otherwise it is ignored and
                                // the earlier in stays. Under first-in/last-out, later ins never
                                // replace the first. For example, in 08:00, out 12:00, in 13:00
                                // and out 17:00 give 08:00–12:00 and 13:00–17:00 normally, but a
                                // single 08:00–17:00 pair under first-in/last-out.
                                if (prev == null)
                                {
                                    prev = punchItem.punch_time;
                                }
                                else if (dicBOI.ContainsKey(prev.Value) && !timetable.firstInLastOut)
                                {
                                    prev = punchItem.punch_time;
                                }

                                break;
                                #endregion
                        }
                    }

                    // An in-punch still open at the end is kept with a null out, so it appears as
                    // a detail with no checkout.
                    if (prev != null && !dicBOI.ContainsKey(prev.Value))
                    {
                        dicBOI.Add(prev.Value, null);
                    }

                    // A break-leave with no return is kept with a null return, so CalculateBreak
                    // can still find its leave time.
                    if (prev_after != null && !dicBOI2.ContainsKey(prev_after.Value))
                    {
                        dicBOI2.Add(prev_after.Value, null);
                    }
                }
                else
                {
                    DateTime? prev = null;
                    DateTime? prev_after = null;
                    foreach (Punches punchItem in records)
                    {
                        switch (punchItem.workstate)
                        {
                            case (int)PunchStatus.CheckOut:
                            case (int)PunchStatus.OTOut:
                                #region 1 5

                                if (prev != null)
                                {
                                    if (!dicBOI.ContainsKey(prev.Value))
                                    {
                                        dicBOI.Add(prev.Value, punchItem.punch_time);
                                    }
                                    else
                                    {
                                        dicBOI[prev.Value] = punchItem.punch_time;
                                    }
                                }
                                else if (!dicBIO.ContainsKey(punchItem.punch_time))
                                {
                                    dicBIO.Add(punchItem.punch_time, null);
                                }

                                break;
                                #endregion
                            case (int)PunchStatus.BreakOut:
                                #region 2

                                if (prev_after != null && !dicBOI2.ContainsKey(prev_after.Value))
                                {
                                    dicBOI2.Add(prev_after.Value, null);
                                }

                                prev_after = punchItem.punch_time;

                                break;
                                #endregion
                            case (int)PunchStatus.BreakIn:
                                #region 3

                                if (prev_after != null)
                                {
                                    if (!dicBOI2.ContainsKey(prev_after.Value))
                                    {
                                        dicBOI2.Add(prev_after.Value, punchItem.punch_time);
                                    }
                                    else if (!dicBIO2.ContainsKey(punchItem.punch_time))
                                    {
                                        dicBIO2.Add(punchItem.punch_time, null);
                                    }
                                }
                                else if (!dicBIO2.ContainsKey(punchItem.punch_time))
                                {
                                    dicBIO2.Add(punchItem.punch_time, null);
                                }

                                break;
                                #endregion
                            case (int)PunchStatus.CheckIn:
                            case (int)PunchStatus.OTIn:
                            default:
                                #region 0 4

                                // This is the same opening rule as the first loop, without the
                                // first-in/last-out exception. A second in-punch before any out is
                                // ignored, and an in after a closed pair starts a new pair.
                                if (prev == null)
                                {
                                    prev = punchItem.punch_time;
                                }
                                else if (dicBOI.ContainsKey(prev.Value))
                                {
                                    prev = punchItem.punch_time;
                                }

                                break;
                                #endregion
                        }
                    }

                    if (prev != null && !dicBOI.ContainsKey(prev.Value))
                    {
                        dicBOI.Add(prev.Value, null);
                    }

                    if (prev_after != null && !dicBOI2.ContainsKey(prev_after.Value))
                    {
                        dicBOI2.Add(prev_after.Value, null);
                    }
                }
            }
            else
            {
                if (timetable != null && timetable.id > 0 && timetable.firstInLastOut)
                {
                    // Under first-in/last-out without work states, the earliest punch is the only
                    // in-punch. A day with one punch keeps it open with a null out.
                    if (records.Count > 0 && !dicBOI.ContainsKey(records[0].punch_time))
                    {
                        dicBOI.Add(records[0].punch_time, null);
                    }
                    if (records.Count > 1)
                    {
                        // The span is measured only between the earliest and the latest punch of
                        // the sorted records, and punches between them are not used. For example,
                        // with minimumTime 5, punches at 08:00, 12:00 and 17:05 give the single
                        // pair 08:00–17:05.
                        TimeSpan tempTimeSpan = records[records.Count - 1].punch_time - records[0].punch_time;

                        // Without work-state analysis, first-in/last-out pairs the first and last
                        // punch only when they are at least minimumTime apart. Otherwise the first
                        // punch stays unpaired.
                        if (tempTimeSpan.TotalMinutes >= attRule.minimumTime)
                        {
                            if (dicBOI.ContainsKey(records[0].punch_time))
                            {
                                dicBOI[records[0].punch_time] = records[records.Count - 1].punch_time;
                            }
                        }
                    }
                }
                else
                {
                    // first holds the open in-punch. After a pair closes, the next punch opens a
                    // new pair, so punches alternate between in and out by time alone.
                    DateTime? first = null;
                    foreach (Punches itemr in records)
                    {
                        if (first == null)
                        {
                            first = itemr.punch_time;
                        }
                        else
                        {
                            TimeSpan tempTimeSpan = itemr.punch_time - first.Value;

                            // Punches closer than minimumTime to the open in-punch are skipped as
                            // duplicates. For example, with a limit of 5, an in at 08:00, a punch
                            // at 08:03 and one at 17:00 give the pair 08:00–17:00.
                            if (tempTimeSpan.TotalMinutes < attRule.minimumTime)
                            {
                                continue;
                            }
                            else
                            {
                                if (!dicBOI.ContainsKey(first.Value))
                                {
                                    dicBOI.Add(first.Value, itemr.punch_time);
                                }

                                first = null;
                            }
                        }
                    }

                    // An odd punch left over at the end is kept as an in-punch with no out.
                    if (first != null && !dicBOI.ContainsKey(first.Value))
                    {
                        dicBOI.Add(first.Value, null);
                    }
                }
            }
            #endregion
            #region Rounding flags for early arrival and late departure
            bool flag1 = false;
            bool flagOut = false;
            // The rounding flags stay false for flexible timetables or when there is no timetable;
            // no schedule snapping applies then.
            if (timetable != null && !timetable.timetable_flexible)
            {
                // When flag1 is true, arriving before the scheduled start is not work, so the in
                // time is snapped to the start. When flagOut is true, staying past the scheduled
                // end is not work, so the out time is cut to the end.
                flag1 = !timetable.earlyComeAsWork;                              
                flagOut = !timetable.lateOutAsWork;
            }
            #endregion
            #region Analysis of employee attendance punches
            decimal lateMinutes = 0;
            decimal earlyMinutes = 0;
            decimal absentMinutes = 0;
            decimal validExceptionValue;
            decimal absence = 0;
            decimal early = 0;
            decimal late = 0;
            
            result.list_daydetails = new List<DayDetails>();
            foreach (KeyValuePair<DateTime, DateTime?> itPairRaw in dicBOI)
            {
                // Seconds are dropped before rounding and storage, so all minute counts below are
                // whole minutes of clock time.
                KeyValuePair<DateTime, DateTime?> itPair = new KeyValuePair<DateTime, DateTime?>(TimeRounding.WithoutSeconds(itPairRaw.Key), itPairRaw.Value == null ? (DateTime?)null : TimeRounding.WithoutSeconds(itPairRaw.Value.Value));
                // ci and co become the rounded times, while itPair keeps the seconds-free raw
                // times for checkin and checkout. Only complete pairs are rounded. An open pair
                // keeps roundin equal to its checkin and a null roundout.
                DateTime? ci = itPair.Key;
                DateTime? co = itPair.Value;

                if (ci != null && co != null)
                {
                    if (timetable != null && !timetable.timetable_flexible)
                    {
                        DateTime std_ci;
                        DateTime std_co;
                        // GetTime gives the scheduled start and end for the date, and when it
                        // returns false the pair keeps its unrounded times. The steps below run in
                        // a fixed order: early arrival, late departure within tolerance, late
                        // grace, cut at the end, then early grace. Each step ends with a guard
                        // that keeps the in time no later than the out time.
                        if (timetable.GetTime(currentDate.Date, out std_ci, out std_co))
                        {
                            // When early arrival does not count as work, any arrival before the
                            // scheduled start is moved to the start. If that passes the out time,
                            // the out time moves with it, so roundin <= roundout always holds.
                            if (flag1 && ci.Value < std_ci)
                            {
                                // For example, a scheduled start of 09:00 and an arrival at 08:30
                                // give a rounded in time of 09:00. A pair of 07:00–08:00 becomes
                                // 09:00–09:00 and earns no rounded minutes.
                                ci = std_ci;
                                if (ci.Value > co.Value)
                                {
                                    co = ci;
                                }
                            }

                            if (!flag1 && ci.Value < std_ci)
                            {
                                TimeSpan tempTimeSpan = std_ci - ci.Value;

                                // When early arrival counts as work, only arrivals within
                                // countEarlyComeExceedMins of the start are snapped to the start.
                                // For example, with a start of 09:00 and a limit of 15, 08:50
                                // becomes 09:00 while 08:40 is kept.
                                if ((int)tempTimeSpan.TotalMinutes <= timetable.countEarlyComeExceedMins)
                                {
                                    ci = std_ci;
                                }

                                if (ci.Value > co.Value)
                                {
                                    co = ci;
                                }
                            }

                            if (!flagOut && co.Value > std_co)
                            {
                                TimeSpan tempTimeSpan = co.Value - std_co;

                                // A late departure within countLateOutExceedMins is snapped back
                                // to the scheduled end, so small overstays earn no time.
                                if ((int)tempTimeSpan.TotalMinutes <= timetable.countLateOutExceedMins)
                                {
                                    co = std_co;
                                }

                                if (ci.Value > co.Value)
                                {
                                    ci = co;
                                }
                            }

                            if (ci.Value > std_ci && timetable.timetable_late)
                            {
                                TimeSpan tempTimeSpan = ci.Value - std_ci;

                                // A late arrival within the grace minutes is rounded to the start.
                                // For example, with a start of 09:00 and a grace of 10, 09:05
                                // becomes 09:00.
                                if (tempTimeSpan.TotalMinutes <= timetable.timetable_latecome)
                                {
                                    ci = std_ci;

                                    if (ci.Value > co.Value)
                                    {
                                        co = ci;
                                    }
                                }
                            }

                            // flagOut cuts any stay past the scheduled end. For example, an end of
                            // 18:00 and a checkout at 19:30 give a rounded out time of 18:00, so
                            // the overstay earns no rounded time.
                            if (flagOut && co.Value > std_co)
                            {
                                co = std_co;

                                if (ci.Value > co.Value)
                                {
                                    ci = co;
                                }
                            }

                            if (co.Value < std_co && timetable.timetable_early)
                            {
                                TimeSpan tempTimeSpan = std_co - co.Value;

                                // An early departure within the grace minutes is rounded up to the
                                // scheduled end.
                                if (tempTimeSpan.TotalMinutes <= timetable.timetable_earlyout)
                                {
                                    co = std_co;

                                    if (ci.Value > co.Value)
                                    {
                                        ci = co;
                                    }
                                }
                            }
                        }
                    }
                }

                // The work code comes from a record whose time equals the pair's in time; when
                // none matches, it is 0.
                Punches punches_t = records.Find(delegate(Punches itemr) { return itemr.punch_time == itPairRaw.Key; });
                // checkin and checkout keep the seconds-free raw times, while roundin and roundout
                // hold the rounded ones. Worked minutes start at 0 and are filled in below or in
                // the later no-break step.
                DayDetails dayDetails = new DayDetails()
                {
                    breakDetailList = new List<BreakDetails>(),
                    breakMinutes = 0,
                    workedMinutes = 0,
                    rworkedMinutes = 0,
                    employee = currentEmployee,
                    att_date = currentDate.Date,
                    timetable = timetable,
                    checkin = itPair.Key,
                    checkout = itPair.Value,
                    roundin = ci,
                    roundout = co,
                    wc = punches_t == null ? 0 : punches_t.workcode
                };

                // With breaks defined, worked minutes come from CalculateBreak, which subtracts
                // break time. Without breaks, they are the plain difference of the raw times and
                // of the rounded times.
                if (attRule.activeAttStatus && dayDetails.timetable != null && dayDetails.timetable.break_timetableList != null && dayDetails.timetable.break_timetableList.Count > 0)
                {
                    decimal breakLate, breakEarly, breakAbsence;
                    // Break punches are matched from the separate break dictionaries, not from
                    // dicBOI. The late and early minutes charged by over-long breaks accumulate
                    // across all details and are later added to the late and early summaries.
                    CalculateBreak(dayDetails: dayDetails, late: out breakLate, early: out breakEarly, absence: out breakAbsence, dicBOI: dicBOI2, dicBIO: dicBIO2);
                    late += breakLate;
                    early += breakEarly;
                    absence += breakAbsence;
                }                    
                else if (attRule.activeAttStatus)
                {
                    // Open pairs keep 0 worked minutes and 0 rounded worked minutes.
                    if (dayDetails.checkin != null && dayDetails.checkout != null)
                    {
                        dayDetails.workedMinutes = (int)(dayDetails.checkout.Value - dayDetails.checkin.Value).TotalMinutes;
                        dayDetails.rworkedMinutes = (int)(dayDetails.roundout.Value - dayDetails.roundin.Value).TotalMinutes;
                    }
                }

                result.list_daydetails.Add(dayDetails);
            }
            //examine punch timestamps
            if (exception != null && timetable != null && !timetable.timetable_flexible)
            {
                // Only complete pairs take part, sorted by check-in. The first entry therefore
                // holds the day's first arrival, and co is the checkout of the entry that checked
                // in last.
                List<DayDetails> list = result.list_daydetails.FindAll(delegate(DayDetails itemtmp)
                {
                    return itemtmp.checkin != null && itemtmp.checkout != null;
                });
                list.Sort(delegate(DayDetails a, DayDetails b)
                {
                    if (a.checkin.Value > b.checkin.Value) return 1;
                    else if (a.checkin.Value == b.checkin.Value) return 0;
                    else return -1;
                });
                if (list.Count > 0)
                {
                    DateTime ci = list[0].checkin.Value;
                    DateTime co = list[list.Count - 1].checkout.Value;

                    DateTime std_ci, std_co;
                    if (timetable.GetTime(list[0].att_date, out std_ci, out std_co))
                    {
                        bool reProcess = false;

                        // A leave that ends before a late arrival is treated like the start of the
                        // day. If the arrival is within grace of the leave end, the rounded in
                        // time moves back to the leave end.
                        if (std_ci < ci && timetable.timetable_late && exception.starttime < exception.endtime && (exception.starttime <= std_ci && exception.endtime < std_co && exception.endtime < ci))
                        {
                            // For example, with a schedule of 09:00–18:00, leave from 09:00 to
                            // 10:00, an arrival at 10:05 and a late grace of 10, the first pair's
                            // rounded in time becomes 10:00. The leave must start at or before the
                            // scheduled start and end before both the scheduled end and the
                            // arrival.
                            TimeSpan tempTimeSpan = ci - exception.endtime;
                            if (tempTimeSpan.TotalMinutes <= timetable.timetable_latecome)
                            {
                                list[0].roundin = exception.endtime;
                                reProcess = true;
                            }
                        }

                        // Mirror case: a leave that starts after an early departure pulls the
                        // rounded out time forward to the leave start when the gap is within
                        // grace.
                        if (co < std_co && timetable.timetable_early && exception.starttime < exception.endtime && (exception.endtime >= std_co && exception.starttime > std_ci && exception.starttime > co))
                        {
                            // For example, with a schedule ending at 18:00, leave from 16:00 to
                            // 18:00, a last checkout at 15:55 and an early grace of 10, the last
                            // pair's rounded out time becomes 16:00.
                            TimeSpan tempTimeSpan = exception.starttime - co;
                            if (tempTimeSpan.TotalMinutes <= timetable.timetable_earlyout)
                            {
                                list[list.Count - 1].roundout = exception.starttime;
                                reProcess = true;
                            }
                        }

                        // Only rounded worked minutes are recomputed after the leave adjustment;
                        // raw worked minutes keep their earlier values.
                        if (reProcess)
                        {
                            #region Re-process punch timestamps
                            // Only the first and the last complete pairs can have changed, so only
                            // their rounded worked minutes are recomputed. With a single pair, the
                            // same detail is handled once.
                            DayDetails et = list[0];
                            if (attRule.activeAttStatus)
                            {
                                if (et.checkin != null && et.checkout != null)
                                {
                                    et.rworkedMinutes = (int)(et.roundout.Value - et.roundin.Value).TotalMinutes;
                                }
                            }

                            if (list.Count > 1)
                            {
                                et = list[list.Count - 1];
                                if (attRule.activeAttStatus)
                                {
                                    if (et.checkin != null && et.checkout != null)
                                    {
                                        et.rworkedMinutes = (int)(et.roundout.Value - et.roundin.Value).TotalMinutes;
                                    }
                                }
                            }
                            #endregion
                        }
                    }

                }
            }
            //signout log
            if (timetable == null || timetable.id <= 0 || !timetable.firstInLastOut || dicBOI.Count <= 0)
            {
                // Unmatched out-punches become details with only a checkout. They are skipped
                // under first-in/last-out once any pair exists, since the last out already closed
                // it.
                foreach (KeyValuePair<DateTime, DateTime?> itPair in dicBIO)
                {
                    // The key is the unmatched out-punch time, so it is stored as the checkout.
                    // The value is always null, so checkin stays null. These rows get no rounded
                    // times and keep 0 worked minutes unless a later step fills them in.
                    DateTime? ci = TimeRounding.WithoutSeconds(itPair.Key);
                    DateTime? co = itPair.Value == null ? (DateTime?)null : TimeRounding.WithoutSeconds(itPair.Value.Value);
                    #region Process individual valid punch record(s)
                    DayDetails dayDetails = new DayDetails()
                    {
                        breakDetailList = new List<BreakDetails>(),
                        breakMinutes = 0,
                        workedMinutes = 0,
                        employee = currentEmployee,
                        att_date = currentDate.Date,
                        timetable = timetable,
                        checkin = co,
                        checkout = ci,
                        wc = 0
                    };
                    result.list_daydetails.Add(dayDetails);
                    #endregion
                }
            }
            #region Process individual valid punch record(s) without break
            // Without work-state analysis, worked minutes are only filled in here. Under
            // first-in/last-out this happens only when there is exactly one detail.
            if (!attRule.activeAttStatus)
            {
                if (timetable != null && timetable.firstInLastOut)
                {
                    if (result.list_daydetails.Count == 1)
                    {
                        DayDetails dayDetails = result.list_daydetails[0];
                        if (dayDetails.timetable != null && dayDetails.timetable.break_timetableList != null && dayDetails.timetable.break_timetableList.Count > 0)
                        {
                            decimal breakLate, breakEarly, breakAbsence;
                            // The break dictionaries are passed here too. In this mode they stay
                            // empty, because the break state machine runs only with work-state
                            // analysis, so only automatic and no-punch deductions can apply.
                            CalculateBreak(dayDetails: dayDetails, late: out breakLate, early: out breakEarly, absence: out breakAbsence, dicBOI: dicBOI2, dicBIO: dicBIO2);
                            late += breakLate;
                            early += breakEarly;
                            absence += breakAbsence;
                        }
                        else
                        {
                            foreach (DayDetails dayDetails_t in result.list_daydetails)
                            {
                                if (dayDetails_t.checkin != null && dayDetails_t.checkout != null)
                                {
                                    dayDetails_t.workedMinutes = (int)(dayDetails_t.checkout.Value - dayDetails_t.checkin.Value).TotalMinutes;
                                    dayDetails_t.rworkedMinutes = (int)(dayDetails_t.roundout.Value - dayDetails_t.roundin.Value).TotalMinutes;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (DayDetails dayDetails in result.list_daydetails)
                    {
                        bool hasBreak = false;
                        // The try block guards only the break-list check. If that check throws,
                        // hasBreak stays false and plain worked minutes are used.
                        try
                        {
                            if (dayDetails.timetable != null && dayDetails.timetable.break_timetableList != null && dayDetails.timetable.break_timetableList.Count > 0)
                            {
                                hasBreak = true;
                            }
                        }
                        catch
                        {

                        }
                        if (hasBreak)
                        {
                            decimal breakLate, breakEarly, breakAbsence;
                            // No break punches exist in this mode, so breaks are taken only by
                            // automatic deduction or by the no-punch deduction rule.
                            CalculateBreak(dayDetails: dayDetails, late: out breakLate, early: out breakEarly, absence: out breakAbsence, dicBOI: null, dicBIO: null);
                            late += breakLate;
                            early += breakEarly;
                            absence += breakAbsence;
                        }
                        else
                        {
                            if (dayDetails.checkin != null && dayDetails.checkout != null)
                            {
                                dayDetails.workedMinutes = (int)(dayDetails.checkout.Value - dayDetails.checkin.Value).TotalMinutes;
                                dayDetails.rworkedMinutes = (int)(dayDetails.roundout.Value - dayDetails.roundin.Value).TotalMinutes;
                            }
                        }
                    }
                }
            }
            #endregion
            //calculate daytypeduration
            if (timetable != null && !timetable.timetable_flexible)
            {
                // Late and early minutes are measured only for fixed timetables, from complete
                // pairs sorted by check-in. The first raw check-in is compared with the scheduled
                // start, and the checkout of the latest-starting pair with the scheduled end.
                // Rounded times are not used here.
                List<DayDetails> list = result.list_daydetails.FindAll(delegate(DayDetails itemtmp)
                {
                    return itemtmp.checkin != null && itemtmp.checkout != null;
                });
                list.Sort(delegate(DayDetails a, DayDetails b)
                {
                    if (a.checkin.Value > b.checkin.Value) return 1;
                    else if (a.checkin.Value == b.checkin.Value) return 0;
                    else return -1;
                });
                if (list.Count > 0)
                {
                    DateTime ci = list[0].checkin.Value;
                    DateTime co = list[list.Count - 1].checkout.Value;
                    DateTime std_ci, std_co;

                    if (timetable.GetTime(list[0].att_date, out std_ci, out std_co))
                    {
                        //start for late
                        if (std_ci < ci)
                        {
                            // Lateness is measured from the scheduled start to the first paired
                            // check-in across all pairs. It is reduced by leave minutes and by
                            // break minutes falling inside that gap. For example, a start of
                            // 09:00, a first in at 11:00 and leave from 09:00 to 10:30 give 30
                            // late minutes.
                            lateMinutes += (decimal)(int)((ci - std_ci).TotalMinutes);

                            if (exception != null)
                            {
                                // The leave reduces lateness only when it ends after the scheduled
                                // start and before the scheduled end. Only its overlap with the
                                // late gap, from the scheduled start to the arrival, is
                                // subtracted.
                                if (exception.starttime < exception.endtime && exception.endtime > std_ci && exception.endtime < std_co)
                                {
                                    validExceptionValue = 0;

                                    if ((exception.starttime >= std_ci && exception.starttime < ci)
                                    ||
                                    (exception.endtime > std_ci && exception.endtime <= ci)
                                    ||
                                    (std_ci >= exception.starttime && std_ci < exception.endtime)
                                    ||
                                    (ci > exception.starttime && ci <= exception.endtime))
                                    {
                                        // The overlap is clipped to the late gap. It runs from the
                                        // later of the leave start and the scheduled start to the
                                        // earlier of the leave end and the arrival. In the example
                                        // above, this is 09:00 to 10:30, or 90 minutes.
                                        DateTime start = exception.starttime < std_ci ? std_ci : exception.starttime;
                                        DateTime end = exception.endtime < ci ? exception.endtime : ci;
                                        validExceptionValue = (int)((end - start).TotalMinutes);

                                        // Break time between the leave end and the late arrival is
                                        // not counted as late.
                                        if (exception.endtime < ci && timetable.break_timetableList != null && timetable.break_timetableList.Count > 0)
                                        {
                                            // For example, with a schedule of 09:00–18:00, leave
                                            // from 09:00 to 11:00, a break from 11:00 to 12:00 and
                                            // an arrival at 12:30, the 210 late minutes lose 120
                                            // minutes of leave and 60 minutes of break, leaving
                                            // 30.
                                            timetable.break_timetableList.ToList().ForEach(delegate(Break itembr)
                                            {
                                                DateTime start_br, end_br;
                                                if (itembr.GetTime(std_ci, std_co, out start_br, out end_br))
                                                {
                                                    if ((exception.endtime >= start_br && exception.endtime < end_br)
                                                    ||
                                                    (ci > start_br && ci <= end_br)
                                                    ||
                                                    (start_br >= exception.endtime && start_br < ci)
                                                    ||
                                                    (end_br > exception.endtime && end_br <= ci))
                                                    {
                                                        DateTime start_v = exception.endtime < start_br ? start_br : exception.endtime;
                                                        DateTime end_v = ci < end_br ? ci : end_br;
                                                        validExceptionValue += (int)((end_v - start_v).TotalMinutes);
                                                    }
                                                }
                                            });
                                        }
                                    }

                                    if (validExceptionValue > 0)
                                    {
                                        lateMinutes -= validExceptionValue;
                                    }
                                }
                            }
                            else
                            {
                                if (timetable.break_timetableList != null && timetable.break_timetableList.Count > 0)
                                {
                                    validExceptionValue = 0;

                                    timetable.break_timetableList.ToList().ForEach(delegate(Break itembr)
                                    {
                                        DateTime start_br, end_br;
                                        if (itembr.GetTime(std_ci, std_co, out start_br, out end_br))
                                        {
                                            // Without leave, a break that starts between the
                                            // scheduled start and the arrival reduces lateness by
                                            // its part before the arrival.
                                            if (start_br >= std_ci && start_br < ci)
                                            {
                                                // For example, with a scheduled start of 09:00, a
                                                // break from 12:00 to 13:00 and an arrival at 12:30,
                                                // the 210 late minutes lose the 30 break minutes
                                                // before the arrival, giving 180.
                                                DateTime end_v = ci < end_br ? ci : end_br;
                                                validExceptionValue += (int)((end_v - start_br).TotalMinutes);
                                            }
                                        }
                                    });

                                    if (validExceptionValue > 0)
                                    {
                                        lateMinutes -= validExceptionValue;
                                    }
                                }
                            }
                        }
                        //end compute for late

                        //start for early
                        if (co < std_co)
                        {
                            // Early leaving is measured from the last paired checkout to the
                            // scheduled end. It is reduced in the same way by leave minutes and by
                            // break time inside the gap.
                            earlyMinutes += (decimal)(int)((std_co - co).TotalMinutes);

                            if (exception != null)
                            {
                                // Here the leave must start strictly inside the scheduled span.
                                // Its overlap with the early gap, from the last checkout to the
                                // scheduled end, is subtracted, together with any break time
                                // between the checkout and the leave start.
                                if (exception.starttime < exception.endtime && exception.starttime < std_co && exception.starttime > std_ci)
                                {
                                    validExceptionValue = 0;

                                    if ((exception.starttime >= co && exception.starttime < std_co)
                                    ||
                                    (exception.endtime > co && exception.endtime <= std_co)
                                    ||
                                    (co >= exception.starttime && co < exception.endtime)
                                    ||
                                    (std_co > exception.starttime && std_co <= exception.endtime))
                                    {
                                        // The overlap runs from the later of the checkout and the
                                        // leave start to the earlier of the leave end and the
                                        // scheduled end.
                                        DateTime start = exception.starttime < co ? co : exception.starttime;
                                        DateTime end = exception.endtime < std_co ? exception.endtime : std_co;
                                        validExceptionValue = (int)((end - start).TotalMinutes);

                                        if (co < exception.starttime && timetable.break_timetableList != null && timetable.break_timetableList.Count > 0)
                                        {
                                            timetable.break_timetableList.ToList().ForEach(delegate(Break itembr)
                                            {
                                                DateTime start_br, end_br;
                                                if (itembr.GetTime(std_ci, std_co, out start_br, out end_br))
                                                {
                                                    if ((co >= start_br && co < end_br)
                                                    ||
                                                    (exception.starttime > start_br && exception.starttime <= end_br)
                                                    ||
                                                    (start_br >= co && start_br < exception.starttime)
                                                    ||
                                                    (end_br > co && end_br <= exception.starttime))
                                                    {
                                                        DateTime start_v = co < start_br ? start_br : co;
                                                        DateTime end_v = exception.starttime < end_br ? exception.starttime : end_br;
                                                        validExceptionValue += (int)((end_v - start_v).TotalMinutes);
                                                    }
                                                }
                                            });
                                        }
                                    }

                                    if (validExceptionValue > 0)
                                    {
                                        earlyMinutes -= validExceptionValue;
                                    }
                                }
                            }
                            else
                            {
                                if (timetable.break_timetableList != null && timetable.break_timetableList.Count > 0)
                                {
                                    validExceptionValue = 0;

                                    timetable.break_timetableList.ToList().ForEach(delegate(Break itembr)
                                    {
                                        DateTime start_br, end_br;
                                        if (itembr.GetTime(std_ci, std_co, out start_br, out end_br))
                                        {
                                            // Without leave, a break that ends after the checkout
                                            // and no later than the scheduled end reduces early
                                            // leaving by its part after the checkout. For example,
                                            // an end of 18:00, a break from 17:00 to 17:30 and a
                                            // checkout at 16:00 turn 120 early minutes into 90.
                                            if (end_br <= std_co && end_br > co)
                                            {
                                                DateTime start_v = co < start_br ? start_br : co;
                                                validExceptionValue += (int)((end_br - start_v).TotalMinutes);
                                            }
                                        }
                                    });

                                    if (validExceptionValue > 0)
                                    {
                                        earlyMinutes -= validExceptionValue;
                                    }
                                }
                            }
                        }
                        //end compute for early
                    }
                }
            }
            #region Empty attendance record
            // Every day gets at least one detail row, even with no punches, so summaries and
            // reports always have a row per date.
            if (result.list_daydetails.Count == 0)
            {
                result.list_daydetails.Add(new DayDetails()
                {
                    breakDetailList = new List<BreakDetails>(),
                    breakMinutes = 0,
                    workedMinutes = 0,
                    employee = currentEmployee,
                    att_date = currentDate.Date,
                    timetable = timetable,
                    checkin = null,
                    checkout = null,
                    wc = 0
                });
            }
            #endregion
            #region Output attendance statistic entry
            result.list_daysummary = new List<DaySummary>();
            // requireMins is the day's required minutes. With no timetable it is 0, which later
            // keeps absence at 0 as well.
            int requireMins = 0;
            // A flexible timetable takes its required minutes from the first flexible entry. An
            // empty list leaves the requirement at 0.
            try { requireMins = timetable == null ? 0 : timetable.timetable_flexible ? timetable.flexibleTimetableList.ToList()[0].requireWork : timetable.RequireWork; }
            catch { }
            // Each summary below repeats the same employee, date, day type, timetable and window.
            // A null window bound is reported as the calendar-day default. The summaries differ
            // only in their statistic item and value.
            DaySummary daySummaryReqD = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.RequireWork),
                item_results = requireMins,
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };
            // A day off never requires work.
            if (dayType.dt_code == (int)DayTypeEnum.OffDuty)
            {
                daySummaryReqD.item_results = 0;
            }

            // Actual worked time is the sum over all detail rows. Rows without both times
            // contribute 0.
            DaySummary daySummaryWotD = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.ActualWork),
                item_results = result.list_daydetails.Sum(itemd => itemd.workedMinutes),
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };

            // Rounded worked time feeds the absence shortfall and every OT tier split below.
            // Several rules further down reset it to 0.
            DaySummary daySummaryRWotD = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.RoundWork),
                item_results = result.list_daydetails.Sum(itemd => itemd.rworkedMinutes),
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };
            DaySummary daySummaryAbt = null;
            if (exception != null)
            {
                // The leave entry is charged under the exception's own statistic item, with the
                // minutes GetExceptionMinutes reports. Those same minutes are subtracted from
                // absence further down.
                daySummaryAbt = new DaySummary()
                {
                    employee = currentEmployee,
                    att_date = currentDate,
                    daytype = dayType,
                    timetable = timetable,
                    recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                    recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                    statisticItem = exception.statisticItem,
                    item_results = (decimal)exception.GetExceptionMinutes(),
                    cuser1 = string.Empty,
                    cuser2 = string.Empty,
                    cuser3 = string.Empty,
                    iuser1 = 0,
                    iuser2 = 0,
                    iuser3 = 0,
                    remark = string.Empty
                };
            }
            // This summary holds the late minutes: schedule lateness plus lateness charged by
            // over-long breaks.
            DaySummary daySummaryAbsence = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.LateCome),
                item_results = lateMinutes + late,
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };

            if (timetable != null)
            {            
                // Lateness within the grace minutes is cleared, and only break-charged lateness is
                // kept.
                if (timetable.timetable_late && lateMinutes <= timetable.timetable_latecome)
                {
                    daySummaryAbsence.item_results = 0 + late;
                }

                // flag stays true when no detail has a check-in. flag2 stays true when no checkout
                // falls after the first check-in. A day with a checkout but no check-in is then
                // charged the full required time as late, and its rounded worked time is dropped.
                if (!(timetable.countAbsentLateExceed) && timetable.withoutInAsLateAllDay)
                {
                    bool flag = true;
                    bool flag2 = true;
                    DateTime? tempMin = null;
                    try
                    {
                        foreach (DayDetails itemtemp in result.list_daydetails)
                        {
                            if (itemtemp.checkin != null)
                            {
                                tempMin = itemtemp.checkin.Value;
                                // tempMin is the check-in of the first detail in list order that
                                // has one, and the loop stops there.
                                flag = false; break;
                            }
                        }
                        foreach (DayDetails itemtemp in result.list_daydetails)
                        {
                            if (itemtemp.checkout != null)
                            {
                                if (tempMin != null)
                                {
                                    if (itemtemp.checkout.Value > tempMin.Value)
                                    {
                                        flag2 = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    flag2 = false;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    { }
                    if (flag && !(flag2))
                    {
                        // The whole required time is charged as lateness regardless of how much of
                        // the day was missed. Rounded worked time is cleared, which also leaves
                        // every OT tier at 0 below.
                        daySummaryAbsence.item_results = timetable.RequireWork;
                        daySummaryRWotD.item_results = 0;
                    }
                }
            }

            // Off-duty days carry no lateness, whatever the rules above set.
            if (dayType.dt_code == (int)DayTypeEnum.OffDuty)
            {
                daySummaryAbsence.item_results = 0;
            }
            
            DaySummary daySummaryEarly = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.EarlyOut),
                item_results = earlyMinutes + early,
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };

            if (timetable != null)
            {
                // Early leaving within the early grace is cleared, and only the early minutes
                // charged by over-long breaks are kept.
                if (timetable.timetable_early && earlyMinutes <= timetable.timetable_earlyout)
                {
                    daySummaryEarly.item_results = 0 + early;
                }

                // Mirror rule: a check-in with no later checkout is charged the full required time
                // as early leaving.
                if (!(timetable.countAbsentEarlyExceed) && timetable.withoutOutAsEarlyAllDay)
                {
                    bool flag = true;
                    bool flag2 = true;
                    DateTime? tempMax = null;
                    try
                    {
                        foreach (DayDetails itemtemp in result.list_daydetails)
                        {
                            if (itemtemp.checkin != null)
                            {
                                tempMax = itemtemp.checkin.Value;
                                flag = false; break;
                            }
                        }
                        foreach (DayDetails itemtemp in result.list_daydetails)
                        {
                            if (itemtemp.checkout != null)
                            {
                                if (tempMax != null)
                                {
                                    if (itemtemp.checkout.Value > tempMax.Value)
                                    {
                                        flag2 = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    flag2 = false;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    { }
                    if (flag2 && !(flag))
                    {
                        // The whole required time is charged as early leaving, and rounded worked
                        // time is cleared, which also removes OT for the day.
                        daySummaryEarly.item_results = timetable.RequireWork;
                        daySummaryRWotD.item_results = 0;
                    }
                }
            }

            // Off-duty days carry no early leaving either.
            if (dayType.dt_code == (int)DayTypeEnum.OffDuty)
            {
                daySummaryEarly.item_results = 0;
            }
            
            DaySummary daySummaryAttT = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.Absence),
                item_results = 0,
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };
            //reduce late and early for absence
            if (daySummaryReqD.item_results > daySummaryRWotD.item_results)
            {
                // The starting absence is the plain shortfall of rounded worked time against
                // required time, or 0 when worked time meets the requirement. With no timetable
                // the required time is 0, so absence stays 0. With a timetable, the branches below
                // can replace this value.
                daySummaryAttT.item_results = daySummaryReqD.item_results - daySummaryRWotD.item_results;
            }
            // Flexible timetables skip late and early measurement, so their absence is only the
            // shortfall reduced by leave. The try block means a failure in this step leaves the
            // starting shortfall unchanged.
            if (timetable != null && timetable.timetable_flexible)
            {
                try
                {
                    if (timetable.flexibleTimetableList != null && timetable.flexibleTimetableList.Count > 0)
                    {
                        if (daySummaryRWotD.item_results < daySummaryReqD.item_results)
                        {
                            DateTime std_ci, std_co;
                            // std_ci and std_co serve only the full-day leave test below.
                            timetable.GetTime(currentDate, out std_ci, out std_co);
                            // A leave that covers the whole timetable clears both absence and
                            // worked time on a flexible day. Otherwise leave minutes are deducted
                            // from the shortfall, and never below 0.
                            if (exception != null && exception.starttime <= std_ci && exception.endtime >= std_co)
                            {
                                daySummaryAttT.item_results = 0;
                                daySummaryRWotD.item_results = 0;
                            }
                            else
                            {
                                // For example, 480 required minutes, 400 rounded worked minutes
                                // and 60 minutes of leave give 20 absent minutes. With 120 minutes
                                // of leave, the result is 0.
                                absentMinutes = daySummaryReqD.item_results - daySummaryRWotD.item_results;

                                if (exception != null)
                                {
                                    absentMinutes = absentMinutes > (decimal)exception.GetExceptionMinutes() ? absentMinutes - (decimal)exception.GetExceptionMinutes() : 0;
                                }

                                daySummaryAttT.item_results = absentMinutes;
                            }
                        }
                    }
                }
                catch
                { }
            }
            else if (timetable != null)
            {
                // Lateness beyond countAbsentLateExceedMins turns the day into a full absence. The
                // late, early and worked figures are then cleared so the day is not charged twice.
                if (timetable.countAbsentLateExceed && daySummaryAbsence.item_results > timetable.countAbsentLateExceedMins)
                {
                    // For example, when countAbsentLateExceedMins is 120 and 150 late minutes
                    // remain after the grace rule, a timetable requiring 480 makes the day 480
                    // absent minutes, with no late, early or worked minutes.
                    daySummaryAttT.item_results = timetable.RequireWork;
                    daySummaryRWotD.item_results = 0;
                    daySummaryAbsence.item_results = 0;
                    daySummaryEarly.item_results = 0;
                }
                else if (timetable.countAbsentEarlyExceed && daySummaryEarly.item_results > timetable.countAbsentEarlyExceedMins)
                {
                    // Lateness is checked first, so when both limits are exceeded the day is still
                    // a single full absence.
                    daySummaryAttT.item_results = timetable.RequireWork;
                    daySummaryRWotD.item_results = 0;
                    daySummaryEarly.item_results = 0;
                    daySummaryAbsence.item_results = 0;
                }
                else
                {
                    DateTime std_ci, std_co;
                    timetable.GetTime(currentDate, out std_ci, out std_co);

                    // A leave covering the whole scheduled span clears every attendance figure for
                    // the day.
                    if (exception != null && exception.starttime <= std_ci && exception.endtime >= std_co)
                    {
                        daySummaryAttT.item_results = 0;
                        daySummaryRWotD.item_results = 0;
                        daySummaryEarly.item_results = 0;
                        daySummaryAbsence.item_results = 0;
                    }
                    else
                    {
                        // The same check-in and checkout test used for the all-day late and early
                        // rules is repeated here on the detail rows. flag marks a missing
                        // check-in, and flag2 a missing later checkout.
                        bool flag = true;
                        bool flag2 = true;
                        DateTime? tempMax = null;
                        try
                        {
                            foreach (DayDetails itemtemp in result.list_daydetails)
                            {
                                if (itemtemp.checkin != null)
                                {
                                    tempMax = itemtemp.checkin.Value;
                                    flag = false; break;
                                }
                            }
                            foreach (DayDetails itemtemp in result.list_daydetails)
                            {
                                if (itemtemp.checkout != null)
                                {
                                    if (tempMax != null)
                                    {
                                        if (itemtemp.checkout.Value > tempMax.Value)
                                        {
                                            flag2 = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        flag2 = false;
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        { }
                        // The day is missing a check-in, a checkout, or both. Absence is the
                        // required time less any leave, unless the all-day late or early rule
                        // already charged it above.
                        if (flag || flag2)
                        {
                            if (flag && !(flag2))
                            {
                                // A missing check-in, with neither the late-to-absence switch nor
                                // the all-day late rule on, counts the required time less any
                                // leave minutes as absence. With countAbsentLateExceed on, neither
                                // inner branch runs and absence keeps its starting shortfall.
                                if (!(timetable.countAbsentLateExceed) && !(timetable.withoutInAsLateAllDay))
                                {
                                    if (exception != null && daySummaryReqD.item_results > (decimal)exception.GetExceptionMinutes())
                                    {
                                        daySummaryAttT.item_results = daySummaryReqD.item_results - (decimal)exception.GetExceptionMinutes();
                                    }
                                    else
                                    {
                                        daySummaryAttT.item_results = daySummaryReqD.item_results;
                                    }
                                }
                                else if (!(timetable.countAbsentLateExceed) && timetable.withoutInAsLateAllDay)
                                {
                                    // The all-day late rule moves the whole required time from
                                    // absence to lateness, matching the late value set earlier.
                                    daySummaryAttT.item_results = 0;
                                    daySummaryAbsence.item_results = timetable.RequireWork;
                                }
                            }
                            else if (flag2 && !(flag))
                            {
                                // This mirrors the missing check-in case, for a check-in that has
                                // no later checkout, using the early switches instead of the late
                                // ones.
                                if (!(timetable.countAbsentEarlyExceed) && !(timetable.withoutOutAsEarlyAllDay))
                                {
                                    if (exception != null && daySummaryReqD.item_results > (decimal)exception.GetExceptionMinutes())
                                    {
                                        daySummaryAttT.item_results = daySummaryReqD.item_results - (decimal)exception.GetExceptionMinutes();
                                    }
                                    else
                                    {
                                        daySummaryAttT.item_results = daySummaryReqD.item_results;
                                    }
                                }
                                else if (!(timetable.countAbsentEarlyExceed) && timetable.withoutOutAsEarlyAllDay)
                                {
                                    daySummaryAttT.item_results = 0;
                                    daySummaryEarly.item_results = timetable.RequireWork;
                                }
                            }
                            else if (flag && flag2)
                            {
                                // With no paired time at all, the required time less leave is
                                // absent. For example, 480 required minutes and 120 minutes of
                                // leave give 360.
                                if (exception != null && daySummaryReqD.item_results > (decimal)exception.GetExceptionMinutes())
                                {
                                    daySummaryAttT.item_results = daySummaryReqD.item_results - (decimal)exception.GetExceptionMinutes();
                                }
                                else
                                {
                                    daySummaryAttT.item_results = daySummaryReqD.item_results;
                                }
                            }
                        }
                        else
                        {
                            // Absence is the shortfall less leave, less the late and early minutes
                            // already charged, and never below 0. For example, 480 required and
                            // 300 worked with 60 leave, 30 late and 20 early gives 180 - 60 - 50 =
                            // 70.
                            if (daySummaryReqD.item_results > daySummaryRWotD.item_results)
                            {
                                absentMinutes = daySummaryReqD.item_results - daySummaryRWotD.item_results;
                            }

                            if (exception != null)
                            {
                                absentMinutes = absentMinutes > (decimal)exception.GetExceptionMinutes() ? absentMinutes - (decimal)exception.GetExceptionMinutes() : 0;
                            }

                            if (absentMinutes > daySummaryAbsence.item_results + daySummaryEarly.item_results)
                            {
                                absentMinutes = absentMinutes - daySummaryEarly.item_results - daySummaryAbsence.item_results;
                            }
                            else
                            {
                                absentMinutes = 0;
                            }

                            daySummaryAttT.item_results = absentMinutes;
                        }
                    }
                }
            }

            // Summaries are added in a fixed order: required, worked, rounded worked, late, early,
            // absent, and the leave entry when present. The OT and break entries follow.
            result.list_daysummary.Add(daySummaryReqD);
            result.list_daysummary.Add(daySummaryWotD);
            result.list_daysummary.Add(daySummaryRWotD);
            result.list_daysummary.Add(daySummaryAbsence);
            result.list_daysummary.Add(daySummaryEarly);
            result.list_daysummary.Add(daySummaryAttT);
            if (daySummaryAbt != null)
            {
                result.list_daysummary.Add(daySummaryAbt);
            }
            #endregion
            #region OT statistic computation
            decimal OTLevel1 = 0;
            decimal OTLevel2 = 0;
            decimal OTLevel3 = 0;
            OTLevelEntity OTLevel = new OTLevelEntity() { OTL1 = 0, OTL2 = 0, OTL3 = 0 };
            // The OT split depends on the final day type. A holiday uses the holiday limits, and
            // off-duty puts everything into one tier. Normal work and leave use the pay class's
            // weekday limits when the timetable enables OT, and weekend uses the weekend limits.
            // Any other day type earns no OT.
            switch (dayType.dt_code)
            {
                case (int)DayTypeEnum.Holiday:
                    #region Entitlement for Holiday OT
                    // Holiday tiers use the limits copied from the holiday details. Those limits
                    // stay 0 unless holiday OT is enabled, and in that case all rounded worked
                    // minutes fall into tier 3.
                    if (daySummaryRWotD.item_results > OTentity.OTL1)
                    {
                        // For example, holiday limits of 0, 60 and 120 with 200 rounded minutes
                        // give 60 minutes to tier 1, 60 to tier 2 and 80 to tier 3.
                        OTLevel1 = daySummaryRWotD.item_results - OTentity.OTL1;
                        if (OTLevel1 > (OTentity.OTL2 - OTentity.OTL1))
                        {
                            OTLevel1 = OTentity.OTL2 - OTentity.OTL1;
                        }
                        if (daySummaryRWotD.item_results > OTentity.OTL2)
                        {
                            OTLevel2 = daySummaryRWotD.item_results - OTentity.OTL2;
                            if (OTLevel2 > (OTentity.OTL3 - OTentity.OTL2))
                            {
                                OTLevel2 = OTentity.OTL3 - OTentity.OTL2;
                            }
                            if (daySummaryRWotD.item_results > OTentity.OTL3)
                            {
                                OTLevel3 = daySummaryRWotD.item_results - OTentity.OTL3;
                            }
                        }
                    }
                    #endregion
                    break;
                case (int)DayTypeEnum.OffDuty:
                    #region Entitlement for Weekoff OT
                    // On a day off, all rounded worked minutes go into the single tier named by
                    // the temporary shift's statistic item. That item defaults to tier 1, as set
                    // where statisticItemEnum is assigned.
                    switch (statisticItemEnum)
                    {
                        case StatisticItemEnum.OverTime3:
                            OTLevel3 = daySummaryRWotD.item_results;
                            break;
                        case StatisticItemEnum.OverTime2:
                            OTLevel2 = daySummaryRWotD.item_results;
                            break;
                        case StatisticItemEnum.OverTime1:
                            OTLevel1 = daySummaryRWotD.item_results;
                            break;
                    }
                    #endregion
                    break;
                case (int)DayTypeEnum.NormalWork:
                case (int)DayTypeEnum.Leave:
                    #region Entitlement for Working OT
                    if (timetable != null)
                    {
                        // A flexible timetable reads the OT switch from its first flexible entry
                        // only. It indexes that entry directly, so an empty list would throw here.
                        if ((!timetable.timetable_flexible && timetable.enableOT) || (timetable.timetable_flexible && timetable.flexibleTimetableList[0].enableOT))
                        {
                            switch (currentDate.DayOfWeek)
                            {
                                case DayOfWeek.Monday:
                                    // The weekday limits are assigned in the order OTL1, OTL2,
                                    // OTL3 through the ordering setters, so the resulting tiers
                                    // are always ascending even when the pay class stores them
                                    // unsorted.
                                    OTLevel.OTL1 = payClass.MondayOT1LimitValue;
                                    OTLevel.OTL2 = payClass.MondayOT2LimitValue;
                                    OTLevel.OTL3 = payClass.MondayOT3LimitValue;
                                    break;
                                case DayOfWeek.Tuesday:
                                    OTLevel.OTL1 = payClass.TuesdayOT1LimitValue;
                                    OTLevel.OTL2 = payClass.TuesdayOT2LimitValue;
                                    OTLevel.OTL3 = payClass.TuesdayOT3LimitValue;
                                    break;
                                case DayOfWeek.Wednesday:
                                    OTLevel.OTL1 = payClass.WednesdayOT1LimitValue;
                                    OTLevel.OTL2 = payClass.WednesdayOT2LimitValue;
                                    OTLevel.OTL3 = payClass.WednesdayOT3LimitValue;
                                    break;
                                case DayOfWeek.Thursday:
                                    OTLevel.OTL1 = payClass.ThursdayOT1LimitValue;
                                    OTLevel.OTL2 = payClass.ThursdayOT2LimitValue;
                                    OTLevel.OTL3 = payClass.ThursdayOT3LimitValue;
                                    break;
                                case DayOfWeek.Friday:
                                    OTLevel.OTL1 = payClass.FridayOT1LimitValue;
                                    OTLevel.OTL2 = payClass.FridayOT2LimitValue;
                                    OTLevel.OTL3 = payClass.FridayOT3LimitValue;
                                    break;
                                case DayOfWeek.Saturday:
                                    OTLevel.OTL1 = payClass.SaturdayOT1LimitValue;
                                    OTLevel.OTL2 = payClass.SaturdayOT2LimitValue;
                                    OTLevel.OTL3 = payClass.SaturdayOT3LimitValue;
                                    break;
                                case DayOfWeek.Sunday:
                                    OTLevel.OTL1 = payClass.SundayOT1LimitValue;
                                    OTLevel.OTL2 = payClass.SundayOT2LimitValue;
                                    OTLevel.OTL3 = payClass.SundayOT3LimitValue;
                                    break;
                            }

                            // Each tier counts only the minutes between its own limit and the next
                            // one, and tier 3 has no cap. For example, with limits 480/540/600 and
                            // 660 rounded minutes worked, tier 1 is 60, tier 2 is 60 and tier 3 is
                            // 60. With 500 minutes, tier 1 is 20 and the other two are 0.
                            if (daySummaryRWotD.item_results > OTLevel.OTL1)
                            {
                                OTLevel1 = daySummaryRWotD.item_results - OTLevel.OTL1;
                                if (OTLevel1 > (OTLevel.OTL2 - OTLevel.OTL1))
                                {
                                    OTLevel1 = OTLevel.OTL2 - OTLevel.OTL1;
                                }
                                if (daySummaryRWotD.item_results > OTLevel.OTL2)
                                {
                                    OTLevel2 = daySummaryRWotD.item_results - OTLevel.OTL2;
                                    if (OTLevel2 > (OTLevel.OTL3 - OTLevel.OTL2))
                                    {
                                        OTLevel2 = OTLevel.OTL3 - OTLevel.OTL2;
                                    }
                                    if (daySummaryRWotD.item_results > OTLevel.OTL3)
                                    {
                                        OTLevel3 = daySummaryRWotD.item_results - OTLevel.OTL3;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    break;
                case (int)DayTypeEnum.Weekend:
                    #region Entitlement for Weekend OT
                    if (payClass.WeekendsOTEnabled)
                    {
                        // Weekend tiers are split the same way as weekday tiers, using the pay
                        // class's weekend limits. With weekend OT off, no OT is counted even if
                        // punches were paired.
                        OTLevel.OTL1 = payClass.WeekendsOT1LimitValue;
                        OTLevel.OTL2 = payClass.WeekendsOT2LimitValue;
                        OTLevel.OTL3 = payClass.WeekendsOT3LimitValue;

                        if (daySummaryRWotD.item_results > OTLevel.OTL1)
                        {
                            OTLevel1 = daySummaryRWotD.item_results - OTLevel.OTL1;
                            if (OTLevel1 > (OTLevel.OTL2 - OTLevel.OTL1))
                            {
                                OTLevel1 = OTLevel.OTL2 - OTLevel.OTL1;
                            }
                            if (daySummaryRWotD.item_results > OTLevel.OTL2)
                            {
                                OTLevel2 = daySummaryRWotD.item_results - OTLevel.OTL2;
                                if (OTLevel2 > (OTLevel.OTL3 - OTLevel.OTL2))
                                {
                                    OTLevel2 = OTLevel.OTL3 - OTLevel.OTL2;
                                }
                                if (daySummaryRWotD.item_results > OTLevel.OTL3)
                                {
                                    OTLevel3 = daySummaryRWotD.item_results - OTLevel.OTL3;
                                }
                            }
                        }
                    }
                    #endregion
                    break;
                default:
                    break;
            }

            // All three OT entries are always added, with 0 for tiers that earn nothing. The
            // summary list therefore ends with the same OT and break entries every day.
            DaySummary daySummaryOT1 = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.OverTime1),
                item_results = OTLevel1,
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };

            DaySummary daySummaryOT2 = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.OverTime2),
                item_results = OTLevel2,
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };

            DaySummary daySummaryOT3 = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.OverTime3),
                item_results = OTLevel3,
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };

            result.list_daysummary.Add(daySummaryOT1);
            result.list_daysummary.Add(daySummaryOT2);
            result.list_daysummary.Add(daySummaryOT3);
            #endregion
            #region Break statistic summary
            // The break total sums the actual break minutes of every detail, not the rounded break
            // minutes that reduce rounded worked time.
            DaySummary daySummaryBreak = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = dayType,
                timetable = timetable,
                recordsFrom = recordsFrom == null ? currentDate.Date : recordsFrom.Value,
                recordsTo = recordsTo == null ? currentDate.Date.AddDays(1).AddSeconds(-1) : recordsTo.Value,
                statisticItem = basicData.GetStatisticItemByCode((int)StatisticItemEnum.Break),
                item_results = result.list_daydetails.Sum(itemd => itemd.breakRealMinutes),
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };

            result.list_daysummary.Add(daySummaryBreak);
            #endregion
            // Complete pairs are sorted by check-in to find the first arrival and the checkout of
            // the latest-starting pair.
            List<DayDetails> dayDetailsList = result.list_daydetails.FindAll(delegate(DayDetails itemtmp) { return itemtmp.checkin != null && itemtmp.checkout != null; });
            dayDetailsList.Sort(delegate(DayDetails a, DayDetails b) { if (a.checkin.Value > b.checkin.Value) return 1; else if (a.checkin.Value == b.checkin.Value) return 0; else return -1; });
            if (dayDetailsList.Count > 0)
            {
                // Notifications use the final summary values, after every grace, clearing and
                // absence rule. They are raised only when the value is above 0, so a day whose
                // lateness or early leaving was cleared raises none.
                DateTime? min = dayDetailsList[0].checkin;
                DateTime? max = dayDetailsList[dayDetailsList.Count - 1].checkout;

                // Late and early notifications carry the first check-in and the last checkout
                // across all paired details.
                if (min != null && daySummaryAbsence.item_results > 0)
                {
                    Notification.CreateEvent(currentEmployee, currentDate, timetable, min.Value, (double)daySummaryAbsence.item_results, 0);//late
                }
                if (max != null && daySummaryEarly.item_results > 0)
                {
                    Notification.CreateEvent(currentEmployee, currentDate, timetable, max.Value, (double)daySummaryEarly.item_results, 1);//early
                }
            }
            // The absent notification has no punch, so DateTime.MaxValue is passed as its time.
            DateTime dt = DateTime.MaxValue;
            if (daySummaryAttT.item_results > 0)
            {
                Notification.CreateEvent(currentEmployee, currentDate, timetable, dt, (double)daySummaryAttT.item_results, 2);//absent
            }
            #endregion
            #region Smart type handle and return result
            // Only smart scheduling passes the last used punch time on to the next day's
            // calculation. Every other mode resets it, so the next day's window falls back to its
            // own schedule.
            if (smartType)
            {
                preTime = smartShiftHelperResult.Last;
            }
            else
            {
                preTime = null;
            }
            #endregion

            // The filled result is returned here. preTime has already been set for the next day's
            // call.
            return result;
        }

        /// <summary>
        /// Returns the first smart-shift timetable that has punches in both its check-in window and
        /// its check-out window. Otherwise it returns the last eligible one, or null when there is
        /// none.
        /// </summary>
        private Timetable FindTimetableThroughPunches(List<Punches> punches, List<Timetable> timetables, DateTime currentDate)
        {
            if (timetables == null || timetables.Count == 0)
            {
                return null;
            }

            //shift through time
            Timetable returnTimetable = null;
            foreach (Timetable timetable in timetables)
            {
                // A candidate needs a saved id and the smart-shift mark. returnTimetable is
                // updated for every such candidate, so the fallback is the last one checked.
                if (timetable != null && timetable.id > 0 && timetable.timetable_info.usedForSmartShift)
                {
                    returnTimetable = timetable;

                    // Punch times are compared with the check-in and check-out bounds stored in
                    // timetable_info as they are, without combining them with currentDate.
                    List<Punches> checkin = punches.FindAll(delegate(Punches itempun)
                    {
                        return (
                            (timetable.timetable_info.timetable_checkin_begin <= itempun.punch_time)
                        &&
                            (itempun.punch_time <= timetable.timetable_info.timetable_checkin_end)
                        );
                    });

                    List<Punches> checkout = punches.FindAll(delegate(Punches itempun)
                    {
                        return (
                            (timetable.timetable_info.timetable_checkout_begin <= itempun.punch_time)
                        &&
                            (itempun.punch_time <= timetable.timetable_info.timetable_checkout_end)
                        );
                    });

                    if (checkin.Count > 0 && checkout.Count > 0)
                    {
                        // The first candidate with both a check-in punch and a check-out punch
                        // wins, so the list order decides between several matching timetables.
                        return timetable;
                    }
                }
            }

            return returnTimetable;
        }

        /// <summary>
        /// Adds break minutes to the detail and reports the lateness, early leaving and absence
        /// charged by over-long breaks. The out values are 0 unless a break exceeds its tolerance.
        /// Worked minutes are set only when the detail has both a check-in and a checkout.
        /// </summary>
        private void CalculateBreak(DayDetails dayDetails, out decimal late, out decimal early, out decimal absence, Dictionary<DateTime, DateTime?> dicBOI = null, Dictionary<DateTime, DateTime?> dicBIO = null)
        {
            decimal _absence = 0, _early = 0;
            decimal _late = 0;
            if (dayDetails.checkin != null && dayDetails.checkout != null)
            {
                // Flexible timetables get no break deduction. Their worked minutes are still set
                // below from the plain spans, less any break minutes already on the detail.
                if (!dayDetails.timetable.timetable_flexible)
                {
                    dayDetails.timetable.break_timetableList.ToList().ForEach(delegate(Break itemBre)
                    {
                        DateTime start, end, start2, end2, tempChecinTime, tempCheckoutTime;
                        // The scheduled start and end anchor each break. GetTime2 gives the window
                        // in which break punches are accepted. GetTime gives the scheduled break
                        // start and end, used for the inside-the-pair test and for automatic
                        // deduction.
                        dayDetails.timetable.GetTime(dayDetails.att_date.Date, out start, out end);

                        itemBre.GetTime2(start, end, out start2, out end2);
                        if (itemBre.GetTime(start, end, out tempChecinTime, out tempCheckoutTime))
                        {
                            // A break is counted only when the whole scheduled break lies inside
                            // this pair. A break cut off by the check-in or checkout is ignored.
                            if (dayDetails.checkin <= tempChecinTime && tempCheckoutTime <= dayDetails.checkout)
                            {
                                if (itemBre.break_autodeduct)
                                {
                                    // Automatic deduction ignores punches. The break always counts
                                    // its standard minutes, both as actual and as rounded minutes.
                                    dayDetails.breakDetailList.Add(new BreakDetails() { breakin = tempCheckoutTime, breakout = tempChecinTime, minutes = itemBre.break_deductminute, roundminutes = itemBre.break_deductminute });
                                    dayDetails.breakMinutes += itemBre.break_deductminute;
                                    dayDetails.breakRealMinutes += itemBre.break_deductminute;
                                }
                                else
                                {
                                    DateTime? breakOutTime = null;
                                    DateTime? breakInTime = null;
                                    if (dicBOI != null)
                                    {
                                        //locate authenticate info on attendance record
                                        foreach (KeyValuePair<DateTime, DateTime?> itPair1 in dicBOI)
                                        {
                                            // Break keys are stripped of seconds so they compare
                                            // with the detail's check-in and checkout, which were
                                            // stripped the same way. A break punch exactly at the
                                            // pair's check-in or checkout is not taken as a break
                                            // punch.
                                            DateTime? ci = TimeRounding.WithoutSeconds(itPair1.Key);
                                            DateTime? co = itPair1.Value == null ? (DateTime?)null : TimeRounding.WithoutSeconds(itPair1.Value.Value);
                                            KeyValuePair<DateTime, DateTime?> itPair = new KeyValuePair<DateTime, DateTime?>(ci.Value, co);

                                            // The break-out time is the earliest break-leave punch
                                            // inside both the pair and the break's punch window.
                                            if (dayDetails.checkin < itPair.Key && dayDetails.checkout > itPair.Key && start2 <= itPair.Key && itPair.Key <= end2)
                                            {
                                                // When several break-leave punches fall inside the
                                                // window, the earliest one is kept.
                                                breakOutTime = breakOutTime == null ? itPair.Key : breakOutTime.Value < itPair.Key ? breakOutTime.Value : itPair.Key;
                                            }
                                            if (itPair.Value != null && dayDetails.checkin < itPair.Value.Value && dayDetails.checkout > itPair.Value.Value && start2 <= itPair.Value.Value && itPair.Value.Value <= end2)
                                            {
                                                // The break-return time is the latest return inside
                                                // the pair and the break's window, taken from closed
                                                // entries or from unmatched returns.
                                                breakInTime = breakInTime == null ? itPair.Value.Value : breakInTime.Value > itPair.Value.Value ? breakInTime.Value : itPair.Value.Value;
                                            }
                                        }
                                    }
                                    if (dicBIO != null)
                                    {
                                        foreach (KeyValuePair<DateTime, DateTime?> itPair1 in dicBIO)
                                        {
                                            DateTime? ci = TimeRounding.WithoutSeconds(itPair1.Key);
                                            DateTime? co = itPair1.Value == null ? (DateTime?)null : TimeRounding.WithoutSeconds(itPair1.Value.Value);
                                            KeyValuePair<DateTime, DateTime?> itPair = new KeyValuePair<DateTime, DateTime?>(ci.Value, co);

                                            if (dayDetails.checkin < itPair.Key && dayDetails.checkout > itPair.Key && start2 <= itPair.Key && itPair.Key <= end2)
                                            {
                                                // Unmatched returns from dicBIO can only move the
                                                // return time later. They never set the break-out
                                                // time.
                                                breakInTime = breakInTime == null ? itPair.Key : breakInTime.Value < itPair.Key ? itPair.Key : breakInTime.Value;
                                            }
                                        }
                                    }

                                    if (breakOutTime != null || breakInTime != null)
                                    {
                                        BreakDetails breakDetail = new BreakDetails() { breakin = breakInTime, breakout = breakOutTime };
                                        // With both punches in order, the break lasts the time
                                        // between them. A return before the leave gives 0, and a
                                        // single punch counts as the standard deduction.
                                        int tempMinutes = (breakOutTime != null && breakInTime != null) ? (breakOutTime.Value <= breakInTime.Value ? (int)(breakInTime.Value - breakOutTime.Value).TotalMinutes : 0) : itemBre.break_deductminute;
                                        breakDetail.minutes = tempMinutes;
                                        breakDetail.roundminutes = breakDetail.minutes;
                                        // A short break either counts its actual minutes, when
                                        // break time is valid work time, or is padded up to the
                                        // standard deduction.
                                        if (breakDetail.minutes < itemBre.break_deductminute)
                                        {
                                            if (itemBre.break_ValidWorkTime)
                                            {
                                                breakDetail.roundminutes = breakDetail.minutes;
                                            }
                                            else
                                            {
                                                breakDetail.roundminutes = itemBre.break_deductminute;
                                            }
                                        }
                                        else if (breakDetail.minutes > itemBre.break_deductminute)
                                        {
                                            if (itemBre.break_overcount)
                                            {
                                                // Once the overrun exceeds the tolerance, the whole
                                                // overrun is charged, not only the part past the
                                                // tolerance. For example, a deduction of 60, a
                                                // tolerance of 10 and an actual break of 75 charge
                                                // 15 minutes to the chosen pay code.
                                                if ((breakDetail.minutes - itemBre.break_deductminute) > itemBre.break_overminutes)
                                                {
                                                    // The overrun is charged to absence, early or late
                                                    // according to the pay code. Any other code charges
                                                    // nothing, but the break still counts its actual
                                                    // minutes.
                                                    switch (itemBre.break_overcount_paycode)
                                                    {
                                                        case (int)StatisticItemEnum.Absence:
                                                            _absence += (breakDetail.minutes - itemBre.break_deductminute); break;
                                                        case (int)StatisticItemEnum.EarlyOut:
                                                            _early += (breakDetail.minutes - itemBre.break_deductminute); break;
                                                        case (int)StatisticItemEnum.LateCome:
                                                            _late += (breakDetail.minutes - itemBre.break_deductminute); break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        // Rounded break minutes later reduce rounded worked time,
                                        // and actual break minutes reduce raw worked time.
                                        dayDetails.breakDetailList.Add(breakDetail);
                                        dayDetails.breakMinutes += breakDetail.roundminutes;
                                        dayDetails.breakRealMinutes += breakDetail.minutes;
                                    }
                                    else
                                    {
                                        // A break with no punches at all deducts the full standard
                                        // minutes from rounded time, and 0 real minutes, unless
                                        // break time is valid work time.
                                        if (!itemBre.break_ValidWorkTime)
                                        {
                                            BreakDetails breakDetail = new BreakDetails() { breakin = breakInTime, breakout = breakOutTime };
                                            breakDetail.roundminutes = itemBre.break_deductminute;
                                            breakDetail.minutes = 0;
                                            dayDetails.breakDetailList.Add(breakDetail);
                                            dayDetails.breakMinutes += breakDetail.roundminutes;
                                            dayDetails.breakRealMinutes += breakDetail.minutes;
                                        }
                                    }
                                }
                            }
                        }
                    });
                }
                // Raw worked time loses the actual break minutes, while rounded worked time loses
                // the rounded break minutes.
                dayDetails.workedMinutes = (int)(dayDetails.checkout.Value - dayDetails.checkin.Value).TotalMinutes - dayDetails.breakRealMinutes;
                // For example, a pair of 08:00–17:00 with 50 actual and 60 rounded break minutes,
                // rounded to 09:00–17:00, gives 490 worked minutes and 420 rounded worked minutes.
                dayDetails.rworkedMinutes = (int)(dayDetails.roundout.Value - dayDetails.roundin.Value).TotalMinutes - dayDetails.breakMinutes;
            }
            // The out values are set on every path. A detail without both times gets 0 for all
            // three and keeps its minutes unchanged.
            late = _late;
            early = _early;
            absence = _absence;
        }

        /// <summary>
        /// Creates at most one automatic punch for a leave lying inside the scheduled span. A leave
        /// starting after the scheduled start gets a go-out punch at its start. Otherwise a leave
        /// ending before the scheduled end gets a check-in punch at its end. Flexible timetables,
        /// or a missing timetable, get none.
        /// </summary>
        private void ExceptionAutoPunch(ExceptionAssign exception, DateTime currentDate, Employee currentEmployee, List<Punches> punches)
        {
            // The leave must carry a timetable, either its own or the one borrowed from the day,
            // before any punch can be placed.
            if (exception.timetable == null || exception.timetable.timetable_flexible)
            {
                return;
            }

            DateTime std_ci, std_co;
            exception.timetable.GetTime(currentDate, out std_ci, out std_co);
            // For example, with a schedule of 09:00–18:00, leave from 14:00 to 18:00 gives a
            // check-out punch at 14:00, and leave from 09:00 to 11:00 gives a check-in punch at
            // 11:00. Leave from 10:00 to 11:00 gives only the check-out at 10:00. A leave reaching
            // outside the span, or covering all of it, gives none.
            if (std_ci <= exception.starttime && exception.endtime <= std_co)
            {
                object o1 = null;
                object o2 = null;
                // With work-state analysis, a check-out at the leave start closes the pair opened
                // by the morning arrival.
                if (std_ci < exception.starttime)
                {
                    // PunchesBLL.GetAndCreate hands a punch back through its out argument. Only a
                    // non-null result is added to the list below.
                    new PunchesBLL().GetAndCreate(new Punches()
                    {
                        employee = currentEmployee,
                        punch_time = exception.starttime,
                        operator_reason = "AutoPunchForLeave",
                        operator_time = DateTime.Now,
                        operators = "SystemAutoPunch",
                        workcode = 0,
                        workstate = (int)PunchStatus.CheckOut,
                        punch_type = "1"
                    }, out o1);
                }
                else if (exception.endtime < std_co)
                {
                    // A check-in at the leave end opens the pair that the later departure closes.
                    new PunchesBLL().GetAndCreate(new Punches()
                    {
                        employee = currentEmployee,
                        punch_time = exception.endtime,
                        operator_reason = "AutoPunchForLeave",
                        operator_time = DateTime.Now,
                        operators = "SystemAutoPunch",
                        workcode = 0,
                        workstate = (int)PunchStatus.CheckIn,
                        punch_type = "1"
                    }, out o2);
                }

                if (o1 != null)
                {
                    // The created punch is added to the caller's list unless a punch at the same
                    // time is already there. The list is shared with the day calculation, so the
                    // punch takes part in pairing.
                    if (punches.FindAll(delegate(Punches itemtemp1) { return (itemtemp1.punch_time) == ((o1 as Punches).punch_time); }).Count == 0)
                        punches.Add(o1 as Punches);
                }

                if (o2 != null)
                {
                    try
                    {
                        if (punches.FindAll(delegate(Punches itemtemp1) { return (itemtemp1.punch_time) == ((o2 as Punches).punch_time); }).Count == 0)
                            punches.Add(o2 as Punches);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached timetable by id. An unknown timetable is returned as given, with its
        /// break and flexible lists replaced by empty ones. The result is null when the timetable
        /// is null or the cache is empty.
        /// </summary>
        private Timetable GetTimetable(Dictionary<int, Timetable> dic, Timetable timetable)
        {
            // An empty cache returns null even for a non-null timetable, so callers treat the day
            // as having no timetable.
            if (timetable == null || dic.Count == 0)
            {
                return null;
            }

            if (dic.ContainsKey(timetable.id))
            {
                return dic[timetable.id];
            }

            // The fallback changes the passed object itself, so the caller's schedule keeps the
            // emptied lists. With empty lists the timetable is treated as having no breaks.
            timetable.break_timetableList = new List<Break>();
            timetable.flexibleTimetableList = new List<FlexibleTimetable>();

            return timetable;
        }

        /// <summary>
        /// Salary level tier values for overtime entitlement evaluation.
        /// </summary>
        internal class OTLevelEntity
        {
            /// <summary>
            /// These are the backing values of the three tier limits. They are compared with
            /// rounded worked minutes and start at 0.
            /// </summary>
            private decimal l1, l2, l3;

            /// <summary>
            /// Setting OTL1 never leaves the tiers out of order: a negative value becomes 0, and a
            /// value above OTL2 raises OTL2, which in turn can raise OTL3. For example, with all
            /// tiers at 0, setting OTL1 to 60 makes all three 60.
            /// </summary>
            public decimal OTL1
            {
                get { return l1; }
                set
                {
                    if (value < 0) value = 0;
                    l1 = value;
                    // Raising OTL2 through its setter can in turn raise OTL3. The nested check
                    // back against OTL1 finds equal values, so the chain stops there.
                    if (value > OTL2) OTL2 = value;
                }
            }

            /// <summary>
            /// Setting OTL2 pulls OTL1 down or pushes OTL3 up so that OTL1 &lt;= OTL2 &lt;= OTL3
            /// always holds. Because of this, the order of assignment matters when limits are
            /// unsorted: OTL1 = 600 followed by OTL2 = 480 leaves OTL1 at 480.
            /// </summary>
            public decimal OTL2
            {
                get { return l2; }
                set
                {
                    if (value < 0) value = 0;
                    l2 = value;
                    // Lowering OTL1 through its own setter goes no further, because the new OTL1
                    // equals OTL2.
                    if (value < OTL1) OTL1 = value;
                    if (value > OTL3) OTL3 = value;
                }
            }

            /// <summary>
            /// Setting OTL3 below OTL2 lowers OTL2, which can lower OTL1 in turn, keeping the tiers
            /// ordered.
            /// </summary>
            public decimal OTL3
            {
                get { return l3; }
                set
                {
                    if (value < 0) value = 0;
                    l3 = value;
                    // Lowering OTL2 here can then lower OTL1. The check from OTL2 back into OTL3
                    // does not fire, because OTL2 then equals OTL3.
                    if (value < OTL2) OTL2 = value;
                }
            }
        }
    }
}
