/*
 * Week helpers over a culture's calendar. GetWeekOfYear numbers weeks so that week 1 starts on 1
 * January and later weeks start on Sunday. GetFirstEndDayOfWeek adds weekNumber − 1 weeks to 1
 * January, then steps back to the culture's own first day of the week, and returns that day and
 * the day six days later.
 */
using System;
using System.Globalization;

public class PeriodHelper
{
    public static int GetWeekOfYear(DateTime dt, CultureInfo culture)
    {
        Calendar calendar = culture.Calendar;
        CalendarWeekRule rule = CalendarWeekRule.FirstDay;
        DayOfWeek firstDayOfWeek = DayOfWeek.Sunday;
        return calendar.GetWeekOfYear(dt, rule, firstDayOfWeek);
    }

    public static Tuple<DateTime, DateTime> GetFirstEndDayOfWeek(int year, int weekNumber, CultureInfo culture)
    {
        Calendar calendar = culture.Calendar;
        DateTime firstOfYear = new DateTime(year, 1, 1, calendar);
        DateTime targetDay = calendar.AddWeeks(firstOfYear, weekNumber - 1);

        DayOfWeek firstDayOfWeek = culture.DateTimeFormat.FirstDayOfWeek;
        while (targetDay.DayOfWeek != firstDayOfWeek)
            targetDay = targetDay.AddDays(-1);

        return Tuple.Create(targetDay, targetDay.AddDays(6));
    }
}
