using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// An employee's smart-scheduling shift, with no dates. Combine groups these by
    /// employee.emp_pin, and an employee's own records take the place of the department's.
    /// </summary>
    [Serializable]
    public class EmployeeSmartShift
    {



        /// <summary>
        /// property id
        /// </summary>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// property employee
        /// </summary>
        public virtual Employee employee
        {
            get;
            set;
        }


        /// <summary>
        /// property shift
        /// </summary>
        public virtual Shift shift
        {
            get;
            set;
        }
    }
}
