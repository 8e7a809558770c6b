/*
 * Replaces stored attendance results for a set of employees over a date range. Existing day
 * details and summaries are deleted in batches of up to 2000 employee ids. The new lists are then
 * inserted in bulk, and the static OnSaveCalculateResult event fires. The lock is held per
 * instance, so it serializes calls on one instance but not across instances.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.Entities.Attendance;
using BelviFen.BLL.Attendance;
using BelviFen.BLL.HR;

namespace BelviFen.UI.AttAlgorithm
{
    public class TSaveCalculateResult
    {
        public delegate void SaveCalculateResultEvent(List<Employee> emps, DateTime start, DateTime end);
        /// <summary>
        /// A static event, so its subscribers hear from every instance of this class.
        /// </summary>
        public static event SaveCalculateResultEvent OnSaveCalculateResult;

        public TSaveCalculateResult()
        {
        }

        /// <summary>
        /// Stores the lists given; nothing is copied or checked.
        /// </summary>
        public TSaveCalculateResult(List<DayDetails> dayDetails, List<DaySummary> daySummarys, List<Employee> emps, DateTime start, DateTime end)
        {
            this.dayDetails = dayDetails;
            this.daySummarys = daySummarys;
            this.employees = emps;
            this.dtstart = start;
            this.dtend = end;
        }
        private List<Employee> employees = new List<Employee>();
        private DateTime dtstart, dtend;
        private List<DayDetails> dayDetails = new List<DayDetails>();
        private List<DaySummary> daySummarys = new List<DaySummary>();
        /// <summary>
        /// Per-instance lock object used by saveResultIntoDB.
        /// </summary>
        private object sync = new Object();
        public void saveResultIntoDB()
        {
            lock (sync)
            {
                DayDetailsBLL dailydetailbll = new DayDetailsBLL();
                DaySummaryBLL daysummarybll = new DaySummaryBLL();
                // 4500 employees give count 2 and remain 500, which makes two deletes of 2000 ids
                // and one of 500.
                int eachbatch = 2000;
                int count = employees.Count / eachbatch;
                int remain = employees.Count % eachbatch;
                for (int i = 0; i < count; i++)
                {
                    // The list starts with "-1" so that each id can be added after a comma. Three
                    // ids give "-1,5,9,12".
                    string inempids = "-1";
                    for (int j = 0; j < eachbatch; j++)
                    {
                        inempids = string.Format("{0},{1}", inempids, employees[i * eachbatch + j].id);
                    }


                    dailydetailbll.DeleteEmployeesDailyDetail(inempids, dtstart, dtend);
                    daysummarybll.DeleteDaySummary(inempids, dtstart, dtend);
                }


                // Runs the same deletes for the ids left after the full batches.
                if (remain > 0)
                {

                    string inempids = "-1";
                    for (int j = 0; j < remain; j++)
                    {
                        inempids = string.Format("{0},{1}", inempids, employees[count * eachbatch + j].id);
                    }

                    dailydetailbll.DeleteEmployeesDailyDetail(inempids, dtstart, dtend);
                    daysummarybll.DeleteDaySummary(inempids, dtstart, dtend);
                }

                // Inserts happen only after every delete. With no employees, nothing is deleted
                // but the lists are still inserted.
                dailydetailbll.BatchAddDayDetails(dayDetails);
                daysummarybll.BatchAddDaySummarry(daySummarys);

                // Raised inside the lock, after deletes and inserts have finished.
                if (OnSaveCalculateResult != null)
                {
                    OnSaveCalculateResult(employees, dtstart, dtend);
                }
            }
        }
    }
}
