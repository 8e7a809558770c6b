using System.Collections;
using System.Collections.Generic;
using BelviFen.DAL.System;
using BelviFen.Entities.System;
using BelviFen.Global.Core;

namespace BelviFen.BLL.System
{
    /// <summary>
    /// Action rights of the signed-in operator, from the privileges of the operator's roles.
    /// </summary>
    public class CheckAction
    {
        /// <summary>
        /// True when one of the user's roles is an administrator role or holds the privilege named
        /// action on the menu whose MenuFlag is menuFlag. With no operator signed in (this build
        /// has no login) every action is allowed.
        /// </summary>
        public static bool GetRightWithActionButton(User user, string menuFlag, string action)
        {
            if (user == null)
            {
                return true;
            }
            Hashtable ht = new Hashtable();
            ht.Add("uid", user.id);
            IList<Role> roles = new RoleDAL().GetEntities(" select distinct r from User u join u.roleList r left join fetch r.role_rightsList p left join fetch p.menu where u.id=:uid ", ht);
            foreach (Role role in roles)
            {
                if (role.roleType == RoleType.Admin)
                {
                    return true;
                }
                foreach (Privilege p in role.role_rightsList ?? new List<Privilege>())
                {
                    if (p.menu != null && p.menu.MenuFlag == menuFlag && p.privilege_name == action)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
