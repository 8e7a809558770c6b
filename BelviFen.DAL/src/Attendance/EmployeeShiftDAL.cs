/*
 * Returns the shift assignments that cover a whole date range, for a list of employees or for
 * everyone. One session is opened per call. Small employee lists are filtered in the database with
 * an IN restriction, and larger ones by loading all matching assignments and checking employee ids
 * in memory. Results are ordered by employee, and Hibernate errors are logged, then rethrown.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Log;

namespace BelviFen.DAL.Attendance
{
    /// <summary>
    /// 员工班次
    /// </summary>
    public class EmployeeShiftDAL : BaseDAL<EmployeeShift>
    {
        /// <summary>
        /// 取得员工列表在固定区间内的班次设置
        /// </summary>
        /// <param name="emplst"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public IList<EmployeeShift> GetEmpShift(List<Employee> emplst, global::System.DateTime startDate, global::System.DateTime endDate)
        {
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // Null counts as an empty list, and an empty list returns assignments for all
                    // employees.
                    emplst = emplst ?? new List<Employee>();
                    if (emplst.Count > 0)
                    {
                        if (emplst.Count < 950)
                        {
                            // An assignment matches only when it starts on or before startDate and
                            // either has no end or ends on or after endDate. For a range of day 1
                            // to day 31, one running from day 0 to day 40 matches, but one
                            // starting on day 5 does not.
                            return session.QueryOver<EmployeeShift>()
                                .WhereRestrictionOn(p => p.employee)
                                .IsInG(emplst)
                                .Where(p => p.startDate <= startDate && (p.NoEndDate || p.endDate >= endDate)).OrderBy(p => p.employee).Asc
                                .List();
                        }
                        else
                        {
                            List<EmployeeShift> employeeShiftList = new List<EmployeeShift>();
                            // Uses the same date condition without the employee restriction. Each
                            // row is kept only if its employee id is found in emplst, and query
                            // order is preserved.
                            session.QueryOver<EmployeeShift>()
                                .Where(p => p.startDate <= startDate && (p.NoEndDate || p.endDate >= endDate))
                                .OrderBy(p => p.employee).Asc
                                .List().ToList().ForEach(e =>
                                {
                                    if (emplst.Find(a => a.id == e.employee.id) != null)
                                    {
                                        employeeShiftList.Add(e);
                                    }
                                });
                            return employeeShiftList;
                        }
                    }
                    else
                    {
                        // With no employees given, every employee's covering assignment is
                        // returned.
                        return session.QueryOver<EmployeeShift>()
                              .Where(p => p.startDate <= startDate && (p.NoEndDate || p.endDate >= endDate)).OrderBy(p => p.employee).Asc
                              .List();
                    }
                }
                catch (HibernateException ex)
                {
                    // Only HibernateException is caught; the log entry is written before the
                    // exception leaves the method.
                    LogHelper.Error(ex.Message, ex);
                    throw ex;
                }
            }
        }
    }
}
