/*
 * Declares a report preview window that takes all of its behaviour from the DevExpress
 * PrintPreviewFormEx and adds nothing of its own.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraReports;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.Native.Printing;

namespace ReportManager
{
    /// <summary>
    /// Окно, отображающее элементы управления для просмотра страниц отчета.
    /// Родительский класс: DevExpress.XtraPrinting.Preview.PrintPreviewFormEx
    /// </summary>
    internal class PrintPreviewFormEx : DevExpress.XtraPrinting.Preview.PrintPreviewFormEx
    {
        #region Constructors

        /// <summary>
        /// The empty constructor only runs the base constructor, so this window looks and acts
        /// exactly like the library form.
        /// </summary>
        public PrintPreviewFormEx()
        {
        }

        #endregion
    }
}
