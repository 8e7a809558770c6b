/*
 * Fetches exception assignments for a list of employees within a date range; a null or empty list
 * returns an empty result without querying.
 */
using System;
using System.Collections.Generic;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// 请假(例外)分配
    /// </summary>
    public class ExceptionAssignBLL
    {
        private ExceptionAssignDAL exceptionAssignDAL = new ExceptionAssignDAL();

        /// <summary>
        /// 员工在日期范围内的例外; 员工列表为空时不取任何记录
        /// </summary>
        public List<ExceptionAssign> GetExceptions(List<Employee> employeeList, DateTime startDate, DateTime endDate)
        {
            if (employeeList == null || employeeList.Count == 0)
            {
                return new List<ExceptionAssign>();
            }
            // Start is cut to midnight and end to 23:59:59 of its day, so an exception on the
            // final day is kept.
            return exceptionAssignDAL.GetExceptions(employeeList, startDate.Date, endDate.Date.AddDays(1).AddSeconds(-1)).ToListExt();
        }
    }
}
