using System.Collections.Generic;
using BelviFen.DAL.Access;
using BelviFen.Entities.Access;

namespace BelviFen.BLL.Access
{
    /// <summary>
    /// 门禁组. The time zones and terminal the upload reads are fetched with each group.
    /// </summary>
    public class ACGroupBLL
    {
        private ACGroupDAL dal = new ACGroupDAL();

        public List<ACGroup> GetAllACGroup()
        {
            string hql = " from ACGroup g left join fetch g.acgroup_timezone1 left join fetch g.acgroup_timezone2 left join fetch g.acgroup_timezone3 left join fetch g.terminal order by g.acgroup_id ";
            return new List<ACGroup>(dal.GetEntities(hql, null));
        }
    }
}
