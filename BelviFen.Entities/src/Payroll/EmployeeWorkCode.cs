/*
 * Links an employee to a work code number and the hourly payment amount recorded for them.
 */
using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Payroll
{
    [Serializable]
    public class EmployeeWorkCode
    {
        public virtual int id { get; set; }
        public virtual Employee employee { get; set; }
        public virtual Int32 wc_code { get; set; }
        public virtual decimal hourly_payment { get; set; }
    }
}
