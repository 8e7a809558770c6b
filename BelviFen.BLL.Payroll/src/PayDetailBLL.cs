/*
 * Wraps a PayDetail data-access object to read, create, update and delete pay detail rows, and
 * turns the DAL's results into ErrorCode values. The constructor builds the one DAL instance that
 * every method uses. Queries are HQL strings, and their named parameters are passed in a
 * Hashtable. Lists from the DAL are copied into new List<PayDetail> instances before they are
 * returned. Update and delete first read the row by id, so a missing row maps to DataNotExist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Payroll;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Payroll
{
    public class PayDetailBLL
    {
        /// <summary>
        /// Created once in the constructor and shared by every method of this instance.
        /// </summary>
        private PayDetailDAL paydetailDAL;

        public PayDetailBLL()
        {
            paydetailDAL = new PayDetailDAL();
        }

        /// <summary>
        /// 加载主界面的字段
        /// </summary>
        /// <returns></returns>
        public List<PayDetail> GetMainFields()
        {
            // Returns the same list as GetAllPayDetail, with each detail's employee already
            // loaded.
            return GetAllPayDetail();
        }

        /// <summary>
        /// 获取所有的工资明细
        /// </summary>
        /// <returns></returns>
        public List<PayDetail> GetAllPayDetail()
        {
            // The fetch join loads each detail's employee in the same query, and rows come back
            // ordered by id. Because the join is a left join, details without an employee are
            // still returned.
            string sql = " from PayDetail p left join fetch p.employee order by p.id ";
            var list = paydetailDAL.GetEntities(sql, null);
            return new List<PayDetail>(list);
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="paydatail"></param>
        /// <returns></returns>
        public ErrorCode CreatePayDetail(PayDetail paydatail)
        {
            try
            {
                // A null from Create and any thrown exception both come back as SAVEFAILED, so
                // the caller cannot tell them apart.
                return paydetailDAL.Create(paydatail) != null ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception)
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="paydetail"></param>
        /// <returns></returns>
        public ErrorCode UpdatePayDetail(PayDetail paydetail)
        {
            // Reading the row first lets a missing id return DataNotExist instead of the update's
            // failure code.
            if (GetPayDetail(paydetail.id) == null)
            {
                return ErrorCode.DataNotExist;
            }

            if (!paydetailDAL.Update(paydetail))
            {
                return ErrorCode.SAVEFAILED;
            }

            return ErrorCode.SAVESUCCEED;
        }

        /// <summary>
        /// 根据ID获得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PayDetail GetPayDetail(int id)
        {
            return paydetailDAL.GetEntity(id);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="paydetail"></param>
        /// <returns></returns>
        public ErrorCode DeletePayDetail(PayDetail paydetail)
        {
            // Uses the same existence check as UpdatePayDetail, so Delete only runs for an id that
            // GetEntity can read.
            if (GetPayDetail(paydetail.id) == null)
            {
                return ErrorCode.DataNotExist;
            }

            if (!paydetailDAL.Delete(paydetail))
            {
                return ErrorCode.SAVEFAILED;
            }

            return ErrorCode.SAVESUCCEED;
        }

        public int GetMaxCode()
        {
            string sql = " select Max(p.id) from PayDetail p ";
            return paydetailDAL.CreateQuery(sql, 1);
        }

        public bool BatchCreatePayDetail(List<object> paydetailList)
        {
            try
            {
                // An exception from the batch insert is caught and reported as false, the same
                // result as a batch the DAL itself rejects.
                return paydetailDAL.BatchAddEntity(paydetailList);
            }
            catch
            {
                return false;
            }
        }

        public List<PayDetail> GetPayDetailByEmp(int emp_id)
        {
            // Compares the employee association with the emp_id value, and distinct drops repeated
            // details from the result.
            string sql = " select distinct p from PayDetail p where p.employee=:emp_id ";
            Hashtable ht = new Hashtable();
            ht.Add("emp_id", emp_id);
            var list = paydetailDAL.GetEntities(sql, ht);

            return new List<PayDetail>(list);
        }

        public PayDetail GetPayDetailByEmpPin(string pin)
        {
            string sql = " select distinct p from PayDetail p where p.employee is not null and p.employee.emp_pin=:pin ";
            Hashtable ht = new Hashtable();
            ht.Add("pin", pin);
            // The query has no order by, so when several details match the pin, which one ends up
            // as pday[0] depends on the database's row order. No match gives null.
            List<PayDetail> pday = paydetailDAL.GetEntities(sql, ht).ToListExt();
            if (pday.Count > 0)
                return pday[0];
            return null;
        }
    }
}
