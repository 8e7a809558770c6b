/*
 * Reads punch records for attendance in several ways. An HQL query returns punches with their
 * employee and terminal fetched. Raw SQL queries look up one employee at an exact time, all
 * punches of one calendar day, or one punch per employee on a day. A batched existence check
 * splits incoming punches into those already stored and those that are new. Employee id lists
 * arrive as comma-separated strings and pass through ToIdList before being written into query
 * text. Raw SQL rows are mapped back to Punches through a callback given to the inherited
 * ExcuteSQLQueryList, which builds an Employee holding only its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate.Criterion;
using NHibernate;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.HR;
using BelviFen.DAL.Base;
using System.Collections;
using System.Data;

namespace BelviFen.DAL.Terminal
{
    public class PunchesDAL : BaseDAL<Punches>
    {
        /// <summary>
        /// 查询指定员工的所有刷卡记录
        /// </summary>
        [Obsolete("级联易出现内存暴增情况",true)]
        public List<Punches> GetEmployeesPunche(List<Entities.HR.Employee> emplst, DateTime start, DateTime end)
        {
            // The Obsolete attribute is given true, so any call to this method is a compile error.
            // The session is disposed when the using block ends, so every query materializes its
            // results with List().ToList() before returning.
            using (ISession session = SessionManager.GetSession())
            {
                List<Punches> list;
                // An empty employee list means no filter: the else branch returns every punch
                // between start and end. Both bounds are inclusive here, and results are ordered
                // by employee and then time.
                if (emplst.Count > 0)
                {
                    #region MyRegion
                    if (emplst.Count < 950)//根据mssql server2005以上表里的input参数限制得出
                    {
                        //传入的员工数量不足950级联查询
                        list = session.QueryOver<Punches>().WhereRestrictionOn(p => p.employee).IsInG(emplst).Where(p => p.punch_time >= start && p.punch_time <= end).OrderBy(p => p.employee).Asc.ThenBy(p => p.punch_time).Asc.List().ToList();
                    }
                    else
                    {
                        //员工数量过多的无法级联查询，采取先获取所有员工刷卡数据，再根据员工列表进行筛选
                        List<Punches> punchesList = new List<Punches>();
                        // Loads every punch in the range, then keeps only those whose employee id
                        // appears in emplst. Find scans the whole employee list for each punch, so
                        // the cost grows with punches times employees. The order from the query is
                        // kept.
                        session.QueryOver<Punches>().Where(p => p.punch_time >= start && p.punch_time <= end).OrderBy(p => p.employee).Asc.ThenBy(p => p.punch_time).Asc.List().ToList().ForEach(p =>
                        {
                            if (emplst.Find(a => { return a.id == p.employee.id; }) != null)
                            {
                                punchesList.Add(p);
                            }
                        });

                        list = punchesList;
                    }
                    #endregion
                }
                else
                {
                    list = session.QueryOver<Punches>().Where(p => p.punch_time >= start && p.punch_time <= end).OrderBy(p => p.employee).Asc.ThenBy(p => p.punch_time).Asc.List().ToList();
                }
                return list;
            }
        }

        /// <summary>
        /// Normalizes a comma-separated id string before it is written into query text. Each entry
        /// is trimmed and kept only if it parses as a long, then rewritten from the parsed value;
        /// for example " 3, 7,x" becomes "3,7". Null or whitespace input is returned unchanged, and
        /// the callers in this class check for that before calling.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrWhiteSpace(ids))
            {
                return ids;
            }
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                long id;
                if (long.TryParse(part.Trim(), out id))
                {
                    parts.Add(id.ToString());
                }
            }
            // NULL when no entry parses, so "in(NULL)" matches nothing.
            return parts.Count > 0 ? string.Join(",", parts) : "NULL";
        }

        public List<Punches> GetPunches(DateTime? attStart, DateTime? attEnd,string empIds=null)
        {         
                // Fetch joins load each punch's employee and terminal in the same query. Because
                // they are left joins, punches with no employee or no terminal are still returned.
                string hql= "from Punches p left join fetch p.employee e left join fetch p.terminal t ";
                Hashtable parameter=null;
                // The where clause is added only when at least one filter is given, and "1=1" lets
                // every following condition start with "and". With no filter, parameter stays null
                // and all punches are returned.
                if(attStart.HasValue || attEnd.HasValue || !string.IsNullOrWhiteSpace(empIds))
                {
                    hql+=" where 1=1 ";
                    parameter=new Hashtable();
                    if(attStart.HasValue)
                    {
                        hql+=" and p.punch_time>=:attStart ";
                        parameter.Add("attStart",attStart);
                    }
                    if(attEnd.HasValue)
                    {
                        // attStart is inclusive and attEnd exclusive, so back-to-back ranges never
                        // count the same punch twice.
                        hql+=" and p.punch_time<:attEnd";
                        parameter.Add("attEnd",attEnd);
                    }
                    if(!string.IsNullOrWhiteSpace(empIds))
                    {
                        // Ids are written into the HQL rather than bound as parameters. ToIdList
                        // drops any entry that is not numeric, and when none remain it yields
                        // "NULL", which matches no rows.
                        hql+=" and e.id in("+ ToIdList(empIds) + ")";
                    }
                }
                //按员工ID，时间正序排列
                hql+=" order by e.id,p.punch_time ";
                // GetEntities receives the HQL together with the parameter table, which is null
                // when no time bound was given.
                return GetEntities(hql,parameter).ToListExt();
        }         
       /// <summary>
       /// 判断当前用户该时间点是否有刷卡记录
       /// </summary>
       /// <param name="emp_id"></param>
       /// <param name="punchTime"></param>
       /// <returns></returns>
        public bool IsPunchesExist(int emp_id,DateTime punchTime)
        {
            // Matches only a punch at exactly punchTime for this employee. emp_id is an int
            // written directly into the SQL, while the time is bound as @punchtime. Any returned
            // row makes the result true.
            string sql = " select employee_id,punch_time from att_punches where employee_id=" + emp_id + " and punch_time=@punchtime ";
            var parameter = new Hashtable();
            parameter.Add("@punchtime", punchTime);
            List<Punches> punchesList = ExcuteSQLQueryList(sql,parameter);
            return punchesList.Count > 0;
        }
        /// <summary>
        /// 批量验证刷卡记录（根据员工ID和时间），判斷刷卡記錄是否已存在，不存在的記錄返回，存在的記錄通过out参数返回
        /// 驗證大批量的數據時，只能分批次驗證，不然會SQL參數超過2100的問題。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="existData"></param>
        /// <returns></returns>
        public List<Punches> CheckPunches(List<Punches> source,out List<Punches> existData)
        {
            existData = new List<Punches>();
            List<Punches> notExist = new List<Punches>();
            // For a null or empty source, a new empty list is returned and existData stays empty.
            if(source==null || source.Count==0)
            {
                return new List<Punches>();
            }
            const int step = 500;
            // Example: 1201 punches give Ceiling(2.402) = 3 batches of 500, 500 and 201. Each
            // query therefore binds at most 500 parameters.
            int batchCount = (int)Math.Ceiling(((double)source.Count / step));
            for (int j = 0; j < batchCount; j++)
            {
                List<Punches> newList = source.Skip(step * j).Take(step).ToList();
                StringBuilder hql = new StringBuilder(" select employee_id,punch_time from att_punches ");
                Hashtable parameter = null;
                for (int i = 0; i < newList.Count; i++)
                {
                    var p = newList[i];
                    // A punch that is null or has no employee gets no condition in the query.
                    if (p != null && p.employee != null)
                    {
                        // The where clause and the opening parenthesis are written only when the
                        // first usable punch is reached. A batch with no usable punch leaves
                        // parameter null and is skipped entirely, so its punches end up in neither
                        // list.
                        if (parameter == null)
                        {
                            parameter = new Hashtable();
                            hql.Append(" where 1=1 ");
                            hql.Append(" and (");
                        }
                        // The key uses the position in source, not the position in the batch, so
                        // parameter names stay unique across batches. For example, the fourth
                        // punch of the second batch becomes @punchtime503.
                        String key = "@punchtime" + (step * j + i);
                        hql.Append(string.Format("(employee_id={0} and punch_time={1}) or ", p.employee.id, key));
                        parameter.Add(key, p.punch_time);
                    }
                }
                if (parameter != null)
                {
                    // TrimEnd removes trailing 'o', 'r' and space characters, which strips the
                    // final " or " and stops at the preceding ')'. The appended ')' then closes
                    // the '(' opened when the where clause was written.
                    var sql = hql.ToString().TrimEnd("or ".ToCharArray()) + ")";
                    //存在的刷卡记录
                    List<Punches> existPunches = ExcuteSQLQueryList(sql, parameter, (model, pname, dr) =>
                    {
                        // The callback is called with the model, a property name and the data row.
                        // For "employee" it builds an Employee holding only the id, using 0 when
                        // the column is null or not an int. For "punch_time" any conversion error
                        // is swallowed, leaving that property as this callback found it.
                        if (model is Punches)
                        {
                            Punches newModel = model as Punches;
                            //员工ID
                            if (pname == "employee")
                            {
                                int emp_id = 0;
                                int.TryParse(dr["employee_id"] == null ? "0" : dr["employee_id"].ToString(), out emp_id);
                                newModel.employee = new Employee { id = emp_id };
                            }
                            if (pname == "punch_time")
                            {
                                try
                                {
                                    DateTime timeval = Convert.ToDateTime(dr["punch_timeDateTime"]);
                                    newModel.punch_time = timeval;
                                }
                                catch
                                {
                                }
                            }
                        }
                    });
                    existData.AddRange(existPunches);
                    //查出不存在的刷卡记录
                    List<Punches> notExistPunches = newList.Except(existPunches, new PunchesComparer()).ToList();
                    notExist.AddRange(notExistPunches);
                }
            }
            return notExist;
        }

        /// <summary>
        /// 指定日期的最后一笔考勤
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public List<Punches> GetLastPunchesADay(DateTime dateTime,string empIds=null)
        {
            // Any time on the given day maps to a window from midnight of that day to the next
            // midnight, with the end excluded.
            DateTime start = dateTime.Date;
            DateTime end=dateTime.Date.AddDays(1);
             // One row per employee: the punch with the highest id in the window.
             string sql = " select * from att_punches where id in (select max(p.id) from att_punches p {0} group by p.employee_id) ";
             string sqlpunch = " where p.punch_time>=@start and p.punch_time <@end ";
             Hashtable parameter=new Hashtable();
             parameter.Add("@start",start);
             parameter.Add("@end",end);
             if(!string.IsNullOrWhiteSpace(empIds))
             {
                 sqlpunch+=" and p.employee_id in(" + ToIdList(empIds) + ") ";
             }
               // The {0} placeholder receives the where clause inside the subquery. The time
               // window and the employee filter therefore narrow which ids compete for the max.
               sql = string.Format(sql, sqlpunch);
               // Uses the same mapping callback as CheckPunches: a stub Employee is built from
               // employee_id, and any conversion error on the time is swallowed.
               return ExcuteSQLQueryList(sql, parameter, (model, pname, dr) =>
                {
                    if (model is Punches)
                    {
                        Punches newModel = model as Punches;
                        //员工ID
                        if (pname == "employee")
                        {
                            int emp_id = 0;
                            int.TryParse(dr["employee_id"] == null ? "0" : dr["employee_id"].ToString(), out emp_id);
                            newModel.employee = new Employee { id = emp_id };
                        }
                        //打卡时间
                        if (pname == "punch_time")
                        {
                            try
                            {
                                DateTime timeval = Convert.ToDateTime(dr["punch_timeDateTime"]);
                                newModel.punch_time = timeval;
                            }
                            catch
                            {
                            }
                        }
                    }
                });
        }
        /// <summary>
        /// 获取指定日期内所有打卡记录
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="empIds"></param>
        /// <returns></returns>
        public List<Punches> GetAllPunchesADay(DateTime dateTime, string empIds = null)
        {
            DateTime start = dateTime.Date;
            DateTime end = dateTime.Date.AddDays(1);
            // Returns every punch of the day with no order by clause, so rows come back in
            // whatever order the database returns them.
            string sql = " select * from att_punches p {0} ";
            string sqlpunch = " where p.punch_time>=@start and p.punch_time <@end ";
            Hashtable parameter = new Hashtable();
            parameter.Add("@start", start);
            parameter.Add("@end", end);
            if (!string.IsNullOrWhiteSpace(empIds))
            {
                // Applies the same id filter as the other queries; when ToIdList yields "NULL", no
                // rows are returned.
                sqlpunch += " and p.employee_id in(" + ToIdList(empIds) + ") ";
            }
            sql = string.Format(sql, sqlpunch);
            return ExcuteSQLQueryList(sql, parameter, (model, pname, dr) =>
            {
                if (model is Punches)
                {
                    Punches newModel = model as Punches;
                    //员工ID
                    if (pname == "employee")
                    {
                        int emp_id = 0;
                        int.TryParse(dr["employee_id"] == null ? "0" : dr["employee_id"].ToString(), out emp_id);
                        newModel.employee = new Employee { id = emp_id };
                    }
                    //打卡时间
                    if (pname == "punch_time")
                    {
                        try
                        {
                            DateTime timeval = Convert.ToDateTime(dr["punch_timeDateTime"]);
                            newModel.punch_time = timeval;
                        }
                        catch
                        {
                        }
                    }
                }
            });

        }
    }
}
