using System;
using BelviFen.Global.Core;

namespace BelviFen.Entities.System
{
    /// <summary>
    /// Data is opaque here: nothing in this class reads ConfigType or interprets Data.
    /// </summary>
    public class Config
    {
        public virtual int ID { get; set; }
        public virtual short ConfigType { get; set; }
        public virtual byte[] Data { get; set; }
    }

    [Serializable]
    public class SystemOptionEntity
    {
        /// <summary>
        /// 同步时清除考勤机上原有记录
        /// </summary>
        public virtual bool deletepunches { get; set; }
        /// <summary>
        /// 日期格式
        /// </summary>
        public virtual string dateformat { get; set; }
        /// <summary>
        /// 时间格式
        /// </summary>
        public virtual string timeformat { get; set; }
        /// <summary>
        /// 持续时间格式
        /// </summary>
        private string durationFormat = "HH:mm";
        public virtual string DurationFormat
        {
            // A null value reads as "HH:mm", so assigning null restores the default.
            get { return durationFormat == null ? "HH:mm" : durationFormat; }
            set { durationFormat = value; }
        }
        /// <summary>
        /// 日历类型
        /// </summary>
        public virtual CalendarType calendartype { get; set; }

        public bool Equals(SystemOptionEntity c)
        {
            // DurationFormat is not compared, so two options that differ only there are equal. A
            // null c throws.
            if (deletepunches != c.deletepunches
                || dateformat != c.dateformat
                || timeformat != c.timeformat
                || calendartype != c.calendartype
                )
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Nothing here validates the server, port or addresses. smtpPort is 0 until set.
    /// </summary>
    [Serializable]
    public class EmailSetEntity
    {
        /// SMTP的服务器地针
        /// </summary>
        public virtual string smtpServer { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public virtual int smtpPort { get; set; }
        /// <summary>
        /// 验证账号
        /// </summary>
        public virtual bool CredentialsFlag { get; set; }
        /// <summary>
        /// 是否使用SSL
        /// </summary>
        public virtual bool SSLFlag { get; set; }
        /// <summary>
        /// 发件地址
        /// </summary>
        public virtual string sendEmail { get; set; }
        /// <summary>
        /// 登录邮箱密码
        /// </summary>
        public virtual string password { get; set; }

        public virtual string Alias { get; set; }
        #region 自动发送邮件设置
        /// <summary>
        /// 是否自动发直接邮件
        /// </summary>
        public virtual bool sendEarlyOut { get; set; }

        /// <summary>
        /// 是否自动发送Late邮件通知
        /// </summary>
        public virtual bool sendLate { get; set; }

        /// <summary>
        /// 是否自动发送Absent邮件通知
        /// </summary>
        public virtual bool sendAbsent { get; set; }
        #endregion
    }

    /// <summary>
    /// One flag per weekday. collectTimes is free text and Interval is a decimal with no range
    /// enforced here.
    /// </summary>
    [Serializable]
    public class CollectionDataEntity
    {
        /// <summary>
        /// 获取或设置是否启用自动采集考勤数据.
        /// </summary>
        public virtual bool enabledCollectionData { get; set; }
        /// <summary>
        /// 获取或设置是否为星期五
        /// </summary>
        public virtual bool isFriday { get; set; }
        /// <summary>
        /// 获取或设置是否为星期一
        /// </summary>
        public virtual bool isMonday { get; set; }
        /// <summary>
        /// 获取或设置是否为星期六
        /// </summary>
        public virtual bool isSaturday { get; set; }
        /// <summary>
        /// 获取或设置是否为星期日
        /// </summary>
        public virtual bool isSunday { get; set; }
        /// <summary>
        /// 获取或设置是否为星期四
        /// </summary>
        public virtual bool isThursday { get; set; }
        /// <summary>
        /// 获取或设置是否为星期二
        /// </summary>
        public virtual bool isTuesday { get; set; }
        /// <summary>
        /// 获取或设置是否为星期三
        /// </summary>
        public virtual bool isWednesday { get; set; }
        /// <summary>
        /// 获取或设置自动采集开始日期
        /// </summary>
        public virtual DateTime startAt { get; set; }
        /// <summary>
        /// 是否重复采集数据
        /// </summary>
        public virtual bool isRepeat { get; set; }
        /// <summary>
        /// 获取或设置自动采集间隔时间.
        /// </summary>
        public virtual decimal Interval { get; set; }
        /// <summary>
        /// 获取或设置自动采集时间
        /// </summary>
        public virtual string collectTimes { get; set; }
        /// <summary>
        /// 获取或设置 是否启用自动计算考勤日报.
        /// </summary>
        public virtual bool autoCalculate { get; set; }
        /// <summary>
        /// 获取或设置自动计算考勤日报时间.
        /// </summary>
        public virtual DateTime calculateTime { get; set; }
        /// <summary>
        /// 是否下载考勤机中所有人的考勤记录
        /// </summary>
        public virtual bool downloadAll { get; set; }
    }

    /// <summary>
    /// 员工相关系统参数
    /// </summary>
    [Serializable]
    public class EmployeeOptionEntity
    {
        
        public virtual int id { get; set; }
        /// <summary>
        /// A byte, so the length cannot exceed 255.
        /// </summary>
        public virtual byte PinLength { get; set; }
        /// <summary>
        /// Nothing in this class ties CustomFieldName to this flag.
        /// </summary>
        public virtual bool EnableCustomField { get; set; }
        public virtual string CustomFieldName { get; set; }
    }
}
