// The batch update dialog of the employee editor (missing from the first commit, written from its
// caller): the department, position and active state ticked here are given to every employee in
// UpdateEmployees, which are saved together.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.UI.Base;
using DevExpress.XtraEditors;

namespace BelviFen.UI.HR
{
    /// <summary>
    /// Applies the ticked department, position and active state to every Employee in
    /// UpdateEmployees and saves them in one batch. DialogResult becomes OK only after that save
    /// succeeds.
    /// </summary>
    public class FrmBatchUpdateEmpInfo : FrmBase
    {
        /// <summary>The employees to update (Employee objects).</summary>
        public List<object> UpdateEmployees { get; set; }

        public FrmBatchUpdateEmpInfo()
        {
            InitializeComponent();
            cmbDepartment.Properties.Items.AddRange(new DepartmentBLL().GetAllDepartment().ToArray());
            cmbPosition.Properties.Items.AddRange(new PositionBLL().GetAllPosition().ToArray());
            FormCaption = crm.GetString("BatchUpdate", "Batch Update");
            chkDepartment.Properties.Caption = crm.GetString("lblEmpDepartment.Text", "Department");
            chkPosition.Properties.Caption = crm.GetString("lblPosition.Text", "Position");
            chkActive.Properties.Caption = crm.GetString("ckbEmpActived.Text", "Active");
            btnOK.Text = crm.GetString("OK", "OK");
            btnCancel.Text = crm.GetString("Cancel", "Cancel");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A ticked field needs a chosen item, otherwise SelectedItem is null and every
            // employee would get a null department or position.
            if ((chkDepartment.Checked && cmbDepartment.SelectedIndex < 0) || (chkPosition.Checked && cmbPosition.SelectedIndex < 0))
            {
                XtraMessageBoxHelper.Error(crm.GetString("ShouldInput", "Please enter a value"), this);
                return;
            }
            EmployeeBLL empBLL = new EmployeeBLL();
            List<object> list = new List<object>();
            // A null list counts as empty. Items that are not Employee, and employees no longer
            // found by id, are skipped.
            foreach (object o in UpdateEmployees ?? new List<object>())
            {
                // The employees are read again so that only the ticked fields change.
                Employee emp = o is Employee ? empBLL.GetEmployeeByID(((Employee)o).id) : null;
                if (emp == null)
                {
                    continue;
                }
                if (chkDepartment.Checked)
                {
                    emp.department = (Department)cmbDepartment.SelectedItem;
                }
                if (chkPosition.Checked)
                {
                    emp.position = (Position)cmbPosition.SelectedItem;
                }
                if (chkActive.Checked)
                {
                    // ckbActived only chooses the value. The state is written only when chkActive
                    // is ticked, otherwise the re-read value stays.
                    emp.emp_active = ckbActived.Checked ? (int)EmployeeState.Actived : (int)EmployeeState.Disactived;
                }
                list.Add(emp);
            }
            // An empty list counts as a failure, so the dialog stays open when nothing was saved.
            if (list.Count == 0 || !empBLL.BatchUpdateEmployee(list, true))
            {
                XtraMessageBoxHelper.Error(crm.GetString("UpdateFailed", "Updating failed"), this);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        #region Designer
        private CheckEdit chkDepartment;
        private ComboBoxEdit cmbDepartment;
        private CheckEdit chkPosition;
        private ComboBoxEdit cmbPosition;
        private CheckEdit chkActive;
        private CheckEdit ckbActived;
        private BelviFen.LorriNo.SimpleButton btnOK;
        private BelviFen.LorriNo.SimpleButton btnCancel;

        private void InitializeComponent()
        {
            this.chkDepartment = new CheckEdit();
            this.cmbDepartment = new ComboBoxEdit();
            this.chkPosition = new CheckEdit();
            this.cmbPosition = new ComboBoxEdit();
            this.chkActive = new CheckEdit();
            this.ckbActived = new CheckEdit();
            this.btnOK = new BelviFen.LorriNo.SimpleButton();
            this.btnCancel = new BelviFen.LorriNo.SimpleButton();
            this.SuspendLayout();
            this.chkDepartment.Location = new System.Drawing.Point(20, 20);
            this.chkDepartment.Name = "chkDepartment";
            this.chkDepartment.Size = new System.Drawing.Size(110, 19);
            this.cmbDepartment.Location = new System.Drawing.Point(140, 20);
            this.cmbDepartment.Name = "cmbDepartment";
            this.cmbDepartment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDepartment.Size = new System.Drawing.Size(180, 20);
            this.chkPosition.Location = new System.Drawing.Point(20, 50);
            this.chkPosition.Name = "chkPosition";
            this.chkPosition.Size = new System.Drawing.Size(110, 19);
            this.cmbPosition.Location = new System.Drawing.Point(140, 50);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPosition.Size = new System.Drawing.Size(180, 20);
            this.chkActive.Location = new System.Drawing.Point(20, 80);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(110, 19);
            this.ckbActived.Location = new System.Drawing.Point(140, 80);
            this.ckbActived.Name = "ckbActived";
            this.ckbActived.Properties.Caption = "";
            this.ckbActived.Size = new System.Drawing.Size(30, 19);
            this.btnOK.Location = new System.Drawing.Point(160, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 160);
            this.Controls.Add(this.chkDepartment);
            this.Controls.Add(this.cmbDepartment);
            this.Controls.Add(this.chkPosition);
            this.Controls.Add(this.cmbPosition);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.ckbActived);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchUpdateEmpInfo";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
