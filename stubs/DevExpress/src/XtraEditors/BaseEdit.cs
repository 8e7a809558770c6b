// Stands in for DevExpress.XtraEditors.BaseEdit/TextEdit/ButtonEdit/MemoEdit (DevExpress WinForms):
// an editor is a Control holding a WinForms input control; it keeps EditValue and raises its events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>The text box inside a TextEdit (BelviFen.Language Language skips it by name).</summary>
    public class TextBoxMaskBox : TextBox { }

    public abstract class BaseEdit : Control, ISupportInitialize
    {
        object editValue;
        protected bool syncing;
        protected readonly Control inner;
        readonly RepositoryItem properties;

        protected BaseEdit(RepositoryItem properties, Control inner)
        {
            this.properties = properties;
            this.inner = inner;
            SetStyle(ControlStyles.Selectable, true);
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            Size = new Size(100, 20);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseClick += (s, e) => OnMouseClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            properties.Changed += (s, e) => ApplyProperties();
        }

        [Browsable(false)]
        public RepositoryItem Properties { get { return properties; } }
        public UserLookAndFeel LookAndFeel { get { return properties.LookAndFeel; } }
        public bool EnterMoveNextControl { get; set; }
        public object MenuManager { get; set; }

        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                syncing = true;
                try { ShowValue(value); } finally { syncing = false; }
                OnEditValueChanged();
            }
        }

        /// <summary>Takes a value the user entered in the inner control.</summary>
        protected void TakeValue(object value)
        {
            if (syncing || Equals(editValue, value)) return;
            editValue = value;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
        protected abstract void ShowValue(object value);

        protected virtual void ApplyProperties()
        {
            // WinForms editors take no see-through background (FPEnroll's combos ask for Transparent).
            if (properties.Appearance.BackColor != Color.Empty && properties.Appearance.BackColor.A == 255) inner.BackColor = properties.Appearance.BackColor;
            if (properties.Appearance.ForeColor != Color.Empty) inner.ForeColor = properties.Appearance.ForeColor;
            if (properties.Appearance.Font != null) inner.Font = properties.Appearance.Font;
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); inner.Focus(); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled)
                Parent?.SelectNextControl(this, true, true, true, true);
        }

        public void BeginInit() { properties.BeginInit(); }
        public void EndInit() { properties.EndInit(); }
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit(), new TextBoxMaskBox()) { }
        protected TextEdit(RepositoryItem properties, Control inner) : base(properties, inner)
        {
            inner.TextChanged += (s, e) => { OnTextChanged(e); TakeValue(TextToValue(inner.Text)); };
            ApplyProperties();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public override string Text { get { return inner?.Text ?? ""; } set { if (inner != null) inner.Text = value; } }

        protected virtual object TextToValue(string text) { return text; }

        protected override void ShowValue(object value) { inner.Text = Properties.DisplayFormat.GetDisplayText(value); }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (inner is TextBoxBase box)
            {
                box.ReadOnly = Properties.ReadOnly;
                // A MaxLength of 0 caps the text at 32767 characters here, unlike DevExpress,
                // where 0 means no limit.
                if (box is TextBox tb) tb.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                if (Properties.BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder) box.BorderStyle = BorderStyle.None;
            }
        }

        public void SelectAll()
        {
            if (inner is TextBoxBase box) box.SelectAll();
            else if (inner is ComboBox cb) cb.SelectAll();
        }

        public int SelectionStart
        {
            get { return inner is TextBoxBase box ? box.SelectionStart : inner is ComboBox cb ? cb.SelectionStart : 0; }
            set { if (inner is TextBoxBase box) box.SelectionStart = value; else if (inner is ComboBox cb) cb.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return inner is TextBoxBase box ? box.SelectionLength : inner is ComboBox cb ? cb.SelectionLength : 0; }
            set { if (inner is TextBoxBase box) box.SelectionLength = value; else if (inner is ComboBox cb) cb.SelectionLength = value; }
        }
    }

    /// <summary>
    /// No buttons are drawn and no ButtonClick is raised here, unlike DevExpress, where ButtonEdit
    /// shows Properties.Buttons beside the text.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : this(new RepositoryItemButtonEdit(), new TextBoxMaskBox()) { }
        protected ButtonEdit(RepositoryItem properties, Control inner) : base(properties, inner) { }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit(), new TextBoxMaskBox { Multiline = true, ScrollBars = ScrollBars.Vertical }) { Size = new Size(100, 96); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        public bool UseOptimizedRendering { get; set; }
    }
}
