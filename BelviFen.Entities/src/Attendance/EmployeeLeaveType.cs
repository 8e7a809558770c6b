/*
 * Holds a yearly leave limit (yearlyLimit) for one employee and one leave code (el_code), with no
 * logic of its own.
 */
using System;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
	/// <summary>
	/// EmployeeLeaveType object for NHibernate mapped table 'aa_employee_leavetype'.
	/// </summary>
	[Serializable]
	public class EmployeeLeaveType
	{
		#region Member Variables
		
		#endregion

		#region Public Properties
		public virtual int id { get; set; }
		
		public virtual Employee employee { get; set; }

         public virtual int el_code { get; set; } 

         public virtual decimal yearlyLimit { get; set; }

		#endregion

		#region Constructors

		public EmployeeLeaveType() { }

		#endregion


		#region Object Overrides


		#endregion

	}	
}
