using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// 其他加项/减项 资料档
    /// </summary>
    [Serializable]
    public class OtherComponents:OtherComponentBase
    {
        #region OtherComponents
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public virtual int Id { get; set; }
        /// <summary>
        /// ‘Get’ 项目名称
        /// </summary>
        public virtual string Name { get; set; }
        /// <summary>
        /// 支付类型：0-现金；
        /// </summary>
        /// <value>The type of the payment.</value>
        public virtual short PaymentType { get; set; }

        /// <summary>
        /// Display text only. Not virtual, unlike the persisted members.
        /// </summary>
        public string PaymentType_Text { get; set; }
       
        /// <summary>
        /// 金额
        /// </summary>
        public virtual decimal Amount { get; set; } 

        /// <summary>
        /// 是否启用该项
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public virtual bool Enabled { get; set; } 

        /// <summary>
        /// Get 备注
        /// </summary>
        /// <value>The remarks.</value>
        public virtual string Remarks { get; set; }

        public virtual Employee employee { get; set; }

        public virtual DateTime EffectiveDate { get; set; }

        public virtual DateTime? SettledDate { get; set; }

        public virtual bool Settled { get; set; }

        /// <summary>
        /// Get 操作模式 0-Times; 1-Date
        /// </summary>
        /// <value>The mode.</value>
        public virtual short Mode { get; set; }

        /// <summary>
        /// Display text for Mode. Not virtual.
        /// </summary>
        public string Mode_Text { get; set; }

        public virtual int Times { get; set; }

        /// <summary>
        /// Times is meaningful only in mode 0 (by count). Otherwise null, so callers can tell
        /// count-based items from date-based ones.
        /// </summary>
        public int? TimesEx
        {
            get
            {
                if (Mode != 0)
                    return null;

                return Times;
            }
        }

        public virtual DateTime? EndDate { get; set; }

        /// <summary>
        /// EndDate is exposed only in mode 1 (by date); in mode 0 this is null even when EndDate is
        /// set.
        /// </summary>
        public DateTime? EndDateEx
        {
            get
            {
                if (Mode != 1)
                    return null;

                return EndDate;
            }
        }

        /// <summary>
        /// Get 创建日期
        /// </summary>
        /// <value>The create date.</value>
        public virtual DateTime CreateDate { get; set; }

        #endregion
    }
}
