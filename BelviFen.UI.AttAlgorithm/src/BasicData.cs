/*
 * A settable bundle of reference data that is handed unchanged to each operation mode's
 * DoCalculate. It holds the company, the period, pay codes, workcodes, holidays, rules, pay
 * classes, exceptions, day types and timetables. No property is validated or filled in here, so
 * callers must set whatever the calculators read.
 */
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.Entities.Attendance;
using BelviFen.BLL.Attendance;
using BelviFen.BLL.HR;

namespace BelviFen.UI.AttAlgorithm
{
    public class BasicData
    {
        public Company company
        {
            get;
            set;
        }
        /// <summary>
        /// The operation modes read period.Start and period.End as the range to calculate; both
        /// must be set before a run or they throw.
        /// </summary>
        public DatePeriod period
        {
            get;
            set;
        }
        public List<StatisticItem> allPaycodes
        {
            get;
            set;
        }
        public List<BelviFen.Entities.Terminals.Workcode> allWorkcodes
        {
            get;
            set;
        }
        public List<HolidayDetails> holidays
        {
            get;
            set;
        }
        public List<AttendanceRule> attRules
        {
            get;
            set;
        }
        public List<Payclass> payclass
        {
            get;
            set;
        }
        public List<ExceptionAssign> Exceptions
        {
            get;
            set;
        }
        public Dictionary<string, DayType> dicDayTypes
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null when no pay codes are loaded or when none has the code. If codes repeat,
        /// List.Find returns the first match.
        /// </summary>
        public StatisticItem GetStatisticItemByCode(int code)
        {
            if (allPaycodes == null || allPaycodes.Count == 0)
            {
                return null;
            }
            return allPaycodes.Find(item =>
            {
                return item.item_code == code;
            });
        }

        public Dictionary<int, Timetable> dicTimetable
        {
            get;
            set;
        }
    }
}
