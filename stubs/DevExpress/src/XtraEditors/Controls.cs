// Stands in for DevExpress.XtraEditors.Controls (DevExpress WinForms): editor buttons, item
// collections and enums as the project calls them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Down, Up, Left, Right, Ellipsis, Close, OK, Plus, Minus, Redo, Undo, Combo, SpinUp, SpinDown, SpinLeft, SpinRight, Delete, Search, Clear, Separator, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    /// <summary>A list whose owner is told of every change.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;
        protected void OnCollectionChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnCollectionChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnCollectionChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnCollectionChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnCollectionChanged(); }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); OnCollectionChanged(); }
        /// <summary>
        /// BeginUpdate holds nothing back here, so every change before EndUpdate still raises
        /// CollectionChanged, and EndUpdate then raises one more. DevExpress collections defer the
        /// notice until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OnCollectionChanged(); }
    }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public void AddRange(object[] items) { base.AddRange(items); }
    }

    public class RadioGroupItem
    {
        string description;
        internal event EventHandler Changed;
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; this.description = description; }
        public object Value { get; set; }
        public bool Enabled { get; set; } = true;
        public string Description { get { return description; } set { description = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) { base.AddRange(items); foreach (var i in items) i.Changed += (s, e) => OnCollectionChanged(); }
        protected override void InsertItem(int index, RadioGroupItem item) { item.Changed += (s, e) => OnCollectionChanged(); base.InsertItem(index, item); }
    }

    public class CheckedListBoxItem
    {
        CheckState checkState;
        internal event EventHandler Changed;
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; checkState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { this.checkState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public CheckState CheckState { get { return checkState; } set { if (checkState == value) return; checkState = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public override string ToString() { return Description ?? Value?.ToString() ?? ""; }
    }

    public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        public void Add(object value) { base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public void Add(object value, bool isChecked) { base.Add(new CheckedListBoxItem(value, isChecked)); }
        public void AddRange(CheckedListBoxItem[] items) { base.AddRange(items); }
        protected override void InsertItem(int index, CheckedListBoxItem item) { item.Changed += ItemChanged; base.InsertItem(index, item); }
        protected override void SetItem(int index, CheckedListBoxItem item) { item.Changed += ItemChanged; base.SetItem(index, item); }
        void ItemChanged(object sender, EventArgs e) { if (Contains((CheckedListBoxItem)sender)) OnCollectionChanged(); }

        /// <summary>The values of the checked items.</summary>
        public List<object> GetCheckedValues() { return this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList(); }
    }
}
