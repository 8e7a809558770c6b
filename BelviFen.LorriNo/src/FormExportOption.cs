/*
 * Dialogs that let a user pick settings for exporting to Excel (XLS or XLSX) or PDF, reading from
 * and writing to DevExpress export option objects. The XLS base form owns the controls, the
 * optional translation callback and the page-range input handling. The two derived forms fill the
 * export-mode list, load an initial option object into the controls, and copy the controls back
 * into that object when ExportOptions is read. On Load, the base handler first translates captions
 * and binds both combo boxes, and only then does the derived handler apply the supplied option
 * values, so those values replace the defaults. The PDF form is separate and only shows an open
 * password.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace BelviFen.LorriNo
{
    #region XLS
    /// <summary>
    /// Holds the controls and protected accessors shared by the XLS and XLSX dialogs. Subclasses
    /// supply the export-mode list through BindComExportMode, decide through PageRangeAvailable
    /// when the page range box is enabled, and return the filled options through their own
    /// ExportOptions.
    /// </summary>
    public class FormExportOptionXlsBase : Form
    {
        /// <summary>
        /// 绑定翻译方法
        /// </summary>
        protected TranslateHandler _Translate = null;
        /// <summary>
        /// Only one translator is kept: adding a handler replaces any earlier one instead of
        /// chaining, and removing any handler clears it. It must be attached before the form loads,
        /// because captions and combo texts are translated only in the Load handler.
        /// </summary>
        public event TranslateHandler Translate
        {
            add
            {
                this._Translate = value;
            }
            remove
            {
                this._Translate = null;
            }
        }
        public FormExportOptionXlsBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs before any Load handler added in a derived constructor, because InitializeComponent
        /// wires it while the base constructor runs. The text mode list pairs each TextExportMode
        /// value with its name translated under the key "TextExportMode" plus the enum name, or the
        /// plain enum name when no translator is set, and starts on Value.
        /// </summary>
        private void FormExportOptionXls_Load(object sender, EventArgs e)
        {
            LoadText();
            BindComExportMode(comExportMode);
            List<KeyValuePair<TextExportMode, string>> modes = new List<KeyValuePair<TextExportMode, string>>();
            comTextExportMode.ValueMember = "Key";
            comTextExportMode.DisplayMember = "Value";
            foreach (TextExportMode mode in Enum.GetValues(typeof(TextExportMode)))
            {
                string txt = _Translate == null ? mode.ToString() : _Translate("TextExportMode" + mode);
                modes.Add(new KeyValuePair<TextExportMode, string>(mode, txt));
            }
            comTextExportMode.DataSource = modes;
            comTextExportMode.SelectedValue = DevExpress.XtraPrinting.TextExportMode.Value;
        }
        /// <summary>
        /// Empty here, so without an override the export mode box stays as the designer left it:
        /// disabled and without items.
        /// </summary>
        protected virtual void BindComExportMode(ComboBox comBox)
        {

        }
        /// <summary>
        /// Each caption is looked up by a fixed key and the window title by the form's Name; with
        /// no translator the designer's English texts stay.
        /// </summary>
        private void LoadText()
        {
            if (_Translate == null)
            {
                return;
            }
            this.Text = _Translate(this.Name);
            labExportMode.Text = _Translate("labExportMode.Text");
            labPageRange.Text = _Translate("labPageRange.Text");
            labSheetName.Text = _Translate("labSheetName.Text");
            chkBoxExportHyperlinks.Text = _Translate("chkBoxExportHyperlinks.Text");
            chkBoxRawDataMode.Text = _Translate("chkBoxRawDataMode.Text");
            chkBoxShowGridLines.Text = _Translate("chkBoxShowGridLines.Text");
            labTextExportMode.Text = _Translate("labTextExportMode.Text");
            labOpenPassword.Text = _Translate("labOpenPassword.Text");
            btnOK.Text = _Translate("btnOK.Text");
            btnCancel.Text = _Translate("btnCancel.Text");
        }
        protected string SheetName
        {
            get { return txtBoxSheetName.Text; }
            set { txtBoxSheetName.Text = value; }
        }
        protected System.Boolean ShowGridLines
        {
            get { return chkBoxShowGridLines.Checked; }
            set { chkBoxShowGridLines.Checked = value; }
        }
        protected System.Boolean ExportHyperlinks
        {
            get { return chkBoxExportHyperlinks.Checked; }
            set { chkBoxExportHyperlinks.Checked = value; }
        }
        protected System.Boolean RawDataMode
        {
            get { return chkBoxRawDataMode.Checked; }
            set { chkBoxRawDataMode.Checked = value; }
        }
        /// <summary>
        /// Unboxes the selected key, so it needs a selection in the text mode box, which the Load
        /// handler provides.
        /// </summary>
        protected DevExpress.XtraPrinting.TextExportMode TextExportMode
        {
            get { return (DevExpress.XtraPrinting.TextExportMode)comTextExportMode.SelectedValue; }
            set { comTextExportMode.SelectedValue = value; }
        }
        /// <summary>
        /// Boxed value of the selected export-mode key, whose enum type depends on the subclass;
        /// null while the box has no items.
        /// </summary>
        protected object ExportMode
        {
            get { return comExportMode.SelectedValue; }
            set { comExportMode.SelectedValue = value; }
        }
        protected string PageRange
        {
            get { return txtBoxPageRange.Text.Trim(); }
            set { txtBoxPageRange.Text = value; }
        }

        /// <summary>
        /// Re-evaluated on every selection change, so the page range box is usable only for the
        /// modes the subclass accepts.
        /// </summary>
        private void comExportMode_SelectedValueChanged(object sender, EventArgs e)
        {
            this.txtBoxPageRange.Enabled = this.PageRangeAvailable;
        }

        protected virtual System.Boolean PageRangeAvailable
        {
            get { return false; }
        }

        /// <summary>
        /// Lets through digits, the hyphen and control keys such as Backspace; every other typed
        /// key is swallowed.
        /// </summary>
        private void txtBoxPageRange_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(('0' <= e.KeyChar) && (e.KeyChar <= '9') || (e.KeyChar == '-') || char.IsControl(e.KeyChar));
        }

        private void txtBoxPageRange_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rewrites the box as "min" or "min-max": the text is split on spaces and hyphens, empty
        /// pieces are dropped, the first piece is the start and the second the end, further pieces
        /// are discarded, and a start of "0" becomes "1". For example " 0 - 5 " gives "1-5", "-7"
        /// gives "7", "2-5-9" gives "2-5", and an empty box stays empty.
        /// </summary>
        private void txtBoxPageRange_Leave(object sender, EventArgs e)
        {
            var rangs = txtBoxPageRange.Text.Trim().Split(" -".ToArray()).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();
            var min = rangs.Any() ? rangs[0] : "";
            var max = rangs.Count() > 1 ? rangs[1] : "";
            txtBoxPageRange.Text = string.Format("{0}{1}", min == "0" ? "1" : min, string.IsNullOrWhiteSpace(max) ? "" : "-" + max);
        }

        /// <summary>
        /// Setting DialogResult closes the dialog when it is shown with ShowDialog; Cancel gets the
        /// same effect from the DialogResult and CancelButton set in the designer.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Trimmed before it is returned; this form copies it into no option object.
        /// </summary>
        public virtual string OpenPassword
        {
            get { return this.txtBoxOpenPassword.Text.Trim(); }
        }
        /// <summary>
        /// Returns null in the base; the derived forms hide it with new instead of overriding it,
        /// so the filled options come back only through a reference typed as the derived form.
        /// </summary>
        protected virtual DevExpress.XtraPrinting.XlsExportOptionsBase ExportOptions
        {
            get { return null; }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labExportMode;
        private System.Windows.Forms.Label labPageRange;
        private System.Windows.Forms.Label labTextExportMode;
        private System.Windows.Forms.Label labSheetName;
        private System.Windows.Forms.CheckBox chkBoxShowGridLines;
        private System.Windows.Forms.CheckBox chkBoxExportHyperlinks;
        private System.Windows.Forms.CheckBox chkBoxRawDataMode;
        private System.Windows.Forms.ComboBox comExportMode;
        private System.Windows.Forms.ComboBox comTextExportMode;
        private System.Windows.Forms.TextBox txtBoxSheetName;
        private System.Windows.Forms.TextBox txtBoxPageRange;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtBoxOpenPassword;
        private System.Windows.Forms.Label labOpenPassword;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the export mode and page range boxes start disabled, hyperlink export
        /// starts checked, the sheet name defaults to "Sheet", and OK and Cancel answer Enter and
        /// Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.labExportMode = new System.Windows.Forms.Label();
            this.labPageRange = new System.Windows.Forms.Label();
            this.labTextExportMode = new System.Windows.Forms.Label();
            this.labSheetName = new System.Windows.Forms.Label();
            this.chkBoxShowGridLines = new System.Windows.Forms.CheckBox();
            this.chkBoxExportHyperlinks = new System.Windows.Forms.CheckBox();
            this.chkBoxRawDataMode = new System.Windows.Forms.CheckBox();
            this.comExportMode = new System.Windows.Forms.ComboBox();
            this.comTextExportMode = new System.Windows.Forms.ComboBox();
            this.txtBoxSheetName = new System.Windows.Forms.TextBox();
            this.txtBoxPageRange = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtBoxOpenPassword = new System.Windows.Forms.TextBox();
            this.labOpenPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labExportMode
            // 
            this.labExportMode.AutoSize = true;
            this.labExportMode.Location = new System.Drawing.Point(23, 20);
            this.labExportMode.Name = "labExportMode";
            this.labExportMode.Size = new System.Drawing.Size(77, 12);
            this.labExportMode.TabIndex = 0;
            this.labExportMode.Text = "Export mode:";
            // 
            // labPageRange
            // 
            this.labPageRange.AutoSize = true;
            this.labPageRange.Location = new System.Drawing.Point(23, 46);
            this.labPageRange.Name = "labPageRange";
            this.labPageRange.Size = new System.Drawing.Size(71, 12);
            this.labPageRange.TabIndex = 1;
            this.labPageRange.Text = "Page range:";
            // 
            // labTextExportMode
            // 
            this.labTextExportMode.AutoSize = true;
            this.labTextExportMode.Location = new System.Drawing.Point(23, 100);
            this.labTextExportMode.Name = "labTextExportMode";
            this.labTextExportMode.Size = new System.Drawing.Size(107, 12);
            this.labTextExportMode.TabIndex = 3;
            this.labTextExportMode.Text = "Text Export Mode:";
            // 
            // labSheetName
            // 
            this.labSheetName.AutoSize = true;
            this.labSheetName.Location = new System.Drawing.Point(23, 73);
            this.labSheetName.Name = "labSheetName";
            this.labSheetName.Size = new System.Drawing.Size(71, 12);
            this.labSheetName.TabIndex = 2;
            this.labSheetName.Text = "Sheet name:";
            // 
            // chkBoxShowGridLines
            // 
            this.chkBoxShowGridLines.AutoSize = true;
            this.chkBoxShowGridLines.Location = new System.Drawing.Point(25, 125);
            this.chkBoxShowGridLines.Name = "chkBoxShowGridLines";
            this.chkBoxShowGridLines.Size = new System.Drawing.Size(114, 16);
            this.chkBoxShowGridLines.TabIndex = 4;
            this.chkBoxShowGridLines.Text = "Show grid lines";
            this.chkBoxShowGridLines.UseVisualStyleBackColor = true;
            // 
            // chkBoxExportHyperlinks
            // 
            this.chkBoxExportHyperlinks.AutoSize = true;
            this.chkBoxExportHyperlinks.Checked = true;
            this.chkBoxExportHyperlinks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxExportHyperlinks.Location = new System.Drawing.Point(25, 147);
            this.chkBoxExportHyperlinks.Name = "chkBoxExportHyperlinks";
            this.chkBoxExportHyperlinks.Size = new System.Drawing.Size(126, 16);
            this.chkBoxExportHyperlinks.TabIndex = 5;
            this.chkBoxExportHyperlinks.Text = "Export hyperlinks";
            this.chkBoxExportHyperlinks.UseVisualStyleBackColor = true;
            // 
            // chkBoxRawDataMode
            // 
            this.chkBoxRawDataMode.AutoSize = true;
            this.chkBoxRawDataMode.Location = new System.Drawing.Point(25, 169);
            this.chkBoxRawDataMode.Name = "chkBoxRawDataMode";
            this.chkBoxRawDataMode.Size = new System.Drawing.Size(102, 16);
            this.chkBoxRawDataMode.TabIndex = 6;
            this.chkBoxRawDataMode.Text = "Raw data mode";
            this.chkBoxRawDataMode.UseVisualStyleBackColor = true;
            // 
            // comExportMode
            // 
            this.comExportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comExportMode.Enabled = false;
            this.comExportMode.FormattingEnabled = true;
            this.comExportMode.Location = new System.Drawing.Point(151, 17);
            this.comExportMode.Name = "comExportMode";
            this.comExportMode.Size = new System.Drawing.Size(124, 20);
            this.comExportMode.TabIndex = 7;
            this.comExportMode.SelectedValueChanged += new System.EventHandler(this.comExportMode_SelectedValueChanged);
            // 
            // comTextExportMode
            // 
            this.comTextExportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comTextExportMode.FormattingEnabled = true;
            this.comTextExportMode.Location = new System.Drawing.Point(151, 97);
            this.comTextExportMode.Name = "comTextExportMode";
            this.comTextExportMode.Size = new System.Drawing.Size(124, 20);
            this.comTextExportMode.TabIndex = 8;
            // 
            // txtBoxSheetName
            // 
            this.txtBoxSheetName.Location = new System.Drawing.Point(151, 70);
            this.txtBoxSheetName.Name = "txtBoxSheetName";
            this.txtBoxSheetName.Size = new System.Drawing.Size(124, 21);
            this.txtBoxSheetName.TabIndex = 9;
            this.txtBoxSheetName.Text = "Sheet";
            // 
            // txtBoxPageRange
            // 
            this.txtBoxPageRange.Enabled = false;
            this.txtBoxPageRange.Location = new System.Drawing.Point(151, 43);
            this.txtBoxPageRange.Name = "txtBoxPageRange";
            this.txtBoxPageRange.Size = new System.Drawing.Size(124, 21);
            this.txtBoxPageRange.TabIndex = 10;
            this.txtBoxPageRange.TextChanged += new System.EventHandler(this.txtBoxPageRange_TextChanged);
            this.txtBoxPageRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxPageRange_KeyPress);
            this.txtBoxPageRange.Leave += new System.EventHandler(this.txtBoxPageRange_Leave);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(52, 223);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(174, 223);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtBoxOpenPassword
            // 
            this.txtBoxOpenPassword.Location = new System.Drawing.Point(151, 187);
            this.txtBoxOpenPassword.Name = "txtBoxOpenPassword";
            this.txtBoxOpenPassword.PasswordChar = '*';
            this.txtBoxOpenPassword.Size = new System.Drawing.Size(124, 21);
            this.txtBoxOpenPassword.TabIndex = 14;
            // 
            // labOpenPassword
            // 
            this.labOpenPassword.AutoSize = true;
            this.labOpenPassword.Location = new System.Drawing.Point(23, 190);
            this.labOpenPassword.Name = "labOpenPassword";
            this.labOpenPassword.Size = new System.Drawing.Size(89, 12);
            this.labOpenPassword.TabIndex = 13;
            this.labOpenPassword.Text = "Open password:";
            // 
            // FormExportOptionXlsBase
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(303, 261);
            this.Controls.Add(this.txtBoxOpenPassword);
            this.Controls.Add(this.labOpenPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtBoxPageRange);
            this.Controls.Add(this.txtBoxSheetName);
            this.Controls.Add(this.comTextExportMode);
            this.Controls.Add(this.comExportMode);
            this.Controls.Add(this.chkBoxRawDataMode);
            this.Controls.Add(this.chkBoxExportHyperlinks);
            this.Controls.Add(this.chkBoxShowGridLines);
            this.Controls.Add(this.labTextExportMode);
            this.Controls.Add(this.labSheetName);
            this.Controls.Add(this.labPageRange);
            this.Controls.Add(this.labExportMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormExportOptionXlsBase";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XLS Export Option";
            this.Load += new System.EventHandler(this.FormExportOptionXls_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// XLSX
    /// </summary>
    public class FormExportOptionXlsx : FormExportOptionXlsBase
    {
        /// <summary>
        /// The options object passed in, or one created on the first read of ExportOptions; the
        /// same instance is filled and returned on every read, so a caller's object is changed in
        /// place.
        /// </summary>
        private DevExpress.XtraPrinting.XlsxExportOptions option = null;
        public FormExportOptionXlsx(DevExpress.XtraPrinting.XlsxExportOptions option_ = null)
        {
            option = option_;
            // Added after the base constructor has wired its own Load handler, so this runs second
            // and overwrites the defaults that handler set.
            this.Load += FormExportOptionXlsx_Load;
        }
        private void FormExportOptionXlsx_Load(object sender, EventArgs e)
        {
            if (option != null)
            {
                this.SheetName = option.SheetName;
                this.TextExportMode = option.TextExportMode;
                this.ShowGridLines = option.ShowGridLines;
                this.ExportHyperlinks = option.ExportHyperlinks;
                this.RawDataMode = option.RawDataMode;
                // SingleFilePageByPage is not offered in the list, so it is shown as SingleFile.
                this.ExportMode = option.ExportMode == XlsxExportMode.SingleFilePageByPage ? XlsxExportMode.SingleFile : option.ExportMode;
            }
        }
        /// <summary>
        /// Copies the current control values into option. The mode falls back to SingleFile when
        /// the selection is not an XlsxExportMode, and SingleFilePageByPage is also mapped to
        /// SingleFile.
        /// </summary>
        public new DevExpress.XtraPrinting.XlsxExportOptions ExportOptions
        {
            get
            {
                DevExpress.XtraPrinting.XlsxExportMode mode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
                if (this.ExportMode is DevExpress.XtraPrinting.XlsxExportMode)
                {
                    var opt = this.ExportMode as DevExpress.XtraPrinting.XlsxExportMode?;
                    mode = opt.Value == XlsxExportMode.SingleFilePageByPage ? XlsxExportMode.SingleFile : opt.Value;
                }
                if (option == null)
                {
                    option = new DevExpress.XtraPrinting.XlsxExportOptions();
                }
                option.ExportMode = mode;
                option.SheetName = this.SheetName;
                option.TextExportMode = this.TextExportMode;
                option.ShowGridLines = this.ShowGridLines;
                option.ExportHyperlinks = this.ExportHyperlinks;
                option.RawDataMode = this.RawDataMode;
                return option;
            }
        }

        /// <summary>
        /// Lists every XlsxExportMode except SingleFilePageByPage, labelled by the key
        /// "XlsExportMode" plus the enum name. It then selects SingleFile, enables the box the
        /// designer left disabled, and makes its drop-down 24 pixels wider than the box.
        /// </summary>
        protected override void BindComExportMode(ComboBox comBox)
        {
            base.BindComExportMode(comBox);
            List<KeyValuePair<DevExpress.XtraPrinting.XlsxExportMode, string>> modes = new List<KeyValuePair<DevExpress.XtraPrinting.XlsxExportMode, string>>();
            comBox.ValueMember = "Key";
            comBox.DisplayMember = "Value";
            foreach (DevExpress.XtraPrinting.XlsxExportMode mode in Enum.GetValues(typeof(DevExpress.XtraPrinting.XlsxExportMode)))
            {
                if (mode == XlsxExportMode.SingleFilePageByPage)
                {
                    continue;
                }
                string txt = _Translate == null ? mode.ToString() : _Translate("XlsExportMode" + mode);
                modes.Add(new KeyValuePair<DevExpress.XtraPrinting.XlsxExportMode, string>(mode, txt));
            }
            comBox.DataSource = modes;
            comBox.SelectedValue = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
            comBox.Enabled = true;
            comBox.DropDownWidth = comBox.Width + 24;
        }
        protected override bool PageRangeAvailable
        {
            get
            {
                return (this.ExportMode as DevExpress.XtraPrinting.XlsxExportMode?) == XlsxExportMode.SingleFilePageByPage;
            }
        }
    }
    public class FormExportOptionXls : FormExportOptionXlsBase
    {
        /// <summary>
        /// Supplied options or one created lazily on the first read of ExportOptions, then reused
        /// and filled in place.
        /// </summary>
        private DevExpress.XtraPrinting.XlsExportOptions option = null;
        public FormExportOptionXls(DevExpress.XtraPrinting.XlsExportOptions option_ = null)
        {
            option = option_;
            // Registered after the base Load handler, so the supplied values replace the defaults
            // it set.
            this.Load += FormExportOptionXls_Load;
        }

        private void FormExportOptionXls_Load(object sender, EventArgs e)
        {
            if (option != null)
            {
                this.SheetName = option.SheetName;
                this.TextExportMode = option.TextExportMode;
                this.ShowGridLines = option.ShowGridLines;
                this.ExportHyperlinks = option.ExportHyperlinks;
                this.RawDataMode = option.RawDataMode;

            }
        }
        /// <summary>
        /// Export mode is always written as SingleFile here, whatever the combo shows; the other
        /// settings are copied from the controls into the reused option object.
        /// </summary>
        public new DevExpress.XtraPrinting.XlsExportOptions ExportOptions
        {
            get
            {
                if (option == null)
                {
                    option = new DevExpress.XtraPrinting.XlsExportOptions();
                }
                option.ExportMode = DevExpress.XtraPrinting.XlsExportMode.SingleFile;
                option.SheetName = this.SheetName;
                option.TextExportMode = this.TextExportMode;
                option.ShowGridLines = this.ShowGridLines;
                option.ExportHyperlinks = this.ExportHyperlinks;
                option.RawDataMode = this.RawDataMode;
                return option;
            }
        }

        /// <summary>
        /// Lists every XlsExportMode with translated labels and selects SingleFile; unlike the XLSX
        /// form it does not enable the box, so it stays disabled as the designer set it.
        /// </summary>
        protected override void BindComExportMode(ComboBox comBox)
        {
            base.BindComExportMode(comBox);
            List<KeyValuePair<DevExpress.XtraPrinting.XlsExportMode, string>> modes = new List<KeyValuePair<DevExpress.XtraPrinting.XlsExportMode, string>>();
            comBox.ValueMember = "Key";
            comBox.DisplayMember = "Value";
            foreach (DevExpress.XtraPrinting.XlsExportMode mode in Enum.GetValues(typeof(DevExpress.XtraPrinting.XlsExportMode)))
            {
                string txt = _Translate == null ? mode.ToString() : _Translate("XlsExportMode" + mode);
                modes.Add(new KeyValuePair<DevExpress.XtraPrinting.XlsExportMode, string>(mode, txt));
            }
            comBox.DataSource = modes;
            comBox.SelectedValue = DevExpress.XtraPrinting.XlsExportMode.SingleFile;
        }
        /// <summary>
        /// True only while DifferentFiles is selected, which enables the page range box.
        /// </summary>
        protected override bool PageRangeAvailable
        {
            get
            {
                return (this.ExportMode as DevExpress.XtraPrinting.XlsExportMode?) == XlsExportMode.DifferentFiles;
            }
        }
    }
    #endregion XLS
    /// <summary>
    /// Separate dialog with one password box, filled from the given PdfExportOptions when the form
    /// loads.
    /// </summary>
    public class FormExportOptionPdf : Form
    {
        /// <summary>
        /// 绑定翻译方法
        /// </summary>
        protected TranslateHandler _Translate = null;
        /// <summary>
        /// Same single-translator rule as the XLS dialog: a new handler replaces the old one, and
        /// removing any handler clears it.
        /// </summary>
        public event TranslateHandler Translate
        {
            add
            {
                this._Translate = value;
            }
            remove
            {
                this._Translate = null;
            }
        }
        public FormExportOptionPdf()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the option is
        /// stored.
        /// </summary>
        public FormExportOptionPdf(DevExpress.XtraPrinting.PdfExportOptions option_) : this()
        {
            this.option = option_;
        }
        /// <summary>
        /// Wired by InitializeComponent; translates captions first, then copies the open password
        /// from the supplied option into the box.
        /// </summary>
        private void FormExportOptionXls_Load(object sender, EventArgs e)
        {
            LoadText();
            if (this.option != null)
            {
                txtBoxOpenPassword.Text = this.option.PasswordSecurityOptions.OpenPassword;
            }
        }
        private void LoadText()
        {
            if (_Translate == null)
            {
                return;
            }
            this.Text = _Translate(this.Name);
            labOpenPassword.Text = _Translate("labOpenPassword.Text");
            btnOK.Text = _Translate("btnOK.Text");
            btnCancel.Text = _Translate("btnCancel.Text");
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        public virtual string OpenPassword
        {
            get { return this.txtBoxOpenPassword.Text.Trim(); }
        }
        private DevExpress.XtraPrinting.PdfExportOptions option = null;
        /// <summary>
        /// Returns the supplied option unchanged, or a new empty PdfExportOptions on each read when
        /// none was given; the typed password is not written into it.
        /// </summary>
        public virtual DevExpress.XtraPrinting.PdfExportOptions ExportOptions
        {
            get
            {
                return this.option ?? (new DevExpress.XtraPrinting.PdfExportOptions());
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtBoxOpenPassword;
        private System.Windows.Forms.Label labOpenPassword;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the password row and the OK and Cancel buttons, which answer Enter
        /// and Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtBoxOpenPassword = new System.Windows.Forms.TextBox();
            this.labOpenPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(52, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(174, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtBoxOpenPassword
            // 
            this.txtBoxOpenPassword.Location = new System.Drawing.Point(151, 20);
            this.txtBoxOpenPassword.Name = "txtBoxOpenPassword";
            this.txtBoxOpenPassword.PasswordChar = '*';
            this.txtBoxOpenPassword.Size = new System.Drawing.Size(124, 21);
            this.txtBoxOpenPassword.TabIndex = 14;
            // 
            // labOpenPassword
            // 
            this.labOpenPassword.AutoSize = true;
            this.labOpenPassword.Location = new System.Drawing.Point(23, 23);
            this.labOpenPassword.Name = "labOpenPassword";
            this.labOpenPassword.Size = new System.Drawing.Size(89, 12);
            this.labOpenPassword.TabIndex = 13;
            this.labOpenPassword.Text = "Open password:";
            // 
            // FormExportOptionPdf
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(303, 98);
            this.Controls.Add(this.txtBoxOpenPassword);
            this.Controls.Add(this.labOpenPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormExportOptionPdf";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PDF Export Option";
            this.Load += new System.EventHandler(this.FormExportOptionXls_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
