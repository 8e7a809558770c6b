/*
 * Static helpers that show the application's modal information, error and confirmation dialogs
 * with localised titles. The confirmation and error helpers return the dialog result. Each call
 * builds a new form, keeps it in a static field and blocks until it closes. Titles come from a
 * shared resource set that ChangeLangeuage reloads.
 */
using System.Text;
using System.Windows.Forms;
using BelviFen.Language;

namespace BelviFen.UI.Base
{
    public class XtraMessageBoxHelper
    {
        /// <summary>
        /// Loaded on first use of the class; each dialog takes its title from whatever set this
        /// holds at that moment.
        /// </summary>
        protected static ResourcesManagement crm = Language.Language.GetLanguageRes();
        private static FrmInformation frmInformation;

        private static FrmConfirm frmConfirm;

        public static void Information(string msg)
        {
            frmInformation = new FrmInformation(XtraMessageBoxHelper.crm.GetString("MsgInformationStr", ""), false);
            frmInformation.SetInformation(msg);
            frmInformation.StartPosition = FormStartPosition.CenterScreen;
            frmInformation.ShowDialog();
        }

        public static DialogResult ConfirmYesNo(string msg)
        {
            frmConfirm = new FrmConfirm(XtraMessageBoxHelper.crm.GetString("MsgquestionStr", ""));
            frmConfirm.SetInformation(msg);
            frmConfirm.StartPosition = FormStartPosition.CenterScreen;
            return frmConfirm.ShowDialog();
        }

        /// <summary>
        /// Passes the owner to ShowDialog when one is given; otherwise the dialog opens without
        /// one.
        /// </summary>
        public static DialogResult Confirm(string msg, IWin32Window owner = null)
        {
            frmConfirm = new FrmConfirm(XtraMessageBoxHelper.crm.GetString("MsgquestionStr", ""));
            frmConfirm.SetInformation(msg);
            frmConfirm.StartPosition = FormStartPosition.CenterScreen;
            if (owner != null)
            {
                DialogResult dr = frmConfirm.ShowDialog(owner);
                return dr;
            }
            else
            {
                DialogResult dr = frmConfirm.ShowDialog();
                return dr;
            }
        }

        public static DialogResult Error(string msg, IWin32Window owner = null)
        {
            // Differs from Information in the true second constructor argument, the optional owner
            // and returning the result.
            frmInformation = new FrmInformation(XtraMessageBoxHelper.crm.GetString("MsgInformationStr", ""), true);
            frmInformation.SetInformation(msg);
            frmInformation.StartPosition = FormStartPosition.CenterScreen;
            if (owner != null)
            {
                DialogResult dr = frmInformation.ShowDialog(owner);
                return dr;
            }
            else
            {
                return frmInformation.ShowDialog();
            }
        }

        
        /// <summary>  
        /// 重新加载resx文件   
        /// </summary>  
        public static void ChangeLangeuage()
        {
            // Only dialogs created after this call show titles from the reloaded set.
            crm = BelviFen.Language.Language.ReGetLanguageRes();
        }
    }
}
