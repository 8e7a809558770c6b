using System.Collections.Generic;
using BelviFen.Entities.Attendance;

namespace BelviFen.UI.AttAlgorithm
{
    /// <summary>
    /// 计算结果
    /// </summary>
    public class DayResult
    {
        /// <summary>
        /// 明细
        /// </summary>
        public List<DayDetails> list_daydetails = new List<DayDetails>();
        /// <summary>
        /// 汇总
        /// </summary>
        public List<DaySummary> list_daysummary = new List<DaySummary>();
    }
}
