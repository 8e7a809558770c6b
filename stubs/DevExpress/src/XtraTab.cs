// Stands in for DevExpress.XtraTab (DevExpress WinForms): XtraTabControl and XtraTabPage over the
// WinForms TabControl and TabPage.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage
    {
        bool pageEnabled = true;
        public XtraTabPage() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool PageEnabled { get { return pageEnabled; } set { pageEnabled = value; foreach (Control c in Controls) c.Enabled = value; } }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage current;

        public XtraTabControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            Selecting += (s, e) => { if (e.TabPage is XtraTabPage p && !p.PageEnabled) e.Cancel = true; };
            SelectedIndexChanged += (s, e) => PageChanged();
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; PageChanged(); } }
        public int SelectedTabPageIndex { get { return SelectedIndex; } set { SelectedIndex = value; PageChanged(); } }

        /// <summary>Raises SelectedPageChanged once per change, with or without a window handle.</summary>
        void PageChanged()
        {
            var page = SelectedTab as XtraTabPage;
            if (page == current) return;
            var prev = current;
            current = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, current));
        }

        public void BeginInit() { }
        public void EndInit() { current = SelectedTab as XtraTabPage; }
    }
}
