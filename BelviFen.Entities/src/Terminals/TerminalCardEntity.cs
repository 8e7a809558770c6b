using System;
using BelviFen.Global.Core;

namespace BelviFen.Entities.Terminals
{
    /// <summary>
    /// Per-terminal figures: current counts (users, fingerPrints, faces, attLogs) next to the
    /// matching capacities.
    /// </summary>
    public class TerminalCardEntity
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public int terminal_id { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string terminal_name { get; set; }

        /// <summary>
        /// 机器状态
        /// </summary>
        public TerminalStatus status { get; set; }

        /// <summary>
        /// 连接模式
        /// </summary>
        public int connection_model { get; set; }

        /// <summary>
        /// 是否是TCPIP连接
        /// </summary>
        public bool IsTCPIPConnection
        {
            get
            {
                // Only 0, 1 and 2 set a flag; any other connection_model leaves all three false.
                return connection_model == 0;
            }
        }

        /// <summary>
        /// 是否是USB连接
        /// </summary>
        public bool IsUSBConnection
        {
            get
            {
                return connection_model == 1;
            }
        }

        /// <summary>
        /// 是否是P2P连接
        /// </summary>
        public bool IsP2PConnection
        {
            get
            {
                return connection_model == 2;
            }
        }

        /// <summary>
        /// P2P账号
        /// </summary>
        [Obsolete( "p2p 设备已经停产")]
        public string P2PUID { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public string domain { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string sn { get; set; }

        /// <summary>
        /// 用户数
        /// </summary>
        public int users { get; set; }

        /// <summary>
        /// 指纹数
        /// </summary>
        public int fingerPrints { get; set; }
        public int faces { get; set; }

        /// <summary>
        /// 记录数
        /// </summary>
        public int attLogs { get; set; }

        /// <summary>
        /// 区域
        /// </summary>
        public string area { get; set; }

        /// <summary>
        /// 用户容量
        /// </summary>
        public virtual int user_capacity
        {
            get;
            set;
        }

        /// <summary>
        /// 指纹容量
        /// </summary>
        public virtual int fp_capacity
        {
            get;
            set;
        }

        /// <summary>
        /// 人脸容量
        /// </summary>
        public virtual int face_capacity { get; set; }
        /// <summary>
        /// 密码类容量
        /// </summary>
        public virtual int pwd_capacity
        {
            // Unlike the other capacities, this one has no matching count field in this class.
            get;
            set;
        }

        /// <summary>
        /// 记录容量
        /// </summary>
        public virtual int attlog_capacity
        {
            get;
            set;
        }

        /// <summary>
        /// Untyped slot for caller data; nothing in this class reads it.
        /// </summary>
        public Object Tag{get;set;}
    }
}
