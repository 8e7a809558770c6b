// Stands in for DevExpress.XtraPrinting and DevExpress.XtraPrinting.Preview (DevExpress WinForms):
// export options, the printing system with its command handlers, and a plain preview form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }
    public enum XlsExportMode { SingleFile, DifferentFiles }
    public enum XlsxExportMode { SingleFile, DifferentFiles, SingleFilePageByPage }
    public enum PrintingSystemCommand { None, ExportXls, ExportXlsx, ExportPdf, ExportCsv, ExportTxt, SendXls, SendXlsx, SendPdf, Print, ClosePreview }

    public class ExportOptionsBase { }

    public class XlsExportOptionsBase : ExportOptionsBase
    {
        public bool ExportHyperlinks { get; set; } = true;
        public bool RawDataMode { get; set; }
        public string SheetName { get; set; } = "Sheet";
        public bool ShowGridLines { get; set; }
        public TextExportMode TextExportMode { get; set; }
    }

    public class XlsExportOptions : XlsExportOptionsBase
    {
        public XlsExportMode ExportMode { get; set; }
    }

    public class XlsxExportOptions : XlsExportOptionsBase
    {
        public XlsxExportMode ExportMode { get; set; }
    }

    public class PdfPasswordSecurityOptions
    {
        public string OpenPassword { get; set; } = "";
        public string PermissionsPassword { get; set; } = "";
    }

    public class PdfExportOptions : ExportOptionsBase
    {
        public PdfPasswordSecurityOptions PasswordSecurityOptions { get; } = new PdfPasswordSecurityOptions();
    }

    public interface ICommandHandler
    {
        void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl printControl, ref bool handled);
        bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl);
    }

    public interface IPrintControl
    {
        PrintingSystemBase PrintingSystem { get; }
    }

    /// <summary>The document of a report: its title and its rows, which it exports.</summary>
    public class PrintingSystemBase : Component
    {
        readonly List<ICommandHandler> handlers = new List<ICommandHandler>();

        /// <summary>Gives the rows to print and export.</summary>
        internal Func<ExportTable> Document { get; set; } = () => new ExportTable();

        public void AddCommandHandler(ICommandHandler handler) { handlers.Add(handler); }
        public void RemoveCommandHandler(ICommandHandler handler) { handlers.Remove(handler); }

        /// <summary>Runs a command through the handlers; true when one handled it.</summary>
        public bool ExecCommand(PrintingSystemCommand command, IPrintControl control, object[] args = null)
        {
            bool handled = false;
            foreach (var h in handlers.ToArray())
            {
                if (h.CanHandleCommand(command, control)) h.HandleCommand(command, args ?? new object[0], control, ref handled);
                if (handled) break;
            }
            return handled;
        }

        /// <summary>
        /// This stub uses only SheetName from the options and ignores the rest, such as ExportMode,
        /// ShowGridLines and TextExportMode; DevExpress applies these settings to the exported
        /// file.
        /// </summary>
        public void ExportToXls(Stream stream, XlsExportOptions options) { XlsWriter.Write(Document(), stream, options?.SheetName); }
        public void ExportToXls(string path, XlsExportOptions options = null) { using (var f = File.Create(path)) ExportToXls(f, options); }
        public void ExportToXlsx(Stream stream, XlsxExportOptions options) { XlsxWriter.Write(Document(), stream, options?.SheetName); }
        public void ExportToXlsx(string path, XlsxExportOptions options = null) { using (var f = File.Create(path)) ExportToXlsx(f, options); }
        /// <summary>
        /// This stub uses only the open password from the security options and ignores
        /// PermissionsPassword; DevExpress also applies the permissions password to the PDF it
        /// writes.
        /// </summary>
        public void ExportToPdf(Stream stream, PdfExportOptions options = null) { PdfWriter.Write(Document(), stream, options?.PasswordSecurityOptions.OpenPassword); }
        public void ExportToPdf(string path, PdfExportOptions options = null) { using (var f = File.Create(path)) ExportToPdf(f, options); }
        public void ExportToCsv(string path) { TextTableWriter.Write(Document(), path, ","); }
        public void ExportToText(string path) { TextTableWriter.Write(Document(), path, "\t"); }
    }

    public class PrintingSystem : PrintingSystemBase { }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>A plain preview: the document's title and rows, with export buttons.</summary>
    public class PrintPreviewFormEx : XtraForm, IPrintControl
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleCenter };
        readonly FlowLayoutPanel tools = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
        PrintingSystemBase printingSystem = new PrintingSystem();

        public PrintPreviewFormEx()
        {
            Text = "Preview";
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            AddTool("XLS", PrintingSystemCommand.ExportXls, "Excel 97-2003 (*.xls)|*.xls", (ps, f) => ps.ExportToXls(f));
            AddTool("XLSX", PrintingSystemCommand.ExportXlsx, "Excel (*.xlsx)|*.xlsx", (ps, f) => ps.ExportToXlsx(f));
            AddTool("PDF", PrintingSystemCommand.ExportPdf, "PDF (*.pdf)|*.pdf", (ps, f) => ps.ExportToPdf(f));
            AddTool("CSV", PrintingSystemCommand.ExportCsv, "CSV (*.csv)|*.csv", (ps, f) => ps.ExportToCsv(f));
            Controls.Add(grid);
            Controls.Add(title);
            Controls.Add(tools);
        }

        public PrintingSystemBase PrintingSystem { get { return printingSystem; } set { printingSystem = value; } }

        void AddTool(string text, PrintingSystemCommand command, string filter, Action<PrintingSystemBase, string> export)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) =>
            {
                if (printingSystem.ExecCommand(command, this)) return;
                using (var dlg = new SaveFileDialog { Filter = filter })
                    if (dlg.ShowDialog(this) == DialogResult.OK) export(printingSystem, dlg.FileName);
            };
            tools.Controls.Add(b);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var doc = printingSystem.Document();
            title.Text = doc.Title;
            grid.Columns.Clear();
            foreach (var h in doc.Headers) grid.Columns.Add(h, h);
            foreach (var row in doc.Rows) if (grid.Columns.Count > 0) grid.Rows.Add(row.ToArray());
        }
    }

    public class PrintPreviewRibbonFormEx : PrintPreviewFormEx { }
}
