/*
 * Runs attendance calculation for a date range by splitting employees on emp_operationmode and
 * handing each group to its own IOperationMode implementation. Company-wide settings, pay codes,
 * optional workcodes, day types, timetables and salary-mode exceptions are all loaded once into a
 * single BasicData that both groups share. Each mode returns one DayResult per unit of work, and
 * those are merged into a single DayResult: all salary-mode rows first, then hourly-mode rows.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.BLL.HR;
using BelviFen.Entities.Attendance;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.BLL.Attendance;

namespace BelviFen.UI.AttAlgorithm
{
    /// <summary>
    /// 考勤计算类
    /// </summary>
    public class Calculator
    {
        /// <summary>
        /// 考勤计算
        /// </summary>
        /// <param name="emps">员工</param>
        /// <param name="dtStart">考勤计算开始日期</param>
        /// <param name="dtEnd">考勤计算结束日期</param>
        /// <returns></returns>
        public static DayResult Calculate(List<Employee> emps, DateTime dtStart, DateTime dtEnd)
        {
            DayResult ret = new DayResult();
            // Employees whose emp_operationmode is neither 0 nor 1 fall into neither list, so they
            // get no results at all.
            List<Employee> empsSalary = emps.FindAll(delegate(Employee emp) { return emp.emp_operationmode == 0; });
            List<Employee> empsHour = emps.FindAll(delegate(Employee emp) { return emp.emp_operationmode == 1; });

            CompanyBLL companyBLL = new CompanyBLL();
            // Every company lookup below uses this default company's id, so all employees share
            // one set of holidays, attendance rules and overtime settings.
            Company company = companyBLL.GetDefaultCompany();

            WorkcodeBLL workCodeGLL = new WorkcodeBLL();
            StatisticItemBLL statisticItemBLL = new StatisticItemBLL();
            ExceptionAssignBLL exceptinoAssignBLL = new ExceptionAssignBLL();
            //准备基础信息
            BasicData basicData = new BasicData();
            basicData.company = company;
            basicData.period = new DatePeriod() { Start = dtStart, End = dtEnd };
            basicData.allPaycodes = statisticItemBLL.GetAllPaycode();
            basicData.allWorkcodes = new List<Workcode>();
            // Workcodes are loaded only when GetAppSetElement returns true for showWorkCode and
            // "1"; otherwise allWorkcodes stays an empty list rather than null.
            if (Global.Utilities.AppSettingHelper.GetAppSetElement("showWorkCode", "1"))
            {
                basicData.allWorkcodes = workCodeGLL.GetAllWorkcode();
            }
            basicData.holidays = companyBLL.GetCompanyHolidayByCompanyID(company.id);
            basicData.attRules = companyBLL.GetCompanyAttendanceRule(company.id);
            basicData.payclass = companyBLL.GetCompanyOTSetting(company.id);

            // Exceptions are fetched for salary-mode employees only.
            basicData.Exceptions = exceptinoAssignBLL.GetExceptions(empsSalary, dtStart, dtEnd);
            // 读取班次信息
            basicData.dicDayTypes = new Dictionary<string, DayType>();
            new DayTypeBLL().GetAllDayType().ForEach(delegate(DayType itemDType)
            {
                // Day types are keyed by dt_code as a string; when two share a code, the first one
                // read is kept.
                if (!basicData.dicDayTypes.ContainsKey(itemDType.dt_code.ToString()))
                {
                    basicData.dicDayTypes.Add(itemDType.dt_code.ToString(), itemDType);
                }
            });

            // 读取时段信息
            basicData.dicTimetable = new Dictionary<int, Timetable>();
            new TimetableBLL().GetAllTimetable().ForEach(delegate(Timetable itemTimetable)
            {
                // Unlike day types, timetables are added without a duplicate check, so two
                // timetables with the same id make Dictionary.Add throw ArgumentException.
                basicData.dicTimetable.Add(itemTimetable.id, itemTimetable);
            });
            //根据不同操作模式计算
            IOperationMode salaryOperationMode = new OperationModeHour();
            IOperationMode hoursOperationMode = new OperationModeSalary();
            //计算
            List<DayResult> listSalaryRet = CalEmps(empsSalary, basicData, hoursOperationMode);
            List<DayResult> listHoursRet = CalEmps(empsHour, basicData, salaryOperationMode);

            ret.list_daydetails = new List<DayDetails>();
            ret.list_daysummary = new List<DaySummary>();
            // Merged order is all salary-mode details and summaries first, then all hourly-mode
            // ones.
            listSalaryRet.ForEach(delegate(DayResult salaryRet)
            {
                ret.list_daydetails.AddRange(salaryRet.list_daydetails);
                ret.list_daysummary.AddRange(salaryRet.list_daysummary);
            });
            listHoursRet.ForEach(delegate(DayResult hoursRet)
            {
                ret.list_daydetails.AddRange(hoursRet.list_daydetails);
                ret.list_daysummary.AddRange(hoursRet.list_daysummary);
            });

            return ret;
        }

        #region 工资制
        /// <summary>
        /// 计算工资制员工
        /// </summary>
        /// <param name="emps">参与计算的员工</param>
        /// <param name="basicData">员工相关设置项目</param>
        /// <param name="iModel">工资制实现类</param>
        /// <returns></returns>
        private static List<DayResult> CalEmps(List<Employee> emps, BasicData basicData, IOperationMode iModel)
        {
            // Pass-through; the given IOperationMode does all the work.
            return iModel.DoCalculate(emps, basicData);
        }
        #endregion
    }
}
