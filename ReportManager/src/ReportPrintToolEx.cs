/*
 * Sends the preview's XLS and XLSX export and send commands to public events instead of handling
 * them here. The constructor registers one ExportCommandHandler per command on the preview form's
 * printing system. When that command arrives, the handler builds ActionEventArgs, raises the
 * matching event, and copies the success flag that the subscriber reports through Action into
 * handled.
 */
namespace ReportManager
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using System;
    using System.IO;

    /// <summary>
    /// Выводит на экран диалоговое окно печати отчета.
    /// </summary>
    public class ReportPrintToolEx : ReportPrintTool
    {
        #region Events

        /// <summary>
        /// Each event fires for one command. A subscriber reports success by calling
        /// e.Action(true), and it can call e.ActionExport to get the report as an XLS stream.
        /// </summary>
        public event EventHandler<ActionEventArgs> OnExportXlsItemClick;
        public event EventHandler<ActionEventArgs> OnExportXlsxItemClick;
        public event EventHandler<ActionEventArgs> OnExportXlsToMailItemClick;
        public event EventHandler<ActionEventArgs> OnExportXlsxToMailItemClick;

        #endregion

        #region Constructors

        /// <summary>
        /// The lambdas read the events when the command runs, so subscribers attached after
        /// construction are still reached. With no subscriber, the lambda does nothing.
        /// </summary>
        public ReportPrintToolEx(DevExpress.XtraReports.IReport report) : base(report) 
        {
            // Реализует функционала кнопки Xls
            PreviewForm.PrintingSystem.AddCommandHandler(new ExportCommandHandler(PrintingSystemCommand.ExportXls, (sender, ae) => OnExportXlsItemClick?.Invoke(sender, ae)));
            // Реализует функционала кнопки Xlsx
            PreviewForm.PrintingSystem.AddCommandHandler(new ExportCommandHandler( PrintingSystemCommand.ExportXlsx, (sender, ae) => OnExportXlsxItemClick?.Invoke(sender, ae)));
            // Реализует функционала кнопки Xls на почту
            PreviewForm.PrintingSystem.AddCommandHandler(new ExportCommandHandler( PrintingSystemCommand.SendXls,  (sender, ae) => OnExportXlsToMailItemClick?.Invoke(sender, ae)));
            // Реализует функционала кнопки Xlsx на почту
            PreviewForm.PrintingSystem.AddCommandHandler(new ExportCommandHandler( PrintingSystemCommand.SendXlsx,  (sender, ae) => OnExportXlsxToMailItemClick?.Invoke(sender, ae)));
        }

        #endregion
    }

    #region Обработчик событий

    public class ActionEventArgs : EventArgs
    {
        #region Properties

        public Action<bool> Action { get; set; }
        public Func<XlsExportOptions, Stream> ActionExport { get; set; }

        #endregion

        /// <summary>
        /// Lets a bare Action&lt;bool&gt; be used where ActionEventArgs is expected. In that case
        /// ActionExport stays null.
        /// </summary>
        public static implicit operator ActionEventArgs(Action<bool> action) 
        {
            return new ActionEventArgs() { Action = action };
        }
    }

    public class ExportCommandHandler : ICommandHandler
    {
        #region Properties

        PrintingSystemCommand _command;
        EventHandler<ActionEventArgs> _event;

        #endregion

        #region Constructors

        public ExportCommandHandler(PrintingSystemCommand command_ = PrintingSystemCommand.ExportXls, EventHandler<ActionEventArgs> event_ = null)
        {
            _command = command_;
            _event = event_;
        }

        #endregion

        #region Public methords

        public virtual void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl control, ref bool handled)
        {
            // A different command returns at once and leaves handled unchanged.
            if (!CanHandleCommand(command, control)) return; 

            if (_event != null)
            {
                ActionEventArgs e;

                bool handleSuccess = false;
                // Action writes into the local handleSuccess, so after the event call it holds the
                // last value the subscriber passed. If the subscriber never calls Action, handled
                // ends up false.
                e = new ActionEventArgs
                {
                    // Событие устанавливает результат обработки
                    Action = _handled => handleSuccess = _handled,
                    // ActionExport выполняет экспорт отчета в поток в формате Xls.
                    ActionExport = opt =>
                    {
                        // The stream goes back to the subscriber undisposed. The export always
                        // uses ExportToXls, whatever command this handler was built for.
                        Stream stream = new MemoryStream();
                        control.PrintingSystem.ExportToXls(stream, opt);

                        return stream;
                    }
                };

                _event(control, e);
                handled = handleSuccess;
            }
        }

        public virtual bool CanHandleCommand(PrintingSystemCommand command, IPrintControl control) 
        {
            return command == _command;
        }

        #endregion
    }

    #endregion
}
