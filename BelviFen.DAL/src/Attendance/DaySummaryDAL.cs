/*
 * Reads daily attendance summary rows for a date range, either for a given set of employees or for
 * all of them. GetEmployeesDailySummary runs typed QueryOver queries in its own session and
 * switches to in-memory filtering for large employee lists. GetDaySummaries builds an HQL string
 * with optional date and id filters and hands it to the inherited GetEntities. Both order rows by
 * employee. The first method is marked obsolete as an error, so any call to it fails to compile.
 */
using System;
using System.Collections;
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
    /// DaySummary:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class DaySummaryDAL : BaseDAL<DaySummary>
    {
        /// <summary>
        /// 根据员工集合得到相应员工的考勤数据
        /// </summary>
        /// <param name="emplst">员工集合</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">截止日期</param>
        /// <returns></returns>
        [Obsolete("级联易出现内存暴增情况", true)]
        public IList<DaySummary> GetEmployeesDailySummary(List<Employee> emplst, DateTime startDate, DateTime endDate)
        {
            // The session is disposed when the method returns; List() has already materialized the
            // rows into a list by then.
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // A null list is treated as empty, and an empty list means no employee filter
                    // at all, not an empty result.
                    emplst = emplst ?? new List<Employee>();
                    if (emplst.Count > 0)
                    {
                        // Lists under 950 go into an SQL IN restriction; lists of 950 or more take
                        // the branch below.
                        if (emplst.Count < 950)
                        {
                            return session.QueryOver<DaySummary>() //取得整个HQL的查询器(QueryOver<T>())
                              .WhereRestrictionOn(p => p.employee) //以Where为开头,连接员工的过滤条件
                              .IsInG(emplst) //过滤条件为Employee类型的某个集合
                              .Where(p => p.att_date >= startDate && p.att_date <= endDate)
                              .OrderBy(p => p.employee).Asc
                              .List();
                        }
                        else
                        {
                            //NHibernate效率太低，采用拆分区间取出，然后代码里面二次过滤
                            List<DaySummary> daySummaryList = new List<DaySummary>();
                            // Loads every summary in the date range for all employees, then keeps
                            // a row only when its employee id appears in the list. For example,
                            // 1000 employees and 30000 rows means 30000 linear scans of the list.
                            // Rows are appended in query order, so the employee ordering is kept.
                            session.QueryOver<DaySummary>()
                                .Where(p => p.att_date >= startDate && p.att_date <= endDate)
                                .OrderBy(p => p.employee).Asc
                                .List().ToList()
                                .ForEach(d =>
                                {
                                    if (emplst.Find(e => e.id == d.employee.id) != null)
                                    {
                                        daySummaryList.Add(d);
                                    }
                                });
                            return daySummaryList;
                        }
                    }
                    else
                    {
                        // With no employees given, returns the summaries of every employee in the
                        // range, both dates inclusive.
                        return session.QueryOver<DaySummary>()
                          .Where(p => p.att_date >= startDate && p.att_date <= endDate)
                          .OrderBy(p => p.employee).Asc
                          .List();
                    }
                }
                catch (HibernateException HibernateException)
                {
                    // Only HibernateException is logged here before being rethrown; other
                    // exceptions pass out unlogged.
                    LogHelper.Error(HibernateException.Message, HibernateException);
                    throw HibernateException;
                }
            }


        }

        /// <summary>
        /// 查询出日结果列表，注意用于导出，
        /// </summary>
        /// <param name="attStart">出勤开始日期</param>
        /// <param name="attEnd">出勤结束日期</param>
        /// <param name="empIds">员工ids:“1,2,3”</param>
        public List<DaySummary> GetDaySummaries(DateTime? attStart, DateTime? attEnd, string empIds = null)
        {
            // The fetch join loads each summary's employee in the same query, and the later id
            // filter and ordering refer to its alias e.
            string hql = "from DaySummary d left join fetch d.employee e ";
            Hashtable htparam = null;
            // Without any filter no WHERE clause is added, and htparam stays null.
            if (attStart != null || attEnd != null || !string.IsNullOrWhiteSpace(empIds))
            {
                // 1=1 lets every following condition start with " and", whichever of them are
                // present.
                hql += " where 1=1 ";
                htparam = new Hashtable();
                if (attStart != null)
                {
                    hql += " and d.att_date>=:attStart ";
                    htparam.Add("attStart", attStart);
                }
                if (attEnd != null)
                {
                    hql += " and d.att_date<=:attEnd";
                    htparam.Add("attEnd", attEnd);
                }
                if (!string.IsNullOrWhiteSpace(empIds))
                {
                    // Splits the id list on commas, trims each piece and keeps only pieces that
                    // parse as long. So " 1, x,3" becomes "1,3", which is inlined into the query
                    // text rather than bound as a parameter.
                    string safeIds = string.Join(",", empIds.Split(',').Select(s => s.Trim()).Where(s => { long n; return long.TryParse(s, out n); }));
                    // If no piece is numeric, " and 1=0" makes the query return nothing instead of
                    // ignoring the id filter.
                    hql += string.IsNullOrEmpty(safeIds) ? " and 1=0" : " and e.id in(" + safeIds + ")";
                }
            }
            // Each appended fragment begins with a space, so the attEnd clause ending without one
            // still yields valid HQL.
            hql += " order by e.id ";
            return GetEntities(hql, htparam).ToListExt();
        }
    }

}
