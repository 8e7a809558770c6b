/*
 * Loads a chosen set of employees by id, ordered by id with duplicate root entities removed. Below
 * 950 ids the database filters with an IN clause. At 950 or more, every employee is loaded and
 * filtered in memory against the id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.System;
using BelviFen.Entities.HR;
using BelviFen.Entities.Attendance;
using BelviFen.Log;


namespace BelviFen.DAL.HR
{
    public class EmployeeDAL : BaseDAL<Employee>
    {
        /// <summary>
        /// 获取选择的人员()
        /// </summary>
        /// <returns></returns>
        public IList<Employee> GetSelectedEmployees(List<int> idList)
        {
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // A null list is treated as empty and returns an empty list without querying.
                    idList = idList ?? new List<int>();
                    if (idList.Count > 0) //id号必须存在
                    {
                        if (idList.Count >= 950)
                        {
                            List<Employee> empList = new List<Employee>();
                            // At this size the whole employee table is read, so cost grows with
                            // the table rather than with the number of requested ids.
                            session.QueryOver<Employee>().OrderBy(x => x.id).Asc
                                .TransformUsing(new NHibernate.Transform.DistinctRootEntityResultTransformer())
                                .List().ToList().ForEach((Action<Employee>)delegate(Employee e)
                                {
                                    if (idList.Find(a => a == e.id) > 0)
                                    {
                                        empList.Add(e);
                                    }
                                });
                            return empList;
                        }
                        else
                        {
                            // The id list goes straight into an IN restriction, so only the listed
                            // employees are read.
                            return session.QueryOver<Employee>()
                                .WhereRestrictionOn(e => e.id).IsInG(idList)
                                .OrderBy(x => x.id).Asc
                                .TransformUsing(new NHibernate.Transform.DistinctRootEntityResultTransformer())
                                .List();
                        }
                    }
                    else //id不存在 返回空列表
                    {
                        return new List<Employee>();
                    }
                }
                catch (HibernateException ex)
                {
                    // Hibernate failures are logged and then rethrown to the caller.
                    LogHelper.Error(ex.Message, ex);
                    throw ex;
                }
            }
        }
    }
}
