// Base of the program's modules (missing from the first commit), written from its callers: an
// XtraUserControl that the main window hosts, with the language texts (crm) and message helpers.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelviFen.Language;

namespace BelviFen.UI.Base
{
    public class ModuleBase : XtraUserControl
    {
        protected ResourcesManagement crm = Language.Language.GetLanguageRes();

        public ModuleBase()
        {
        }

        public string GetText(string key, string def = "")
        {
            return crm.GetString(key, def);
        }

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
            XtraMessageBoxHelper.Error(msg, this.FindForm());
        }

        public void SetCursor(Cursor cursor)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => SetCursor(cursor)));
                return;
            }
            this.Cursor = cursor;
        }

        /// <summary>Sets the module's texts from crm; each module overrides it.</summary>
        public virtual void LoadText()
        {
        }

        /// <summary>Called when the host takes the module out of its window.</summary>
        public virtual void LossParent()
        {
        }

        /// <summary>Reloads the texts of the configured language into crm.</summary>
        public virtual void ReLoadLanguage()
        {
            crm = Language.Language.ReGetLanguageRes();
        }
    }
}
