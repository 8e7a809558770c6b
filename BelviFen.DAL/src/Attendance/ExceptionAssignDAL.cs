/*
 * Reads exception assignments whose exception_date is inside an inclusive range, for selected
 * employees or for all. A session is opened per call. For fewer than 950 employees the list is
 * passed to an IN restriction; otherwise the whole range is loaded and filtered by employee id in
 * memory. Results are sorted by employee, and Hibernate errors are logged before being rethrown.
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
    /// ExceptionAssign:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class ExceptionAssignDAL : BaseDAL<ExceptionAssign>
    {
        /// <summary>
        ///  获取假类调用接口
        /// </summary>
        /// <param name="employeeList"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public IList<ExceptionAssign> GetExceptions(List<Employee> employeeList, global::System.DateTime startDate, global::System.DateTime endDate)
        {
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // Null becomes an empty list, which drops the employee filter rather than
                    // returning nothing.
                    employeeList = employeeList ?? new List<Employee>();
                    if (employeeList.Count > 0)
                    {
                        if (employeeList.Count < 950)
                        {
                            // Passes the employee entities to the non-generic IsIn restriction,
                            // where the other readers use the generic IsInG for the same filter.
                            return session.QueryOver<ExceptionAssign>()
                                .WhereRestrictionOn(p => p.employee)
                                .IsIn(employeeList)
                                .Where(p => p.exception_date >= startDate && p.exception_date <= endDate)
                                .OrderBy(p => p.employee).Asc
                                .List();
                        }
                        else
                        {
                            List<ExceptionAssign> exceptionList = new List<ExceptionAssign>();
                            // Loads every assignment in the range, then keeps those whose employee
                            // id matches an entry in employeeList. For example, 2000 employees
                            // against 5000 rows means 5000 scans of the list.
                            session.QueryOver<ExceptionAssign>().Where(p => p.exception_date >= startDate && p.exception_date <= endDate).OrderBy(p => p.employee).Asc.List()
                                .ToList().ForEach(e =>
                                {
                                    if (employeeList.Find(a => a.id == e.employee.id) != null)
                                    {
                                        exceptionList.Add(e);
                                    }
                                });
                            return exceptionList;
                        }
                    }
                    else
                    {
                        // With no employees given, assignments of everyone in the range are
                        // returned.
                        return session.QueryOver<ExceptionAssign>().Where(p => p.exception_date >= startDate && p.exception_date <= endDate).OrderBy(p => p.employee).Asc.List();
                    }

                }
                catch (HibernateException ex)
                {
                    // Only HibernateException is logged here; it is then rethrown to the caller.
                    LogHelper.Error(ex.Message, ex);
                    throw ex;
                }
            }

        }
    }
}
