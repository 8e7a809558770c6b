/*
 * Base description of a dynamic report: its name, data-source kind, dynamic layout kind and that
 * layout's description text. CardReport extends it.
 */
using System;
using System.ComponentModel;

using BelviFen.Entities.Report.Dynamic;

namespace BelviFen.Entities.Report.Dynamic
{
    [Serializable]
    public class BaseReport
    {
        public virtual string reportName { get; set; }

        [DefaultValue(ReportDataSource.EmptyData)]
        public virtual ReportDataSource DataSourceType { get; set; }

        /// <summary>
        /// DefaultValue is metadata only and does not initialize the property; a new instance holds
        /// the enum's zero value until one is assigned.
        /// </summary>
        [DefaultValue(DynamicType.Dynamic_Table1)]
        public DynamicType DynamicType { set; get; }

        public string DynamicTypeDes { set; get; }

    }
}
