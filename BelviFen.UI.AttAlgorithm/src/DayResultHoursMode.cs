/*
 * Builds one employee's hourly/daily-mode attendance for a single date. It clips the punches to a
 * 24-hour window starting at the rule's day-change time, then pairs them into check-in/check-out
 * intervals. Pairing uses one of three strategies: punch workstate codes, first and last punch
 * only, or sequential pairing with a minimum gap. Each pair becomes a DayDetails row, and out
 * punches with no preceding in become rows with a null checkin. The worked minutes are then
 * totalled into two DaySummary rows under statistic codes 2 and 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;

namespace BelviFen.UI.AttAlgorithm
{
    /// <summary>
    /// 计时计日计算数据
    /// </summary>
    public class DayResultHoursMode
    {
        /// <summary>
        /// 一天的数据
        /// </summary>
        public DayResult Calculate(BasicData basicData, Employee currentEmployee, DateTime currentDate, List<Punches> punches)
        {
            DayResult ret = new DayResult();

            #region 数据验证
            // A null employee or a non-positive id returns a DayResult whose two lists are still
            // empty.
            if (currentEmployee == null || currentEmployee.id <= 0)
            {
                return ret;
            }
            Payclass pc = null;
            if (basicData.payclass.Count > 0)
            {
                pc = basicData.payclass[0]; //取第一个，在UI处已经控制
            }
            else
            {
                pc = Payclass.InitDefaultPayclass();
            }

            // 考勤规则（默认0点交换日期）
            AttendanceRule attr = null;
            // Only the first attendance rule is used; a default rule is created when none exist.
            if (basicData.attRules.Count > 0)
            {
                attr = basicData.attRules[0]; //取第一个，在UI处已经控制
            }
            else
            {
                attr = AttendanceRule.InitDefaultAttendanceRule();
            }
            //计时日时间规则
            if (attr.hourlyModeInfo == null)
            {
                attr.hourlyModeInfo = HourlyModeInfo.InitDefaultHourlyModeInfo();
            }
            #endregion

            #region 得到需要计算的打卡记录
            // Example: with hourlyDayChangeAt at 06:00, the window runs from 06:00 on currentDate
            // to 05:59:59 the next day, and both ends are inclusive.
            DateTime recordsFrom = currentDate.Date.Add(attr.hourlyModeInfo.hourlyDayChangeAt.TimeOfDay);
            DateTime recordsTo = recordsFrom.AddDays(1).AddSeconds(-1);

            List<Punches> timePunches = new List<Punches>();
            timePunches = punches.FindAll(itemPun => recordsFrom <= itemPun.punch_time && itemPun.punch_time <= recordsTo);
            //考勤时间升序排序
            Dictionary<DateTime, DateTime?> p = new Dictionary<DateTime, DateTime?>();//已配对下班的上班打卡记录
            Dictionary<DateTime, DateTime?> um = new Dictionary<DateTime, DateTime?>();//未配对下班记录的打卡记录
            // All three pairing strategies below rely on this ascending order to read punches
            // chronologically.
            timePunches = timePunches.OrderBy(items => items.punch_time).ToList();
            if (attr.hourlyModeInfo.hourlyActiveAttStatus)
            {
                #region 启用考勤状态
                // dLastIn is the in punch that later out punches attach to. It is never cleared,
                // only replaced.
                DateTime? dLastIn = null;
                foreach (Punches itemt in timePunches)
                {
                    switch (itemt.workstate)
                    {
                        // Workstates 1, 2 and 5 count as outs. An out after an in sets or
                        // overwrites that in's checkout, so the latest out before the in is
                        // replaced wins. An out with no in yet goes to um.
                        case 1:
                        case 2:
                        case 5:
                            if (dLastIn.HasValue)
                            {
                                if (!p.ContainsKey(dLastIn.Value))
                                {
                                    p.Add(dLastIn.Value, itemt.punch_time);
                                }
                                else
                                {
                                    p[dLastIn.Value] = itemt.punch_time;
                                }
                            }
                            else
                            {
                                if (!um.ContainsKey(itemt.punch_time))
                                {
                                    um.Add(itemt.punch_time, null);
                                }
                            }
                            continue;
                        case 0:
                        case 3:
                        case 4:
                        // Workstates 0, 3, 4 and any other value count as ins.
                        default:
                            if (!dLastIn.HasValue)
                            {
                                dLastIn = itemt.punch_time;
                                continue;
                            }
                            else
                            {
                                // A new in replaces dLastIn only once the current one has an out
                                // and first-in-last-out is off. Example: in 08:00, in 08:05, out
                                // 12:00, in 13:00, out 17:00 gives 08:00–12:00 and 13:00–17:00;
                                // with first-in-last-out on it gives 08:00–17:00.
                                if (p.ContainsKey(dLastIn.Value) && !attr.hourlyModeInfo.hourlyFirstInLastOut)
                                {
                                    dLastIn = itemt.punch_time;
                                }
                                continue;
                            }
                    }
                }
                // The last in is kept as an open pair with a null checkout when no out followed
                // it.
                if (dLastIn.HasValue)
                {
                    if (!p.ContainsKey(dLastIn.Value))
                    {
                        p.Add(dLastIn.Value, null);
                    }
                }
                #endregion
            }
            else
            {
                if (attr.hourlyModeInfo.hourlyFirstInLastOut)
                {
                    #region 最早和最后
                    // A single punch still yields one pair, with a null checkout.
                    if (timePunches.Count > 0)
                    {
                        if (!p.ContainsKey(timePunches[0].punch_time))
                        {
                            p.Add(timePunches[0].punch_time, null);
                        }
                    }
                    // Earliest and latest punches form one pair only when the span reaches
                    // hourlyMinimumTime. For example, with a minimum of 30, punches at 08:00 and
                    // 08:20 leave 08:00 with no checkout.
                    if (timePunches.Count > 1)
                    {
                        TimeSpan ts = timePunches[timePunches.Count - 1].punch_time - timePunches[0].punch_time;
                        if (ts.TotalMinutes >= attr.hourlyModeInfo.hourlyMinimumTime)
                        {
                            if (p.ContainsKey(timePunches[0].punch_time))
                            {
                                p[timePunches[0].punch_time] = timePunches[timePunches.Count - 1].punch_time;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 计时计日计算-不启用考勤状态
                    // Sequential pairing: with a minimum of 30, punches at 08:00, 08:10 and 09:00
                    // give 08:00–09:00. The 08:10 punch is skipped because it is too close to the
                    // open punch.
                    DateTime? dtLast = null;
                    foreach (Punches itemt in timePunches)
                    {
                        if (!dtLast.HasValue)
                        {
                            dtLast = itemt.punch_time;
                        }
                        else
                        {
                            TimeSpan ts = itemt.punch_time - dtLast.Value;
                            //判断是否存在最小计算时间；如果存在就计算
                            if (ts.TotalMinutes >= attr.hourlyModeInfo.hourlyMinimumTime)
                            {
                                if (!p.ContainsKey(dtLast.Value))
                                {
                                    p.Add(dtLast.Value, itemt.punch_time);
                                }
                                // Resetting dtLast lets the next punch open a fresh pair.
                                dtLast = null;//设置为null重新获取
                            }
                        }
                    }
                    // A leftover open punch becomes a pair with a null checkout.
                    if (dtLast.HasValue)
                    {
                        if (!p.ContainsKey(dtLast.Value))
                        {
                            p.Add(dtLast.Value, null);
                        }
                    }
                    #endregion
                }
            }
            #endregion

            DayDetails itemDayDetail;
            ret.list_daydetails = new List<DayDetails>();

            #region 已配对考勤
            foreach (KeyValuePair<DateTime, DateTime?> itPair
                in p)
            {
                // The workcode comes from the punch at the checkin time, using the first match if
                // several punches share that time; it is 0 when none match.
                Punches punEnroll = timePunches.Find(itemr => itemr.punch_time == itPair.Key);
                itemDayDetail = new DayDetails()
                {
                    employee = currentEmployee,
                    att_date = currentDate.Date,
                    timetable = null,
                    checkin = itPair.Key,
                    checkout = itPair.Value,
                    roundin = itPair.Key,
                    roundout = itPair.Value,
                    breakMinutes = 0,
                    workedMinutes = 0,
                    rworkedMinutes = 0,
                    wc = punEnroll == null ? 0 : punEnroll.workcode
                };
                //时长计算
                if (itemDayDetail.checkin != null && itemDayDetail.checkout != null)
                {
                    // The cast truncates: 08:00 to 09:30:45 is 90.75 minutes and stores 90.
                    // Because roundin and roundout copy checkin and checkout, rworkedMinutes
                    // equals workedMinutes here.
                    itemDayDetail.workedMinutes = (int)(itemDayDetail.checkout.Value - itemDayDetail.checkin.Value).TotalMinutes;
                    itemDayDetail.rworkedMinutes = (int)(itemDayDetail.roundout.Value - itemDayDetail.roundin.Value).TotalMinutes;
                }
                ret.list_daydetails.Add(itemDayDetail);
            }
            #endregion

            #region 未配对考勤
            // Out punches with no preceding in keep their time in checkout with a null checkin and
            // zero worked minutes.
            foreach (KeyValuePair<DateTime, DateTime?> itPair in um)
            {
                itemDayDetail = new DayDetails()
                {
                    employee = currentEmployee,
                    att_date = currentDate.Date,
                    timetable = null,
                    checkin = itPair.Value,
                    checkout = itPair.Key,
                    breakMinutes = 0,
                    workedMinutes = 0,
                    wc = 0
                };
                ret.list_daydetails.Add(itemDayDetail);
            }
            #endregion

            #region 没有打卡时添加空记录
            // A placeholder row is added when nothing was paired, so every processed day still
            // produces a detail row.
            if (ret.list_daydetails.Count == 0)
            {
                ret.list_daydetails.Add(new DayDetails()
                {
                    employee = currentEmployee,
                    att_date = currentDate.Date,
                    timetable = null,
                    checkin = null,
                    checkout = null,
                    breakDetailList = null,
                    breakMinutes = 0,
                    workedMinutes = 0,
                    wc = 0
                });
            }
            #endregion

            ret.list_daysummary = new List<DaySummary>();

            // The dicDayTypes indexer throws KeyNotFoundException if no day type has code "3".
            // Statistic item 2 totals the workedMinutes of all detail rows.
            DaySummary itemdaySummary = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = basicData.dicDayTypes["3"],
                timetable = null,
                recordsFrom = recordsFrom,
                recordsTo = recordsTo,
                statisticItem = basicData.GetStatisticItemByCode(2),
                item_results = ret.list_daydetails.Sum(itemd => itemd.workedMinutes),
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty,
            };
            ret.list_daysummary.Add(itemdaySummary);

            // Statistic item 3 totals rworkedMinutes; for paired rows this matches item 2 because
            // the round fields are the raw times.
            itemdaySummary = new DaySummary()
            {
                employee = currentEmployee,
                att_date = currentDate,
                daytype = basicData.dicDayTypes["3"],
                timetable = null,
                recordsFrom = recordsFrom,
                recordsTo = recordsTo,
                statisticItem = basicData.GetStatisticItemByCode(3),
                item_results = ret.list_daydetails.Sum(itemd => itemd.rworkedMinutes),
                cuser1 = string.Empty,
                cuser2 = string.Empty,
                cuser3 = string.Empty,
                iuser1 = 0,
                iuser2 = 0,
                iuser3 = 0,
                remark = string.Empty
            };
            ret.list_daysummary.Add(itemdaySummary);

            return ret;
        }
    }
}
