/*
 * Business logic for the ZenlaLorSync sync queue table. Single create, update and delete report
 * ErrorCode.SAVESUCCEED or SAVEFAILED, while batch operations return a bool or a count and turn
 * exceptions into false or 0. Reads select pending entries for a zone client id, meaning
 * return_flag 0, or one entry by op_id. SetErrorQueue sets return_flag to -1, which removes the
 * entry from that pending selection. Deleting the whole queue or one zone runs raw SQL against
 * zenlalor_sync_queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using NHibernate;
using NHibernate.Criterion;
using BelviFen.Global.Core;

using BelviFen.Entities.Terminals;
using BelviFen.DAL.Base;
using BelviFen.DAL.Terminal;

namespace BelviFen.BLL.Terminal
{
    /// <summary>
    /// ZenlaLorSync 协议同步队列连接数据库总线
    /// </summary>
    public class ZenlaLorSyncQueueBLL
    {
        #region 变量

        /// <summary>
        /// ZenlaLorSync 协议同步队列访问类实例
        /// </summary>
        private ZenlaLorSyncQueueDAL syncQueueDAL;

        #endregion

        #region 构造

        /// <summary>
        /// 构造类
        /// </summary>
        public ZenlaLorSyncQueueBLL()
        {
            // Every method except GetSyncQueuesByZone and SetErrorQueue goes through this DAL
            // instance.
            this.syncQueueDAL = new ZenlaLorSyncQueueDAL();
        }

        #endregion

        #region 新增

        /// <summary>
        /// 创建一个 ZenlaLorSync 协议同步队列
        /// </summary>
        /// <param name="syncQueue"></param>
        /// <returns></returns>
        public ErrorCode CreateSyncQueue(ZenlaLorSyncQueue syncQueue)
        {
            // Create counts as success when it returns non-null, and any exception becomes
            // SAVEFAILED.
            try
            {
                return syncQueueDAL.Create(syncQueue) != null ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// 批量新增 ZenlaLorSync 协议同步信息
        /// </summary>
        /// <param name="syncQueueList">ZenlaLorSync 协议同步信息集合</param>
        /// <returns>
        /// true：批量新增成功
        /// false：批量新增失败
        /// </returns>
        public bool BatchCreateSyncQueue(List<Object> syncQueueList)
        {
            try
            {
                return this.syncQueueDAL.BatchAddEntity(syncQueueList);
            }
            catch
            {
                return false;
            }

        }

        #endregion

        #region 更新

        /// <summary>
        /// 更新一个 ZenlaLorSync 协议同步队列
        /// </summary>
        /// <param name="syncQueue"></param>
        /// <returns></returns>
        public ErrorCode UpdateSyncQueue(ZenlaLorSyncQueue syncQueue)
        {
            // Unlike create, exceptions from Update are not caught here and reach the caller.
            return this.syncQueueDAL.Update(syncQueue) ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
        }

        /// <summary>
        /// 批量更新 ZenlaLorSync 协议同步信息
        /// </summary>
        /// <param name="syncQueueList">ZenlaLorSync 协议同步信息集合</param>
        /// <returns>
        /// true：批量更新成功
        /// false：批量更新失败
        /// </returns>
        public bool BatchUpdateSyncQueue(List<Object> syncQueueList)
        {
            try
            {
                return this.syncQueueDAL.BatchUpdateEntity(syncQueueList);
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除一个 ZenlaLorSync 协议同步队列
        /// </summary>
        /// <param name="syncQueue"></param>
        /// <returns></returns>
        public ErrorCode DeleteSyncQueue(ZenlaLorSyncQueue syncQueue)
        {
            // Exceptions from Delete are not caught here either.
            return this.syncQueueDAL.Delete(syncQueue) ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
        }

        /// <summary>
        /// 批量删除 ZenlaLorSync 协议同步信息
        /// </summary>
        /// <param name="syncQueueList">ZenlaLorSync 协议同步信息集合</param>
        /// <returns>批量删除成功的数量</returns>
        public int BatchDeleteSyncQueue(List<Object> syncQueueList)
        {
            try
            {
                // Any exception is reported as 0 deleted.
                return this.syncQueueDAL.BatchDeleteEntity(syncQueueList);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 清空所有同步队列
        /// </summary>
        /// <returns></returns>
        public int DeleteAll()
        {
            // Removes every queue row, whatever its zone or return_flag, and returns the DAL's
            // result.
            string sql = " delete from zenlalor_sync_queue";
            return this.syncQueueDAL.CreateSQLQuery(sql, null);
        }

        /// <summary>
        /// 清空指定区域的同步队列
        /// </summary>
        /// <returns></returns>
        public int DeleteSyncQueueByZone(long zone_clientID)
        {
            string sql = "delete from zenlalor_sync_queue where zone_clientID=" + zone_clientID;
            return this.syncQueueDAL.CreateSQLQuery(sql, null);
        }

        #endregion

        #region 获取

        /// <summary>
        /// Returns only pending entries (return_flag 0) for the zone, capped at count rows with a
        /// default of 2000. No ordering is set, so the database decides which rows fill the cap.
        /// </summary>
        public List<ZenlaLorSyncQueue> GetSyncQueuesByZone(long zone_clientID, int count = 2000)
        {
            // Builds the criteria on the session from SessionManager rather than through
            // syncQueueDAL.
            ICriteria criteria = SessionManager.GetSession().CreateCriteria(typeof(ZenlaLorSyncQueue));
            criteria.Add(Restrictions.Eq("zone_clientID", zone_clientID));
            criteria.Add(Restrictions.Eq("return_flag", 0));
            return new List<ZenlaLorSyncQueue>(criteria.SetMaxResults(count).List<ZenlaLorSyncQueue>());
        }

        /// <summary>
        /// 查找指定的同步队列对象
        /// </summary>
        /// <param name="op_id"></param>
        /// <returns></returns>
        public ZenlaLorSyncQueue GetSyncQueueByOPID(long op_id)
        {
            string sql = " from ZenlaLorSyncQueue e where e.op_id=:op_id";
            Hashtable ht = new Hashtable();
            ht.Add("op_id", op_id);
            // SingleOrDefault gives null when no entry has this op_id and throws if more than one
            // does.
            return this.syncQueueDAL.GetEntities(sql, ht).SingleOrDefault<ZenlaLorSyncQueue>();
        }

        public int SetErrorQueue(long op_id)
        {
            // Sets return_flag to -1 so GetSyncQueuesByZone stops selecting this entry, and
            // returns the helper's result.
            return NHibernateDaoHelper.CreateSQLQuery("update zenlalor_sync_queue set return_flag=-1 where op_id=" + op_id,null);
        }

        #endregion
    }
}
