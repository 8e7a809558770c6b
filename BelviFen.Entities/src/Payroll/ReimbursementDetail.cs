/*
 * Stores one employee reimbursement: its date, category, amount, approver, remarks and a forCash
 * flag.
 */
using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Payroll
{
    using global::System.Runtime.Serialization.Formatters.Binary;
    using BelviFen.Entities;

    /// <summary>
    /// 员工报销明细类。
    /// </summary>
    [Serializable]
    public class ReimbursementDetail
    {
        /// <summary>
        /// This id is the only identity field, and the class defines no equality of its own, so
        /// instances compare by reference.
        /// </summary>
        public virtual int id { get; set; }

        public virtual Employee employee { get; set; }

        /// <summary>
        /// 报销日期。
        /// </summary>
        public virtual DateTime rDate { get; set; }

        /// <summary>
        /// [Enum_InvestType]。
        /// </summary>
        public virtual int investType { get; set; }

        /// <summary>
        /// 报支类别。
        /// </summary>
        public InvestTypeEnum InvestType
        {
            get
            {
                // A cast of investType with no range check and no setter. The category changes
                // only through investType, and an integer with no enum member comes back as an
                // unnamed value.
                return (InvestTypeEnum)investType;
            }
        }
        /// <summary>
        /// 报支类别。
        /// </summary>
        public virtual string typeOther { get; set; }
        
        /// <summary>
        /// 报支金额。
        /// </summary>
        public virtual decimal amount { get; set; }

        /// <summary>
        /// 审批人。
        /// </summary>
        public virtual string approvedBy { get; set; }
        /// <summary>
        /// 备注。
        /// </summary>
        public virtual string remarks { get; set; }

        public virtual bool forCash { get; set; }
    }
}
