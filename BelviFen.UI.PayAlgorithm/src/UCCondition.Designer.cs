namespace BelviFen.UI.PayAlgorithm
{
    /// <summary>
    /// 逻辑表达式中的单个表达式 EXP1 AND EXP2 AND EXP3,EXP(x)就是个单独的单元
    /// </summary>
    partial class UCCondition
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comIsOrNot = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comAndOr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCalcLeft = new System.Windows.Forms.Button();
            this.txtExpressionLeft = new DevExpress.XtraEditors.TextEdit();
            this.comMidCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.flowLayPanMain = new System.Windows.Forms.FlowLayoutPanel();
            this.txtExpressionRight = new DevExpress.XtraEditors.TextEdit();
            this.btnCalcRight = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnDeleteThis = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.comIsOrNot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comAndOr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpressionLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comMidCondition.Properties)).BeginInit();
            this.flowLayPanMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpressionRight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comIsOrNot
            // 
            this.comIsOrNot.EditValue = "Is";
            this.comIsOrNot.Location = new System.Drawing.Point(57, 3);
            this.comIsOrNot.Name = "comIsOrNot";
            this.comIsOrNot.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.comIsOrNot.Properties.Appearance.Options.UseBackColor = true;
            this.comIsOrNot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comIsOrNot.Properties.Items.AddRange(new object[] {
            "Is",
            "Is Not"});
            this.comIsOrNot.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comIsOrNot.Size = new System.Drawing.Size(48, 20);
            this.comIsOrNot.TabIndex = 6;
            // 
            // comAndOr
            // 
            this.comAndOr.EditValue = "And";
            this.comAndOr.Location = new System.Drawing.Point(3, 3);
            this.comAndOr.Name = "comAndOr";
            this.comAndOr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.comAndOr.Properties.Appearance.Options.UseBackColor = true;
            this.comAndOr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comAndOr.Properties.Items.AddRange(new object[] {
            "And",
            "Or"});
            this.comAndOr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comAndOr.Size = new System.Drawing.Size(48, 20);
            this.comAndOr.TabIndex = 7;
            // 
            // btnCalcLeft
            // 
            this.btnCalcLeft.BackgroundImage = global::BelviFen.UI.PayAlgorithm.Properties.Resources.btnCalculateM;
            this.btnCalcLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCalcLeft.FlatAppearance.BorderSize = 0;
            this.btnCalcLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCalcLeft.Location = new System.Drawing.Point(237, 3);
            this.btnCalcLeft.Name = "btnCalcLeft";
            this.btnCalcLeft.Size = new System.Drawing.Size(23, 25);
            this.btnCalcLeft.TabIndex = 52;
            this.btnCalcLeft.UseVisualStyleBackColor = false;
            this.btnCalcLeft.Click += new System.EventHandler(this.btnCalcLeft_Click);
            // 
            // txtExpressionLeft
            // 
            this.txtExpressionLeft.Location = new System.Drawing.Point(111, 3);
            this.txtExpressionLeft.Name = "txtExpressionLeft";
            this.txtExpressionLeft.Properties.MaxLength = 150;
            this.txtExpressionLeft.Properties.ReadOnly = true;
            this.txtExpressionLeft.Size = new System.Drawing.Size(120, 20);
            this.txtExpressionLeft.TabIndex = 51;
            // 
            // comMidCondition
            // 
            this.comMidCondition.EditValue = "Equal";
            this.comMidCondition.Location = new System.Drawing.Point(266, 3);
            this.comMidCondition.Name = "comMidCondition";
            this.comMidCondition.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.comMidCondition.Properties.Appearance.Options.UseBackColor = true;
            this.comMidCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comMidCondition.Properties.Items.AddRange(new object[] {
            "Equal",
            "Not Equal",
            "Greater Then",
            "Greater Then Or Equal",
            "Less Then",
            "Less Then Or Equal"});
            this.comMidCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comMidCondition.Size = new System.Drawing.Size(96, 20);
            this.comMidCondition.TabIndex = 53;
            // 
            // flowLayPanMain
            // 
            this.flowLayPanMain.BackColor = System.Drawing.Color.Transparent;
            this.flowLayPanMain.Controls.Add(this.comAndOr);
            this.flowLayPanMain.Controls.Add(this.comIsOrNot);
            this.flowLayPanMain.Controls.Add(this.txtExpressionLeft);
            this.flowLayPanMain.Controls.Add(this.btnCalcLeft);
            this.flowLayPanMain.Controls.Add(this.comMidCondition);
            this.flowLayPanMain.Controls.Add(this.txtExpressionRight);
            this.flowLayPanMain.Controls.Add(this.btnCalcRight);
            this.flowLayPanMain.Controls.Add(this.btnAddNew);
            this.flowLayPanMain.Controls.Add(this.btnDeleteThis);
            this.flowLayPanMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayPanMain.Location = new System.Drawing.Point(0, 0);
            this.flowLayPanMain.Name = "flowLayPanMain";
            this.flowLayPanMain.Size = new System.Drawing.Size(586, 32);
            this.flowLayPanMain.TabIndex = 54;
            // 
            // txtExpressionRight
            // 
            this.txtExpressionRight.Location = new System.Drawing.Point(368, 3);
            this.txtExpressionRight.Name = "txtExpressionRight";
            this.txtExpressionRight.Properties.MaxLength = 150;
            this.txtExpressionRight.Properties.ReadOnly = true;
            this.txtExpressionRight.Size = new System.Drawing.Size(120, 20);
            this.txtExpressionRight.TabIndex = 54;
            // 
            // btnCalcRight
            // 
            this.btnCalcRight.BackgroundImage = global::BelviFen.UI.PayAlgorithm.Properties.Resources.btnCalculateM;
            this.btnCalcRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCalcRight.FlatAppearance.BorderSize = 0;
            this.btnCalcRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCalcRight.Location = new System.Drawing.Point(494, 3);
            this.btnCalcRight.Name = "btnCalcRight";
            this.btnCalcRight.Size = new System.Drawing.Size(23, 25);
            this.btnCalcRight.TabIndex = 55;
            this.btnCalcRight.UseVisualStyleBackColor = false;
            this.btnCalcRight.Click += new System.EventHandler(this.btnCalcRight_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImage = global::BelviFen.UI.PayAlgorithm.Properties.Resources.add;
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.FlatAppearance.BorderSize = 0;
            this.btnAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddNew.Location = new System.Drawing.Point(523, 3);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(23, 25);
            this.btnAddNew.TabIndex = 56;
            this.btnAddNew.UseVisualStyleBackColor = false;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // btnDeleteThis
            // 
            this.btnDeleteThis.BackgroundImage = global::BelviFen.UI.PayAlgorithm.Properties.Resources.delete;
            this.btnDeleteThis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDeleteThis.FlatAppearance.BorderSize = 0;
            this.btnDeleteThis.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteThis.Location = new System.Drawing.Point(552, 3);
            this.btnDeleteThis.Name = "btnDeleteThis";
            this.btnDeleteThis.Size = new System.Drawing.Size(23, 25);
            this.btnDeleteThis.TabIndex = 57;
            this.btnDeleteThis.UseVisualStyleBackColor = false;
            this.btnDeleteThis.Click += new System.EventHandler(this.btnDeleteThis_Click);
            // 
            // UCCondition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayPanMain);
            this.Name = "UCCondition";
            this.Size = new System.Drawing.Size(586, 32);
            this.Load += new System.EventHandler(this.UCCondition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comIsOrNot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comAndOr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpressionLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comMidCondition.Properties)).EndInit();
            this.flowLayPanMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtExpressionRight.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.ComboBoxEdit comIsOrNot;
        private DevExpress.XtraEditors.ComboBoxEdit comAndOr;
        private System.Windows.Forms.Button btnCalcLeft;
        private DevExpress.XtraEditors.TextEdit txtExpressionLeft;
        private DevExpress.XtraEditors.ComboBoxEdit comMidCondition;
        private System.Windows.Forms.FlowLayoutPanel flowLayPanMain;
        private DevExpress.XtraEditors.TextEdit txtExpressionRight;
        private System.Windows.Forms.Button btnCalcRight;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnDeleteThis;
    }
}
