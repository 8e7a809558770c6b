// Stands in for DevExpress.XtraReports (DevExpress WinForms reporting): a report with its data
// source and labels, shown by ReportPrintTool in a plain preview form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports
{
    public interface IReport : IComponent
    {
        PrintingSystemBase PrintingSystem { get; }
        object DataSource { get; set; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class BindingEventArgs : EventArgs
    {
        public BindingEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void BindingEventHandler(object sender, BindingEventArgs e);

    public class XRControl : Component
    {
        public string Name { get; set; } = "";
        public virtual string Text { get; set; } = "";
        public object Tag { get; set; }
    }

    public class XRLabel : XRControl { }

    public class XRPageInfo : XRControl
    {
        public string Format { get; set; } = "";
    }

    /// <summary>A report: a title and the rows of its DataSource, one column per field.</summary>
    public class XtraReport : Component, IReport
    {
        readonly PrintingSystem printingSystem = new PrintingSystem();

        public XtraReport() { printingSystem.Document = CreateDocumentTable; }

        public string Name { get; set; } = "";
        public string DisplayName { get; set; } = "";
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public PrintingSystemBase PrintingSystem { get { return printingSystem; } }

        /// <summary>Column captions by field name; fields not listed show under their own name.</summary>
        public Dictionary<string, string> FieldCaptions { get; } = new Dictionary<string, string>();

        /// <summary>Raised for each value before it is shown, by field name.</summary>
        public Dictionary<string, BindingEventHandler> EvaluateBinding { get; } = new Dictionary<string, BindingEventHandler>();

        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, where it builds the report's pages; here
        /// the document comes from CreateDocumentTable, which the constructor hands to the
        /// PrintingSystem.
        /// </summary>
        public void CreateDocument() { }

        public void ShowPreviewDialog() { new ReportPrintTool(this).ShowPreviewDialog(); }

        /// <summary>
        /// Unlike DevExpress, which lays out the report's bands and controls, this stub shows the
        /// title and one column per field of the DataSource's rows, so labels and page info are
        /// never drawn.
        /// </summary>
        ExportTable CreateDocumentTable()
        {
            var table = new ExportTable { Title = string.IsNullOrEmpty(DisplayName) ? Name : DisplayName };
            object ds = DataSource is IListSource ls ? ls.GetList() : DataSource;
            if (!(ds is IList list)) return table;
            var props = ListBindingHelper.GetListItemProperties(ds).Cast<PropertyDescriptor>().ToList();
            table.Headers.AddRange(props.Select(p => FieldCaptions.TryGetValue(p.Name, out string c) ? c : p.DisplayName));
            foreach (var item in list)
            {
                var row = new List<object>();
                foreach (var p in props)
                {
                    var e = new BindingEventArgs(p.GetValue(item));
                    if (EvaluateBinding.TryGetValue(p.Name, out var h)) h(this, e);
                    row.Add(e.Value == DBNull.Value ? null : e.Value);
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }

    public class ReportPrintTool : IDisposable
    {
        readonly IReport report;
        PrintPreviewFormEx previewForm;

        public ReportPrintTool(IReport report) { this.report = report; }

        public PrintPreviewFormEx PreviewForm
        {
            get
            {
                if (previewForm == null || previewForm.IsDisposed) previewForm = new PrintPreviewFormEx { PrintingSystem = report.PrintingSystem };
                return previewForm;
            }
        }

        public IReport Report { get { return report; } }
        public void ShowPreviewDialog() { PreviewForm.ShowDialog(); }
        public void ShowPreviewDialog(IWin32Window owner) { PreviewForm.ShowDialog(owner); }
        public void ShowPreview() { PreviewForm.Show(); }
        public void Dispose() { previewForm?.Dispose(); }
    }
}

namespace DevExpress.XtraReports.Native.Printing
{
    /// <summary>Kind of a report's printed document.</summary>
    public enum DocumentKind { Report }
}

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>Prints a list of links one after the other; kept for the namespace only.</summary>
    public class CompositeLink : System.ComponentModel.Component { }
}
