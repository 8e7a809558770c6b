// Stands in for DevExpress.XtraEditors editors (ComboBoxEdit, CheckedComboBoxEdit, DateEdit,
// SpinEdit, CheckEdit, PictureEdit, RadioGroup, ProgressBarControl) over WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        public ComboBoxEdit() : base(new RepositoryItemComboBox(), new ComboBox())
        {
            Box.SelectedIndexChanged += (s, e) =>
            {
                if (syncing) return;
                TakeValue(Box.SelectedItem);
                SelectedIndexChanged?.Invoke(this, e);
                SelectedValueChanged?.Invoke(this, e);
            };
        }

        ComboBox Box { get { return (ComboBox)inner; } }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public int SelectedIndex
        {
            get { return Box.SelectedIndex; }
            set { if (value >= Box.Items.Count) value = -1; Box.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return Box.SelectedItem; }
            set { SelectedIndex = Properties.Items.IndexOf(value); }
        }

        protected override object TextToValue(string text)
        {
            return Box.SelectedIndex >= 0 && Box.SelectedItem?.ToString() == text ? Box.SelectedItem : text;
        }

        protected override void ShowValue(object value)
        {
            int i = value == null ? -1 : Properties.Items.IndexOf(value);
            if (i < 0 && value != null) i = Properties.Items.ToList().FindIndex(x => x?.ToString() == value.ToString());
            Box.SelectedIndex = i;
            if (i < 0 && Box.DropDownStyle == ComboBoxStyle.DropDown) Box.Text = value?.ToString() ?? "";
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var style = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Box.DropDownStyle != style) Box.DropDownStyle = style;
            // ReadOnly disables the inner ComboBox, so it greys out and takes no focus. A
            // read-only DevExpress ComboBoxEdit keeps its normal look and only blocks changes.
            Box.Enabled = !Properties.ReadOnly;
            if (Properties.Items.SequenceEqual(Box.Items.Cast<object>())) return;
            object selected = Box.SelectedItem;
            int index = Box.SelectedIndex;
            bool wasSyncing = syncing;
            syncing = true;
            try
            {
                    Box.Items.Clear();
                    foreach (var item in Properties.Items) Box.Items.Add(item ?? "");
                    int i = selected == null ? -1 : Properties.Items.IndexOf(selected);
                    if (i < 0 && selected == null && EditValue != null) i = Properties.Items.ToList().FindIndex(x => Equals(x, EditValue) || x?.ToString() == EditValue.ToString());
                    Box.SelectedIndex = i >= 0 ? i : index < Box.Items.Count ? index : -1;
            }
            finally { syncing = wasSyncing; }
        }
    }

    /// <summary>A drop-down list of check boxes; the text lists the checked items.</summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };

        public CheckedComboBoxEdit() : base(new RepositoryItemCheckedComboBoxEdit(), new TextBoxMaskBox { ReadOnly = true })
        {
            dropDown.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Size = new Size(200, 150) });
            inner.Click += (s, e) => ShowPopup();
            list.ItemCheck += (s, e) => Properties.Items[e.Index].CheckState = e.NewValue;
        }

        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        public void ShowPopup()
        {
            list.Items.Clear();
            foreach (var item in Properties.Items) list.Items.Add(item, item.CheckState);
            dropDown.Show(this, new Point(0, Height));
        }

        protected override void ShowValue(object value) { inner.Text = value?.ToString() ?? ""; }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ((TextBox)inner).ReadOnly = true;
            string text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
            if (text != inner.Text) inner.Text = text;
        }
    }

    /// <summary>
    /// DevExpress DateEdit is a text box with a calendar drop-down that shows blank text when no
    /// date is set. Here the tick box of a DateTimePicker marks whether a date is set.
    /// </summary>
    public class DateEdit : ButtonEdit
    {
        // A narrow font, so that beside the check box a short date shows whole in the width the designers give (95 px).
        public DateEdit() : base(new RepositoryItemDateEdit(), new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false, Font = new Font("Arial Narrow", 8.25f) })
        {
            Picker.ValueChanged += (s, e) => TakeValue(TextToValue(null));
            // Mono ticks the box on a mouse press (or the space bar) and raises no ValueChanged for it.
            Picker.MouseDown += (s, e) => TakeValue(TextToValue(null));
            Picker.KeyPress += (s, e) => TakeValue(TextToValue(null));
        }

        DateTimePicker Picker { get { return (DateTimePicker)inner; } }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                object v = value is string s && DateTime.TryParse(s, out DateTime d) ? d : value == DBNull.Value ? null : value;
                // No date clears the tick (and shows today), also when the value was already none.
                if (v == null && Picker != null) { syncing = true; ShowValue(null); syncing = false; }
                base.EditValue = v;
            }
        }

        /// <summary>Empty when no date is set; an empty text clears the date.</summary>
        public override string Text
        {
            get { return EditValue == null ? string.Empty : base.Text; }
            set { EditValue = string.IsNullOrEmpty(value) ? null : value; }
        }

        protected override object TextToValue(string text) { return Picker.Checked ? (object)Picker.Value : null; }

        protected override void ShowValue(object value)
        {
            if (value is DateTime d && d >= DateTimePicker.MinimumDateTime && d <= DateTimePicker.MaximumDateTime)
            {
                Picker.Value = d;
                Picker.Checked = true;
            }
            else
            {
                // No date shows today unticked, as a tick then takes it.
                Picker.Value = DateTime.Today < Picker.MinDate ? Picker.MinDate : DateTime.Today > Picker.MaxDate ? Picker.MaxDate : DateTime.Today;
                Picker.Checked = false;
            }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            bool wasSyncing = syncing;
            syncing = true;
            try
            {
                Picker.MinDate = p.MinValue > DateTimePicker.MinimumDateTime ? p.MinValue : DateTimePicker.MinimumDateTime;
                Picker.MaxDate = p.MaxValue > p.MinValue && p.MaxValue < DateTimePicker.MaximumDateTime ? p.MaxValue : DateTimePicker.MaximumDateTime;
                string format = p.DisplayFormat.FormatString;
                // A one-character format such as "D" is passed over, so a standard format letter
                // leaves the short date in place. DevExpress applies such letters as .NET standard
                // date formats.
                if (!string.IsNullOrEmpty(format) && format.Length > 1) { Picker.Format = DateTimePickerFormat.Custom; Picker.CustomFormat = format; }
                // As in ComboBoxEdit, ReadOnly disables and greys the picker, unlike DevExpress,
                // which keeps a read-only editor's normal look.
                Picker.Enabled = !p.ReadOnly;
            }
            finally { syncing = wasSyncing; }
        }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() : base(new RepositoryItemSpinEdit(), new NumericUpDown())
        {
            Spin.ValueChanged += (s, e) => TakeValue(Spin.Value);
            base.EditValue = 0m;
        }

        NumericUpDown Spin { get { return (NumericUpDown)inner; } }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public decimal Value
        {
            get { return EditValue == null || EditValue == DBNull.Value ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        protected override object TextToValue(string text) { return Spin.Value; }

        protected override void ShowValue(object value)
        {
            decimal v = value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
            Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, v));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            bool wasSyncing = syncing;
            syncing = true;
            try
            {
                bool limited = p.MinValue != 0 || p.MaxValue != 0;
                // DevExpress also reads both limits at zero as no limit. Here that range becomes
                // ±999,999,999, so ShowValue clamps any larger value to those bounds.
                Spin.Minimum = limited ? p.MinValue : -999999999m;
                Spin.Maximum = limited ? Math.Max(p.MinValue, p.MaxValue) : 999999999m;
                // Float values always get exactly two decimal places here, and other values get
                // none. DevExpress takes the shown precision from the editor's display format and
                // mask instead.
                Spin.DecimalPlaces = p.IsFloatValue ? 2 : 0;
                Spin.Increment = p.Increment;
                Spin.ReadOnly = p.ReadOnly;
            }
            finally { syncing = wasSyncing; }
        }
    }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit() : base(new RepositoryItemCheckEdit(), new CheckBox())
        {
            Box.CheckedChanged += (s, e) => { TakeValue(Box.Checked); CheckedChanged?.Invoke(this, e); };
            base.EditValue = false;
            ApplyProperties();
        }

        CheckBox Box { get { return (CheckBox)inner; } }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public event EventHandler CheckedChanged;

        public bool Checked { get { return Box.Checked; } set { Box.Checked = value; } }
        public CheckState CheckState { get { return Box.CheckState; } set { Box.CheckState = value; } }
        public override string Text { get { return Properties?.Caption ?? ""; } set { if (Properties != null) Properties.Caption = value; } }

        protected override void ShowValue(object value) { Box.Checked = value is bool b && b; }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Box.Text = Properties.Caption;
            Box.AutoCheck = !Properties.ReadOnly;
        }
    }

    public class PictureEdit : BaseEdit
    {
        public PictureEdit() : base(new RepositoryItemPictureEdit(), new PictureBox()) { ApplyProperties(); }

        PictureBox Box { get { return (PictureBox)inner; } }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public Image Image { get { return Box.Image; } set { EditValue = value; } }

        protected override void ShowValue(object value)
        {
            if (value is byte[] bytes && bytes.Length > 0)
            {
                try { Box.Image = Image.FromStream(new MemoryStream(bytes)); } catch (ArgumentException) { Box.Image = null; }
            }
            else Box.Image = value as Image;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: Box.SizeMode = PictureBoxSizeMode.StretchImage; break;
                // Squeeze maps to Zoom here, so a small picture is enlarged as well. DevExpress
                // Squeeze shows an image that fits at its own size and only shrinks larger ones.
                // StretchHorizontal and StretchVertical fall to Normal here and are not stretched
                // in one direction as in DevExpress.
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: Box.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: Box.SizeMode = PictureBoxSizeMode.Normal; break;
            }
        }
    }

    /// <summary>Radio buttons side by side; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1;

        public RadioGroup() : base(new RepositoryItemRadioGroup(), new TableLayoutPanel { RowCount = 1 }) { ApplyProperties(); }

        TableLayoutPanel Panel { get { return (TableLayoutPanel)inner; } }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                EditValue = value < 0 ? null : Properties.Items[value].Value;
                SetIndex(value);
            }
        }

        void SetIndex(int index)
        {
            if (index == selectedIndex) return;
            selectedIndex = index;
            for (int i = 0; i < Panel.Controls.Count; i++) ((RadioButton)Panel.Controls[i]).Checked = i == index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowValue(object value)
        {
            SetIndex(Properties.Items.ToList().FindIndex(x => Equals(x.Value, value)));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var items = Properties.Items;
            if (Panel.Controls.Count == items.Count)
            {
                for (int i = 0; i < items.Count; i++) Panel.Controls[i].Text = items[i].Description;
                return;
            }
            Panel.SuspendLayout();
            Panel.Controls.Clear();
            Panel.ColumnStyles.Clear();
            Panel.ColumnCount = Math.Max(1, items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / items.Count));
                // The item's Enabled flag is not applied, so every button stays clickable.
                // DevExpress disables the button of an item whose Enabled is false.
                var rb = new RadioButton { Text = items[i].Description, Checked = i == selectedIndex, AutoSize = true, Anchor = AnchorStyles.Left };
                rb.CheckedChanged += (s, e) => { if (rb.Checked && !syncing) { TakeValue(Properties.Items[index].Value); SetIndex(index); } };
                Panel.Controls.Add(rb, i, 0);
            }
            Panel.ResumeLayout();
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl() : base(new RepositoryItemProgressBar(), new ProgressBar()) { base.EditValue = 0; ApplyProperties(); }

        ProgressBar Bar { get { return (ProgressBar)inner; } }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        public int Position { get { return Convert.ToInt32(EditValue ?? 0); } set { EditValue = value; } }

        protected override void ShowValue(object value)
        {
            int v = value == null ? 0 : Convert.ToInt32(value);
            Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, v));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Bar.Minimum = Properties.Minimum;
            Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
        }
    }
}
