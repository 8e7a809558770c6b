namespace ReportManager
{
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraPrinting;
    // для работы с моделями RibbonPageGroup, BarButtonItem, и т.д.
    using DevExpress.XtraBars;
    using DevExpress.XtraReports;
    // для работы с контроллом DocumentViewer
    using DevExpress.XtraPrinting.Preview;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraPrintingLinks;
    using DevExpress.XtraReports.Native.Printing;

    /// <summary>
    /// Окно, отображающее элементы управления для просмотра страниц отчета.
    /// Родительский класс: DevExpress.XtraPrinting.Preview.PrintPreviewRibbonFormEx
    /// </summary>
    internal class PrintPreviewRibbonFormEx : DevExpress.XtraPrinting.Preview.PrintPreviewRibbonFormEx
    {
        #region Constructors

        /// <summary>
        /// Adds nothing to the DevExpress ribbon preview form. The export buttons are taken over
        /// through command handlers registered in ReportPrintToolEx, not in this form.
        /// </summary>
        public PrintPreviewRibbonFormEx()
        {
        }

        #endregion
    }
}
