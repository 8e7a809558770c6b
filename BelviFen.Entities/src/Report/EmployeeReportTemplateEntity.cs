/*
 * Serializable settings for an employee report: a title, the selected employee IDs, a sort string
 * and the list of columns to show. Unlike the attendance template, it holds no date range.
 */
using System;
using System.Collections.Generic;

using BelviFen.Entities.HR;
using BelviFen.Global.Core;


namespace BelviFen.Entities.Report
{
    [Serializable]
    public class EmployeeReportTemplateEntity
    {
        public virtual string Title { get; set; }

        /// <summary>
        /// Marked Obsolete, so the compiler warns on any use; the selection goes through
        /// SelectedEmployeesList.
        /// </summary>
        [Obsolete]
        public virtual bool SelectAllEmployeeChecked { get; set; }

        [Obsolete]
        public virtual bool SelectGroupChecked { get; set; }

        [Obsolete]
        public virtual bool SelectEmployeeListChecked { get; set; }

        [Obsolete]
        public virtual List<int> SelectedGroupList { get; set; }

        public virtual List<int> SelectedEmployeesList { get; set; }

        public virtual string OrderBy { set; get; }

        /// <summary>
        /// Column choices as SelectedColumnInfo entries. The property name must be used exactly as
        /// it is spelled here, by code and by any serialized data.
        /// </summary>
        public virtual List<SelectedColumnInfo> DispalyField { get; set; }
    }
}
