/*
 * Reads every access-control time zone through the DAL, ordered by timezone_id, and copies the
 * result into a new list for the caller.
 */
using System.Collections.Generic;
using BelviFen.DAL.Access;
using BelviFen.Entities.Access;

namespace BelviFen.BLL.Access
{
    /// <summary>
    /// 门禁时间段. Written from its callers (BelviFen.UI.Access upload).
    /// </summary>
    public class ACTimezoneBLL
    {
        private ACTimezoneDAL dal = new ACTimezoneDAL();

        public List<ACTimezone> GetAllACTimezone()
        {
            return new List<ACTimezone>(dal.GetEntities(" from ACTimezone t order by t.timezone_id ", null));
        }
    }
}
