using System;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// 其他加项/减项 明细类。
    ///     定义为 PayRecordDetail的原因是 由于历史组件表 [other_components_detail] 中有主键[id] （尽管他与现在的组建表无关，但是前缀名称有关系）
    /// </summary>
    [Serializable]
    public class OtherComponentsDetail : OtherComponentBase
    {
        #region OtherComponentsDetail
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public virtual int Id { get; set; } 

        /// <summary>
        /// 组件类。
        /// </summary>
        public virtual OtherComponents Component { get; set; }

        /// <summary>
        /// 组件名称。
        /// </summary>
        public virtual string ComponentName { get; set; }

        /// <summary>
        /// 组件 金额。
        /// </summary>
        public virtual decimal ComponentAmount { get; set; } 

        /// <summary>
        /// 支付类型：0-现金；
        /// </summary>
        /// <value>The type of the payment.</value>
        public virtual short PaymentType { get; set; }

        /// <summary>
        /// Payroll record this extra earning or deduction was settled into.
        /// </summary>
        public virtual PayrollRecord PayRecord { get; set; }

        /// <summary>
        /// Period label; PeriodStart and PeriodEnd carry the actual dates.
        /// </summary>
        public virtual string TimePeriod { get; set; }

        /// <summary>
        /// 起始日期。
        /// </summary>
        public virtual DateTime PeriodStart { get; set; }

        /// <summary>
        /// 结束日期。
        /// </summary>
        public virtual DateTime PeriodEnd { get; set; }
        #endregion
    }
}
