/*
 * Reimbursement records are read and written through a BaseDAL<ReimbursementDetail> that each
 * instance creates in its constructor. Records can be read all at once, by id, by employee, or by
 * employee within a date range. Both employee queries fetch-join the employee and pass their
 * values as named HQL parameters in a Hashtable. The write methods turn exceptions into false, 0
 * or SAVEFAILED, so callers see a result value and never an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Base;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;
using System.Collections;

namespace BelviFen.BLL.Payroll
{
    /// <summary>
    /// Business operations for reimbursement records, through a generic BaseDAL.
    /// </summary>
    public class ReimbursementBLL
    {
        #region "Variable Declaration"
        /// <summary>
        /// Every method goes through this one instance, so the BLL and the DAL share a lifetime.
        /// </summary>
        BaseDAL<ReimbursementDetail> DAL;
        #endregion

        #region "Constructors"

        public ReimbursementBLL()
        {
            DAL = new BaseDAL<ReimbursementDetail>();
        }
        #endregion

        #region "Properties"

        #endregion

        #region "Methods"
        public List<ReimbursementDetail> getAll()
        {
            // FindAll returns every row with no filter, and ToList copies the rows into a new
            // list.
            return DAL.FindAll().ToList<ReimbursementDetail>();
        }
        /// <summary>
        /// Exceptions are swallowed and reported as 0.
        /// </summary>
        public int BatchDeleteEntity(List<object> entities)
        {
            try
            {
                // The count comes straight from the DAL, so 0 covers both a thrown exception and a
                // batch that removed nothing.
                return DAL.BatchDeleteEntity(entities);
            }
            catch
            { }
            return 0;
        }

        public bool BatchAddEntity(List<object> entities)
        {
            try
            {
                // Any failure becomes false here, just as in BatchDeleteEntity.
                return DAL.BatchAddEntity(entities);
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Returns false both when the record doesn't exist and when the DAL update fails.
        /// </summary>
        public bool Update(ReimbursementDetail entity)
        {
            if (GetReimbursementByID(entity.id) == null)
            {
                return false;
            }
            return DAL.Update(entity);
        }

        public ReimbursementDetail GetReimbursementByID(int rb_id)
        {
            return DAL.GetEntity(rb_id);
        }
        public ErrorCode Create(ReimbursementDetail entity)
        {
            try
            {
                // Success is judged only by Create returning a non-null value.
                if (DAL.Create(entity) != null)
                {
                    return ErrorCode.SAVESUCCEED;
                }
                else
                {
                    return ErrorCode.SAVEFAILED;
                }
            }
            catch
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        public List<ReimbursementDetail> GetReimbursements(int employee_id)
        {
            // The fetch join loads each record's employee in the same query, and the filter keeps
            // only that employee's records.
            string hql = " from ReimbursementDetail t left join fetch t.employee where t.employee.id =:employee_id ";
            Hashtable has = new Hashtable();
            // The key must match the :employee_id placeholder exactly.
            has.Add("employee_id", employee_id);
            return DAL.GetEntities(hql, has).ToListExt();
        }

        public List<ReimbursementDetail> GetReimbursements(int employee_id,DateTime startDate,DateTime endDate)
        {
            // Both bounds are inclusive. If rDate holds a time of day, an endDate at midnight
            // leaves out later entries on that day.
            string hql = " from ReimbursementDetail t left join fetch t.employee where t.employee.id =:employee_id and t.rDate>=:startDate and t.rDate<=:endDate ";
            Hashtable has = new Hashtable();
            // These three keys match :employee_id, :startDate and :endDate in the query above.
            has.Add("employee_id", employee_id);
            has.Add("startDate", startDate);
            has.Add("endDate", endDate);
            return DAL.GetEntities(hql, has).ToListExt();
        }
        #endregion

    }
}
