using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BelviFen.BLL.HR;
using BelviFen.BLL.Payroll;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Utilities;

namespace BelviFen.UI.PayAlgorithm.Algorithm
{
    /// <summary>
    /// 薪资计算器：按员工与薪资周期求出工资记录并保存
    /// </summary>
    public class Calculator
    {
        /// <summary>
        /// Calculator keeps no fields besides this instance, so calls share no state.
        /// </summary>
        public static readonly Calculator instance = new Calculator();

        /// <summary>
        /// 按年份与周期序号计算（周、双周、半月、月）
        /// </summary>
        public List<PayrollRecord> Calculate(List<Employee> emps, CalculateType type, int year, int period)
        {
            // Periodic runs always save, and since no earnings or deductions are passed, those of
            // an existing record for the period are kept.
            return Run(emps, type, null, null, year, period, null, true, null, null);
        }

        /// <summary>
        /// 按日期段计算（时薪，或重算已有记录）
        /// </summary>
        public List<PayrollRecord> Calculate(List<Employee> emps, CalculateType type, DateTime start, DateTime end, string timePeriod = null, bool save = true, List<OtherComponent> earnings = null, List<OtherComponent> deductions = null)
        {
            // With save false nothing is read from or written to stored records, loans or
            // components; only the records are returned.
            return Run(emps, type, start, end, 0, 0, timePeriod, save, earnings, deductions);
        }

        private List<PayrollRecord> Run(List<Employee> emps, CalculateType type, DateTime? start, DateTime? end, int year, int period, string timePeriod, bool save, List<OtherComponent> earnings, List<OtherComponent> deductions)
        {
            List<PayrollRecord> result = new List<PayrollRecord>();
            if (emps == null || emps.Count == 0)
            {
                return result;
            }
            // Departments, settings, structures, work codes, formulas and statistic items are
            // loaded once for all employees.
            List<Department> departs = new DepartmentBLL().GetAllDepartment() ?? new List<Department>();
            SalarySettingBLL ssBLL = new SalarySettingBLL();
            SalaryStructureBLL structBLL = new SalaryStructureBLL();
            Dictionary<int, SalarySetting> dicDSetting = ssBLL.GetAllDepartmentSalarySettings(departs);
            Dictionary<int, List<SalaryStructure>> dicDStruct = structBLL.GetAllDepartmentSalaryStructure(departs);
            DepartmentWorkCodeBLL dwcBLL = new DepartmentWorkCodeBLL();
            Dictionary<int, List<DepartmentWorkCode>> dicDWorkCode = dwcBLL.GetAllDWorckCode(departs);
            // Ordered by Id so that a formula can use the results of lower-Id formulas computed
            // earlier in the same run.
            List<Formula> allFormulas = new FormulaBLL().GetAllFormula().ToListExt().OrderBy(f => f.Id).ToList();
            List<StatisticItem> items = new StatisticItemDAL().GetEntities("from StatisticItem s", null).ToListExt();

            LoanDetailBLL loanBLL = new LoanDetailBLL();
            LoanRepaymentBLL repayBLL = new LoanRepaymentBLL();
            OtherComponentsBLL ocBLL = new OtherComponentsBLL();
            OtherComponentsDetailBLL ocdBLL = new OtherComponentsDetailBLL();
            PayrollRecordBLL prBLL = new PayrollRecordBLL();

            List<LoanRepayment> repayments = new List<LoanRepayment>();
            List<OtherComponentsDetail> details = new List<OtherComponentsDetail>();

            foreach (Employee emp in emps)
            {
                if (emp == null)
                {
                    continue;
                }
                if (emp.department != null)
                {
                    // The loaded department with the same id replaces the employee's, for the
                    // inheritance lookups. An unknown id keeps the original.
                    emp.department = departs.Find(d => d.id == emp.department.id) ?? emp.department;
                }

                // 薪资设置：员工自己的，否则继承部门的
                List<SalarySetting> sets = ssBLL.GetSalarySettingsByEmpPin(emp.emp_pin);
                if (sets == null || sets.Count == 0)
                {
                    sets = ssBLL.GetInheritedSalarySetting(dicDSetting, departs, emp);
                }
                // The first setting decides the period start days and all rounding rules below.
                SalarySetting setting = sets[0];

                DateTime ds, de;
                string tp = timePeriod;
                if (start != null && end != null)
                {
                    ds = start.Value;
                    de = end.Value;
                    if (string.IsNullOrEmpty(tp))
                    {
                        // Example key: start and end as yyyy/MM/dd joined by '-'. The key finds
                        // the old record and the repayments and details to undo.
                        tp = string.Format("{0:yyyy/MM/dd}-{1:yyyy/MM/dd}", ds, de);
                    }
                }
                else
                {
                    Tuple<DateTime, DateTime> range = GetPeriod(setting, type, year, period);
                    ds = range.Item1;
                    de = range.Item2;
                    if (string.IsNullOrEmpty(tp))
                    {
                        // The type's integer value picks one letter of "HWBSM", so it must lie in
                        // 0 to 4. The period is padded to two digits, so period 3 ends in "03".
                        tp = string.Format("{0}-{1}{2:00}", year, "HWBSM"[(int)type], period);
                    }
                }

                // 薪资结构：员工自己的，否则继承部门的；取生效日期不晚于周期结束的最近一条
                List<SalaryStructure> structs = structBLL.GetSalaryStructuresByEmpPin(emp.emp_pin);
                if ((structs == null || structs.Count == 0) && emp.department != null)
                {
                    structs = structBLL.GetInheritedSalaryStructure(dicDStruct, departs, emp);
                }
                // The latest structure effective on or before the period end. None means basic
                // salary 0 and all formulas.
                SalaryStructure structure = structs.ToListExt().Where(s => s.EffectiveDate <= de).OrderByDescending(s => s.EffectiveDate).FirstOrDefault();

                PayrollRecord old = null;
                if (save)
                {
                    // The old record with the same key supplies other earnings and deductions when
                    // none are passed.
                    old = prBLL.getPayrollRecords(emp.emp_pin).Find(r => r.TimePeriod == tp);
                    // 重算同一周期前，撤销上次的还款与补扣款明细
                    foreach (LoanRepayment r in repayBLL.getRepayments(tp, emp.emp_pin).ToListExt())
                    {
                        if (r.loanDetail != null)
                        {
                            loanBLL.Restart(r.loanDetail);
                        }
                        // These deletions come before the loans are read below, so the repaid sums
                        // there do not count this period twice.
                        repayBLL.Delete(r.id);
                    }
                    foreach (OtherComponentsDetail d in ocdBLL.GetComponentsDetails(tp, emp.emp_pin).ToListExt())
                    {
                        if (d.Component != null)
                        {
                            ocBLL.Restart(d.Component);
                        }
                        ocdBLL.Delete(d.Id);
                    }
                }

                PayrollRecord pr = new PayrollRecord()
                {
                    TimePeriod = tp,
                    DateStart = ds,
                    DateEnd = de,
                    ePin = emp.emp_pin,
                    emp = emp,
                    createTime = DateTime.Now,
                    CalculateType = (int)type,
                    BasicSalary = structure == null ? 0M : structure.BasicSalary,
                    FormulaResults = new List<FormulaResult>()
                };
                if (earnings != null)
                {
                    // Passed lists replace the stored ones. A null list keeps the old record's
                    // bytes.
                    pr.OtherEarnings = SerializationHelper.SerializeToBytes(earnings);
                }
                else if (old != null)
                {
                    pr.OtherEarnings = old.OtherEarnings;
                }
                if (deductions != null)
                {
                    pr.OtherDeductions = SerializationHelper.SerializeToBytes(deductions);
                }
                else if (old != null)
                {
                    pr.OtherDeductions = old.OtherDeductions;
                }

                // 变量：考勤统计项合计 [item_code]，公式结果 [Code]
                Dictionary<long, double> values = new Dictionary<long, double>();
                Dictionary<int, decimal> totals = new Dictionary<int, decimal>();
                // item_results are summed per item code over the whole range. Summaries without a
                // statistic item are skipped.
                foreach (DaySummary s in new DaySummaryDAL().GetDaySummaries(ds.Date, de, emp.id.ToString()))
                {
                    if (s.statisticItem == null)
                    {
                        continue;
                    }
                    decimal v;
                    totals.TryGetValue(s.statisticItem.item_code, out v);
                    totals[s.statisticItem.item_code] = v + s.item_results;
                }
                foreach (StatisticItem item in items)
                {
                    decimal v;
                    totals.TryGetValue(item.item_code, out v);
                    // Every statistic item gets a variable, 0 when it has no summary, rounded by
                    // its unit.
                    values[item.item_code] = (double)RoundSalary(setting, item.item_Mode, v);
                }
                foreach (Formula f in allFormulas)
                {
                    // Formula variables start at 0, except the default basic-salary code, which
                    // starts at BasicSalary. A formula skipped below keeps this start value.
                    values[f.Code] = f.Code == Formula.DefaultBSCode ? (double)pr.BasicSalary : 0D;
                }

                // 公式：结构中的公式，没有结构时用全部公式；须启用、适用此薪资模式，且条件成立
                List<Formula> formulas = structure != null && structure.FormulaList.Count > 0 ? structure.FormulaList.Where(f => f != null).OrderBy(f => f.Id).ToList() : allFormulas;
                // SalaryModes is a ';'-separated list. Wrapping both sides in ';' stops partial
                // matches: mode 1 does not match "11", but ";0;2;" does contain ";2;".
                int mode = type == CalculateType.Hourly ? -1 : (int)type - 1;
                foreach (Formula f in formulas)
                {
                    if (!f.Enabled || !string.Format(";{0};", f.SalaryModes).Contains(string.Format(";{0};", mode)))
                    {
                        continue;
                    }
                    // A ValidWhen formula is computed only when its combined conditions hold for
                    // the current values.
                    if (f.ValidWhen && !DynamicCompiler.CalculateExpressionLogical(ToVariables(values), ExpressionLogical.CombineEx(f.GetExpressions())))
                    {
                        continue;
                    }
                    double r = DynamicCompiler.CalculateExpression(ToVariables(values), f.FormulaExpression);
                    // Later formulas see the unrounded value. The record keeps Math.Round to 2
                    // places, which rounds half to even, so 2.345 gives 2.34.
                    values[f.Code] = r;
                    pr.FormulaResults.Add(new FormulaResult() { formula = f, payrollRecord = pr, FormulaType = FormulaTypeEnum.DefaultType, Result = Math.Round((decimal)r, 2) });
                }

                if (type == CalculateType.Hourly)
                {
                    AddHourWage(pr, emp, setting, ds, de, departs, dwcBLL, dicDWorkCode);
                }

                // 借款还款
                foreach (LoanDetail loan in loanBLL.GetLoanInfo(emp.id, ds, de).ToListExt())
                {
                    decimal repaid = repayBLL.getRepayments(loan.id).ToListExt().Sum(r => r.amount);
                    // Capped at what remains, e.g. perPeriod 500, total 1200, repaid 1000 gives
                    // 200. Zero or less means nothing remains.
                    decimal amount = Math.Min(loan.perPeriod, loan.totalAmount - repaid);
                    if (amount <= 0)
                    {
                        continue;
                    }
                    repaid += amount;
                    repayments.Add(new LoanRepayment() { loanDetail = loan, payRecord = pr, TimePeriod = tp, periodStart = ds, periodEnd = de, amount = amount, repaid = repaid, remain = loan.totalAmount - repaid, TotalRemain = loan.totalAmount - repaid });
                    pr.RepaymentTotal += amount;
                    // Loans are marked settled only when saving, once nothing remains after this
                    // repayment.
                    if (save && loan.totalAmount - repaid <= 0)
                    {
                        loan.settled = true;
                        loan.settledDate = de;
                        loanBLL.Update(loan);
                    }
                }

                // 补扣款项
                List<OtherComponentsDetail> others = new List<OtherComponentsDetail>();
                foreach (OtherComponents oc in ocBLL.GetOtherComponents(emp.id, ds, de).ToListExt())
                {
                    others.Add(new OtherComponentsDetail() { Component = oc, ComponentName = oc.Name, ComponentAmount = oc.Amount, PaymentType = oc.PaymentType, TaxMode = oc.TaxMode, EarnFrom = oc.EarnFrom, DeductFrom = oc.DeductFrom, PayRecord = pr, TimePeriod = tp, PeriodStart = ds, PeriodEnd = de });
                    // Mode 0 counts payments: with Times 3 and 2 stored details, this one settles
                    // it. Other modes settle when there is no end date or it falls within the
                    // period.
                    bool settled = oc.Mode == 0 ? ocdBLL.GetComponentsDetails(oc.Id).ToListExt().Count + 1 >= oc.Times : (oc.EndDate == null || oc.EndDate.Value <= de);
                    if (save && settled)
                    {
                        oc.Settled = true;
                        oc.SettledDate = de;
                        ocBLL.Update(oc);
                    }
                }
                details.AddRange(others);

                // 报销
                pr.ReimbursementTotal = new ReimbursementBLL().GetReimbursements(emp.id, ds, de).ToListExt().Sum(r => r.amount);

                pr.Calculate(others);
                result.Add(pr);
            }

            if (save && result.Count > 0)
            {
                // Records, repayments and details are written together after all employees are
                // done.
                prBLL.BatchAddEntity(result, true);
                repayBLL.BatchAddEntity(repayments);
                ocdBLL.BatchAddEntity(details);
            }
            return result;
        }

        /// <summary>
        /// 时薪：按工作代码费率与工时舍入得出 HourWage 结果及明细
        /// </summary>
        private void AddHourWage(PayrollRecord pr, Employee emp, SalarySetting setting, DateTime ds, DateTime de, List<Department> departs, DepartmentWorkCodeBLL dwcBLL, Dictionary<int, List<DepartmentWorkCode>> dicDWorkCode)
        {
            Dictionary<int, decimal> rates = new Dictionary<int, decimal>();
            List<EmployeeWorkCode> ewcs = new EmployeeWorkCodeBLL().GetEWorckCodeByEmpId(emp.id).ToListExt();
            if (ewcs.Count > 0)
            {
                // The employee's own work codes replace the department's entirely. For a repeated
                // code the last rate wins.
                ewcs.ForEach(w => rates[w.wc_code] = w.hourly_payment);
            }
            else
            {
                dwcBLL.GetInheritedWorkCode(dicDWorkCode, departs, emp).ForEach(w => rates[w.wc_code] = w.hourly_payment);
            }

            FormulaResult fr = new FormulaResult() { payrollRecord = pr, FormulaType = FormulaTypeEnum.HourWage, HourlyDetails = new List<FormulaResultHourlyDetail>() };
            foreach (DayDetails d in new DayDetailsDAL().GetDayDetails(ds.Date, de, emp.id.ToString()))
            {
                // Days whose work code has no rate add nothing.
                if (!rates.ContainsKey(d.wc))
                {
                    continue;
                }
                // Minutes become hours before rounding, e.g. 90 minutes is 1.5 hours.
                decimal hours = Round(setting.wageHourRoundEnabled, d.workedMinutes / 60M, setting.wage_hour_from1, setting.wage_hour_to1, setting.wage_hour_as1, setting.wage_hour_from2, setting.wage_hour_to2, setting.wage_hour_as2, setting.wage_hour_from3, setting.wage_hour_to3, setting.wage_hour_as3);
                // Each day is rounded to 2 places, so the result is the sum of rounded amounts.
                decimal amount = Math.Round(hours * rates[d.wc], 2);
                fr.HourlyDetails.Add(new FormulaResultHourlyDetail() { FormulaResult = fr, WorkCode = d.wc, Date = d.att_date, RoundIn = d.roundin, RoundOut = d.roundout, Minutes = d.workedMinutes, RoundHours = (double)hours, HourlyPayment = rates[d.wc], Amount = amount });
                fr.Result += amount;
            }
            pr.FormulaResults.Add(fr);
        }

        /// <summary>
        /// 考勤项按单位（1 天，2 小时）用薪资设置的舍入规则处理
        /// </summary>
        private static decimal RoundSalary(SalarySetting s, int unit, decimal v)
        {
            // Unit 1 is days and 2 is hours. Any other unit is left unrounded.
            if (unit == 1)
            {
                return Round(s.salaryDayRoundEnabled, v, s.salary_day_from1, s.salary_day_to1, s.salary_day_as1, s.salary_day_from2, s.salary_day_to2, s.salary_day_as2, s.salary_day_from3, s.salary_day_to3, s.salary_day_as3);
            }
            if (unit == 2)
            {
                return Round(s.salaryHourRoundEnabled, v, s.salary_hour_from1, s.salary_hour_to1, s.salary_hour_as1, s.salary_hour_from2, s.salary_hour_to2, s.salary_hour_as2, s.salary_hour_from3, s.salary_hour_to3, s.salary_hour_as3);
            }
            return v;
        }

        /// <summary>
        /// 小数部分落在 [from,to) 内时记为 as（最后一段含 to）
        /// </summary>
        private static decimal Round(bool enabled, decimal v, decimal f1, decimal t1, decimal a1, decimal f2, decimal t2, decimal a2, decimal f3, decimal t3, decimal a3)
        {
            // Rounding that is disabled, or a negative value, returns the value unchanged.
            if (!enabled || v < 0)
            {
                return v;
            }
            decimal whole = Math.Floor(v);
            decimal frac = v - whole;
            // The first matching band wins. With bands [0,0.25) as 0, [0.25,0.75) as 0.5 and
            // [0.75,1] as 1, 7.8 gives 8. A fraction in no band is returned unchanged.
            if (frac >= f1 && frac < t1) return whole + a1;
            if (frac >= f2 && frac < t2) return whole + a2;
            if (frac >= f3 && frac <= t3) return whole + a3;
            return v;
        }

        private static DynamicCompiler.VariableCollection ToVariables(Dictionary<long, double> values)
        {
            DynamicCompiler.VariableCollection vc = new DynamicCompiler.VariableCollection();
            int i = 0;
            // Keys are ordered, so the names v0, v1, … and p000000, p000001, … follow key order.
            // The sign "[code]" ties each expression token to its value.
            foreach (KeyValuePair<long, double> kv in values.OrderBy(kv => kv.Key))
            {
                vc.Add(new DynamicCompiler.Variable() { type = "double", name = "v" + i, paraName = "p" + i.ToString("D6"), sign = "[" + kv.Key + "]", Text = kv.Key.ToString(), expression = kv.Value });
                i++;
            }
            return vc;
        }

        /// <summary>
        /// 由薪资设置的起始日求出周期的首末日（末日取到 23:59:59）
        /// </summary>
        public static Tuple<DateTime, DateTime> GetPeriod(SalarySetting s, CalculateType type, int year, int period)
        {
            DateTime start, next;
            switch (type)
            {
                case CalculateType.Weekly:
                case CalculateType.BeWeekly:
                    start = PeriodHelper.GetFirstEndDayOfWeek(year, period, CultureInfo.InvariantCulture).Item1;
                    // The start day setting is an offset in days from the week start returned by
                    // the helper.
                    start = start.AddDays(type == CalculateType.Weekly ? s.w_StartFrom : s.b_StartFrom);
                    next = start.AddDays(type == CalculateType.Weekly ? 7 : 14);
                    break;
                case CalculateType.SemiMonthly:
                    // Periods 1 and 2 fall in month 1, 3 and 4 in month 2, and so on. Odd periods
                    // run from the first start day to the second, even ones to the next month's
                    // first.
                    int month = (period + 1) / 2;
                    DateTime first = DayOf(year, month, s.s_StartFrom_First);
                    DateTime second = DayOf(year, month, s.s_StartFrom_Second);
                    start = period % 2 == 1 ? first : second;
                    // The second half of December ends at the first start day of January of the
                    // next year.
                    next = period % 2 == 1 ? second : DayOf(month == 12 ? year + 1 : year, month % 12 + 1, s.s_StartFrom_First);
                    break;
                default:
                    start = DayOf(year, period, s.m_StartFrom);
                    next = DayOf(period == 12 ? year + 1 : year, period % 12 + 1, s.m_StartFrom);
                    break;
            }
            // The end is one second before the next period starts, so the two never overlap.
            return Tuple.Create(start, next.AddSeconds(-1));
        }

        private static DateTime DayOf(int year, int month, int day)
        {
            // The day is clamped to the month, e.g. 31 in a 30-day month gives 30 and 0 gives 1.
            return new DateTime(year, month, Math.Max(1, Math.Min(day, DateTime.DaysInMonth(year, month))));
        }
    }
}
