/*
 * Persistent record of one device: identity, connection settings, record counters, capacities,
 * version strings and related collections. Three read-only flags turn connection_model into
 * TCP/IP, USB or P2P tests, and ToString gives a display label. Equals compares names, password,
 * address, versions and the main counters, and it also compares the zone list when both sides'
 * lists are already loaded. Device is built from this class by an explicit conversion that copies
 * only a few identity and connection fields.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.Access;
using BelviFen.Global.Utilities;
using NHibernate;
using BelviFen.Entities;

namespace BelviFen.Entities.Terminals
{
    /// <summary>
    /// Every member that holds data is virtual. NHibernate needs that to build lazy-loading
    /// proxies, and Equals checks those proxies through NHibernateUtil.
    /// </summary>
    [Serializable]
    public class Terminal : IEquatable<Terminal>
    {
        /// <summary>
        /// ID
        /// </summary>
        public virtual int id
        {
            // Compared first among the numbers in Equals; terminals with different ids are never
            // equal.
            get;
            set;
        }

        /// <summary>
        /// 终端设备编号
        /// </summary>
        public virtual int terminal_no
        {
            // Copied, with the name, serial, password, status and connection mode, into Device by
            // its explicit conversion.
            get;
            set;
        }

        /// <summary>
        /// Backing field for terminal_status. A new Terminal starts at 1, not 0.
        /// </summary>
        private int terminalStatus = 1;
        /// <summary>
        /// 终端设备状态
        /// </summary>
        public virtual int terminal_status
        {
            get
            {
                return terminalStatus;
            }
            set
            {
                terminalStatus = value;
            }
        }

        /// <summary>
        /// 设备分类
        /// 0-门禁设备
        /// 2-考勤设备
        /// 3 三代巡更机 IFace800
        /// 4 Android ZPad
        /// </summary>
        [Obsolete("软件已不再支持 巡更机、安卓机zpad")]
        public virtual int terminal_category
        {
            // Still read by Equals even though it is marked obsolete.
            get;
            set;
        }

        /// <summary>
        /// 设备名称
        /// </summary>
        public virtual string terminal_name
        {
            get;
            set;
        }

        /// <summary>
        /// 设备地点
        /// </summary>
        public virtual string terminal_location
        {
            get;
            set;
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        public virtual string terminal_type
        {
            get;
            set;
        }

        /// <summary>
        /// 设备通讯口令
        /// </summary>
        public virtual string terminal_connectpwd
        {
            get;
            set;
        }

        /// <summary>
        /// 终端域名
        /// </summary>
        public virtual string terminal_domainname
        {
            get;
            set;
        }

        /// <summary>
        /// TCP/IP地址
        /// </summary>
        public virtual string terminal_tcpip
        {
            // When non-empty, it appears in ToString in parentheses after the name, and Equals
            // compares it as a string.
            get;
            set;
        }

        /// <summary>
        /// 设备端口
        /// </summary>
        public virtual int terminal_port
        {
            get;
            set;
        }

        /// <summary>
        /// 端口波特率
        /// </summary>
        public virtual int terminal_baudrate
        {
            // Baud rate, location and domain name do not take part in Equals.
            get;
            set;
        }

        /// <summary>
        /// 算法版本
        /// </summary>
        public virtual string AGR_version
        {
            get;
            set;
        }

        /// <summary>
        /// 用户数量
        /// </summary>
        public virtual int terminal_users
        {
            get;
            set;
        }

        /// <summary>
        /// 指纹记录
        /// </summary>
        public virtual int terminal_fingerprints
        {
            get;
            set;
        }

        /// <summary>
        /// 人脸数量
        /// </summary>
        public virtual int terminal_faces
        {
            get;
            set;
        }
        /// <summary>
        /// 掌纹数
        /// </summary>
        public virtual int terminal_palms
        {
            get;
            set;
        }
        /// <summary>
        /// fv
        /// </summary>
        public virtual int terminal_fvs
        {
            get;
            set;
        }
        /// <summary>
        /// 考勤记录数
        /// </summary>
        public virtual int terminal_punches
        {
            get;
            set;
        }

        /// <summary>
        /// 日期格式
        /// </summary>
        public virtual string terminal_dateformat
        {
            get;
            set;
        }

        /// <summary>
        /// 描述
        /// </summary>
        public virtual string terminal_desc
        {
            get;
            set;
        }

        /// <summary>
        /// 身份证照片数量
        /// </summary>
        public virtual string terminal_photostamp
        {
            get;
            set;
        }

        /// <summary>
        /// 登记新记录数量
        /// </summary>
        public virtual string terminal_AttLogStamp
        {
            get;
            set;
        }

        /// <summary>
        /// 考勤记录最后下载时间
        /// </summary>
        public virtual DateTime? PunchStamp
        {
            // Nullable, so a terminal can exist with no download time recorded.
            get;
            set;
        }

        /// <summary>
        /// Mac地址
        /// </summary>
        public virtual string macAddress
        {
            get;
            set;
        }

        /// <summary>
        /// 从WDMS SERVER服务下载下来
        /// 为 1 时证明是从WDMS添加的，不允许修改
        /// </summary>
        public virtual int isfromWDMS
        {
            // Per its summary, 1 marks a terminal added from WDMS. This class itself does not
            // block changes when the value is 1.
            get;
            set;
        }

        /// <summary>
        /// 已选定标志
        /// </summary>
        public virtual int IsSelect
        {
            get;
            set;
        }

        /// <summary>
        /// 连接状态
        /// </summary>
        public virtual int connectStatus
        {
            // Plain int here. Device's conversion casts it straight to TerminalStatus with no
            // range check.
            get;
            set;
        }

        /// <summary>
        /// 连接方式
        /// -1 尚未连接
        /// 0 tcpip
        /// 1 usb 本地机连接
        /// 2 P2P
        /// </summary>
        public virtual int connection_model
        {
            // Only 0, 1 and 2 turn on one of the three connection flags below. -1 or any other
            // value leaves all three false.
            get;
            set;
        }

        /// <summary>
        /// 是否是TCPIP连接
        /// </summary>
        public bool IsTCPIPConnection
        {
            // Computed on each read, so it changes as soon as connection_model is set.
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
        /// 设备序列号
        /// </summary>
        public virtual string terminal_sns
        {
            // Text form of the serial. Only the numeric terminal_sn is compared in Equals; this
            // string is what Device receives.
            get;
            set;
        }

        /// <summary>
        /// 设备序列号 数字形式
        /// </summary>
        public virtual long terminal_sn { get; set; }

        /// <summary>
        /// 认证方式
        /// 
        /// Policy-to-Terminal Communication interface Protocol
        /// </summary>
        public virtual int policy
        {
            // Compared in Equals with the other integer fields.
            get;
            set;
        }

        /// <summary>
        /// 是否首次连接
        /// </summary>
        public virtual bool first_connect
        {
            get;
            set;
        }

        /// <summary>
        /// 用户容量
        /// </summary>
        public virtual int user_capacity
        {
            // Capacities, admins aside, do not take part in Equals.
            get;
            set;
        }


        /// <summary>
        /// 人脸容量
        /// </summary>
        public virtual int face_capacity { get; set; }

        /// <summary>
        /// 指纹容量
        /// </summary>
        public virtual int fp_capacity
        {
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
        /// zem设备无效数据
        /// </summary>
        public virtual string terminal_zem
        {
            // Compared as a string in Equals along with the two version strings.
            get;
            set;
        }

        /// <summary>
        /// 固件算法版本
        /// </summary>
        public virtual string terminal_firmversion
        {
            get;
            set;
        }

        /// <summary>
        /// 管理员数量
        /// </summary>
        public virtual int terminal_admins { get; set; }

        [Obsolete("p2p 设备已经停产")]
        public virtual string p2pUID
        {
            get;
            set;
        }

        /// <summary>
        /// None of the related collections affects Equals except zoneList.
        /// </summary>
        public virtual IList<Punches> punchesList { get; set; }

        /// <summary>
        /// Equals reads this only when both sides are NHibernate-initialized, and then checks only
        /// its count and its first zone's id.
        /// </summary>
        public virtual IList<Zone> zoneList { get; set; }

        public virtual IList<BelviFen.Entities.Access.UserACPrivilege> userACPrivilegeList
        {
            get;
            set;
        }

        public virtual IList<TerminalEvent> eventList
        {
            get;
            set;
        }

        public virtual IList<ACGroup> acGroupList { get; set; }


        public virtual IList<ACUnlockComb> acUnlockCombList { get; set; }


        /// <summary>
        /// With terminal_name "Gate" and a non-empty terminal_tcpip T, this returns "Gate(T)". With
        /// an empty or null address it returns just "Gate".
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(terminal_tcpip))
            {
                return string.Format("{0}({1})", terminal_name, terminal_tcpip);
            }
            else
            {
                return terminal_name;
            }
        }

        /// <summary>
        /// Checks run in a fixed order: strings, then integers, then zones. Each step runs only
        /// while equalsFlag is still true, so the first mismatch decides the result. Fields that
        /// none of the steps read, such as terminal_location, terminal_sns, terminal_palms,
        /// terminal_fvs, the capacities and PunchStamp, never change the result.
        /// </summary>
        public bool Equals(Terminal terminal)
        {
            bool equalsFlag = true;
            // String fields are compared through SerializationHelper.CompareString, starting with
            // the name, then password and address.
            equalsFlag = SerializationHelper.CompareString(terminal_name, terminal.terminal_name);
            if (equalsFlag)
            {
                equalsFlag = SerializationHelper.CompareString(terminal_connectpwd, terminal.terminal_connectpwd);
            }
            if (equalsFlag)
            {
                equalsFlag = SerializationHelper.CompareString(terminal_tcpip, terminal.terminal_tcpip);
            }
            if (equalsFlag)
            {
                equalsFlag = SerializationHelper.CompareString(AGR_version, terminal.AGR_version);
            }
            if (equalsFlag)
            {
                equalsFlag = SerializationHelper.CompareString(terminal_dateformat, terminal.terminal_dateformat);
            }
            if (equalsFlag)
            {
                equalsFlag = SerializationHelper.CompareString(terminal_desc, terminal.terminal_desc);
            }
            if (equalsFlag)
            {
                equalsFlag = SerializationHelper.CompareString(terminal_zem, terminal.terminal_zem);
            }
            if (equalsFlag)
            {
                equalsFlag = SerializationHelper.CompareString(terminal_firmversion, terminal.terminal_firmversion);
            }
            if (equalsFlag)
            {
                equalsFlag = SerializationHelper.CompareString(terminal_type, terminal.terminal_type);
            }
            if (equalsFlag)
            {
                // Integer stage: id, status, category, port, number, user, fingerprint, punch and
                // face counts, numeric serial, policy, connection mode and admin count must all
                // match.
                if (id != terminal.id ||
                      terminal_status != terminal.terminal_status ||
                      terminal_category != terminal.terminal_category ||
                      terminal_port != terminal.terminal_port ||
                      terminal_no != terminal.terminal_no ||
                      terminal_users != terminal.terminal_users ||
                      terminal_fingerprints != terminal.terminal_fingerprints ||
                      terminal_punches != terminal.terminal_punches ||
                      terminal_faces != terminal.terminal_faces ||
                      terminal_sn != terminal.terminal_sn ||
                      policy != terminal.policy ||
                      connection_model != terminal.connection_model ||
                      terminal_admins != terminal.terminal_admins)
                {
                    equalsFlag = false;
                }
            }
            // IsInitialized guards against loading a lazy collection just to compare it. If either
            // side's zones are not loaded, the zone stage is skipped and the result so far stands.
            if (equalsFlag && NHibernateUtil.IsInitialized((object)this.zoneList) && NHibernateUtil.IsInitialized((object)terminal.zoneList))
            {
                // Two null lists, or two non-null lists, let the comparison go on. One null and
                // one list means not equal.
                if (this.zoneList != null && terminal.zoneList != null)
                {
                    equalsFlag = true;
                }
                else if (this.zoneList == null && terminal.zoneList == null)
                {
                    equalsFlag = true;
                }
                else
                {
                    equalsFlag = false;
                }
                if (equalsFlag && this.zoneList != null && terminal.zoneList != null)
                {
                    // Different zone counts mean not equal, whatever the contents.
                    if (this.zoneList.Count != terminal.zoneList.Count)
                    {
                        equalsFlag = false;
                    }
                    else if( this.zoneList.Count > 0 && terminal.zoneList.Count > 0 )
                    {
                        // Two null first entries count as a match; one null entry does not.
                        if (this.zoneList[0] == null && terminal.zoneList[0] == null)
                        {
                            equalsFlag = true;
                        }
                        else if( this.zoneList[0] == null || terminal.zoneList[0] == null )
                        {
                            equalsFlag = false;
                        }
                        else if (this.zoneList[0].id != terminal.zoneList[0].id)
                        {
                            equalsFlag = false;
                        }
                    }
                }
            }
            return equalsFlag;
        }
    }
}
