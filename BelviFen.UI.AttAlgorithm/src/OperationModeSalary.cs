/*
 * Produces daily results for employees on salary-based operation. Punches are loaded once for the
 * period, padded by one day on each side. For each eligible employee it reads the schedule, keys
 * the schedule details by date, and seeds a last-processed time from the summary of the previous
 * day. It then calls DayResultSalaryMode for each day, passing that time by ref so it carries from
 * one day to the next. Notification is reset before the loop and published once after it, and
 * empList is cleared at the end.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.Terminals;
using BelviFen.BLL.HR;
using BelviFen.BLL.Attendance;
using BelviFen.BLL.Terminal;
using BelviFen.UI.AttAlgorithm.EmailNotify;
using BelviFen.Log;

namespace BelviFen.UI.AttAlgorithm
{
    public class OperationModeSalary : BaseOperate, IOperationMode
    {
        private List<Employee> empList = new List<Employee>();

        public override int Total
        {
            get
            {
                return empList.Count;
            }
        }
        
        public List<DayResult> DoCalculate(List<Employee> emps, BasicData basicData)
        {
            //计算结果
            List<DayResult> result = new List<DayResult>();
            //判断是否有待计算人员
            if (emps == null || emps.Count == 0)
            {
                return result;
            }

            // Kept so that Total reports the count while the loop runs.
            empList = emps ?? new List<Employee>();

            //查找指定滞后一天到超前一天的刷卡记录 
            List<Punches> punches = new PunchesBLL().GetEmployeesPunches(empList, basicData.period.Start.AddDays(-1), basicData.period.End.AddDays(1));

            //查找员工的排班记录
            ScheduleBLL sbll = new ScheduleBLL(null);
            // The holiday list must be set before GetEmployeeSchedule is called below.
            sbll.HoliayList = basicData.holidays;//设置节假日列表

            DayResultSalaryMode calculate = new DayResultSalaryMode();
            // Notification is reset before any employee is processed; it is published only after
            // the whole list is done.
            Notification.RemoveAllEvent();
            empIndex = 0;
            //遍历待计算人员列表，分别逐天进行考勤计算
            foreach (Employee emp in empList)
            {
                CallCalculating(emp, new CalculateEventArgs() { EmpIndex = empIndex, Total = empList.Count });
                // Skips inactive employees, those without a hire date, and those hired after the
                // period ends. The progress events still fire for them.
                if (emp.emp_active != 0 && emp.emp_hiredate.HasValue && emp.emp_hiredate.Value.Date <= basicData.period.End)
                {
                    //开始考勤计算起始日期
                    DateTime startDate = emp.emp_hiredate.Value > basicData.period.Start ? emp.emp_hiredate.Value.Date : basicData.period.Start.Date;
                    //开始考勤计算截至日期
                    DateTime endDate = basicData.period.End;

                    // A null schedule list means the employee gets no results for the period.
                    List<ScheduleDetail> schedules = sbll.GetEmployeeSchedule(emp, startDate, endDate);
                    if (schedules != null)
                    {
                        //按日期整理排班记录
                        Dictionary<DateTime, object> dicSchedules = new Dictionary<DateTime, object>();
                        // When two schedule entries share a date, only the first detail is kept.
                        schedules.ForEach(itemSch =>
                        {
                            if (!dicSchedules.ContainsKey(itemSch.date))
                            {
                                dicSchedules.Add(itemSch.date, itemSch.detail);
                            }
                        });

                        // The lookup below only matches entries whose date equals this midnight
                        // value, because startDate is always a .Date value.
                        DateTime date = startDate;
                        DateTime? last = null;
                        
                        // The range runs from midnight of the previous day to one second before
                        // startDate, so it covers only that whole day. The first summary's
                        // recordsTo becomes the starting point.
                        List<DaySummary> summary = new DaySummaryBLL().GetDaySummarys(new List<Employee>() { emp }, startDate.Date.AddDays(-1), startDate.Date.AddSeconds(-1));
                        if (summary != null && summary.Count > 0)
                        {
                            last = summary[0].recordsTo;
                        }
                        List<Punches> emppunch = punches.FindAll(itemPun => emp.id == itemPun.employee.id);
                        for (; date <= endDate; date = date.AddDays(1))
                        {
                            object schedule = null;
                            // A day with no schedule entry is calculated with a null schedule.
                            if (dicSchedules.ContainsKey(date))
                            {
                                schedule = dicSchedules[date];
                            }

                            try
                            {
                                // last is passed by ref, so each day's call can move it forward
                                // for the following day.
                                result.Add(calculate.Calculate(basicData, emp, date, schedule, ref last, emppunch));
                            }
                            catch (Exception err)
                            {
                                LogHelper.Error("Att Calculate" + date.ToShortDateString(), err);
                                // After a failure, this employee's remaining days are dropped.
                                // Results already added stay, and the loop moves on to the next
                                // employee.
                                break;
                            }
                        }
                    }
                }
                CallCalculated(emp, new CalculateEventArgs() { EmpIndex = empIndex, Total = empList.Count });
                empIndex++;
            }
            // Cleared so that Total reads 0 once the run is over.
            empList = new List<Employee>();
            Notification.Publish();
            return result;
        }

    }
}
