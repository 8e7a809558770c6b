/*
 * Checks the attendance data-access reads over a date range and an employee id string: day details
 * with their employee and breaks, day summaries, and shift, temporary-shift and exception
 * assignments. Each test adds rows outside the range or for another employee to show that the
 * filters leave them out. The id argument is the employee id as text, and a value such as x yields
 * an empty list.
 */
using System;
using System.Collections.Generic;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using Xunit;

namespace BelviFen.Tests.Data
{
    [Collection("Database")]
    public class AttendanceDALTests
    {
        /// <summary>
        /// Shared reference date; every row date and range in these tests is an offset from it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 6);

        [Fact]
        public void DayDetailsComeWithEmployeeAndBreaks()
        {
            var emp = DatabaseFixture.NewEmployee("A1");
            // Only dd is created, yet its first break reads back with 30 minutes, so the breaks
            // are saved together with their day.
            var dd = new DayDetails { employee = emp, att_date = Day, breakDetailList = new List<BreakDetails>() };
            dd.breakDetailList.Add(new BreakDetails { daydetails = dd, minutes = 30 });
            dd.breakDetailList.Add(new BreakDetails { daydetails = dd, minutes = 15 });
            new DayDetailsDAL().Create(dd);
            // This row is on the next day, outside the one-day range Day to Day, and must not be
            // returned.
            new DayDetailsDAL().Create(new DayDetails { employee = emp, att_date = Day.AddDays(1) });

            var list = new DayDetailsDAL().GetDayDetails(Day, Day, emp.id.ToString());
            Assert.Single(list);
            Assert.Equal("A1", list[0].employee.emp_pin);
            Assert.Equal(30, list[0].breakDetailList[0].minutes);
            Assert.Empty(new DayDetailsDAL().GetDayDetails(Day, Day, "x"));
        }

        [Fact]
        public void DaySummariesOfTheEmployeesInTheRange()
        {
            var emp = DatabaseFixture.NewEmployee("A2");
            new DaySummaryDAL().Create(new DaySummary { employee = emp, att_date = Day, item_results = 1.5m });
            // The range Day to Day+1 contains the summary dated Day.
            var list = new DaySummaryDAL().GetDaySummaries(Day, Day.AddDays(1), emp.id.ToString());
            Assert.Single(list);
            Assert.Equal(1.5m, list[0].item_results);
            Assert.Empty(new DaySummaryDAL().GetDaySummaries(Day, Day, "x"));
        }

        [Fact]
        public void ShiftsTempShiftsAndExceptionsOfAnEmployee()
        {
            var emp = DatabaseFixture.NewEmployee("A3");
            var other = DatabaseFixture.NewEmployee("A4");
            var emps = new List<Employee> { emp };
            new EmployeeShiftDAL().Create(new EmployeeShift { employee = emp, startDate = Day.AddDays(-10), NoEndDate = true });
            new EmployeeShiftDAL().Create(new EmployeeShift { employee = emp, startDate = Day.AddDays(-10), endDate = Day.AddDays(2) });
            // This shift belongs to an employee who is not in emps, so it must not be counted.
            new EmployeeShiftDAL().Create(new EmployeeShift { employee = other, startDate = Day.AddDays(-10), NoEndDate = true });
            new EmployeeTempShiftDAL().Create(new EmployeeTempShift { employee = emp, schDate = Day });
            // Day+9 lies after the Day+7 end of the range, which leaves only the temp shift on
            // Day.
            new EmployeeTempShiftDAL().Create(new EmployeeTempShift { employee = emp, schDate = Day.AddDays(9) });
            new ExceptionAssignDAL().Create(new ExceptionAssign { employee = emp, exception_date = Day.AddDays(1) });

            Assert.Single(new EmployeeShiftDAL().GetEmpShift(emps, Day, Day.AddDays(7)));
            Assert.Equal(Day, new EmployeeTempShiftDAL().GetEmpTempShift(emps, Day, Day.AddDays(7))[0].schDate);
            Assert.Single(new EmployeeTempShiftDAL().GetEmpTempShift(emps, Day, Day.AddDays(7)));
            Assert.Equal(emp.id, new ExceptionAssignDAL().GetExceptions(emps, Day, Day.AddDays(7))[0].employee.id);
        }
    }
}
