/*
 * Queue record for a sync or query request that a separate service processes. The service writes
 * back return_flag and times. Each new instance gets an op_id from ZenlaLorCommon.Getlong, called
 * with the full long range, and a pressedtime from ZenlaLorCommon.GetStamp.
 */
using System;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Utilities;

namespace BelviFen.Entities.Terminals
{
    /// <summary>
    /// PROTO同步队列
    /// 
    /// 点击同步时候添加进来一条记录，交由同步服务处理，服务处理完以后将记录置flag为0成功，或者2失败
    /// 点击查询时候，加入一条记录，交由查询服务处理，可收到协议，查询记录创建者id(多用户分离查询才需要此字段）
    /// ,服务处理完毕以后将该记录刷成成功或失败，等待前台查询到以后将记录删除
    /// </summary>
    public class ZenlaLorSyncQueue
    {
        /// <summary>
        /// 队列记录ID
        /// </summary>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// 对应操作ID
        /// </summary>
        public virtual long op_id
        {
            get;
            set;
        }

        /// <summary>
        /// 0: 下发数据，不可接收数据
        /// 1：请求获取数据，必须获取数据
        /// 2: 按照时间段获取数据，有返回值
        /// </summary>
        public virtual int action
        {
            get;
            set;
        }

        /// <summary>
        /// 所下发的内容或获取时的参数--xml格式
        /// --如果语言类型字符长度为0 则认为， 无数据下发
        /// </summary>
        public virtual string info
        {
            get;
            set;
        }

        /// <summary>
        /// zoneID--- key
        /// </summary>
        public virtual long zone_clientID
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor does not set this, so it stays DateTime.MinValue until assigned. The
        /// same holds for return_time.
        /// </summary>
        public virtual DateTime sendout_time { get; set; }

        public virtual DateTime return_time { get; set; }

        /// <summary>
        /// 0：成功
        /// 2：失败
        /// </summary>
        public virtual int return_flag
        {
            // A new record already holds 0 here, the value listed for success.
            get;
            set;
        }

        public virtual string language_str { get; set; }

        public ZenlaLorSyncQueue()
        {
            // Both values are assigned in the constructor, so every instance already has its own
            // op_id and pressedtime before any property is set.
            this.op_id = ZenlaLorCommon.Getlong(long.MinValue, long.MaxValue);
            this.pressedtime = ZenlaLorCommon.GetStamp();
        }
        /// <summary>
        /// Set once in the constructor from ZenlaLorCommon.GetStamp. Its unit comes from that
        /// method.
        /// </summary>
        public virtual long pressedtime
        {
            get;
            set;
        }

    }
}
