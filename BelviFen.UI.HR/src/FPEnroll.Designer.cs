namespace BelviFen.UI.HR
{
    partial class FPEnroll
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPEnroll));
            this.grpEquipment = new DevExpress.XtraEditors.GroupControl();
            this.rdgEquipmentType = new DevExpress.XtraEditors.RadioGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnConnect1 = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblMachines = new DevExpress.XtraEditors.LabelControl();
            this.cmbMachines = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpEnrollFinger = new System.Windows.Forms.GroupBox();
            this.comFingerVer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.picEdtFinger9 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger8 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger7 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger6 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger5 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtRigth = new DevExpress.XtraEditors.PictureEdit();
            this.picEdtFinger4 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger3 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger2 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger1 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger0 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtLeft = new DevExpress.XtraEditors.PictureEdit();
            this.EmployeeModelCancelEnroll = new BelviFen.LorriNo.SimpleButton();
            this.lblFPMessage = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpEquipment)).BeginInit();
            this.grpEquipment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgEquipmentType.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMachines.Properties)).BeginInit();
            this.grpEnrollFinger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comFingerVer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtRigth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpEquipment
            // 
            this.grpEquipment.Controls.Add(this.rdgEquipmentType);
            this.grpEquipment.Controls.Add(this.panel1);
            this.grpEquipment.Location = new System.Drawing.Point(15, 4);
            this.grpEquipment.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpEquipment.LookAndFeel.UseWindowsXPTheme = true;
            this.grpEquipment.Name = "grpEquipment";
            this.grpEquipment.Size = new System.Drawing.Size(568, 104);
            this.grpEquipment.TabIndex = 4;
            this.grpEquipment.Text = "Equipment";
            // 
            // rdgEquipmentType
            // 
            this.rdgEquipmentType.Location = new System.Drawing.Point(182, 24);
            this.rdgEquipmentType.Name = "rdgEquipmentType";
            this.rdgEquipmentType.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.rdgEquipmentType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Terminal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Sensor")});
            this.rdgEquipmentType.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.rdgEquipmentType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rdgEquipmentType.Size = new System.Drawing.Size(197, 22);
            this.rdgEquipmentType.TabIndex = 1;
            this.rdgEquipmentType.SelectedIndexChanged += new System.EventHandler(this.rdgEquipmentType_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnConnect1);
            this.panel1.Controls.Add(this.lblMachines);
            this.panel1.Controls.Add(this.cmbMachines);
            this.panel1.Location = new System.Drawing.Point(64, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(489, 40);
            this.panel1.TabIndex = 2;
            // 
            // btnConnect1
            // 
            this.btnConnect1.Appearance.HoverImageIndex = 1;
            this.btnConnect1.Appearance.ImageIndex = 0;
            this.btnConnect1.Appearance.ImageList = this.imageCollection1;
            this.btnConnect1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnConnect1.Location = new System.Drawing.Point(321, 5);
            this.btnConnect1.Name = "btnConnect1";
            this.btnConnect1.Size = new System.Drawing.Size(39, 31);
            this.btnConnect1.TabIndex = 34;
            this.btnConnect1.Tag = "0";
            this.btnConnect1.ToolTip = "Capture";
            this.btnConnect1.Click += new System.EventHandler(this.btnConnect1_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(28, 28);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "btnConnect.png");
            this.imageCollection1.Images.SetKeyName(1, "btnConnectM.png");
            this.imageCollection1.Images.SetKeyName(2, "btnDisConnect.png");
            this.imageCollection1.Images.SetKeyName(3, "btnDisConnectM.png");
            // 
            // lblMachines
            // 
            this.lblMachines.Location = new System.Drawing.Point(35, 13);
            this.lblMachines.Name = "lblMachines";
            this.lblMachines.Size = new System.Drawing.Size(49, 14);
            this.lblMachines.TabIndex = 0;
            this.lblMachines.Text = "Machines";
            // 
            // cmbMachines
            // 
            this.cmbMachines.Location = new System.Drawing.Point(118, 7);
            this.cmbMachines.Name = "cmbMachines";
            this.cmbMachines.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbMachines.Properties.Appearance.Options.UseBackColor = true;
            this.cmbMachines.Properties.AutoHeight = false;
            this.cmbMachines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMachines.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbMachines.Size = new System.Drawing.Size(197, 26);
            this.cmbMachines.TabIndex = 2;
            this.cmbMachines.SelectedIndexChanged += new System.EventHandler(this.cmbMachines_SelectedIndexChanged);
            // 
            // grpEnrollFinger
            // 
            this.grpEnrollFinger.Controls.Add(this.comFingerVer);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger9);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger8);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger7);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger6);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger5);
            this.grpEnrollFinger.Controls.Add(this.picEdtRigth);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger4);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger3);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger2);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger1);
            this.grpEnrollFinger.Controls.Add(this.picEdtFinger0);
            this.grpEnrollFinger.Controls.Add(this.picEdtLeft);
            this.grpEnrollFinger.Controls.Add(this.EmployeeModelCancelEnroll);
            this.grpEnrollFinger.Controls.Add(this.lblFPMessage);
            this.grpEnrollFinger.Controls.Add(this.progressBarControl1);
            this.grpEnrollFinger.Location = new System.Drawing.Point(15, 120);
            this.grpEnrollFinger.Margin = new System.Windows.Forms.Padding(0);
            this.grpEnrollFinger.Name = "grpEnrollFinger";
            this.grpEnrollFinger.Padding = new System.Windows.Forms.Padding(0);
            this.grpEnrollFinger.Size = new System.Drawing.Size(568, 330);
            this.grpEnrollFinger.TabIndex = 5;
            this.grpEnrollFinger.TabStop = false;
            this.grpEnrollFinger.Text = "Enroll Fingerprint";
            // 
            // comFingerVer
            // 
            this.comFingerVer.Location = new System.Drawing.Point(474, 15);
            this.comFingerVer.Name = "comFingerVer";
            this.comFingerVer.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comFingerVer.Properties.Appearance.Options.UseBackColor = true;
            this.comFingerVer.Properties.AutoHeight = false;
            this.comFingerVer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comFingerVer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comFingerVer.Size = new System.Drawing.Size(79, 26);
            this.comFingerVer.TabIndex = 46;
            this.comFingerVer.SelectedValueChanged += new System.EventHandler(this.comFingerVer_SelectedValueChanged);
            // 
            // picEdtFinger9
            // 
            this.picEdtFinger9.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger09;
            this.picEdtFinger9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger9.Location = new System.Drawing.Point(474, 69);
            this.picEdtFinger9.Name = "picEdtFinger9";
            this.picEdtFinger9.Size = new System.Drawing.Size(31, 134);
            this.picEdtFinger9.TabIndex = 45;
            this.picEdtFinger9.Tag = "9";
            this.picEdtFinger9.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger8
            // 
            this.picEdtFinger8.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger08;
            this.picEdtFinger8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger8.Location = new System.Drawing.Point(444, 69);
            this.picEdtFinger8.Name = "picEdtFinger8";
            this.picEdtFinger8.Size = new System.Drawing.Size(30, 134);
            this.picEdtFinger8.TabIndex = 44;
            this.picEdtFinger8.Tag = "8";
            this.picEdtFinger8.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger7
            // 
            this.picEdtFinger7.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger07;
            this.picEdtFinger7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger7.Location = new System.Drawing.Point(416, 69);
            this.picEdtFinger7.Name = "picEdtFinger7";
            this.picEdtFinger7.Size = new System.Drawing.Size(27, 134);
            this.picEdtFinger7.TabIndex = 43;
            this.picEdtFinger7.Tag = "7";
            this.picEdtFinger7.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger6
            // 
            this.picEdtFinger6.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger06;
            this.picEdtFinger6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger6.Location = new System.Drawing.Point(382, 69);
            this.picEdtFinger6.Name = "picEdtFinger6";
            this.picEdtFinger6.Size = new System.Drawing.Size(36, 134);
            this.picEdtFinger6.TabIndex = 42;
            this.picEdtFinger6.Tag = "6";
            this.picEdtFinger6.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger5
            // 
            this.picEdtFinger5.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger05;
            this.picEdtFinger5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger5.Location = new System.Drawing.Point(332, 69);
            this.picEdtFinger5.Name = "picEdtFinger5";
            this.picEdtFinger5.Size = new System.Drawing.Size(50, 134);
            this.picEdtFinger5.TabIndex = 41;
            this.picEdtFinger5.Tag = "5";
            this.picEdtFinger5.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtRigth
            // 
            this.picEdtRigth.EditValue = global::BelviFen.UI.HR.Properties.Resources.FingerRight;
            this.picEdtRigth.Location = new System.Drawing.Point(331, 69);
            this.picEdtRigth.Name = "picEdtRigth";
            this.picEdtRigth.Properties.AllowFocused = false;
            this.picEdtRigth.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picEdtRigth.Properties.Appearance.Options.UseBackColor = true;
            this.picEdtRigth.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEdtRigth.Properties.ShowMenu = false;
            this.picEdtRigth.Size = new System.Drawing.Size(174, 199);
            this.picEdtRigth.TabIndex = 40;
            // 
            // picEdtFinger4
            // 
            this.picEdtFinger4.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger04;
            this.picEdtFinger4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger4.Location = new System.Drawing.Point(168, 70);
            this.picEdtFinger4.Name = "picEdtFinger4";
            this.picEdtFinger4.Size = new System.Drawing.Size(50, 134);
            this.picEdtFinger4.TabIndex = 39;
            this.picEdtFinger4.Tag = "4";
            this.picEdtFinger4.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger3
            // 
            this.picEdtFinger3.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger03;
            this.picEdtFinger3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger3.Location = new System.Drawing.Point(132, 70);
            this.picEdtFinger3.Name = "picEdtFinger3";
            this.picEdtFinger3.Size = new System.Drawing.Size(36, 134);
            this.picEdtFinger3.TabIndex = 38;
            this.picEdtFinger3.Tag = "3";
            this.picEdtFinger3.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger2
            // 
            this.picEdtFinger2.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger02;
            this.picEdtFinger2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger2.Location = new System.Drawing.Point(106, 70);
            this.picEdtFinger2.Name = "picEdtFinger2";
            this.picEdtFinger2.Size = new System.Drawing.Size(27, 134);
            this.picEdtFinger2.TabIndex = 37;
            this.picEdtFinger2.Tag = "2";
            this.picEdtFinger2.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger1
            // 
            this.picEdtFinger1.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger01;
            this.picEdtFinger1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger1.Location = new System.Drawing.Point(75, 70);
            this.picEdtFinger1.Name = "picEdtFinger1";
            this.picEdtFinger1.Size = new System.Drawing.Size(30, 134);
            this.picEdtFinger1.TabIndex = 35;
            this.picEdtFinger1.Tag = "1";
            this.picEdtFinger1.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger0
            // 
            this.picEdtFinger0.Appearance.Image = global::BelviFen.UI.HR.Properties.Resources.Finger00;
            this.picEdtFinger0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger0.Location = new System.Drawing.Point(45, 70);
            this.picEdtFinger0.Name = "picEdtFinger0";
            this.picEdtFinger0.Size = new System.Drawing.Size(31, 134);
            this.picEdtFinger0.TabIndex = 34;
            this.picEdtFinger0.Tag = "0";
            this.picEdtFinger0.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtLeft
            // 
            this.picEdtLeft.EditValue = global::BelviFen.UI.HR.Properties.Resources.FingerLeft;
            this.picEdtLeft.Location = new System.Drawing.Point(44, 70);
            this.picEdtLeft.Name = "picEdtLeft";
            this.picEdtLeft.Properties.AllowFocused = false;
            this.picEdtLeft.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picEdtLeft.Properties.Appearance.Options.UseBackColor = true;
            this.picEdtLeft.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEdtLeft.Properties.ShowMenu = false;
            this.picEdtLeft.Size = new System.Drawing.Size(174, 199);
            this.picEdtLeft.TabIndex = 36;
            // 
            // EmployeeModelCancelEnroll
            // 
            this.EmployeeModelCancelEnroll.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.EmployeeModelCancelEnroll.Appearance.Options.UseBackColor = true;
            this.EmployeeModelCancelEnroll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.EmployeeModelCancelEnroll.Location = new System.Drawing.Point(209, 279);
            this.EmployeeModelCancelEnroll.Name = "EmployeeModelCancelEnroll";
            this.EmployeeModelCancelEnroll.Size = new System.Drawing.Size(125, 25);
            this.EmployeeModelCancelEnroll.TabIndex = 13;
            this.EmployeeModelCancelEnroll.Visible = false;
            this.EmployeeModelCancelEnroll.Click += new System.EventHandler(this.EmployeeModelCancelEnroll_Click);
            // 
            // lblFPMessage
            // 
            this.lblFPMessage.Location = new System.Drawing.Point(135, 21);
            this.lblFPMessage.Name = "lblFPMessage";
            this.lblFPMessage.Size = new System.Drawing.Size(0, 14);
            this.lblFPMessage.TabIndex = 3;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(135, 41);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.progressBarControl1.Size = new System.Drawing.Size(295, 18);
            this.progressBarControl1.TabIndex = 0;
            // 
            // FPEnroll
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpEquipment);
            this.Controls.Add(this.grpEnrollFinger);
            this.Name = "FPEnroll";
            this.Size = new System.Drawing.Size(605, 470);
            this.Load += new System.EventHandler(this.FPEnroll_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpEquipment)).EndInit();
            this.grpEquipment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rdgEquipmentType.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMachines.Properties)).EndInit();
            this.grpEnrollFinger.ResumeLayout(false);
            this.grpEnrollFinger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comFingerVer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtRigth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpEquipment;
        private DevExpress.XtraEditors.RadioGroup rdgEquipmentType;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl btnConnect1;
        private DevExpress.XtraEditors.LabelControl lblMachines;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMachines;
        private System.Windows.Forms.GroupBox grpEnrollFinger;
        private BelviFen.LorriNo.SimpleButton EmployeeModelCancelEnroll;
        private DevExpress.XtraEditors.LabelControl lblFPMessage;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl picEdtFinger4;
        private DevExpress.XtraEditors.LabelControl picEdtFinger3;
        private DevExpress.XtraEditors.LabelControl picEdtFinger2;
        private DevExpress.XtraEditors.LabelControl picEdtFinger1;
        private DevExpress.XtraEditors.LabelControl picEdtFinger0;
        private DevExpress.XtraEditors.PictureEdit picEdtLeft;
        private DevExpress.XtraEditors.LabelControl picEdtFinger9;
        private DevExpress.XtraEditors.LabelControl picEdtFinger8;
        private DevExpress.XtraEditors.LabelControl picEdtFinger7;
        private DevExpress.XtraEditors.LabelControl picEdtFinger6;
        private DevExpress.XtraEditors.LabelControl picEdtFinger5;
        private DevExpress.XtraEditors.PictureEdit picEdtRigth;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.ComboBoxEdit comFingerVer;
    }
}
