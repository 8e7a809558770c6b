// The pay details page of the employee editor (missing from the first commit, written from
// EmployeeModule's calls): LoadData shows an employee's pay details (pay_PayDetail), SaveData
// stores what is typed for the employee last shown.
using System;
using System.Linq;
using BelviFen.BLL.Payroll;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.UI.Base;

namespace BelviFen.UI.Payroll
{
    public partial class PayDetailModule : ModuleBase
    {
        /// <summary>
        /// LoadData looks up an employee's first stored pay detail and copies it into the editors,
        /// or blanks them when there is none. SaveData writes the editors back for that same
        /// employee instance. The two methods share payDetail and loadedEmployee, so LoadData must
        /// run for an employee before SaveData stores anything for it. SaveData creates a record
        /// when LoadData found none and updates the fetched one otherwise.
        /// </summary>
        private PayDetailBLL payDetailBLL = new PayDetailBLL();
        private PayDetail payDetail;
        /// <summary>The employee whose details are shown; SaveData stores only for it.</summary>
        private Employee loadedEmployee;

        public PayDetailModule()
        {
            InitializeComponent();
            LoadText();
        }

        public override void LoadText()
        {
            foreach (System.Windows.Forms.Control c in Controls)
            {
                if (c is DevExpress.XtraEditors.LabelControl)
                {
                    c.Text = crm.GetString(c.Name + ".Text", c.Text);
                }
            }
            // The items are cleared first so that calling LoadText again does not add the three
            // payment types twice.
            cmbPaymentType.Properties.Items.Clear();
            cmbPaymentType.Properties.Items.AddRange(new object[] { crm.GetString("PaymentCash", "Cash"), crm.GetString("PaymentBank", "Bank"), crm.GetString("PaymentAgent", "Agent") });
        }

        public void LoadData(Employee emp)
        {
            loadedEmployee = emp;
            // An id of 0 skips the query, and only the first returned detail is used.
            payDetail = emp == null || emp.id == 0 ? null : payDetailBLL.GetPayDetailByEmp(emp.id).FirstOrDefault();
            // payment_type is used as the combo index directly: 0 Cash, 1 Bank, 2 Agent, as added
            // in LoadText.
            cmbPaymentType.SelectedIndex = payDetail == null ? 0 : payDetail.payment_type;
            txtBankName.Text = payDetail == null ? string.Empty : payDetail.bank_name;
            txtBankAccount.Text = payDetail == null ? string.Empty : payDetail.bank_accounts;
            txtNationalID.Text = payDetail == null ? string.Empty : payDetail.national_ids;
            txtAgentID.Text = payDetail == null ? string.Empty : payDetail.agent_ids;
            txtAgentAccount.Text = payDetail == null ? string.Empty : payDetail.agent_accounts;
        }

        public void SaveData(Employee emp)
        {
            // Details that were never shown for this employee are left as stored.
            if (emp == null || emp.id == 0 || !ReferenceEquals(emp, loadedEmployee))
            {
                return;
            }
            // After a first create, payDetail is no longer null, so a later save without reloading
            // takes the update branch.
            bool isNew = payDetail == null;
            if (isNew)
            {
                payDetail = new PayDetail();
            }
            payDetail.employee = emp;
            // With nothing selected, SelectedIndex is -1, and Math.Max stores 0 instead.
            payDetail.payment_type = (short)Math.Max(0, cmbPaymentType.SelectedIndex);
            payDetail.bank_name = txtBankName.Text.Trim();
            payDetail.bank_accounts = txtBankAccount.Text.Trim();
            payDetail.national_ids = txtNationalID.Text.Trim();
            payDetail.agent_ids = txtAgentID.Text.Trim();
            payDetail.agent_accounts = txtAgentAccount.Text.Trim();
            if (isNew)
            {
                payDetailBLL.CreatePayDetail(payDetail);
            }
            else
            {
                payDetailBLL.UpdatePayDetail(payDetail);
            }
        }
    }
}
