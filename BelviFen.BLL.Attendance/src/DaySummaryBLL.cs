/*
 * Reads, deletes and batch-saves daily attendance summary rows for a set of employees over a date
 * range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// 考勤日统计结果
    /// </summary>
    public class DaySummaryBLL
    {
        private DaySummaryDAL daySummaryDAL = new DaySummaryDAL();

        public List<DaySummary> GetDaySummarys(List<Employee> emps, DateTime start, DateTime end)
        {
            // Passes the employees' ids as one comma-separated string; an empty employee list
            // gives an empty string.
            return daySummaryDAL.GetDaySummaries(start, end, string.Join(",", emps.Select(e => e.id)));
        }

        /// <summary>
        /// 删除员工(id列表 "-1,1,2")在日期范围内的统计结果
        /// </summary>
        public int DeleteDaySummary(string empIds, DateTime start, DateTime end)
        {
            Hashtable ht = new Hashtable();
            ht.Add("startDate", start.Date);
            ht.Add("endDate", end.Date.AddDays(1).AddSeconds(-1));
            // Reuses DayDetailsBLL.SafeIds, so non-numeric ids are dropped and -1 keeps the IN
            // list valid; the end bound covers the whole last day.
            return daySummaryDAL.CreateSQLQuery("delete from att_day_summary where att_date>=:startDate and att_date<=:endDate and employee_id in (" + DayDetailsBLL.SafeIds(empIds) + ")", ht);
        }

        public bool BatchAddDaySummarry(List<DaySummary> daySummarys)
        {
            // Returns true for an empty list without touching the DAL.
            return daySummarys.Count == 0 || daySummaryDAL.BatchAddEntity(daySummarys.Cast<object>().ToList());
        }
    }
}
