using System;

namespace BelviFen.Entities.HR
{
	/// <summary>
	/// 指纹模板
	/// </summary>
	[Serializable]
	public class Template
	{
		#region properties

		/// <summary>
		/// primary key
		/// </summary>
		public virtual int id { get; set; }

		/// <summary>
		/// 指纹索引
		/// </summary>
		public virtual int template_index { get; set; }

		/// <summary>
		/// 设备同步状态(0:标示指纹在设备中不存在或者设备形态为旧设备.1:表示指纹在设备中更新[添加, 更新]时成功.2:表示指纹在设备中更新[添加, 更新]失败.3:表示指纹在设备中删除[删除，清空设备中员工]时成功.4:表示指纹在设备中删除[删除，清空设备中员工]时失败.)
		/// </summary>
		public virtual int effective { get; set; }

		/// <summary>
		/// 模板类型
		/// </summary>
		public virtual int template_type { get; set; }

		/// <summary>
		/// 模板长度
		/// </summary>
		public virtual int template_len { get; set; }

		/// <summary>
		/// 模板字节串
		/// </summary>
		public virtual string template_str { get; set; }

		/// <summary>
		/// 设备的同步算法标识
		/// </summary>
		public virtual int isForce { get; set; }

		/// <summary>
		/// (ref)Employee
		/// </summary>
		public virtual Employee employee { get; set; }

        /// <summary>
        /// Unlike effective, this field has no documented set of values here.
        /// </summary>
        public virtual int flag { get; set; }
		
        /// <summary>
        /// 对应的操作分类(使用该模版的同步组)
        /// </summary>
        public virtual int action_group { get; set; }

        /// <summary>
        /// Stored alongside pwd_str on the same template row.
        /// </summary>
        public virtual string salt { get; set; }
        public virtual string pwd_str { get; set; }
		#endregion
	}
}
