using System;
using System.Collections.Generic;
using BelviFen.Global.Core;

namespace BelviFen.Entities.System
{
    /// <summary>
    /// 角色实体类
    /// </summary>
    [Serializable]
    public class Role
    {
        #region 角色属性

        /// <summary>
        /// 属性 角色ID
        /// </summary>
        public virtual int id { set; get; }

        /// <summary>
        /// 属性 角色名称
        /// </summary>
        public virtual string role_name { set; get; }

        /// <summary>
        /// 属性 备注
        /// </summary>
        public virtual string remark { set; get; }

        /// <summary>
        /// 属性 角色类型
        /// </summary>
        public virtual int role_type { set; get; }

        /// <summary>
        /// 角色类型
        /// </summary>
        public RoleType roleType
        {
            // A plain cast: a stored number with no matching RoleType member passes through
            // unchanged.
            get { return (RoleType)role_type; }
            set { role_type = (int)value; }
        }
        /// <summary>
        /// Default Role 
        /// </summary>
        public virtual int defaultRole { get; set; }
        #endregion
        #region 导航属性

        /// <summary>
        /// 关联数据范围
        /// </summary>
        public virtual IList<Datafilter> role_datafilterList { get; set; }

        /// <summary>
        /// 关联权限
        /// </summary>
        public virtual IList<Privilege> role_rightsList { get; set; }

        /// <summary>
        /// 关联用户
        /// </summary>
        public virtual IList<User> users { get; set; }
        #endregion

        /// <summary>
        /// Equal method
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Equals(Role entity)
        {

            // Compares name, remark (with null equal to empty) and defaultRole. id, role_type and
            // the linked lists are ignored. A null entity throws.
            if ((role_name != entity.role_name) || ((remark == null ? string.Empty : remark) != (entity.remark == null ? string.Empty : entity.remark))
                || defaultRole != entity.defaultRole)
            {
                return false;
            }
            return true;
        }

    }
}
