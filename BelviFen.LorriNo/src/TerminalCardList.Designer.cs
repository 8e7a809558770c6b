namespace BelviFen.LorriNo
{
    partial class TerminalCardList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalCardList));
            this.txtSearchTerminal = new DevExpress.XtraEditors.TextEdit();
            this.cmbTerminalStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlSearchTerminal = new System.Windows.Forms.Panel();
            this.pnlMonitor = new System.Windows.Forms.Panel();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControlMonitorDetails = new DevExpress.XtraGrid.GridControl();
            this.gridViewMonitorDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPunchTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTerminal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVerifyMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.lblNameData = new DevExpress.XtraEditors.LabelControl();
            this.lblPinData = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblPin = new DevExpress.XtraEditors.LabelControl();
            this.picAttPhoto = new DevExpress.XtraEditors.PictureEdit();
            this.picUserPhoto = new DevExpress.XtraEditors.PictureEdit();
            this.lblAttPhoto = new DevExpress.XtraEditors.LabelControl();
            this.lblUserPhoto = new DevExpress.XtraEditors.LabelControl();
            this.gridControlEvent = new DevExpress.XtraGrid.GridControl();
            this.gridViewEvent = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEventTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContentdata = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.btnShowDetails = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panTerCards = new System.Windows.Forms.Panel();
            this.pnlLine = new DevExpress.XtraEditors.PanelControl();
            this.pnlTerminalCardListTop = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ckbRunningBackground = new DevExpress.XtraEditors.CheckEdit();
            this.pnlTerminalCardListContent = new System.Windows.Forms.Panel();
            this.pnlArrow = new DevExpress.XtraEditors.PanelControl();
            this.lblSplite = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchTerminal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTerminalStatus.Properties)).BeginInit();
            this.pnlMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMonitorDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMonitorDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttPhoto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserPhoto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).BeginInit();
            this.pnlTerminalCardListTop.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbRunningBackground.Properties)).BeginInit();
            this.pnlTerminalCardListContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlArrow)).BeginInit();
            this.pnlArrow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSearchTerminal
            // 
            this.txtSearchTerminal.EditValue = "  Search by Name/IP";
            this.txtSearchTerminal.Location = new System.Drawing.Point(270, 34);
            this.txtSearchTerminal.Name = "txtSearchTerminal";
            this.txtSearchTerminal.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.txtSearchTerminal.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.txtSearchTerminal.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.txtSearchTerminal.Properties.Appearance.Options.UseBackColor = true;
            this.txtSearchTerminal.Properties.Appearance.Options.UseBorderColor = true;
            this.txtSearchTerminal.Properties.Appearance.Options.UseForeColor = true;
            this.txtSearchTerminal.Properties.AutoHeight = false;
            this.txtSearchTerminal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtSearchTerminal.Size = new System.Drawing.Size(201, 34);
            this.txtSearchTerminal.TabIndex = 0;
            this.txtSearchTerminal.Enter += new System.EventHandler(this.txtSearchTerminal_Enter);
            this.txtSearchTerminal.Leave += new System.EventHandler(this.txtSearchTerminal_Leave);
            // 
            // cmbTerminalStatus
            // 
            this.cmbTerminalStatus.Location = new System.Drawing.Point(470, 34);
            this.cmbTerminalStatus.Name = "cmbTerminalStatus";
            this.cmbTerminalStatus.Properties.AllowFocused = false;
            this.cmbTerminalStatus.Properties.AllowMouseWheel = false;
            this.cmbTerminalStatus.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(232, 234, 235);
            this.cmbTerminalStatus.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.cmbTerminalStatus.Properties.Appearance.Options.UseBackColor = true;
            this.cmbTerminalStatus.Properties.Appearance.Options.UseBorderColor = true;
            this.cmbTerminalStatus.Properties.AutoHeight = false;
            this.cmbTerminalStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cmbTerminalStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTerminalStatus.Properties.DropDownItemHeight = 30;
            this.cmbTerminalStatus.Properties.Items.AddRange(new object[] {
            "   All",
            "   Enabled",
            "   Disabled",
            "   Connected",
            "   Disconnected",
            "   Alarming",
            "   Downloading"});
            this.cmbTerminalStatus.Properties.PopupFormSize = new System.Drawing.Size(150, 0);
            this.cmbTerminalStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbTerminalStatus.Size = new System.Drawing.Size(98, 34);
            this.cmbTerminalStatus.TabIndex = 1;
            this.cmbTerminalStatus.SelectedIndexChanged += new System.EventHandler(this.cmbTerminalStatus_SelectedIndexChanged);
            // 
            // pnlSearchTerminal
            // 
            this.pnlSearchTerminal.BackgroundImage = global::BelviFen.LorriNo.Properties.Resources.search_green;
            this.pnlSearchTerminal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSearchTerminal.Location = new System.Drawing.Point(568, 34);
            this.pnlSearchTerminal.Name = "pnlSearchTerminal";
            this.pnlSearchTerminal.Size = new System.Drawing.Size(56, 34);
            this.pnlSearchTerminal.TabIndex = 5;
            this.pnlSearchTerminal.Click += new System.EventHandler(this.pnlSearchTerminal_Click);
            // 
            // pnlMonitor
            // 
            this.pnlMonitor.BackColor = System.Drawing.Color.FromArgb(223, 231, 235);
            this.pnlMonitor.Controls.Add(this.splitContainerControl2);
            this.pnlMonitor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMonitor.Location = new System.Drawing.Point(0, 337);
            this.pnlMonitor.Name = "pnlMonitor";
            this.pnlMonitor.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.pnlMonitor.Size = new System.Drawing.Size(987, 226);
            this.pnlMonitor.TabIndex = 11;
            this.pnlMonitor.Visible = false;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(10, 10);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControlMonitorDetails);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(977, 206);
            this.splitContainerControl2.SplitterPosition = 626;
            this.splitContainerControl2.TabIndex = 1;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // gridControlMonitorDetails
            // 
            this.gridControlMonitorDetails.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlMonitorDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlMonitorDetails.Location = new System.Drawing.Point(0, 0);
            this.gridControlMonitorDetails.LookAndFeel.SkinMaskColor = System.Drawing.Color.Aqua;
            this.gridControlMonitorDetails.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.gridControlMonitorDetails.MainView = this.gridViewMonitorDetails;
            this.gridControlMonitorDetails.Name = "gridControlMonitorDetails";
            this.gridControlMonitorDetails.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.gridControlMonitorDetails.Size = new System.Drawing.Size(626, 206);
            this.gridControlMonitorDetails.TabIndex = 0;
            this.gridControlMonitorDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMonitorDetails});
            // 
            // gridViewMonitorDetails
            // 
            this.gridViewMonitorDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPunchTime,
            this.colAction,
            this.colTerminal,
            this.colVerifyMode});
            this.gridViewMonitorDetails.GridControl = this.gridControlMonitorDetails;
            this.gridViewMonitorDetails.Name = "gridViewMonitorDetails";
            this.gridViewMonitorDetails.OptionsBehavior.ReadOnly = true;
            this.gridViewMonitorDetails.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMonitorDetails.OptionsCustomization.AllowFilter = false;
            this.gridViewMonitorDetails.OptionsCustomization.AllowGroup = false;
            this.gridViewMonitorDetails.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewMonitorDetails.OptionsSelection.MultiSelect = true;
            this.gridViewMonitorDetails.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewMonitorDetails.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewMonitorDetails.OptionsView.ShowGroupPanel = false;
            this.gridViewMonitorDetails.OptionsView.ShowIndicator = false;
            this.gridViewMonitorDetails.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewMonitorDetails_CustomDrawCell);
            this.gridViewMonitorDetails.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewMonitorDetails_SelectionChanged);
            // 
            // colPunchTime
            // 
            this.colPunchTime.Caption = "Time";
            this.colPunchTime.DisplayFormat.FormatString = "d";
            this.colPunchTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colPunchTime.FieldName = "occurtime";
            this.colPunchTime.Name = "colPunchTime";
            this.colPunchTime.OptionsColumn.AllowEdit = false;
            this.colPunchTime.Visible = true;
            this.colPunchTime.VisibleIndex = 0;
            // 
            // colAction
            // 
            this.colAction.Caption = "Action";
            this.colAction.FieldName = "actionname";
            this.colAction.Name = "colAction";
            this.colAction.OptionsColumn.AllowEdit = false;
            this.colAction.Visible = true;
            this.colAction.VisibleIndex = 1;
            // 
            // colTerminal
            // 
            this.colTerminal.Caption = "Terminal";
            this.colTerminal.FieldName = "device.terminal_name";
            this.colTerminal.Name = "colTerminal";
            this.colTerminal.OptionsColumn.AllowEdit = false;
            this.colTerminal.Visible = true;
            this.colTerminal.VisibleIndex = 2;
            // 
            // colVerifyMode
            // 
            this.colVerifyMode.Caption = "Verify Mode";
            this.colVerifyMode.FieldName = "verifymode";
            this.colVerifyMode.Name = "colVerifyMode";
            this.colVerifyMode.OptionsColumn.AllowEdit = false;
            this.colVerifyMode.Visible = true;
            this.colVerifyMode.VisibleIndex = 3;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.lblNameData);
            this.splitContainerControl3.Panel1.Controls.Add(this.lblPinData);
            this.splitContainerControl3.Panel1.Controls.Add(this.lblName);
            this.splitContainerControl3.Panel1.Controls.Add(this.lblPin);
            this.splitContainerControl3.Panel1.Controls.Add(this.picAttPhoto);
            this.splitContainerControl3.Panel1.Controls.Add(this.picUserPhoto);
            this.splitContainerControl3.Panel1.Controls.Add(this.lblAttPhoto);
            this.splitContainerControl3.Panel1.Controls.Add(this.lblUserPhoto);
            this.splitContainerControl3.Panel1.MinSize = 178;
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.Controls.Add(this.gridControlEvent);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControl3.Size = new System.Drawing.Size(346, 206);
            this.splitContainerControl3.SplitterPosition = 206;
            this.splitContainerControl3.TabIndex = 1;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // lblNameData
            // 
            this.lblNameData.Location = new System.Drawing.Point(107, 18);
            this.lblNameData.Name = "lblNameData";
            this.lblNameData.Size = new System.Drawing.Size(0, 14);
            this.lblNameData.TabIndex = 8;
            // 
            // lblPinData
            // 
            this.lblPinData.Location = new System.Drawing.Point(107, 0);
            this.lblPinData.Name = "lblPinData";
            this.lblPinData.Size = new System.Drawing.Size(0, 14);
            this.lblPinData.TabIndex = 7;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(23, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 14);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "Name";
            // 
            // lblPin
            // 
            this.lblPin.Location = new System.Drawing.Point(23, 0);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(16, 14);
            this.lblPin.TabIndex = 4;
            this.lblPin.Text = "Pin";
            // 
            // picAttPhoto
            // 
            this.picAttPhoto.Location = new System.Drawing.Point(149, 38);
            this.picAttPhoto.Name = "picAttPhoto";
            this.picAttPhoto.Properties.AllowFocused = false;
            this.picAttPhoto.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picAttPhoto.Properties.Appearance.Options.UseBackColor = true;
            this.picAttPhoto.Properties.ShowMenu = false;
            this.picAttPhoto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.picAttPhoto.Size = new System.Drawing.Size(120, 143);
            this.picAttPhoto.TabIndex = 3;
            // 
            // picUserPhoto
            // 
            this.picUserPhoto.Location = new System.Drawing.Point(23, 38);
            this.picUserPhoto.Name = "picUserPhoto";
            this.picUserPhoto.Properties.AllowFocused = false;
            this.picUserPhoto.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picUserPhoto.Properties.Appearance.Options.UseBackColor = true;
            this.picUserPhoto.Properties.ShowMenu = false;
            this.picUserPhoto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.picUserPhoto.Size = new System.Drawing.Size(120, 143);
            this.picUserPhoto.TabIndex = 2;
            // 
            // lblAttPhoto
            // 
            this.lblAttPhoto.Location = new System.Drawing.Point(160, 187);
            this.lblAttPhoto.Name = "lblAttPhoto";
            this.lblAttPhoto.Size = new System.Drawing.Size(55, 14);
            this.lblAttPhoto.TabIndex = 1;
            this.lblAttPhoto.Text = "Att Photo";
            // 
            // lblUserPhoto
            // 
            this.lblUserPhoto.Location = new System.Drawing.Point(34, 187);
            this.lblUserPhoto.Name = "lblUserPhoto";
            this.lblUserPhoto.Size = new System.Drawing.Size(61, 14);
            this.lblUserPhoto.TabIndex = 0;
            this.lblUserPhoto.Text = "User Photo";
            // 
            // gridControlEvent
            // 
            this.gridControlEvent.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlEvent.Location = new System.Drawing.Point(0, 0);
            this.gridControlEvent.MainView = this.gridViewEvent;
            this.gridControlEvent.Name = "gridControlEvent";
            this.gridControlEvent.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            this.gridControlEvent.Size = new System.Drawing.Size(0, 0);
            this.gridControlEvent.TabIndex = 0;
            this.gridControlEvent.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEvent});
            this.gridControlEvent.Visible = false;
            // 
            // gridViewEvent
            // 
            this.gridViewEvent.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.gridViewEvent.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewEvent.Appearance.EvenRow.BackColor = System.Drawing.Color.Aqua;
            this.gridViewEvent.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewEvent.Appearance.FocusedCell.BackColor = System.Drawing.Color.Fuchsia;
            this.gridViewEvent.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewEvent.Appearance.FocusedRow.BackColor = System.Drawing.Color.Fuchsia;
            this.gridViewEvent.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewEvent.Appearance.FooterPanel.BackColor = System.Drawing.Color.Gray;
            this.gridViewEvent.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewEvent.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(192, 192, 0);
            this.gridViewEvent.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.Fuchsia;
            this.gridViewEvent.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gridViewEvent.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewEvent.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.gridViewEvent.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewEvent.Appearance.Preview.BackColor = System.Drawing.Color.Red;
            this.gridViewEvent.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewEvent.AppearancePrint.FooterPanel.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.gridViewEvent.AppearancePrint.FooterPanel.Options.UseBackColor = true;
            this.gridViewEvent.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.Aqua;
            this.gridViewEvent.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.gridViewEvent.AppearancePrint.Row.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.gridViewEvent.AppearancePrint.Row.Options.UseBackColor = true;
            this.gridViewEvent.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEventTime,
            this.colContentdata});
            this.gridViewEvent.GridControl = this.gridControlEvent;
            this.gridViewEvent.Name = "gridViewEvent";
            this.gridViewEvent.OptionsBehavior.ReadOnly = true;
            this.gridViewEvent.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewEvent.OptionsCustomization.AllowFilter = false;
            this.gridViewEvent.OptionsCustomization.AllowGroup = false;
            this.gridViewEvent.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewEvent.OptionsView.ShowGroupPanel = false;
            this.gridViewEvent.OptionsView.ShowIndicator = false;
            // 
            // colEventTime
            // 
            this.colEventTime.Caption = "Time";
            this.colEventTime.DisplayFormat.FormatString = "d";
            this.colEventTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEventTime.FieldName = "occurtime";
            this.colEventTime.Name = "colEventTime";
            this.colEventTime.OptionsColumn.AllowEdit = false;
            this.colEventTime.Visible = true;
            this.colEventTime.VisibleIndex = 0;
            this.colEventTime.Width = 150;
            // 
            // colContentdata
            // 
            this.colContentdata.Caption = "Content Data";
            this.colContentdata.FieldName = "contentdata";
            this.colContentdata.Name = "colContentdata";
            this.colContentdata.Visible = true;
            this.colContentdata.VisibleIndex = 1;
            this.colContentdata.Width = 201;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // btnShowDetails
            // 
            this.btnShowDetails.AllowFocus = false;
            this.btnShowDetails.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnShowDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnShowDetails.Image")));
            this.btnShowDetails.Location = new System.Drawing.Point(668, 41);
            this.btnShowDetails.Name = "btnShowDetails";
            this.btnShowDetails.Size = new System.Drawing.Size(27, 23);
            this.btnShowDetails.TabIndex = 0;
            this.btnShowDetails.Tag = "hide";
            this.btnShowDetails.Visible = false;
            this.btnShowDetails.Click += new System.EventHandler(this.btnShowDetails_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.AutoScroll = true;
            this.splitContainerControl1.Panel1.Controls.Add(this.panTerCards);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel1.Click += new System.EventHandler(this.splitContainerControl1_Panel1_Click);
            this.splitContainerControl1.Panel2.Padding = new System.Windows.Forms.Padding(20, 0, 20, 10);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControl1.Size = new System.Drawing.Size(987, 307);
            this.splitContainerControl1.SplitterPosition = 274;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // panTerCards
            // 
            this.panTerCards.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panTerCards.Location = new System.Drawing.Point(67, 6);
            this.panTerCards.Name = "panel3";
            this.panTerCards.Size = new System.Drawing.Size(843, 263);
            this.panTerCards.TabIndex = 0;
            this.panTerCards.SizeChanged += new System.EventHandler(this.panel3_SizeChanged);
            this.panTerCards.Click += new System.EventHandler(this.panel3_Click);
            // 
            // pnlLine
            // 
            this.pnlLine.Appearance.BackColor = System.Drawing.Color.FromArgb(199, 212, 219);
            this.pnlLine.Appearance.Options.UseBackColor = true;
            this.pnlLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLine.Location = new System.Drawing.Point(0, 307);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(987, 1);
            this.pnlLine.TabIndex = 1;
            // 
            // pnlTerminalCardListTop
            // 
            this.pnlTerminalCardListTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTerminalCardListTop.Controls.Add(this.panel2);
            this.pnlTerminalCardListTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTerminalCardListTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTerminalCardListTop.Name = "pnlTerminalCardListTop";
            this.pnlTerminalCardListTop.Size = new System.Drawing.Size(987, 96);
            this.pnlTerminalCardListTop.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.ckbRunningBackground);
            this.panel2.Controls.Add(this.txtSearchTerminal);
            this.panel2.Controls.Add(this.btnShowDetails);
            this.panel2.Controls.Add(this.cmbTerminalStatus);
            this.panel2.Controls.Add(this.pnlSearchTerminal);
            this.panel2.Location = new System.Drawing.Point(26, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(934, 87);
            this.panel2.TabIndex = 6;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // ckbRunningBackground
            // 
            this.ckbRunningBackground.Location = new System.Drawing.Point(701, 42);
            this.ckbRunningBackground.Name = "ckbRunningBackground";
            this.ckbRunningBackground.Properties.AutoWidth = true;
            this.ckbRunningBackground.Properties.Caption = "Running Background";
            this.ckbRunningBackground.Properties.GlyphVAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ckbRunningBackground.Size = new System.Drawing.Size(134, 19);
            this.ckbRunningBackground.TabIndex = 40;
            this.ckbRunningBackground.Visible = false;
            this.ckbRunningBackground.CheckedChanged += new System.EventHandler(this.ckbRunningBackground_CheckedChanged);
            // 
            // pnlTerminalCardListContent
            // 
            this.pnlTerminalCardListContent.Controls.Add(this.splitContainerControl1);
            this.pnlTerminalCardListContent.Controls.Add(this.pnlLine);
            this.pnlTerminalCardListContent.Controls.Add(this.pnlArrow);
            this.pnlTerminalCardListContent.Controls.Add(this.splitterControl1);
            this.pnlTerminalCardListContent.Controls.Add(this.pnlMonitor);
            this.pnlTerminalCardListContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTerminalCardListContent.Location = new System.Drawing.Point(0, 96);
            this.pnlTerminalCardListContent.Name = "pnlTerminalCardListContent";
            this.pnlTerminalCardListContent.Size = new System.Drawing.Size(987, 563);
            this.pnlTerminalCardListContent.TabIndex = 13;
            // 
            // pnlArrow
            // 
            this.pnlArrow.Appearance.BackColor = System.Drawing.Color.FromArgb(223, 231, 235);
            this.pnlArrow.Appearance.Options.UseBackColor = true;
            this.pnlArrow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlArrow.Controls.Add(this.lblSplite);
            this.pnlArrow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlArrow.Location = new System.Drawing.Point(0, 308);
            this.pnlArrow.Name = "pnlArrow";
            this.pnlArrow.Size = new System.Drawing.Size(987, 24);
            this.pnlArrow.TabIndex = 13;
            // 
            // lblSplite
            // 
            this.lblSplite.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSplite.Appearance.HoverImageIndex = 0;
            this.lblSplite.Appearance.ImageIndex = 1;
            this.lblSplite.Appearance.ImageList = this.imageCollection1;
            this.lblSplite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSplite.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblSplite.Location = new System.Drawing.Point(481, 0);
            this.lblSplite.Name = "lblSplite";
            this.lblSplite.Size = new System.Drawing.Size(24, 24);
            this.lblSplite.TabIndex = 0;
            this.lblSplite.Tag = "0";
            this.lblSplite.Click += new System.EventHandler(this.labelControl1_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "ArrorM.png");
            this.imageCollection1.Images.SetKeyName(1, "Arrow.png");
            // 
            // splitterControl1
            // 
            this.splitterControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(223, 231, 235);
            this.splitterControl1.Appearance.Options.UseBackColor = true;
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl1.Location = new System.Drawing.Point(0, 332);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(987, 5);
            this.splitterControl1.TabIndex = 12;
            this.splitterControl1.TabStop = false;
            // 
            // TerminalCardList
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlTerminalCardListContent);
            this.Controls.Add(this.pnlTerminalCardListTop);
            this.DoubleBuffered = true;
            this.Name = "TerminalCardList";
            this.Size = new System.Drawing.Size(987, 659);
            this.Load += new System.EventHandler(this.TerminalCardList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchTerminal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTerminalStatus.Properties)).EndInit();
            this.pnlMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMonitorDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMonitorDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAttPhoto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserPhoto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).EndInit();
            this.pnlTerminalCardListTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckbRunningBackground.Properties)).EndInit();
            this.pnlTerminalCardListContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlArrow)).EndInit();
            this.pnlArrow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit txtSearchTerminal;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTerminalStatus;
        private System.Windows.Forms.Panel pnlSearchTerminal;
        private System.Windows.Forms.Panel pnlMonitor;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControlMonitorDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMonitorDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colPunchTime;
        private DevExpress.XtraGrid.Columns.GridColumn colAction;
        private DevExpress.XtraGrid.Columns.GridColumn colTerminal;
        private DevExpress.XtraGrid.Columns.GridColumn colVerifyMode;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.LabelControl lblNameData;
        private DevExpress.XtraEditors.LabelControl lblPinData;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblPin;
        private DevExpress.XtraEditors.PictureEdit picAttPhoto;
        private DevExpress.XtraEditors.PictureEdit picUserPhoto;
        private DevExpress.XtraEditors.LabelControl lblAttPhoto;
        private DevExpress.XtraEditors.LabelControl lblUserPhoto;
        private DevExpress.XtraGrid.GridControl gridControlEvent;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEvent;
        private DevExpress.XtraGrid.Columns.GridColumn colEventTime;
        private DevExpress.XtraGrid.Columns.GridColumn colContentdata;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.SimpleButton btnShowDetails;
        private System.Windows.Forms.Panel pnlTerminalCardListTop;
        private System.Windows.Forms.Panel pnlTerminalCardListContent;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panTerCards;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl pnlArrow;
        private DevExpress.XtraEditors.PanelControl pnlLine;
        private DevExpress.XtraEditors.LabelControl lblSplite;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.CheckEdit ckbRunningBackground;
    }
}
