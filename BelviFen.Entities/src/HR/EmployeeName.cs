/*
 * Name part of an employee, compared case-sensitively on first and last name with null read as
 * empty, so its Equals and GetHashCode agree with Employee.Same.
 */
using System;

namespace BelviFen.Entities.HR
{
    /// <summary>
    /// The name part of an employee (component over hr_employee.emp_firstname/emp_lastname).
    /// </summary>
    [Serializable]
    public class EmployeeName
    {
        public virtual string emp_firstname { get; set; }
        public virtual string emp_lastname { get; set; }

        public virtual string Fullname
        {
            // An empty last name returns the first name as it is, even null. Otherwise both parts
            // are joined and trimmed. For example, ("Ann", "Lee") gives "Ann Lee" and (null,
            // "Lee") gives "Lee".
            get { return string.IsNullOrEmpty(emp_lastname) ? emp_firstname : (emp_firstname + " " + emp_lastname).Trim(); }
        }

        public override string ToString()
        {
            return Fullname;
        }

        public override bool Equals(object obj)
        {
            EmployeeName o = obj as EmployeeName;
            return o != null && Employee.Same(emp_firstname, o.emp_firstname) && Employee.Same(emp_lastname, o.emp_lastname);
        }

        public override int GetHashCode()
        {
            // Null maps to "" as in Equals, so names that compare equal also hash equal.
            return (emp_firstname ?? "").GetHashCode() ^ (emp_lastname ?? "").GetHashCode();
        }
    }
}
