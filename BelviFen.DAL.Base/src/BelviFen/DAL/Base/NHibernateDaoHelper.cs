/*
 * Wraps NHibernate for the data access layer: HQL, QueryOver, Get and criteria reads, save, update
 * and delete writes with batch forms, and raw SQL run either through NHibernate or directly on the
 * session's ADO.NET connection. Each operation takes a session from SessionManager inside a using
 * block and usually opens a transaction that it commits on success. On failure most methods log
 * through Log.LogHelper and rethrow, and most write and HQL methods roll back first; CreateQuery
 * instead logs and returns its default. ResetSession, StartRecreateTable and FinishRecreateTable
 * only set SessionManager's static FirstConnect and hbm2ddl fields, so that shared state is their
 * only link to later calls. ExcuteSQLQueryList and ExcuteSQLQueryListM build on
 * ExcuteSQLQueryDataSet, copying each DataRow into a new T by matching column names to property
 * names and passing unmatched or unassignable properties to an AnalizeHandler callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Criterion;
using NHibernate.Transform;
using NHibernate.Type;
using System.Data;
using Microsoft.CSharp.RuntimeBinder;
using System.Data.SqlClient;

namespace BelviFen.DAL.Base
{
    /// <summary>
    /// Every method opens its own session through SessionManager, so entities returned from one
    /// call are detached from any later call.
    /// </summary>
    public class NHibernateDaoHelper
    {
        /// <summary>
        /// 重置Session
        /// </summary>
        public static void ResetSession()
        {
            // Only sets SessionManager.FirstConnect to true and does nothing else here; any effect
            // depends on how SessionManager reads that flag when GetSession is next called.
            SessionManager.FirstConnect = true;
        }

        /// <summary>
        /// 重置Session
        /// </summary>
        public static void StartRecreateTable()
        {
            // Drop-and-create takes effect only when the factory is rebuilt, which the
            // FirstConnect assignment below triggers.
            SessionManager.hbm2ddl = hbm2ddl_enum.create;
            SessionManager.FirstConnect = true;
        }

        /// <summary>
        /// 配置完成
        /// </summary>
        public static void FinishRecreateTable()
        {
            // Returns to the configured schema mode; until this runs, every rebuilt factory
            // recreates the tables again.
            SessionManager.hbm2ddl = hbm2ddl_enum.configset;
            // FirstConnect is set again after the mode changes back, in the same way
            // StartRecreateTable sets it, so the configured mode is the one seen on the next
            // connect.
            SessionManager.FirstConnect = true;
        }


        /// <summary>
        /// 创建NHibernate数据库会话
        /// </summary>
        public static void OpenSession()
        {
            // Calls GetSession only for its effect inside SessionManager; the returned session is
            // neither stored nor returned nor disposed here.
            SessionManager.GetSession();
        }
        /// <summary>
        /// Passes straight through to SessionManager.TryConnect and returns nothing of its own, so
        /// callers learn the outcome only from SessionManager's behaviour.
        /// </summary>
        public static void TryConnect()
        {
            SessionManager.TryConnect();
        }

        /// <summary>
        /// 查询结果主要属性
        /// </summary>
        /// <param name="sHQL">HQL查询语句</param>
        /// <param name="parameter">HQL中所带的参数</param>
        /// <returns>动态类型对象</returns>
        public static IList<object[]> GetMainFields(string sHQL, Hashtable parameter = null)
        {
            // The session and transaction are disposed in reverse order of creation when the
            // method leaves, whether it returns or throws, so the returned rows are plain arrays
            // detached from any session.
            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The HQL text is parsed by NHibernate against the mapped entities, so it
                        // names classes and properties, not tables and columns.
                        IQuery query = session.CreateQuery(sHQL);

                        if (parameter != null)
                        {
                            // Each Hashtable entry becomes a named HQL parameter: a key "id" binds
                            // ":id" in the query, and the parameter type is taken from the value,
                            // since no type is passed.
                            foreach (DictionaryEntry de in parameter)
                            {
                                query.SetParameter(de.Key.ToString(), de.Value);
                            }
                        }

                        // Each row comes back as an object array holding the selected columns in
                        // HQL select order.
                        IList<object[]> result = query.List<object[]>();
                        // The list is fully materialised by List before Commit runs, so the rows
                        // are available after the transaction ends.
                        transaction.Commit();

                        return result;
                    }
                    catch (HibernateException ex)
                    {
                        // Only HibernateException triggers this rollback; any other exception type
                        // leaves through the using blocks, which dispose the transaction without
                        // this explicit rollback or the log entry.
                        transaction.Rollback();
                        Log.LogHelper.Error(ex.Message, ex);

                        // The same exception object is passed back to the caller once it has been
                        // logged.
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// 查询指定对象的全部数据
        /// </summary>
        /// <typeparam name="T">返回查询结果</typeparam>
        /// <returns>查询到的结果列表</returns>
        public static IList<T> GetEntityAll<T>() where T : class
        {
            // QueryOver with no restrictions selects every row of T's mapped table, so the result
            // size grows with the table.
            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // No commit is issued here; disposing the transaction after a read-only
                        // query rolls it back without losing data.
                        IList<T> list = session.QueryOver<T>().List();
                        return list;
                    }
                    catch (HibernateException ex)
                    {
                        // Unlike GetMainFields there is no explicit rollback here; the transaction
                        // is left to the using block.
                        Log.LogHelper.Error(ex.Message, ex);

                        throw ex;
                    }
                }
            }
        }
        /// <summary>
        /// 根据HQL查询语句执行查询
        /// </summary>
        /// <typeparam name="T">查询结果实体类类型</typeparam>
        /// <param name="strHQL">HQL查询语句</param>
        /// <param name="parameter">HQL中所带的参数</param>
        /// <returns>实体类集合</returns>
        public static IList<T> GetEntities<T>(string strHQL, Hashtable parameter = null)
        {
            // T has to match the shape the HQL produces: an entity type for a plain "from" query,
            // or a scalar type such as long for a single selected aggregate.
            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        IQuery query = session.CreateQuery(strHQL);

                        if (parameter != null)
                        {
                            foreach (DictionaryEntry de in parameter)
                            {
                                query.SetParameter(de.Key.ToString(), de.Value);
                            }
                        }

                        // Parameters are bound exactly as in GetMainFields, so the same Hashtable
                        // can be reused across the two methods.
                        IList<T> result = query.List<T>();
                        transaction.Commit();

                        return result;
                    }
                    catch (HibernateException ex)
                    {
                        transaction.Rollback();
                        Log.LogHelper.Error(ex.Message, ex);

                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// 根据键值加载实体类
        /// </summary>
        /// <typeparam name="T">实体类类型</typeparam>
        /// <param name="id">实体类键值</param>
        /// <returns>实体类对象</returns>
        public static T GetEntity<T>(int id)
        {
            // The id is passed boxed as an int, so it has to match the entity's mapped identifier
            // type for Get to find the row.
            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Returns null when no row has this key; the session closes before the
                        // caller gets the entity, so lazy members cannot load afterwards.
                        return session.Get<T>(id);
                    }
                    catch (HibernateException ex)
                    {
                        Log.LogHelper.Error(ex.Message, ex);

                        throw ex;
                    }
                }
            }
        }


        /// <summary>
        /// 添加一条记录
        /// </summary>
        /// <param name="entity">添加的实体类</param>
        /// <returns>执行结果</returns>
        public static object AddEntity(object entity)
        {
            // resultKey stays null until Save succeeds; on any failure the method throws instead
            // of returning it.
            object resultKey = null;
            try
            {
                using (ISession session = SessionManager.GetSession())
                {
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        // Save returns the generated identifier, which becomes the return value.
                        resultKey=session.Save(entity);
                        // Commit writes the insert; the Flush after it runs on the same session
                        // before the using blocks dispose it.
                        transaction.Commit();
                        session.Flush();
                    }
                }

            }
            catch (Exception ex)
            {
                // This method catches every Exception, not only HibernateException, so failures
                // such as a null entity are logged as well before being rethrown, and no explicit
                // rollback is made.
                Log.LogHelper.Error(ex.Message, ex);

                throw ex;
            }

            // The identifier comes back boxed in its mapped type, for example an int key arrives
            // as an object holding an int, so callers cast it themselves.
            return resultKey;
        }

        /// <summary>
        /// 新增实体类对象
        /// </summary>
        public static bool BatchAddEntity(List<object> entities)
        {
            // result becomes true only after Commit returns; a failure throws rather than
            // returning false, so false is never actually returned.
            bool result = false;

            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The count is read once before the loop, so an empty list skips the loop,
                        // commits nothing and returns true, while a null list throws
                        // NullReferenceException, which this catch does not handle.
                        for (int i = 0, count = entities.Count; i < count; i++)
                        {
                            // Entities already attached to this session are skipped so they are
                            // not saved twice.
                            if (!session.Contains(entities[i]))
                            {
                                session.Save(entities[i]);
                            }
                            //进行缓存分区，每批1000个
                            if (i % 1000 == 0)
                            {
                                // Flush sends the pending inserts inside the still-open
                                // transaction, and Clear then detaches them so the session's
                                // first-level cache does not keep growing.
                                session.Flush();
                                session.Clear();
                            }
                        }
                        // Nothing is permanent until this single Commit, so a failure at any
                        // entity rolls back every insert in the list, including those already
                        // flushed.
                        transaction.Commit();
                        result = true;
                    }
                    catch (HibernateException ex)
                    {
                        transaction.Rollback();
                        Log.LogHelper.Error(ex.Message, ex);
                        throw ex;
                    }
                }
                // Clear and Close run after the transaction block has ended, before the session's
                // own using disposal.
                session.Clear();
                session.Close();
            }

            return result;
        }

        /// <summary>
        /// 修改实体类对象
        /// </summary>
        /// <param name="entity">修改的实体类</param>
        /// <returns>执行结果</returns>
         public static bool UpdateEntity(object entity, object key = null)
        {
            // result is set to true only after one of the two commit paths succeeds; errors throw
            // instead of returning false.
            bool result = false;

            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // A NonUniqueObjectException means another instance with the same id is
                        // already in the session; it falls back to Merge.
                        try
                        {
                            // Without a key, NHibernate takes the identifier from the entity
                            // itself; with a key, that value is used as the identifier of the row
                            // to update.
                            if (key == null)
                            {
                                session.Update(entity);
                            }
                            else
                            {
                                session.Update(entity,key);
                            }
                            transaction.Commit();
                            // The Flush after Commit runs only on the plain Update path; the Merge
                            // path below commits without it.
                            session.Flush();
                        }
                        catch (NonUniqueObjectException)
                        {
                            // Merge copies the entity's state onto the instance the session
                            // already holds and updates that one; the object passed in stays
                            // detached.
                            session.Merge(entity);
                            transaction.Commit();
                        }
                        result = true;
                    }
                    catch (HibernateException ex)
                    {
                        // NonUniqueObjectException is handled by the inner catch first, so this
                        // outer catch sees only other HibernateException failures, including one
                        // thrown by Merge or its Commit.
                        transaction.Rollback();
                        Log.LogHelper.Error(ex.Message, ex);

                        throw ex;
                    }
                }
                // Clear and Close run only when no exception escaped, because a rethrow leaves the
                // using block before reaching them.
                session.Clear();
                session.Close();
            }

            return result;
         }

         /// <summary>
         /// 批量修改实体类对象
         /// </summary>
         /// <param name="entities">实体类集合</param>
         /// <returns>执行结果</returns>
         public static bool BatchUpdateEntity(List<object> entities)
         {
             // An empty list commits nothing and returns true; a null list throws
             // NullReferenceException, which the HibernateException catch does not handle.
             bool result = false;

             using (ISession session = SessionManager.GetSession())
             {
                 using (ITransaction transaction = session.BeginTransaction())
                 {
                     try
                     {
                         for (int i = 0, count = entities.Count;i< count;i++)
                         {
                             // Update reattaches each detached entity to this session, and the SQL
                             // update is issued at the next flush or at commit.
                             session.Update(entities[i]);
                             // Flushes at i = 0, 20, 40 ... so memory use stays bounded for large
                             // lists.
                             if (i % 20 == 0)
                             {
                                 session.Flush();
                                 session.Clear();
                             }
                         }
                         // All updates share this one transaction, so a failure on any element
                         // rolls back the flushed updates as well.
                         transaction.Commit();
                         result = true;
                     }
                     catch (HibernateException ex)
                     {
                         transaction.Rollback();
                         Log.LogHelper.Error(ex.Message, ex);

                         throw ex;
                     }
                 }
             }

             return result;
         }

         /// <summary>
         /// 删除指定的实体类对象
         /// </summary>
         /// <param name="entity">实体类对象</param>
         /// <returns>执行结果</returns>
         public static bool DeleteEntity(object entity)
         {
             // result is true only after Commit returns; a failure rethrows, so false is never
             // returned.
             bool result = false;
             using (ISession session = SessionManager.GetSession())
             {
                 using (ITransaction transaction = session.BeginTransaction())
                 {
                     try
                     {
                         // Delete accepts a detached entity that carries its identifier; the
                         // delete is sent to the database when the transaction commits.
                         session.Delete(entity);
                         transaction.Commit();
                         session.Flush();
                         result = true;
                     }
                     catch (HibernateException ex)
                     {
                         transaction.Rollback();
                         Log.LogHelper.Error(ex.Message, ex);

                         throw ex;
                     }
                 }
             }
             return result;
         }

        /// <summary>
        /// 批量删除指定的实体类对象
        /// </summary>
        /// <param name="entityList">实体类对象集合</param>
        /// <returns>执行结果</returns>
        public static int BatchDeleteEntity(dynamic entityList)
        {
            // Stays 0 when deletion fails before commit; otherwise it equals the list count, not a
            // row count from the database.
            int result = 0;
            // All deletions share one session and one transaction, so either every element is
            // removed or, on a HibernateException, none is.
            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The argument is dynamic, so any object with Count and an indexer works;
                        // a missing member fails at runtime with a RuntimeBinderException that is
                        // not caught here.
                        for (int i = 0, count = entityList.Count; i < count; i++)
                        {
                            // Elements are deleted in index order from 0 to Count - 1; the cached
                            // count from the loop header bounds the loop, and count is converted
                            // to int at runtime when the header runs.
                            session.Delete(entityList[i]);
                        }
                        transaction.Commit();
                        session.Flush();
                        // Count is read again through dynamic binding after the commit, so the
                        // value reflects the list as it stands at that moment.
                        result = entityList.Count;
                    }
                    catch (HibernateException ex)
                    {
                        transaction.Rollback();
                        Log.LogHelper.Error(ex.Message, ex);

                        throw ex;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 自增保存
        /// </summary>
        public static bool SaveOrUpdateEntity(object entity)
        {
            // result turns true only after Commit returns; an exception rethrows instead of
            // returning false.
            bool result = false;
            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // SaveOrUpdate inserts the entity when its identifier counts as unsaved
                        // for the mapping and updates it otherwise, so one call covers both new
                        // and existing rows.
                        session.SaveOrUpdate(entity);
                        transaction.Commit();
                        session.Flush();
                        result = true;
                    }
                    catch (HibernateException ex)
                    {
                        // No explicit rollback is made here; the transaction is left to its using
                        // block when the exception propagates.
                        Log.LogHelper.Error(ex.Message, ex);
                        throw ex;
                    }
                }
            }
            return result;
        }

     

        /// <summary>
        /// 执行HQL语句,并返回下一个机械号
        /// </summary>
        /// <param name="sHQL">HQL语句</param>
        /// <returns>执行后获取的机械号</returns>
        public static int CreateQuery(string sHQL, int defaultValue)
        {
            // result starts at defaultValue so that both a null result and a logged
            // HibernateException leave the method returning defaultValue.
            int result = defaultValue;
            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The query should return a single value, for example a maximum; more than
                        // one row makes UniqueResult throw.
                        object mechanicalNumber = session.CreateQuery(sHQL).UniqueResult();
                        // A null result is what an aggregate such as max returns over no rows,
                        // which is why it maps straight to defaultValue.
                        if (mechanicalNumber == null)
                        {
                            result = defaultValue;
                        }
                        else
                        {
                            // The stored value is offset by defaultValue, for example 7 with a
                            // defaultValue of 1 gives 8; a null result, as in an empty table,
                            // gives just defaultValue.
                            result = defaultValue + int.Parse(mechanicalNumber.ToString());
                        }
                    }
                    catch (HibernateException ex)
                    {
                        // The exception is logged and swallowed, so callers receive defaultValue
                        // on failure.
                        Log.LogHelper.Error(ex.Message, ex);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 执行SQL语句,返回0表示未执行,大于0表示执行
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>受影响行数</returns>
        public static int CreateSQLQuery(string sql, Hashtable parameter)
        {
            // result stays 0 unless ExecuteUpdate runs and the transaction commits; a failure
            // rethrows instead of returning 0.
            int result = 0;
            using (ISession session = SessionManager.GetSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // This is native SQL, not HQL, so it names tables and columns directly;
                        // parameters are still named, so a key "id" binds ":id" in the SQL text.
                        ISQLQuery query = session.CreateSQLQuery(sql);


                        if (parameter != null)
                        {
                            foreach (DictionaryEntry de in parameter)
                            {
                                query.SetParameter(de.Key.ToString(), de.Value);
                            }
                        }

                        // Returns the affected row count; 0 means nothing matched.
                        result = query.ExecuteUpdate();
                        transaction.Commit();
                    }
                    catch (HibernateException ex)
                    {
                        Log.LogHelper.Error(ex.Message, ex);
                        // Here the log entry is written before the rollback, the reverse of the
                        // order used in the other write methods.
                        transaction.Rollback();
                        throw ex;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 执行SQL语句,返回执行第一行第一列;没有返回结果集是返回0
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>第一行第一列的值</returns>
        public static int CreateResultSQLQuery(string sql, Hashtable parameter)
        {
            // result stays 0 for an empty result set and for a NULL first column, so callers
            // cannot tell those cases from a real 0.
            int result = 0;
            using (ISession session = SessionManager.GetSession())
            {
                // No transaction is opened, so the query runs under the connection's own default
                // behaviour.
                try
                {
                    ISQLQuery query = session.CreateSQLQuery(sql);
                    if (parameter != null)
                    {
                        foreach (DictionaryEntry de in parameter)
                        {
                            query.SetParameter(de.Key.ToString(), de.Value);
                        }
                    }

                    // UniqueResult expects at most one row; a query such as "select count(*) from
                    // T" returning 5 gives result 5.
                    object obj = query.UniqueResult();
                    if (obj != null)
                    {
                        // The first column is parsed through its text form, so a non-integer value
                        // such as a decimal throws FormatException.
                        result = int.Parse(obj.ToString());
                    }
                }
                catch (HibernateException ex)
                {
                    // Only HibernateException is logged; a FormatException from int.Parse reaches
                    // the caller without a log entry.
                    Log.LogHelper.Error(ex.Message, ex);
                    throw ex;
                }
            }

            return result;
        }
        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        /// <param name="sql">需执行sql语句</param>
        /// <param name="parameter">参数表</param>
        /// <returns>DataSet</returns>
        public static DataSet ExcuteSQLQueryDataSet(string sql, Hashtable parameter = null)
        {
            // The command runs directly on the session's ADO.NET connection, so NHibernate's query
            // parsing and parameter syntax do not apply and the command is not attached to any
            // transaction.
            DataSet ds = new DataSet();
            try
            {
                using (ISession session = SessionManager.GetSession())
                {
                    using (IDbCommand command = session.Connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        // The timeout is in seconds, so 80000 is about 22 hours, which stops long
                        // report queries from being cut off.
                        command.CommandTimeout = 80000;
                        if (parameter != null)
                        {
                            foreach (DictionaryEntry de in parameter)
                            {
                                IDbDataParameter param = command.CreateParameter();
                                // The key is passed to the provider unchanged, so it must be
                                // written in whatever parameter name form the underlying ADO.NET
                                // provider expects; no prefix is added here.
                                param.ParameterName = de.Key.ToString();
                                param.Value = de.Value;
                                command.Parameters.Add(param);
                            }
                        }

                        DataTable dt = new DataTable();
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            // The schema table holds one row per result column, in the same order
                            // as the reader's ordinals, which is what lets the two loops below
                            // line up.
                            DataTable schema = reader.GetSchemaTable();
                            for (int i = 0; i < schema.Rows.Count; i++)
                            {
                                // Column 0 of the schema table is the column name.
                                string columnName = schema.Rows[i][0].ToString();
                                // The try guards only the DataType lookup on the schema row; if
                                // that lookup throws, the string default is kept.
                                Type datatype = typeof(string);
                                try
                                {
                                    datatype = schema.Rows[i]["DataType"] as Type;
                                }
                                catch
                                {
                                }
                                // A DateTime column becomes two columns: nameDateTime keeps the
                                // typed value, and name holds an invariant-culture string. For
                                // example, a column "Punch" gives PunchDateTime and Punch.
                                if (datatype == typeof(DateTime))
                                {
                                    // The Contains check covers only the typed column; a duplicate
                                    // plain name still throws from Columns.Add.
                                    if (!dt.Columns.Contains(columnName + "DateTime"))
                                    {
                                        dt.Columns.Add(columnName + "DateTime", datatype);
                                    }
                                    dt.Columns.Add(columnName, typeof(string));
                                }
                                else
                                {
                                    dt.Columns.Add(columnName, datatype);
                                }
                            }
                            // obj is reused across cells; each iteration overwrites it with the
                            // current ordinal's value before any use.
                            object obj = null;
                            while (reader.Read())
                            {
                                int fieldCount = reader.FieldCount;
                                List<object> list = new List<object>();
                                for (int j = 0; j < fieldCount; j++)
                                {
                                    // GetValue returns DBNull.Value for SQL NULL, and that value
                                    // is stored as it is in the DataTable.
                                    obj = reader.GetValue(j);
                                    Type datatype = typeof(string);
                                    try
                                    {
                                        // The schema is looked up again per cell with the same
                                        // rule as when the columns were built, so each DateTime
                                        // cell produces exactly the two slots its columns expect.
                                        datatype = schema.Rows[j]["DataType"] as Type;
                                    }
                                    catch
                                    {
                                    }
                                    if (datatype == typeof(DateTime))
                                    {
                                        // Values go in the same order as the columns, typed first
                                        // and then the string, so each row array lines up with the
                                        // schema built above.
                                        list.Add(obj);
                                        if(obj is DateTime)
                                        {
                                            list.Add(((DateTime)obj).ToString(System.Globalization.CultureInfo.InvariantCulture));
                                        }
                                        else
                                        {
                                            // A DateTime column whose cell is not a DateTime, such
                                            // as a NULL, gets a null string slot so the position
                                            // count still matches.
                                            list.Add(null);
                                        }
                                    }
                                    else
                                    {
                                        list.Add(obj);
                                    }
                                }
                                // Rows.Add places the array's values into columns by position, so
                                // the array length has to equal the column count built above.
                                dt.Rows.Add(list.ToArray());
                            }
                        }

                        // The DataSet ends up holding exactly this one table, which is still added
                        // when the query returns no rows.
                        ds.Tables.Add(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogHelper.Error(ex.Message, ex);
                throw ex;
            }

            return ds;
        }
        /// <summary>
        /// 执行SQL语句，返回指定类型的结果集合
        /// </summary>
        /// <typeparam name="T">返回集合的指定类型</typeparam>
        /// <param name="sql">需执行的sql语句</param>
        /// <param name="parameter">参数表</param>
        /// <param name="callback">解析不在对应属性的响应</param>
        /// <returns>List</returns>
        public static List<T> ExcuteSQLQueryList<T>(string sql, Hashtable parameter = null, AnalizeHandler callback = null)
        {
            // All rows are read into memory by ExcuteSQLQueryDataSet first; mapping begins only
            // after the connection work has finished.
            DataSet ds = ExcuteSQLQueryDataSet(sql, parameter);
            List<T> result = new List<T>();
            // When there is no table or no row, an empty list is returned, never null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr != null)
                    {
                        T model = default(T);
                        try
                        {
                            // Needs a public parameterless constructor; a type without one yields
                            // default(T), which is still added to the result.
                            model = (T)typeof(T).Assembly.CreateInstance(typeof(T).FullName);
                        }
                        catch { }
                        if (model != null)
                        {
                            // For each row, every property that GetProperties returns for T is
                            // visited, and matching is done by property name against column name.
                            typeof(T).GetProperties().ToList().ForEach(item =>
                            {
                                if (dt.Columns.Contains(item.Name))
                                {
                                    // For a DateTime column "Punch", a property named Punch
                                    // receives the invariant-culture string and is parsed back
                                    // below, while a property named PunchDateTime receives the
                                    // typed value.
                                    object value = dr[item.Name];
                                    try
                                    {
                                        if (item.PropertyType == typeof(int))
                                        {
                                            int iValue;
                                            // An unparsable or DBNull value becomes 0, because
                                            // TryParse leaves 0 on failure.
                                            int.TryParse(value.ToString(), out iValue);
                                            item.SetValue(model, iValue,null);
                                        }
                                        else if (item.PropertyType == typeof(long))
                                        {
                                            long lValue;
                                            // Same rule as the int branch: DBNull turns into an
                                            // empty string, TryParse fails and the property gets
                                            // 0.
                                            long.TryParse(value.ToString(), out lValue);
                                            item.SetValue(model, lValue, null);
                                        }
                                        else if (item.PropertyType == typeof(DateTime))
                                        {
                                            // The string form is parsed with the invariant culture
                                            // to round-trip the text written by
                                            // ExcuteSQLQueryDataSet; if parsing fails, the
                                            // property keeps its default.
                                            if (value is string && value != null)
                                            {
                                                DateTime dtValue;
                                                if (DateTime.TryParse(value.ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtValue))
                                                {
                                                    item.SetValue(model, dtValue, null);
                                                }
                                            }
                                            else
                                            {
                                                // A non-string value, such as a typed DateTime from
                                                // a nameDateTime column, is assigned directly;
                                                // DBNull makes SetValue throw, which sends the
                                                // property to the callback.
                                                item.SetValue(model, value, null);
                                            }
                                        }
                                        else
                                        {
                                            // SetValue does not convert types, so a column whose
                                            // type differs from the property type, or a DBNull
                                            // cell, throws here and the property is passed to the
                                            // callback instead.
                                            item.SetValue(model, value, null);
                                        }
                                    }
                                    catch
                                    {
                                        if (callback != null)
                                        {
                                            // The callback receives the partly filled model, the
                                            // property name and the whole row, so it can read any
                                            // column and set the value itself.
                                            callback(model, item.Name, dr);
                                        }
                                    }
                                }
                                else
                                {
                                    // Properties that have no matching column are also passed to
                                    // the callback so the caller can fill them.
                                    if (callback != null)
                                    {
                                        callback(model, item.Name, dr);
                                    }
                                }
                            });
                        }

                        // Rows are added in DataTable order, one model per non-null row.
                        result.Add(model);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 查询方法中的解析单个结果，添加属性至对应的类型当中
        /// </summary>
        /// <param name="model">反射的实体类</param>
        /// <param name="properName">属性名称</param>
        /// <param name="dr">查询的结果行</param>
        public delegate void AnalizeHandler(object model, string properName, DataRow dr);
        /// <summary>
        /// 执行SQL语句，返回指定类型的结果集合
        /// </summary>
        /// <typeparam name="T">返回集合的指定类型</typeparam>
        /// <param name="sql">需执行的sql语句</param>
        /// <param name="parameter">参数表</param>
        /// <param name="callback">解析不在对应属性的响应</param>
        /// <returns>List</returns>
        public static List<T> ExcuteSQLQueryListM<T>(string sql, Hashtable parameter = null, AnalizeHandler callback = null)
        {
            // Uses the same per-row mapping as ExcuteSQLQueryList, but several tasks fill the
            // shared results list at once, and the callback may run on several threads at the same
            // time.
            DataSet ds = ExcuteSQLQueryDataSet(sql, parameter);
            List<T> results = new List<T>();
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                // Rows are split into chunks of 1000 with one task per chunk; adds to the shared
                // list are serialised through the lock, so the order of the results is not
                // guaranteed.
                LockObject lockobj = new LockObject();
                // With 2500 rows, tasks start at 0, 1000 and 2000 and cover rows 0 to 999, 1000 to
                // 1999 and 2000 to 2499, the last one stopped by the row count.
                int limit = 1000;
                int i = 0;
                List<Task> tasks = new List<Task>();
                
                while (i < dt.Rows.Count)
                {
                    // Each task gets its own TaskObject, so the closures do not share the outer
                    // counter i, which keeps changing.
                    var taskObject = new TaskObject() { i = i,max= i + limit };
                    
                    tasks.Add(Task.Factory.StartNew(() =>
                    {
                        // The loop stops at whichever comes first, the chunk's max or the end of
                        // the table, so the final chunk never reads past the last row.
                        while (taskObject.i < taskObject.max && taskObject.i < dt.Rows.Count)
                        {
                            var dr = dt.Rows[taskObject.i];
                            if (dr != null)
                            {
                                T model = default(T);
                                try
                                {
                                    model = (T)typeof(T).Assembly.CreateInstance(typeof(T).FullName);
                                }
                                catch { }
                                if (model != null)
                                {
                                    typeof(T).GetProperties().ToList().ForEach(item =>
                                    {
                                        if (dt.Columns.Contains(item.Name))
                                        {
                                            object value = dr[item.Name];
                                            try
                                            {
                                                if (item.PropertyType == typeof(int))
                                                {
                                                    int iValue;
                                                    int.TryParse(value.ToString(), out iValue);
                                                    item.SetValue(model, iValue, null);
                                                }
                                                else if (item.PropertyType == typeof(long))
                                                {
                                                    long lValue;
                                                    long.TryParse(value.ToString(), out lValue);
                                                    item.SetValue(model, lValue, null);
                                                }
                                                else if (item.PropertyType == typeof(DateTime))
                                                {
                                                    if (value is string && value != null)
                                                    {
                                                        DateTime dtValue;
                                                        if (DateTime.TryParse(value.ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtValue))
                                                        {
                                                            item.SetValue(model, dtValue, null);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        item.SetValue(model, value, null);
                                                    }
                                                }
                                                else
                                                {
                                                    item.SetValue(model, value, null);
                                                }
                                            }
                                            catch
                                            {
                                                if (callback != null)
                                                {
                                                    callback(model, item.Name, dr);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (callback != null)
                                            {
                                                callback(model, item.Name, dr);
                                            }
                                        }
                                    });
                                }
                                LockHelper.Lock(lockobj, true, () =>
                                {
                                    results.Add(model);
                                });
                            }
                            // The index advances for every row, including a null one, so each
                            // chunk always moves forward to its max.
                            taskObject.i++;
                        }
                    }));
                    // The outer index advances by the chunk size right after a task is started, so
                    // the next chunk begins where this one ends.
                    i += limit;
                }
                // Polls every 200 ms until every task has finished, so the method returns only
                // once all rows are mapped.
                while (tasks.Count > 0)
                {
                    // The loop iterates a copy of the list because removing from a List while
                    // enumerating that same list throws InvalidOperationException.
                    foreach (var task in new List<Task>(tasks))
                    {
                        if (task == null || !TaskExtend.IsAlive(task))
                        {
                            tasks.Remove(task);
                        }
                    }
                    // The 200 ms sleep runs on the calling thread, so the caller is blocked for
                    // the whole mapping.
                    Thread.Sleep(200);
                }
            }

            return results;
        }

        /// <summary>
        /// 执行DetachedCriteria查询语句
        /// </summary>
        /// <typeparam name="T">查询集合返回类型</typeparam>
        /// <param name="subCrit">查询语句</param>
        /// <returns>查询结果</returns>
        public static IList<T> GetReportData<T>(DetachedCriteria subCrit)
        {
            // list stays null only if an exception is thrown, and in that case the method rethrows
            // instead of returning it.
            IList<T> list = null;
            using (ISession session = SessionManager.GetSession())
            {
                try
                {
                    // The detached criteria is bound to this session only for this call.
                    list = subCrit.GetExecutableCriteria(session).List<T>();
                }
                catch (HibernateException ex)
                {
                    Log.LogHelper.Error(ex.Message, ex);
                    throw ex;
                }
                finally
                {
                    // Close runs in finally, whether or not the query throws, before the using
                    // block disposes the session.
                    session.Close();
                }
            }

            return list;
        }

        /// <summary>
        /// Holds one chunk's current row index i and exclusive upper bound max;
        /// ExcuteSQLQueryListM's task advances i until it reaches max or the table's row count.
        /// </summary>
        private class TaskObject
        {
            public int i { get; set; }
            public int max { get; set; }
        }
    }
}
