namespace BelviFen.UI.Terminal
{
    partial class TerminalModule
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
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tsGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.tsCommunication = new DevExpress.XtraTab.XtraTabPage();
            this.tsDoor = new DevExpress.XtraTab.XtraTabPage();
            this.tsDuress = new DevExpress.XtraTab.XtraTabPage();
            this.tsWiegand = new DevExpress.XtraTab.XtraTabPage();
            this.tsDataManage = new DevExpress.XtraTab.XtraTabPage();
            this.lblTerminalName = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalName = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalCategory = new DevExpress.XtraEditors.LabelControl();
            this.cmbTerminalCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTerminalStatus = new DevExpress.XtraEditors.LabelControl();
            this.rdgTerminalStatus = new DevExpress.XtraEditors.RadioGroup();
            this.btnSearchTerminal = new BelviFen.UI.Terminal.SimpleButton2();
            this.grpConnectionInfo = new DevExpress.XtraEditors.GroupControl();
            this.lblConnectionModel = new DevExpress.XtraEditors.LabelControl();
            this.rdgConnectionModel = new DevExpress.XtraEditors.RadioGroup();
            this.lblTerminalIP = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalIP = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalPort = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalPort = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblUID = new DevExpress.XtraEditors.LabelControl();
            this.edtUID = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalSN = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalSN = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalZone = new DevExpress.XtraEditors.LabelControl();
            this.cmbTerminalZone = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTerminalPolicy = new DevExpress.XtraEditors.LabelControl();
            this.rdgTerminalPolicy = new DevExpress.XtraEditors.RadioGroup();
            this.grpTerminalInfo = new DevExpress.XtraEditors.GroupControl();
            this.btnTestConnect = new BelviFen.UI.Terminal.SimpleButton2();
            this.lblTerminalType = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalType = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalDateFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalDateFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblAlgorithmVersion = new DevExpress.XtraEditors.LabelControl();
            this.txtAlgorithmVersion = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalFirmware = new DevExpress.XtraEditors.LabelControl();
            this.edtTerminalFirmware = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalZEM = new DevExpress.XtraEditors.LabelControl();
            this.edtTerminalZEM = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalUsers = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalUsers = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalAdmins = new DevExpress.XtraEditors.LabelControl();
            this.edtTerminalAdmins = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalPunches = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalPunches = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalFingerprints = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalFingerprints = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalFaces = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalFaces = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalPalms = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalPalms = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalFV = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalFV = new DevExpress.XtraEditors.TextEdit();
            this.lblCommTerminalIP = new DevExpress.XtraEditors.LabelControl();
            this.txtCommTerminalIP = new DevExpress.XtraEditors.TextEdit();
            this.lblSubnetMask = new DevExpress.XtraEditors.LabelControl();
            this.txtSubnetMask = new DevExpress.XtraEditors.TextEdit();
            this.lblGateway = new DevExpress.XtraEditors.LabelControl();
            this.txtGateway = new DevExpress.XtraEditors.TextEdit();
            this.lblDeviceNum = new DevExpress.XtraEditors.LabelControl();
            this.txtDeviceNum = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnGetCommunication = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnSetCommunication = new BelviFen.UI.Terminal.SimpleButton2();
            this.lblDoorRelay = new DevExpress.XtraEditors.LabelControl();
            this.txtDoorRelay = new DevExpress.XtraEditors.TextEdit();
            this.lblSensorRelay = new DevExpress.XtraEditors.LabelControl();
            this.txtSensorRelay = new DevExpress.XtraEditors.TextEdit();
            this.lblSensorMode = new DevExpress.XtraEditors.LabelControl();
            this.cmbSensorMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAlarmRelay = new DevExpress.XtraEditors.LabelControl();
            this.txtAlarmRelay = new DevExpress.XtraEditors.TextEdit();
            this.lblRetryTimes = new DevExpress.XtraEditors.LabelControl();
            this.txtRetryTimes = new DevExpress.XtraEditors.TextEdit();
            this.lblNOTZ = new DevExpress.XtraEditors.LabelControl();
            this.cmbNOTZ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNCTZ = new DevExpress.XtraEditors.LabelControl();
            this.cmbNCTZ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAntiPassMode = new DevExpress.XtraEditors.LabelControl();
            this.cmbAntiPassMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMasterStatus = new DevExpress.XtraEditors.LabelControl();
            this.cmbMasterStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnGetDoor = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnSetDoor = new BelviFen.UI.Terminal.SimpleButton2();
            this.lblHelpKey = new DevExpress.XtraEditors.LabelControl();
            this.cmbHelpKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAlarmOnPwd = new DevExpress.XtraEditors.LabelControl();
            this.cmbAlarmOnPwd = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAlarmOn11Match = new DevExpress.XtraEditors.LabelControl();
            this.cmbAlarmOn11Match = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAlarmOn1NMatch = new DevExpress.XtraEditors.LabelControl();
            this.cmbAlarmOn1NMatch = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAlarmDelay = new DevExpress.XtraEditors.LabelControl();
            this.txtAlarmDelay = new DevExpress.XtraEditors.TextEdit();
            this.btnGetDuress = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnSetDuress = new BelviFen.UI.Terminal.SimpleButton2();
            this.lblWiegandInFormat = new DevExpress.XtraEditors.LabelControl();
            this.rdgWiegandInFormat = new DevExpress.XtraEditors.RadioGroup();
            this.lblWiegandInIDType = new DevExpress.XtraEditors.LabelControl();
            this.rdgWiegandInIDType = new DevExpress.XtraEditors.RadioGroup();
            this.lblWiegandOutFormat = new DevExpress.XtraEditors.LabelControl();
            this.rdgWiegandOutFormat = new DevExpress.XtraEditors.RadioGroup();
            this.lblWiegandOutIDType = new DevExpress.XtraEditors.LabelControl();
            this.rdgWiegandOutIDType = new DevExpress.XtraEditors.RadioGroup();
            this.ckbFailedID = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtFailedID = new DevExpress.XtraEditors.TextEdit();
            this.ckbSiteCode = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtSiteCode = new DevExpress.XtraEditors.TextEdit();
            this.btnGetWiegand = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnSetWiegand = new BelviFen.UI.Terminal.SimpleButton2();
            this.grpTerminalManagement = new DevExpress.XtraEditors.GroupControl();
            this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
            this.cmbDateFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSetDateFormat = new BelviFen.UI.Terminal.SimpleButton2();
            this.lblSleepTimes = new DevExpress.XtraEditors.LabelControl();
            this.spinSleepTimes = new DevExpress.XtraEditors.SpinEdit();
            this.btnSleepTimes = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnSyncTime = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnClearAdmin = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnClearAllUsers = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnClearAllFP = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnClearAllPunches = new BelviFen.UI.Terminal.SimpleButton2();
            this.btnClearAllData = new BelviFen.UI.Terminal.SimpleButton2();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tsGeneral.SuspendLayout();
            this.tsCommunication.SuspendLayout();
            this.tsDoor.SuspendLayout();
            this.tsDuress.SuspendLayout();
            this.tsWiegand.SuspendLayout();
            this.tsDataManage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTerminalCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgTerminalStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnectionInfo)).BeginInit();
            this.grpConnectionInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgConnectionModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTerminalZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgTerminalPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTerminalInfo)).BeginInit();
            this.grpTerminalInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlgorithmVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTerminalFirmware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTerminalZEM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTerminalAdmins.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPunches.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalFingerprints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalFaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPalms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalFV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommTerminalIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubnetMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGateway.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoorRelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSensorRelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSensorMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlarmRelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetryTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNOTZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNCTZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAntiPassMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMasterStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHelpKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlarmOnPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlarmOn11Match.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlarmOn1NMatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlarmDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgWiegandInFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgWiegandInIDType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgWiegandOutFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgWiegandOutIDType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbFailedID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFailedID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSiteCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSiteCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTerminalManagement)).BeginInit();
            this.grpTerminalManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSleepTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tsGeneral);
            this.tabControl1.Controls.Add(this.tsCommunication);
            this.tabControl1.Controls.Add(this.tsDoor);
            this.tabControl1.Controls.Add(this.tsDuress);
            this.tabControl1.Controls.Add(this.tsWiegand);
            this.tabControl1.Controls.Add(this.tsDataManage);
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tsGeneral,
            this.tsCommunication,
            this.tsDoor,
            this.tsDuress,
            this.tsWiegand,
            this.tsDataManage});
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Size = new System.Drawing.Size(760, 560);
            this.tabControl1.TabIndex = 0;
            // 
            // tsGeneral
            // 
            this.tsGeneral.Controls.Add(this.lblTerminalName);
            this.tsGeneral.Controls.Add(this.txtTerminalName);
            this.tsGeneral.Controls.Add(this.lblTerminalCategory);
            this.tsGeneral.Controls.Add(this.cmbTerminalCategory);
            this.tsGeneral.Controls.Add(this.lblTerminalStatus);
            this.tsGeneral.Controls.Add(this.rdgTerminalStatus);
            this.tsGeneral.Controls.Add(this.btnSearchTerminal);
            this.tsGeneral.Controls.Add(this.grpConnectionInfo);
            this.tsGeneral.Controls.Add(this.grpTerminalInfo);
            this.tsGeneral.Name = "tsGeneral";
            this.tsGeneral.Size = new System.Drawing.Size(754, 532);
            this.tsGeneral.TabIndex = 0;
            this.tsGeneral.Text = "General";
            // 
            // tsCommunication
            // 
            this.tsCommunication.Controls.Add(this.lblCommTerminalIP);
            this.tsCommunication.Controls.Add(this.txtCommTerminalIP);
            this.tsCommunication.Controls.Add(this.lblSubnetMask);
            this.tsCommunication.Controls.Add(this.txtSubnetMask);
            this.tsCommunication.Controls.Add(this.lblGateway);
            this.tsCommunication.Controls.Add(this.txtGateway);
            this.tsCommunication.Controls.Add(this.lblDeviceNum);
            this.tsCommunication.Controls.Add(this.txtDeviceNum);
            this.tsCommunication.Controls.Add(this.lblPassword);
            this.tsCommunication.Controls.Add(this.txtPassword);
            this.tsCommunication.Controls.Add(this.btnGetCommunication);
            this.tsCommunication.Controls.Add(this.btnSetCommunication);
            this.tsCommunication.Name = "tsCommunication";
            this.tsCommunication.Size = new System.Drawing.Size(754, 532);
            this.tsCommunication.TabIndex = 1;
            this.tsCommunication.Text = "Communication";
            // 
            // tsDoor
            // 
            this.tsDoor.Controls.Add(this.lblDoorRelay);
            this.tsDoor.Controls.Add(this.txtDoorRelay);
            this.tsDoor.Controls.Add(this.lblSensorRelay);
            this.tsDoor.Controls.Add(this.txtSensorRelay);
            this.tsDoor.Controls.Add(this.lblSensorMode);
            this.tsDoor.Controls.Add(this.cmbSensorMode);
            this.tsDoor.Controls.Add(this.lblAlarmRelay);
            this.tsDoor.Controls.Add(this.txtAlarmRelay);
            this.tsDoor.Controls.Add(this.lblRetryTimes);
            this.tsDoor.Controls.Add(this.txtRetryTimes);
            this.tsDoor.Controls.Add(this.lblNOTZ);
            this.tsDoor.Controls.Add(this.cmbNOTZ);
            this.tsDoor.Controls.Add(this.lblNCTZ);
            this.tsDoor.Controls.Add(this.cmbNCTZ);
            this.tsDoor.Controls.Add(this.lblAntiPassMode);
            this.tsDoor.Controls.Add(this.cmbAntiPassMode);
            this.tsDoor.Controls.Add(this.lblMasterStatus);
            this.tsDoor.Controls.Add(this.cmbMasterStatus);
            this.tsDoor.Controls.Add(this.btnGetDoor);
            this.tsDoor.Controls.Add(this.btnSetDoor);
            this.tsDoor.Name = "tsDoor";
            this.tsDoor.Size = new System.Drawing.Size(754, 532);
            this.tsDoor.TabIndex = 2;
            this.tsDoor.Text = "Door";
            // 
            // tsDuress
            // 
            this.tsDuress.Controls.Add(this.lblHelpKey);
            this.tsDuress.Controls.Add(this.cmbHelpKey);
            this.tsDuress.Controls.Add(this.lblAlarmOnPwd);
            this.tsDuress.Controls.Add(this.cmbAlarmOnPwd);
            this.tsDuress.Controls.Add(this.lblAlarmOn11Match);
            this.tsDuress.Controls.Add(this.cmbAlarmOn11Match);
            this.tsDuress.Controls.Add(this.lblAlarmOn1NMatch);
            this.tsDuress.Controls.Add(this.cmbAlarmOn1NMatch);
            this.tsDuress.Controls.Add(this.lblAlarmDelay);
            this.tsDuress.Controls.Add(this.txtAlarmDelay);
            this.tsDuress.Controls.Add(this.btnGetDuress);
            this.tsDuress.Controls.Add(this.btnSetDuress);
            this.tsDuress.Name = "tsDuress";
            this.tsDuress.Size = new System.Drawing.Size(754, 532);
            this.tsDuress.TabIndex = 3;
            this.tsDuress.Text = "Duress";
            // 
            // tsWiegand
            // 
            this.tsWiegand.Controls.Add(this.lblWiegandInFormat);
            this.tsWiegand.Controls.Add(this.rdgWiegandInFormat);
            this.tsWiegand.Controls.Add(this.lblWiegandInIDType);
            this.tsWiegand.Controls.Add(this.rdgWiegandInIDType);
            this.tsWiegand.Controls.Add(this.lblWiegandOutFormat);
            this.tsWiegand.Controls.Add(this.rdgWiegandOutFormat);
            this.tsWiegand.Controls.Add(this.lblWiegandOutIDType);
            this.tsWiegand.Controls.Add(this.rdgWiegandOutIDType);
            this.tsWiegand.Controls.Add(this.ckbFailedID);
            this.tsWiegand.Controls.Add(this.labelControl7);
            this.tsWiegand.Controls.Add(this.txtFailedID);
            this.tsWiegand.Controls.Add(this.ckbSiteCode);
            this.tsWiegand.Controls.Add(this.labelControl8);
            this.tsWiegand.Controls.Add(this.txtSiteCode);
            this.tsWiegand.Controls.Add(this.btnGetWiegand);
            this.tsWiegand.Controls.Add(this.btnSetWiegand);
            this.tsWiegand.Name = "tsWiegand";
            this.tsWiegand.Size = new System.Drawing.Size(754, 532);
            this.tsWiegand.TabIndex = 4;
            this.tsWiegand.Text = "Wiegand";
            // 
            // tsDataManage
            // 
            this.tsDataManage.Controls.Add(this.grpTerminalManagement);
            this.tsDataManage.Name = "tsDataManage";
            this.tsDataManage.Size = new System.Drawing.Size(754, 532);
            this.tsDataManage.TabIndex = 5;
            this.tsDataManage.Text = "Data Management";
            // 
            // lblTerminalName
            // 
            this.lblTerminalName.Location = new System.Drawing.Point(12, 15);
            this.lblTerminalName.Name = "lblTerminalName";
            this.lblTerminalName.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalName.TabIndex = 0;
            this.lblTerminalName.Text = "Name";
            // 
            // txtTerminalName
            // 
            this.txtTerminalName.Location = new System.Drawing.Point(147, 12);
            this.txtTerminalName.Name = "txtTerminalName";
            this.txtTerminalName.Size = new System.Drawing.Size(180, 20);
            this.txtTerminalName.TabIndex = 1;
            // 
            // lblTerminalCategory
            // 
            this.lblTerminalCategory.Location = new System.Drawing.Point(390, 15);
            this.lblTerminalCategory.Name = "lblTerminalCategory";
            this.lblTerminalCategory.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalCategory.TabIndex = 2;
            this.lblTerminalCategory.Text = "Category";
            // 
            // cmbTerminalCategory
            // 
            this.cmbTerminalCategory.Location = new System.Drawing.Point(525, 12);
            this.cmbTerminalCategory.Name = "cmbTerminalCategory";
            this.cmbTerminalCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTerminalCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTerminalCategory.SelectedIndexChanged += new System.EventHandler(this.cmbTerminalCategory_SelectedIndexChanged);
            this.cmbTerminalCategory.Size = new System.Drawing.Size(180, 20);
            this.cmbTerminalCategory.TabIndex = 3;
            // 
            // lblTerminalStatus
            // 
            this.lblTerminalStatus.Location = new System.Drawing.Point(12, 45);
            this.lblTerminalStatus.Name = "lblTerminalStatus";
            this.lblTerminalStatus.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalStatus.TabIndex = 4;
            this.lblTerminalStatus.Text = "Status";
            // 
            // rdgTerminalStatus
            // 
            this.rdgTerminalStatus.Location = new System.Drawing.Point(147, 40);
            this.rdgTerminalStatus.Name = "rdgTerminalStatus";
            this.rdgTerminalStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Disabled"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Enabled")});
            this.rdgTerminalStatus.SelectedIndexChanged += new System.EventHandler(this.rdgTerminalStatus_SelectedIndexChanged);
            this.rdgTerminalStatus.Size = new System.Drawing.Size(180, 24);
            this.rdgTerminalStatus.TabIndex = 5;
            // 
            // btnSearchTerminal
            // 
            this.btnSearchTerminal.Location = new System.Drawing.Point(594, 40);
            this.btnSearchTerminal.Name = "btnSearchTerminal";
            this.btnSearchTerminal.Click += new System.EventHandler(this.btnSearchTerminal_Click);
            this.btnSearchTerminal.Size = new System.Drawing.Size(150, 26);
            this.btnSearchTerminal.TabIndex = 6;
            this.btnSearchTerminal.Text = "Search terminal";
            // 
            // grpConnectionInfo
            // 
            this.grpConnectionInfo.Controls.Add(this.lblConnectionModel);
            this.grpConnectionInfo.Controls.Add(this.rdgConnectionModel);
            this.grpConnectionInfo.Controls.Add(this.lblTerminalIP);
            this.grpConnectionInfo.Controls.Add(this.txtTerminalIP);
            this.grpConnectionInfo.Controls.Add(this.lblTerminalPort);
            this.grpConnectionInfo.Controls.Add(this.txtTerminalPort);
            this.grpConnectionInfo.Controls.Add(this.lblTerminalPassword);
            this.grpConnectionInfo.Controls.Add(this.txtTerminalPassword);
            this.grpConnectionInfo.Controls.Add(this.lblTerminalNumber);
            this.grpConnectionInfo.Controls.Add(this.txtTerminalNumber);
            this.grpConnectionInfo.Controls.Add(this.lblUID);
            this.grpConnectionInfo.Controls.Add(this.edtUID);
            this.grpConnectionInfo.Controls.Add(this.lblTerminalSN);
            this.grpConnectionInfo.Controls.Add(this.txtTerminalSN);
            this.grpConnectionInfo.Controls.Add(this.lblTerminalZone);
            this.grpConnectionInfo.Controls.Add(this.cmbTerminalZone);
            this.grpConnectionInfo.Controls.Add(this.lblTerminalPolicy);
            this.grpConnectionInfo.Controls.Add(this.rdgTerminalPolicy);
            this.grpConnectionInfo.Location = new System.Drawing.Point(6, 72);
            this.grpConnectionInfo.Name = "grpConnectionInfo";
            this.grpConnectionInfo.Size = new System.Drawing.Size(740, 190);
            this.grpConnectionInfo.TabIndex = 7;
            this.grpConnectionInfo.Text = "Connection";
            // 
            // lblConnectionModel
            // 
            this.lblConnectionModel.Location = new System.Drawing.Point(6, 30);
            this.lblConnectionModel.Name = "lblConnectionModel";
            this.lblConnectionModel.Size = new System.Drawing.Size(130, 14);
            this.lblConnectionModel.TabIndex = 0;
            this.lblConnectionModel.Text = "Connection model";
            // 
            // rdgConnectionModel
            // 
            this.rdgConnectionModel.Location = new System.Drawing.Point(141, 25);
            this.rdgConnectionModel.Name = "rdgConnectionModel";
            this.rdgConnectionModel.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "TCP/IP"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "USB"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "P2P")});
            this.rdgConnectionModel.Size = new System.Drawing.Size(260, 24);
            this.rdgConnectionModel.TabIndex = 1;
            // 
            // lblTerminalIP
            // 
            this.lblTerminalIP.Location = new System.Drawing.Point(6, 61);
            this.lblTerminalIP.Name = "lblTerminalIP";
            this.lblTerminalIP.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalIP.TabIndex = 2;
            this.lblTerminalIP.Text = "IP address";
            // 
            // txtTerminalIP
            // 
            this.txtTerminalIP.Location = new System.Drawing.Point(141, 58);
            this.txtTerminalIP.Name = "txtTerminalIP";
            this.txtTerminalIP.Size = new System.Drawing.Size(180, 20);
            this.txtTerminalIP.TabIndex = 3;
            // 
            // lblTerminalPort
            // 
            this.lblTerminalPort.Location = new System.Drawing.Point(384, 61);
            this.lblTerminalPort.Name = "lblTerminalPort";
            this.lblTerminalPort.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalPort.TabIndex = 4;
            this.lblTerminalPort.Text = "Port";
            // 
            // txtTerminalPort
            // 
            this.txtTerminalPort.Location = new System.Drawing.Point(519, 58);
            this.txtTerminalPort.Name = "txtTerminalPort";
            this.txtTerminalPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtTerminalPort.Size = new System.Drawing.Size(180, 20);
            this.txtTerminalPort.TabIndex = 5;
            // 
            // lblTerminalPassword
            // 
            this.lblTerminalPassword.Location = new System.Drawing.Point(6, 89);
            this.lblTerminalPassword.Name = "lblTerminalPassword";
            this.lblTerminalPassword.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalPassword.TabIndex = 6;
            this.lblTerminalPassword.Text = "Communication key";
            // 
            // txtTerminalPassword
            // 
            this.txtTerminalPassword.Location = new System.Drawing.Point(141, 86);
            this.txtTerminalPassword.Name = "txtTerminalPassword";
            this.txtTerminalPassword.Size = new System.Drawing.Size(180, 20);
            this.txtTerminalPassword.TabIndex = 7;
            // 
            // lblTerminalNumber
            // 
            this.lblTerminalNumber.Location = new System.Drawing.Point(384, 89);
            this.lblTerminalNumber.Name = "lblTerminalNumber";
            this.lblTerminalNumber.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalNumber.TabIndex = 8;
            this.lblTerminalNumber.Text = "Terminal number";
            // 
            // txtTerminalNumber
            // 
            this.txtTerminalNumber.Location = new System.Drawing.Point(519, 86);
            this.txtTerminalNumber.Name = "txtTerminalNumber";
            this.txtTerminalNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtTerminalNumber.Size = new System.Drawing.Size(180, 20);
            this.txtTerminalNumber.TabIndex = 9;
            // 
            // lblUID
            // 
            this.lblUID.Location = new System.Drawing.Point(6, 117);
            this.lblUID.Name = "lblUID";
            this.lblUID.Size = new System.Drawing.Size(130, 14);
            this.lblUID.TabIndex = 10;
            this.lblUID.Text = "UID";
            // 
            // edtUID
            // 
            this.edtUID.Location = new System.Drawing.Point(141, 114);
            this.edtUID.Name = "edtUID";
            this.edtUID.Size = new System.Drawing.Size(180, 20);
            this.edtUID.TabIndex = 11;
            // 
            // lblTerminalSN
            // 
            this.lblTerminalSN.Location = new System.Drawing.Point(384, 117);
            this.lblTerminalSN.Name = "lblTerminalSN";
            this.lblTerminalSN.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalSN.TabIndex = 12;
            this.lblTerminalSN.Text = "Serial number";
            // 
            // txtTerminalSN
            // 
            this.txtTerminalSN.Location = new System.Drawing.Point(519, 114);
            this.txtTerminalSN.Name = "txtTerminalSN";
            this.txtTerminalSN.Size = new System.Drawing.Size(180, 20);
            this.txtTerminalSN.TabIndex = 13;
            // 
            // lblTerminalZone
            // 
            this.lblTerminalZone.Location = new System.Drawing.Point(6, 145);
            this.lblTerminalZone.Name = "lblTerminalZone";
            this.lblTerminalZone.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalZone.TabIndex = 14;
            this.lblTerminalZone.Text = "Zone";
            // 
            // cmbTerminalZone
            // 
            this.cmbTerminalZone.Location = new System.Drawing.Point(141, 142);
            this.cmbTerminalZone.Name = "cmbTerminalZone";
            this.cmbTerminalZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTerminalZone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTerminalZone.Size = new System.Drawing.Size(180, 20);
            this.cmbTerminalZone.TabIndex = 15;
            // 
            // lblTerminalPolicy
            // 
            this.lblTerminalPolicy.Location = new System.Drawing.Point(384, 145);
            this.lblTerminalPolicy.Name = "lblTerminalPolicy";
            this.lblTerminalPolicy.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalPolicy.TabIndex = 16;
            this.lblTerminalPolicy.Text = "Sync policy";
            // 
            // rdgTerminalPolicy
            // 
            this.rdgTerminalPolicy.Location = new System.Drawing.Point(519, 140);
            this.rdgTerminalPolicy.Name = "rdgTerminalPolicy";
            this.rdgTerminalPolicy.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Software"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Terminal")});
            this.rdgTerminalPolicy.Size = new System.Drawing.Size(210, 24);
            this.rdgTerminalPolicy.TabIndex = 17;
            // 
            // grpTerminalInfo
            // 
            this.grpTerminalInfo.Controls.Add(this.btnTestConnect);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalType);
            this.grpTerminalInfo.Controls.Add(this.txtTerminalType);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalDateFormat);
            this.grpTerminalInfo.Controls.Add(this.txtTerminalDateFormat);
            this.grpTerminalInfo.Controls.Add(this.lblAlgorithmVersion);
            this.grpTerminalInfo.Controls.Add(this.txtAlgorithmVersion);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalFirmware);
            this.grpTerminalInfo.Controls.Add(this.edtTerminalFirmware);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalZEM);
            this.grpTerminalInfo.Controls.Add(this.edtTerminalZEM);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalUsers);
            this.grpTerminalInfo.Controls.Add(this.txtTerminalUsers);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalAdmins);
            this.grpTerminalInfo.Controls.Add(this.edtTerminalAdmins);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalPunches);
            this.grpTerminalInfo.Controls.Add(this.txtTerminalPunches);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalFingerprints);
            this.grpTerminalInfo.Controls.Add(this.txtTerminalFingerprints);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalFaces);
            this.grpTerminalInfo.Controls.Add(this.txtTerminalFaces);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalPalms);
            this.grpTerminalInfo.Controls.Add(this.txtTerminalPalms);
            this.grpTerminalInfo.Controls.Add(this.lblTerminalFV);
            this.grpTerminalInfo.Controls.Add(this.txtTerminalFV);
            this.grpTerminalInfo.Location = new System.Drawing.Point(6, 268);
            this.grpTerminalInfo.Name = "grpTerminalInfo";
            this.grpTerminalInfo.Size = new System.Drawing.Size(740, 190);
            this.grpTerminalInfo.TabIndex = 8;
            this.grpTerminalInfo.Text = "Terminal information";
            // 
            // btnTestConnect
            // 
            this.btnTestConnect.Location = new System.Drawing.Point(579, 22);
            this.btnTestConnect.Name = "btnTestConnect";
            this.btnTestConnect.Click += new System.EventHandler(this.btnTestConnect_Click);
            this.btnTestConnect.Size = new System.Drawing.Size(150, 26);
            this.btnTestConnect.TabIndex = 0;
            this.btnTestConnect.Text = "Test connection";
            // 
            // lblTerminalType
            // 
            this.lblTerminalType.Location = new System.Drawing.Point(6, 33);
            this.lblTerminalType.Name = "lblTerminalType";
            this.lblTerminalType.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalType.TabIndex = 1;
            this.lblTerminalType.Text = "Type";
            // 
            // txtTerminalType
            // 
            this.txtTerminalType.Location = new System.Drawing.Point(141, 30);
            this.txtTerminalType.Name = "txtTerminalType";
            this.txtTerminalType.Properties.ReadOnly = true;
            this.txtTerminalType.Size = new System.Drawing.Size(150, 20);
            this.txtTerminalType.TabIndex = 2;
            // 
            // lblTerminalDateFormat
            // 
            this.lblTerminalDateFormat.Location = new System.Drawing.Point(6, 61);
            this.lblTerminalDateFormat.Name = "lblTerminalDateFormat";
            this.lblTerminalDateFormat.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalDateFormat.TabIndex = 3;
            this.lblTerminalDateFormat.Text = "Date format";
            // 
            // txtTerminalDateFormat
            // 
            this.txtTerminalDateFormat.Location = new System.Drawing.Point(141, 58);
            this.txtTerminalDateFormat.Name = "txtTerminalDateFormat";
            this.txtTerminalDateFormat.Properties.ReadOnly = true;
            this.txtTerminalDateFormat.Size = new System.Drawing.Size(150, 20);
            this.txtTerminalDateFormat.TabIndex = 4;
            // 
            // lblAlgorithmVersion
            // 
            this.lblAlgorithmVersion.Location = new System.Drawing.Point(6, 89);
            this.lblAlgorithmVersion.Name = "lblAlgorithmVersion";
            this.lblAlgorithmVersion.Size = new System.Drawing.Size(130, 14);
            this.lblAlgorithmVersion.TabIndex = 5;
            this.lblAlgorithmVersion.Text = "Algorithm version";
            // 
            // txtAlgorithmVersion
            // 
            this.txtAlgorithmVersion.Location = new System.Drawing.Point(141, 86);
            this.txtAlgorithmVersion.Name = "txtAlgorithmVersion";
            this.txtAlgorithmVersion.Properties.ReadOnly = true;
            this.txtAlgorithmVersion.Size = new System.Drawing.Size(150, 20);
            this.txtAlgorithmVersion.TabIndex = 6;
            // 
            // lblTerminalFirmware
            // 
            this.lblTerminalFirmware.Location = new System.Drawing.Point(6, 117);
            this.lblTerminalFirmware.Name = "lblTerminalFirmware";
            this.lblTerminalFirmware.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalFirmware.TabIndex = 7;
            this.lblTerminalFirmware.Text = "Firmware";
            // 
            // edtTerminalFirmware
            // 
            this.edtTerminalFirmware.Location = new System.Drawing.Point(141, 114);
            this.edtTerminalFirmware.Name = "edtTerminalFirmware";
            this.edtTerminalFirmware.Properties.ReadOnly = true;
            this.edtTerminalFirmware.Size = new System.Drawing.Size(150, 20);
            this.edtTerminalFirmware.TabIndex = 8;
            // 
            // lblTerminalZEM
            // 
            this.lblTerminalZEM.Location = new System.Drawing.Point(6, 145);
            this.lblTerminalZEM.Name = "lblTerminalZEM";
            this.lblTerminalZEM.Size = new System.Drawing.Size(130, 14);
            this.lblTerminalZEM.TabIndex = 9;
            this.lblTerminalZEM.Text = "ZEM";
            // 
            // edtTerminalZEM
            // 
            this.edtTerminalZEM.Location = new System.Drawing.Point(141, 142);
            this.edtTerminalZEM.Name = "edtTerminalZEM";
            this.edtTerminalZEM.Properties.ReadOnly = true;
            this.edtTerminalZEM.Size = new System.Drawing.Size(150, 20);
            this.edtTerminalZEM.TabIndex = 10;
            // 
            // lblTerminalUsers
            // 
            this.lblTerminalUsers.Location = new System.Drawing.Point(300, 33);
            this.lblTerminalUsers.Name = "lblTerminalUsers";
            this.lblTerminalUsers.Size = new System.Drawing.Size(90, 14);
            this.lblTerminalUsers.TabIndex = 11;
            this.lblTerminalUsers.Text = "Users";
            // 
            // txtTerminalUsers
            // 
            this.txtTerminalUsers.Location = new System.Drawing.Point(395, 30);
            this.txtTerminalUsers.Name = "txtTerminalUsers";
            this.txtTerminalUsers.Properties.ReadOnly = true;
            this.txtTerminalUsers.Size = new System.Drawing.Size(60, 20);
            this.txtTerminalUsers.TabIndex = 12;
            // 
            // lblTerminalAdmins
            // 
            this.lblTerminalAdmins.Location = new System.Drawing.Point(300, 61);
            this.lblTerminalAdmins.Name = "lblTerminalAdmins";
            this.lblTerminalAdmins.Size = new System.Drawing.Size(90, 14);
            this.lblTerminalAdmins.TabIndex = 13;
            this.lblTerminalAdmins.Text = "Administrators";
            // 
            // edtTerminalAdmins
            // 
            this.edtTerminalAdmins.Location = new System.Drawing.Point(395, 58);
            this.edtTerminalAdmins.Name = "edtTerminalAdmins";
            this.edtTerminalAdmins.Properties.ReadOnly = true;
            this.edtTerminalAdmins.Size = new System.Drawing.Size(60, 20);
            this.edtTerminalAdmins.TabIndex = 14;
            // 
            // lblTerminalPunches
            // 
            this.lblTerminalPunches.Location = new System.Drawing.Point(300, 89);
            this.lblTerminalPunches.Name = "lblTerminalPunches";
            this.lblTerminalPunches.Size = new System.Drawing.Size(90, 14);
            this.lblTerminalPunches.TabIndex = 15;
            this.lblTerminalPunches.Text = "Punches";
            // 
            // txtTerminalPunches
            // 
            this.txtTerminalPunches.Location = new System.Drawing.Point(395, 86);
            this.txtTerminalPunches.Name = "txtTerminalPunches";
            this.txtTerminalPunches.Properties.ReadOnly = true;
            this.txtTerminalPunches.Size = new System.Drawing.Size(60, 20);
            this.txtTerminalPunches.TabIndex = 16;
            // 
            // lblTerminalFingerprints
            // 
            this.lblTerminalFingerprints.Location = new System.Drawing.Point(460, 61);
            this.lblTerminalFingerprints.Name = "lblTerminalFingerprints";
            this.lblTerminalFingerprints.Size = new System.Drawing.Size(90, 14);
            this.lblTerminalFingerprints.TabIndex = 17;
            this.lblTerminalFingerprints.Text = "Fingerprints";
            // 
            // txtTerminalFingerprints
            // 
            this.txtTerminalFingerprints.Location = new System.Drawing.Point(555, 58);
            this.txtTerminalFingerprints.Name = "txtTerminalFingerprints";
            this.txtTerminalFingerprints.Properties.ReadOnly = true;
            this.txtTerminalFingerprints.Size = new System.Drawing.Size(60, 20);
            this.txtTerminalFingerprints.TabIndex = 18;
            // 
            // lblTerminalFaces
            // 
            this.lblTerminalFaces.Location = new System.Drawing.Point(460, 89);
            this.lblTerminalFaces.Name = "lblTerminalFaces";
            this.lblTerminalFaces.Size = new System.Drawing.Size(90, 14);
            this.lblTerminalFaces.TabIndex = 19;
            this.lblTerminalFaces.Text = "Faces";
            // 
            // txtTerminalFaces
            // 
            this.txtTerminalFaces.Location = new System.Drawing.Point(555, 86);
            this.txtTerminalFaces.Name = "txtTerminalFaces";
            this.txtTerminalFaces.Properties.ReadOnly = true;
            this.txtTerminalFaces.Size = new System.Drawing.Size(60, 20);
            this.txtTerminalFaces.TabIndex = 20;
            // 
            // lblTerminalPalms
            // 
            this.lblTerminalPalms.Location = new System.Drawing.Point(460, 117);
            this.lblTerminalPalms.Name = "lblTerminalPalms";
            this.lblTerminalPalms.Size = new System.Drawing.Size(90, 14);
            this.lblTerminalPalms.TabIndex = 21;
            this.lblTerminalPalms.Text = "Palms";
            // 
            // txtTerminalPalms
            // 
            this.txtTerminalPalms.Location = new System.Drawing.Point(555, 114);
            this.txtTerminalPalms.Name = "txtTerminalPalms";
            this.txtTerminalPalms.Properties.ReadOnly = true;
            this.txtTerminalPalms.Size = new System.Drawing.Size(60, 20);
            this.txtTerminalPalms.TabIndex = 22;
            // 
            // lblTerminalFV
            // 
            this.lblTerminalFV.Location = new System.Drawing.Point(460, 145);
            this.lblTerminalFV.Name = "lblTerminalFV";
            this.lblTerminalFV.Size = new System.Drawing.Size(90, 14);
            this.lblTerminalFV.TabIndex = 23;
            this.lblTerminalFV.Text = "Finger veins";
            // 
            // txtTerminalFV
            // 
            this.txtTerminalFV.Location = new System.Drawing.Point(555, 142);
            this.txtTerminalFV.Name = "txtTerminalFV";
            this.txtTerminalFV.Properties.ReadOnly = true;
            this.txtTerminalFV.Size = new System.Drawing.Size(60, 20);
            this.txtTerminalFV.TabIndex = 24;
            // 
            // lblCommTerminalIP
            // 
            this.lblCommTerminalIP.Location = new System.Drawing.Point(12, 15);
            this.lblCommTerminalIP.Name = "lblCommTerminalIP";
            this.lblCommTerminalIP.Size = new System.Drawing.Size(130, 14);
            this.lblCommTerminalIP.TabIndex = 0;
            this.lblCommTerminalIP.Text = "IP address";
            // 
            // txtCommTerminalIP
            // 
            this.txtCommTerminalIP.Location = new System.Drawing.Point(147, 12);
            this.txtCommTerminalIP.Name = "txtCommTerminalIP";
            this.txtCommTerminalIP.Size = new System.Drawing.Size(180, 20);
            this.txtCommTerminalIP.TabIndex = 1;
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.Location = new System.Drawing.Point(12, 43);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(130, 14);
            this.lblSubnetMask.TabIndex = 2;
            this.lblSubnetMask.Text = "Subnet mask";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.Location = new System.Drawing.Point(147, 40);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Size = new System.Drawing.Size(180, 20);
            this.txtSubnetMask.TabIndex = 3;
            // 
            // lblGateway
            // 
            this.lblGateway.Location = new System.Drawing.Point(12, 71);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(130, 14);
            this.lblGateway.TabIndex = 4;
            this.lblGateway.Text = "Gateway";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(147, 68);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(180, 20);
            this.txtGateway.TabIndex = 5;
            // 
            // lblDeviceNum
            // 
            this.lblDeviceNum.Location = new System.Drawing.Point(12, 99);
            this.lblDeviceNum.Name = "lblDeviceNum";
            this.lblDeviceNum.Size = new System.Drawing.Size(130, 14);
            this.lblDeviceNum.TabIndex = 6;
            this.lblDeviceNum.Text = "Device number";
            // 
            // txtDeviceNum
            // 
            this.txtDeviceNum.Location = new System.Drawing.Point(147, 96);
            this.txtDeviceNum.Name = "txtDeviceNum";
            this.txtDeviceNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtDeviceNum.Size = new System.Drawing.Size(180, 20);
            this.txtDeviceNum.TabIndex = 7;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 127);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(130, 14);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Communication key";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(147, 124);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.TabIndex = 9;
            // 
            // btnGetCommunication
            // 
            this.btnGetCommunication.Location = new System.Drawing.Point(12, 160);
            this.btnGetCommunication.Name = "btnGetCommunication";
            this.btnGetCommunication.Click += new System.EventHandler(this.btnGetAccessOption_Click);
            this.btnGetCommunication.Size = new System.Drawing.Size(120, 26);
            this.btnGetCommunication.TabIndex = 10;
            this.btnGetCommunication.Text = "Read";
            // 
            // btnSetCommunication
            // 
            this.btnSetCommunication.Location = new System.Drawing.Point(140, 160);
            this.btnSetCommunication.Name = "btnSetCommunication";
            this.btnSetCommunication.Click += new System.EventHandler(this.btnSetAccessOption_Click);
            this.btnSetCommunication.Size = new System.Drawing.Size(120, 26);
            this.btnSetCommunication.TabIndex = 11;
            this.btnSetCommunication.Text = "Write";
            // 
            // lblDoorRelay
            // 
            this.lblDoorRelay.Location = new System.Drawing.Point(12, 15);
            this.lblDoorRelay.Name = "lblDoorRelay";
            this.lblDoorRelay.Size = new System.Drawing.Size(130, 14);
            this.lblDoorRelay.TabIndex = 0;
            this.lblDoorRelay.Text = "Lock delay";
            // 
            // txtDoorRelay
            // 
            this.txtDoorRelay.Location = new System.Drawing.Point(147, 12);
            this.txtDoorRelay.Name = "txtDoorRelay";
            this.txtDoorRelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtDoorRelay.Size = new System.Drawing.Size(180, 20);
            this.txtDoorRelay.TabIndex = 1;
            // 
            // lblSensorRelay
            // 
            this.lblSensorRelay.Location = new System.Drawing.Point(12, 43);
            this.lblSensorRelay.Name = "lblSensorRelay";
            this.lblSensorRelay.Size = new System.Drawing.Size(130, 14);
            this.lblSensorRelay.TabIndex = 2;
            this.lblSensorRelay.Text = "Door sensor delay";
            // 
            // txtSensorRelay
            // 
            this.txtSensorRelay.Location = new System.Drawing.Point(147, 40);
            this.txtSensorRelay.Name = "txtSensorRelay";
            this.txtSensorRelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtSensorRelay.Size = new System.Drawing.Size(180, 20);
            this.txtSensorRelay.TabIndex = 3;
            // 
            // lblSensorMode
            // 
            this.lblSensorMode.Location = new System.Drawing.Point(12, 71);
            this.lblSensorMode.Name = "lblSensorMode";
            this.lblSensorMode.Size = new System.Drawing.Size(130, 14);
            this.lblSensorMode.TabIndex = 4;
            this.lblSensorMode.Text = "Door sensor mode";
            // 
            // cmbSensorMode
            // 
            this.cmbSensorMode.Location = new System.Drawing.Point(147, 68);
            this.cmbSensorMode.Name = "cmbSensorMode";
            this.cmbSensorMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSensorMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSensorMode.Properties.Items.AddRange(new object[] {
            "None",
            "Normal open",
            "Normal closed"});
            this.cmbSensorMode.Size = new System.Drawing.Size(180, 20);
            this.cmbSensorMode.TabIndex = 5;
            // 
            // lblAlarmRelay
            // 
            this.lblAlarmRelay.Location = new System.Drawing.Point(12, 99);
            this.lblAlarmRelay.Name = "lblAlarmRelay";
            this.lblAlarmRelay.Size = new System.Drawing.Size(130, 14);
            this.lblAlarmRelay.TabIndex = 6;
            this.lblAlarmRelay.Text = "Door sensor alarm";
            // 
            // txtAlarmRelay
            // 
            this.txtAlarmRelay.Location = new System.Drawing.Point(147, 96);
            this.txtAlarmRelay.Name = "txtAlarmRelay";
            this.txtAlarmRelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtAlarmRelay.Size = new System.Drawing.Size(180, 20);
            this.txtAlarmRelay.TabIndex = 7;
            // 
            // lblRetryTimes
            // 
            this.lblRetryTimes.Location = new System.Drawing.Point(12, 127);
            this.lblRetryTimes.Name = "lblRetryTimes";
            this.lblRetryTimes.Size = new System.Drawing.Size(130, 14);
            this.lblRetryTimes.TabIndex = 8;
            this.lblRetryTimes.Text = "Retry times to alarm";
            // 
            // txtRetryTimes
            // 
            this.txtRetryTimes.Location = new System.Drawing.Point(147, 124);
            this.txtRetryTimes.Name = "txtRetryTimes";
            this.txtRetryTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtRetryTimes.Size = new System.Drawing.Size(180, 20);
            this.txtRetryTimes.TabIndex = 9;
            // 
            // lblNOTZ
            // 
            this.lblNOTZ.Location = new System.Drawing.Point(390, 15);
            this.lblNOTZ.Name = "lblNOTZ";
            this.lblNOTZ.Size = new System.Drawing.Size(130, 14);
            this.lblNOTZ.TabIndex = 10;
            this.lblNOTZ.Text = "NO time zone";
            // 
            // cmbNOTZ
            // 
            this.cmbNOTZ.Location = new System.Drawing.Point(525, 12);
            this.cmbNOTZ.Name = "cmbNOTZ";
            this.cmbNOTZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNOTZ.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbNOTZ.Size = new System.Drawing.Size(180, 20);
            this.cmbNOTZ.TabIndex = 11;
            // 
            // lblNCTZ
            // 
            this.lblNCTZ.Location = new System.Drawing.Point(390, 43);
            this.lblNCTZ.Name = "lblNCTZ";
            this.lblNCTZ.Size = new System.Drawing.Size(130, 14);
            this.lblNCTZ.TabIndex = 12;
            this.lblNCTZ.Text = "NC time zone";
            // 
            // cmbNCTZ
            // 
            this.cmbNCTZ.Location = new System.Drawing.Point(525, 40);
            this.cmbNCTZ.Name = "cmbNCTZ";
            this.cmbNCTZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNCTZ.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbNCTZ.Size = new System.Drawing.Size(180, 20);
            this.cmbNCTZ.TabIndex = 13;
            // 
            // lblAntiPassMode
            // 
            this.lblAntiPassMode.Location = new System.Drawing.Point(390, 71);
            this.lblAntiPassMode.Name = "lblAntiPassMode";
            this.lblAntiPassMode.Size = new System.Drawing.Size(130, 14);
            this.lblAntiPassMode.TabIndex = 14;
            this.lblAntiPassMode.Text = "Anti-passback";
            // 
            // cmbAntiPassMode
            // 
            this.cmbAntiPassMode.Location = new System.Drawing.Point(525, 68);
            this.cmbAntiPassMode.Name = "cmbAntiPassMode";
            this.cmbAntiPassMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAntiPassMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAntiPassMode.Properties.Items.AddRange(new object[] {
            "None",
            "Out",
            "In"});
            this.cmbAntiPassMode.Size = new System.Drawing.Size(180, 20);
            this.cmbAntiPassMode.TabIndex = 15;
            // 
            // lblMasterStatus
            // 
            this.lblMasterStatus.Location = new System.Drawing.Point(390, 99);
            this.lblMasterStatus.Name = "lblMasterStatus";
            this.lblMasterStatus.Size = new System.Drawing.Size(130, 14);
            this.lblMasterStatus.TabIndex = 16;
            this.lblMasterStatus.Text = "Master status";
            // 
            // cmbMasterStatus
            // 
            this.cmbMasterStatus.Location = new System.Drawing.Point(525, 96);
            this.cmbMasterStatus.Name = "cmbMasterStatus";
            this.cmbMasterStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMasterStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbMasterStatus.Properties.Items.AddRange(new object[] {
            "None",
            "Out",
            "In"});
            this.cmbMasterStatus.Size = new System.Drawing.Size(180, 20);
            this.cmbMasterStatus.TabIndex = 17;
            // 
            // btnGetDoor
            // 
            this.btnGetDoor.Location = new System.Drawing.Point(12, 160);
            this.btnGetDoor.Name = "btnGetDoor";
            this.btnGetDoor.Click += new System.EventHandler(this.btnGetAccessOption_Click);
            this.btnGetDoor.Size = new System.Drawing.Size(120, 26);
            this.btnGetDoor.TabIndex = 18;
            this.btnGetDoor.Text = "Read";
            // 
            // btnSetDoor
            // 
            this.btnSetDoor.Location = new System.Drawing.Point(140, 160);
            this.btnSetDoor.Name = "btnSetDoor";
            this.btnSetDoor.Click += new System.EventHandler(this.btnSetAccessOption_Click);
            this.btnSetDoor.Size = new System.Drawing.Size(120, 26);
            this.btnSetDoor.TabIndex = 19;
            this.btnSetDoor.Text = "Write";
            // 
            // lblHelpKey
            // 
            this.lblHelpKey.Location = new System.Drawing.Point(12, 15);
            this.lblHelpKey.Name = "lblHelpKey";
            this.lblHelpKey.Size = new System.Drawing.Size(130, 14);
            this.lblHelpKey.TabIndex = 0;
            this.lblHelpKey.Text = "Help key";
            // 
            // cmbHelpKey
            // 
            this.cmbHelpKey.Location = new System.Drawing.Point(147, 12);
            this.cmbHelpKey.Name = "cmbHelpKey";
            this.cmbHelpKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbHelpKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbHelpKey.Properties.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbHelpKey.Size = new System.Drawing.Size(180, 20);
            this.cmbHelpKey.TabIndex = 1;
            // 
            // lblAlarmOnPwd
            // 
            this.lblAlarmOnPwd.Location = new System.Drawing.Point(12, 43);
            this.lblAlarmOnPwd.Name = "lblAlarmOnPwd";
            this.lblAlarmOnPwd.Size = new System.Drawing.Size(130, 14);
            this.lblAlarmOnPwd.TabIndex = 2;
            this.lblAlarmOnPwd.Text = "Alarm on password";
            // 
            // cmbAlarmOnPwd
            // 
            this.cmbAlarmOnPwd.Location = new System.Drawing.Point(147, 40);
            this.cmbAlarmOnPwd.Name = "cmbAlarmOnPwd";
            this.cmbAlarmOnPwd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAlarmOnPwd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAlarmOnPwd.Properties.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbAlarmOnPwd.Size = new System.Drawing.Size(180, 20);
            this.cmbAlarmOnPwd.TabIndex = 3;
            // 
            // lblAlarmOn11Match
            // 
            this.lblAlarmOn11Match.Location = new System.Drawing.Point(12, 71);
            this.lblAlarmOn11Match.Name = "lblAlarmOn11Match";
            this.lblAlarmOn11Match.Size = new System.Drawing.Size(130, 14);
            this.lblAlarmOn11Match.TabIndex = 4;
            this.lblAlarmOn11Match.Text = "Alarm on 1:1 match";
            // 
            // cmbAlarmOn11Match
            // 
            this.cmbAlarmOn11Match.Location = new System.Drawing.Point(147, 68);
            this.cmbAlarmOn11Match.Name = "cmbAlarmOn11Match";
            this.cmbAlarmOn11Match.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAlarmOn11Match.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAlarmOn11Match.Properties.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbAlarmOn11Match.Size = new System.Drawing.Size(180, 20);
            this.cmbAlarmOn11Match.TabIndex = 5;
            // 
            // lblAlarmOn1NMatch
            // 
            this.lblAlarmOn1NMatch.Location = new System.Drawing.Point(12, 99);
            this.lblAlarmOn1NMatch.Name = "lblAlarmOn1NMatch";
            this.lblAlarmOn1NMatch.Size = new System.Drawing.Size(130, 14);
            this.lblAlarmOn1NMatch.TabIndex = 6;
            this.lblAlarmOn1NMatch.Text = "Alarm on 1:N match";
            // 
            // cmbAlarmOn1NMatch
            // 
            this.cmbAlarmOn1NMatch.Location = new System.Drawing.Point(147, 96);
            this.cmbAlarmOn1NMatch.Name = "cmbAlarmOn1NMatch";
            this.cmbAlarmOn1NMatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAlarmOn1NMatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAlarmOn1NMatch.Properties.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbAlarmOn1NMatch.Size = new System.Drawing.Size(180, 20);
            this.cmbAlarmOn1NMatch.TabIndex = 7;
            // 
            // lblAlarmDelay
            // 
            this.lblAlarmDelay.Location = new System.Drawing.Point(12, 127);
            this.lblAlarmDelay.Name = "lblAlarmDelay";
            this.lblAlarmDelay.Size = new System.Drawing.Size(130, 14);
            this.lblAlarmDelay.TabIndex = 8;
            this.lblAlarmDelay.Text = "Alarm delay (s)";
            // 
            // txtAlarmDelay
            // 
            this.txtAlarmDelay.Location = new System.Drawing.Point(147, 124);
            this.txtAlarmDelay.Name = "txtAlarmDelay";
            this.txtAlarmDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtAlarmDelay.Size = new System.Drawing.Size(180, 20);
            this.txtAlarmDelay.TabIndex = 9;
            // 
            // btnGetDuress
            // 
            this.btnGetDuress.Location = new System.Drawing.Point(12, 160);
            this.btnGetDuress.Name = "btnGetDuress";
            this.btnGetDuress.Click += new System.EventHandler(this.btnGetAccessOption_Click);
            this.btnGetDuress.Size = new System.Drawing.Size(120, 26);
            this.btnGetDuress.TabIndex = 10;
            this.btnGetDuress.Text = "Read";
            // 
            // btnSetDuress
            // 
            this.btnSetDuress.Location = new System.Drawing.Point(140, 160);
            this.btnSetDuress.Name = "btnSetDuress";
            this.btnSetDuress.Click += new System.EventHandler(this.btnSetAccessOption_Click);
            this.btnSetDuress.Size = new System.Drawing.Size(120, 26);
            this.btnSetDuress.TabIndex = 11;
            this.btnSetDuress.Text = "Write";
            // 
            // lblWiegandInFormat
            // 
            this.lblWiegandInFormat.Location = new System.Drawing.Point(12, 15);
            this.lblWiegandInFormat.Name = "lblWiegandInFormat";
            this.lblWiegandInFormat.Size = new System.Drawing.Size(130, 14);
            this.lblWiegandInFormat.TabIndex = 0;
            this.lblWiegandInFormat.Text = "Input format";
            // 
            // rdgWiegandInFormat
            // 
            this.rdgWiegandInFormat.Location = new System.Drawing.Point(147, 10);
            this.rdgWiegandInFormat.Name = "rdgWiegandInFormat";
            this.rdgWiegandInFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Wiegand26"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Wiegand34")});
            this.rdgWiegandInFormat.Size = new System.Drawing.Size(240, 24);
            this.rdgWiegandInFormat.TabIndex = 1;
            // 
            // lblWiegandInIDType
            // 
            this.lblWiegandInIDType.Location = new System.Drawing.Point(12, 43);
            this.lblWiegandInIDType.Name = "lblWiegandInIDType";
            this.lblWiegandInIDType.Size = new System.Drawing.Size(130, 14);
            this.lblWiegandInIDType.TabIndex = 2;
            this.lblWiegandInIDType.Text = "Input ID";
            // 
            // rdgWiegandInIDType
            // 
            this.rdgWiegandInIDType.Location = new System.Drawing.Point(147, 38);
            this.rdgWiegandInIDType.Name = "rdgWiegandInIDType";
            this.rdgWiegandInIDType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "User ID"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Card number")});
            this.rdgWiegandInIDType.Size = new System.Drawing.Size(240, 24);
            this.rdgWiegandInIDType.TabIndex = 3;
            // 
            // lblWiegandOutFormat
            // 
            this.lblWiegandOutFormat.Location = new System.Drawing.Point(12, 71);
            this.lblWiegandOutFormat.Name = "lblWiegandOutFormat";
            this.lblWiegandOutFormat.Size = new System.Drawing.Size(130, 14);
            this.lblWiegandOutFormat.TabIndex = 4;
            this.lblWiegandOutFormat.Text = "Output format";
            // 
            // rdgWiegandOutFormat
            // 
            this.rdgWiegandOutFormat.Location = new System.Drawing.Point(147, 66);
            this.rdgWiegandOutFormat.Name = "rdgWiegandOutFormat";
            this.rdgWiegandOutFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Wiegand26"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Wiegand34")});
            this.rdgWiegandOutFormat.Size = new System.Drawing.Size(240, 24);
            this.rdgWiegandOutFormat.TabIndex = 5;
            // 
            // lblWiegandOutIDType
            // 
            this.lblWiegandOutIDType.Location = new System.Drawing.Point(12, 99);
            this.lblWiegandOutIDType.Name = "lblWiegandOutIDType";
            this.lblWiegandOutIDType.Size = new System.Drawing.Size(130, 14);
            this.lblWiegandOutIDType.TabIndex = 6;
            this.lblWiegandOutIDType.Text = "Output ID";
            // 
            // rdgWiegandOutIDType
            // 
            this.rdgWiegandOutIDType.Location = new System.Drawing.Point(147, 94);
            this.rdgWiegandOutIDType.Name = "rdgWiegandOutIDType";
            this.rdgWiegandOutIDType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "User ID"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Card number")});
            this.rdgWiegandOutIDType.Size = new System.Drawing.Size(240, 24);
            this.rdgWiegandOutIDType.TabIndex = 7;
            // 
            // ckbFailedID
            // 
            this.ckbFailedID.Location = new System.Drawing.Point(12, 124);
            this.ckbFailedID.Name = "ckbFailedID";
            this.ckbFailedID.Properties.Caption = "Failed ID";
            this.ckbFailedID.CheckedChanged += new System.EventHandler(this.ckbFailedID_CheckedChanged);
            this.ckbFailedID.Size = new System.Drawing.Size(130, 20);
            this.ckbFailedID.TabIndex = 8;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(147, 127);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 9;
            this.labelControl7.Text = "ID";
            // 
            // txtFailedID
            // 
            this.txtFailedID.Location = new System.Drawing.Point(212, 124);
            this.txtFailedID.Name = "txtFailedID";
            this.txtFailedID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtFailedID.Size = new System.Drawing.Size(100, 20);
            this.txtFailedID.TabIndex = 10;
            // 
            // ckbSiteCode
            // 
            this.ckbSiteCode.Location = new System.Drawing.Point(12, 152);
            this.ckbSiteCode.Name = "ckbSiteCode";
            this.ckbSiteCode.Properties.Caption = "Site code";
            this.ckbSiteCode.CheckedChanged += new System.EventHandler(this.ckbSiteCode_CheckedChanged);
            this.ckbSiteCode.Size = new System.Drawing.Size(130, 20);
            this.ckbSiteCode.TabIndex = 11;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(147, 155);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(60, 14);
            this.labelControl8.TabIndex = 12;
            this.labelControl8.Text = "Code";
            // 
            // txtSiteCode
            // 
            this.txtSiteCode.Location = new System.Drawing.Point(212, 152);
            this.txtSiteCode.Name = "txtSiteCode";
            this.txtSiteCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtSiteCode.Size = new System.Drawing.Size(100, 20);
            this.txtSiteCode.TabIndex = 13;
            // 
            // btnGetWiegand
            // 
            this.btnGetWiegand.Location = new System.Drawing.Point(12, 190);
            this.btnGetWiegand.Name = "btnGetWiegand";
            this.btnGetWiegand.Click += new System.EventHandler(this.btnGetAccessOption_Click);
            this.btnGetWiegand.Size = new System.Drawing.Size(120, 26);
            this.btnGetWiegand.TabIndex = 14;
            this.btnGetWiegand.Text = "Read";
            // 
            // btnSetWiegand
            // 
            this.btnSetWiegand.Location = new System.Drawing.Point(140, 190);
            this.btnSetWiegand.Name = "btnSetWiegand";
            this.btnSetWiegand.Click += new System.EventHandler(this.btnSetAccessOption_Click);
            this.btnSetWiegand.Size = new System.Drawing.Size(120, 26);
            this.btnSetWiegand.TabIndex = 15;
            this.btnSetWiegand.Text = "Write";
            // 
            // grpTerminalManagement
            // 
            this.grpTerminalManagement.Controls.Add(this.lblDateFormat);
            this.grpTerminalManagement.Controls.Add(this.cmbDateFormat);
            this.grpTerminalManagement.Controls.Add(this.btnSetDateFormat);
            this.grpTerminalManagement.Controls.Add(this.lblSleepTimes);
            this.grpTerminalManagement.Controls.Add(this.spinSleepTimes);
            this.grpTerminalManagement.Controls.Add(this.btnSleepTimes);
            this.grpTerminalManagement.Controls.Add(this.btnSyncTime);
            this.grpTerminalManagement.Controls.Add(this.btnClearAdmin);
            this.grpTerminalManagement.Controls.Add(this.btnClearAllUsers);
            this.grpTerminalManagement.Controls.Add(this.btnClearAllFP);
            this.grpTerminalManagement.Controls.Add(this.btnClearAllPunches);
            this.grpTerminalManagement.Controls.Add(this.btnClearAllData);
            this.grpTerminalManagement.Location = new System.Drawing.Point(6, 6);
            this.grpTerminalManagement.Name = "grpTerminalManagement";
            this.grpTerminalManagement.Size = new System.Drawing.Size(740, 200);
            this.grpTerminalManagement.TabIndex = 0;
            this.grpTerminalManagement.Text = "Terminal management";
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Location = new System.Drawing.Point(6, 33);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(130, 14);
            this.lblDateFormat.TabIndex = 0;
            this.lblDateFormat.Text = "Date format";
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.Location = new System.Drawing.Point(141, 30);
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDateFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDateFormat.Properties.Items.AddRange(new object[] {
            "YY-MM-DD",
            "YY/MM/DD",
            "YY.MM.DD",
            "MM-DD-YY",
            "MM/DD/YY",
            "MM.DD.YY",
            "DD-MM-YY",
            "DD/MM/YY",
            "DD.MM.YY",
            "YYYYMMDD"});
            this.cmbDateFormat.Size = new System.Drawing.Size(180, 20);
            this.cmbDateFormat.TabIndex = 1;
            // 
            // btnSetDateFormat
            // 
            this.btnSetDateFormat.Location = new System.Drawing.Point(330, 27);
            this.btnSetDateFormat.Name = "btnSetDateFormat";
            this.btnSetDateFormat.Click += new System.EventHandler(this.btnSendCommand_Click);
            this.btnSetDateFormat.Size = new System.Drawing.Size(150, 26);
            this.btnSetDateFormat.TabIndex = 2;
            this.btnSetDateFormat.Text = "Set date format";
            // 
            // lblSleepTimes
            // 
            this.lblSleepTimes.Location = new System.Drawing.Point(6, 63);
            this.lblSleepTimes.Name = "lblSleepTimes";
            this.lblSleepTimes.Size = new System.Drawing.Size(130, 14);
            this.lblSleepTimes.TabIndex = 3;
            this.lblSleepTimes.Text = "Sleep time (min)";
            // 
            // spinSleepTimes
            // 
            this.spinSleepTimes.Location = new System.Drawing.Point(141, 60);
            this.spinSleepTimes.Name = "spinSleepTimes";
            this.spinSleepTimes.Size = new System.Drawing.Size(80, 20);
            this.spinSleepTimes.TabIndex = 4;
            // 
            // btnSleepTimes
            // 
            this.btnSleepTimes.Location = new System.Drawing.Point(330, 57);
            this.btnSleepTimes.Name = "btnSleepTimes";
            this.btnSleepTimes.Click += new System.EventHandler(this.btnSendCommand_Click);
            this.btnSleepTimes.Size = new System.Drawing.Size(150, 26);
            this.btnSleepTimes.TabIndex = 5;
            this.btnSleepTimes.Text = "Set sleep time";
            // 
            // btnSyncTime
            // 
            this.btnSyncTime.Location = new System.Drawing.Point(6, 100);
            this.btnSyncTime.Name = "btnSyncTime";
            this.btnSyncTime.Click += new System.EventHandler(this.btnSendCommand_Click);
            this.btnSyncTime.Size = new System.Drawing.Size(150, 26);
            this.btnSyncTime.TabIndex = 6;
            this.btnSyncTime.Text = "Sync time";
            // 
            // btnClearAdmin
            // 
            this.btnClearAdmin.Location = new System.Drawing.Point(162, 100);
            this.btnClearAdmin.Name = "btnClearAdmin";
            this.btnClearAdmin.Click += new System.EventHandler(this.btnSendCommand_Click);
            this.btnClearAdmin.Size = new System.Drawing.Size(150, 26);
            this.btnClearAdmin.TabIndex = 7;
            this.btnClearAdmin.Text = "Clear administrators";
            // 
            // btnClearAllUsers
            // 
            this.btnClearAllUsers.Location = new System.Drawing.Point(318, 100);
            this.btnClearAllUsers.Name = "btnClearAllUsers";
            this.btnClearAllUsers.Click += new System.EventHandler(this.btnSendCommand_Click);
            this.btnClearAllUsers.Size = new System.Drawing.Size(150, 26);
            this.btnClearAllUsers.TabIndex = 8;
            this.btnClearAllUsers.Text = "Clear users";
            // 
            // btnClearAllFP
            // 
            this.btnClearAllFP.Location = new System.Drawing.Point(474, 100);
            this.btnClearAllFP.Name = "btnClearAllFP";
            this.btnClearAllFP.Click += new System.EventHandler(this.btnSendCommand_Click);
            this.btnClearAllFP.Size = new System.Drawing.Size(150, 26);
            this.btnClearAllFP.TabIndex = 9;
            this.btnClearAllFP.Text = "Clear templates";
            // 
            // btnClearAllPunches
            // 
            this.btnClearAllPunches.Location = new System.Drawing.Point(6, 135);
            this.btnClearAllPunches.Name = "btnClearAllPunches";
            this.btnClearAllPunches.Click += new System.EventHandler(this.btnSendCommand_Click);
            this.btnClearAllPunches.Size = new System.Drawing.Size(150, 26);
            this.btnClearAllPunches.TabIndex = 10;
            this.btnClearAllPunches.Text = "Clear punches";
            // 
            // btnClearAllData
            // 
            this.btnClearAllData.Location = new System.Drawing.Point(162, 135);
            this.btnClearAllData.Name = "btnClearAllData";
            this.btnClearAllData.Click += new System.EventHandler(this.btnSendCommand_Click);
            this.btnClearAllData.Size = new System.Drawing.Size(150, 26);
            this.btnClearAllData.TabIndex = 11;
            this.btnClearAllData.Text = "Clear all data";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // TerminalModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "TerminalModule";
            this.Size = new System.Drawing.Size(760, 560);
            this.Load += new System.EventHandler(this.TerminalModule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spinSleepTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTerminalManagement)).EndInit();
            this.grpTerminalManagement.ResumeLayout(false);
            this.grpTerminalManagement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSiteCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSiteCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFailedID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbFailedID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgWiegandOutIDType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgWiegandOutFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgWiegandInIDType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgWiegandInFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlarmDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlarmOn1NMatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlarmOn11Match.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlarmOnPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHelpKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMasterStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAntiPassMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNCTZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNOTZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetryTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlarmRelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSensorMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSensorRelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoorRelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGateway.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubnetMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommTerminalIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalFV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPalms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalFaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalFingerprints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPunches.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTerminalAdmins.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTerminalZEM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTerminalFirmware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlgorithmVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTerminalInfo)).EndInit();
            this.grpTerminalInfo.ResumeLayout(false);
            this.grpTerminalInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgTerminalPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTerminalZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgConnectionModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnectionInfo)).EndInit();
            this.grpConnectionInfo.ResumeLayout(false);
            this.grpConnectionInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgTerminalStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTerminalCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalName.Properties)).EndInit();
            this.tsDataManage.ResumeLayout(false);
            this.tsDataManage.PerformLayout();
            this.tsWiegand.ResumeLayout(false);
            this.tsWiegand.PerformLayout();
            this.tsDuress.ResumeLayout(false);
            this.tsDuress.PerformLayout();
            this.tsDoor.ResumeLayout(false);
            this.tsDoor.PerformLayout();
            this.tsCommunication.ResumeLayout(false);
            this.tsCommunication.PerformLayout();
            this.tsGeneral.ResumeLayout(false);
            this.tsGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tsGeneral;
        private DevExpress.XtraTab.XtraTabPage tsCommunication;
        private DevExpress.XtraTab.XtraTabPage tsDoor;
        private DevExpress.XtraTab.XtraTabPage tsDuress;
        private DevExpress.XtraTab.XtraTabPage tsWiegand;
        private DevExpress.XtraTab.XtraTabPage tsDataManage;
        private DevExpress.XtraEditors.LabelControl lblTerminalName;
        private DevExpress.XtraEditors.TextEdit txtTerminalName;
        private DevExpress.XtraEditors.LabelControl lblTerminalCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTerminalCategory;
        private DevExpress.XtraEditors.LabelControl lblTerminalStatus;
        private DevExpress.XtraEditors.RadioGroup rdgTerminalStatus;
        private BelviFen.UI.Terminal.SimpleButton2 btnSearchTerminal;
        private DevExpress.XtraEditors.GroupControl grpConnectionInfo;
        private DevExpress.XtraEditors.LabelControl lblConnectionModel;
        private DevExpress.XtraEditors.RadioGroup rdgConnectionModel;
        private DevExpress.XtraEditors.LabelControl lblTerminalIP;
        private DevExpress.XtraEditors.TextEdit txtTerminalIP;
        private DevExpress.XtraEditors.LabelControl lblTerminalPort;
        private DevExpress.XtraEditors.TextEdit txtTerminalPort;
        private DevExpress.XtraEditors.LabelControl lblTerminalPassword;
        private DevExpress.XtraEditors.TextEdit txtTerminalPassword;
        private DevExpress.XtraEditors.LabelControl lblTerminalNumber;
        private DevExpress.XtraEditors.TextEdit txtTerminalNumber;
        private DevExpress.XtraEditors.LabelControl lblUID;
        private DevExpress.XtraEditors.TextEdit edtUID;
        private DevExpress.XtraEditors.LabelControl lblTerminalSN;
        private DevExpress.XtraEditors.TextEdit txtTerminalSN;
        private DevExpress.XtraEditors.LabelControl lblTerminalZone;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTerminalZone;
        private DevExpress.XtraEditors.LabelControl lblTerminalPolicy;
        private DevExpress.XtraEditors.RadioGroup rdgTerminalPolicy;
        private DevExpress.XtraEditors.GroupControl grpTerminalInfo;
        private BelviFen.UI.Terminal.SimpleButton2 btnTestConnect;
        private DevExpress.XtraEditors.LabelControl lblTerminalType;
        private DevExpress.XtraEditors.TextEdit txtTerminalType;
        private DevExpress.XtraEditors.LabelControl lblTerminalDateFormat;
        private DevExpress.XtraEditors.TextEdit txtTerminalDateFormat;
        private DevExpress.XtraEditors.LabelControl lblAlgorithmVersion;
        private DevExpress.XtraEditors.TextEdit txtAlgorithmVersion;
        private DevExpress.XtraEditors.LabelControl lblTerminalFirmware;
        private DevExpress.XtraEditors.TextEdit edtTerminalFirmware;
        private DevExpress.XtraEditors.LabelControl lblTerminalZEM;
        private DevExpress.XtraEditors.TextEdit edtTerminalZEM;
        private DevExpress.XtraEditors.LabelControl lblTerminalUsers;
        private DevExpress.XtraEditors.TextEdit txtTerminalUsers;
        private DevExpress.XtraEditors.LabelControl lblTerminalAdmins;
        private DevExpress.XtraEditors.TextEdit edtTerminalAdmins;
        private DevExpress.XtraEditors.LabelControl lblTerminalPunches;
        private DevExpress.XtraEditors.TextEdit txtTerminalPunches;
        private DevExpress.XtraEditors.LabelControl lblTerminalFingerprints;
        private DevExpress.XtraEditors.TextEdit txtTerminalFingerprints;
        private DevExpress.XtraEditors.LabelControl lblTerminalFaces;
        private DevExpress.XtraEditors.TextEdit txtTerminalFaces;
        private DevExpress.XtraEditors.LabelControl lblTerminalPalms;
        private DevExpress.XtraEditors.TextEdit txtTerminalPalms;
        private DevExpress.XtraEditors.LabelControl lblTerminalFV;
        private DevExpress.XtraEditors.TextEdit txtTerminalFV;
        private DevExpress.XtraEditors.LabelControl lblCommTerminalIP;
        private DevExpress.XtraEditors.TextEdit txtCommTerminalIP;
        private DevExpress.XtraEditors.LabelControl lblSubnetMask;
        private DevExpress.XtraEditors.TextEdit txtSubnetMask;
        private DevExpress.XtraEditors.LabelControl lblGateway;
        private DevExpress.XtraEditors.TextEdit txtGateway;
        private DevExpress.XtraEditors.LabelControl lblDeviceNum;
        private DevExpress.XtraEditors.TextEdit txtDeviceNum;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private BelviFen.UI.Terminal.SimpleButton2 btnGetCommunication;
        private BelviFen.UI.Terminal.SimpleButton2 btnSetCommunication;
        private DevExpress.XtraEditors.LabelControl lblDoorRelay;
        private DevExpress.XtraEditors.TextEdit txtDoorRelay;
        private DevExpress.XtraEditors.LabelControl lblSensorRelay;
        private DevExpress.XtraEditors.TextEdit txtSensorRelay;
        private DevExpress.XtraEditors.LabelControl lblSensorMode;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSensorMode;
        private DevExpress.XtraEditors.LabelControl lblAlarmRelay;
        private DevExpress.XtraEditors.TextEdit txtAlarmRelay;
        private DevExpress.XtraEditors.LabelControl lblRetryTimes;
        private DevExpress.XtraEditors.TextEdit txtRetryTimes;
        private DevExpress.XtraEditors.LabelControl lblNOTZ;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNOTZ;
        private DevExpress.XtraEditors.LabelControl lblNCTZ;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNCTZ;
        private DevExpress.XtraEditors.LabelControl lblAntiPassMode;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAntiPassMode;
        private DevExpress.XtraEditors.LabelControl lblMasterStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMasterStatus;
        private BelviFen.UI.Terminal.SimpleButton2 btnGetDoor;
        private BelviFen.UI.Terminal.SimpleButton2 btnSetDoor;
        private DevExpress.XtraEditors.LabelControl lblHelpKey;
        private DevExpress.XtraEditors.ComboBoxEdit cmbHelpKey;
        private DevExpress.XtraEditors.LabelControl lblAlarmOnPwd;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAlarmOnPwd;
        private DevExpress.XtraEditors.LabelControl lblAlarmOn11Match;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAlarmOn11Match;
        private DevExpress.XtraEditors.LabelControl lblAlarmOn1NMatch;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAlarmOn1NMatch;
        private DevExpress.XtraEditors.LabelControl lblAlarmDelay;
        private DevExpress.XtraEditors.TextEdit txtAlarmDelay;
        private BelviFen.UI.Terminal.SimpleButton2 btnGetDuress;
        private BelviFen.UI.Terminal.SimpleButton2 btnSetDuress;
        private DevExpress.XtraEditors.LabelControl lblWiegandInFormat;
        private DevExpress.XtraEditors.RadioGroup rdgWiegandInFormat;
        private DevExpress.XtraEditors.LabelControl lblWiegandInIDType;
        private DevExpress.XtraEditors.RadioGroup rdgWiegandInIDType;
        private DevExpress.XtraEditors.LabelControl lblWiegandOutFormat;
        private DevExpress.XtraEditors.RadioGroup rdgWiegandOutFormat;
        private DevExpress.XtraEditors.LabelControl lblWiegandOutIDType;
        private DevExpress.XtraEditors.RadioGroup rdgWiegandOutIDType;
        private DevExpress.XtraEditors.CheckEdit ckbFailedID;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtFailedID;
        private DevExpress.XtraEditors.CheckEdit ckbSiteCode;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtSiteCode;
        private BelviFen.UI.Terminal.SimpleButton2 btnGetWiegand;
        private BelviFen.UI.Terminal.SimpleButton2 btnSetWiegand;
        private DevExpress.XtraEditors.GroupControl grpTerminalManagement;
        private DevExpress.XtraEditors.LabelControl lblDateFormat;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDateFormat;
        private BelviFen.UI.Terminal.SimpleButton2 btnSetDateFormat;
        private DevExpress.XtraEditors.LabelControl lblSleepTimes;
        private DevExpress.XtraEditors.SpinEdit spinSleepTimes;
        private BelviFen.UI.Terminal.SimpleButton2 btnSleepTimes;
        private BelviFen.UI.Terminal.SimpleButton2 btnSyncTime;
        private BelviFen.UI.Terminal.SimpleButton2 btnClearAdmin;
        private BelviFen.UI.Terminal.SimpleButton2 btnClearAllUsers;
        private BelviFen.UI.Terminal.SimpleButton2 btnClearAllFP;
        private BelviFen.UI.Terminal.SimpleButton2 btnClearAllPunches;
        private BelviFen.UI.Terminal.SimpleButton2 btnClearAllData;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
