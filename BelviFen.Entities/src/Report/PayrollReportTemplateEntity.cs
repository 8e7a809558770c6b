/*
 * Serializable settings for a payroll report: a title, the selected employees as full Employee
 * objects, an optional date range, a year and period pair, a sort string and the columns to show.
 */
using System;
using System.Collections.Generic;

using BelviFen.Entities.HR;
using BelviFen.Global.Core;


namespace BelviFen.Entities.Report
{
    [Serializable]
    public class PayrollReportTemplateEntity
    {
        public virtual string Title { get; set; }

        public virtual List<Employee> SelectedEmployeesList { get; set; }

        public virtual DateTime? FromDate { get; set; }

        public virtual DateTime? ToDate { get; set; }
        /// <summary>
        /// Year and period are plain ints with no range check, and each is 0 until it is assigned.
        /// </summary>
        public virtual int year { get; set; }
        public virtual int period { get; set; }

        public virtual string OrderBy { set; get; }

        public virtual List<SelectedColumnInfo> DispalyField { get; set; }
    }
}
