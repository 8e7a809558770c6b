/*
 * Produces daily results for employees on hour-based operation. One query fetches every punch from
 * the day before the period to the day after it. Each employee's punches are then filtered out and
 * passed to DayResultHoursMode one day at a time. Around each employee it raises the calculating
 * and calculated events and moves empIndex forward.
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

namespace BelviFen.UI.AttAlgorithm
{
    public class OperationModeHour : BaseOperate, IOperationMode
    {
        /// <summary>
        /// Holds the employees of the latest non-empty run so that Total can report the count; it
        /// stays set after the run ends.
        /// </summary>
        private List<Employee> empList = new List<Employee>();

        public override int Total
        {
            get
            {
                return empList.Count;
            }
        }

        /// <summary>
        /// 按工时制计算
        /// </summary>
        /// <param name="emps">待计算人员表</param>
        /// <param name="basicData">基础资料</param>
        /// <returns>考勤计算结果记录列表</returns>
        public List<DayResult> DoCalculate(List<Employee> emps, BasicData basicData)
        {
            //计算结果
            List<DayResult> result = new List<DayResult>();
            //判断是否有待计算人员
            if (emps == null || emps.Count == 0)
            {
                // An empty or null list returns before empList is replaced, so Total still gives
                // the previous run's count.
                return result;
            }
            empList = emps ?? new List<Employee>();
            //查找指定滞后一天到超前一天的刷卡记录
            List<Punches> punches = new PunchesBLL().GetEmployeesPunches(empList, basicData.period.Start.AddDays(-1), basicData.period.End.AddDays(1));
            
            
            // One calculator instance serves every employee and every day of the run.
            DayResultHoursMode calculate = new DayResultHoursMode();
            empIndex = 0;
            //遍历待计算人员列表，分别逐天进行考勤计算
            foreach (var emp in empList)
            {
                // Raised for every employee, including those skipped below, so progress reaches
                // Total.
                CallCalculating(emp, new CalculateEventArgs() { EmpIndex = empIndex, Total = empList.Count });
                // Skips inactive employees, those without a hire date, and those hired after the
                // period ends.
                if (emp.emp_active != 0 && emp.emp_hiredate.HasValue && emp.emp_hiredate.Value.Date <= basicData.period.End)
                {
                    //开始考勤计算起始日期
                    DateTime startDate = emp.emp_hiredate.Value > basicData.period.Start ? emp.emp_hiredate.Value.Date : basicData.period.Start.Date;
                    //开始考勤计算截至日期
                    DateTime endDate = basicData.period.End;

                    // Each employee's punches come from the single bulk load; FindAll keeps their
                    // original order.
                    List<Punches> emppunch = punches.FindAll(itemPun => emp.id == itemPun.employee.id);
                    // Starts at the later of hire date and period start. For a period from day 1
                    // to day 30 and a hire on day 10, this yields days 10 through 30, which is 21
                    // results.
                    for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
                    {
                        result.Add(calculate.Calculate(basicData, emp, date, emppunch));
                    }
                }
                // Raised even when the employee was skipped, then the index advances for the next
                // employee.
                CallCalculated(emp, new CalculateEventArgs() { EmpIndex = empIndex, Total = empList.Count });
                empIndex++;
            }
            return result;
        }
    }
}
