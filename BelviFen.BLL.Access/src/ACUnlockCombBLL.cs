using System.Collections.Generic;
using BelviFen.DAL.Access;
using BelviFen.Entities.Access;

namespace BelviFen.BLL.Access
{
    /// <summary>
    /// 多门多组 (unlock combinations). The groups and terminal the upload reads are fetched with
    /// each row.
    /// </summary>
    public class ACUnlockCombBLL
    {
        private ACUnlockCombDAL dal = new ACUnlockCombDAL();

        public List<ACUnlockComb> GetAllACUnlockComb()
        {
            string hql = " from ACUnlockComb u left join fetch u.unlockComb_group1 left join fetch u.unlockComb_group2 left join fetch u.unlockComb_group3 left join fetch u.unlockComb_group4 left join fetch u.unlockComb_group5 left join fetch u.terminal order by u.unlockComb_id ";
            return new List<ACUnlockComb>(dal.GetEntities(hql, null));
        }
    }
}
