/*
 * OtherComponents records are managed through an OtherComponentsDAL. Exceptions become false, 0 or
 * SAVEFAILED. Update checks that the row exists before writing. Restart clears Settled and then
 * calls Update. The dated GetOtherComponents overload selects the enabled, unsettled records of
 * one employee that overlap the given period. It treats Mode 0 as having no end and Mode 1 as
 * bounded by EndDate.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.OleDb;
using BelviFen.DAL.Payroll;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Payroll
{
    public class OtherComponentsBLL
    {
        private OtherComponentsDAL dal;
        public OtherComponentsBLL()
        {
            this.dal = new OtherComponentsDAL();
        }
        public List<OtherComponents> GetAll()
        {
            return this.dal.FindAll().ToListExt();
        }

        public bool BatchAddEntity(List<object> entities)
        {
            try
            {
                // An exception from the DAL is reported as false, the same as a declined batch.
                return this.dal.BatchAddEntity(entities);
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
                // An exception yields 0, the same value as a batch that deletes nothing.
                return this.dal.BatchDeleteEntity(entities);
            }
            catch
            {
                return 0;
            }
        }

        public OtherComponents GetEntityByID(int id)
        {
            return this.dal.GetEntity(id);
        }

        public bool Update(OtherComponents entity)
        {
            // A missing Id returns false, so no new row is created.
            OtherComponents other = this.GetEntityByID(entity.Id);
            if (other == null)
            {
                return false;
            }
            return this.dal.Update(entity);
        }
        public bool Restart(OtherComponents entity)
        {
            if (entity == null)
            {
                return false;
            }
            // Settled is changed on the caller's object before Update, and stays false there even
            // when Update fails.
            entity.Settled = false;
            return this.Update(entity);
        }

        public ErrorCode Create(OtherComponents entity)
        {
            try
            {
                if (this.dal.Create(entity) != null)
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
        /// 获得员工的所有手工调整
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        public List<OtherComponents> GetOtherComponents(int employee_id)
        {
            // The distinct removes duplicate roots that the fetch join of the employee can
            // produce.
            string hql = " select distinct t from OtherComponents t left join fetch t.employee l where t.employee.id = :employee_id ";
            Hashtable p = new Hashtable();
            p.Add("employee_id", employee_id);
            return this.dal.GetEntities(hql, p).ToListExt();
        }
        /// <summary>
        /// 获得指定时间段内的补扣款项
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        public List<OtherComponents> GetOtherComponents(int employee_id, DateTime repayDate, DateTime repayDateEnd)
        {
            //注意：一定要判断OtherComponents.Enabled，否则状态发生改变时计算方法会出错
            string hql = " select distinct o from OtherComponents o left join fetch o.employee e where o.employee is not null and o.employee.id = :employee_id and o.Enabled=true and o.Settled=false and ((o.Mode=0 and not (:repayDate<o.EffectiveDate and :repayDateEnd<o.EffectiveDate))or(o.Mode=1 and o.EndDate is not null and not ((:repayDate<o.EffectiveDate and :repayDateEnd<o.EffectiveDate) or (:repayDate>o.EndDate and :repayDateEnd>o.EndDate)) ))";
            // The query above is excluded only when both dates fall before EffectiveDate, so any
            // overlap counts. For Mode 0 there is no end date. For Mode 1, EndDate must be set,
            // and the record is also excluded when both dates fall after EndDate. Example: an
            // EffectiveDate inside the period is included in both modes, while a Mode 1 EndDate
            // before repayDate excludes the record.
            Hashtable p = new Hashtable();
            p.Add("employee_id", employee_id);
            p.Add("repayDate", repayDate);
            p.Add("repayDateEnd", repayDateEnd);
            return this.dal.GetEntities(hql, p).ToListExt();
        }
    }
}
