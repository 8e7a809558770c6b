// The dialog that enters one password or card template of an employee in Android mode (missing
// from the first commit, written from EmployeeModule's calls): the caller passes the template
// group (TemplateType.Password or .Card), the employee's other value of that group, which may not
// be repeated, and the employee; GetInputStr gives what was entered.
using System;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.UI.Base;
using DevExpress.XtraEditors;

namespace BelviFen.UI.HR
{
    /// <summary>
    /// Entry dialog for one password or card value of an employee. The caller reads GetInputStr
    /// only after DialogResult.OK.
    /// </summary>
    public class ModifyVerification : FrmBase
    {
        private int group;
        private string otherInput;
        private Employee employee;

        public ModifyVerification(int group, string otherInput, Employee employee)
        {
            this.group = group;
            // An empty input is rejected first, so an empty other value never triggers the repeat
            // check.
            this.otherInput = otherInput ?? string.Empty;
            this.employee = employee;
            InitializeComponent();
            bool isPwd = group == (int)TemplateType.Password;
            FormCaption = isPwd ? crm.GetString("ModifyPassword", "Password") : crm.GetString("ModifyCard", "Card Number");
            lblInput.Text = isPwd ? crm.GetString("lblEmpPwd.Text", "Password") : crm.GetString("lblEmpCardNo.Text", "Card Number");
            lblConfirm.Text = crm.GetString("ConfirmPassword", "Confirm");
            btnOK.Text = crm.GetString("OK", "OK");
            btnCancel.Text = crm.GetString("Cancel", "Cancel");
            // The confirm box is shown only for passwords. For cards the match check is skipped,
            // so its hidden text has no effect.
            lblConfirm.Visible = txtConfirm.Visible = isPwd;
        }

        /// <summary>
        /// Trimmed, so leading or trailing spaces never reach the checks or the caller.
        /// </summary>
        public string GetInputStr()
        {
            return txtInput.Text.Trim();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string input = GetInputStr();
            string error = null;
            if (input == string.Empty)
            {
                error = crm.GetString("ShouldInput", "Please enter a value");
            }
            else if (!RegexMatch.IsCardnumber(input) || RegexMatch.IsAllZero(input))
            {
                error = crm.GetString("InvalidValue", "Invalid value");
            }
            else if (group == (int)TemplateType.Password && input != txtConfirm.Text.Trim())
            {
                error = crm.GetString("PasswordNotMatch", "The passwords differ");
            }
            else if (input == otherInput)
            {
                error = crm.GetString("CodeRepeat", "The value is already used");
            }
            else if (group == (int)TemplateType.Card && new TemplateBLL().IsCardNoExist(input, employee == null ? 0 : employee.id))
            {
                error = crm.GetString("CardNoExist", "The card number is already used");
            }
            // The checks run in order and only the first failing one is shown.
            if (error != null)
            {
                XtraMessageBoxHelper.Error(error, this);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        #region Designer
        private LabelControl lblInput;
        private TextEdit txtInput;
        private LabelControl lblConfirm;
        private TextEdit txtConfirm;
        private BelviFen.LorriNo.SimpleButton btnOK;
        private BelviFen.LorriNo.SimpleButton btnCancel;

        private void InitializeComponent()
        {
            this.lblInput = new LabelControl();
            this.txtInput = new TextEdit();
            this.lblConfirm = new LabelControl();
            this.txtConfirm = new TextEdit();
            this.btnOK = new BelviFen.LorriNo.SimpleButton();
            this.btnCancel = new BelviFen.LorriNo.SimpleButton();
            this.SuspendLayout();
            this.lblInput.Location = new System.Drawing.Point(20, 23);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(100, 14);
            this.txtInput.Location = new System.Drawing.Point(130, 20);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(160, 20);
            this.lblConfirm.Location = new System.Drawing.Point(20, 53);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(100, 14);
            this.txtConfirm.Location = new System.Drawing.Point(130, 50);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.Size = new System.Drawing.Size(160, 20);
            this.btnOK.Location = new System.Drawing.Point(130, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 130);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyVerification";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
