using System;

namespace BelviFen.Entities.Terminals
{
    /// <summary>
    /// Has no constructor, unlike ZenlaLorSyncQueue, so create_time, sendout_time and return_time
    /// start at DateTime.MinValue and return_flag at 0 until set.
    /// </summary>
    public class ZenlaLorControlQueue
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// 0: 发布全部命令
        /// 1：点名
        /// 2：全部取消响铃
        /// </summary>
        public virtual int action
        {
            get;
            set;
        }

        /// <summary>
        /// 操作参数 如果是点名 0：根据部门 1：根据区域
        /// </summary>
        public virtual string info
        {
            get;
            set;
        }

        /// <summary>
        /// 操作对象类型 0：全部的 App 客户机 1：SDK创建的 App 客户机
        /// </summary>
        public virtual int target
        {
            get;
            set;
        }

        /// <summary>
        /// 点名替换的clientid zoneid
        /// </summary>
        public virtual long replace_zoneId
        {
            // Used with action 1, per the comments above.
            get;
            set;
        }

        /// <summary>
        /// 操作创建时间
        /// </summary>
        public virtual DateTime create_time { get; set; }

        public virtual DateTime sendout_time { get; set; }

        public virtual DateTime return_time { get; set; }

        public virtual int return_flag
        {
            get;
            set;
        }

        public virtual string language_str { get; set; }

    }
}
