using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Payroll
{
   /// <summary>
   /// Pay Detail : 员工银行卡资料
   /// </summary>
   [Serializable]
    public class PayDetail : IEquatable<PayDetail>
    {

        #region PayDetail
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the payment.
        /// </summary>
        /// <value>The type of the payment.</value>
        public virtual short payment_type
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the bank.
        /// </summary>
        /// <value>The name of the bank.</value>
        public virtual string bank_name
        {
            get;
            set;
        }


        /// <summary>
        /// 银行卡号（格式：<卡号>:<卡号>:<卡号>）
        /// </summary>
        /// <value>The bank accounts.</value>
        public virtual string bank_accounts
        {
            get 
            {
                // Falls back to the old numeric field when the string is empty or blank and the
                // number is positive. The result is cached in bAccounts, so a later change to
                // bank_account is not reflected.
                if (string.IsNullOrWhiteSpace(bAccounts) && bank_account > 0)
                {
                    bAccounts = bank_account.ToString();
                }

                return bAccounts; 
            }
            set { bAccounts = value; }
        }


        /// <summary>
        /// Gets or sets the bank account.
        /// </summary>
        /// <value>The bank account.</value>
        [Obsolete("change to [bank_accounts]", false)]
        public virtual int bank_account
        {
            get;
            set;
        }

        /// <summary>
        /// Same fallback and caching from the old national_id.
        /// </summary>
        public virtual string national_ids
        {
            get
            {
                if (string.IsNullOrWhiteSpace(nIDs) && national_id > 0)
                {
                    nIDs = national_id.ToString();
                }

                return nIDs;
            }

            set
            {
                nIDs = value;
            }
        }

        /// <summary>
        /// Gets or sets the national id.
        /// </summary>
        /// <value>The national id.</value>
        [Obsolete("change to [national_ids]", false)]
        public virtual int national_id
        {
            get;
            set;
        }

        /// <summary>
        /// Same fallback and caching from the old agent_id.
        /// </summary>
        public virtual string agent_ids
        {
            get 
            {
                if (string.IsNullOrWhiteSpace(aIDs) && agent_id > 0)
                {
                    aIDs = agent_id.ToString();
                }

                return aIDs;
            }
            set
            {
                aIDs = value;
            }
        }

        /// <summary>
        /// Gets or sets the agent id.
        /// </summary>
        /// <value>The agent id.</value>
        [Obsolete("change to [agent_ids]", false)]
        public virtual int agent_id
        {
            get;
            set;
        }

        /// <summary>
        /// Same fallback and caching from the old agent_account.
        /// </summary>
        public virtual string agent_accounts
        {
            get
            {
                if (string.IsNullOrWhiteSpace(aAccounts) && agent_account > 0)
                {
                    aAccounts = agent_account.ToString();
                }

                return aAccounts;
            }
            set
            {
                aAccounts = value;
            }
        }

        /// <summary>
        /// Gets or sets the agent account.
        /// </summary>
        /// <value>The agent account.</value>
        [Obsolete("change to [agent_accounts]", false)]
        public virtual int agent_account
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the employee.
        /// </summary>
        /// <value>The employee.</value>
        public virtual Employee employee
        {
            get;
            set;
        }

        #endregion

        #region Ignore
        /// <summary>
        /// The backing strings start empty, not null, so the fallback applies until a value is set.
        /// </summary>
        private string bAccounts = string.Empty;

        private string nIDs = string.Empty;

        private string aIDs = string.Empty;

        private string aAccounts = string.Empty;
        #endregion

        #region IEquatable<PayDetail> Members

        /// <summary>
        /// Compares the old numeric bank_account, not bank_accounts, so records that differ only in
        /// the string accounts compare equal.
        /// </summary>
        public bool Equals(PayDetail payDetail)
        {
            #region cond
            if (payDetail == null)
            {
                return false;
            }
            if (this.id != payDetail.id || this.payment_type != payDetail.payment_type || this.bank_account !=payDetail.bank_account)
            {
                return false;
            }
            #endregion
            return true;
        }
        #endregion
    }
}
