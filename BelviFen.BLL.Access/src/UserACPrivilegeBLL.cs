using System.Collections.Generic;
using BelviFen.DAL.Access;
using BelviFen.Entities.Access;

namespace BelviFen.BLL.Access
{
    /// <summary>
    /// 用户门禁权限. The employee, group, time zones and terminal the upload reads are fetched
    /// with each row.
    /// </summary>
    public class UserACPrivilegeBLL
    {
        private UserACPrivilegeDAL dal = new UserACPrivilegeDAL();

        public List<UserACPrivilege> GetAllUserACPrivilege()
        {
            string hql = " from UserACPrivilege p left join fetch p.employee left join fetch p.acGroup left join fetch p.acTimezone1 left join fetch p.acTimezone2 left join fetch p.acTimezone3 left join fetch p.terminal ";
            return new List<UserACPrivilege>(dal.GetEntities(hql, null));
        }
    }
}
