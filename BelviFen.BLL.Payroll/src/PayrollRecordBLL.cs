/*
 * Loads, batch-saves and deletes payroll records together with their formula results through
 * generic DAL objects. The read methods run two queries: one for PayrollRecord rows, and one for
 * FormulaResult rows fetch-joined to their record and formula. Each record's results are then
 * attached in memory by matching the record Id. The employee-list reads build an IN list of quoted
 * pins and can add a date-overlap filter that both queries share. Deletes remove rows from the
 * detail tables before the pay_salaryRecord rows they refer to, and BatchAddEntity can call
 * DeleteByPinAndPeriod first so new records replace existing ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities;
using System.Collections;
using BelviFen.Entities.Payroll;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.DAL.Payroll;
using BelviFen.DAL.Base;

namespace BelviFen.BLL.Payroll
{
    public class PayrollRecordBLL
    {
        /// <summary>
        /// Generic DAL for PayrollRecord, built in the constructor. FormulaResult queries create a
        /// new BaseDAL&lt;FormulaResult&gt; on each call instead.
        /// </summary>
        BaseDAL<PayrollRecord> DAL;//操作泛型类的对象
        public PayrollRecordBLL()
        {
            DAL = new BaseDAL<PayrollRecord>();    //获取泛类型类的对象
        }

        /// <summary>
        /// 获取所有工资表
        /// </summary>
        /// <returns></returns>
        public List<PayrollRecord> getAll()
        {
            // Loads every FormulaResult with its payroll record and formula in one query, so the
            // matching below needs no further database reads per record.
            List<FormulaResult> frs = GlobalExtend.ToListExt<FormulaResult>(new BaseDAL<FormulaResult>().GetEntities("select f from FormulaResult f left join fetch f.payrollRecord left join fetch f.formula ", null));
            string sql = "select p from PayrollRecord p ";
            List<PayrollRecord> result = GlobalExtend.ToListExt<PayrollRecord>(DAL.GetEntities(sql, null));
            result.ForEach(item =>
            {
                // Matches results to the record by Id and skips results whose payrollRecord is
                // null. FindAll returns an empty list when nothing matches, so a record without
                // results gets an empty FormulaResults list.
                List<FormulaResult> ts = frs.FindAll(temp => { return temp != null && temp.payrollRecord != null && (item.Id == temp.payrollRecord.Id); });
                if (ts != null)
                {
                    List<FormulaResult> list = new List<FormulaResult>();
                    ts.ForEach(t =>
                    {
                        list.Add(t);
                    });
                    item.FormulaResults = list;
                }
            });
            return result;
        }

        /// <summary>
        /// 根据pin和周期删除工资表
        /// </summary>
        /// <param name="epin"></param>
        /// <param name="periodString"></param>
        /// <returns></returns>
        public ErrorCode DeleteByPinAndPeriod(string epin, string periodString)
        {
            int rowCount = 0;
            try
            {
                // Reuses the pin query so the record's formula results are loaded; their ids are
                // needed for the hourly-detail deletes below.
                List<PayrollRecord> result = getPayrollRecords(epin);
                if (result != null)
                {
                    // Only the first record with this exact TimePeriod drives the child-row
                    // deletes. The final delete, however, removes every pay_salaryRecord row with
                    // this pin and period.
                    PayrollRecord modelResult = result.Find(item => { return item.TimePeriod == periodString; });
                    if (modelResult != null)
                    {
                        #region 每次都先删除外层再删除里面需要的数据
                        if (modelResult.FormulaResults.CountExt() > 0)
                        {
                            foreach (FormulaResult t in modelResult.FormulaResults)
                            {
                                // Hourly details are removed per formula result id, before the
                                // formula results themselves are deleted below.
                                DAL.CreateSQLQuery(string.Format("delete from pay_FRHourlyDetail where FR_id={0}", t.Id), null);
                            }
                        }
                        DAL.CreateSQLQuery(string.Format("delete from pay_OtherComponentsDetail where pr_id={0}", modelResult.Id), null);
                        DAL.CreateSQLQuery(string.Format("delete from pay_formulaResult where salaryRecord_Id={0}", modelResult.Id), null);
                        Hashtable delHt = new Hashtable();
                        delHt.Add("epin", epin);
                        delHt.Add("period", periodString);
                        // Only this delete's row count decides the result, so with no matching
                        // record or any exception the method returns SAVEFAILED.
                        rowCount = DAL.CreateSQLQuery("delete from pay_salaryRecord where ePin=:epin and TimePeriod=:period", delHt);
                        #endregion
                    }
                }
            }
            catch { }
            if (rowCount <= 0)
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }

        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="_list"></param>
        /// <param name="replace"></param>
        /// <returns></returns>
        public bool BatchAddEntity(List<PayrollRecord> _list,bool replace =false )
        {
            // Null or empty input returns false without reaching the DAL.
            if (_list == null || _list.Count == 0)
            {
                return false;
            }
            List<object> list = new List<object>();
            _list.ForEach(item =>
            {
                list.Add(item);
                // With replace set, each item's existing record for the same ePin and TimePeriod
                // is deleted before the batch insert runs. The returned ErrorCode is ignored, so
                // an item with nothing to replace is still added. For example, two items for pin A
                // and period P both trigger the same delete; the second delete returns SAVEFAILED,
                // and both items are still inserted.
                if (replace)
                {
                    DeleteByPinAndPeriod(item.ePin, item.TimePeriod);
                }
            });
            return DAL.BatchAddEntity(list);
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="_list"></param>
        /// <returns></returns>
        public bool BatchUpdateEntity(List<PayrollRecord> _list)
        {
             // Uses the same empty check as BatchAddEntity. The typed list is copied into a
             // List<object> because the DAL batch methods take that type.
             if (_list == null || _list.Count == 0)
            {
                return false;
            }
            List<object> list=new List<object>();
            _list.ForEach(item =>
            {
                list.Add(item);
            });
            return DAL.BatchUpdateEntity(list);
        }

        /// <summary>
        /// 通过ID拿
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PayrollRecord GetModel(int id)
        {
            return DAL.GetEntity(id);
        }

        /// <summary>
        /// 通过pin获得工资
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public List<PayrollRecord> getPayrollRecords(string pin)
        {
            string sql = "select distinct pr from PayrollRecord pr where pr.ePin = :pin ";
            // The second query fetch-joins each result's record and formula and filters on the
            // record's pin, so both queries cover the same pin.
            string sql2 = "select fr from FormulaResult fr left join fetch fr.payrollRecord pr left join fetch fr.formula f where pr is not null and pr.ePin = :pin ";

            Hashtable ht = new Hashtable();
            ht.Add("pin", pin);
            List<FormulaResult> frs = GlobalExtend.ToListExt<FormulaResult>(new BaseDAL<FormulaResult>().GetEntities(sql2, ht));
            List<PayrollRecord> result = GlobalExtend.ToListExt<PayrollRecord>(DAL.GetEntities(sql, ht));
            result.ForEach(item =>
            {
                List<FormulaResult> ts = frs.FindAll(temp => { return temp != null && temp.payrollRecord != null && (item.Id == temp.payrollRecord.Id); });
                if (ts != null)
                {
                    List<FormulaResult> list = new List<FormulaResult>();
                    ts.ForEach(t =>
                    {
                        list.Add(t);
                    });
                    item.FormulaResults = list;
                }
            });
            return result;
        }

        /// <summary>
        /// 根据人员和日期获得工资表
        /// </summary>
        /// <param name="emps"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public List<PayrollRecord> getPayrollRecords(List<Employee> emps, DateTime? from = null, DateTime? to = null)
        {
            if (emps == null || emps.Count == 0)
            {
                return new List<PayrollRecord>();
            }
            string sql = "select distinct pr from PayrollRecord pr where pr.ePin in ({0}) ";
            string sql2 = "select fr from FormulaResult fr left join fetch fr.payrollRecord pr left join fetch fr.formula f where pr is not null and pr.ePin in ({0}) ";
            // Seeding with '-1' keeps the IN list non-empty and lets each pin be appended after a
            // comma. Each pin has its single quotes doubled, and a null pin becomes an empty
            // string. For example, pins A and O'B give '-1','A','O''B'.
            string pins = "'-1'";
            emps.ForEach(item => { pins += string.Format(",'{0}'", (item.emp_pin ?? string.Empty).Replace("'", "''")); });
            sql = string.Format(sql, pins);
            sql2 = string.Format(sql2, pins);

            Hashtable ht = null;
            // The date filter is added only when both bounds are given and from is earlier than
            // to; otherwise ht stays null and every record for the pins is returned. A record
            // matches when its start falls in the range, when its end falls in the range, or when
            // it starts before and ends after the range. For example, a range of days 10 to 20
            // matches a record spanning days 5 to 25 through the third clause. Each bound is
            // supplied under three names, one per placeholder.
            if (from != null && to != null && from.Value < to.Value)
            {
                string sqlAdd = " and ((:fDate<=pr.DateStart and pr.DateStart<=:tDate) or (:fDate1<=pr.DateEnd and pr.DateEnd<=:tDate1) or (pr.DateStart<:fDate2 and :tDate2<pr.DateEnd))";
                sql += sqlAdd; sql2 += sqlAdd;
                ht = new Hashtable();
                ht.Add("fDate", from);
                ht.Add("tDate", to);
                ht.Add("fDate1", from);
                ht.Add("tDate1", to);
                ht.Add("fDate2", from);
                ht.Add("tDate2", to);
            }
            List<FormulaResult> frs = GlobalExtend.ToListExt<FormulaResult>(new BaseDAL<FormulaResult>().GetEntities(sql2, ht));
            List<PayrollRecord> result = GlobalExtend.ToListExt<PayrollRecord>(DAL.GetEntities(sql, ht));
            result.ForEach(item =>
            {
                // Sets emp to the first listed employee whose emp_pin equals the record's ePin, or
                // null if none matches.
                item.emp = emps.Find(tm => { return tm.emp_pin == item.ePin; });
                List<FormulaResult> ts = frs.FindAll(temp => { return temp != null && temp.payrollRecord != null && (item.Id == temp.payrollRecord.Id); });
                if (ts != null)
                {
                    List<FormulaResult> list = new List<FormulaResult>();
                    ts.ForEach(t =>
                    {
                        list.Add(t);
                    });
                    item.FormulaResults = list;
                }
            });
            return result;
        }

        /// <summary>
        /// 根据人员和日期获得工资表
        /// </summary>
        /// <param name="emps"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public List<PayrollRecord> GetPayrollRecordsWithHourlyDetails(List<Employee> emps, DateTime? from = null, DateTime? to = null)
        {
            if (emps == null || emps.Count == 0)
            {
                return new List<PayrollRecord>();
            }
            string sql = "select distinct pr from PayrollRecord pr where pr.ePin in ({0}) ";
            // Adds a fetch of HourlyDetails. Here distinct is needed because fetch-joining a
            // collection returns one row per hourly detail, which repeats the same FormulaResult.
            string sql2 = "select distinct fr from FormulaResult fr left join fetch fr.payrollRecord pr left join fetch fr.formula f left join fetch fr.HourlyDetails hd where pr is not null and pr.ePin in ({0}) ";
            string pins = "'-1'";
            emps.ForEach(item => { pins += string.Format(",'{0}'", (item.emp_pin ?? string.Empty).Replace("'", "''")); });
            sql = string.Format(sql, pins);
            sql2 = string.Format(sql2, pins);

            Hashtable ht = null;
            // Same period-overlap filter as in getPayrollRecords(emps, from, to), applied to both
            // queries.
            if (from != null && to != null && from.Value < to.Value)
            {
                string sqlAdd = " and ((:fDate<=pr.DateStart and pr.DateStart<=:tDate) or (:fDate1<=pr.DateEnd and pr.DateEnd<=:tDate1) or (pr.DateStart<:fDate2 and :tDate2<pr.DateEnd))";
                sql += sqlAdd; sql2 += sqlAdd;
                ht = new Hashtable();
                ht.Add("fDate", from);
                ht.Add("tDate", to);
                ht.Add("fDate1", from);
                ht.Add("tDate1", to);
                ht.Add("fDate2", from);
                ht.Add("tDate2", to);
            }
            List<FormulaResult> frs = GlobalExtend.ToListExt<FormulaResult>(new BaseDAL<FormulaResult>().GetEntities(sql2, ht));
            List<PayrollRecord> result = GlobalExtend.ToListExt<PayrollRecord>(DAL.GetEntities(sql, ht));
            result.ForEach(item =>
            {
                item.emp = emps.Find(tm => { return tm.emp_pin == item.ePin; });
                List<FormulaResult> ts = frs.FindAll(temp => { return temp != null && temp.payrollRecord != null && (item.Id == temp.payrollRecord.Id); });
                if (ts != null)
                {
                    List<FormulaResult> list = new List<FormulaResult>();
                    ts.ForEach(t =>
                    {
                        list.Add(t);
                    });
                    item.FormulaResults = list;
                }
            });
            return result;
        }

        /// <summary>
        /// 查询日志数量
        /// </summary>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public int GetCountByDataTime(DateTime? endTime = null)
        {
            // Counts pay_salaryRecord rows, limited to those with createTime before endTime when
            // endTime is given.
            string sql = "select count(*) from pay_salaryRecord";
            Hashtable ht = new Hashtable();
            if (endTime != null)
            {
                sql = sql + " where createTime < :endTime ";
                ht.Add("endTime", endTime.Value);
            }
            int count = DAL.CreateResultSQLQuery(sql,ht);
            // A non-positive count from the DAL is reported as 0.
            if (count > 0)
            {
                return count;
            }
            return 0;
        }

        /// <summary>
        /// 根据日期删除日志
        /// </summary>
        /// <param name="endTime"></param>
        public void DeleteLogsByDataTime(DateTime? endTime = null)
        {
            try
            {
                string sql = "delete from pay_salaryRecord ";
                string sql1 = "delete from pay_LoanRepayment where PayRecordID in (select Id from pay_salaryRecord {0}) ";
                string sql2 = "delete from pay_formulaResult where salaryRecord_Id in (select Id from pay_salaryRecord {0}) ";
                string sql3 = "delete from pay_FRHourlyDetail where FR_id in (select Id from pay_formulaResult where salaryRecord_Id in (select Id from pay_salaryRecord {0})) ";
                string sql4 = "delete from pay_OtherComponentsDetail where pr_id in (select Id from pay_salaryRecord {0}) ";

                // whereSql is also substituted into every subquery, so each table is filtered
                // through the same set of salary records. With endTime null, whereSql stays empty,
                // and rows linked to any salary record are deleted along with all pay_salaryRecord
                // rows.
                string whereSql = string.Empty;
                Hashtable ht = new Hashtable();
                if (endTime != null)
                {
                    whereSql = " where createTime < :endTime ";
                    sql = sql + whereSql;
                    ht.Add("endTime", endTime.Value);
                }
                sql1 = string.Format(sql1, whereSql);
                sql2 = string.Format(sql2, whereSql);
                sql3 = string.Format(sql3, whereSql);
                sql4 = string.Format(sql4, whereSql);
                // The order matters. The hourly-detail delete reads pay_formulaResult, so it runs
                // before the formula results are removed. Every child delete selects ids from
                // pay_salaryRecord, so that table is cleared last; deleting it first would leave
                // the subqueries matching nothing.
                DAL.CreateSQLQuery(sql4, ht);
                DAL.CreateSQLQuery(sql3, ht);
                DAL.CreateSQLQuery(sql1, ht);
                DAL.CreateSQLQuery(sql2, ht);
                DAL.CreateSQLQuery(sql, ht);
            }
            catch
            {

            }
        }
    }
}
