/*
 * Reads daily attendance results (DayDetails) together with their employee and break details.
 * GetDayDetails builds an HQL query from optional date bounds and a comma-separated employee id
 * string. It binds the dates as named parameters and hands the query to the inherited GetEntities.
 * The older criteria-based method is marked obsolete as an error, so no code can compile a call to
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Log;

namespace BelviFen.DAL.Attendance
{
    public class DayDetailsDAL : BaseDAL<DayDetails>
    {
        /// <summary>
        /// 获取指定时间内这批人员每天的考勤统计结果
        /// </summary>
        /// <param name="emplst"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        [Obsolete("级联易出现内存暴增情况",true)]
        public IList<DayDetails> GetEmployeesDailyDetail(List<Employee> emplst, DateTime startDate, DateTime endDate)
        {
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // A null list is treated as empty, which selects the date-only query below, so
                    // every employee's records in the range are returned.
                    emplst = emplst ?? new List<Employee>();
                    if (emplst.Count > 0)
                    {
                        return session.QueryOver<DayDetails>()
                                    .Fetch(d => d.breakDetailList).Eager
                                    .WhereRestrictionOn(p => p.employee).IsInG(emplst)
                                    .Where(p => p.att_date >= startDate && p.att_date <= endDate)
                                    .OrderBy(p => p.employee).Asc
                                    .List().ToList();
                    }
                    else
                    {
                        return session.QueryOver<DayDetails>().Where(p => p.att_date >= startDate && p.att_date <= endDate)
                                    .OrderBy(p => p.employee).Asc
                                    .Fetch(d => d.breakDetailList).Eager
                                    .List().ToList();
                    }
                }
                catch (HibernateException ex)
                {
                    LogHelper.Error(ex.Message, ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Each filter is optional; with none given, ht stays null, no where clause is added and
        /// every DayDetails row is read, ordered by employee id.
        /// </summary>
        public List<DayDetails> GetDayDetails(DateTime? attStart, DateTime? attEnd, string empIds = null)
        {
            string sql = "from DayDetails d left join fetch d.employee e left join fetch d.breakDetailList b ";
            Hashtable ht = null;
            if(attStart != null || attEnd != null || !string.IsNullOrWhiteSpace(empIds))
            {
                sql += " where 1=1 ";
                ht = new Hashtable();
                if(attStart != null)
                {
                    sql += " and d.att_date>=:attStart ";
                    ht.Add("attStart", attStart);
                }
                if(attEnd != null)
                {
                    sql += " and d.att_date<=:attEnd";
                    ht.Add("attEnd", attEnd);
                }
                if (!string.IsNullOrWhiteSpace(empIds))
                {
                    List<string> ids = new List<string>();
                    // Entries that do not parse as integers are skipped, and parsed values are
                    // re-rendered, so only integer text reaches the HQL; for example " 3, x,5"
                    // yields "e.id in(3,5)".
                    foreach (string part in empIds.Split(','))
                    {
                        int id;
                        if (int.TryParse(part.Trim(), out id))
                        {
                            ids.Add(id.ToString());
                        }
                    }
                    // If no entry parses, "1=0" makes the result empty.
                    sql += ids.Count == 0 ? " and 1=0" : " and e.id in(" + string.Join(",", ids) + ")";
                }
            }
            sql += " order by e.id ";
            // Fetch-joining the breakDetailList collection returns the same DayDetails once per
            // break detail row, so Distinct is applied to drop the repeats before returning.
            return GetEntities(sql, ht).ToListExt().Distinct().ToList();
        }
    }
}
