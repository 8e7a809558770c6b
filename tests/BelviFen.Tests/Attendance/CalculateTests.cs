/*
 * Runs attendance calculation end to end over a single week in 2031. Employees, shifts, punches,
 * leave and a holiday are stored through the data-access classes. The calculation is then started
 * from the main window's Calculate module, or directly, and the stored day summaries and day
 * details are read back. One test checks how ScheduleBLL merges department, temporary and smart
 * shifts. Another checks that a late punch sends a mail to a local SMTP server. All tests share
 * the database of the "Database" collection, so each uses its own pins, department codes and shift
 * names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelviFen.BLL.Attendance;
using BelviFen.BLL.HR;
using BelviFen.DAL.Attendance;
using BelviFen.DAL.Base;
using BelviFen.DAL.HR;
using BelviFen.DAL.System;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Tests.Data;
using BelviFen.UI.AttAlgorithm;
using netDumbster.smtp;
using Xunit;

namespace BelviFen.Tests.Attendance
{
    /// <summary>
    /// The Calculate module's run over the seed rows of an empty database, for employees with a
    /// 09:00-17:00 shift (the default department's from the seed rows, or their own) and punches made here.
    /// </summary>
    [Collection("Database")]
    public class CalculateTests
    {
        /// <summary>
        /// Mon is Monday 2 June 2031. Summary keys use MM-dd, so 06-02 is this Monday and 06-07 is
        /// the Saturday.
        /// </summary>
        private static readonly DateTime Mon = new DateTime(2031, 6, 2);

        /// <summary>
        /// An empty day-type table is taken to mean the seed rows are not loaded yet, so each test
        /// instance loads them at most once per database.
        /// </summary>
        public CalculateTests()
        {
            if (new DayTypeBLL().GetAllDayType().Count == 0)
            {
                SeedData.LoadIfEmpty(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            }
        }

        /// <summary>
        /// When no department is passed, the first stored one is used. A department with code 1 is
        /// created only if none exists. The hire date two months before Mon puts the whole test
        /// week inside employment. The employee is re-read through EmployeeBLL, so callers get the
        /// stored state.
        /// </summary>
        private static Employee NewEmployee(string pin, int mode, string email = null, Department dept = null)
        {
            dept = dept ?? new DepartmentDAL().FindAll().FirstOrDefault();
            if (dept == null)
            {
                dept = new Department { dept_code = 1, dept_name = "D", company = new CompanyBLL().GetDefaultCompany() };
                new DepartmentDAL().Create(dept);
            }
            var e = new Employee { emp_pin = pin, emp_Name = new EmployeeName { emp_firstname = "Ann", emp_lastname = pin }, emp_active = 1,
                emp_operationmode = mode, emp_hiredate = Mon.AddMonths(-2), emp_email = email, department = dept };
            new EmployeeDAL().Create(e);
            return new EmployeeBLL().GetEmployeeByID(e.id);
        }

        /// <summary>Gives the employee a one-day cycle shift of 09:00-17:00 (late/early grace 5 minutes,
        /// early arrival not counted, late out counted as overtime).</summary>
        private static void GiveShift(Employee emp)
        {
            // The shift is assigned from the Sunday before Mon with no end date, so it covers
            // every day the tests calculate.
            new EmployeeShiftDAL().Create(new EmployeeShift { employee = emp, shift = NewShift(emp.emp_pin), startDate = Mon.AddDays(-1), NoEndDate = true });
        }

        private static Shift NewShift(string name)
        {
            // Punches count toward this timetable only inside the window from 07:00 to 23:00.
            // lateOutAsWork with enableOT is what turns time after 17:00 into overtime.
            var tt = new Timetable
            {
                timetable_info = new TimetableInfo { timetable_name = "Day", timetable_start = Mon.AddHours(9), timetable_end = Mon.AddHours(17),
                    timetable_checkin_begin = Mon.AddHours(7), timetable_checkout_end = Mon.AddHours(23) },
                timetable_late = true, timetable_latecome = 5, timetable_early = true, timetable_earlyout = 5,
                enableOT = true, earlyComeAsWork = false, lateOutAsWork = true, countLateOutExceedMins = 0
            };
            new TimetableDAL().Create(tt);
            var shift = new Shift { shift_name = "S" + name, cycle_available = true, cycle_type = 0, cycle_parameter = 1, start_date = Mon.AddDays(-1) };
            new ShiftDAL().Create(shift);
            // The timetable is linked to the shift through one detail row dated Sunday, matching
            // the shift's start_date.
            new BaseDAL<ShiftDetails>().Create(new ShiftDetails { shift = shift, timetable = tt, dayTypeCode = 3, shift_date = Mon.AddDays(-1) });
            return shift;
        }

        private static void Punch(Employee emp, params DateTime[] times)
        {
            foreach (DateTime t in times)
            {
                new PunchesDAL().Create(new Punches { employee = emp, punch_time = t, punch_type = "0", verifycode = "1" });
            }
        }

        private static Dictionary<string, decimal> Summaries(Employee emp, DateTime start, DateTime end)
        {
            // Keys join the date and the item code, for example "06-02/7". ToDictionary throws if
            // a day holds the same item twice.
            return new DaySummaryBLL().GetDaySummarys(new List<Employee> { emp }, start, end)
                .ToDictionary(s => s.att_date.ToString("MM-dd") + "/" + s.statisticItem.item_code, s => s.item_results);
        }

        [Fact]
        public void WorkedLateEarlyAbsentOvertimeLeaveAndHolidayAreSaved()
        {
            // Neither employee gets GiveShift, so both rely on a shift they take over from their
            // department.
            Employee emp = NewEmployee("C1", 0);
            Employee hourly = NewEmployee("C2", 1);
            Punch(emp, Mon.AddHours(9).AddMinutes(20), Mon.AddHours(17));                       // Mon: 20 late
            Punch(emp, Mon.AddDays(1).AddHours(9), Mon.AddDays(1).AddHours(15));                // Tue: 120 early
            Punch(emp, Mon.AddDays(2).AddHours(9));                                             // Wed: one punch, absent
            new PunchesDAL().Create(new Punches { employee = emp, punch_time = Mon.AddDays(3).AddHours(8).AddMinutes(50).AddSeconds(30), punch_type = "0", verifycode = "1", workcode = 3 });
            Punch(emp, Mon.AddDays(3).AddHours(19));                                            // Thu: 120 overtime, work code 3
            Punch(emp, Mon.AddDays(5).AddHours(10), Mon.AddDays(5).AddHours(14));               // Sat (holiday): 240
            Punch(hourly, Mon.AddHours(8), Mon.AddHours(12).AddMinutes(30));
            // Sick is looked up by its enum code among the seeded pay codes, so the leave uses the
            // stored StatisticItem row.
            StatisticItem sick = new StatisticItemBLL().GetAllPaycode().Find(s => s.item_code == (int)StatisticItemEnum.Sick);
            new ExceptionAssignDAL().Create(new ExceptionAssign { employee = emp, exception_date = Mon.AddDays(4), statisticItem = sick,
                starttime = Mon.AddDays(4).AddHours(9), endtime = Mon.AddDays(4).AddHours(17) });                      // Fri: leave
            // A fixed-date holiday on the Saturday with holiday overtime on, so Saturday's
            // 10:00-14:00 punches show up as 240 in items 3 and 4 and 0 in item 1.
            new HolidayDetailDAL().Create(new HolidayDetails { hor_code = 1, hor_name = "H", hor_cycleType = (int)HolidayCycleType.FixedDate,
                hor_date = Mon.AddDays(5), hor_days = 1, company = new CompanyBLL().GetDefaultCompany(), HolidaysOTEnabled = true,
                HolidaysOTMode = 1, HolidaysOT1Limit = 0, HolidaysOT2Limit = 600, HolidaysOT3Limit = 900 });

            // The program's way: the Calculate menu row's module in the main window, its dates, its button.
            using (MainForm main = new MainForm())
            {
                main.Show();
                // The module is picked by its menu row's MenuFlag, the way the main window's menu
                // opens it.
                Control module = main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == EnumSecondMenu.Calculate.ToString()));
                Assert.IsType<CalculateModule>(module);
                // The first picker is the start date and the second the end date. The range Mon to
                // Sat takes in every day set up above.
                DateTimePicker[] dates = module.Controls.OfType<DateTimePicker>().ToArray();
                dates[0].Value = Mon;
                dates[1].Value = Mon.AddDays(5);
                // The module has one button, and clicking it runs the calculation.
                module.Controls.OfType<Button>().Single().PerformClick();
                // The module shown again in the session offers the dates it calculated.
                module = main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == EnumSecondMenu.Calculate.ToString()));
                // Opening the module a second time checks that it shows the range it last
                // calculated.
                Assert.Equal(new[] { Mon, Mon.AddDays(5) }, module.Controls.OfType<DateTimePicker>().Select(d => d.Value));
            }

            var s = Summaries(emp, Mon, Mon.AddDays(5));
            // Monday traced: 480 scheduled minutes from 09:00 to 17:00, and 460 worked because the
            // punch came at 09:20. Item 7 holds those 20 late minutes, with 0 in items 8 and 9.
            Assert.Equal(new decimal[] { 480, 460, 20, 0, 0 }, new[] { s["06-02/1"], s["06-02/2"], s["06-02/7"], s["06-02/8"], s["06-02/9"] });
            // Tuesday: work from 09:00 to 15:00 gives 360, and leaving 120 minutes early puts 120
            // in item 8.
            Assert.Equal(new decimal[] { 360, 0, 120, 0 }, new[] { s["06-03/2"], s["06-03/7"], s["06-03/8"], s["06-03/9"] });
            // Wednesday has one punch, so the whole 480-minute day is counted in item 9.
            Assert.Equal(480, s["06-04/9"]);
            Assert.Equal(new decimal[] { 600, 120, 0 }, new[] { s["06-05/3"], s["06-05/4"], s["06-05/9"] });
            // Friday's sick leave covers 09:00-17:00, so item 11 holds 480 and the day counts no
            // absence.
            Assert.Equal(new decimal[] { 480, 0 }, new[] { s["06-06/11"], s["06-06/9"] });
            Assert.Equal(new decimal[] { 0, 240, 240 }, new[] { s["06-07/1"], s["06-07/3"], s["06-07/4"] });
            // Monday's day detail stores the same 460 worked minutes as its summary.
            List<DayDetails> details = new DayDetailsDAL().GetDayDetails(Mon, Mon, emp.id.ToString());
            Assert.Equal(460, details.Single().workedMinutes);
            Assert.Equal(3, new DayDetailsDAL().GetDayDetails(Mon.AddDays(3), Mon.AddDays(3), emp.id.ToString()).Single().wc);
            // The hourly-mode employee counts from the 08:00 punch to 12:30, which gives 270.
            // Counting from the 09:00 shift start would give 210.
            Assert.Equal(270, Summaries(hourly, Mon, Mon)["06-02/2"]);
        }

        /// <summary>A temporary shift wins over the department's shift, an own smart shift over an inherited shift.</summary>
        [Fact]
        public void ScheduleMergesDepartmentTemporaryAndSmartShifts()
        {
            // The department is its own parent (parent code equals code 77).
            var dept = new Department { dept_code = 77, dept_parentcode = 77, dept_name = "D77", company = new CompanyBLL().GetDefaultCompany() };
            new DepartmentDAL().Create(dept);
            Shift shift = NewShift("D77");
            // The department's shift starts on Mon, so Sunday in the range below gets no schedule
            // day.
            new DepartmentShiftDAL().Create(new DepartmentShift { department = dept, shift = shift, startDate = Mon, NoEndDate = true });
            Employee emp = NewEmployee("C4", 0, null, dept);
            Employee smart = NewEmployee("C5", 0, null, dept);
            // Only Tuesday gets the temporary day for emp; Monday keeps the department's shift
            // detail.
            new EmployeeTempShiftDAL().Create(new EmployeeTempShift { employee = emp, schDate = Mon.AddDays(1), dayTypeCode = 3 });
            new EmployeeSmartShiftDAL().Create(new EmployeeSmartShift { employee = smart, shift = shift });

            // The range Sunday to Tuesday yields only Mon and Tue. The holiday list is set to
            // empty so no holiday changes these days.
            List<ScheduleDetail> days = new ScheduleBLL(null) { HoliayList = new List<HolidayDetails>() }.GetEmployeeSchedule(emp, Mon.AddDays(-1), Mon.AddDays(1));
            Assert.Equal(new[] { Mon, Mon.AddDays(1) }, days.Select(d => d.date));
            Assert.IsType<ShiftDetails>(days[0].detail);
            Assert.IsType<EmployeeTempShift>(days[1].detail);
            // A smart shift's day detail is a list of SmartAssignDetail, here holding the
            // department's own shift.
            object smartDay = new ScheduleBLL(null).GetEmployeeSchedule(smart, Mon, Mon).Single().detail;
            Assert.Equal(shift.id, ((List<SmartAssignDetail>)smartDay).Single().shifts.Single().shift.id);
        }

        [Fact]
        public void LatePunchMailsTheEmployee()
        {
            // The e-mail address on this employee is where the late notice should arrive.
            Employee emp = NewEmployee("C3", 0, "c3@example.com");
            GiveShift(emp);
            // The punch at 09:30 is 30 minutes late, well past the 5-minute grace.
            Punch(emp, Mon.AddHours(9).AddMinutes(30), Mon.AddHours(17));
            // The seed rows' e-mail settings: the local SMTP server at 127.0.0.1:2525.
            SimpleSmtpServer server = SimpleSmtpServer.Start(2525);
            try
            {
                // Calculate is called directly, without the main window.
                CalculateModule.Calculate(new List<Employee> { emp }, Mon, Mon);

                // The mail is polled for, at most 100 times 200 ms, which is 20 seconds.
                for (int i = 0; i < 100 && server.ReceivedEmailCount == 0; i++)
                {
                    Thread.Sleep(200);
                }
                Assert.Equal(1, server.ReceivedEmailCount);
                Assert.Equal("c3@example.com", server.ReceivedEmail[0].ToAddresses[0].ToString());
                string body = server.ReceivedEmail[0].MessageParts[0].BodyData;
                Assert.Contains("C3", body);
                Assert.Contains("Late come", body);
            }
            finally
            {
                // Stopping the server in finally frees port 2525 even when an assertion fails.
                server.Stop();
            }
        }
    }
}
