using System;
using System.Collections.Generic;

namespace BelviFen.Entities.HR
{
	/// <summary>
	/// Members are virtual so NHibernate can create lazy-loading proxies for this class.
	/// </summary>
	[Serializable]
	public class GroupItem
	{
		#region properties

		/// <summary>
		/// primary key
		/// </summary>
		public virtual int id { get; set; }

		/// <summary>
		/// 群组项目编号
		/// </summary>
		public virtual int grp_item_id { get; set; }

		/// <summary>
		/// 群组项目描述
		/// </summary>
		public virtual string grp_item_desc { get; set; }

		/// <summary>
		/// 权限组
		/// </summary>
		public virtual Group group { get; set; }

        /// <summary>
        /// (ref) employee list
        /// </summary>
        public virtual IList<Employee> employeeList { get; set; }
		#endregion
	}
}
