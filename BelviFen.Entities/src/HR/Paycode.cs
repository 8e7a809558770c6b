using System;

namespace BelviFen.Entities.HR
{
    /// <summary>
    /// 自定义账算代码  Paycode实体类
    /// </summary>
    [Serializable]
    public class Paycode
    {
        #region Property
        /// <summary>
        /// 账算代码表中的ID
        /// </summary>
        public virtual int id
        { get; set; }
        /// <summary>
        /// 账算代码 (H, O)
        /// </summary>
        public virtual int pc_code
        { get; set; }
        /// <summary>
        /// 账算代码描述
        /// </summary>
        public virtual String pc_desc
        { get; set; }
        /// <summary>
        /// 账算类型（假期年度统计，假期每日统计）
        /// </summary>
        public virtual int pc_type
        { get; set; }

        #region p900 账算代码 xml 格式修改 老SDK
        /// <summary>
        /// This defaults to 1 until it is set.
        /// </summary>
        public virtual int pc_Mode { get { return mode; } set { mode = value; } }
        int mode = 1;
        #endregion

        #region p900 假期限制
        /// <summary>
        /// 0 次/年
        /// 1 天/年
        /// </summary>
        public virtual decimal yearlyLimit
        {
            // This defaults to 365. Whether the value counts times or days per year depends on
            // pc_Mode, as the summary above describes.
            get { return limitDays; }
            set { limitDays = value; }
        }
        decimal limitDays = 365.0M;
        #endregion

        /// <summary>
        /// 考勤代码
        /// </summary>
        public virtual String export_code
        { get; set; }
        /// <summary>
        /// 符号
        /// </summary>
        public virtual String sign
        { get; set; }
        /// <summary>
        /// 小时最小值
        /// </summary>
        public virtual decimal min_value
        { get; set; }
        /// <summary>
        /// 时间单位（分钟,天, 小时）
        /// </summary>
        public virtual int unit
        { get; set; }
        /// <summary>
        /// 舍入
        /// </summary>
        public virtual int round_type
        { get; set; }
        /// <summary>
        /// 是否在本账算中 扣除 时间
        /// </summary>
        public virtual bool deduct
        {
            set { _deduct = value; }
            get { return _deduct; }
        }
        private Boolean _deduct;
        /// <summary>
        /// 排列序号
        /// </summary>
        public virtual int SNO
        { get; set; }

        private Boolean pcDelete;
        public virtual bool pc_delete { get { return pcDelete; } set { pcDelete = value; } }
        #endregion Property
    }
}
