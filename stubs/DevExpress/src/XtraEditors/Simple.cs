// Stands in for DevExpress.XtraEditors LabelControl, SimpleButton, CheckedListBoxControl and
// XtraMessageBox (DevExpress WinForms) over WinForms Label, Button, CheckedListBox and MessageBox.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    static class Align
    {
        public static ContentAlignment Of(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    public class LabelControl : Label
    {
        static readonly ToolTip tips = new ToolTip();
        LabelAutoSizeMode autoSizeMode;
        ImageAlignToText imageAlignToText;
        BorderStyles borderStyle;
        string toolTip;
        bool hover;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
            MouseEnter += (s, e) => { hover = true; ApplyAppearance(); };
            MouseLeave += (s, e) => { hover = false; ApplyAppearance(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// LookAndFeel is never read here, so skins and paint styles have no effect on the label as
        /// they would in DevExpress.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// HtmlImages and AllowHtmlString are only stored. The caption is always drawn as plain
        /// text, tags included, where DevExpress renders the HTML markup.
        /// </summary>
        public object HtmlImages { get; set; }
        public int IndentBetweenImageAndText { get; set; }
        public ImageAlignToText ImageAlignToText { get { return imageAlignToText; } set { imageAlignToText = value; ApplyAppearance(); } }
        public bool AllowHtmlString { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.Simple ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None; }
        }

        public string ToolTip { get { return toolTip; } set { toolTip = value; tips.SetToolTip(this, value); } }

        /// <summary>The text's size with room for the image beside, above or behind it.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            Image image = Appearance.Image ?? ImageCollection.GetImage(Appearance.ImageList, Appearance.ImageIndex);
            if (image == null) return size;
            bool beside = ImageAlignToText >= ImageAlignToText.LeftTop && ImageAlignToText <= ImageAlignToText.RightBottom, above = ImageAlignToText >= ImageAlignToText.TopLeft;
            int gap = Text.Length > 0 ? IndentBetweenImageAndText : 0;
            return new Size(beside ? size.Width + image.Width + gap : Math.Max(size.Width, image.Width + Padding.Horizontal),
                above ? size.Height + image.Height + gap : Math.Max(size.Height, image.Height + Padding.Vertical));
        }

        void ApplyAppearance()
        {
            var a = Appearance;
            a.ApplyTo(this);
            Image image = hover ? a.HoverImage ?? ImageCollection.GetImage(a.ImageList, a.HoverImageIndex) : null;
            Image = image ?? a.Image ?? ImageCollection.GetImage(a.ImageList, a.ImageIndex);
            ImageAlign = ImageAlignToText == ImageAlignToText.None ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (a.Options.UseTextOptions || a.TextOptions.HAlignment != HorzAlignment.Default || a.TextOptions.VAlignment != VertAlignment.Default)
                TextAlign = Align.Of(a.TextOptions.HAlignment, a.TextOptions.VAlignment);
            // Else a caption beside the picture (drawn at the left) takes the far side, which the label's size leaves it.
            else if (Image != null && ImageAlignToText != ImageAlignToText.None) TextAlign = ContentAlignment.MiddleRight;
        }
    }

    public class SimpleButton : Button
    {
        BorderStyles buttonStyle;

        public SimpleButton() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }

        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            // Only the two WinForms looks result. NoBorder, UltraFlat and Flat all give
            // FlatStyle.Flat, and every other style gives the standard button, rather than the
            // distinct DevExpress border styles.
            set { buttonStyle = value; FlatStyle = value == BorderStyles.NoBorder || value == BorderStyles.UltraFlat || value == BorderStyles.Flat ? FlatStyle.Flat : FlatStyle.Standard; }
        }
    }

    /// <summary>A list of check boxes whose items keep their check state, over a CheckedListBox.</summary>
    public class CheckedListBoxControl : Control, System.ComponentModel.ISupportInitialize
    {
        readonly CheckedListBox box = new CheckedListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        BorderStyles borderStyle;
        bool filling;

        public CheckedListBoxControl()
        {
            Controls.Add(box);
            Size = new Size(120, 95);
            Items.CollectionChanged += (s, e) => Fill();
            box.ItemCheck += (s, e) =>
            {
                if (filling) return;
                filling = true;
                try { Items[e.Index].CheckState = e.NewValue; } finally { filling = false; }
            };
            box.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event EventHandler SelectedIndexChanged;

        public bool CheckOnClick { get { return box.CheckOnClick; } set { box.CheckOnClick = value; } }
        /// <summary>
        /// Any mode other than None becomes One, so the multiple-selection modes that the
        /// DevExpress list supports give single selection here.
        /// </summary>
        public SelectionMode SelectionMode { get { return box.SelectionMode; } set { box.SelectionMode = value == SelectionMode.None ? value : SelectionMode.One; } }
        public int SelectedIndex { get { return box.SelectedIndex; } set { box.SelectedIndex = value; } }
        public int CheckedItemsCount { get { return Items.Count(i => i.CheckState == CheckState.Checked); } }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; box.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>The item at index, or null past the end.</summary>
        public object GetItem(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public CheckState GetItemCheckState(int index) { return Items[index].CheckState; }
        public bool GetItemChecked(int index) { return Items[index].CheckState == CheckState.Checked; }
        public void SetItemChecked(int index, bool value) { Items[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public void SetItemCheckState(int index, CheckState value) { Items[index].CheckState = value; }

        public void BeginInit() { }
        public void EndInit() { }

        void Fill()
        {
            if (filling) return;
            filling = true;
            try
            {
                int selected = box.SelectedIndex;
                box.BeginUpdate();
                box.Items.Clear();
                foreach (var item in Items) box.Items.Add(item, item.CheckState);
                box.EndUpdate();
                if (selected < box.Items.Count) box.SelectedIndex = selected;
            }
            finally { filling = false; }
        }
    }

    /// <summary>
    /// Every overload goes straight to the standard WinForms MessageBox, so the box is not skinned
    /// as the DevExpress one is.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }
}
