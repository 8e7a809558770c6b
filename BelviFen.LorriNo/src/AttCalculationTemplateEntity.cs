using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;

namespace BelviFen.LorriNo
{
    /// <summary>
    /// Counts of one department (or of the company, Dept_Id -1) on the "who is in today" board.
    /// </summary>
    public class AttCalculationTemplateEntity
    {
        /// <summary>
        /// The department id as text; the board keys its cards and lists by it.
        /// </summary>
        public string Id
        {
            get { return Dept_Id.ToString(); }
        }

        public int Dept_Id { get; set; }

        public int Dept_Code { get; set; }

        public int Dept_ParentCode { get; set; }

        public string Dept_Name { get; set; }

        public int Quantity { get; set; }

        public int Come { get; set; }

        public int Absent { get; set; }

        /// <summary>
        /// Employees counted as present, by employee id.
        /// </summary>
        public Dictionary<int, AttCalculationEmployeeTemplateEntity> EmployeesTemplateEntity { get; set; } = new Dictionary<int, AttCalculationEmployeeTemplateEntity>();
    }

    /// <summary>
    /// One employee on the board, with the last punch of the day.
    /// </summary>
    public class AttCalculationEmployeeTemplateEntity
    {
        public int Emp_Id { get; set; }

        public string Emp_Pin { get; set; }

        public EmployeeName Emp_Name { get; set; }

        public string Emp_Fullname { get; set; }

        public int Dept_Id { get; set; }

        public string Dept_Name { get; set; }

        public string Emp_Phone { get; set; }

        public string Emp_EmergencyName { get; set; }

        public string Emp_EmergencyAddress { get; set; }

        public string Emp_EmergencyPhone1 { get; set; }

        public string Emp_EmergencyPhone2 { get; set; }

        public string Emp_CardNumber { get; set; }

        /// <summary>
        /// 1 came in, 2 went out, 0 other.
        /// </summary>
        public int AttStateNum { get; set; }

        public int WorkState_Code { get; set; }

        public string WorkState_Name { get; set; }

        public string VerifyMode { get; set; }

        public DateTime? In_Time { get; set; }

        public DateTime? Out_Time { get; set; }

        /// <summary>
        /// The time shown and exported: the clock-in, else the clock-out.
        /// </summary>
        public DateTime? OutputTime
        {
            get { return In_Time ?? Out_Time; }
        }
    }
}
