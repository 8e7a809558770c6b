namespace BelviFen.UI.Payroll
{
    partial class FormulaModule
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labCStar1 = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.rgPaymentType = new DevExpress.XtraEditors.RadioGroup();
            this.lblPaymentType = new DevExpress.XtraEditors.LabelControl();
            this.txtFormula = new DevExpress.XtraEditors.TextEdit();
            this.labCStar = new DevExpress.XtraEditors.LabelControl();
            this.rgEnable = new DevExpress.XtraEditors.RadioGroup();
            this.lblEnable = new DevExpress.XtraEditors.LabelControl();
            this.mEdit_Remarks = new DevExpress.XtraEditors.MemoEdit();
            this.lblRemarks = new DevExpress.XtraEditors.LabelControl();
            this.btnCalc = new System.Windows.Forms.Button();
            this.labExpression = new DevExpress.XtraEditors.LabelControl();
            this.txtFormulaCode = new DevExpress.XtraEditors.TextEdit();
            this.labFomulaCode = new DevExpress.XtraEditors.LabelControl();
            this.chkListSalaryMode = new System.Windows.Forms.CheckedListBox();
            this.labSalaryMode = new DevExpress.XtraEditors.LabelControl();
            this.radTaxMode = new DevExpress.XtraEditors.RadioGroup();
            this.labTaxMode = new DevExpress.XtraEditors.LabelControl();
            this.radEarnFrom = new DevExpress.XtraEditors.RadioGroup();
            this.labEarnFrom = new DevExpress.XtraEditors.LabelControl();
            this.txtThirdRemark = new DevExpress.XtraEditors.TextEdit();
            this.labThirdRemark = new DevExpress.XtraEditors.LabelControl();
            this.radDeductFrom = new DevExpress.XtraEditors.RadioGroup();
            this.labDeductFrom = new DevExpress.XtraEditors.LabelControl();
            this.chkBoxValidWhen = new System.Windows.Forms.CheckBox();
            this.panDeduct = new System.Windows.Forms.Panel();
            this.panEarn = new System.Windows.Forms.Panel();
            this.ucConditions = new BelviFen.UI.PayAlgorithm.UCConditions();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgPaymentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgEnable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEdit_Remarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormulaCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTaxMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radEarnFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDeductFrom.Properties)).BeginInit();
            this.panDeduct.SuspendLayout();
            this.panEarn.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(28, 46);
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 30;
            this.txtName.Size = new System.Drawing.Size(253, 20);
            this.txtName.TabIndex = 19;
            // 
            // labCStar1
            // 
            this.labCStar1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labCStar1.Location = new System.Drawing.Point(287, 324);
            this.labCStar1.Name = "labCStar1";
            this.labCStar1.Size = new System.Drawing.Size(7, 14);
            this.labCStar1.TabIndex = 23;
            this.labCStar1.Text = "*";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(28, 26);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 14);
            this.lblName.TabIndex = 22;
            this.lblName.Text = "lblName";
            // 
            // rgPaymentType
            // 
            this.rgPaymentType.Location = new System.Drawing.Point(370, 142);
            this.rgPaymentType.Name = "rgPaymentType";
            this.rgPaymentType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Earning"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Deduction")});
            this.rgPaymentType.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.rgPaymentType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rgPaymentType.Size = new System.Drawing.Size(248, 24);
            this.rgPaymentType.TabIndex = 16;
            this.rgPaymentType.SelectedIndexChanged += new System.EventHandler(this.rgPaymentType_SelectedIndexChanged);
            // 
            // lblPaymentType
            // 
            this.lblPaymentType.Location = new System.Drawing.Point(370, 122);
            this.lblPaymentType.Name = "lblPaymentType";
            this.lblPaymentType.Size = new System.Drawing.Size(87, 14);
            this.lblPaymentType.TabIndex = 21;
            this.lblPaymentType.Text = "lblPaymentType";
            // 
            // txtFormula
            // 
            this.txtFormula.Location = new System.Drawing.Point(28, 321);
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.Properties.MaxLength = 150;
            this.txtFormula.Size = new System.Drawing.Size(253, 20);
            this.txtFormula.TabIndex = 17;
            // 
            // labCStar
            // 
            this.labCStar.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labCStar.Location = new System.Drawing.Point(287, 49);
            this.labCStar.Name = "labCStar";
            this.labCStar.Size = new System.Drawing.Size(7, 14);
            this.labCStar.TabIndex = 20;
            this.labCStar.Text = "*";
            // 
            // rgEnable
            // 
            this.rgEnable.Location = new System.Drawing.Point(28, 92);
            this.rgEnable.Name = "rgEnable";
            this.rgEnable.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "No")});
            this.rgEnable.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.rgEnable.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rgEnable.Size = new System.Drawing.Size(253, 24);
            this.rgEnable.TabIndex = 26;
            // 
            // lblEnable
            // 
            this.lblEnable.Location = new System.Drawing.Point(28, 72);
            this.lblEnable.Name = "lblEnable";
            this.lblEnable.Size = new System.Drawing.Size(36, 14);
            this.lblEnable.TabIndex = 27;
            this.lblEnable.Text = "Enable";
            // 
            // mEdit_Remarks
            // 
            this.mEdit_Remarks.Location = new System.Drawing.Point(370, 261);
            this.mEdit_Remarks.Name = "mEdit_Remarks";
            this.mEdit_Remarks.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.mEdit_Remarks.Properties.Appearance.Options.UseBackColor = true;
            this.mEdit_Remarks.Properties.MaxLength = 150;
            this.mEdit_Remarks.Size = new System.Drawing.Size(286, 80);
            this.mEdit_Remarks.TabIndex = 41;
            this.mEdit_Remarks.UseOptimizedRendering = true;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(370, 236);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(56, 14);
            this.lblRemarks.TabIndex = 40;
            this.lblRemarks.Text = "lblRemarks";
            // 
            // btnCalc
            // 
            this.btnCalc.BackgroundImage = global::BelviFen.UI.Payroll.Properties.Resources.btnCalculateM;
            this.btnCalc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCalc.FlatAppearance.BorderSize = 0;
            this.btnCalc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCalc.Location = new System.Drawing.Point(300, 316);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(23, 25);
            this.btnCalc.TabIndex = 50;
            this.btnCalc.UseVisualStyleBackColor = false;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // labExpression
            // 
            this.labExpression.Location = new System.Drawing.Point(28, 301);
            this.labExpression.Name = "labExpression";
            this.labExpression.Size = new System.Drawing.Size(57, 14);
            this.labExpression.TabIndex = 51;
            this.labExpression.Text = "Expression";
            // 
            // txtFormulaCode
            // 
            this.txtFormulaCode.Location = new System.Drawing.Point(370, 46);
            this.txtFormulaCode.Name = "txtFormulaCode";
            this.txtFormulaCode.Properties.MaxLength = 30;
            this.txtFormulaCode.Properties.ReadOnly = true;
            this.txtFormulaCode.Size = new System.Drawing.Size(286, 20);
            this.txtFormulaCode.TabIndex = 52;
            this.txtFormulaCode.Visible = false;
            // 
            // labFomulaCode
            // 
            this.labFomulaCode.Location = new System.Drawing.Point(370, 26);
            this.labFomulaCode.Name = "labFomulaCode";
            this.labFomulaCode.Size = new System.Drawing.Size(28, 14);
            this.labFomulaCode.TabIndex = 53;
            this.labFomulaCode.Text = "Code";
            this.labFomulaCode.Visible = false;
            // 
            // chkListSalaryMode
            // 
            this.chkListSalaryMode.FormattingEnabled = true;
            this.chkListSalaryMode.Items.AddRange(new object[] {
            "Week",
            "BiWeek",
            "SemiMonth",
            "Month"});
            this.chkListSalaryMode.Location = new System.Drawing.Point(28, 142);
            this.chkListSalaryMode.Name = "chkListSalaryMode";
            this.chkListSalaryMode.Size = new System.Drawing.Size(286, 157);
            this.chkListSalaryMode.TabIndex = 54;
            // 
            // labSalaryMode
            // 
            this.labSalaryMode.Location = new System.Drawing.Point(28, 122);
            this.labSalaryMode.Name = "labSalaryMode";
            this.labSalaryMode.Size = new System.Drawing.Size(61, 14);
            this.labSalaryMode.TabIndex = 55;
            this.labSalaryMode.Text = "SalaryMode";
            // 
            // radTaxMode
            // 
            this.radTaxMode.Location = new System.Drawing.Point(370, 92);
            this.radTaxMode.Name = "radTaxMode";
            this.radTaxMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Before Tax"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Tax"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "After Tax")});
            this.radTaxMode.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.radTaxMode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.radTaxMode.Size = new System.Drawing.Size(286, 24);
            this.radTaxMode.TabIndex = 56;
            this.radTaxMode.SelectedIndexChanged += new System.EventHandler(this.radTaxMode_SelectedIndexChanged);
            // 
            // labTaxMode
            // 
            this.labTaxMode.Location = new System.Drawing.Point(370, 72);
            this.labTaxMode.Name = "labTaxMode";
            this.labTaxMode.Size = new System.Drawing.Size(54, 14);
            this.labTaxMode.TabIndex = 57;
            this.labTaxMode.Text = "Tax Mode";
            // 
            // radEarnFrom
            // 
            this.radEarnFrom.Location = new System.Drawing.Point(12, 25);
            this.radEarnFrom.Name = "radEarnFrom";
            this.radEarnFrom.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Company"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Third")});
            this.radEarnFrom.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.radEarnFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.radEarnFrom.Size = new System.Drawing.Size(248, 24);
            this.radEarnFrom.TabIndex = 58;
            this.radEarnFrom.SelectedIndexChanged += new System.EventHandler(this.radEarnFrom_SelectedIndexChanged);
            // 
            // labEarnFrom
            // 
            this.labEarnFrom.Location = new System.Drawing.Point(12, 5);
            this.labEarnFrom.Name = "labEarnFrom";
            this.labEarnFrom.Size = new System.Drawing.Size(55, 14);
            this.labEarnFrom.TabIndex = 59;
            this.labEarnFrom.Text = "Earn From";
            // 
            // txtThirdRemark
            // 
            this.txtThirdRemark.Location = new System.Drawing.Point(272, 25);
            this.txtThirdRemark.Name = "txtThirdRemark";
            this.txtThirdRemark.Properties.MaxLength = 30;
            this.txtThirdRemark.Size = new System.Drawing.Size(143, 20);
            this.txtThirdRemark.TabIndex = 60;
            this.txtThirdRemark.Visible = false;
            // 
            // labThirdRemark
            // 
            this.labThirdRemark.Location = new System.Drawing.Point(272, 5);
            this.labThirdRemark.Name = "labThirdRemark";
            this.labThirdRemark.Size = new System.Drawing.Size(63, 14);
            this.labThirdRemark.TabIndex = 61;
            this.labThirdRemark.Text = "Third Name";
            this.labThirdRemark.Visible = false;
            // 
            // radDeductFrom
            // 
            this.radDeductFrom.Location = new System.Drawing.Point(12, 25);
            this.radDeductFrom.Name = "radDeductFrom";
            this.radDeductFrom.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Company"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Employee")});
            this.radDeductFrom.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.radDeductFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.radDeductFrom.Size = new System.Drawing.Size(248, 24);
            this.radDeductFrom.TabIndex = 62;
            // 
            // labDeductFrom
            // 
            this.labDeductFrom.Location = new System.Drawing.Point(12, 5);
            this.labDeductFrom.Name = "labDeductFrom";
            this.labDeductFrom.Size = new System.Drawing.Size(71, 14);
            this.labDeductFrom.TabIndex = 63;
            this.labDeductFrom.Text = "Deduct From";
            // 
            // chkBoxValidWhen
            // 
            this.chkBoxValidWhen.AutoSize = true;
            this.chkBoxValidWhen.Location = new System.Drawing.Point(28, 356);
            this.chkBoxValidWhen.Name = "chkBoxValidWhen";
            this.chkBoxValidWhen.Size = new System.Drawing.Size(88, 18);
            this.chkBoxValidWhen.TabIndex = 64;
            this.chkBoxValidWhen.Text = "Valid When";
            this.chkBoxValidWhen.UseVisualStyleBackColor = true;
            this.chkBoxValidWhen.CheckedChanged += new System.EventHandler(this.chkBoxValidWhen_CheckedChanged);
            // 
            // panDeduct
            // 
            this.panDeduct.BackColor = System.Drawing.Color.Transparent;
            this.panDeduct.Controls.Add(this.radDeductFrom);
            this.panDeduct.Controls.Add(this.labDeductFrom);
            this.panDeduct.Location = new System.Drawing.Point(358, 172);
            this.panDeduct.Name = "panDeduct";
            this.panDeduct.Size = new System.Drawing.Size(421, 58);
            this.panDeduct.TabIndex = 65;
            // 
            // panEarn
            // 
            this.panEarn.BackColor = System.Drawing.Color.Transparent;
            this.panEarn.Controls.Add(this.labEarnFrom);
            this.panEarn.Controls.Add(this.radEarnFrom);
            this.panEarn.Controls.Add(this.labThirdRemark);
            this.panEarn.Controls.Add(this.txtThirdRemark);
            this.panEarn.Location = new System.Drawing.Point(358, 172);
            this.panEarn.Name = "panEarn";
            this.panEarn.Size = new System.Drawing.Size(421, 58);
            this.panEarn.TabIndex = 66;
            // 
            // ucConditions
            // 
            this.ucConditions.AutoScroll = true;
            this.ucConditions.BackColor = System.Drawing.Color.Transparent;
            this.ucConditions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucConditions.Enabled = false;
            this.ucConditions.Location = new System.Drawing.Point(28, 380);
            this.ucConditions.Name = "ucConditions";
            this.ucConditions.Size = new System.Drawing.Size(628, 128);
            this.ucConditions.TabIndex = 67;
            this.ucConditions.OnEnrollExpression += new System.EventHandler(this.ucConditions_OnEnrollExpression);
            // 
            // FormulaModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ucConditions);
            this.Controls.Add(this.chkBoxValidWhen);
            this.Controls.Add(this.radTaxMode);
            this.Controls.Add(this.labTaxMode);
            this.Controls.Add(this.labSalaryMode);
            this.Controls.Add(this.chkListSalaryMode);
            this.Controls.Add(this.txtFormulaCode);
            this.Controls.Add(this.labFomulaCode);
            this.Controls.Add(this.labExpression);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.mEdit_Remarks);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.rgEnable);
            this.Controls.Add(this.lblEnable);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labCStar1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.rgPaymentType);
            this.Controls.Add(this.lblPaymentType);
            this.Controls.Add(this.txtFormula);
            this.Controls.Add(this.labCStar);
            this.Controls.Add(this.panEarn);
            this.Controls.Add(this.panDeduct);
            this.DoubleBuffered = true;
            this.Name = "FormulaModule";
            this.Size = new System.Drawing.Size(800, 550);
            this.Load += new System.EventHandler(this.FormulaModule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgPaymentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormula.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgEnable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEdit_Remarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormulaCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTaxMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radEarnFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDeductFrom.Properties)).EndInit();
            this.panDeduct.ResumeLayout(false);
            this.panDeduct.PerformLayout();
            this.panEarn.ResumeLayout(false);
            this.panEarn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.RadioGroup rgEnable;
        private DevExpress.XtraEditors.LabelControl lblEnable;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labCStar1;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.RadioGroup rgPaymentType;
        private DevExpress.XtraEditors.LabelControl lblPaymentType;
        private DevExpress.XtraEditors.TextEdit txtFormula;
        private DevExpress.XtraEditors.LabelControl labCStar;
        private DevExpress.XtraEditors.MemoEdit mEdit_Remarks;
        private DevExpress.XtraEditors.LabelControl lblRemarks;
        private System.Windows.Forms.Button btnCalc;
        private DevExpress.XtraEditors.LabelControl labExpression;
        private DevExpress.XtraEditors.TextEdit txtFormulaCode;
        private DevExpress.XtraEditors.LabelControl labFomulaCode;
        private DevExpress.XtraEditors.LabelControl labSalaryMode;
        private System.Windows.Forms.CheckedListBox chkListSalaryMode;
        private DevExpress.XtraEditors.RadioGroup radTaxMode;
        private DevExpress.XtraEditors.LabelControl labTaxMode;
        private DevExpress.XtraEditors.TextEdit txtThirdRemark;
        private DevExpress.XtraEditors.LabelControl labThirdRemark;
        private DevExpress.XtraEditors.RadioGroup radEarnFrom;
        private DevExpress.XtraEditors.LabelControl labEarnFrom;
        private DevExpress.XtraEditors.RadioGroup radDeductFrom;
        private DevExpress.XtraEditors.LabelControl labDeductFrom;
        private System.Windows.Forms.CheckBox chkBoxValidWhen;
        private System.Windows.Forms.Panel panEarn;
        private System.Windows.Forms.Panel panDeduct;
        private BelviFen.UI.PayAlgorithm.UCConditions ucConditions;
    }
}
