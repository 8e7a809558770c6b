/*
 * Reads every access-control holiday, ordered by holiday_id, and loads each holiday's time zone in
 * the same query.
 */
using System.Collections.Generic;
using BelviFen.DAL.Access;
using BelviFen.Entities.Access;

namespace BelviFen.BLL.Access
{
    /// <summary>
    /// 门禁节假日, with the time zone each holiday uses.
    /// </summary>
    public class ACHolidaySettingBLL
    {
        private ACHolidaySettingDAL dal = new ACHolidaySettingDAL();

        public List<ACHolidaySetting> GetAllACHoliday()
        {
            // Being a left join, the fetch keeps holidays that have no time zone.
            return new List<ACHolidaySetting>(dal.GetEntities(" from ACHolidaySetting h left join fetch h.acTimezoneId order by h.holiday_id ", null));
        }
    }
}
