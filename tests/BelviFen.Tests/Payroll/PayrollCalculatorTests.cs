/*
 * Tests the pay engine end to end: each test builds a department with its salary setting and an
 * employee, adds attendance rows and pay inputs, runs `Calculator.instance.Calculate` for one
 * period and reads the stored `PayrollRecord` back. The helpers must be called in order:
 * `NewDepartment`, which seeds the database first, then `NewEmployee` with that department, then
 * the formulas and other inputs. The shared `Rnd` makes department codes, statistic item codes and
 * formula names differ between runs on the same database, since created rows are not removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelviFen.BLL.HR;
using BelviFen.BLL.Payroll;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.UI.PayAlgorithm.Algorithm;
using Xunit;

namespace BelviFen.Tests.Payroll
{
    /// <summary>
    /// The pay engine against PostgreSQL: attendance totals and settings feed the formulas, loans and
    /// other components; records are saved and replaced on recalculation.
    /// </summary>
    [Collection("Database")]
    public class PayrollCalculatorTests
    {
        /// <summary>
        /// `Next(99999)` returns 0 to 99998, so codes run from 900000 to 999998.
        /// </summary>
        internal static readonly Random Rnd = new Random();

        /// <summary>
        /// The seed rows of an empty database (menus, default company), as the program loads them.
        /// </summary>
        internal static void Seed()
        {
            try
            {
                // The seed files are read from a Data folder next to the test binaries.
                SeedData.LoadIfEmpty(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            }
            catch (Exception)
            {
                // Rows other tests made first keep the seed out.
            }
        }

        /// <summary>
        /// `mode` becomes the setting's salary mode: these tests pair 3 with monthly, 2 with
        /// semimonthly and 0 with hourly calculations. With `withSetting` false the department gets
        /// no salary setting.
        /// </summary>
        internal static Department NewDepartment(short mode, int code, bool withSetting = true)
        {
            Seed();
            Department d = new Department() { dept_code = code, dept_name = "PayDept" + code, dept_parentcode = 0, company = new CompanyBLL().GetDefaultCompany() };
            new BaseDAL<Department>().Create(d);
            if (!withSetting)
            {
                return d;
            }
            // Monthly periods start on day 1 and semimonthly halves on days 1 and 16. With
            // wage-hour rounding on, a fractional hour from 0 to 0.4 counts as 0, from 0.4 to 0.8
            // as 0.5, and from 0.8 to 1 as a whole hour.
            new BaseDAL<SalarySetting>().Create(new SalarySetting() { forDepartment = true, dCode = code, salaryMode = mode, m_StartFrom = 1, s_StartFrom_First = 1, s_StartFrom_Second = 16, wageHourRoundEnabled = true, wage_hour_from1 = 0, wage_hour_to1 = 0.4M, wage_hour_as1 = 0, wage_hour_from2 = 0.4M, wage_hour_to2 = 0.8M, wage_hour_as2 = 0.5M, wage_hour_from3 = 0.8M, wage_hour_to3 = 1, wage_hour_as3 = 1 });
            return d;
        }

        internal static Employee NewEmployee(Department d, int operationMode = 0)
        {
            // The pin is derived from the department code, so each department gets an employee
            // with its own pin.
            Employee e = new Employee() { emp_pin = "PY" + d.dept_code, emp_Name = new EmployeeName() { emp_firstname = "Pay" }, department = d, emp_active = 1, emp_operationmode = operationMode };
            new BaseDAL<Employee>().Create(e);
            return e;
        }

        internal static Formula NewFormula(string expression, string modes, string conditions = null)
        {
            // `ValidWhen` is set only when conditions are given, so a formula without conditions
            // always applies in its salary modes.
            Formula f = new Formula() { Name = "F" + Rnd.Next(100000000), Enabled = true, FormulaExpression = expression, SalaryModes = modes, ValidWhen = conditions != null, Conditions = conditions, TaxMode = Enum_TaxMode.BeforeTax, EarnFrom = 1 };
            new FormulaBLL().CreateFormula(f);
            return f;
        }

        [Fact]
        public void MonthlyPayroll_FormulasFromAttendance_LoanAndComponent_RecalculateReplaces()
        {
            // The same code names the department and the statistic item, so `[code]` in a formula
            // stands for that item's total.
            int code = 900000 + Rnd.Next(99999);
            Department d = NewDepartment(3, code);
            Employee emp = NewEmployee(d);
            StatisticItem hours = new StatisticItem() { item_code = code, item_Text = "OT" + code, item_Mode = 0 };
            new BaseDAL<StatisticItem>().Create(hours);
            new BaseDAL<DaySummary>().Create(new DaySummary() { employee = emp, att_date = new DateTime(2026, 1, 5), statisticItem = hours, item_results = 8M });
            new BaseDAL<DaySummary>().Create(new DaySummary() { employee = emp, att_date = new DateTime(2026, 1, 6), statisticItem = hours, item_results = 4.5M });
            // This February row lies outside the January period, so the January total is 8 + 4.5 =
            // 12.5.
            new BaseDAL<DaySummary>().Create(new DaySummary() { employee = emp, att_date = new DateTime(2026, 2, 6), statisticItem = hours, item_results = 100M });

            // 12.5 × 10 = 125. It applies in salary mode 3, the department's mode.
            Formula pay = NewFormula("[" + code + "]*10", "3;");
            // Its condition compares the item's total with 100. That would hold only if the
            // February 100 leaked into January.
            Formula skipped = NewFormula("[" + code + "]", "3;", "&&{[" + code + "]\\>\\100}");
            // It refers to the first formula's result: 125 + 1 = 126. Its condition holds because
            // 12.5 is above 10.
            Formula bonus = NewFormula("[" + pay.Code + "]+1", "3;", "&&{[" + code + "]\\>\\10}");
            // Mode 0 only, so it must not appear on a mode-3 record.
            Formula weeklyOnly = NewFormula("5", "0;");

            // A 100 loan repaid 40 per period over 3 periods from December 2025, so January takes
            // one repayment of 40.
            LoanDetail loan = new LoanDetail() { employee = emp, loanAmount = 100, totalAmount = 100, perPeriod = 40, repaymentPeriod = 3, repaymentStart = new DateTime(2025, 12, 1), containThisPeriod = true, loanDate = new DateTime(2025, 12, 1), hireDate = new DateTime(2020, 1, 1) };
            new BaseDAL<LoanDetail>().Create(loan);
            // A 20 before-tax component effective from 1 January, expected in the January record
            // and then marked settled.
            OtherComponents oc = new OtherComponents() { employee = emp, Name = "Meal", Amount = 20, PaymentType = 0, Enabled = true, Mode = 0, Times = 1, EarnFrom = 1, EffectiveDate = new DateTime(2026, 1, 1), CreateDate = DateTime.Now };
            new BaseDAL<OtherComponents>().Create(oc);

            List<Employee> emps = new List<Employee>() { emp };
            Calculator.instance.Calculate(emps, CalculateType.Monthly, 2026, 1);
            // A second run for the same period must replace the first record, repayment and
            // component detail rather than add more, as the single-item asserts below check.
            Calculator.instance.Calculate(emps, CalculateType.Monthly, 2026, 1);

            List<PayrollRecord> records = new PayrollRecordBLL().getPayrollRecords(emps);
            PayrollRecord pr = Assert.Single(records);
            Assert.Equal("2026-M01", pr.TimePeriod);
            Assert.Equal(new DateTime(2026, 1, 1), pr.DateStart);
            // The period end is the last second of the month's final day.
            Assert.Equal(new DateTime(2026, 1, 31, 23, 59, 59), pr.DateEnd);
            Assert.Equal(125M, pr.FormulaResults.Single(r => r.formula.Id == pay.Id).Result);
            Assert.Equal(126M, pr.FormulaResults.Single(r => r.formula.Id == bonus.Id).Result);
            Assert.DoesNotContain(pr.FormulaResults, r => r.formula.Id == skipped.Id || r.formula.Id == weeklyOnly.Id);
            // Without a variable collection a formula is worked out alone.
            Assert.Equal(3, BelviFen.UI.PayAlgorithm.DynamicCompiler.CalculateExpression(null, "1+2"));
            Assert.Equal(40M, pr.RepaymentTotal);
            Assert.Equal(20M, pr.TOE_BTax_1);
            // Only one repayment after two runs shows the recalculation did not repay twice.
            Assert.Single(new LoanRepaymentBLL().getRepayments(loan.id));
            Assert.Single(new OtherComponentsDetailBLL().GetComponentsDetails("2026-M01", emp.emp_pin));
            Assert.True(new OtherComponentsBLL().GetEntityByID(oc.Id).Settled);
        }

        [Fact]
        public void HourlyPayroll_WorkCodeRatesWithWageRounding()
        {
            int code = 900000 + Rnd.Next(99999);
            Department d = NewDepartment(0, code);
            // Operation mode 1 is what marks this employee for hourly work-code pay here.
            Employee emp = NewEmployee(d, 1);
            // Only work code 7 has a rate, 15 per hour.
            new BaseDAL<EmployeeWorkCode>().Create(new EmployeeWorkCode() { employee = emp, wc_code = 7, hourly_payment = 15M });
            // 470 minutes are 7.83 hours; the third wage range (0.8 to 1.0) rounds them to 8.
            new BaseDAL<DayDetails>().Create(new DayDetails() { employee = emp, att_date = new DateTime(2026, 3, 2), wc = 7, workedMinutes = 470 });
            // Work code 8 has no rate for this employee, so its 600 minutes add nothing: the wage
            // is 8 × 15 = 120 with a single hourly detail.
            new BaseDAL<DayDetails>().Create(new DayDetails() { employee = emp, att_date = new DateTime(2026, 3, 3), wc = 8, workedMinutes = 600 });

            List<Employee> emps = new List<Employee>() { emp };
            // Hourly calculation takes an explicit date range instead of a year and period number.
            Calculator.instance.Calculate(emps, CalculateType.Hourly, new DateTime(2026, 3, 1), new DateTime(2026, 3, 7, 23, 59, 59));

            PayrollRecord pr = Assert.Single(new PayrollRecordBLL().GetPayrollRecordsWithHourlyDetails(emps));
            FormulaResult wage = pr.FormulaResults.Single(r => r.FormulaType == FormulaTypeEnum.HourWage);
            Assert.Equal(120M, wage.Result);
            FormulaResultHourlyDetail detail = Assert.Single(wage.HourlyDetails);
            Assert.Equal(8D, detail.RoundHours);
            Assert.Equal(120M, pr.TFE_BTax_0);
        }

        [Fact]
        public void SemimonthlyPeriod_TakesTheSettingsStartDays()
        {
            int code = 900000 + Rnd.Next(99999);
            // Mode 2 pairs with the semimonthly calculation; this test adds no attendance because
            // it only checks the period bounds.
            Department d = NewDepartment(2, code);
            Employee emp = NewEmployee(d);
            List<Employee> emps = new List<Employee>() { emp };

            // Period 4 is the second half of February.
            Calculator.instance.Calculate(emps, CalculateType.SemiMonthly, 2026, 4);

            PayrollRecord pr = Assert.Single(new PayrollRecordBLL().getPayrollRecords(emps));
            // The start day 16 comes from the setting's second start day, and 2026 is not a leap
            // year, so the half ends on 28 February.
            Assert.Equal(new DateTime(2026, 2, 16), pr.DateStart);
            Assert.Equal(new DateTime(2026, 2, 28, 23, 59, 59), pr.DateEnd);
        }
    }
}
