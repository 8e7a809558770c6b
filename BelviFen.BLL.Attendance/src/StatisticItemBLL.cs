/*
 * Reads attendance statistic items, either as full entities or as light objects holding only id,
 * code and text, both ordered by item_code.
 */
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Attendance;
using BelviFen.Entities.Attendance;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// 考勤统计项目
    /// </summary>
    public class StatisticItemBLL
    {
        private StatisticItemDAL statisticItemDAL = new StatisticItemDAL();

        /// <summary>
        /// 所有统计项目, 按代码排序
        /// </summary>
        public List<StatisticItem> GetAllPaycode()
        {
            // Sorting happens in memory after FindAll.
            return statisticItemDAL.FindAll().OrderBy(item => item.item_code).ToList();
        }

        /// <summary>
        /// 统计项目的代码与名称
        /// </summary>
        public List<StatisticItem> GetMainFields()
        {
            List<StatisticItem> result = new List<StatisticItem>();
            foreach (object[] row in statisticItemDAL.GetMainFields("select s.id,s.item_code,s.item_Text from StatisticItem s order by s.item_code"))
            {
                // Each row's columns follow the select order; the casts assume item_code maps to
                // int.
                result.Add(new StatisticItem() { id = (int)row[0], item_code = (int)row[1], item_Text = (string)row[2] });
            }
            return result;
        }
    }
}
