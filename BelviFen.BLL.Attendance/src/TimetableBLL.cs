/*
 * Loads all timetables with break and flexible settings using two queries, each fetching one
 * collection, then joins the results in memory by id.
 */
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// 时段
    /// </summary>
    public class TimetableBLL
    {
        private TimetableDAL timetableDAL = new TimetableDAL();

        /// <summary>
        /// 所有时段, 含休息与弹性设置
        /// </summary>
        public List<Timetable> GetAllTimetable()
        {
            List<Timetable> timetables = timetableDAL.GetEntities("select distinct t from Timetable t left join fetch t.break_timetableList", null).ToList();
            // The second query's flexible lists are copied onto the matching timetables from the
            // first; timetables with no match keep what the first query loaded.
            timetableDAL.GetEntities("select distinct t from Timetable t left join fetch t.flexibleTimetableList", null).ToList().ForEach(item =>
            {
                Timetable timetable = timetables.Find(t => t.id == item.id);
                if (timetable != null)
                {
                    timetable.flexibleTimetableList = item.flexibleTimetableList;
                }
            });
            return timetables;
        }
    }
}
