/*
 * Loan records are read and written through a generic BaseDAL<LoanDetail>, and exceptions become
 * false, 0 or SAVEFAILED. Update checks that the row exists before writing. Restart clears the
 * settled flag and then goes through Update. The two GetLoanInfo overloads return an employee's
 * loans with the employee fetched eagerly. The dated overload keeps only unsettled loans whose
 * repayment falls due by the given period. Each overload builds its own local BaseDAL instead of
 * using the field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using BelviFen.DAL.Base;
using BelviFen.DAL.Payroll;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Payroll
{
    public class LoanDetailBLL
    {
        private BaseDAL<LoanDetail> DAL;
        public LoanDetailBLL()
        {
            this.DAL = new BaseDAL<LoanDetail>();
        }
        public List<LoanDetail> getAll()
        {
            // FindAll's result is materialised with LINQ ToList, giving callers a list they can
            // modify.
            return this.DAL.FindAll().ToList();
        }

        public bool BatchAddEntity(List<object> entities)
        {
            try
            {
                return this.DAL.BatchAddEntity(entities);
            }
            catch
            {
                return false;
            }
        }

        public int BatchDeleteEntity(List<object> entities)
        {
            try
            {
                // An exception yields 0, the same value a batch that deletes nothing would report.
                return this.DAL.BatchDeleteEntity(entities);
            }
            catch
            {
                return 0;
            }
        }

        public bool Update(LoanDetail entity)
        {
            // A missing id returns false, so Update never creates a new row.
            LoanDetail loan = this.GetEntityByID(entity.id);
            if (loan == null)
            {
                return false;
            }
            return this.DAL.Update(entity);
        }
        public bool Restart(LoanDetail entity)
        {
            if (entity == null)
            {
                return false;
            }
            // The flag is changed on the caller's object before Update runs, so it stays false on
            // that object even when Update returns false.
            entity.settled = false;
            return this.Update(entity);
        }

        public LoanDetail GetEntityByID(int loan_id)
        {
            return this.DAL.GetEntity(loan_id);
        }

        public ErrorCode Create(LoanDetail entity)
        {
            try
            {
                if (this.DAL.Create(entity) != null)
                {
                    return ErrorCode.SAVESUCCEED;
                }
                return ErrorCode.SAVEFAILED;
            }
            catch
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// 获得员工的所有借款信息
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        public List<LoanDetail> GetLoanInfo(int employee_id)
        {
            // The distinct removes duplicate root rows that the fetch join can produce.
            string hql = " select distinct t from LoanDetail t left join fetch t.employee l where t.employee.id = :employee_id ";
            Hashtable p = new Hashtable();
            p.Add("employee_id", employee_id);
            BaseDAL<LoanDetail> DAL = new BaseDAL<LoanDetail>();
            return DAL.GetEntities(hql, p).ToListExt();
        }

        /// <summary>
        /// 获得指定时间段内的待发放的借款信息
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        public List<LoanDetail> GetLoanInfo(int employee_id, DateTime repayDate, DateTime repayDateEnd)
        {
            // Only unsettled loans are kept. With containThisPeriod true, a loan is due when
            // repaymentStart lies between repayDate and repayDateEnd inclusive, or before
            // repayDate. With containThisPeriod false, it is due only when repaymentStart is
            // before repayDate. Example: a loan starting exactly on repayDateEnd is included when
            // the flag is true; when the flag is false, it waits for a later period whose start is
            // after it.
            string hql = " select distinct t from LoanDetail t left join fetch t.employee l where t.employee.id = :employee_id and t.settled=false and ((t.containThisPeriod=true and ((:repayDateEnd>=t.repaymentStart and t.repaymentStart>=:repayDate) or t.repaymentStart<:repayDate)) or (t.containThisPeriod=false and t.repaymentStart<:repayDate)) ";
            Hashtable p = new Hashtable();
            p.Add("employee_id", employee_id);
            p.Add("repayDate", repayDate);
            p.Add("repayDateEnd", repayDateEnd);
            BaseDAL<LoanDetail> DAL = new BaseDAL<LoanDetail>();
            return DAL.GetEntities(hql, p).ToListExt();
        }
    }
}
