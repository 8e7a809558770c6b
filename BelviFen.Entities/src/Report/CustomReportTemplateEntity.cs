/*
 * Serializable criteria for a custom report: a title, the selected employees held as full Employee
 * objects, an optional date range whose bounds may each be null, and a sort string.
 */
using System;
using System.Collections.Generic;

using BelviFen.Entities.HR;



namespace BelviFen.Entities.Report
{
    [Serializable]
    public class CustomReportTemplateEntity
    {
        public virtual string Title { get; set; }

        public virtual List<Employee> SelectedEmployeesList { get; set; }

        public virtual DateTime? FromDate { get; set; }

        public virtual DateTime? ToDate { get; set; }

        public virtual string OrderBy { set; get; }
    }
}
