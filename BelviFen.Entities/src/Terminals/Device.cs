/*
 * A small view of a device plus MonitorDetail, which pairs one monitored event with its Device.
 * Number, name, password and connection mode have private setters, so the explicit conversion from
 * Terminal is what fills them. That conversion also copies the serial and the connection status.
 * Counts and capacities have public setters and stay 0 after the conversion. The (sn, type)
 * constructor sets only the serial and the type.
 */
using System;
using BelviFen.Global.Core;

namespace BelviFen.Entities.Terminals
{
    /// <summary>
    /// Device信息
    /// </summary>
    public class Device
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public int terminal_no { get; private set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string terminal_name { get; private set; }

        /// <summary>
        /// 连接模式
        /// </summary>
        public int connection_model
        {
            // Only the conversion from Terminal can set this. A Device made with a constructor
            // keeps 0, which makes IsTCPIPConnection true.
            get;
            private set;
        }

        /// <summary>
        /// 是否是TCPIP连接
        /// </summary>
        public bool IsTCPIPConnection
        {
            get
            {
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
        /// 通讯密码
        /// </summary>
        public string terminal_connectpwd { get; private set; }

        /// <summary>
        /// 连接状态
        /// </summary>
        public BelviFen.Global.Core.TerminalStatus connectStatus { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string terminal_sns
        {
            get;
            set;
        }

        /// <summary>
        /// 类型
        /// </summary>
        public string terminal_type { get; set; }

        /// <summary>
        /// 用户数
        /// </summary>
        public int terminal_users { get; set; }

        /// <summary>
        /// 记录数量
        /// </summary>
        public int terminal_punches { get; set; }

        /// <summary>
        /// 指纹数
        /// </summary>
        public int terminal_fingerprints { get; set; }
        /// <summary>
        /// 人脸数
        /// </summary>
        public int terminal_faces { get; set; }

        /// <summary>
        /// 用户容量
        /// </summary>
        public int user_capacity
        {
            get;
            set;
        }

        /// <summary>
        /// 指纹容量
        /// </summary>
        public int fp_capacity
        {
            get;
            set;
        }

        /// <summary>
        /// 人脸容量(int)
        /// </summary>
        public int face_capacity
        {
            get;
            set;
        }

        /// <summary>
        /// 记录容量
        /// </summary>
        public int attlog_capacity
        {
            get;
            set;
        }

        /// <summary>
        /// Throws NullReferenceException for a null terminal. connectStatus is cast from int with
        /// no range check, so any stored number becomes a TerminalStatus value.
        /// </summary>
        public static explicit operator Device(Terminal terminal)
        {
            return new Device()
            {
                connection_model = terminal.connection_model,
                terminal_no = terminal.terminal_no,
                terminal_sns = terminal.terminal_sns,
                terminal_connectpwd = terminal.terminal_connectpwd,
                connectStatus = (BelviFen.Global.Core.TerminalStatus)terminal.connectStatus,
                terminal_name = terminal.terminal_name,
            };
        }

        public Device()
        {

        }

        /// <summary>
        /// Leaves terminal_no at 0, name and password null, and connection_model at 0.
        /// </summary>
        public Device(string sn, string type)
        {
            terminal_sns = sn;
            terminal_type = type;
        }
    }
    /// <summary>
    /// One monitored event. actionname holds the typed action, and actionnameX is a separate string
    /// that this class never keeps in step with it.
    /// </summary>
    public class MonitorDetail
    {
        public DateTime occurtime { get; set; }

        public BelviFen.Global.Core.TerminalAction actionname { get; set; }
        public string actionnameX { get; set; }

        public Device device { get; set; }

        public int verifycode { get; set; }

        public string verifymode { get; set; }

        public string pin { get; set; }

        public bool IsNullPin
        {
            get
            {
                // The "0" and blank checks run first, so null never reaches ToLower. "0", "", "  "
                // and "null" in any case all count as no pin; "00" does not.
                return pin == "0" || string.IsNullOrWhiteSpace(pin) || pin.ToLower() == "null";
            }
        }

        public int attstate { get; set; }

        public int workcode { get; set; }
    }
}
