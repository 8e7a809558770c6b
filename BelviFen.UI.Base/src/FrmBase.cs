// Base form of the program's dialogs (missing from the first commit), written from its callers:
// an XtraForm with the language texts (crm), a caption and the message helpers.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelviFen.Language;

namespace BelviFen.UI.Base
{
    public class FrmBase : XtraForm
    {
        protected ResourcesManagement crm = Language.Language.GetLanguageRes();

        public FrmBase()
        {
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Each control takes the language file's text for its name (Language.SetFormLanguage)
        /// before the form's own Load handlers set the texts they choose.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Language.Language.SetFormLanguage(this);
            base.OnLoad(e);
        }

        public string FormCaption
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string GetText(string key, string def = "")
        {
            return crm.GetString(key, def);
        }

        /// <summary>
        /// Callers may run on a worker thread (inside FormWaiter), so the dialog is shown on the
        /// form's own thread.
        /// </summary>
        public void ShowInfo(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowInfo(msg)));
                return;
            }
            XtraMessageBoxHelper.Information(msg);
        }

        public void ShowError(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowError(msg)));
                return;
            }
            XtraMessageBoxHelper.Error(msg, this);
        }
    }
}
