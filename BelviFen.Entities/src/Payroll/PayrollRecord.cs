/*
 * Stores one employee's payroll result for a date range and computes its totals from formula
 * results and extra items. Calculate can first run CalculateOther, which sums the serialized
 * OtherEarnings and OtherDeductions plus any passed OtherComponentsDetail items into the TO
 * fields. Calculate then sums FormulaResults into the TF and TotalD_Tax fields and sets NetPay
 * from both groups. Each sum is split by tax mode and by whether the item's EarnFrom or DeductFrom
 * is BasicSalary (suffix _0) or not (_1). Read-only totals are recomputed on every read, while
 * NetPay changes only when Calculate runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;
using System.Runtime.Serialization;
using BelviFen.Global.Utilities;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// 工资记录
    /// </summary>
    [Serializable]
    public class PayrollRecord : IEquatable<BelviFen.Entities.Payroll.PayrollRecord>
    {
        #region Property
        public virtual int Id { get; set; }

        /// <summary>时间段名称
        /// 
        /// </summary>
        public virtual String TimePeriod { get; set; }

        /// <summary>日期段开始
        /// 
        /// </summary>
        public virtual DateTime DateStart { get; set; }

        /// <summary>日期段结束
        /// 
        /// </summary>
        public virtual DateTime DateEnd { get; set; }

        /// <summary>工号
        /// 
        /// </summary>
        public virtual String ePin { get; set; }

        /// <summary>基本工资
        /// 
        /// </summary>
        public virtual decimal BasicSalary { get; set; }

        /// <summary>创建时间
        /// 
        /// </summary>
        public virtual DateTime createTime { get; set; }

        /// <summary>公式对应的结果列表
        /// 
        /// </summary>
        public virtual IList<FormulaResult> FormulaResults { get; set; }

        /// <summary>员工
        /// 
        /// </summary>
        public HR.Employee emp { get; set; }
        #endregion Property

        #region IEquatable<PayrollRecord>
        /// <summary>
        /// Equality rests on Id alone, so two records with the same Id but different amounts or
        /// dates count as equal. Passing null throws NullReferenceException when other.Id is read.
        /// </summary>
        public bool Equals(PayrollRecord other)
        {
            if (this.Id != other.Id)
                return false;
            return true;
        }
        #endregion

        #region Method
        /// <summary>计算工资
        /// 
        /// </summary>
        public void Calculate(List<OtherComponentsDetail> others = null, bool withOthers = true)
        {
            // CalculateOther must run before the NetPay line below, because NetPay reads the TO
            // fields it sets. With withOthers false, those fields keep whatever values they
            // already hold, such as ones loaded with the record, and others is not read.
            if (withOthers)
                this.CalculateOther(others);
            var ls = this.FormulaResults.ToListExt();
            // Each sum collects one bucket, which the switches below pick from payment type,
            // BasicSalary source and tax mode. After the loop each sum is copied to the matching
            // TF or TotalD_Tax field.
            decimal e_bt_0, e_at_0, d_t_0, d_at_0, d_bt_0, e_bt_1, e_at_1, d_t_1, d_at_1, d_bt_1;
            e_bt_0 = 0M; e_at_0 = 0M; d_at_0 = 0M; d_t_0 = 0M; d_bt_0 = 0M;
            e_bt_1 = 0M; e_at_1 = 0M; d_at_1 = 0M; d_t_1 = 0M; d_bt_1 = 0M;
            ls.ForEach(item =>
                    {
                        // Only DefaultType results with a formula are sorted into buckets. A
                        // DefaultType result with a null formula adds nothing, and neither does
                        // any FormulaType other than DefaultType or HourWage.
                        if (item.FormulaType == FormulaTypeEnum.DefaultType && item.formula != null)
                        {
                            // Any PaymentType other than Earnings is treated as a deduction in the
                            // else branch below.
                            if (item.formula.PaymentType == (int)Enum_PaymentType.Earnings)
                            {
                                // Earnings whose EarnFrom is BasicSalary go to the _0 sums and all
                                // other sources to _1. A TaxMode value outside the named cases
                                // falls into the before-tax sum through default.
                                if (item.formula.EarnFrom == (int)Enum_EarnFrom.BasicSalary)
                                    switch ((Enum_TaxMode)item.formula.TaxMode)
                                    {
                                        case Enum_TaxMode.AfterTax:
                                            e_at_0 += item.Result;
                                            break;
                                        case Enum_TaxMode.Tax: break;//无处可加，无视
                                        case Enum_TaxMode.BeforeTax:
                                        default:
                                            e_bt_0 += item.Result;
                                            break;
                                    }
                                else
                                    switch ((Enum_TaxMode)item.formula.TaxMode)
                                    {
                                        case Enum_TaxMode.AfterTax:
                                            e_at_1 += item.Result;
                                            break;
                                        case Enum_TaxMode.Tax: break;
                                        case Enum_TaxMode.BeforeTax:
                                        default: e_bt_1 += item.Result;
                                            break;
                                    }
                            }
                            else
                            {
                                // Deductions split on DeductFrom the same way. Unlike earnings,
                                // TaxMode Tax is kept here, in d_t_0 or d_t_1, and later becomes
                                // TotalD_Tax_0 or TotalD_Tax_1.
                                if (item.formula.DeductFrom == (int)Enum_DeductFrom.BasicSalary)
                                    switch ((Enum_TaxMode)item.formula.TaxMode)
                                    {
                                        case Enum_TaxMode.AfterTax:
                                            d_at_0 += item.Result;
                                            break;
                                        case Enum_TaxMode.Tax:
                                            d_t_0 += item.Result;
                                            break;
                                        case Enum_TaxMode.BeforeTax:
                                        default: d_bt_0 += item.Result;
                                            break;
                                    }
                                else
                                    switch ((Enum_TaxMode)item.formula.TaxMode)
                                    {
                                        case Enum_TaxMode.AfterTax:
                                            d_at_1 += item.Result;
                                            break;
                                        case Enum_TaxMode.Tax: d_t_1 += item.Result;
                                            break;
                                        case Enum_TaxMode.BeforeTax:
                                        default: d_bt_1 += item.Result;
                                            break;
                                    }
                            }
                        }
                        else if (item.FormulaType == FormulaTypeEnum.HourWage)
                        {
                            // An HourWage result counts as a before-tax earning from BasicSalary
                            // whatever its formula, even when formula is null, since formula is
                            // not read on this path.
                            e_bt_0 += item.Result;
                        }
                    });
            // The sums replace the stored TF and TotalD_Tax values instead of adding to them, so
            // calling Calculate twice with the same input gives the same result as once.
            TFE_BTax_0 = e_bt_0;
            TFE_BTax_1 = e_bt_1;
            TFE_ATax_0 = e_at_0;
            TFE_ATax_1 = e_at_1;
            TFD_ATax_0 = d_at_0;
            TFD_ATax_1 = d_at_1;
            TFD_BTax_0 = d_bt_0;
            TFD_BTax_1 = d_bt_1;
            TotalD_Tax_0 = d_t_0;
            TotalD_Tax_1 = d_t_1;
            // NetPay adds all earnings, subtracts only the _1 deductions and the _1 tax, then adds
            // ReimbursementTotal and subtracts RepaymentTotal; _0 deductions and _0 tax are left
            // out. Example: formula results give 5000 before-tax earnings from BasicSalary, 1000
            // from another source, a 200 before-tax deduction and 300 tax from another source, and
            // a 100 after-tax deduction from BasicSalary. With no others, reimbursement 50 and
            // repayment 20, NetPay = 5000 + 1000 − 200 − 300 + 50 − 20 = 5530, and the 100 is not
            // taken off.
            NetPay = TFE_BTax + TOE_BTax + TFE_ATax + TOE_ATax - (TFD_BTax_1 + TOD_BTax_1) - TotalD_Tax_1 - (TFD_ATax_1 + TOD_ATax_1) + ReimbursementTotal - RepaymentTotal;
        }

        /// <summary>
        /// Fills the eight TO fields from two sources added together: the components stored as
        /// serialized bytes in OtherEarnings and OtherDeductions, and the others list passed in.
        /// Items with TaxMode Tax are skipped on every path, so nothing from here reaches the tax
        /// totals. A null others counts as empty.
        /// </summary>
        private void CalculateOther(List<OtherComponentsDetail> others = null)
        {
            decimal e_bt_0, e_at_0, d_at_0, d_bt_0, e_bt_1, e_at_1, d_at_1, d_bt_1;
            e_bt_0 = 0M; e_at_0 = 0M; d_at_0 = 0M; d_bt_0 = 0M;
            e_bt_1 = 0M; e_at_1 = 0M; d_at_1 = 0M; d_bt_1 = 0M;
            // A null byte array adds nothing. Non-null bytes must deserialize to a
            // List<OtherComponent>, because the as cast yields null for any other type and the
            // ForEach call then throws.
            if (this.OtherEarnings != null)
                (SerializationHelper.DeserializeFromBytes(this.OtherEarnings) as List<OtherComponent>).ForEach(item =>
                {
                    if (item.EarnFrom == (int)Enum_EarnFrom.BasicSalary)
                        switch (item.TaxMode)
                        {
                            case Enum_TaxMode.AfterTax:
                                e_at_0 += item.otherAmount; break;
                            case Enum_TaxMode.Tax: break;//无处可加，无视
                            case Enum_TaxMode.BeforeTax:
                            default: e_bt_0 += item.otherAmount; break;
                        }
                    else
                        switch (item.TaxMode)
                        {
                            case Enum_TaxMode.AfterTax:
                                e_at_1 += item.otherAmount; break;
                            case Enum_TaxMode.Tax: break;
                            case Enum_TaxMode.BeforeTax:
                            default: e_bt_1 += item.otherAmount; break;
                        }
                });
            // From the passed list only items whose PaymentType is Earnings are taken here. They
            // use ComponentAmount and are bucketed by EarnFrom and TaxMode exactly as the stored
            // earnings are.
            var cs= (others ?? new List<OtherComponentsDetail>()).FindAll(item => item.PaymentType == (int)Enum_PaymentType.Earnings);
            if (cs.Count > 0)
                cs.ForEach(item =>
                {
                    if (item.EarnFrom == (int)Enum_EarnFrom.BasicSalary)
                        switch (item.TaxMode)
                        {
                            case Enum_TaxMode.AfterTax:
                                e_at_0 += item.ComponentAmount;
                                break;
                            case Enum_TaxMode.Tax: break;//无处可加，无视
                            case Enum_TaxMode.BeforeTax:
                            default: e_bt_0 += item.ComponentAmount;
                                break;
                        }
                    else
                        switch (item.TaxMode)
                        {
                            case Enum_TaxMode.AfterTax:
                                e_at_1 += item.ComponentAmount; break;
                            case Enum_TaxMode.Tax: break;
                            case Enum_TaxMode.BeforeTax:
                            default: e_bt_1 += item.ComponentAmount;
                                break;
                        }
                });
            // Stored deductions follow the same rule as stored earnings but split on DeductFrom;
            // before-tax and unrecognized tax modes go to the d_bt sums.
            if (this.OtherDeductions != null)
                (SerializationHelper.DeserializeFromBytes(this.OtherDeductions) as List<OtherComponent>).ForEach(item =>
                {
                    if (item.DeductFrom == (int)Enum_DeductFrom.BasicSalary)
                        switch (item.TaxMode)
                        {
                            case Enum_TaxMode.AfterTax:
                                d_at_0 += item.otherAmount;
                                break;
                            case Enum_TaxMode.Tax: break;//无处可加，无视
                            case Enum_TaxMode.BeforeTax:
                            default: d_bt_0 += item.otherAmount;
                                break;
                        }
                    else
                        switch (item.TaxMode)
                        {
                            case Enum_TaxMode.AfterTax:
                                d_at_1 += item.otherAmount;
                                break;
                            case Enum_TaxMode.Tax: break;
                            case Enum_TaxMode.BeforeTax:
                            default: d_bt_1 += item.otherAmount;
                                break;
                        }
                });
            // Only Deduction items are taken from the passed list, so an item with any other
            // PaymentType passes neither filter. Example: a stored after-tax deduction of 80 from
            // BasicSalary plus a passed one of 20 gives TOD_ATax_0 = 100.
            var cDs = (others ?? new List<OtherComponentsDetail>()).FindAll(item => item.PaymentType == (int)Enum_PaymentType.Deduction);
            if (cDs.Count > 0)
            {
                cDs.ForEach(item =>
                   {
                       if (item.DeductFrom == (int)Enum_DeductFrom.BasicSalary)
                           switch (item.TaxMode)
                           {
                               case Enum_TaxMode.AfterTax:
                                   d_at_0 += item.ComponentAmount; break;
                               case Enum_TaxMode.Tax: break;//无处可加，无视
                               case Enum_TaxMode.BeforeTax:
                               default: d_bt_0 += item.ComponentAmount; break;
                           }
                       else
                           switch (item.TaxMode)
                           {
                               case Enum_TaxMode.AfterTax:
                                   d_at_1 += item.ComponentAmount;
                                   break;
                               case Enum_TaxMode.Tax: break;
                               case Enum_TaxMode.BeforeTax:
                               default: d_bt_1 += item.ComponentAmount;
                                   break;
                           }
                   });
            }
            // As in Calculate, the sums overwrite the TO fields instead of adding to them.
            TOE_BTax_0 = e_bt_0;
            TOE_BTax_1 = e_bt_1;
            TOE_ATax_0 = e_at_0;
            TOE_ATax_1 = e_at_1;
            TOD_ATax_0 = d_at_0;
            TOD_ATax_1 = d_at_1;
            TOD_BTax_0 = d_bt_0;
            TOD_BTax_1 = d_bt_1;
        }

        #region 数据库存储

        /// <summary>额外收入
        /// 操作接口 List 类型为 OtherComponent的序列化数据 
        /// </summary>
        public virtual byte[] OtherEarnings { get; set; }

        /// <summary>额外扣款
        /// 操作接口 List 类型为 OtherComponent的序列化数据 
        /// </summary>
        public virtual byte[] OtherDeductions { get; set; }

        /// <summary>报销
        /// 
        /// </summary>
        public virtual decimal ReimbursementTotal { get; set; }

        /// <summary>还款
        /// 
        /// </summary>
        public virtual decimal RepaymentTotal { get; set; }

        #endregion

        #region DataTable

        /// <summary>
        /// Builds an empty table with one column per public property of PayrollRecord, named and
        /// typed as the property, then one decimal column named f_ plus the Id of each non-null
        /// formula. Reflection reads PayrollRecord itself, not the runtime type, so properties
        /// declared only on a subclass get no column. Two formulas with the same Id make
        /// Columns.Add throw, because the column name repeats.
        /// </summary>
        public DataTable ToDataTableSchema(List<Formula> frs)
        {
            DataTable dt = new DataTable();
            typeof(PayrollRecord).GetProperties().ToList().ForEach(item =>
                dt.Columns.Add(item.Name, item.PropertyType));
            if (frs != null)
                frs.ForEach(item =>
                    {
                        // Null entries are skipped, which ToDataRow relies on when a FormulaResult
                        // has no formula.
                        if (item != null)
                            dt.Columns.Add("f_" + item.Id, typeof(decimal));
                    });
            return dt;
        }

        /// <summary>
        /// Builds a new schema table from the formulas of FormulaResults, creates one row from it
        /// and fills the scalar and total properties. The row is not added to the table's Rows, and
        /// each call makes a new table, so rows from different calls do not share a table. Columns
        /// not set here, such as OtherEarnings, VariableData, CalculateType and FormulaResults,
        /// stay DBNull. NetPay and the totals are copied as they stand, so run Calculate first if
        /// they must match the formula results.
        /// </summary>
        public DataRow ToDataRow(out FormulaResult[] lostFormulas)
        {
            var dt = this.ToDataTableSchema(this.FormulaResults.ToListExt().ConvertAll<Formula>(item => item.formula));
            DataRow dr = dt.NewRow();
            dr["Id"] = this.Id;
            dr["BasicSalary"] = this.BasicSalary;
            dr["createTime"] = this.createTime;
            dr["DateEnd"] = this.DateEnd;
            dr["DateStart"] = this.DateStart;
            // The emp column holds the Employee object itself, since the column type is the
            // property type.
            dr["emp"] = this.emp;
            dr["ePin"] = this.ePin;
            dr["NetPay"] = this.NetPay;
            dr["TimePeriod"] = this.TimePeriod;
            dr["ReimbursementTotal"] = this.ReimbursementTotal;
            dr["RepaymentTotal"] = this.RepaymentTotal;

            dr["TOE_BTax_0"] = this.TOE_BTax_0;
            dr["TOE_BTax_1"] = this.TOE_BTax_1;
            dr["TOE_BTax"] = this.TOE_BTax;
            dr["TOE_ATax_0"] = this.TOE_ATax_0;
            dr["TOE_ATax_1"] = this.TOE_ATax_1;
            dr["TOE_ATax"] = this.TOE_ATax;
            dr["TOD_ATax_0"] = this.TOD_ATax_0;
            dr["TOD_ATax_1"] = this.TOD_ATax_1;
            dr["TOD_ATax"] = this.TOD_ATax;
            dr["TOD_BTax_0"] = this.TOD_BTax_0;
            dr["TOD_BTax_1"] = this.TOD_BTax_1;
            dr["TOD_BTax"] = this.TOD_BTax;
            dr["TFE_BTax_0"] = this.TFE_BTax_0;
            dr["TFE_BTax_1"] = this.TFE_BTax_1;
            dr["TFE_BTax"] = this.TFE_BTax;
            dr["TFE_ATax_0"] = this.TFE_ATax_0;
            dr["TFE_ATax_1"] = this.TFE_ATax_1;
            dr["TFE_ATax"] = this.TFE_ATax;
            dr["TFD_ATax_0"] = this.TFD_ATax_0;
            dr["TFD_ATax_1"] = this.TFD_ATax_1;
            dr["TFD_ATax"] = this.TFD_ATax;
            dr["TFD_BTax_0"] = this.TFD_BTax_0;
            dr["TFD_BTax_1"] = this.TFD_BTax_1;
            dr["TFD_BTax"] = this.TFD_BTax;
            dr["GrossBeforeTax"] = this.GrossBeforeTax;
            dr["TotalD_Tax_0"] = this.TotalD_Tax_0;
            dr["TotalD_Tax_1"] = this.TotalD_Tax_1;
            dr["TotalD_Tax"] = this.TotalD_Tax;
            dr["TotalWithoutTax"] = this.TotalWithoutTax;
            dr["NetPayTotal"] = this.NetPayTotal;
            dr["NetPayCompany"] = this.NetPayCompany;
            dr["NetPay"] = this.NetPay;
            // Results are matched to columns by formula Id. HourWage results are skipped even when
            // their formula gave them a column, which then stays DBNull. Results without a formula
            // are returned through lostFormulas. When two results share a formula Id, the later
            // Result stays in the cell.
            List<FormulaResult> ls = new List<FormulaResult>();
            this.FormulaResults.ToListExt().ForEach(item =>
                {
                    if (item.FormulaType == FormulaTypeEnum.HourWage)
                        return;
                    if (item.formula == null)
                        ls.Add(item);
                    else
                        dr["f_" + item.formula.Id] = item.Result;
                });
            // lostFormulas is an empty array, not null, when every result had a formula or was
            // HourWage.
            lostFormulas = ls.ToArray();
            return dr;
        }

        #endregion
        
        #region 明细

        /// <summary>
        /// 额外计入--免税
        /// </summary>
        public virtual decimal TOE_BTax_0 { get; set; }

        /// <summary>
        /// 额外计入--含税
        /// </summary>
        public virtual decimal TOE_BTax_1 { get; set; }

        /// <summary>
        /// 额外计入 TOE_BTax_0 + TOE_BTax_1
        /// </summary>
        public virtual decimal TOE_BTax { get { return TOE_BTax_0 + TOE_BTax_1; } }

        /// <summary>
        /// 总工资 - 额外计入--免税
        /// </summary>
        public virtual decimal TOE_ATax_0 { get; set; }

        /// <summary>
        /// 总工资 - 额外计入--含税
        /// </summary>
        public virtual decimal TOE_ATax_1 { get; set; }

        /// <summary>
        /// 总工资 - 额外计入--合计
        /// </summary>
        public virtual decimal TOE_ATax { get { return TOE_ATax_0 + TOE_ATax_1; } }

        /// <summary>
        ///额外扣除--免税
        /// </summary>
        public virtual decimal TOD_ATax_0 { get; set; }

        /// <summary>
        ///额外扣除--含税
        /// </summary>
        public virtual decimal TOD_ATax_1 { get; set; }

        /// <summary>
        ///额外扣除--合计
        /// </summary>
        public virtual decimal TOD_ATax { get { return TOD_ATax_0 + TOD_ATax_1; } }

        /// <summary>
        ///额外扣除--免税
        /// </summary>
        public virtual decimal TOD_BTax_0 { get; set; }

        /// <summary>
        /// 额外扣除--含税
        /// </summary>
        public virtual decimal TOD_BTax_1 { get; set; }

        /// <summary>
        /// 额外扣除 --合计
        /// </summary>
        public virtual decimal TOD_BTax { get { return TOD_BTax_0 + TOD_BTax_1; } }

        /// <summary>
        /// 收钱的
        /// </summary>
        [Obsolete("改为更详细字段", true)]
        public virtual decimal TotalOtherEarnings { get; set; }

        /// <summary>
        /// 扣钱的
        /// </summary>
        [Obsolete("改为更详细字段", true)]
        public virtual decimal TotalOtherDeductions { get; set; }

        #region 公式得来的

        /// <summary>
        /// 应付工资--不含税
        /// </summary>
        public virtual decimal TFE_BTax_0 { get; set; }

        /// <summary>
        /// 应付工资--含税
        /// </summary>
        public virtual decimal TFE_BTax_1 { get; set; }

        /// <summary>
        /// 应付工资 TFE_BTax_0 + TFE_BTax_1
        /// </summary>
        public virtual decimal TFE_BTax { get { return TFE_BTax_0 + TFE_BTax_1; } }

        /// <summary>
        /// 总工资（税后）  免税的
        /// </summary>
        public virtual decimal TFE_ATax_0 { get; set; }

        /// <summary>
        /// 总工资（税后）
        /// </summary>
        public virtual decimal TFE_ATax_1 { get; set; }

        /// <summary>
        /// 总工资（税后）
        /// </summary>
        public virtual decimal TFE_ATax { get { return TFE_ATax_0 + TFE_ATax_1; } }

        /// <summary>
        ///额外扣除--免税
        /// </summary>
        public virtual decimal TFD_ATax_0 { get; set; }

        /// <summary>
        ///额外扣除--含税
        /// </summary>
        public virtual decimal TFD_ATax_1 { get; set; }

        /// <summary>
        ///额外扣除--合计
        /// </summary>
        public virtual decimal TFD_ATax { get { return TFD_ATax_0 + TFD_ATax_1; } }

        /// <summary>
        ///额外扣除--免税
        /// </summary>
        public virtual decimal TFD_BTax_0 { get; set; }
        /// <summary>
        ///额外扣除--含税
        /// </summary>
        public virtual decimal TFD_BTax_1 { get; set; }

        /// <summary>
        ///额外扣除--合计
        /// </summary>
        public virtual decimal TFD_BTax { get { return TFD_BTax_0 + TFD_BTax_1; } }

        /// <summary>
        /// 总工资（税前）=（ 应付工资 + 额外计入 - 额外扣除 - 扣款—含税）
        /// 
        /// </summary>
        public virtual decimal GrossBeforeTax
        {
            // Computed on each read from the stored fields: all before-tax earnings minus only the
            // _1 before-tax deductions. With the figures from the NetPay example in Calculate,
            // 5000 + 1000 − 200 = 5800.
            get { return TFE_BTax - TFD_BTax_1 + TOE_BTax - TOD_BTax_1; }
        }

        /// <summary>
        /// 税
        /// </summary>
        public virtual decimal TotalD_Tax_0 { get; set; }
        /// <summary>
        /// 税
        /// </summary>
        public virtual decimal TotalD_Tax_1 { get; set; }

        /// <summary>
        /// 税
        /// </summary>
        public virtual decimal TotalD_Tax { get { return TotalD_Tax_0 + TotalD_Tax_1; } }

        /// <summary>
        /// 总工资（税后）=（ 总工资 + 额外计入 - 额外扣除 - 扣款——不含税）
        /// 
        /// </summary>
        public virtual decimal TotalWithoutTax
        {
            // All after-tax earnings minus only the _1 after-tax deductions. In the Calculate
            // example this is 0, because the 100 deduction sits in TFD_ATax_0.
            get { return TFE_ATax - TFD_ATax_1 + TOE_ATax - TOD_ATax_1; }
        }

        #endregion

        /// <summary>
        /// 实发工资合计
        /// </summary>
        public virtual decimal NetPayTotal
        {
            get
            {
                // Adds every earning sum to the _0 deductions and the _0 tax instead of
                // subtracting them. In the Calculate example, 5000 + 1000 + 100 = 6100.
                return TFE_BTax + TOE_BTax + TFE_ATax + TOE_ATax + TotalD_Tax_0 + TFD_BTax_0 + TOD_BTax_0 + TFD_ATax_0 + TOD_ATax_0;
            }
        }

        /// <summary>
        /// 实发工资合计
        /// </summary>
        public virtual decimal NetPayCompany
        {
            get
            {
                // Like NetPayTotal but with only the _0 earnings, so the 1000 from the other
                // source drops out: 5000 + 100 = 5100.
                return TFE_BTax_0 + TOE_BTax_0 + TFE_ATax_0 + TOE_ATax_0 + TotalD_Tax_0 + TFD_BTax_0 + TOD_BTax_0 + TFD_ATax_0 + TOD_ATax_0;
            }
        }

        /// <summary>
        /// 实发工资总
        /// </summary>
        public virtual decimal NetPay { get; set; }

        #endregion

        public virtual int CalculateType { get; set; }

        /// <summary>
        /// 序列化的变量数据
        /// </summary>
        public virtual String VariableData { get; set; }
        #endregion Method
    }

    /// <summary>
    /// 额外计入和额外扣除
    /// 与 OtherComponentBase 不同的是 多了一个otherType属性
    /// </summary>
    [Serializable]
    public class OtherComponent : OtherComponentBase
    {
        /// <summary>
        /// 额外项类型 e.g. “餐补”
        /// </summary>
        public String otherType { get; set; }

        /// <summary>
        /// 额外项计入（扣除）工资金额
        /// </summary>
        public decimal otherAmount { get; set; }

        /// <summary>
        /// 备注
        /// 数据库中的Remark
        /// </summary>
        public String otherRemark { get; set; }

        /// <summary>
        /// 额外计入/扣除 类型
        /// </summary>
        [IgnoreDataMember]
        public OtherSaveType otherSaveType { get; set; }

        [IgnoreDataMember]
        public Object Extend { get; set; }
    }
}
