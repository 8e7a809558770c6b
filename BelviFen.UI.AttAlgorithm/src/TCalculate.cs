/*
 * Runs a full attendance calculation for the Employees list. Employees with emp_operationmode 0 go
 * to the salary mode and those with 1 go to the hour mode; any other value is calculated by
 * neither. Both modes share the same BasicData. Their day details and summaries are merged into
 * one DayResult, which is passed to OnCalculated together with the count of all employees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities.HR;
using BelviFen.Entities.Attendance;

namespace BelviFen.UI.AttAlgorithm
{
    public class TCalculate
    {
        public TCalculate()
        {
            _basicData = new BasicData();
        }
        /// <summary>
        /// The given BasicData is stored as it is, without copying or checks.
        /// </summary>
        public TCalculate(BasicData basicData)
        {
            _basicData = basicData;
        }

        private BasicData _basicData = new BasicData();
        private List<Employee> emps = new List<Employee>();
        public List<Employee> Employees
        {
            get
            {
                return emps;
            }
            set
            {
                emps = value;
            }
        }

        public delegate void CalculateEvent(DayResult result, int count);
        public event CalculateEvent OnCalculated;

        public void Calculate()
        {
            DayResult ret = new DayResult();

            // Employees whose mode value is neither 0 nor 1 appear in neither list.
            List<Employee> empsalarymode = emps.FindAll(emp => 0 == emp.emp_operationmode);
            List<Employee> empshourmode = emps.FindAll(emp => 1 == emp.emp_operationmode);

            OperationModeSalary salary = new OperationModeSalary();
            OperationModeHour hour = new OperationModeHour();


            // Each call creates new mode instances, so their progress events have no subscribers
            // here.
            List<DayResult> listsalary = (salary as IOperationMode).DoCalculate(empsalarymode, _basicData);
            List<DayResult> listhour = (hour as IOperationMode).DoCalculate(empshourmode, _basicData);

            ret.list_daydetails = new List<DayDetails>();
            ret.list_daysummary = new List<DaySummary>();

            // Salary-mode rows go in first and hour-mode rows after them.
            listsalary.ForEach(delegate(DayResult salaryRet)
            {
                ret.list_daydetails.AddRange(salaryRet.list_daydetails);
                ret.list_daysummary.AddRange(salaryRet.list_daysummary);
            });

            listhour.ForEach(delegate(DayResult hoursRet)
            {
                ret.list_daydetails.AddRange(hoursRet.list_daydetails);
                ret.list_daysummary.AddRange(hoursRet.list_daysummary);
            });

            if (OnCalculated != null)
            {
                // The count is the whole Employees list, including any employee left out of both
                // modes.
                OnCalculated(ret, emps.Count);
            }
        }

    }
}
