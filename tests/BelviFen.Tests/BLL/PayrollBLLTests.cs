/*
 * Exercises the payroll business layer against the shared test database: formulas, department
 * salary settings that employees inherit, loans and other components filtered by date range, and
 * payroll records deleted by pin and period. Each test uses its own codes and pins so rows from
 * other tests in the collection don't interfere.
 */
using System;
using System.Collections.Generic;
using BelviFen.BLL.Payroll;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;
using BelviFen.Tests.Data;
using Xunit;

namespace BelviFen.Tests.BLL
{
    /// <summary>
    /// Joins the Database collection, so these tests share the fixture that rebuilds the tables
    /// once and never run in parallel with the other database tests.
    /// </summary>
    [Collection("Database")]
    public class PayrollBLLTests
    {
        public PayrollBLLTests()
        {
            // xUnit builds a new instance for every test, so the seed runs before each one.
            BllTestData.Seed();
        }

        [Fact]
        public void FormulaIsSavedReadAndDeleted()
        {
            var bll = new FormulaBLL();
            var formula = new Formula { Name = "Bonus-T501", Code = 950501, Enabled = true };
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.CreateFormula(formula));
            Assert.Equal(950501, bll.GetFormulaByName("Bonus-T501").Code);
            Assert.False(bll.IsUsed(formula.Id));
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.DeleteFormula(formula));
            // A second delete of the same formula reports DataNotExist rather than success,
            // because the first delete removed the row.
            Assert.Equal(ErrorCode.DataNotExist, bll.DeleteFormula(formula));
        }

        [Fact]
        public void EmployeeInheritsTheSalarySettingOfTheParentDepartment()
        {
            var bll = new SalarySettingBLL();
            // The setting is attached to department code 5010 only; the child 5011 has none of its
            // own.
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.CreateSalarySetting(new SalarySetting { forDepartment = true, dCode = 5010, salaryMode = 3 }));
            var parent = new Department { dept_code = 5010, dept_name = "Ops" };
            var child = new Department { dept_code = 5011, dept_parentcode = 5010, dept_name = "Ops-Night" };
            var departs = new List<Department> { parent, child };

            // The child has no setting, so the expected salaryMode 3 can only come from the parent
            // 5010 that its dept_parentcode points to.
            var inherited = bll.GetInheritedSalarySetting(bll.GetAllDepartmentSalarySettings(departs), departs, new Employee { department = child });
            Assert.Equal(3, inherited[0].salaryMode);
            // A root department whose parent code is its own code keeps its own setting.
            Assert.Equal(3, bll.GetInheritedSalarySetting(bll.GetAllDepartmentSalarySettings(departs), departs, new Employee { department = new Department { dept_code = 5010, dept_parentcode = 5010 } })[0].salaryMode);
        }

        [Fact]
        public void LoansAndOtherComponentsAreReadPerEmployee()
        {
            Employee emp = DatabaseFixture.NewEmployee("Y601");
            var start = new DateTime(2024, 3, 10);
            // A repayment start of 10 March lies inside the March window and after the whole
            // February window.
            Assert.Equal(ErrorCode.SAVESUCCEED, new LoanDetailBLL().Create(new LoanDetail { employee = emp, repaymentStart = start, containThisPeriod = true }));
            Assert.Equal(ErrorCode.SAVESUCCEED, new OtherComponentsBLL().Create(new OtherComponents { Name = "Meal", employee = emp, EffectiveDate = start, Enabled = true }));

            Assert.Single(new LoanDetailBLL().GetLoanInfo(emp.id, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));
            // The February window ends before the 10 March repayment start, so no loan is
            // returned.
            Assert.Empty(new LoanDetailBLL().GetLoanInfo(emp.id, new DateTime(2024, 2, 1), new DateTime(2024, 2, 29)));
            Assert.Equal("Meal", new OtherComponentsBLL().GetOtherComponents(emp.id, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31))[0].Name);
        }

        [Fact]
        public void PayrollRecordIsDeletedByPinAndPeriod()
        {
            var bll = new PayrollRecordBLL();
            // Rows are written through BaseDAL directly, so only DeleteByPinAndPeriod and
            // getPayrollRecords of the BLL are under test.
            new BaseDAL<PayrollRecord>().Create(new PayrollRecord { ePin = "Y602", TimePeriod = "2024-03" });
            new BaseDAL<PayrollRecord>().Create(new PayrollRecord { ePin = "Y602", TimePeriod = "2024-04" });

            Assert.Equal(ErrorCode.SAVESUCCEED, bll.DeleteByPinAndPeriod("Y602", "2024-03"));
            Assert.Equal(new[] { "2024-04" }, bll.getPayrollRecords("Y602").ConvertAll(r => r.TimePeriod));
            // Deleting a period that is already gone reports SAVEFAILED, unlike the DataNotExist
            // that DeleteFormula returns.
            Assert.Equal(ErrorCode.SAVEFAILED, bll.DeleteByPinAndPeriod("Y602", "2024-03"));
        }
    }
}
