/*
 * Converts dates between the Gregorian calendar and two other calendars, and formats or parses
 * date strings. The calendar comes from GlobaVaribles.CalendType and the field order and separator
 * from GlobaVaribles.DateFormatStr. GetDateStr and GetDayStr convert a DateTime with
 * ChristianToIslamic (Arabia) or ChristianToHejri (Iran) and format it with FormatDatestr. GetDate
 * parses text with GetTimeOf and converts it back through IslamicToChristian or HejriToChris, or
 * builds a Gregorian date directly. The Islamic pair is integer arithmetic through IntPart, while
 * the Hejri pair looks up day-of-year bounds in the static tables, which both Hejri methods
 * overwrite in place depending on the year.
 */
using System;
using BelviFen.Global.Core;

namespace BelviFen.Global.Utilities
{
    public class CalendarTrans
    {
        /// <summary>
        /// hejrilen holds the ascending day-of-year bounds that ChristianToHejri walks, and
        /// ChristianToHejri rewrites its first two entries on every call. hejrimon gives the month
        /// for each index, with a thirteenth entry for days past the last bound.
        /// </summary>
        private static int[] hejrilen = { 20, 50, 79, 110, 141, 172, 203, 234, 265, 295, 325, 355 };
        private static int[] hejrimon = { 10, 11, 12, 01, 02, 03, 04, 05, 06, 07, 08, 09, 10 };
        /// <summary>
        /// Chrismon and Chrislen play the same roles for HejriToChris, which rewrites all twelve
        /// Chrislen entries on each call.
        /// </summary>
        private static int[] Chrismon = { 03, 04, 05, 06, 07, 08, 09, 10, 11, 12, 01, 02, 03 };
        private static int[] Chrislen = { 11, 41, 72, 102, 133, 164, 196, 225, 255, 286, 317, 345 };
        /// <summary>
        /// Month lengths that HejriToChris sums to turn a month and day into a day of year; it sets
        /// the last entry to 30 when the two-digit year is divisible by 4.
        /// </summary>
        private static int[] Chrismlen = { 31, 31, 31, 31, 31, 31, 30, 30, 30, 30, 30, 29 };
         
        /* 函数: int IntPart(aFloatNum: real);
		   功能: 获取浮点数的整数部分
		   用法: IntPart(12.56) = 12    /IntPart(12.46)=12
		   说明: 这个与C++中的 (int) 强制转换有点点差别 */
        public static long IntPart(double AFloatNum)
        {
            // Truncates toward zero after nudging the value 1e-7 away from zero, so a result a
            // hair below a whole number still counts as that number: 12.99999995 gives 13, 12.56
            // gives 12 and -12.56 gives -12.
            long vResult = 0;
            if (AFloatNum < -0.0000001)
            {
                vResult = Convert.ToInt64(Math.Ceiling(AFloatNum - 0.0000001));
            }
            else
            {
                vResult = Convert.ToInt64(Math.Floor(AFloatNum + 0.0000001));
            }
            return vResult;
        }


        /* 过程: GetTimeOf(aTimestr: string; aYear, aMonth, aDay: integer);
		   功能: 按日期格式返回日期字串的年月日值
		   用法: GetTimeOf('2000-12-13'...) -> y=2000..
		 */
        public static void GetTimeOf(string Timestr, out int aYear, out int aMonth, out int aDay)
        {
            // The separator follows DateFormatStr: '/' if the format has one after its first
            // character, else '.' under the same test, else '-'. The other separators in Timestr
            // are rewritten to it only in the '/' and '.' cases.
            string vDateFormatStr = GlobaVaribles.DateFormatStr;
            string sep = "-", v3Yststr, vtemp;
            int pos, vsystemyear, vsystemmonth, vsystemday;
            string valu1, valu2, valu3;
            aYear = 0; aMonth = 0; aDay = 0;
            valu1 = "0"; valu2 = "0"; valu3 = "0";
            vsystemyear = 0; vsystemmonth = 0; vsystemday = 0;


            if (Timestr.Length > 0)
            {
                if (vDateFormatStr.IndexOf("/") > 0)
                {
                    sep = "/";
                    Timestr = Timestr.Replace(".", "/"); Timestr = Timestr.Replace("-", "/");
                }
                else if (vDateFormatStr.IndexOf(".") > 0)
                {
                    sep = ".";
                    Timestr = Timestr.Replace("/", "."); Timestr = Timestr.Replace("-", ".");
                }
                // Three numeric fields are read in text order into vsystemyear, vsystemmonth and
                // vsystemday, whatever they mean. Convert.ToInt32 throws on a non-numeric field,
                // and a missing separator leaves the remaining fields at 0.
                pos = Timestr.IndexOf(sep);
                if (pos > 0)
                {
                    vtemp = Timestr.Substring(0, pos);
                    vtemp = vtemp.Trim();
                    if (vtemp.Length > 0)
                    {
                        valu1 = Convert.ToString(Convert.ToInt32(vtemp));
                        vsystemyear = Convert.ToInt32(valu1);
                    }
                }
                Timestr = Timestr.Substring(pos + 1);
                pos = Timestr.IndexOf(sep);
                if (pos > 0)
                {
                    vtemp = Timestr.Substring(0, pos);
                    vtemp = vtemp.Trim();
                    if (vtemp.Length > 0)
                    {
                        valu2 = Convert.ToString(Convert.ToInt32(vtemp));
                        vsystemmonth = Convert.ToInt32(valu2);
                    }

                    vtemp = Timestr.Substring(pos + 1); vtemp = vtemp.Trim();
                    if (vtemp.Length > 0)
                    {
                        valu3 = Convert.ToString(Convert.ToInt32(vtemp));
                        vsystemday = Convert.ToInt32(valu3);
                    }
                }
                // The format is reduced to a letter order such as "dmy", and each letter's
                // position picks the field that fills it. Example: with "dd/MM/yyyy" the order is
                // "dmy", so "13/12/2000" yields day 13, month 12 and year 2000.
                v3Yststr = vDateFormatStr.Replace("yyyy", "y");
                v3Yststr = v3Yststr.Replace("yy", "y");
                v3Yststr = v3Yststr.Replace("MM", "m");
                v3Yststr = v3Yststr.Replace("M", "m");
                v3Yststr = v3Yststr.Replace("dd", "d");
                v3Yststr = v3Yststr.Replace("d", "d");
                v3Yststr = v3Yststr.Replace("-", "");
                v3Yststr = v3Yststr.Replace("/", "");
                v3Yststr = v3Yststr.Replace(".", "");
                pos = v3Yststr.IndexOf("y");
                int posm = v3Yststr.IndexOf("m");
                int posd = v3Yststr.IndexOf("d");
                // A letter absent from the format leaves that output at 0, which the calling
                // methods treat as a failed parse.
                switch (pos)
                {
                    case 0:
                        aYear = vsystemyear; break;
                    case 1:
                        aYear = vsystemmonth; break;
                    case 2:
                        aYear = vsystemday; break;
                }
                switch (posm)
                {
                    case 0:
                        aMonth = vsystemyear; break;
                    case 1:
                        aMonth = vsystemmonth; break;
                    case 2:
                        aMonth = vsystemday; break;
                }
                switch (posd)
                {
                    case 0:
                        aDay = vsystemyear; break;
                    case 1:
                        aDay = vsystemmonth; break;
                    case 2:
                        aDay = vsystemday; break;
                }
            }
        }



        /* 函数: FormatDatestr(aYear,aMonth,aDay:integer):string;
		   功能: 生成按日期格式格式的日期字符串
		   用法: FormatDatestr(2000,12,13) -> '2000-12-13' (日期格式为 yyyy-mm-dd) */
        public static string FormatDatestr(int aYear, int aMonth, int aDay, string dateFormatString = null)
        {
            // Zero-padded numbers are put into the format: the year keeps its last four digits,
            // also for "yy", and the month and day their last two. Example: (2000, 3, 5) with
            // "yyyy-MM-dd" gives "2000-03-05".
            string dateFormat = string.IsNullOrWhiteSpace(dateFormatString) ? GlobaVaribles.DateFormatStr : dateFormatString;
            string vDateFormatStr = dateFormat;
            string str33 = "0000" + aYear.ToString();
            str33 = str33.Substring(str33.Length - 4);
            vDateFormatStr = vDateFormatStr.Replace("yyyy", str33);
            vDateFormatStr = vDateFormatStr.Replace("yy", str33);


            string str34 = "00" + aMonth.ToString();
            str34 = str34.Substring(str34.Length - 2);
            // "MM" is replaced first, so the single "M" only matches formats that use one letter;
            // the same holds for "dd" and then "d".
            vDateFormatStr = vDateFormatStr.Replace("MM", str34);
            vDateFormatStr = vDateFormatStr.Replace("M", str34);

            string str35 = "00" + aDay.ToString();
            str35 = str35.Substring(str35.Length - 2);
            vDateFormatStr = vDateFormatStr.Replace("dd", str35);
            vDateFormatStr = vDateFormatStr.Replace("d", str35);
            return vDateFormatStr;
        }


        public static void ChristianToIslamic(int AYear, int AMonth, int ADay, out int aYear, out int aMonth, out int aDay)
        {
            long vNowLongValu, vNowLongValu1, vNowLongValu2, ai64JulDate;
            // Dates after 1582-10-14 take the first formula and earlier ones the second; both
            // yield one integer day count, ai64JulDate.
            if (AYear > 1582 || (AYear == 1582 && AMonth > 10) || (AYear == 1582 && AMonth == 10 && ADay > 14))
            {
                ai64JulDate = IntPart((1461 * (AYear + 4800 + IntPart((AMonth - 14) / 12))) / 4) + IntPart((367 * (AMonth - 2 - 12 * IntPart((AMonth - 14) / 12))) / 12) -
                IntPart(3 * IntPart((AYear + 4900 + IntPart((AMonth - 14) / 12)) / 100) / 4) + ADay - 32075;
            }
            else
            {
                ai64JulDate = 367 * AYear - IntPart((7 * (AYear + 5001 + IntPart((AMonth - 9) / 7))) / 4) + IntPart((275 * AMonth) / 9) + ADay + 1729777;
            }
            // The shifted count is split into vNowLongValu1 whole blocks of 10631 days and a
            // remainder. The remainder gives vNowLongValu2 and a day position, and that position
            // gives the month and the day. The year is 30 per block plus vNowLongValu2, minus 30.
            vNowLongValu = ai64JulDate - 1948440 + 10632;
            vNowLongValu1 = IntPart((vNowLongValu - 1) / 10631);
            vNowLongValu = vNowLongValu - 10631 * vNowLongValu1 + 354;
            vNowLongValu2 = (IntPart((10985 - vNowLongValu) / 5316)) * (IntPart((50 * vNowLongValu) / 17719)) + (IntPart(vNowLongValu / 5670)) * (IntPart((43 * vNowLongValu) / 15238));
            vNowLongValu = vNowLongValu - (IntPart((30 - vNowLongValu2) / 15)) * (IntPart((17719 * vNowLongValu2) / 50)) - (IntPart(vNowLongValu2 / 16)) * (IntPart((15238 * vNowLongValu2) / 43)) + 29;
            aMonth = Convert.ToInt32(IntPart((24 * vNowLongValu) / 709));
            aDay = Convert.ToInt32(vNowLongValu - IntPart(709 * aMonth / 24));
            aYear = Convert.ToInt32(30 * vNowLongValu1 + vNowLongValu2 - 30);
        }


        public static bool IslamicToChristian(string ADatestr, out DateTime NewDate)
        {
            long z, wjd, depoch, cycle, cyear, vNowLongValu2;
            int ayear, amonth, aday;
            int gd, gm, gy;
            // The string is parsed with the active DateFormatStr; any field left at 0 returns
            // false with DateTime.Now.
            GetTimeOf(ADatestr, out ayear, out amonth, out aday);
            if (ayear == 0 || amonth == 0 || aday == 0)
            {
                NewDate = DateTime.Now;
                return false;
            }
            z = IntPart((11 * (ayear) + 3) / 30) + 354 * (ayear) + 30 * amonth - IntPart((amonth - 1) / 2) + aday + 1948440 - 385;
            // z is an integer day count; counts above 2299160 are turned into year, month and day
            // by the first branch and lower ones by the second.
            if (z > 2299160)
            {
                wjd = z + 68569;
                vNowLongValu2 = IntPart((4 * wjd) / 146097);
                wjd = wjd - IntPart((146097 * vNowLongValu2 + 3) / 4);
                depoch = IntPart((4000 * (wjd + 1)) / 1461001);
                wjd = wjd - IntPart((1461 * depoch) / 4) + 31;
                cycle = IntPart((80 * wjd) / 2447);
                gd = Convert.ToInt32(wjd - IntPart((2447 * cycle) / 80));
                wjd = IntPart(cycle / 11);
                gm = Convert.ToInt32(cycle + 2 - 12 * wjd);
                gy = Convert.ToInt32(100 * (vNowLongValu2 - 49) + depoch + wjd);
            }
            else
            {
                cycle = z + 1402;
                cyear = IntPart((cycle - 1) / 1461);
                wjd = cycle - 1461 * cyear;
                vNowLongValu2 = IntPart((wjd - 1) / 365) - IntPart(wjd / 1461);
                depoch = wjd - 365 * vNowLongValu2 + 30;
                cycle = IntPart((80 * depoch) / 2447);
                gd = Convert.ToInt32(depoch - IntPart((2447 * cycle) / 80));
                depoch = IntPart(cycle / 11);
                gm = Convert.ToInt32(cycle + 2 - 12 * depoch);
                gy = Convert.ToInt32(4 * cyear + vNowLongValu2 + depoch - 4716);
            }

            // If the computed parts do not form a valid date the result becomes DateTime.Now, but
            // the method still returns true; only the parse check above reports failure.
            try
            {
                NewDate = new DateTime(gy, gm, gd);
            }
            catch
            {
                NewDate = DateTime.Now;
            }
            return true;
        }


        public static void ChristianToHejri(int AYear, int AMonth, int ADay, out int aYear, out int aMonth, out int aDay)
        {
            int hejrid = 0, hejrim = 0, hejriy = 0, daycount = 0, MonCount;
            bool leap = false;
            DateTime aDate;

            // The DateTime constructor throws on an impossible date before any table is touched.
            aDate = new DateTime(AYear, AMonth, ADay);

            // When Year−1 is divisible by 4, the first two bounds move one day earlier; otherwise
            // they are reset, so each call depends only on its own year.
            if ((aDate.Year - 1) % 4 == 0)
            {
                leap = true;
            }
            if (leap)
            {
                hejrilen[0] = 19;
                hejrilen[1] = 49;
            }
            else
            {
                hejrilen[0] = 20;
                hejrilen[1] = 50;
            }

            // The walk stops at the first bound not below the day of year, and a day past the last
            // bound stops at index 12. Example: 25 March 2023 (2022 is not divisible by 4) is day
            // 84; it passes 20, 50 and 79 and stops at index 3, giving month 1, day 84−79=5 and
            // year 2023−621=1402.
            daycount = aDate.DayOfYear;
            MonCount = 0;
            while (daycount > hejrilen[MonCount])
            {
                MonCount++;
                if (MonCount > 11)
                {
                    break;
                }
            }

            hejrim = hejrimon[MonCount];
            if (MonCount > 0)
            {
                hejrid = daycount - hejrilen[MonCount - 1];
            }
            else
            {
                // Days before the first bound are counted on from 30 − hejrilen[0].
                hejrid = daycount + (30 - hejrilen[0]);
            }

            // Indexes 0 to 2 still carry the earlier year number, hence 622 instead of 621.
            if (MonCount <= 2)
            {
                hejriy = aDate.Year - 622;
            }
            else
            {
                hejriy = aDate.Year - 621;
            }

            aYear = hejriy;
            aMonth = hejrim;
            aDay = hejrid;
        }


        public static bool HejriToChris(string hejritm, out DateTime NewDate)
        {
            int i, hejrid = 0, hejrim = 0, MonCount = 0, daycount = 0;
            int aYear, amonth, aday;

            // The string is parsed with the active DateFormatStr; any field left at 0 returns
            // false with DateTime.Now.
            GetTimeOf(hejritm, out aYear, out amonth, out aday);
            if (aYear == 0 || amonth == 0 || aday == 0)
            {
                NewDate = DateTime.Now;
                return false;
            }
            // Only the last two digits choose the tables and drive the arithmetic; the century is
            // added back when the date is built.
            int century = aYear - aYear % 100;
            aYear = aYear % 100;

            if (aYear % 4 == 0)
            {
                Chrismlen[Chrismlen.Length - 1] = 30;
            }

            if ((aYear + 1) % 4 == 0)
            {
                Chrislen[0] = 12;
                Chrislen[1] = 42;
                Chrislen[2] = 73;
                Chrislen[3] = 103;
                Chrislen[4] = 134;
                Chrislen[5] = 165;
                Chrislen[6] = 195;
                Chrislen[7] = 226;
                Chrislen[8] = 256;
                Chrislen[9] = 287;
                Chrislen[10] = 318;
                Chrislen[11] = 346;
            }
            else
            {
                Chrislen[0] = 11;
                Chrislen[1] = 41;
                Chrislen[2] = 72;
                Chrislen[3] = 102;
                Chrislen[4] = 133;
                Chrislen[5] = 164;
                Chrislen[6] = 194;
                Chrislen[7] = 225;
                Chrislen[8] = 255;
                Chrislen[9] = 286;
                Chrislen[10] = 317;
                Chrislen[11] = 345;
            }

            // In month 12 of a year where (aYear+1) is divisible by 4 the day may exceed the
            // stored length by one. A larger day skips the lookup and returns a DateTime built
            // straight from the two-digit year, the month and the day.
            if ((aYear + 1) % 4 == 0 && amonth == 12)
            {
                if (aday > (Chrismlen[Chrismlen.Length - 1] + 1))
                {
                    NewDate = new DateTime(aYear, amonth, aday);
                    return true;
                }
            }
            else
            {
                if (aday > Chrismlen[amonth - 1])
                {
                    NewDate = new DateTime(aYear, amonth, aday);
                    return true;
                }
            }

            // The lengths of the months before amonth are summed and aday added to give a day of
            // year, which is then looked up in Chrislen the way ChristianToHejri uses hejrilen.
            for (i = 0; i < amonth - 1; i++)
            {
                daycount += Chrismlen[i];
            }
            daycount += aday;

            MonCount = 0;
            while (daycount > Chrislen[MonCount])
            {
                MonCount++;
                if (MonCount > 11)
                {
                    break;
                }
            }

            hejrim = Chrismon[MonCount];
            if (MonCount > 0)
            {
                hejrid = daycount - Chrislen[MonCount - 1];
            }
            else
            {
                hejrid = daycount + (31 - Chrislen[0]);
            }

            // Example: "1402-01-05" with "yyyy-MM-dd" gives century 1400, year 2 and day count 5,
            // which stays at index 0. That gives month 3, day 5+(31−11)=25 and year 2+21=23, so
            // the result is 1400+600+23, i.e. 25 March 2023.
            if (MonCount <= 9)
            {
                aYear = aYear + 21;
            }
            else
            {
                aYear = aYear + 22;
            }

            // Crossing 100 wraps the two-digit year and carries into the century.
            if (aYear >= 100)
            {
                aYear = aYear - 100;
                century = century + 100;
            }

            NewDate = new DateTime(aYear + (century >= 1000 ? century + 600 : 2000), hejrim, hejrid);
            return true;
        }


        public static string GetDateStr(DateTime ADate, string dateFormatString = null)
        {
            // The locals start as the Gregorian parts. They are used unchanged for other calendar
            // types and are formatted as they stand if a conversion throws, since the catch
            // swallows the exception.
            int aYear = ADate.Year;
            int aMonth = ADate.Month;
            int aDay = ADate.Day;
            try
            {
                if (GlobaVaribles.CalendType == CalendarType.Arabia)
                {
                    ChristianToIslamic(ADate.Year, ADate.Month, ADate.Day, out aYear, out aMonth, out aDay);
                }
                else if (GlobaVaribles.CalendType == CalendarType.Iran)
                {
                    ChristianToHejri(ADate.Year, ADate.Month, ADate.Day, out aYear, out aMonth, out aDay);
                }
            }
            catch { }
            return (FormatDatestr(aYear, aMonth, aDay, dateFormatString));
        }

        public static string GetDayStr(DateTime ADate)
        {
            // Same conversion as GetDateStr, but only the day number is returned, without padding,
            // e.g. "5".
            int aYear = ADate.Year;
            int aMonth = ADate.Month;
            int aDay = ADate.Day;
            try
            {
                if (GlobaVaribles.CalendType == CalendarType.Arabia)
                {
                    ChristianToIslamic(ADate.Year, ADate.Month, ADate.Day, out aYear, out aMonth, out aDay);
                }
                else if (GlobaVaribles.CalendType == CalendarType.Iran)
                {
                    ChristianToHejri(ADate.Year, ADate.Month, ADate.Day, out aYear, out aMonth, out aDay);
                }
            }
            catch { }
            return aDay.ToString();
        }


        public static bool GetDate(string Datestr, out DateTime NewDate)
        {
            int ayear, amonth, aday;
            bool ResultBl = false;
            // Only the empty string is caught here. A null string reaches GetTimeOf, throws there,
            // and ends in the catch with DateTime.Now and false.
            if (Datestr == string.Empty)
            {
                NewDate = DateTime.Now;

                return ResultBl;
            }
            try
            {
                if (GlobaVaribles.CalendType == CalendarType.Arabia)
                {
                    ResultBl = IslamicToChristian(Datestr, out NewDate);
                }
                else if (GlobaVaribles.CalendType == CalendarType.Iran)
                {
                    ResultBl = HejriToChris(Datestr, out NewDate);
                }
                else
                {
                    // For other calendar types the parsed fields go straight into DateTime, so a
                    // zero or out-of-range field throws and is reported as false.
                    GetTimeOf(Datestr, out ayear, out amonth, out aday);
                    NewDate = new DateTime(ayear, amonth, aday);
                    ResultBl= true;
                }
            }
            catch
            {
                NewDate = DateTime.Now;
                ResultBl = false;
            }
            return ResultBl;
        }// end of function GetDate
    }
}
