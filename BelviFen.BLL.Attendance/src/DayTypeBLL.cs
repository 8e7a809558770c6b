/*
 * Loads every day type through the DAL's FindAll and returns them as a list.
 */
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// 日期类型
    /// </summary>
    public class DayTypeBLL
    {
        private DayTypeDAL dayTypeDAL = new DayTypeDAL();

        public List<DayType> GetAllDayType()
        {
            return dayTypeDAL.FindAll().ToList();
        }
    }
}
