/*
 * Holds a yearly leave limit (yearlyLimit) for one department and one leave code (dl_code), with
 * no logic of its own.
 */
using System;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
	/// <summary>
	/// DepartmentLeaveType object for NHibernate mapped table 'aa_department_leavetype'.
	/// </summary>
	[Serializable]
	public class DepartmentLeaveType
	{
		#region Member Variables
		
		#endregion

		#region Public Properties
		public virtual int id { get; set; }
		
		public virtual Department department { get; set; }

         public virtual int dl_code { get; set; } 

         public virtual decimal yearlyLimit { get; set; }

		#endregion

		#region Constructors

		public DepartmentLeaveType() { }

		#endregion


		#region Object Overrides


		#endregion

	}	
}
