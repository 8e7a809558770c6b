using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// A department's shift for smart scheduling, with no dates. SmartAssignDetail.Combine groups
    /// these by department code, and child departments inherit them.
    /// </summary>
    [Serializable]
    public class DepartmentSmartShift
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
        /// property department
        /// </summary>
        public virtual Department department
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
