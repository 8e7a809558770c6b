/*
 * Classifies a calendar date for attendance as a holiday, a weekend or a normal working day.
 * GetDayType checks holidays first, so a holiday that falls on a weekend day is reported as
 * Holiday. Only when no holiday matches does it look at the first pay class's weekend set. A
 * holiday spans hor_days days from its start, which is a fixed date, a yearly month and day, or a
 * rule naming a month, weekday and week of the month.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities.Attendance;
using BelviFen.Global.Core;

namespace BelviFen.UI.AttAlgorithm.Algorithm.Tools
{
    public class DayTypeHelper
    {
        public static DayTypeEnum GetDayType(List<Payclass> payclasses, List<HolidayDetails> holidays, DateTime currentDate, out HolidayDetails isHoliday)
        {
            DayTypeEnum type = DayTypeEnum.NormalWork;

            bool continueFlag = true;

            isHoliday = null;

            if (IsHoliday(holidays, currentDate, out isHoliday))
            {
                type = DayTypeEnum.Holiday;
                continueFlag = false;
            }
            if (!continueFlag)
            {
                return type;
            }
            if (IsWeekend(payclasses, currentDate))
            {
                type = DayTypeEnum.Weekend;
            }
            else
            {
                type = DayTypeEnum.NormalWork;
            }

            return type;
        }

        public static bool IsWeekend(List<Payclass> payclasses, DateTime currentDate)
        {
            bool weekends = false;

            // Only the first pay class is used, and an empty list means no day counts as a
            // weekend.
            Payclass pc = payclasses.FirstOrDefault();

            if (pc != null)
            {
                // WeekendSet is searched as text for the day number, where Sunday is 0 and
                // Saturday 6, so a set such as "0,6" marks Sunday and Saturday.
                if (pc.WeekendSet.IndexOf(((int)currentDate.DayOfWeek).ToString()) >= 0)
                {
                    weekends = true;
                }
            }
            return weekends;
        }

        private static bool IsHoliday(List<HolidayDetails> holidays, DateTime currentDate, out HolidayDetails isHoliday)
        {
            isHoliday = null;
            DateTime cycleDate;
            // The first matching record wins, and records of any other cycle type are skipped.
            foreach (HolidayDetails hor in holidays)
            {
                if (hor.hor_cycleType == Convert.ToInt32(HolidayCycleType.FixedDate))
                {
                    if (currentDate.Date < hor.hor_date.Value.Date)
                        continue;
                    // The range is inclusive. With hor_date on the 10th and hor_days 3, it matches
                    // the 10th, 11th and 12th.
                    if (currentDate.Date > hor.hor_date.Value.AddDays(hor.hor_days - 1))
                        continue;
                    
                    isHoliday = hor;
                    break;
                }
                else if (hor.hor_cycleType == Convert.ToInt32(HolidayCycleType.CycleYear))
                {
                    // The yearly date is built in the checked date's year. A 3-day span from 30
                    // Dec therefore matches 30 and 31 Dec, but not the 1 Jan after them.
                    cycleDate = new DateTime(currentDate.Year, hor.hor_month_cycleYear, hor.hor_day_cycleYear);
                    if (!(currentDate >= cycleDate && currentDate <= cycleDate.AddDays(hor.hor_days - 1)))
                        continue;

                    isHoliday = hor;
                    break;
                }
                else if (hor.hor_cycleType == Convert.ToInt32(HolidayCycleType.CycleDate))
                {
                    if (IsCycleDateHoliday(hor, currentDate))
                    {
                        isHoliday = hor;
                        break;
                    }
                }
            }
            return isHoliday != null;
        }

        private static bool IsCycleDateHoliday(HolidayDetails hor, DateTime date)
        {
            // To find a span that started on a rule day and still covers date, try each of the
            // hor_days days ending at date as a start. A start matches when its month, weekday and
            // week of the month equal the rule's.
            DateTime holidayCycleDate = date.AddDays(-hor.hor_days + 1);
            bool result = false;
            for (; holidayCycleDate <= date; holidayCycleDate = holidayCycleDate.AddDays(1))
            {
                if (hor.hor_month_cycleDate == holidayCycleDate.Month
                    && hor.hor_week_cycleDate == Convert.ToInt32(holidayCycleDate.DayOfWeek)
                    && hor.hor_weeks_cycleDate == DateTimeExtend.WeekOfMonth(holidayCycleDate))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
    }
}
