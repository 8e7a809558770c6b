/*
 * Loan repayment entries are stored through BaseDAL<LoanRepayment>. Delete(LoanRepayment) checks
 * that the row exists and returns an ErrorCode, while Delete(int) runs raw SQL with no check and
 * no result. Both getRepayments overloads fetch the loan detail and pay record eagerly. One
 * filters by loan id; the other filters by time period, optionally narrowed to one employee pin.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Base;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Payroll
{
    public class LoanRepaymentBLL
    {
        private BaseDAL<LoanRepayment> DAL;
        public LoanRepaymentBLL()
        {
            this.DAL = new BaseDAL<LoanRepayment>();
        }

        public LoanRepayment GetEntity(int id)
        {
            return this.DAL.GetEntity(id);
        }

        public bool BatchAddEntity(List<LoanRepayment> datas)
        {
            // A null or empty list returns false before the DAL is touched.
            if (datas == null || datas.Count == 0)
            {
                return false;
            }
            try
            {
                List<object> objs = new List<object>();
                // The items are copied into a List<object> because the DAL's batch insert takes
                // untyped objects.
                datas.ForEach(delegate(LoanRepayment item)
                {
                    objs.Add(item);
                });
                return this.DAL.BatchAddEntity(objs);
            }
            catch
            {
                return false;
            }
        }

        public ErrorCode Delete(LoanRepayment obj)
        {
            if (this.GetEntity(obj.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            if (!this.DAL.Delete(obj))
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }
        public void Delete(int id)
        {
            Hashtable p = new Hashtable();
            p.Add("id", id);
            // An unknown id deletes nothing, and the caller is not told.
            this.DAL.CreateSQLQuery("delete from pay_LoanRepayment where id =:id", p);
        }

        public List<LoanRepayment> getAll()
        {
            return new List<LoanRepayment>(this.DAL.FindAll());
        }

        public List<LoanRepayment> getRepayments(int loanID)
        {
            string hql = "from LoanRepayment a left join fetch a.loanDetail left join fetch a.payRecord where a.loanDetail.id=:loanID";
            Hashtable p = new Hashtable();
            p.Add("loanID", loanID);
            return this.DAL.GetEntities(hql, p).ToListExt();
        }

        public List<LoanRepayment> getRepayments(string TimePeriod, string ePin = null)
        {
            string hql = "from LoanRepayment a left join fetch a.loanDetail left join fetch a.payRecord where a.TimePeriod=:TimePeriod ";
            Hashtable p = new Hashtable();
            p.Add("TimePeriod", TimePeriod);
            // A null or whitespace ePin skips this filter. Otherwise only repayments tied to a pay
            // record with that ePin are kept, so entries without a pay record drop out.
            if (!string.IsNullOrWhiteSpace(ePin))
            {
                hql += " and a.payRecord is not null and a.payRecord.ePin=:ePin ";
                p.Add("ePin", ePin);
            }
            return this.DAL.GetEntities(hql, p).ToListExt();
        }
    }
}
