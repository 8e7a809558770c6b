/*
 * Links a department to a work code number and the hourly payment amount recorded for it.
 */
using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Payroll
{
    [Serializable]
    public class DepartmentWorkCode
    {
        public virtual int id { get; set; }
        public virtual Department department { get; set; }
        public virtual Int32 wc_code { get; set; }
        public virtual decimal hourly_payment { get; set; }
    }
}
