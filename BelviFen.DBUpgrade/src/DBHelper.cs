/*
 * Wraps single NHibernate operations (insert, lookup by key, native SQL, counting, listing, HQL
 * query and bulk insert) in static methods. Each method opens its own session and transaction from
 * the factory it is given, and disposes both before returning. No state is shared between calls,
 * so every call is its own unit of work, and the entities it returns are no longer attached to any
 * session. On a HibernateException each method logs through LogHelper and rethrows; some of them
 * roll back first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Collections;

using NHibernate;
using NHibernate.Cfg;
using NHibernate.Impl;
using NHibernate.Bytecode;

using BelviFen.Log;

namespace BelviFen.DBUpgrade
{
    public class DBHelper
    {
        /// <summary>
        /// 增加一个实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static bool AddEntity(ISessionFactory isf, object entity)
        {
            // Any exception leaves the method, so whenever the method returns normally this flag
            // has already been set to true.
            bool bolIsSucceed = false;

            using (ISession session = isf.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Save hands the entity to the session; the insert is only certain to be
                        // written once Commit flushes the session on the next line.
                        session.Save(entity);
                        transaction.Commit();

                        bolIsSucceed = true;
                    }
                    catch (HibernateException ex)
                    {
                        LogHelper.Error(ex.Message,ex);
                        throw ex;
                    }
                }
            }
            return bolIsSucceed;
        }

        /// <summary>
        /// 通过主键获得单个实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T GetEntity<T>(ISessionFactory isf, int id)
        {
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Get returns default(T) (null for an entity class) when no row has this
                        // key; it does not throw in that case.
                        T obj = session.Get<T>(id);

                        // Committing a transaction that only reads ends it cleanly before the
                        // using blocks dispose it.
                        transaction.Commit();
                        return obj;
                    }
                    catch (HibernateException ex)
                    {
                        transaction.Rollback();
                        LogHelper.Error(ex.Message, ex);
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// NHibernate  SQLQuery查询
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public static int CreateSQLQuery(ISessionFactory isf, string sql, Hashtable parameter = null)
        {
            int iResult = 0;
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The SQL text goes to the database as written, with no entity mapping
                        // involved; ExecuteUpdate suits statements such as UPDATE, DELETE or DDL.
                        ISQLQuery query = session.CreateSQLQuery(sql);

                        if (parameter != null)
                        {
                            foreach (DictionaryEntry myDE in parameter)
                            {
                                // Binding is by name, so the hashtable's unordered iteration does
                                // not matter; a key "id" binds the placeholder ":id" in the SQL.
                                query.SetParameter(myDE.Key.ToString(), myDE.Value);

                            }
                        }
                        // ExecuteUpdate returns the number of affected rows, and that count
                        // becomes the result; it is 0 when nothing matched.
                        iResult = query.ExecuteUpdate();

                        transaction.Commit();

                    }
                    catch (HibernateException ex)
                    {
                        LogHelper.Error(ex.Message, ex);
                        transaction.Rollback();
                        throw ex;
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// 获得表的记录总数
        /// </summary>
        /// <returns></returns>
        public static int GetRecordCount<T>(ISessionFactory isf) where T : class
        {

            int iResult = 0;
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The count is found by loading every mapped instance of T into a list and
                        // taking its size.
                        var query = session.QueryOver<T>();
                        iResult = query.List().Count;

                    }
                    catch (HibernateException ex)
                    {
                        LogHelper.Error(ex.Message, ex);
                        throw ex;
                    }
                }
            }
            return iResult;

        }

        /// <summary>
        /// 获得表的所有记录
        /// </summary>
        /// <returns></returns>
        public static IList<T> GetEntityAll<T>(ISessionFactory isf) where T : class
        {

            using (ISession session = isf.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        var query = session.QueryOver<T>();
                        // The list is produced before the session is disposed, so callers receive
                        // entities detached from any session.
                        return query.List();

                    }
                    catch (HibernateException ex)
                    {
                        LogHelper.Error(ex.Message, ex);
                        transaction.Rollback();
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// NHibernate查询
        /// </summary>
        /// <param name="strHQL"></param>
        /// <returns></returns>
        public static IList<T> GetEntities<T>(ISessionFactory isf, string strHQL, Hashtable parameter = null)
        {
            using (ISession session = isf.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // HQL names mapped entity classes and properties, not tables and columns.
                        IQuery query = session.CreateQuery(strHQL);
                        if (parameter != null)
                        {
                            foreach (DictionaryEntry myDE in parameter)
                            {
                                query.SetParameter(myDE.Key.ToString(), myDE.Value);
                            }
                        }
                        // List<T> casts each result row to T, so T must match what the query
                        // selects; a select of several columns gives object[] rows.
                        IList<T> entities = query.List<T>();

                        transaction.Commit();

                        return entities;
                    }
                    catch (HibernateException ex)
                    {
                        transaction.Rollback();
                        LogHelper.Error(ex.Message, ex);
                        throw ex;
                    }
                }
            }
        }


        /// <summary>
        /// 批量添加实体
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static bool BatchAddEntity(ISessionFactory isf, List<object> entities)
        {
            bool bolIsSucceed = false;

            using (ISession session = isf.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // j caches the count once, so the loop bound is fixed for the whole loop.
                        for (int i = 0, j = entities.Count; i < j; i++)
                        {
                            // Objects already attached to this session are not saved again, so the
                            // same instance listed twice between two Clear calls is saved once.
                            if (!session.Contains(entities[i]))
                            {
                                session.Save(entities[i]);
                            }
                            // Pending inserts are flushed and the session cache is emptied at i =
                            // 0, 1000, 2000 and so on. For 2500 entities, flushes come after
                            // indexes 0, 1000 and 2000, and Commit writes the last 499. This keeps
                            // at most about 1000 entities tracked at a time.
                            if (i % 1000 == 0)
                            {
                                session.Flush();
                                session.Clear();
                            }
                        }
                        transaction.Commit();

                        bolIsSucceed = true;
                    }
                    catch (HibernateException ex)
                    {
                        transaction.Rollback();
                        LogHelper.Error(ex.Message, ex);
                        throw ex;
                    }
                }
                // This return is inside the session's using block; disposal still runs after the
                // value is taken.
                return bolIsSucceed;
            }
        }
    }
}
