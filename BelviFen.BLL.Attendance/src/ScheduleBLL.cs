/*
 * Builds an employee's per-day schedule by layering temporary shifts, holidays, assigned shifts
 * and smart shifts, taking the first source that matches each day. Departments and their shift
 * rows are read on the first call and kept for later calls on the same instance, and loaded shifts
 * are cached by id. HoliayList must be set before GetEmployeeSchedule; while it is null no day
 * counts as a holiday.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Attendance;
using BelviFen.DAL.HR;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// 员工排班: 把员工及部门的班次、临时排班、智能排班和节假日合成每天的排班
    /// </summary>
    public class ScheduleBLL
    {
        /// <summary>
        /// Shift cache keyed by id; a shift that is not found is stored as null, so it is not
        /// queried again.
        /// </summary>
        private Dictionary<int, Shift> shifts = new Dictionary<int, Shift>();
        // 部门及部门排班, 每次计算读取一次
        private List<Department> departments;
        private List<DepartmentShift> deptShifts;
        private List<DepartmentSmartShift> deptSmartShifts;

        public ScheduleBLL(object owner)
        {
        }

        /// <summary>
        /// 节假日列表, 读取排班前设置
        /// </summary>
        public List<HolidayDetails> HoliayList { get; set; }

        /// <summary>
        /// 每天取第一个适用的排班: 临时排班(EmployeeTempShift), 节假日(HolidayDetails), 员工自己的班次(ShiftDetails),
        /// 员工自己的智能排班(List&lt;SmartAssignDetail&gt;), 部门(或上级部门)的班次, 部门的智能排班。没有排班的日期不返回。
        /// </summary>
        public List<ScheduleDetail> GetEmployeeSchedule(Employee emp, DateTime start, DateTime end)
        {
            List<ScheduleDetail> result = new List<ScheduleDetail>();
            List<Employee> emps = new List<Employee>() { emp };
            // Only the first call on an instance loads these; later calls reuse them.
            if (departments == null)
            {
                departments = new DepartmentDAL().FindAll().ToListExt();
                deptShifts = new DepartmentShiftDAL().GetEntities("from DepartmentShift s left join fetch s.department", null).ToListExt();
                deptSmartShifts = new DepartmentSmartShiftDAL().GetEntities("from DepartmentSmartShift s left join fetch s.department", null).ToListExt();
            }

            Hashtable ht = new Hashtable();
            ht.Add("empId", emp.id);
            ht.Add("start", start.Date);
            ht.Add("end", end.Date);
            List<EmployeeTempShift> tempShifts = new EmployeeTempShiftDAL().GetEntities("from EmployeeTempShift t left join fetch t.statisticItem where t.employee.id=:empId and t.schDate>=:start and t.schDate<=:end", ht).ToListExt();
            // noEnd joins the same table after the temp-shift query; an employee shift matches
            // when it starts by the end date and is open-ended or ends on or after the start.
            ht.Add("noEnd", true);
            List<EmployeeShift> empShifts = new EmployeeShiftDAL().GetEntities("from EmployeeShift s left join fetch s.employee where s.employee.id=:empId and s.startDate<=:end and (s.NoEndDate=:noEnd or s.endDate>=:start)", ht).ToListExt();
            // Only the type 1 entries of the combined department and employee assignments are
            // kept.
            List<AssignDetail> assigns = AssignDetail.Combine(departments, deptShifts, emps, empShifts).FindAll(a => a.type == 1);

            ht = new Hashtable();
            ht.Add("empId", emp.id);
            List<EmployeeSmartShift> empSmartShifts = new EmployeeSmartShiftDAL().GetEntities("from EmployeeSmartShift s left join fetch s.employee where s.employee.id=:empId", ht).ToListExt();
            SmartAssignDetail smart = null;
            if (empSmartShifts.Count > 0 || emp.department != null)
            {
                smart = SmartAssignDetail.Combine(departments, deptSmartShifts, emps, empSmartShifts).Find(s => s.type == 1 && s.shifts.Count > 0);
            }
            // An own (not Inherited) smart shift outranks read-only assignments in the loop; an
            // inherited one is only the last fallback.
            bool ownSmart = smart != null && !smart.shifts[0].Inherited;

            // Days with no source are left out, so the result can have gaps; a day with both a
            // holiday and an assignment yields the holiday.
            for (DateTime date = start.Date; date <= end.Date; date = date.AddDays(1))
            {
                object detail = tempShifts.Find(t => t.schDate.Date == date);
                if (detail == null)
                {
                    detail = FindHoliday(date);
                }
                if (detail == null)
                {
                    detail = GetShiftDetails(assigns.FindAll(a => !a.readOnly), date);
                }
                if (detail == null && ownSmart)
                {
                    detail = new List<SmartAssignDetail>() { smart };
                }
                if (detail == null)
                {
                    detail = GetShiftDetails(assigns.FindAll(a => a.readOnly), date);
                }
                if (detail == null && smart != null)
                {
                    detail = new List<SmartAssignDetail>() { smart };
                }
                if (detail != null)
                {
                    result.Add(new ScheduleDetail() { date = date, detail = detail });
                }
            }
            return result;
        }

        /// <summary>
        /// 取覆盖该日期的班次分配, 返回班次在该日期的明细
        /// </summary>
        private ShiftDetails GetShiftDetails(List<AssignDetail> assigns, DateTime date)
        {
            // The first assignment whose range covers the date wins, a null endDate meaning
            // open-ended, so list order decides between overlaps.
            AssignDetail assign = assigns.Find(a => a.shift != null && a.startDate.Date <= date && (a.endDate == null || a.endDate.Value.Date >= date));
            if (assign == null)
            {
                return null;
            }
            if (!shifts.ContainsKey(assign.shift.id))
            {
                shifts.Add(assign.shift.id, new ShiftBLL().GetShiftAndDetailsByID(assign.shift.id));
            }
            // A cached null yields null, letting the caller fall through to the next source.
            return shifts[assign.shift.id] == null ? null : shifts[assign.shift.id].GetShiftDetails(date);
        }

        /// <summary>
        /// 固定日期(hor_date起hor_days天), 每年日期(月/日起hor_days天), 每年周期(某月第几周的星期几起hor_days天)
        /// </summary>
        private HolidayDetails FindHoliday(DateTime date)
        {
            if (HoliayList == null)
            {
                return null;
            }
            return HoliayList.Find(hor =>
            {
                // Scans the date and the hor_days-1 days before it, so a holiday starting on any
                // of them covers the date; hor_days below 1 counts as one. E.g. hor_days 3 checks
                // date-2, date-1 and date.
                for (DateTime day = date.AddDays(1 - Math.Max(hor.hor_days, 1)); day <= date; day = day.AddDays(1))
                {
                    if (hor.hor_cycleType == (int)HolidayCycleType.FixedDate && hor.hor_date.HasValue && hor.hor_date.Value.Date == day)
                        return true;
                    if (hor.hor_cycleType == (int)HolidayCycleType.CycleYear && hor.hor_month_cycleYear == day.Month && hor.hor_day_cycleYear == day.Day)
                        return true;
                    // DayOfWeek counts Sunday as 0, so hor_week_cycleDate must use that numbering.
                    if (hor.hor_cycleType == (int)HolidayCycleType.CycleDate && hor.hor_month_cycleDate == day.Month
                        && hor.hor_week_cycleDate == (int)day.DayOfWeek && hor.hor_weeks_cycleDate == DateTimeExtend.WeekOfMonth(day))
                        return true;
                }
                return false;
            });
        }
    }
}
