/*
 * Carries the settings for an attendance report: a title, a date range kept as strings, the
 * selected employee IDs and a sort string. It is marked Serializable so the whole object can be
 * serialized as one unit.
 */
using System;
using System.Collections.Generic;

using BelviFen.Entities.HR;

namespace BelviFen.Entities.Report
{
    [Serializable]
    public class AttendanceReportTemplateEntity
    {
        public virtual string Title { get; set; }

        /// <summary>
        /// Both bounds are plain text; nothing here parses or checks them.
        /// </summary>
        public virtual string FormDate { get; set; }
        public virtual string ToDate { get; set; }

        /// <summary>
        /// Marked Obsolete, so the compiler warns on any use; employee choice goes through
        /// SelectedEmployeesList.
        /// </summary>
        [Obsolete]
        public virtual bool SelectAllEmployeeChecked { get; set; }

        [Obsolete]
        public virtual bool SelectGroupChecked { get; set; }

        [Obsolete]
        public virtual bool SelectEmployeeListChecked { get; set; }

        [Obsolete]
        public virtual List<int> SelectedGroupList{ get; set; }

        public virtual List<int> SelectedEmployeesList { get; set; }

        public virtual string OrderBy { set; get; }
    }
}
