/*
 * Deletes and saves daily attendance detail rows together with their break rows, and cleans
 * comma-separated employee id lists before they are spliced into SQL. Deletion removes break rows
 * first through a subquery on the same date and employee filter, so the child rows go before their
 * parents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// 考勤日明细结果
    /// </summary>
    public class DayDetailsBLL
    {
        private DayDetailsDAL dayDetailsDAL = new DayDetailsDAL();

        /// <summary>
        /// 删除员工(id列表 "-1,1,2")在日期范围内的明细及其休息明细
        /// </summary>
        public int DeleteEmployeesDailyDetail(string empIds, DateTime start, DateTime end)
        {
            Hashtable ht = new Hashtable();
            ht.Add("startDate", start.Date);
            // The end bound is the last second of the end day, so an end of any time on day D
            // becomes D 23:59:59 and rows stamped anywhere on the last day are included.
            ht.Add("endDate", end.Date.AddDays(1).AddSeconds(-1));
            string where = " where att_date>=:startDate and att_date<=:endDate and employee_id in (" + SafeIds(empIds) + ")";
            // Runs before the parent delete, because the subquery can only find the detail ids
            // while those rows still exist.
            dayDetailsDAL.CreateSQLQuery("delete from att_break_details where daydetails_id in (select id from att_day_details" + where + ")", ht);
            return dayDetailsDAL.CreateSQLQuery("delete from att_day_details" + where, ht);
        }

        /// <summary>
        /// 保存明细; 休息明细随明细保存(指向所属明细)
        /// </summary>
        public bool BatchAddDayDetails(List<DayDetails> dayDetails)
        {
            // Sets each break's back-reference so the breaks are saved pointing at their detail; a
            // null break list is treated as empty.
            dayDetails.ForEach(d => (d.breakDetailList ?? new List<BreakDetails>()).ToList().ForEach(b => b.daydetails = d));
            // An empty batch returns true without calling the DAL.
            return dayDetails.Count == 0 || dayDetailsDAL.BatchAddEntity(dayDetails.Cast<object>().ToList());
        }

        /// <summary>
        /// 只保留能转换为整数的id
        /// </summary>
        internal static string SafeIds(string empIds)
        {
            // Seeding with -1 keeps the IN list non-empty; for " 3,x, 5" the result is "-1,3,5".
            List<string> ids = new List<string>() { "-1" };
            foreach (string part in (empIds ?? string.Empty).Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                {
                    ids.Add(id.ToString());
                }
            }
            return string.Join(",", ids);
        }
    }
}
