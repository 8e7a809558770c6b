/*
 * Replaces a report's list DataSource with a DataTable that holds only the selected columns. For
 * each column it adds an object-typed DataTable column and sets the field caption: the column's
 * own Caption, or else the language text keyed by the column name, with the name itself as
 * fallback. It also wraps any binding handler registered for that name. Afterwards it copies each
 * list item's property values into a row. A DataSource that is not an IList gives a table with
 * columns but no rows.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BelviFen.Global.Core;
using BelviFen.Language;
using DevExpress.XtraReports.UI;

namespace BelviFen.BLL.Report
{
    /// <summary>
    /// Builds the detail of a list report: the chosen columns of its DataSource, in order, with
    /// their captions from the language texts and their value handlers.
    /// </summary>
    public class ReportBuilderHelper
    {
        public void GenerateReportDetail(XtraReport report, List<SelectedColumnInfo> columns, ResourcesManagement crm, Dictionary<string, BindingEventHandler> bindingEvents)
        {
            IList list = report.DataSource as IList;
            DataTable table = new DataTable();
            // Descriptors come from the list's item type once and are reused for every row.
            PropertyDescriptorCollection props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            foreach (SelectedColumnInfo column in columns)
            {
                table.Columns.Add(column.ColumnName, typeof(object));
                report.FieldCaptions[column.ColumnName] = string.IsNullOrEmpty(column.Caption) ? crm.GetString(column.ColumnName, column.ColumnName) : column.Caption;
                if (bindingEvents != null && bindingEvents.ContainsKey(column.ColumnName))
                {
                    BindingEventHandler handler = bindingEvents[column.ColumnName];
                    report.EvaluateBinding[column.ColumnName] = (sender, e) =>
                    {
                        // The rows are a DataTable's, where an empty value is DBNull.
                        if (e.Value == System.DBNull.Value) e.Value = null;
                        handler(sender, e);
                    };
                }
            }
            if (list != null)
            {
                foreach (object item in list)
                {
                    DataRow row = table.NewRow();
                    foreach (SelectedColumnInfo column in columns)
                    {
                        // The search is case-sensitive; a selected column with no matching
                        // property gets DBNull in every row.
                        PropertyDescriptor prop = props.Find(column.ColumnName, false);
                        object value = prop == null ? null : prop.GetValue(item);
                        // Null becomes DBNull because that is how a DataRow stores a missing
                        // value.
                        row[column.ColumnName] = value ?? System.DBNull.Value;
                    }
                    table.Rows.Add(row);
                }
            }
            // Set last, after the old list has been read; from here on the report binds to the
            // table.
            report.DataSource = table;
        }
    }
}
