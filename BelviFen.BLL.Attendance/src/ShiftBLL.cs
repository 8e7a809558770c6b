/*
 * Loads one shift with its details and each detail's timetable in a single query; distinct
 * collapses the join rows to one shift, and FirstOrDefault gives null for an unknown id.
 */
using System.Collections;
using System.Linq;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// 班次
    /// </summary>
    public class ShiftBLL
    {
        private ShiftDAL shiftDAL = new ShiftDAL();

        /// <summary>
        /// 班次及其明细(含时段), 明细按录入顺序(周期中的位置)
        /// </summary>
        public Shift GetShiftAndDetailsByID(int id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("id", id);
            return shiftDAL.GetEntities("select distinct s from Shift s left join fetch s.shift_detailsList d left join fetch d.timetable where s.id=:id order by d.id", ht).FirstOrDefault();
        }
    }
}
