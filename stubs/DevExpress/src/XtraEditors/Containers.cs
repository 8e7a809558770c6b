// Stands in for DevExpress.XtraEditors forms and containers (XtraForm, XtraUserControl, PanelControl,
// GroupControl, XtraScrollableControl, SplitContainerControl, SplitterControl) over WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// ContentImageAlignment and UseDisabledStatePainter are only stored and change nothing on
        /// screen here. DevExpress uses them to place the panel's content image and to paint the
        /// disabled state.
        /// </summary>
        public ContentAlignment ContentImageAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool UseDisabledStatePainter { get; set; } = true;

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            // Every BorderStyles value other than NoBorder becomes one single-line WinForms
            // border, Default included. DevExpress paints Simple, Flat, HotFlat, UltraFlat,
            // Style3D and Office2003 each in its own way.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// This stub builds GroupControl on a WinForms GroupBox, whereas DevExpress derives it from
    /// PanelControl. Hiding the caption here only blanks the GroupBox text.
    /// </summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        string caption = "";
        bool showCaption = true;

        public GroupControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public override string Text { get { return showCaption ? caption : ""; } set { caption = value ?? ""; base.Text = showCaption ? caption : ""; } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; base.Text = value ? caption : ""; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel : XtraScrollableControl
    {
        readonly SplitContainerControl owner;
        internal SplitGroupPanel(SplitContainerControl owner) { this.owner = owner; AutoScroll = false; Dock = DockStyle.Fill; }
        public int MinSize { get { return owner.GetMinSize(this); } set { owner.SetMinSize(this, value); } }
        /// <summary>
        /// ShowCaption is only stored and draws nothing in this stub. In DevExpress it shows a
        /// caption header over the split panel.
        /// </summary>
        public bool ShowCaption { get; set; }
    }

    /// <summary>Two panels with a splitter between, over a WinForms SplitContainer.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
        int splitterPosition = 100;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        SplitPanelVisibility panelVisibility;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(this);
            Panel2 = new SplitGroupPanel(this);
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
            Size = new Size(400, 300);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            split.SplitterMoved += (s, e) => splitterPosition = fixedPanel == SplitFixedPanel.Panel2 ? split.Width - split.SplitterDistance - split.SplitterWidth : split.SplitterDistance;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }

        /// <summary>True puts the panels side by side.</summary>
        public bool Horizontal
        {
            get { return split.Orientation == Orientation.Vertical; }
            set { split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }

        public SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set { fixedPanel = value; split.FixedPanel = (System.Windows.Forms.FixedPanel)(int)value; ApplyPosition(); }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set { panelVisibility = value; split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }

        /// <summary>Size of the fixed panel.</summary>
        public int SplitterPosition { get { return splitterPosition; } set { splitterPosition = value; ApplyPosition(); } }

        internal int GetMinSize(SplitGroupPanel p) { return p == Panel1 ? split.Panel1MinSize : split.Panel2MinSize; }
        internal void SetMinSize(SplitGroupPanel p, int value)
        {
            try { if (p == Panel1) split.Panel1MinSize = value; else split.Panel2MinSize = value; }
            catch (InvalidOperationException) { }
        }

        void ApplyPosition()
        {
            int total = Horizontal ? split.Width : split.Height;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? total - splitterPosition - split.SplitterWidth : splitterPosition;
            distance = Math.Max(split.Panel1MinSize, Math.Min(total - split.Panel2MinSize - split.SplitterWidth, distance));
            if (distance > 0 && distance != split.SplitterDistance)
            {
                try { split.SplitterDistance = distance; } catch (InvalidOperationException) { } catch (ArgumentException) { }
            }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); split.Size = ClientSize; ApplyPosition(); }

        public void BeginInit() { }
        public void EndInit() { ApplyPosition(); }
    }

    public class SplitterControl : Splitter
    {
        public SplitterControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
