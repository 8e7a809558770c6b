namespace BelviFen.UI.Payroll
{
    partial class FrmModifyPayRecord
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifyPayRecord));
            this.gBEarning = new System.Windows.Forms.GroupBox();
            this.txtOEBTOther = new DevExpress.XtraEditors.SpinEdit();
            this.labOEBTOther = new System.Windows.Forms.Label();
            this.txtOEBTCom = new DevExpress.XtraEditors.SpinEdit();
            this.labOEBTCom = new System.Windows.Forms.Label();
            this.txtOEATOther = new DevExpress.XtraEditors.SpinEdit();
            this.labOEATOther = new System.Windows.Forms.Label();
            this.gCEarnings = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColOtherName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColTaxMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riComBoxTaxMode1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gColFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riComBoxFrom1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gColRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColAddEarnings = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColDelEarnings = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.txtOEATCom = new DevExpress.XtraEditors.SpinEdit();
            this.labOEATCom = new System.Windows.Forms.Label();
            this.lblOtherEarnings = new System.Windows.Forms.Label();
            this.labDateFrom = new System.Windows.Forms.Label();
            this.gBDeduction = new System.Windows.Forms.GroupBox();
            this.txtODATEmp = new DevExpress.XtraEditors.SpinEdit();
            this.labODATEmp = new System.Windows.Forms.Label();
            this.txtODBTEmp = new DevExpress.XtraEditors.SpinEdit();
            this.labODBTEmp = new System.Windows.Forms.Label();
            this.txtODBTCom = new DevExpress.XtraEditors.SpinEdit();
            this.labODBTCom = new System.Windows.Forms.Label();
            this.gCDeductions = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._gColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gColOtherName = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gColAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gColTaxMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riComBoxTaxMode2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this._gColFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riComBoxFrom2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this._gColRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gColAddDeductions = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gColDelDeductions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtODATCom = new DevExpress.XtraEditors.SpinEdit();
            this.labODATCom = new System.Windows.Forms.Label();
            this.lblOtherDeductions = new System.Windows.Forms.Label();
            this.txtENetPay = new DevExpress.XtraEditors.SpinEdit();
            this.lblNetPay = new System.Windows.Forms.Label();
            this.btnSave = new BelviFen.LorriNo.SimpleButton();
            this.bindingSourceEarning = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceDeductable = new System.Windows.Forms.BindingSource(this.components);
            this.btnCancel = new BelviFen.LorriNo.SimpleButton();
            this.dEditFrom = new DevExpress.XtraEditors.DateEdit();
            this.dEditTo = new DevExpress.XtraEditors.DateEdit();
            this.labDateTo = new System.Windows.Forms.Label();
            this.gBFormulaResult = new System.Windows.Forms.GroupBox();
            this.txtFEATOther = new DevExpress.XtraEditors.SpinEdit();
            this.labFEATOther = new System.Windows.Forms.Label();
            this.txtFEBTOther = new DevExpress.XtraEditors.SpinEdit();
            this.labFEBTOther = new System.Windows.Forms.Label();
            this.txtFEBTCom = new DevExpress.XtraEditors.SpinEdit();
            this.labFEBTCom = new System.Windows.Forms.Label();
            this.txtFEATCom = new DevExpress.XtraEditors.SpinEdit();
            this.labFEATCom = new System.Windows.Forms.Label();
            this.txtFDATEmp = new DevExpress.XtraEditors.SpinEdit();
            this.labFDATEmp = new System.Windows.Forms.Label();
            this.txtFDBTEmp = new DevExpress.XtraEditors.SpinEdit();
            this.labFDBTEmp = new System.Windows.Forms.Label();
            this.txtFDBTCom = new DevExpress.XtraEditors.SpinEdit();
            this.labFDBTCom = new System.Windows.Forms.Label();
            this.txtFDATCom = new DevExpress.XtraEditors.SpinEdit();
            this.labFDATCom = new System.Windows.Forms.Label();
            this.gCformulaResult = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColFTaxMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColFFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labCTC = new System.Windows.Forms.Label();
            this.txtCTC = new System.Windows.Forms.TextBox();
            this.txtBoxRepaymentTotal = new System.Windows.Forms.TextBox();
            this.labRepayment = new System.Windows.Forms.Label();
            this.txtBoxReimbursementTotal = new System.Windows.Forms.TextBox();
            this.labReimbursement = new System.Windows.Forms.Label();
            this.txtTaxEmp = new DevExpress.XtraEditors.SpinEdit();
            this.labTaxEmp = new System.Windows.Forms.Label();
            this.txtTaxCom = new DevExpress.XtraEditors.SpinEdit();
            this.labTaxCom = new System.Windows.Forms.Label();
            this.txtTotalTax = new DevExpress.XtraEditors.SpinEdit();
            this.labTotalTax = new System.Windows.Forms.Label();
            this.txtTotalCost = new DevExpress.XtraEditors.SpinEdit();
            this.labTotalCost = new System.Windows.Forms.Label();
            this.txtTCC = new DevExpress.XtraEditors.SpinEdit();
            this.labTCC = new System.Windows.Forms.Label();
            this.txtTWOT = new DevExpress.XtraEditors.SpinEdit();
            this.labTWOT = new System.Windows.Forms.Label();
            this.txtGBT = new DevExpress.XtraEditors.SpinEdit();
            this.labGBT = new System.Windows.Forms.Label();
            this.btnCalaulateAndSave = new BelviFen.LorriNo.SimpleButton();
            this.gBEarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEBTOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEBTCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEATOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCEarnings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComBoxTaxMode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComBoxFrom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEATCom.Properties)).BeginInit();
            this.gBDeduction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtODATEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtODBTEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtODBTCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCDeductions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComBoxTaxMode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComBoxFrom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtODATCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtENetPay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDeductable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditTo.Properties)).BeginInit();
            this.gBFormulaResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEATOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEBTOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEBTCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEATCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFDATEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFDBTEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFDBTCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFDATCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCformulaResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxCom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTCC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTWOT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGBT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gBEarning
            // 
            this.gBEarning.BackColor = System.Drawing.Color.Transparent;
            this.gBEarning.Controls.Add(this.txtOEBTOther);
            this.gBEarning.Controls.Add(this.labOEBTOther);
            this.gBEarning.Controls.Add(this.txtOEBTCom);
            this.gBEarning.Controls.Add(this.labOEBTCom);
            this.gBEarning.Controls.Add(this.txtOEATOther);
            this.gBEarning.Controls.Add(this.labOEATOther);
            this.gBEarning.Controls.Add(this.gCEarnings);
            this.gBEarning.Controls.Add(this.txtOEATCom);
            this.gBEarning.Controls.Add(this.labOEATCom);
            this.gBEarning.Controls.Add(this.lblOtherEarnings);
            this.gBEarning.Location = new System.Drawing.Point(402, 60);
            this.gBEarning.Name = "gBEarning";
            this.gBEarning.Size = new System.Drawing.Size(462, 220);
            this.gBEarning.TabIndex = 11;
            this.gBEarning.TabStop = false;
            this.gBEarning.Text = "Earnings";
            // 
            // txtOEBTOther
            // 
            this.txtOEBTOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtOEBTOther.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtOEBTOther.Enabled = false;
            this.txtOEBTOther.Location = new System.Drawing.Point(337, 168);
            this.txtOEBTOther.Name = "txtOEBTOther";
            this.txtOEBTOther.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtOEBTOther.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOEBTOther.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtOEBTOther.Size = new System.Drawing.Size(100, 20);
            this.txtOEBTOther.TabIndex = 36;
            // 
            // labOEBTOther
            // 
            this.labOEBTOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labOEBTOther.AutoSize = true;
            this.labOEBTOther.Location = new System.Drawing.Point(232, 171);
            this.labOEBTOther.Name = "labOEBTOther";
            this.labOEBTOther.Size = new System.Drawing.Size(65, 14);
            this.labOEBTOther.TabIndex = 35;
            this.labOEBTOther.Text = "EBT Other";
            // 
            // txtOEBTCom
            // 
            this.txtOEBTCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtOEBTCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtOEBTCom.Enabled = false;
            this.txtOEBTCom.Location = new System.Drawing.Point(126, 168);
            this.txtOEBTCom.Name = "txtOEBTCom";
            this.txtOEBTCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtOEBTCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOEBTCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtOEBTCom.Size = new System.Drawing.Size(100, 20);
            this.txtOEBTCom.TabIndex = 34;
            // 
            // labOEBTCom
            // 
            this.labOEBTCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labOEBTCom.AutoSize = true;
            this.labOEBTCom.Location = new System.Drawing.Point(20, 171);
            this.labOEBTCom.Name = "labOEBTCom";
            this.labOEBTCom.Size = new System.Drawing.Size(61, 14);
            this.labOEBTCom.TabIndex = 33;
            this.labOEBTCom.Text = "EBT Com.";
            // 
            // txtOEATOther
            // 
            this.txtOEATOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtOEATOther.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtOEATOther.Enabled = false;
            this.txtOEATOther.Location = new System.Drawing.Point(337, 194);
            this.txtOEATOther.Name = "txtOEATOther";
            this.txtOEATOther.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtOEATOther.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOEATOther.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtOEATOther.Size = new System.Drawing.Size(100, 20);
            this.txtOEATOther.TabIndex = 32;
            // 
            // labOEATOther
            // 
            this.labOEATOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labOEATOther.AutoSize = true;
            this.labOEATOther.Location = new System.Drawing.Point(232, 197);
            this.labOEATOther.Name = "labOEATOther";
            this.labOEATOther.Size = new System.Drawing.Size(66, 14);
            this.labOEATOther.TabIndex = 31;
            this.labOEATOther.Text = "EAT Other";
            // 
            // gCEarnings
            // 
            this.gCEarnings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gCEarnings.Cursor = System.Windows.Forms.Cursors.Default;
            this.gCEarnings.Location = new System.Drawing.Point(23, 45);
            this.gCEarnings.MainView = this.gridView1;
            this.gCEarnings.Name = "gCEarnings";
            this.gCEarnings.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riComBoxTaxMode1,
            this.riComBoxFrom1});
            this.gCEarnings.Size = new System.Drawing.Size(414, 117);
            this.gCEarnings.TabIndex = 30;
            this.gCEarnings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColType,
            this.gColOtherName,
            this.gColAmount,
            this.gColTaxMode,
            this.gColFrom,
            this.gColRemark,
            this.gColAddEarnings,
            this.gColDelEarnings});
            this.gridView1.GridControl = this.gCEarnings;
            this.gridView1.Images = this.imageCollection1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
            // 
            // gColType
            // 
            this.gColType.Caption = "Type";
            this.gColType.FieldName = "otherSaveType";
            this.gColType.Name = "gColType";
            this.gColType.OptionsColumn.ReadOnly = true;
            this.gColType.Visible = true;
            this.gColType.VisibleIndex = 0;
            this.gColType.Width = 65;
            // 
            // gColOtherName
            // 
            this.gColOtherName.Caption = "Name";
            this.gColOtherName.FieldName = "otherType";
            this.gColOtherName.Name = "gColOtherName";
            this.gColOtherName.Visible = true;
            this.gColOtherName.VisibleIndex = 1;
            // 
            // gColAmount
            // 
            this.gColAmount.Caption = "Amount";
            this.gColAmount.DisplayFormat.FormatString = "#0.##";
            this.gColAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gColAmount.FieldName = "otherAmount";
            this.gColAmount.Name = "gColAmount";
            this.gColAmount.Visible = true;
            this.gColAmount.VisibleIndex = 2;
            this.gColAmount.Width = 65;
            // 
            // gColTaxMode
            // 
            this.gColTaxMode.Caption = "Tax Mode";
            this.gColTaxMode.ColumnEdit = this.riComBoxTaxMode1;
            this.gColTaxMode.FieldName = "TaxModeObj";
            this.gColTaxMode.Name = "gColTaxMode";
            this.gColTaxMode.Visible = true;
            this.gColTaxMode.VisibleIndex = 3;
            // 
            // riComBoxTaxMode1
            // 
            this.riComBoxTaxMode1.AutoHeight = false;
            this.riComBoxTaxMode1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riComBoxTaxMode1.Name = "riComBoxTaxMode1";
            this.riComBoxTaxMode1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gColFrom
            // 
            this.gColFrom.Caption = "From";
            this.gColFrom.ColumnEdit = this.riComBoxFrom1;
            this.gColFrom.FieldName = "SourceFrom";
            this.gColFrom.Name = "gColFrom";
            this.gColFrom.Visible = true;
            this.gColFrom.VisibleIndex = 4;
            // 
            // riComBoxFrom1
            // 
            this.riComBoxFrom1.AutoHeight = false;
            this.riComBoxFrom1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riComBoxFrom1.Name = "riComBoxFrom1";
            this.riComBoxFrom1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gColRemark
            // 
            this.gColRemark.Caption = "Remark";
            this.gColRemark.FieldName = "otherRemark";
            this.gColRemark.Name = "gColRemark";
            this.gColRemark.Visible = true;
            this.gColRemark.VisibleIndex = 5;
            this.gColRemark.Width = 65;
            // 
            // gColAddEarnings
            // 
            this.gColAddEarnings.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.gColAddEarnings.ImageIndex = 0;
            this.gColAddEarnings.Name = "gColAddEarnings";
            this.gColAddEarnings.OptionsColumn.AllowEdit = false;
            this.gColAddEarnings.Visible = true;
            this.gColAddEarnings.VisibleIndex = 6;
            this.gColAddEarnings.Width = 30;
            // 
            // gColDelEarnings
            // 
            this.gColDelEarnings.Name = "gColDelEarnings";
            this.gColDelEarnings.OptionsColumn.AllowEdit = false;
            this.gColDelEarnings.Visible = true;
            this.gColDelEarnings.VisibleIndex = 7;
            this.gColDelEarnings.Width = 30;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "delete.png");
            this.imageCollection1.Images.SetKeyName(1, "add.png");
            // 
            // txtOEATCom
            // 
            this.txtOEATCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtOEATCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtOEATCom.Enabled = false;
            this.txtOEATCom.Location = new System.Drawing.Point(126, 194);
            this.txtOEATCom.Name = "txtOEATCom";
            this.txtOEATCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtOEATCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOEATCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtOEATCom.Size = new System.Drawing.Size(100, 20);
            this.txtOEATCom.TabIndex = 29;
            // 
            // labOEATCom
            // 
            this.labOEATCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labOEATCom.AutoSize = true;
            this.labOEATCom.Location = new System.Drawing.Point(20, 197);
            this.labOEATCom.Name = "labOEATCom";
            this.labOEATCom.Size = new System.Drawing.Size(62, 14);
            this.labOEATCom.TabIndex = 21;
            this.labOEATCom.Text = "EAT Com.";
            // 
            // lblOtherEarnings
            // 
            this.lblOtherEarnings.AutoSize = true;
            this.lblOtherEarnings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblOtherEarnings.Location = new System.Drawing.Point(20, 28);
            this.lblOtherEarnings.Name = "lblOtherEarnings";
            this.lblOtherEarnings.Size = new System.Drawing.Size(172, 14);
            this.lblOtherEarnings.TabIndex = 20;
            this.lblOtherEarnings.Text = "Other Eaming Components";
            // 
            // labDateFrom
            // 
            this.labDateFrom.AutoSize = true;
            this.labDateFrom.Location = new System.Drawing.Point(32, 60);
            this.labDateFrom.Name = "labDateFrom";
            this.labDateFrom.Size = new System.Drawing.Size(34, 14);
            this.labDateFrom.TabIndex = 12;
            this.labDateFrom.Text = "From";
            // 
            // gBDeduction
            // 
            this.gBDeduction.BackColor = System.Drawing.Color.Transparent;
            this.gBDeduction.Controls.Add(this.txtODATEmp);
            this.gBDeduction.Controls.Add(this.labODATEmp);
            this.gBDeduction.Controls.Add(this.txtODBTEmp);
            this.gBDeduction.Controls.Add(this.labODBTEmp);
            this.gBDeduction.Controls.Add(this.txtODBTCom);
            this.gBDeduction.Controls.Add(this.labODBTCom);
            this.gBDeduction.Controls.Add(this.gCDeductions);
            this.gBDeduction.Controls.Add(this.txtODATCom);
            this.gBDeduction.Controls.Add(this.labODATCom);
            this.gBDeduction.Controls.Add(this.lblOtherDeductions);
            this.gBDeduction.Location = new System.Drawing.Point(402, 286);
            this.gBDeduction.Name = "gBDeduction";
            this.gBDeduction.Size = new System.Drawing.Size(462, 220);
            this.gBDeduction.TabIndex = 13;
            this.gBDeduction.TabStop = false;
            this.gBDeduction.Text = "Deductions";
            // 
            // txtODATEmp
            // 
            this.txtODATEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtODATEmp.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtODATEmp.Enabled = false;
            this.txtODATEmp.Location = new System.Drawing.Point(337, 194);
            this.txtODATEmp.Name = "txtODATEmp";
            this.txtODATEmp.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtODATEmp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtODATEmp.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtODATEmp.Size = new System.Drawing.Size(100, 20);
            this.txtODATEmp.TabIndex = 54;
            // 
            // labODATEmp
            // 
            this.labODATEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labODATEmp.AutoSize = true;
            this.labODATEmp.Location = new System.Drawing.Point(234, 197);
            this.labODATEmp.Name = "labODATEmp";
            this.labODATEmp.Size = new System.Drawing.Size(63, 14);
            this.labODATEmp.TabIndex = 53;
            this.labODATEmp.Text = "DAT Emp.";
            // 
            // txtODBTEmp
            // 
            this.txtODBTEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtODBTEmp.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtODBTEmp.Enabled = false;
            this.txtODBTEmp.Location = new System.Drawing.Point(337, 168);
            this.txtODBTEmp.Name = "txtODBTEmp";
            this.txtODBTEmp.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtODBTEmp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtODBTEmp.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtODBTEmp.Size = new System.Drawing.Size(100, 20);
            this.txtODBTEmp.TabIndex = 52;
            // 
            // labODBTEmp
            // 
            this.labODBTEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labODBTEmp.AutoSize = true;
            this.labODBTEmp.Location = new System.Drawing.Point(234, 171);
            this.labODBTEmp.Name = "labODBTEmp";
            this.labODBTEmp.Size = new System.Drawing.Size(62, 14);
            this.labODBTEmp.TabIndex = 51;
            this.labODBTEmp.Text = "DBT Emp.";
            // 
            // txtODBTCom
            // 
            this.txtODBTCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtODBTCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtODBTCom.Enabled = false;
            this.txtODBTCom.Location = new System.Drawing.Point(128, 168);
            this.txtODBTCom.Name = "txtODBTCom";
            this.txtODBTCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtODBTCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtODBTCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtODBTCom.Size = new System.Drawing.Size(98, 20);
            this.txtODBTCom.TabIndex = 50;
            // 
            // labODBTCom
            // 
            this.labODBTCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labODBTCom.AutoSize = true;
            this.labODBTCom.Location = new System.Drawing.Point(22, 171);
            this.labODBTCom.Name = "labODBTCom";
            this.labODBTCom.Size = new System.Drawing.Size(62, 14);
            this.labODBTCom.TabIndex = 49;
            this.labODBTCom.Text = "DBT Com.";
            // 
            // gCDeductions
            // 
            this.gCDeductions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gCDeductions.Cursor = System.Windows.Forms.Cursors.Default;
            this.gCDeductions.Location = new System.Drawing.Point(25, 45);
            this.gCDeductions.MainView = this.gridView2;
            this.gCDeductions.Name = "gCDeductions";
            this.gCDeductions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riComBoxFrom2,
            this.riComBoxTaxMode2});
            this.gCDeductions.Size = new System.Drawing.Size(412, 117);
            this.gCDeductions.TabIndex = 48;
            this.gCDeductions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._gColType,
            this._gColOtherName,
            this._gColAmount,
            this._gColTaxMode,
            this._gColFrom,
            this._gColRemark,
            this._gColAddDeductions,
            this._gColDelDeductions});
            this.gridView2.GridControl = this.gCDeductions;
            this.gridView2.Images = this.imageCollection1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell);
            this.gridView2.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            this.gridView2.Click += new System.EventHandler(this.gridView2_Click);
            // 
            // _gColType
            // 
            this._gColType.Caption = "Type";
            this._gColType.FieldName = "otherSaveType";
            this._gColType.Name = "_gColType";
            this._gColType.OptionsColumn.ReadOnly = true;
            this._gColType.Visible = true;
            this._gColType.VisibleIndex = 0;
            this._gColType.Width = 65;
            // 
            // _gColOtherName
            // 
            this._gColOtherName.Caption = "Name";
            this._gColOtherName.FieldName = "otherType";
            this._gColOtherName.Name = "_gColOtherName";
            this._gColOtherName.Visible = true;
            this._gColOtherName.VisibleIndex = 1;
            // 
            // _gColAmount
            // 
            this._gColAmount.Caption = "Amount";
            this._gColAmount.DisplayFormat.FormatString = "#0.##";
            this._gColAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._gColAmount.FieldName = "otherAmount";
            this._gColAmount.Name = "_gColAmount";
            this._gColAmount.Visible = true;
            this._gColAmount.VisibleIndex = 2;
            this._gColAmount.Width = 65;
            // 
            // _gColTaxMode
            // 
            this._gColTaxMode.Caption = "Tax Mode";
            this._gColTaxMode.ColumnEdit = this.riComBoxTaxMode2;
            this._gColTaxMode.FieldName = "TaxModeObj";
            this._gColTaxMode.Name = "_gColTaxMode";
            this._gColTaxMode.Visible = true;
            this._gColTaxMode.VisibleIndex = 3;
            // 
            // riComBoxTaxMode2
            // 
            this.riComBoxTaxMode2.AutoHeight = false;
            this.riComBoxTaxMode2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riComBoxTaxMode2.Name = "riComBoxTaxMode2";
            this.riComBoxTaxMode2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // _gColFrom
            // 
            this._gColFrom.Caption = "From";
            this._gColFrom.ColumnEdit = this.riComBoxFrom2;
            this._gColFrom.FieldName = "SourceFrom";
            this._gColFrom.Name = "_gColFrom";
            this._gColFrom.Visible = true;
            this._gColFrom.VisibleIndex = 4;
            // 
            // riComBoxFrom2
            // 
            this.riComBoxFrom2.AutoHeight = false;
            this.riComBoxFrom2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riComBoxFrom2.Name = "riComBoxFrom2";
            this.riComBoxFrom2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // _gColRemark
            // 
            this._gColRemark.Caption = "Remark";
            this._gColRemark.FieldName = "otherRemark";
            this._gColRemark.Name = "_gColRemark";
            this._gColRemark.Visible = true;
            this._gColRemark.VisibleIndex = 5;
            this._gColRemark.Width = 65;
            // 
            // _gColAddDeductions
            // 
            this._gColAddDeductions.ImageAlignment = System.Drawing.StringAlignment.Center;
            this._gColAddDeductions.ImageIndex = 0;
            this._gColAddDeductions.Name = "_gColAddDeductions";
            this._gColAddDeductions.OptionsColumn.AllowEdit = false;
            this._gColAddDeductions.Visible = true;
            this._gColAddDeductions.VisibleIndex = 6;
            this._gColAddDeductions.Width = 30;
            // 
            // _gColDelDeductions
            // 
            this._gColDelDeductions.Name = "_gColDelDeductions";
            this._gColDelDeductions.OptionsColumn.AllowEdit = false;
            this._gColDelDeductions.Visible = true;
            this._gColDelDeductions.VisibleIndex = 7;
            this._gColDelDeductions.Width = 30;
            // 
            // txtODATCom
            // 
            this.txtODATCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtODATCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtODATCom.Enabled = false;
            this.txtODATCom.Location = new System.Drawing.Point(128, 194);
            this.txtODATCom.Name = "txtODATCom";
            this.txtODATCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtODATCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtODATCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtODATCom.Size = new System.Drawing.Size(98, 20);
            this.txtODATCom.TabIndex = 47;
            // 
            // labODATCom
            // 
            this.labODATCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labODATCom.AutoSize = true;
            this.labODATCom.Location = new System.Drawing.Point(22, 197);
            this.labODATCom.Name = "labODATCom";
            this.labODATCom.Size = new System.Drawing.Size(63, 14);
            this.labODATCom.TabIndex = 39;
            this.labODATCom.Text = "DAT Com.";
            // 
            // lblOtherDeductions
            // 
            this.lblOtherDeductions.AutoSize = true;
            this.lblOtherDeductions.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblOtherDeductions.Location = new System.Drawing.Point(22, 28);
            this.lblOtherDeductions.Name = "lblOtherDeductions";
            this.lblOtherDeductions.Size = new System.Drawing.Size(191, 14);
            this.lblOtherDeductions.TabIndex = 38;
            this.lblOtherDeductions.Text = "Other Deduction Components";
            // 
            // txtENetPay
            // 
            this.txtENetPay.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtENetPay.Enabled = false;
            this.txtENetPay.Location = new System.Drawing.Point(367, 564);
            this.txtENetPay.Name = "txtENetPay";
            this.txtENetPay.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtENetPay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtENetPay.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtENetPay.Size = new System.Drawing.Size(98, 20);
            this.txtENetPay.TabIndex = 25;
            // 
            // lblNetPay
            // 
            this.lblNetPay.AutoSize = true;
            this.lblNetPay.Location = new System.Drawing.Point(263, 567);
            this.lblNetPay.Name = "lblNetPay";
            this.lblNetPay.Size = new System.Drawing.Size(50, 14);
            this.lblNetPay.TabIndex = 23;
            this.lblNetPay.Text = "Net Pay";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.Location = new System.Drawing.Point(574, 550);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(125, 25);
            this.btnSave.TabIndex = 52;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Location = new System.Drawing.Point(723, 550);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 25);
            this.btnCancel.TabIndex = 55;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dEditFrom
            // 
            this.dEditFrom.EditValue = new System.DateTime(2015, 9, 24, 0, 0, 0, 0);
            this.dEditFrom.Enabled = false;
            this.dEditFrom.Location = new System.Drawing.Point(156, 57);
            this.dEditFrom.Name = "dEditFrom";
            this.dEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEditFrom.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.dEditFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEditFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEditFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEditFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dEditFrom.Size = new System.Drawing.Size(160, 20);
            this.dEditFrom.TabIndex = 56;
            // 
            // dEditTo
            // 
            this.dEditTo.EditValue = new System.DateTime(2015, 9, 24, 0, 0, 0, 0);
            this.dEditTo.Enabled = false;
            this.dEditTo.Location = new System.Drawing.Point(156, 90);
            this.dEditTo.Name = "dEditTo";
            this.dEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEditTo.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.dEditTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEditTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEditTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEditTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dEditTo.Size = new System.Drawing.Size(160, 20);
            this.dEditTo.TabIndex = 58;
            // 
            // labDateTo
            // 
            this.labDateTo.AutoSize = true;
            this.labDateTo.Location = new System.Drawing.Point(32, 93);
            this.labDateTo.Name = "labDateTo";
            this.labDateTo.Size = new System.Drawing.Size(22, 14);
            this.labDateTo.TabIndex = 57;
            this.labDateTo.Text = "To";
            // 
            // gBFormulaResult
            // 
            this.gBFormulaResult.BackColor = System.Drawing.Color.Transparent;
            this.gBFormulaResult.Controls.Add(this.txtFEATOther);
            this.gBFormulaResult.Controls.Add(this.labFEATOther);
            this.gBFormulaResult.Controls.Add(this.txtFEBTOther);
            this.gBFormulaResult.Controls.Add(this.labFEBTOther);
            this.gBFormulaResult.Controls.Add(this.txtFEBTCom);
            this.gBFormulaResult.Controls.Add(this.labFEBTCom);
            this.gBFormulaResult.Controls.Add(this.txtFEATCom);
            this.gBFormulaResult.Controls.Add(this.labFEATCom);
            this.gBFormulaResult.Controls.Add(this.txtFDATEmp);
            this.gBFormulaResult.Controls.Add(this.labFDATEmp);
            this.gBFormulaResult.Controls.Add(this.txtFDBTEmp);
            this.gBFormulaResult.Controls.Add(this.labFDBTEmp);
            this.gBFormulaResult.Controls.Add(this.txtFDBTCom);
            this.gBFormulaResult.Controls.Add(this.labFDBTCom);
            this.gBFormulaResult.Controls.Add(this.txtFDATCom);
            this.gBFormulaResult.Controls.Add(this.labFDATCom);
            this.gBFormulaResult.Controls.Add(this.gCformulaResult);
            this.gBFormulaResult.Location = new System.Drawing.Point(12, 229);
            this.gBFormulaResult.Name = "gBFormulaResult";
            this.gBFormulaResult.Size = new System.Drawing.Size(370, 245);
            this.gBFormulaResult.TabIndex = 59;
            this.gBFormulaResult.TabStop = false;
            this.gBFormulaResult.Text = "FormulaResult";
            // 
            // txtFEATOther
            // 
            this.txtFEATOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFEATOther.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFEATOther.Enabled = false;
            this.txtFEATOther.Location = new System.Drawing.Point(254, 167);
            this.txtFEATOther.Name = "txtFEATOther";
            this.txtFEATOther.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtFEATOther.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFEATOther.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtFEATOther.Size = new System.Drawing.Size(100, 20);
            this.txtFEATOther.TabIndex = 70;
            // 
            // labFEATOther
            // 
            this.labFEATOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labFEATOther.AutoSize = true;
            this.labFEATOther.Location = new System.Drawing.Point(189, 170);
            this.labFEATOther.Name = "labFEATOther";
            this.labFEATOther.Size = new System.Drawing.Size(66, 14);
            this.labFEATOther.TabIndex = 69;
            this.labFEATOther.Text = "EAT Other";
            // 
            // txtFEBTOther
            // 
            this.txtFEBTOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFEBTOther.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFEBTOther.Enabled = false;
            this.txtFEBTOther.Location = new System.Drawing.Point(254, 141);
            this.txtFEBTOther.Name = "txtFEBTOther";
            this.txtFEBTOther.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtFEBTOther.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFEBTOther.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtFEBTOther.Size = new System.Drawing.Size(100, 20);
            this.txtFEBTOther.TabIndex = 68;
            // 
            // labFEBTOther
            // 
            this.labFEBTOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labFEBTOther.AutoSize = true;
            this.labFEBTOther.Location = new System.Drawing.Point(189, 144);
            this.labFEBTOther.Name = "labFEBTOther";
            this.labFEBTOther.Size = new System.Drawing.Size(65, 14);
            this.labFEBTOther.TabIndex = 67;
            this.labFEBTOther.Text = "EBT Other";
            // 
            // txtFEBTCom
            // 
            this.txtFEBTCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFEBTCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFEBTCom.Enabled = false;
            this.txtFEBTCom.Location = new System.Drawing.Point(77, 141);
            this.txtFEBTCom.Name = "txtFEBTCom";
            this.txtFEBTCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtFEBTCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFEBTCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtFEBTCom.Size = new System.Drawing.Size(98, 20);
            this.txtFEBTCom.TabIndex = 66;
            // 
            // labFEBTCom
            // 
            this.labFEBTCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labFEBTCom.AutoSize = true;
            this.labFEBTCom.Location = new System.Drawing.Point(13, 144);
            this.labFEBTCom.Name = "labFEBTCom";
            this.labFEBTCom.Size = new System.Drawing.Size(61, 14);
            this.labFEBTCom.TabIndex = 65;
            this.labFEBTCom.Text = "EBT Com.";
            // 
            // txtFEATCom
            // 
            this.txtFEATCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFEATCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFEATCom.Enabled = false;
            this.txtFEATCom.Location = new System.Drawing.Point(77, 167);
            this.txtFEATCom.Name = "txtFEATCom";
            this.txtFEATCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtFEATCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFEATCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtFEATCom.Size = new System.Drawing.Size(98, 20);
            this.txtFEATCom.TabIndex = 64;
            // 
            // labFEATCom
            // 
            this.labFEATCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labFEATCom.AutoSize = true;
            this.labFEATCom.Location = new System.Drawing.Point(13, 170);
            this.labFEATCom.Name = "labFEATCom";
            this.labFEATCom.Size = new System.Drawing.Size(62, 14);
            this.labFEATCom.TabIndex = 63;
            this.labFEATCom.Text = "EAT Com.";
            // 
            // txtFDATEmp
            // 
            this.txtFDATEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFDATEmp.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFDATEmp.Enabled = false;
            this.txtFDATEmp.Location = new System.Drawing.Point(254, 219);
            this.txtFDATEmp.Name = "txtFDATEmp";
            this.txtFDATEmp.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtFDATEmp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFDATEmp.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtFDATEmp.Size = new System.Drawing.Size(100, 20);
            this.txtFDATEmp.TabIndex = 62;
            // 
            // labFDATEmp
            // 
            this.labFDATEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labFDATEmp.AutoSize = true;
            this.labFDATEmp.Location = new System.Drawing.Point(189, 222);
            this.labFDATEmp.Name = "labFDATEmp";
            this.labFDATEmp.Size = new System.Drawing.Size(63, 14);
            this.labFDATEmp.TabIndex = 61;
            this.labFDATEmp.Text = "DAT Emp.";
            // 
            // txtFDBTEmp
            // 
            this.txtFDBTEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFDBTEmp.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFDBTEmp.Enabled = false;
            this.txtFDBTEmp.Location = new System.Drawing.Point(254, 193);
            this.txtFDBTEmp.Name = "txtFDBTEmp";
            this.txtFDBTEmp.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtFDBTEmp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFDBTEmp.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtFDBTEmp.Size = new System.Drawing.Size(100, 20);
            this.txtFDBTEmp.TabIndex = 60;
            // 
            // labFDBTEmp
            // 
            this.labFDBTEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labFDBTEmp.AutoSize = true;
            this.labFDBTEmp.Location = new System.Drawing.Point(189, 196);
            this.labFDBTEmp.Name = "labFDBTEmp";
            this.labFDBTEmp.Size = new System.Drawing.Size(62, 14);
            this.labFDBTEmp.TabIndex = 59;
            this.labFDBTEmp.Text = "DBT Emp.";
            // 
            // txtFDBTCom
            // 
            this.txtFDBTCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFDBTCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFDBTCom.Enabled = false;
            this.txtFDBTCom.Location = new System.Drawing.Point(77, 193);
            this.txtFDBTCom.Name = "txtFDBTCom";
            this.txtFDBTCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtFDBTCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFDBTCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtFDBTCom.Size = new System.Drawing.Size(98, 20);
            this.txtFDBTCom.TabIndex = 58;
            // 
            // labFDBTCom
            // 
            this.labFDBTCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labFDBTCom.AutoSize = true;
            this.labFDBTCom.Location = new System.Drawing.Point(13, 196);
            this.labFDBTCom.Name = "labFDBTCom";
            this.labFDBTCom.Size = new System.Drawing.Size(62, 14);
            this.labFDBTCom.TabIndex = 57;
            this.labFDBTCom.Text = "DBT Com.";
            // 
            // txtFDATCom
            // 
            this.txtFDATCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFDATCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFDATCom.Enabled = false;
            this.txtFDATCom.Location = new System.Drawing.Point(77, 219);
            this.txtFDATCom.Name = "txtFDATCom";
            this.txtFDATCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtFDATCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFDATCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtFDATCom.Size = new System.Drawing.Size(98, 20);
            this.txtFDATCom.TabIndex = 56;
            // 
            // labFDATCom
            // 
            this.labFDATCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labFDATCom.AutoSize = true;
            this.labFDATCom.Location = new System.Drawing.Point(13, 222);
            this.labFDATCom.Name = "labFDATCom";
            this.labFDATCom.Size = new System.Drawing.Size(63, 14);
            this.labFDATCom.TabIndex = 55;
            this.labFDATCom.Text = "DAT Com.";
            // 
            // gCformulaResult
            // 
            this.gCformulaResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gCformulaResult.Cursor = System.Windows.Forms.Cursors.Default;
            this.gCformulaResult.Location = new System.Drawing.Point(16, 21);
            this.gCformulaResult.MainView = this.gridView3;
            this.gCformulaResult.Name = "gCformulaResult";
            this.gCformulaResult.Size = new System.Drawing.Size(338, 114);
            this.gCformulaResult.TabIndex = 49;
            this.gCformulaResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColName,
            this.gColResult,
            this.gColPaymentType,
            this.gColFTaxMode,
            this.gColFFrom});
            this.gridView3.GridControl = this.gCformulaResult;
            this.gridView3.Images = this.imageCollection1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gColName
            // 
            this.gColName.Caption = "Name";
            this.gColName.FieldName = "Name";
            this.gColName.Name = "gColName";
            this.gColName.Visible = true;
            this.gColName.VisibleIndex = 0;
            // 
            // gColResult
            // 
            this.gColResult.Caption = "Result";
            this.gColResult.DisplayFormat.FormatString = "#0.##";
            this.gColResult.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gColResult.FieldName = "Result";
            this.gColResult.Name = "gColResult";
            this.gColResult.Visible = true;
            this.gColResult.VisibleIndex = 1;
            // 
            // gColPaymentType
            // 
            this.gColPaymentType.Caption = "Payment Type";
            this.gColPaymentType.FieldName = "PaymentText";
            this.gColPaymentType.Name = "gColPaymentType";
            this.gColPaymentType.Visible = true;
            this.gColPaymentType.VisibleIndex = 2;
            // 
            // gColFTaxMode
            // 
            this.gColFTaxMode.Caption = "TaxMode";
            this.gColFTaxMode.FieldName = "TaxModeObj";
            this.gColFTaxMode.Name = "gColFTaxMode";
            this.gColFTaxMode.Visible = true;
            this.gColFTaxMode.VisibleIndex = 3;
            // 
            // gColFFrom
            // 
            this.gColFFrom.Caption = "From";
            this.gColFFrom.FieldName = "SourceFrom";
            this.gColFFrom.Name = "gColFFrom";
            this.gColFFrom.Visible = true;
            this.gColFFrom.VisibleIndex = 4;
            // 
            // labCTC
            // 
            this.labCTC.AutoSize = true;
            this.labCTC.Location = new System.Drawing.Point(32, 126);
            this.labCTC.Name = "labCTC";
            this.labCTC.Size = new System.Drawing.Size(29, 14);
            this.labCTC.TabIndex = 60;
            this.labCTC.Text = "CTC";
            // 
            // txtCTC
            // 
            this.txtCTC.Enabled = false;
            this.txtCTC.Location = new System.Drawing.Point(156, 123);
            this.txtCTC.Name = "txtCTC";
            this.txtCTC.Size = new System.Drawing.Size(160, 22);
            this.txtCTC.TabIndex = 61;
            // 
            // txtBoxRepaymentTotal
            // 
            this.txtBoxRepaymentTotal.Enabled = false;
            this.txtBoxRepaymentTotal.Location = new System.Drawing.Point(156, 158);
            this.txtBoxRepaymentTotal.Name = "txtBoxRepaymentTotal";
            this.txtBoxRepaymentTotal.Size = new System.Drawing.Size(160, 22);
            this.txtBoxRepaymentTotal.TabIndex = 63;
            // 
            // labRepayment
            // 
            this.labRepayment.AutoSize = true;
            this.labRepayment.Location = new System.Drawing.Point(32, 161);
            this.labRepayment.Name = "labRepayment";
            this.labRepayment.Size = new System.Drawing.Size(69, 14);
            this.labRepayment.TabIndex = 62;
            this.labRepayment.Text = "Repayment";
            // 
            // txtBoxReimbursementTotal
            // 
            this.txtBoxReimbursementTotal.Enabled = false;
            this.txtBoxReimbursementTotal.Location = new System.Drawing.Point(156, 192);
            this.txtBoxReimbursementTotal.Name = "txtBoxReimbursementTotal";
            this.txtBoxReimbursementTotal.Size = new System.Drawing.Size(160, 22);
            this.txtBoxReimbursementTotal.TabIndex = 65;
            // 
            // labReimbursement
            // 
            this.labReimbursement.AutoSize = true;
            this.labReimbursement.Location = new System.Drawing.Point(32, 195);
            this.labReimbursement.Name = "labReimbursement";
            this.labReimbursement.Size = new System.Drawing.Size(92, 14);
            this.labReimbursement.TabIndex = 64;
            this.labReimbursement.Text = "Reimbursement";
            // 
            // txtTaxEmp
            // 
            this.txtTaxEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTaxEmp.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTaxEmp.Enabled = false;
            this.txtTaxEmp.Location = new System.Drawing.Point(266, 480);
            this.txtTaxEmp.Name = "txtTaxEmp";
            this.txtTaxEmp.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtTaxEmp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTaxEmp.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtTaxEmp.Size = new System.Drawing.Size(100, 20);
            this.txtTaxEmp.TabIndex = 72;
            // 
            // labTaxEmp
            // 
            this.labTaxEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labTaxEmp.AutoSize = true;
            this.labTaxEmp.Location = new System.Drawing.Point(201, 483);
            this.labTaxEmp.Name = "labTaxEmp";
            this.labTaxEmp.Size = new System.Drawing.Size(59, 14);
            this.labTaxEmp.TabIndex = 71;
            this.labTaxEmp.Text = "Tax Emp.";
            // 
            // txtTaxCom
            // 
            this.txtTaxCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTaxCom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTaxCom.Enabled = false;
            this.txtTaxCom.Location = new System.Drawing.Point(89, 480);
            this.txtTaxCom.Name = "txtTaxCom";
            this.txtTaxCom.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtTaxCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTaxCom.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtTaxCom.Size = new System.Drawing.Size(98, 20);
            this.txtTaxCom.TabIndex = 70;
            // 
            // labTaxCom
            // 
            this.labTaxCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labTaxCom.AutoSize = true;
            this.labTaxCom.Location = new System.Drawing.Point(25, 483);
            this.labTaxCom.Name = "labTaxCom";
            this.labTaxCom.Size = new System.Drawing.Size(59, 14);
            this.labTaxCom.TabIndex = 69;
            this.labTaxCom.Text = "Tax Com.";
            // 
            // txtTotalTax
            // 
            this.txtTotalTax.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTotalTax.Enabled = false;
            this.txtTotalTax.Location = new System.Drawing.Point(128, 512);
            this.txtTotalTax.Name = "txtTotalTax";
            this.txtTotalTax.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtTotalTax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalTax.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtTotalTax.Size = new System.Drawing.Size(98, 20);
            this.txtTotalTax.TabIndex = 74;
            // 
            // labTotalTax
            // 
            this.labTotalTax.AutoSize = true;
            this.labTotalTax.Location = new System.Drawing.Point(25, 515);
            this.labTotalTax.Name = "labTotalTax";
            this.labTotalTax.Size = new System.Drawing.Size(59, 14);
            this.labTotalTax.TabIndex = 73;
            this.labTotalTax.Text = "Total Tax";
            // 
            // txtTotalCost
            // 
            this.txtTotalCost.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTotalCost.Enabled = false;
            this.txtTotalCost.Location = new System.Drawing.Point(367, 512);
            this.txtTotalCost.Name = "txtTotalCost";
            this.txtTotalCost.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtTotalCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalCost.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtTotalCost.Size = new System.Drawing.Size(98, 20);
            this.txtTotalCost.TabIndex = 76;
            // 
            // labTotalCost
            // 
            this.labTotalCost.AutoSize = true;
            this.labTotalCost.Location = new System.Drawing.Point(263, 515);
            this.labTotalCost.Name = "labTotalCost";
            this.labTotalCost.Size = new System.Drawing.Size(63, 14);
            this.labTotalCost.TabIndex = 75;
            this.labTotalCost.Text = "Total Cost";
            // 
            // txtTCC
            // 
            this.txtTCC.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTCC.Enabled = false;
            this.txtTCC.Location = new System.Drawing.Point(367, 538);
            this.txtTCC.Name = "txtTCC";
            this.txtTCC.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtTCC.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTCC.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtTCC.Size = new System.Drawing.Size(98, 20);
            this.txtTCC.TabIndex = 78;
            // 
            // labTCC
            // 
            this.labTCC.AutoSize = true;
            this.labTCC.Location = new System.Drawing.Point(263, 541);
            this.labTCC.Name = "labTCC";
            this.labTCC.Size = new System.Drawing.Size(29, 14);
            this.labTCC.TabIndex = 77;
            this.labTCC.Text = "TCC";
            // 
            // txtTWOT
            // 
            this.txtTWOT.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTWOT.Enabled = false;
            this.txtTWOT.Location = new System.Drawing.Point(128, 564);
            this.txtTWOT.Name = "txtTWOT";
            this.txtTWOT.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtTWOT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTWOT.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtTWOT.Size = new System.Drawing.Size(98, 20);
            this.txtTWOT.TabIndex = 80;
            // 
            // labTWOT
            // 
            this.labTWOT.AutoSize = true;
            this.labTWOT.Location = new System.Drawing.Point(25, 567);
            this.labTWOT.Name = "labTWOT";
            this.labTWOT.Size = new System.Drawing.Size(44, 14);
            this.labTWOT.TabIndex = 79;
            this.labTWOT.Text = "TWOT";
            // 
            // txtGBT
            // 
            this.txtGBT.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtGBT.Enabled = false;
            this.txtGBT.Location = new System.Drawing.Point(128, 538);
            this.txtGBT.Name = "txtGBT";
            this.txtGBT.Properties.DisplayFormat.FormatString = "#0.##";
            this.txtGBT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtGBT.Properties.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txtGBT.Size = new System.Drawing.Size(98, 20);
            this.txtGBT.TabIndex = 83;
            // 
            // labGBT
            // 
            this.labGBT.AutoSize = true;
            this.labGBT.Location = new System.Drawing.Point(25, 541);
            this.labGBT.Name = "labGBT";
            this.labGBT.Size = new System.Drawing.Size(30, 14);
            this.labGBT.TabIndex = 82;
            this.labGBT.Text = "GBT";
            // 
            // btnCalaulateAndSave
            // 
            this.btnCalaulateAndSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalaulateAndSave.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCalaulateAndSave.Appearance.Options.UseBackColor = true;
            this.btnCalaulateAndSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCalaulateAndSave.Location = new System.Drawing.Point(723, 512);
            this.btnCalaulateAndSave.Name = "btnCalaulateAndSave";
            this.btnCalaulateAndSave.Size = new System.Drawing.Size(125, 25);
            this.btnCalaulateAndSave.TabIndex = 84;
            this.btnCalaulateAndSave.Click += new System.EventHandler(this.btnCalaulateAndSave_Click);
            // 
            // FrmModifyPayRecord
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(876, 600);
            this.Controls.Add(this.btnCalaulateAndSave);
            this.Controls.Add(this.txtGBT);
            this.Controls.Add(this.labGBT);
            this.Controls.Add(this.txtTWOT);
            this.Controls.Add(this.labTWOT);
            this.Controls.Add(this.txtTCC);
            this.Controls.Add(this.labTCC);
            this.Controls.Add(this.txtTotalCost);
            this.Controls.Add(this.labTotalCost);
            this.Controls.Add(this.txtTotalTax);
            this.Controls.Add(this.labTotalTax);
            this.Controls.Add(this.txtTaxEmp);
            this.Controls.Add(this.labTaxEmp);
            this.Controls.Add(this.txtTaxCom);
            this.Controls.Add(this.labTaxCom);
            this.Controls.Add(this.txtBoxReimbursementTotal);
            this.Controls.Add(this.labReimbursement);
            this.Controls.Add(this.txtBoxRepaymentTotal);
            this.Controls.Add(this.labRepayment);
            this.Controls.Add(this.txtCTC);
            this.Controls.Add(this.labCTC);
            this.Controls.Add(this.gBFormulaResult);
            this.Controls.Add(this.dEditTo);
            this.Controls.Add(this.labDateTo);
            this.Controls.Add(this.dEditFrom);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtENetPay);
            this.Controls.Add(this.lblNetPay);
            this.Controls.Add(this.gBDeduction);
            this.Controls.Add(this.labDateFrom);
            this.Controls.Add(this.gBEarning);
            this.Name = "FrmModifyPayRecord";
            this.Load += new System.EventHandler(this.FrmModifyPayslip_Load);
            this.Controls.SetChildIndex(this.gBEarning, 0);
            this.Controls.SetChildIndex(this.labDateFrom, 0);
            this.Controls.SetChildIndex(this.gBDeduction, 0);
            this.Controls.SetChildIndex(this.lblNetPay, 0);
            this.Controls.SetChildIndex(this.txtENetPay, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.dEditFrom, 0);
            this.Controls.SetChildIndex(this.labDateTo, 0);
            this.Controls.SetChildIndex(this.dEditTo, 0);
            this.Controls.SetChildIndex(this.gBFormulaResult, 0);
            this.Controls.SetChildIndex(this.labCTC, 0);
            this.Controls.SetChildIndex(this.txtCTC, 0);
            this.Controls.SetChildIndex(this.labRepayment, 0);
            this.Controls.SetChildIndex(this.txtBoxRepaymentTotal, 0);
            this.Controls.SetChildIndex(this.labReimbursement, 0);
            this.Controls.SetChildIndex(this.txtBoxReimbursementTotal, 0);
            this.Controls.SetChildIndex(this.labTaxCom, 0);
            this.Controls.SetChildIndex(this.txtTaxCom, 0);
            this.Controls.SetChildIndex(this.labTaxEmp, 0);
            this.Controls.SetChildIndex(this.txtTaxEmp, 0);
            this.Controls.SetChildIndex(this.labTotalTax, 0);
            this.Controls.SetChildIndex(this.txtTotalTax, 0);
            this.Controls.SetChildIndex(this.labTotalCost, 0);
            this.Controls.SetChildIndex(this.txtTotalCost, 0);
            this.Controls.SetChildIndex(this.labTCC, 0);
            this.Controls.SetChildIndex(this.txtTCC, 0);
            this.Controls.SetChildIndex(this.labTWOT, 0);
            this.Controls.SetChildIndex(this.txtTWOT, 0);
            this.Controls.SetChildIndex(this.labGBT, 0);
            this.Controls.SetChildIndex(this.txtGBT, 0);
            this.Controls.SetChildIndex(this.btnCalaulateAndSave, 0);
            this.gBEarning.ResumeLayout(false);
            this.gBEarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEBTOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEBTCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEATOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCEarnings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComBoxTaxMode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComBoxFrom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEATCom.Properties)).EndInit();
            this.gBDeduction.ResumeLayout(false);
            this.gBDeduction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtODATEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtODBTEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtODBTCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCDeductions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComBoxTaxMode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComBoxFrom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtODATCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtENetPay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDeductable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditTo.Properties)).EndInit();
            this.gBFormulaResult.ResumeLayout(false);
            this.gBFormulaResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEATOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEBTOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEBTCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEATCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFDATEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFDBTEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFDBTCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFDATCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCformulaResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxCom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTCC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTWOT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGBT.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gBEarning;
        private System.Windows.Forms.GroupBox gBDeduction;
        private DevExpress.XtraEditors.SpinEdit txtOEATCom;
        private System.Windows.Forms.Label labDateFrom;
        private System.Windows.Forms.Label labOEATCom;
        private System.Windows.Forms.Label lblOtherEarnings;
        private DevExpress.XtraGrid.GridControl gCEarnings;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gColType;
        private DevExpress.XtraGrid.Columns.GridColumn gColAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gColRemark;
        private DevExpress.XtraEditors.SpinEdit txtENetPay;
        private System.Windows.Forms.Label lblNetPay;
        private DevExpress.XtraGrid.GridControl gCDeductions;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn _gColType;
        private DevExpress.XtraGrid.Columns.GridColumn _gColAmount;
        private DevExpress.XtraGrid.Columns.GridColumn _gColRemark;
        private DevExpress.XtraEditors.SpinEdit txtODATCom;
        private System.Windows.Forms.Label labODATCom;
        private System.Windows.Forms.Label lblOtherDeductions;
        private BelviFen.LorriNo.SimpleButton btnSave;
        private DevExpress.XtraGrid.Columns.GridColumn gColAddEarnings;
        private DevExpress.XtraGrid.Columns.GridColumn gColDelEarnings;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn _gColAddDeductions;
        private DevExpress.XtraGrid.Columns.GridColumn _gColDelDeductions;
        private System.Windows.Forms.BindingSource bindingSourceEarning;
        private System.Windows.Forms.BindingSource bindingSourceDeductable;
        private BelviFen.LorriNo.SimpleButton btnCancel;
        private DevExpress.XtraEditors.DateEdit dEditFrom;
        private DevExpress.XtraEditors.DateEdit dEditTo;
        private System.Windows.Forms.Label labDateTo;
        private System.Windows.Forms.GroupBox gBFormulaResult;
        private DevExpress.XtraGrid.GridControl gCformulaResult;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gColName;
        private DevExpress.XtraGrid.Columns.GridColumn gColResult;
        private System.Windows.Forms.Label labCTC;
        private System.Windows.Forms.TextBox txtCTC;
        private DevExpress.XtraGrid.Columns.GridColumn _gColOtherName;
        private DevExpress.XtraGrid.Columns.GridColumn gColOtherName;
        private System.Windows.Forms.TextBox txtBoxRepaymentTotal;
        private System.Windows.Forms.Label labRepayment;
        private System.Windows.Forms.TextBox txtBoxReimbursementTotal;
        private System.Windows.Forms.Label labReimbursement;
        private DevExpress.XtraGrid.Columns.GridColumn gColTaxMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComBoxTaxMode1;
        private DevExpress.XtraGrid.Columns.GridColumn _gColTaxMode;
        private DevExpress.XtraEditors.SpinEdit txtOEBTOther;
        private System.Windows.Forms.Label labOEBTOther;
        private DevExpress.XtraEditors.SpinEdit txtOEBTCom;
        private System.Windows.Forms.Label labOEBTCom;
        private DevExpress.XtraEditors.SpinEdit txtOEATOther;
        private System.Windows.Forms.Label labOEATOther;
        private DevExpress.XtraEditors.SpinEdit txtODBTEmp;
        private System.Windows.Forms.Label labODBTEmp;
        private DevExpress.XtraEditors.SpinEdit txtODBTCom;
        private System.Windows.Forms.Label labODBTCom;
        private DevExpress.XtraEditors.SpinEdit txtODATEmp;
        private System.Windows.Forms.Label labODATEmp;
        private DevExpress.XtraEditors.SpinEdit txtFDATEmp;
        private System.Windows.Forms.Label labFDATEmp;
        private DevExpress.XtraEditors.SpinEdit txtFDBTEmp;
        private System.Windows.Forms.Label labFDBTEmp;
        private DevExpress.XtraEditors.SpinEdit txtFDBTCom;
        private System.Windows.Forms.Label labFDBTCom;
        private DevExpress.XtraEditors.SpinEdit txtFDATCom;
        private System.Windows.Forms.Label labFDATCom;
        private DevExpress.XtraEditors.SpinEdit txtFEATOther;
        private System.Windows.Forms.Label labFEATOther;
        private DevExpress.XtraEditors.SpinEdit txtFEBTOther;
        private System.Windows.Forms.Label labFEBTOther;
        private DevExpress.XtraEditors.SpinEdit txtFEBTCom;
        private System.Windows.Forms.Label labFEBTCom;
        private DevExpress.XtraEditors.SpinEdit txtFEATCom;
        private System.Windows.Forms.Label labFEATCom;
        private DevExpress.XtraEditors.SpinEdit txtTaxEmp;
        private System.Windows.Forms.Label labTaxEmp;
        private DevExpress.XtraEditors.SpinEdit txtTaxCom;
        private System.Windows.Forms.Label labTaxCom;
        private DevExpress.XtraEditors.SpinEdit txtTotalTax;
        private System.Windows.Forms.Label labTotalTax;
        private DevExpress.XtraEditors.SpinEdit txtTotalCost;
        private System.Windows.Forms.Label labTotalCost;
        private DevExpress.XtraEditors.SpinEdit txtTCC;
        private System.Windows.Forms.Label labTCC;
        private DevExpress.XtraEditors.SpinEdit txtTWOT;
        private System.Windows.Forms.Label labTWOT;
        private DevExpress.XtraEditors.SpinEdit txtGBT;
        private System.Windows.Forms.Label labGBT;
        private DevExpress.XtraGrid.Columns.GridColumn gColPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn gColFTaxMode;
        private DevExpress.XtraGrid.Columns.GridColumn gColFFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gColFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComBoxFrom1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComBoxTaxMode2;
        private DevExpress.XtraGrid.Columns.GridColumn _gColFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComBoxFrom2;
        private BelviFen.LorriNo.SimpleButton btnCalaulateAndSave;
    }
}
