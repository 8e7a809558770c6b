namespace BelviFen.UI.Payroll
{
    partial class PayDetailModule
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblPaymentType = new DevExpress.XtraEditors.LabelControl();
            this.cmbPaymentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBankName = new DevExpress.XtraEditors.LabelControl();
            this.txtBankName = new DevExpress.XtraEditors.TextEdit();
            this.lblBankAccount = new DevExpress.XtraEditors.LabelControl();
            this.txtBankAccount = new DevExpress.XtraEditors.TextEdit();
            this.lblNationalID = new DevExpress.XtraEditors.LabelControl();
            this.txtNationalID = new DevExpress.XtraEditors.TextEdit();
            this.lblAgentID = new DevExpress.XtraEditors.LabelControl();
            this.txtAgentID = new DevExpress.XtraEditors.TextEdit();
            this.lblAgentAccount = new DevExpress.XtraEditors.LabelControl();
            this.txtAgentAccount = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNationalID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentAccount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPaymentType
            // 
            this.lblPaymentType.Location = new System.Drawing.Point(20, 23);
            this.lblPaymentType.Name = "lblPaymentType";
            this.lblPaymentType.Size = new System.Drawing.Size(110, 14);
            this.lblPaymentType.Text = "Payment Type";
            // 
            // cmbPaymentType
            // 
            this.cmbPaymentType.Location = new System.Drawing.Point(140, 20);
            this.cmbPaymentType.Name = "cmbPaymentType";
            this.cmbPaymentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPaymentType.Size = new System.Drawing.Size(200, 20);
            // 
            // lblBankName
            // 
            this.lblBankName.Location = new System.Drawing.Point(20, 53);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(110, 14);
            this.lblBankName.Text = "Bank Name";
            // 
            // txtBankName
            // 
            this.txtBankName.Location = new System.Drawing.Point(140, 50);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblBankAccount
            // 
            this.lblBankAccount.Location = new System.Drawing.Point(20, 83);
            this.lblBankAccount.Name = "lblBankAccount";
            this.lblBankAccount.Size = new System.Drawing.Size(110, 14);
            this.lblBankAccount.Text = "Bank Account";
            // 
            // txtBankAccount
            // 
            this.txtBankAccount.Location = new System.Drawing.Point(140, 80);
            this.txtBankAccount.Name = "txtBankAccount";
            this.txtBankAccount.Size = new System.Drawing.Size(200, 20);
            // 
            // lblNationalID
            // 
            this.lblNationalID.Location = new System.Drawing.Point(20, 113);
            this.lblNationalID.Name = "lblNationalID";
            this.lblNationalID.Size = new System.Drawing.Size(110, 14);
            this.lblNationalID.Text = "National ID";
            // 
            // txtNationalID
            // 
            this.txtNationalID.Location = new System.Drawing.Point(140, 110);
            this.txtNationalID.Name = "txtNationalID";
            this.txtNationalID.Size = new System.Drawing.Size(200, 20);
            // 
            // lblAgentID
            // 
            this.lblAgentID.Location = new System.Drawing.Point(20, 143);
            this.lblAgentID.Name = "lblAgentID";
            this.lblAgentID.Size = new System.Drawing.Size(110, 14);
            this.lblAgentID.Text = "Agent ID";
            // 
            // txtAgentID
            // 
            this.txtAgentID.Location = new System.Drawing.Point(140, 140);
            this.txtAgentID.Name = "txtAgentID";
            this.txtAgentID.Size = new System.Drawing.Size(200, 20);
            // 
            // lblAgentAccount
            // 
            this.lblAgentAccount.Location = new System.Drawing.Point(20, 173);
            this.lblAgentAccount.Name = "lblAgentAccount";
            this.lblAgentAccount.Size = new System.Drawing.Size(110, 14);
            this.lblAgentAccount.Text = "Agent Account";
            // 
            // txtAgentAccount
            // 
            this.txtAgentAccount.Location = new System.Drawing.Point(140, 170);
            this.txtAgentAccount.Name = "txtAgentAccount";
            this.txtAgentAccount.Size = new System.Drawing.Size(200, 20);
            // 
            // PayDetailModule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblPaymentType);
            this.Controls.Add(this.cmbPaymentType);
            this.Controls.Add(this.lblBankName);
            this.Controls.Add(this.txtBankName);
            this.Controls.Add(this.lblBankAccount);
            this.Controls.Add(this.txtBankAccount);
            this.Controls.Add(this.lblNationalID);
            this.Controls.Add(this.txtNationalID);
            this.Controls.Add(this.lblAgentID);
            this.Controls.Add(this.txtAgentID);
            this.Controls.Add(this.lblAgentAccount);
            this.Controls.Add(this.txtAgentAccount);
            this.Name = "PayDetailModule";
            this.Size = new System.Drawing.Size(400, 220);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNationalID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentAccount.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPaymentType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPaymentType;
        private DevExpress.XtraEditors.LabelControl lblBankName;
        private DevExpress.XtraEditors.TextEdit txtBankName;
        private DevExpress.XtraEditors.LabelControl lblBankAccount;
        private DevExpress.XtraEditors.TextEdit txtBankAccount;
        private DevExpress.XtraEditors.LabelControl lblNationalID;
        private DevExpress.XtraEditors.TextEdit txtNationalID;
        private DevExpress.XtraEditors.LabelControl lblAgentID;
        private DevExpress.XtraEditors.TextEdit txtAgentID;
        private DevExpress.XtraEditors.LabelControl lblAgentAccount;
        private DevExpress.XtraEditors.TextEdit txtAgentAccount;
    }
}
