using System.ComponentModel;
using DevExpress.XtraWizard;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;

namespace BelviFen.LorriNo
{
    partial class ImportWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private DevExpress.XtraWizard.WizardControl ImportWizardControl;
        private WizardPage ImportWizardPage1;
        private TextEdit edtSourceFile;
        private LabelControl lblSourceFile;
        private GroupControl grpFileType;
        private RadioGroup rgFileType;
        private WizardPage ImportWizardPage2;
        private TextEdit edtSkipLine;
        private LabelControl lblSkipLine;
        private GroupControl groupControl2;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridView gridView3;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridColumn colDisplayText;
        private GridColumn colExcelCol;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private SimpleButton btnClear;
        private SimpleButton btnAutoFill;
        private LabelControl btnSelectFile;
        private LabelControl lblFields;
        private Panel panel2;
        private LabelControl lblSeparator;
        private TextEdit edtSeparator;
        private LabelControl lblFileEncoding;
        private ComboBoxEdit cmbFileEncoding;

        private void InitializeComponent()
        {
            this.ImportWizardControl = new DevExpress.XtraWizard.WizardControl();
            this.ImportWizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.cmbFileEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFileEncoding = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSeparator = new DevExpress.XtraEditors.LabelControl();
            this.edtSeparator = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectFile = new DevExpress.XtraEditors.LabelControl();
            this.edtSourceFile = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceFile = new DevExpress.XtraEditors.LabelControl();
            this.grpFileType = new DevExpress.XtraEditors.GroupControl();
            this.rgFileType = new DevExpress.XtraEditors.RadioGroup();
            this.ImportWizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDisplayText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExcelCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.lblFields = new DevExpress.XtraEditors.LabelControl();
            this.btnClear = new SimpleButton();
            this.btnAutoFill = new SimpleButton();
            this.edtSkipLine = new DevExpress.XtraEditors.TextEdit();
            this.lblSkipLine = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.ImportWizardControl)).BeginInit();
            this.ImportWizardControl.SuspendLayout();
            this.ImportWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFileEncoding.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSourceFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFileType)).BeginInit();
            this.grpFileType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgFileType.Properties)).BeginInit();
            this.ImportWizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSkipLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // ImportWizardControl
            // 
            this.ImportWizardControl.Controls.Add(this.ImportWizardPage1);
            this.ImportWizardControl.Controls.Add(this.ImportWizardPage2);
            this.ImportWizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportWizardControl.Location = new System.Drawing.Point(3, 33);
            this.ImportWizardControl.LookAndFeel.SkinMaskColor = System.Drawing.Color.GreenYellow;
            this.ImportWizardControl.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.ImportWizardControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ImportWizardControl.MinimumSize = new System.Drawing.Size(117, 117);
            this.ImportWizardControl.Name = "ImportWizardControl";
            this.ImportWizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.ImportWizardPage1,
            this.ImportWizardPage2});
            this.ImportWizardControl.Size = new System.Drawing.Size(724, 430);
            this.ImportWizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.ImportWizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.ImportWizardControl_NextClick);
            // 
            // ImportWizardPage1
            // 
            this.ImportWizardPage1.AllowNext = false;
            this.ImportWizardPage1.Controls.Add(this.cmbFileEncoding);
            this.ImportWizardPage1.Controls.Add(this.lblFileEncoding);
            this.ImportWizardPage1.Controls.Add(this.panel2);
            this.ImportWizardPage1.Controls.Add(this.btnSelectFile);
            this.ImportWizardPage1.Controls.Add(this.edtSourceFile);
            this.ImportWizardPage1.Controls.Add(this.lblSourceFile);
            this.ImportWizardPage1.Controls.Add(this.grpFileType);
            this.ImportWizardPage1.Name = "ImportWizardPage1";
            this.ImportWizardPage1.Size = new System.Drawing.Size(692, 287);
            this.ImportWizardPage1.Text = "";
            // 
            // cmbFileEncoding
            // 
            this.cmbFileEncoding.Location = new System.Drawing.Point(117, 234);
            this.cmbFileEncoding.Name = "cmbFileEncoding";
            this.cmbFileEncoding.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.cmbFileEncoding.Properties.Appearance.Options.UseBackColor = true;
            this.cmbFileEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFileEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbFileEncoding.Size = new System.Drawing.Size(126, 20);
            this.cmbFileEncoding.TabIndex = 28;
            this.cmbFileEncoding.Visible = false;
            // 
            // lblFileEncoding
            // 
            this.lblFileEncoding.Location = new System.Drawing.Point(8, 237);
            this.lblFileEncoding.Name = "lblFileEncoding";
            this.lblFileEncoding.Size = new System.Drawing.Size(71, 14);
            this.lblFileEncoding.TabIndex = 27;
            this.lblFileEncoding.Text = "File Encoding";
            this.lblFileEncoding.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSeparator);
            this.panel2.Controls.Add(this.edtSeparator);
            this.panel2.Location = new System.Drawing.Point(3, 181);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(576, 25);
            this.panel2.TabIndex = 26;
            this.panel2.Visible = false;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(5, 5);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(53, 14);
            this.lblSeparator.TabIndex = 17;
            this.lblSeparator.Text = "Separator";
            // 
            // edtSeparator
            // 
            this.edtSeparator.EditValue = ",";
            this.edtSeparator.Location = new System.Drawing.Point(114, 2);
            this.edtSeparator.Name = "edtSeparator";
            this.edtSeparator.Properties.MaxLength = 5;
            this.edtSeparator.Size = new System.Drawing.Size(65, 20);
            this.edtSeparator.TabIndex = 19;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Appearance.HoverImage = global::BelviFen.LorriNo.Properties.Resources.filePath_2;
            this.btnSelectFile.Appearance.Image = global::BelviFen.LorriNo.Properties.Resources.filePath_1;
            this.btnSelectFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.btnSelectFile.Location = new System.Drawing.Point(547, 211);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(30, 14);
            this.btnSelectFile.TabIndex = 11;
            this.btnSelectFile.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // edtSourceFile
            // 
            this.edtSourceFile.Location = new System.Drawing.Point(117, 208);
            this.edtSourceFile.Name = "edtSourceFile";
            this.edtSourceFile.Size = new System.Drawing.Size(462, 20);
            this.edtSourceFile.TabIndex = 2;
            this.edtSourceFile.TextChanged += new System.EventHandler(this.edtSourceFile_TextChanged);
            // 
            // lblSourceFile
            // 
            this.lblSourceFile.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblSourceFile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblSourceFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSourceFile.Location = new System.Drawing.Point(8, 209);
            this.lblSourceFile.Name = "lblSourceFile";
            this.lblSourceFile.Size = new System.Drawing.Size(108, 34);
            this.lblSourceFile.TabIndex = 1;
            this.lblSourceFile.Text = "Source File";
            // 
            // grpFileType
            // 
            this.grpFileType.Appearance.BackColor = System.Drawing.Color.White;
            this.grpFileType.Appearance.Options.UseBackColor = true;
            this.grpFileType.Controls.Add(this.rgFileType);
            this.grpFileType.Location = new System.Drawing.Point(3, 3);
            this.grpFileType.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpFileType.LookAndFeel.UseWindowsXPTheme = true;
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.Size = new System.Drawing.Size(576, 177);
            this.grpFileType.TabIndex = 0;
            this.grpFileType.Text = "Import File Type";
            // 
            // rgFileType
            // 
            this.rgFileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgFileType.Location = new System.Drawing.Point(4, 20);
            this.rgFileType.Name = "rgFileType";
            this.rgFileType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgFileType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "MS Excel"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Text File"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "CSV File")});
            this.rgFileType.Size = new System.Drawing.Size(568, 152);
            this.rgFileType.TabIndex = 0;
            this.rgFileType.SelectedIndexChanged += new System.EventHandler(this.rgFileType_SelectedIndexChanged);
            // 
            // ImportWizardPage2
            // 
            this.ImportWizardPage2.Controls.Add(this.gridControl2);
            this.ImportWizardPage2.Controls.Add(this.lblFields);
            this.ImportWizardPage2.Controls.Add(this.btnClear);
            this.ImportWizardPage2.Controls.Add(this.btnAutoFill);
            this.ImportWizardPage2.Controls.Add(this.edtSkipLine);
            this.ImportWizardPage2.Controls.Add(this.lblSkipLine);
            this.ImportWizardPage2.Controls.Add(this.groupControl2);
            this.ImportWizardPage2.Name = "ImportWizardPage2";
            this.ImportWizardPage2.Size = new System.Drawing.Size(692, 287);
            this.ImportWizardPage2.Text = "";
            // 
            // gridControl2
            // 
            this.gridControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl2.Location = new System.Drawing.Point(7, 35);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.gridControl2.Size = new System.Drawing.Size(215, 249);
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDisplayText,
            this.colExcelCol});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            // 
            // colDisplayText
            // 
            this.colDisplayText.Caption = "Field Name";
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.OptionsColumn.AllowEdit = false;
            this.colDisplayText.Visible = true;
            this.colDisplayText.VisibleIndex = 0;
            this.colDisplayText.Width = 110;
            // 
            // colExcelCol
            // 
            this.colExcelCol.AppearanceHeader.Options.UseTextOptions = true;
            this.colExcelCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExcelCol.Caption = "ExcelCol";
            this.colExcelCol.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colExcelCol.FieldName = "ExcelCol";
            this.colExcelCol.Name = "colExcelCol";
            this.colExcelCol.Visible = true;
            this.colExcelCol.VisibleIndex = 1;
            this.colExcelCol.Width = 70;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // lblFields
            // 
            this.lblFields.Location = new System.Drawing.Point(9, 13);
            this.lblFields.Name = "lblFields";
            this.lblFields.Size = new System.Drawing.Size(70, 14);
            this.lblFields.TabIndex = 8;
            this.lblFields.Text = "labelControl1";
            // 
            // btnClear
            // 
            this.btnClear.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Appearance.Options.UseBackColor = true;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.Location = new System.Drawing.Point(321, 2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 25);
            this.btnClear.TabIndex = 2;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAutoFill
            // 
            this.btnAutoFill.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAutoFill.Appearance.Options.UseBackColor = true;
            this.btnAutoFill.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAutoFill.Location = new System.Drawing.Point(228, 2);
            this.btnAutoFill.Name = "btnAutoFill";
            this.btnAutoFill.Size = new System.Drawing.Size(87, 25);
            this.btnAutoFill.TabIndex = 1;
            this.btnAutoFill.Click += new System.EventHandler(this.btnAutoFill_Click);
            // 
            // edtSkipLine
            // 
            this.edtSkipLine.EditValue = "1";
            this.edtSkipLine.Location = new System.Drawing.Point(582, 3);
            this.edtSkipLine.Name = "edtSkipLine";
            this.edtSkipLine.Size = new System.Drawing.Size(68, 20);
            this.edtSkipLine.TabIndex = 3;
            this.edtSkipLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtSkipLine_KeyPress);
            // 
            // lblSkipLine
            // 
            this.lblSkipLine.Location = new System.Drawing.Point(496, 6);
            this.lblSkipLine.Name = "lblSkipLine";
            this.lblSkipLine.Size = new System.Drawing.Size(48, 14);
            this.lblSkipLine.TabIndex = 2;
            this.lblSkipLine.Text = "Skip Line";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControl1);
            this.groupControl2.Location = new System.Drawing.Point(226, 34);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Size = new System.Drawing.Size(467, 254);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "groupControl2";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(463, 250);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView3});
            // 
            // gridView1
            // 
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            // 
            // ImportWizard
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(730, 466);
            this.Controls.Add(this.ImportWizardControl);
            this.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ImportWizard";
            this.Text = "ImportWizard";
            this.Load += new System.EventHandler(this.ImportWizard_Load);
            this.Controls.SetChildIndex(this.ImportWizardControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ImportWizardControl)).EndInit();
            this.ImportWizardControl.ResumeLayout(false);
            this.ImportWizardPage1.ResumeLayout(false);
            this.ImportWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFileEncoding.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSourceFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFileType)).EndInit();
            this.grpFileType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgFileType.Properties)).EndInit();
            this.ImportWizardPage2.ResumeLayout(false);
            this.ImportWizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSkipLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
