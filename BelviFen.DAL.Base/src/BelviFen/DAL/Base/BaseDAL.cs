using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using NHibernate;
using NHibernate.Criterion;
using BelviFen.Log;

namespace BelviFen.DAL.Base
{
    /// <summary>
    /// DAL基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BaseDAL<T> where T : class
    {
        /// <summary>
        /// 重置数据库链接
        /// </summary>
        public void ResetSession()
        {
            // All persistence calls go through NHibernateDaoHelper; this class adds no state, so
            // one instance per entity type can be shared.
            NHibernateDaoHelper.ResetSession();
        }

        /// <summary>
        /// 通过sql语句查询主表Main的字段
        /// </summary>
        /// <param name="sHQL"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public IList<object[]> GetMainFields(string sHQL, Hashtable parameter = null)
        {
            // Rows come back as object arrays in the column order of the select list in sHQL.
            return NHibernateDaoHelper.GetMainFields(sHQL, parameter);
        }


        #region Public Methods

        /// <summary>
        /// 获取对象全列表
        /// </summary>
        /// <returns></returns>
        public IList<T> FindAll()
        {
            return NHibernateDaoHelper.GetEntityAll<T>();
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="sHQL"></param>
        /// <param name="parameter">参数集合</param>
        /// <returns></returns>
        public IList<T> GetEntities(string sHQL, Hashtable parameter)
        {
            return NHibernateDaoHelper.GetEntities<T>(sHQL, parameter);
        }

        /// <summary>
        /// 获取对象
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>对象</returns>
        public T GetEntity(int id)
        {
            return NHibernateDaoHelper.GetEntity<T>(id);
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>是否成功</returns>
        public object Create(T model)
        {
            // Returns whatever the helper returns for the new record, not a success flag despite
            // the summary.
            return NHibernateDaoHelper.AddEntity(model);
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>是否成功</returns>
        public bool Update(T model)
        {
            // Null is passed as the helper's second argument, so the update uses its default
            // behaviour.
            return NHibernateDaoHelper.UpdateEntity(model, null);
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>是否成功</returns>
        public bool Delete(T model)
        {
            return NHibernateDaoHelper.DeleteEntity(model);
        }

        /// <summary>
        /// 批量添加记录
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public bool BatchAddEntity(List<object> entityList)
        {
            // The list is untyped, so mixed entity types may be passed; none of them are
            // constrained to T.
            return NHibernateDaoHelper.BatchAddEntity(entityList);
        }

        /// <summary>
        /// 批量修改记录
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public bool BatchUpdateEntity(List<object> entityList)
        {
            return NHibernateDaoHelper.BatchUpdateEntity(entityList);
        }

        /// <summary>
        /// 批量删除记录
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int BatchDeleteEntity(List<object> entityList)
        {
            // Unlike the other batch calls this returns a count rather than a flag.
            return NHibernateDaoHelper.BatchDeleteEntity(entityList);
        }

        #endregion

        #region 类型差异

        /// <summary>
        /// HQL的SQLQuery操作
        /// </summary>
        /// <param name="sHQL">hql语句</param>
        public int CreateQuery(string sHQL, int defaultValue = 0)
        {
            // When the query yields no value the result is defaultValue, and on a query failure it
            // is also defaultValue rather than an exception.
            return NHibernateDaoHelper.CreateQuery(sHQL, defaultValue);
        }

        /// <summary>
        /// SQLQuery操作
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public int CreateSQLQuery(string sql, Hashtable parameter)
        {
            return NHibernateDaoHelper.CreateSQLQuery(sql, parameter);
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int CreateResultSQLQuery(string sql, Hashtable parameter)
        {
            return NHibernateDaoHelper.CreateResultSQLQuery(sql, parameter);
        }

        /// <summary>
        /// 执行SQL查询并返回数据集
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(string sql, Hashtable parameter = null)
        {
            // Thin public wrapper over the protected query method so callers outside the hierarchy
            // can get a DataSet.
            return ExcuteSQLQueryDataSet(sql, parameter);
        }
        /// <summary>
        /// 执行SQL查询并返回数据表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string sql, Hashtable parameter = null)
        {
            DataSet dataSet = ExecuteDataSet(sql, parameter);
            // An empty first table is reported as null, the same as a failed or missing result, so
            // callers must null-check rather than test Rows.Count.
            if (dataSet == null || dataSet.Tables.Count < 1 || dataSet.Tables[0] == null ||
                dataSet.Tables[0].Rows == null || dataSet.Tables[0].Rows.Count < 1)
            {
                return null;
            }
            // Only the first table is returned; any further result sets from the statement are
            // dropped.
            return dataSet.Tables[0];
        }
        /// <summary>
        /// 执行SQL查询
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        protected DataSet ExcuteSQLQueryDataSet(string sql, Hashtable parameter = null)
        {
            return NHibernateDaoHelper.ExcuteSQLQueryDataSet(sql, parameter);
        }

        /// <summary>
        /// 执行sql语句查询后，结果写入具体model，并返回列表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        protected List<T> ExcuteSQLQueryList(string sql, Hashtable parameter = null,
            NHibernateDaoHelper.AnalizeHandler callback = null)
        {
            // The callback, when given, is handed to the helper to map each row onto a T.
            return NHibernateDaoHelper.ExcuteSQLQueryListM<T>(sql, parameter, callback);
        }

        #endregion

        #region 报表查询

        /// <summary>
        /// NHibernate查询方法
        /// </summary>
        /// <param name="subCrit">NHibernate查询对象</param>
        /// <returns></returns>
        public IList<T> GetReportData(DetachedCriteria subCrit)
        {
            // The criteria are detached, so they can be built without a session and are bound to
            // one inside the helper.
            return NHibernateDaoHelper.GetReportData<T>(subCrit);
        }

        #endregion
    }
}
