/*
 * Department entity with virtual members, holding its code, parent code, description and reference
 * lists of employees, leave types and shifts. Equals compares only id, code, name and description,
 * and treats a null description as empty. ChangedEmployee groups employees into new, updated and
 * deleted lists.
 */
using System;
using System.Collections.Generic;

using BelviFen.Entities.Attendance;
using BelviFen.Entities.Payroll;

namespace BelviFen.Entities.HR
{
    /// <summary>
    /// 部門
    /// </summary>
    [Serializable]
    public class Department : IEquatable<Department>
    {
        public Department()
        {
        }

        /// <summary>
        /// Starts as an empty string, so description reads as non-null until something sets it to
        /// null.
        /// </summary>
        private string _descrip = string.Empty;
        /// <summary>
        /// Defaults to false, so the department code stays disabled until it is turned on.
        /// </summary>
        private bool _useCode;
        #region properties

        /// <summary>
        /// primary key
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// 部門碼, 不可与下级和dept_parentcode相同
        /// </summary>
        public virtual int dept_code { get; set; }

        /// <summary>
        /// 名稱
        /// </summary>
        public virtual string dept_name { get; set; }

        /// <summary>
        /// superior code
        /// </summary>
        public virtual int dept_parentcode { get; set; }

        /// <summary>
        /// 敘述
        /// </summary>
        public virtual string description {
            get { return _descrip; }
            set { _descrip = value; }
        }

        /// <summary>
        /// 是否啟用部門碼
        /// </summary>
        public virtual bool useCode
        {
            get { return _useCode; }
            set { _useCode = value; }
        }

        /// <summary>
        /// 运营类别業務類別[行政,生產... ]
        /// </summary>
        public virtual int dept_operationmode { get; set; }

        /// <summary>
        /// default depatment. 1==default
        /// </summary>
        public virtual int defaultDepartment { get; set; }

        /// <summary>
        /// time zone
        /// </summary>
        public virtual long middleware_id { get; set; }

        /// <summary>
        /// Company
        /// </summary>
        public virtual Company company { get; set; }

        /// <summary>
        /// Default class
        /// </summary>
        public virtual object defaultShift { get; set; }

        /// <summary>
        /// (ref)Employee list
        /// </summary>
        public virtual IList<Employee> employeeList { get; set; }

        /// <summary>
        /// (ref) DepartmentLeaveType list
        /// </summary>
        public virtual IList<DepartmentLeaveType> departmentLeaveTypeList { get; set; }

        /// <summary>
        /// (ref) 排班
        /// </summary>
        public virtual IList<DepartmentShift> departmentShiftList { get; set; }

        /// <summary>
        /// (ref) 智慧排班
        /// </summary>
        public virtual IList<DepartmentSmartShift> departmentSmartShiftList { get; set; }

        /// <summary>
        /// Unlike the other members, this is not virtual and has no initializer, so it stays null
        /// until assigned.
        /// </summary>
        public List<SalaryStructure> salaryStructures { get; set; }

        #endregion

        public override string ToString()
        {
            // Returns dept_name as is, so a department without a name gives null.
            return this.dept_name;
        }

        /// <summary>
        /// Returns true only when id, dept_code, dept_name and description all match. For example,
        /// a null description on one side and "" on the other still compare equal.
        /// </summary>
        public bool Equals(Department d)
        {
            var z = true;

            if (z)
            {
                // The string comparisons are ordinal and case-sensitive, so "Sales" and "sales"
                // count as different names.
                if (this.id != d.id ||
                    this.dept_code != d.dept_code ||
                    this.dept_name != d.dept_name ||
                    (this.description??string.Empty) != (d.description??string.Empty))
                {
                    z = false;
                }
            }
            return z;
        }

    }

    /// <summary>
    /// Carries a batch of employee changes split by kind, and each list is null until assigned.
    /// </summary>
    public class ChangedEmployee
    {
        public List<Employee> newEmployeeList { get; set; }
        public List<Employee> updateEmployeeList { get; set; }
        public List<Employee> deletedEmployeeList { get; set; }
    }

}
