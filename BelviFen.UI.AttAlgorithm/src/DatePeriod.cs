using System;

namespace BelviFen.UI.AttAlgorithm
{
    /// <summary>
    /// 计算周期
    /// </summary>
    public class DatePeriod
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime Start { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime End { get; set; }
    }
}
