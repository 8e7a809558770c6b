/*
 * Describes one report card: its stored ID, title, images, template and data-source kind, linked
 * IDs and a date selection. DType decides which dates apply. DFrom and DTo expose the stored
 * DateFrom and DateTo only for Customized and return null otherwise. From and To compute a range
 * relative to DateTime.Now for the preset kinds and fall back to the stored dates for any other
 * value. Each computed range ends at the last whole second before the next period starts.
 */
using System;
using System.ComponentModel;

using BelviFen.Entities.Report.Dynamic;


namespace BelviFen.Entities.Report
{
    public class CardEntity
    {
        /// <summary>
        /// 数据库中卡片的ID
        /// </summary>
        public virtual int ID { set; get; }

        /// <summary>
        /// 卡片的标题
        /// </summary>
        public virtual string Title { set; get; }

        public virtual string ActiveImgFile { set; get; }

        public virtual string NormalImgFile { set; get; }

        /// <summary>
        /// 模板类型
        /// </summary>
        public virtual TemplateMode TemplateMode { set; get; }

        /// <summary>
        /// 文件名
        /// </summary>
        public virtual string FName { set; get; }

        /// <summary>
        /// 数据源类型
        /// </summary>
        [DefaultValue(ReportDataSource.EmptyData)]
        public virtual ReportDataSource DataSourceType { get; set; }

        public virtual int RTemplateId { get; set; }

        /// <summary>
        /// 关联的实体ID
        /// </summary>
        public virtual int REntityId { get; set; }

        /// <summary>
        /// 当前的时间类型
        /// </summary>
        [DefaultValue(DateType.Customized)]
        public virtual DateType DType { get; set; }

        /// <summary>
        /// Stored start, used by DFrom and From only when DType is Customized or a value that no
        /// preset case names.
        /// </summary>
        public virtual DateTime DateFrom { get; set; }

        public virtual DateTime DateTo { get; set; }

        /// <summary>
        /// 根据条件动态获取时间
        /// </summary>
        public DateTime? DFrom
        {
            // Null marks that a preset is active; the range for a preset comes from From and To
            // instead.
            get
            {
                switch (DType)
                {
                    case DateType.Customized:
                        return DateFrom;
                    default:
                        return new DateTime?();
                }
            }
        }

        /// <summary>
        /// 根据条件动态获取时间
        /// </summary>
        public DateTime? DTo
        {
            get
            {
                switch (DType)
                {
                    case DateType.Customized:
                        return DateTo;
                    default:
                        return new DateTime?();
                }
            }
        }

        #region 获取动态设置的系统时间

        public DateTime From
        {
            get
            {
                // Reads DateTime.Now in local time on every call, so the result moves with the
                // clock.
                switch (DType)
                {
                    // Day7 covers seven whole days ending before today. For example, on the 15th
                    // it runs from the 8th at 00:00:00, and To gives the 14th at 23:59:59.
                    case DateType.Day7:
                        return DateTime.Now.Date.AddDays(-7);
                    // Only the year and month of the shifted date are kept, so AddMonths clamping
                    // a 31st to a shorter month does not change the result.
                    case DateType.Month1:
                        var dm = DateTime.Now.AddMonths(-1);
                        return new DateTime(dm.Year, dm.Month, 1);
                    // Example: during month 4 this gives day 1 of month 1, and To ends at the last
                    // second of month 3, so the current month is left out.
                    case DateType.Month3:
                        var dm3 = DateTime.Now.AddMonths(-3);
                        return new DateTime(dm3.Year, dm3.Month, 1);
                    case DateType.Month6:
                        var dm6 = DateTime.Now.AddMonths(-6);
                        return new DateTime(dm6.Year, dm6.Month, 1);
                    // Starts on 1 January of the previous calendar year.
                    case DateType.Year1:
                        var dy = DateTime.Now.AddYears(-1);
                        return new DateTime(dy.Year, 1, 1);
                    case DateType.Yesterday:
                        return DateTime.Now.Date.AddDays(-1);
                    default:
                        return DateFrom;
                }
            }
        }

        /// <summary>
        /// Each preset end is the start of the following period minus one second, pairing with the
        /// start From gives.
        /// </summary>
        public DateTime To
        {
            get
            {
                switch (DType)
                {
                    case DateType.Day7:
                        return DateTime.Now.Date.AddSeconds(-1);
                    case DateType.Month1:
                        var dm = DateTime.Now.AddMonths(-1);
                        // Example: during month 5, day 1 of month 4 plus one month is day 1 of
                        // month 5; minus one second gives the last second of month 4.
                        return new DateTime(dm.Year, dm.Month, 1).AddMonths(1).AddSeconds(-1);
                    case DateType.Month3:
                        var dm3 = DateTime.Now.AddMonths(-3);
                        return new DateTime(dm3.Year, dm3.Month, 1).AddMonths(3).AddSeconds(-1);
                    case DateType.Month6:
                        var dm6 = DateTime.Now.AddMonths(-6);
                        return new DateTime(dm6.Year, dm6.Month, 1).AddMonths(6).AddSeconds(-1);
                    case DateType.Year1:
                        var dy = DateTime.Now.AddYears(-1);
                        return new DateTime(dy.Year, 12, 31, 23, 59, 59);
                    case DateType.Yesterday:
                        // Yesterday ends one second before today's midnight, matching From's start
                        // of yesterday at 00:00.
                        return DateTime.Now.Date.AddSeconds(-1);
                    default:
                        return DateTo;
                }
            }
        }
        #endregion 获取动态设置的系统时间
    }
}
