/*
 * Stores one employee loan with its amounts, dates and repayment terms. The integer columns
 * loanType and repayType are read as enums through casts that have no setter. RepayType drives
 * three getters, and under RepayType2 they override the stored period count and amounts.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Payroll
{
    [Serializable]
    public class LoanDetail
    {
        #region Ignore
        private int _repaymentPeriod;

        private decimal _perPeriod;

        private decimal _actualAmount;  

        public virtual int id { get; set; }

        public virtual Employee employee { get; set; }

        public virtual DateTime hireDate { get; set; }

        public virtual DateTime loanDate { get; set; }

        public virtual decimal loanAmount { get; set; }

        public virtual double interestRate { get; set; }

        public virtual decimal totalAmount { get; set; }

        public virtual DateTime repaymentStart { get; set; }

        public virtual bool containThisPeriod { get; set; }

        public virtual int repaymentPeriod 
        { 
            get
            {
                // Under RepayType2 the getter also overwrites the backing field, so a value set
                // earlier is lost once this property is read; for example, repaymentPeriod set to
                // 12 reads back as 1.
                if (RepayType == RepayTypeEnum.RepayType2)
                {
                    _repaymentPeriod = 1;
                }

                return _repaymentPeriod;
            }
            set
            {
                _repaymentPeriod = value;
            }
        }

        public virtual decimal perPeriod 
        {
            get
            {
                // Same override: with a totalAmount of 1200 under RepayType2, perPeriod reads 1200
                // whatever was set, and the stored value is replaced.
                if (RepayType == RepayTypeEnum.RepayType2)
                {
                    _perPeriod = totalAmount;
                }

                return _perPeriod;
            }
            set
            {
                _perPeriod = value;
            }
        }

        public virtual decimal actualAmount 
        {
            get
            {
                // Here actualAmount follows perPeriod and is likewise replaced by totalAmount.
                if (RepayType == RepayTypeEnum.RepayType2)
                {
                    _actualAmount = totalAmount;
                }

                return _actualAmount;
            }
            set
            {
                _actualAmount = value;
            }
        }

        public virtual int loanType { get; set; }

        public LoanTypeEnum LoanType
        {
            get
            {
                return (LoanTypeEnum)loanType;
            }
        }

        public virtual int repayType { get; set; }

        /// <summary>
        /// This has no setter. Change the type through the repayType integer, which the three
        /// getters above read on every access.
        /// </summary>
        public RepayTypeEnum RepayType
        {
            get
            {
                return (RepayTypeEnum)repayType;
            }
        }

        public virtual string loanReason { get; set; }

        public virtual string approvedBy { get; set; }

        public virtual string remark { get; set; }

        public virtual bool settled { get; set; }

        public virtual DateTime? settledDate { get; set; }
         
        #endregion
    }
}
