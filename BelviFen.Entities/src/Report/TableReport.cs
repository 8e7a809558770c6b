/*
 * TableReport holds a saved report definition: its data source, date-range mode, print layout,
 * font and list of ReportField columns. From and To turn the relative date modes into concrete
 * ranges against the current clock. DFrom and DTo expose the stored dates only for a fixed range.
 * Unset layout values read back as defaults: 34 for header height, 30 for row height and A4 for
 * paper. GetTableSchema builds an empty DataTable with one column per field, in Sort order.
 * ReportField is one column's settings with a reference back to its report, and its equality
 * compares those settings and the owning report id.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using BelviFen.Entities.Report.Dynamic;

namespace BelviFen.Entities.Report
{
    /// <summary>
    /// 报表类, 数据源中如果一个属性都没有变化则认为是同一个报表
    /// </summary>
    [Serializable]
    public class TableReport : BaseReport, global::System.IEquatable<TableReport>
    {
        public TableReport()
        { }

        /// <summary>
        /// 主键
        /// </summary>
        private int _id;
        public virtual int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 数据源类型
        /// </summary>
        public virtual ReportDataSource reportType
        {
            // Normalizes the stored source. An unset value (0) reads as AttendanceData_1, Report2
            // reads as AttendanceData_2, and any other value is returned unchanged.
            get
            {
                // 未设置时默认为设备报表1
                if (DataSourceType == 0)
                {
                    return ReportDataSource.AttendanceData_1;
                }
                // 设备报表2
                else if (DataSourceType == ReportDataSource.Report2)
                {
                    return ReportDataSource.AttendanceData_2;
                }
                else
                {
                    return DataSourceType;
                }
            }
            set {
                // Stores the raw value, so setting Report2 reads back as AttendanceData_2 and
                // setting 0 reads back as AttendanceData_1.
                DataSourceType = value;
            }
        }


        /// <summary>
        /// 时间类型
        /// </summary>
        public virtual DateType DType { get; set; }

        /// <summary>
        /// 时间区间
        /// </summary>
        public virtual DateTime DateFrom { get; set; }
        public virtual DateTime DateTo { get; set; }
        /// <summary>
        /// Returns the stored start only for Default_Fixed and null for every relative mode. From,
        /// by contrast, always yields a date.
        /// </summary>
        public DateTime? DFrom
        {
            get
            {
                switch (DType)
                {
                    case DateType.Default_Fixed:
                        return DateFrom;
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// Same rule as DFrom, applied to the end date.
        /// </summary>
        public DateTime? DTo
        {
            get
            {
                switch (DType)
                {
                    case DateType.Default_Fixed:
                        return DateTo;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// 动态时间范围获取--开始
        /// </summary>
        public DateTime From
        {
            get
            {
                // Each relative mode is recomputed from DateTime.Now on every read, so the range
                // moves with the clock. Default_Fixed and any unlisted mode return the stored
                // DateFrom.
                switch (DType)
                {
                    //单天类
                    case DateType.Yesterday:
                        // Midnight at the start of yesterday. To ends one second before today, so
                        // the range covers exactly one day.
                        return DateTime.Now.Date.AddDays(-1);
                    case DateType.Day7:
                        // Midnight seven days ago. With To ending just before today, this covers
                        // the seven full days before today.
                        return DateTime.Now.Date.AddDays(-7);

                    //月份
                    case DateType.Month1:
                        DateTime dt1 = DateTime.Now.AddMonths(-1);
                        // Day 1 of the previous month. Taking Year from the shifted date handles
                        // January, which moves back to December of the prior year.
                        return new DateTime(dt1.Year, dt1.Month, 1);
                    case DateType.Month3:
                        DateTime dt3 = DateTime.Now.AddMonths(-3);
                        // Run on any day of month 5, this gives day 1 of month 2. To then ends at
                        // the last second of month 4, so the current month is left out.
                        return new DateTime(dt3.Year, dt3.Month, 1);
                    case DateType.Month6:
                        DateTime dt6 = DateTime.Now.AddMonths(-6);
                        return new DateTime(dt6.Year, dt6.Month, 1);
                    case DateType.Year1:
                        DateTime dt = DateTime.Now.AddYears(-1);
                        // 1 January of the previous year. To gives 31 December 23:59:59 of that
                        // same year.
                        return new DateTime(dt.Year, 1, 1);
                        
                    case DateType.Default_Fixed:
                    default:
                        return DateFrom;
                }
            }
        }

        /// <summary>
        /// 动态时间范围获取--结束
        /// </summary>
        public DateTime To
        {
            get
            {
                switch (DType)
                {
                    //单天类
                    case DateType.Yesterday:
                        // One second before today's midnight, so today is never included.
                        return DateTime.Now.Date.AddSeconds(-1);
                    case DateType.Day7:
                        return DateTime.Now.Date.AddSeconds(-1);

                    //月份
                    case DateType.Month1:
                        DateTime dt1 = DateTime.Now.AddMonths(-1);
                        // Adding one month to the first day and then removing one second gives the
                        // last second of that month, whatever its length (28 to 31 days).
                        return new DateTime(dt1.Year, dt1.Month, 1).AddMonths(1).AddSeconds(-1);
                    case DateType.Month3:
                        DateTime dt2 = DateTime.Now.AddMonths(-3);
                        // Start of the month three back, plus three months, minus one second. This
                        // gives the end of last month, matching the three-month span that From
                        // starts.
                        return new DateTime(dt2.Year, dt2.Month, 1).AddMonths(3).AddSeconds(-1);
                    case DateType.Month6:
                        DateTime dt3 = DateTime.Now.AddMonths(-6);
                        return new DateTime(dt3.Year, dt3.Month, 1).AddMonths(6).AddSeconds(-1);
                    case DateType.Year1:
                        DateTime dt = DateTime.Now.AddYears(-1);
                        return new DateTime(dt.Year, 12, 31, 23, 59, 59);
                        
                    case DateType.Default_Fixed:
                    default:
                        return DateTo;
                }
            }
        }

        /// <summary>
        /// 表头高度
        /// </summary>
        private double colHeaderHeight = 34;
        public virtual double ColHeaderHeight
        {
            get
            {
                // A zero or negative stored height is reset to 34, and the reset is written back
                // to the field.
                if (colHeaderHeight <= 0)
                {
                    colHeaderHeight = 34;
                }
                return colHeaderHeight;
            }
            set { colHeaderHeight = value; }
        }

        /// <summary>
        /// 行高度
        /// </summary>
        private double rowHeight = 30;
        public virtual double RowHeight
        {
            get
            {
                // A zero or negative stored height is reset to 30 and kept.
                if (rowHeight <= 0)
                {
                    rowHeight = 30;
                }
                return rowHeight;
            }
            set { rowHeight = value; }
        }

        /// <summary>
        /// 纸张类型
        /// </summary>
        private PaperKind paper = PaperKind.A4;
        public virtual PaperKind paperKind
        {
            get
            {
                // PaperKind.Custom has the value 0, so Custom reads as A4. Unlike the height
                // properties, the field itself is left unchanged.
                if (paper == 0)
                {
                    return PaperKind.A4;
                }
                return paper;
            }
            set { paper = value; }
        }

        /// <summary>
        /// 横向打印
        /// </summary>
        public virtual bool Landscape { get; set; }

        /// <summary>
        /// 字体名称
        /// </summary>
        public virtual string FontName { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
        public virtual double FontSize { get; set; }

        /// <summary>
        /// 字段集合
        /// </summary>
        public virtual IList<ReportField> reportFieldList { get; set; }

        /// <summary>
        /// 时间类型字符串
        /// </summary>
        public string DTypeString { get; set; }

        /// <summary>
        /// 数据源类型字符串
        /// </summary>
        public string reportTypeString { get; set; }

        /// <summary>
        /// Compares reportType and paperKind through their normalizing getters, so an unset source
        /// equals AttendanceData_1. DateFrom and DateTo are compared even in relative modes. Header
        /// height, row height and id are not compared.
        /// </summary>
        public bool Equals(TableReport entity)
        {
            if (entity == null)
            {
                return false;
            }
            if (this.reportType != entity.reportType
                || this.reportName != entity.reportName
                || this.DType != entity.DType
                || this.DateFrom != entity.DateFrom
                || this.DateTo != entity.DateTo
                || this.paperKind != entity.paperKind
                || this.Landscape != entity.Landscape
                || this.FontName != entity.FontName
                || this.FontSize != entity.FontSize
                )
            {
                return false;
            }
            // Field lists are compared only by count. Two reports with three different fields each
            // still pass this check.
            if (this.reportFieldList.ToListExt().Count != entity.reportFieldList.ToListExt().Count)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns an empty DataTable with one string column per field, named by fieldKey.
        /// Unchecked fields are included too, and a null or empty field list gives a table with no
        /// columns.
        /// </summary>
        public global::System.Data.DataTable GetTableSchema()
        {
            global::System.Data.DataTable tab = new global::System.Data.DataTable();
            if (reportFieldList != null && reportFieldList.CountExt() > 0)
            {
                var fieldlist = reportFieldList.ToListExt();
                // Sorts a copy by Sort, so the order of reportFieldList itself is unchanged.
                // List.Sort is not stable, so fields with equal Sort values may come out in any
                // order.
                fieldlist.Sort(delegate(ReportField obj1, ReportField obj2)
                {
                    // Compares with > and == instead of subtracting, so extreme Sort values such
                    // as int.MinValue cannot overflow. Sort values 3, 1, 2 give the column order
                    // 1, 2, 3.
                    return obj1.Sort > obj2.Sort ? 1 : (obj1.Sort == obj2.Sort ? 0 : -1);
                });
                foreach (ReportField field in fieldlist)
                {
                    // DataTable column names must be unique, so two fields with the same fieldKey
                    // make Add throw.
                    tab.Columns.Add(field.fieldKey);
                }
            }
            return tab;
        }
    }


    /// <summary>
    /// 字段类
    /// </summary>
    [Serializable]
    public class ReportField : global::System.IEquatable<ReportField>
    {
        private int _id;
        /// <summary>
        /// 主键
        /// </summary>
        public virtual int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 自定义键值
        /// </summary>
        public virtual string fieldKey { get; set; }

        /// <summary>
        /// 排序值
        /// </summary>
        public virtual int Sort { get; set; }

        /// <summary>
        /// 选取状态
        /// </summary>
        public virtual bool Checked { get; set; }

        /// <summary>
        /// 当前字段列宽
        /// </summary>
        public virtual double columnWidth { get; set; }

        /// <summary>
        /// columnWidth is compared with exact double equality, so widths that differ only by
        /// rounding count as different.
        /// </summary>
        public bool Equals(ReportField entity)
        {
            if (entity == null)
            {
                return false;
            }
            //Id 只用于保存比较修改的情况默认是不进行比较；
            if (
              this.fieldKey != entity.fieldKey

              || this.Sort != entity.Sort
              || this.Checked != entity.Checked
              || this.columnWidth != entity.columnWidth
               )
            {
                return false;
            }
            // A field with no report set matches only another field with no report set. Otherwise
            // fields are equal only when they belong to the same report id.
            if ((this.report == null) != (entity.report == null)
                || (this.report != null && this.report.id != entity.report.id))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 报表 关联TableReport
        /// </summary>
        public virtual TableReport report { get; set; }
    }
}
