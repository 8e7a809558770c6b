/*
 * Wraps NHibernate persistence and query calls as static methods that each take a session factory,
 * open a fresh session and transaction for that one call, and dispose both before returning.
 * Inserts, updates, native SQL updates and parameterised HQL reads commit when they succeed. On a
 * HibernateException every method except CreateQuery logs it through LogHelper under its own name
 * and rethrows it, while CreateQuery logs it and returns its default value. The batch methods
 * flush and clear the session at fixed intervals so the session's cache stays small over long
 * lists. No state is kept between calls, so the caller supplies the factory every time.
 */
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Log;

namespace BelviFen.DAL.Base
{
    /// <summary>
    /// 底层操作
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// 单条记录添加
        /// </summary>
        /// <param name="isf"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static bool AddEntity(ISessionFactory isf, object entity)
        {
            // A HibernateException is rethrown, so any normal return follows a successful commit
            // and carries true.
            bool result = false;
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction tx = session.BeginTransaction())
                {
                    try
                    {
                        // Save only schedules the insert; the row is written when the transaction
                        // commits on the next line.
                        session.Save(entity);
                        tx.Commit();
                        result = true;
                    }
                    catch (HibernateException he)
                    {
                        // The error is logged under this method's name and rethrown; the using
                        // blocks then dispose the transaction and session.
                        LogHelper.Error("AddEntity", he);
                        throw he;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 批量添加记录
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static bool BatchAddEntity(ISessionFactory isf, List<object> entities)
        {
            bool result = false;
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction tx = session.BeginTransaction())
                {
                    try
                    {
                        int count = entities.Count;
                        for (int i = 0; i < count; i++)
                        {
                            // An instance already tied to this session is not saved again, such as
                            // one that appeared earlier in the list since the last clear.
                            if (!session.Contains(entities[i]))
                            {
                                session.Save(entities[i]);
                            }
                            // Flushes when i is 0, 1000, 2000 and so on; with 2500 entities the
                            // flushes follow items 0, 1000 and 2000, and the remaining 499 are
                            // written at commit.
                            if ((i % 1000) == 0)
                            {
                                session.Flush();
                                session.Clear();
                            }
                        }
                        tx.Commit();
                        result = true;
                    }
                    catch (HibernateException he)
                    {
                        // One transaction spans every chunk, so the rollback also undoes chunks
                        // that were already flushed.
                        tx.Rollback();
                        LogHelper.Error("BatchAddEntity", he);
                        throw he;
                    }
                }
                // This is reached only after a successful commit, so the value returned is true.
                return result;
            }
        }

        /// <summary>
        /// 批量更新记录
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static bool BatchUpdateEntity(ISessionFactory isf, List<object> entities)
        {
            bool result = false;
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction tx = session.BeginTransaction())
                {
                    try
                    {
                        int count = entities.Count;
                        for (int i = 0; i < count; i++)
                        {
                            // Update reattaches each detached entity and schedules its update;
                            // there is no Contains check as in the batch insert.
                            session.Update(entities[i]);
                            // Uses the same chunking as BatchAddEntity but every 100 items: for
                            // 250 entities it flushes at i = 0, 100 and 200, and the last 49
                            // updates go out at commit.
                            if ((i % 100) == 0)
                            {
                                session.Flush();
                                session.Clear();
                            }
                        }
                        tx.Commit();
                        result = true;
                    }
                    catch (HibernateException he)
                    {
                        tx.Rollback();
                        LogHelper.Error("BatchUpdateEntity", he);
                        throw he;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T GetEntity<T>(ISessionFactory isf, int id)
        {
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction tx = session.BeginTransaction())
                {
                    try
                    {
                        // Get looks up by primary key and yields null when no row has this id.
                        T result = session.Get<T>(id);
                        tx.Commit();
                        return result;
                    }
                    catch (HibernateException he)
                    {
                        tx.Rollback();
                        LogHelper.Error("GetEntity", he);
                        throw he;
                    }
                }
            }
        }

        /// <summary>
        /// HQL的SQLQuery操作
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static int CreateSQLQuery(ISessionFactory isf, string sql, Hashtable parameter = null)
        {
            int result = 0;
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction tx = session.BeginTransaction())
                {
                    try
                    {
                        // Runs native SQL rather than HQL; each Hashtable key becomes a named
                        // parameter, so a key "id" binds ":id" in the statement.
                        ISQLQuery q = session.CreateSQLQuery(sql);
                        if (parameter != null)
                        {
                            foreach (DictionaryEntry sp in parameter)
                            {
                                q.SetParameter(sp.Key.ToString(), sp.Value);
                            }
                        }
                        // ExecuteUpdate returns the number of affected rows, which becomes the
                        // result once the commit succeeds.
                        result = q.ExecuteUpdate();
                        tx.Commit();
                    }
                    catch (HibernateException he)
                    {
                        LogHelper.Error("CreateSQLQuery", he);
                        tx.Rollback();
                        throw he;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        /// <returns></returns>
        public static int GetRecordCount<T>(ISessionFactory isf) where T : class
        {
            int result = 0;
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction tx = session.BeginTransaction())
                {
                    try
                    {
                        // Counts by loading every row of T into a list and taking its Count;
                        // nothing is committed.
                        result = session.QueryOver<T>().List().Count;
                    }
                    catch (HibernateException he)
                    {
                        LogHelper.Error("GetRecordCount", he);
                        throw he;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public static IList<T> GetEntityAll<T>(ISessionFactory isf) where T : class
        {
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction tx = session.BeginTransaction())
                {
                    try
                    {
                        // The list is fully read here and returned, after which the transaction
                        // and session are disposed without a commit.
                        return session.QueryOver<T>().List();
                    }
                    catch (HibernateException he)
                    {
                        LogHelper.Error("GetEntityAll", he);
                        throw he;
                    }
                }
            }
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="strHQL"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static IList<T> GetEntities<T>(ISessionFactory isf, string strHQL, Hashtable parameter = null)
        {
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction tx = session.BeginTransaction())
                {
                    try
                    {
                        // Parses strHQL as HQL and binds each Hashtable entry by name, as
                        // CreateSQLQuery does.
                        IQuery x = session.CreateQuery(strHQL);
                        if (parameter != null)
                        {
                            foreach (DictionaryEntry sp in parameter)
                            {
                                x.SetParameter(sp.Key.ToString(), sp.Value);
                            }
                        }
                        // List<T> casts each result row to T, so the HQL select must yield values
                        // of that type.
                        IList<T> result = x.List<T>();
                        tx.Commit();
                        return result;
                    }
                    catch (HibernateException he)
                    {
                        tx.Rollback();
                        LogHelper.Error("GetEntities", he);
                        throw he;
                    }
                }
            }
        }

        /// <summary>
        /// 执行 HQL 查询
        /// </summary>
        /// <param name="sHQL"></param>
        /// <param name="isf"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int CreateQuery(string sHQL, ISessionFactory isf, int defaultValue)
        {
            // defaultValue works as an offset: a unique result of 7 with defaultValue 2 returns 9,
            // and a null result returns 2 unchanged.
            int result = defaultValue;
            using (ISession session = isf.OpenSession())
            {
                using (session.BeginTransaction())
                {
                    try
                    {
                        // UniqueResult expects at most one row; its value goes through ToString
                        // and int.Parse, so it must print as an integer.
                        object num = session.CreateQuery(sHQL).UniqueResult();
                        if (num == null)
                        {
                            result = defaultValue;
                            return result;
                        }
                        result = defaultValue + int.Parse(num.ToString());
                    }
                    catch (HibernateException he)
                    {
                        // The exception is logged but not rethrown, so the caller receives
                        // defaultValue as if the query had returned nothing.
                        LogHelper.Error("CreateQuery", he);
                    }
                }
            }
            return result;
        }
    }
}
