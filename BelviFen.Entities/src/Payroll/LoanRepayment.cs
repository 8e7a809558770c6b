using System;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// One period's repayment of a loan, tied to the payroll record that deducted it.
    /// </summary>
    [Serializable]
    public class LoanRepayment
    {
        #region LoanPaymentRecord
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public virtual int id { get; set; }

        public virtual LoanDetail loanDetail { get; set; }

        public virtual PayrollRecord payRecord { get; set; }

        public virtual string TimePeriod { get; set; }

        /// <summary>
        /// Gets or sets the time start date.
        /// </summary>
        /// <value>The time start date.</value>
        public virtual DateTime periodStart { get; set; }

        /// <summary>
        /// Gets or sets the time end date.
        /// </summary>
        /// <value>The end start date.</value>
        public virtual DateTime periodEnd { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount.</value>
        public virtual decimal amount { get; set; }

        /// <summary>
        /// Gets or sets the re pay.
        /// </summary>
        /// <value>The re pay.</value>
        public virtual decimal repaid { get; set; }

        /// <summary>
        /// 当前期间剩余
        /// </summary>
        /// <value>The remain.</value>
        public virtual decimal remain { get; set; }

        /// <summary>
        /// What is still owed on the whole loan after this period, as opposed to remain, which is
        /// for the current period only.
        /// </summary>
        public virtual decimal TotalRemain { get; set; }

        public virtual string comments { get; set; }

        #endregion
    }
}
