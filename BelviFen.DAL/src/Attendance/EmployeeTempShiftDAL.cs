/*
 * Fetches temporary shift entries whose schedule date falls in a range, restricted to a list of
 * employees when one is given. The method opens its own session. It uses a database IN restriction
 * for lists under 950 employees; otherwise it loads the whole date range and keeps rows whose
 * employee id is in the list. Rows come back ordered by employee.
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
    /// EmployeeTempShift:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class EmployeeTempShiftDAL : BaseDAL<EmployeeTempShift>
    {
        /// <summary>
        /// 取得员工列表在固定日期内的临时班次设置
        /// </summary>
        /// <param name="emplst"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public IList<EmployeeTempShift> GetEmpTempShift(List<Employee> emplst, global::System.DateTime startDate, global::System.DateTime endDate)
        {
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // A null list becomes empty, and an empty list means entries of every
                    // employee.
                    emplst = emplst ?? new List<Employee>();
                    if (emplst.Count > 0)
                    {
                        if (emplst.Count < 950)
                        {
                            // Matches each entry whose schDate lies inside the range, both ends
                            // inclusive. So a range of day 1 to day 7 returns entries dated day 1
                            // through day 7, rather than requiring coverage of the whole range.
                            return session.QueryOver<EmployeeTempShift>()
                                .WhereRestrictionOn(p => p.employee)
                                .IsInG(emplst)
                                .Where(p => p.schDate <= endDate && p.schDate >= startDate).OrderBy(p => p.employee).Asc
                                .List();
                        }
                        else
                        {
                            List<EmployeeTempShift> empTempShiftList = new List<EmployeeTempShift>();
                            // For 950 or more employees the restriction moves into memory: each
                            // loaded entry is checked with a linear search over the list by
                            // employee id.
                            session.QueryOver<EmployeeTempShift>()
                                .Where(p => p.schDate <= endDate && p.schDate >= startDate)
                                .OrderBy(p => p.employee).Asc
                                .List().ToList().ForEach(e =>
                                {
                                    if (emplst.Find(a => a.id == e.employee.id) != null)
                                    {

                                        empTempShiftList.Add(e);
                                    }
                                });
                            return empTempShiftList;
                        }
                    }
                    else
                    {
                        // With no employee filter, returns all temporary entries in the range.
                        return session.QueryOver<EmployeeTempShift>()
                          .Where(p => p.schDate <= endDate && p.schDate >= startDate).OrderBy(p => p.employee).Asc
                          .List();
                    }
                }
                catch (HibernateException ex)
                {
                    // Logs and rethrows HibernateException; other exception types are not caught.
                    LogHelper.Error(ex.Message, ex);
                    throw ex;
                }
            }
        }
    }
}
