/*
 * Reads Template records in two ways: all templates of a set of employees, and paged lists and
 * counts split by whether template_type equals 99. Each page method has a count method with the
 * same filter, so a caller can pair a page of rows with the total that drives paging. Every method
 * opens its own session from SessionManager and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;
using BelviFen.Log;

namespace BelviFen.DAL.HR
{
    public class TemplateDAL : BaseDAL<Template>
    {
        public IList<Entities.HR.Template> GetEmployeesTemplate(List<Employee> emplst)
        {
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // A null list is treated as empty; under 950 employees the database filters
                    // with an IN on the employee reference.
                    emplst = emplst ?? new List<Employee>();
                    if (emplst.Count < 950)
                    {
                        return session.QueryOver<Template>().WhereRestrictionOn(p => p.employee).IsInG(emplst).List();
                    }
                    else
                    {
                        // At 950 or more employees every template is loaded, ordered by id, and
                        // kept only when its employee id matches one in the list.
                        List<Template> tempList = new List<Template>();
                        session.QueryOver<Template>().OrderBy(e => e.id).Asc.List().ToList().ForEach((Action<Template>)delegate(Template t)
                        {
                            if (emplst.Find(a => a.id == t.employee.id) != null)
                            {
                                tempList.Add(t);
                            }
                        });
                        return tempList;
                    }
                }
                catch (NHibernate.HibernateException ex)
                {
                    LogHelper.Error(ex.Message, ex);
                    throw ex;
                }
            }
        }


        /// <summary>
        /// 获取当前照片模板
        /// </summary>
        /// <param name="page">当前页码</param>
        /// <param name="pageSize">每页显示数据量</param>
        /// <returns></returns>
        public List<Template> GetFaceByPage(int page,int pageSize)
        {
            List<Template> tempLst = new List<Template>();
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // Pages are numbered from 1: page 3 with pageSize 20 skips 40 rows and returns
                    // rows 41 to 60 in id order.
                    int skip=(page-1)*pageSize;
                    tempLst = session.QueryOver<Template>().Where(p => p.template_type==99)
                        .OrderBy(p => p.id).Asc
                        .Skip(skip).Take(pageSize)
                        .List().ToList();
                }
                catch
                {

                }
                // Any exception is caught above, so this returns the empty list created at the
                // start instead of throwing.
                return tempLst;
            }
        }
        /// <summary>
        /// 获取非照片模板
        /// </summary>
        /// <param name="page">当前页码</param>
        /// <param name="pageSize">每页显示数据量</param>
        /// <returns></returns>
        public List<Template> GetTemplateByPage(int page, int pageSize)
        {
            List<Template> tempLst = new List<Template>();
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // Same paging as GetFaceByPage, but over templates whose template_type is not
                    // 99.
                    int skip = (page - 1) * pageSize;
                    tempLst = session.QueryOver<Template>().Where(p => p.template_type != 99)
                        .OrderBy(p => p.id).Asc
                        .Skip(skip).Take(pageSize)
                        .List().ToList();
                }
                catch
                {

                }
                return tempLst;
            }
        }

        public int GetFaceCount()
        {
            int rowCount = 0;
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // Counts with the same filter as GetFaceByPage; on any exception the count
                    // stays 0.
                    rowCount = session.QueryOver<Template>().Where(p => p.template_type == 99)
                              .RowCount();
                }
                catch
                {

                }
                return rowCount;
            }
        }
        public int GetTemplateCount()
        {
            int rowCount = 0;
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // Counts the rows GetTemplateByPage pages through; with 45 rows and pageSize
                    // 20 there are three pages, the last holding 5.
                    rowCount = session.QueryOver<Template>().Where(p => p.template_type !=99)
                              .RowCount();
                }
                catch
                {

                }
                return rowCount;
            }
        }


    }
}
