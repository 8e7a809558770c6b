// Stands in for DevExpress.XtraWizard (DevExpress WinForms): a WizardControl that shows one page at
// a time with Back/Next/Finish/Cancel buttons and raises the click events the callers handle.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page) { PrevPage = prevPage; Page = page; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    /// <summary>A page of the wizard. Visible says whether the wizard shows it in its sequence.</summary>
    public class BaseWizardPage : Panel
    {
        bool inSequence = true;
        bool allowNext = true, allowBack = true;

        public BaseWizardPage() { Dock = DockStyle.Fill; }

        internal WizardControl Owner { get { return Parent as WizardControl; } }

        public new bool Visible { get { return inSequence; } set { inSequence = value; Owner?.UpdateView(); } }
        public bool AllowNext { get { return allowNext; } set { allowNext = value; Owner?.UpdateView(); } }
        public bool AllowBack { get { return allowBack; } set { allowBack = value; Owner?.UpdateView(); } }
        public bool AllowCancel { get; set; } = true;
        internal void Show(bool show) { base.Visible = show; }
    }

    public class WizardPage : BaseWizardPage
    {
        string description = "";
        public string DescriptionText { get { return description; } set { description = value ?? ""; Owner?.UpdateView(); } }
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) if (!Contains(p)) Add(p); }
        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            if (item.Parent != owner) owner.Controls.Add(item);
            owner.UpdateView();
        }
    }

    public class WizardAppearanceCollection
    {
        public AppearanceObject Page { get; } = new AppearanceObject();
        /// <summary>
        /// PageTitle is never applied to the title label in this stub, so title fonts and colours
        /// set on it are not shown, unlike DevExpress, where this appearance styles the page title.
        /// </summary>
        public AppearanceObject PageTitle { get; } = new AppearanceObject();
    }

    public class WizardControl : Control, ISupportInitialize
    {
        readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 52, BackColor = SystemColors.Window };
        readonly Label title = new Label { Location = new Point(12, 6), AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        readonly Label description = new Label { Location = new Point(24, 28), AutoSize = true };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        readonly Button btnBack = new Button(), btnNext = new Button(), btnCancel = new Button();
        string nextText = "&Next >", finishText = "&Finish";
        int selectedPageIndex = -1;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            header.Controls.Add(title);
            header.Controls.Add(description);
            btnBack.Text = "< &Back";
            btnCancel.Text = "Cancel";
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnNext);
            buttons.Controls.Add(btnBack);
            Controls.Add(header);
            Controls.Add(buttons);
            Size = new Size(500, 400);
            btnNext.Click += (s, e) => { if (IsLast) Finish(); else Next(); };
            btnBack.Click += (s, e) => Back();
            btnCancel.Click += (s, e) => Cancel();
            Appearance.Page.Changed += (s, e) => { foreach (var p in Pages) Appearance.Page.ApplyTo(p); };
        }

        public WizardPageCollection Pages { get; }
        public WizardAppearanceCollection Appearance { get; } = new WizardAppearanceCollection();
        /// <summary>
        /// LookAndFeel is never read in this stub, so skin and style settings made on it change
        /// nothing on screen, unlike DevExpress, where the control's look and feel decides how the
        /// wizard is painted.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string NextText { get { return nextText; } set { nextText = value; UpdateView(); } }
        public string FinishText { get { return finishText; } set { finishText = value; UpdateView(); } }
        public string PreviousText { get { return btnBack.Text; } set { btnBack.Text = value; } }
        public string CancelText { get { return btnCancel.Text; } set { btnCancel.Text = value; } }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardPageChangedEventHandler SelectedPageChanged;

        public BaseWizardPage SelectedPage
        {
            get { return selectedPageIndex >= 0 && selectedPageIndex < Pages.Count ? Pages[selectedPageIndex] : null; }
            set { SelectedPageIndex = Pages.IndexOf(value); }
        }

        public int SelectedPageIndex
        {
            get { return SelectedPage == null && Pages.Count > 0 ? 0 : selectedPageIndex; }
            set
            {
                if (value < 0 || value >= Pages.Count || value == selectedPageIndex) return;
                var prev = SelectedPage;
                selectedPageIndex = value;
                UpdateView();
                SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, SelectedPage));
            }
        }

        int Step(int from, int direction)
        {
            for (int i = from + direction; i >= 0 && i < Pages.Count; i += direction)
                if (Pages[i].Visible) return i;
            return -1;
        }

        bool IsLast { get { return Step(SelectedPageIndex, 1) < 0; } }

        void Next()
        {
            var e = new WizardCommandButtonClickEventArgs(SelectedPage);
            NextClick?.Invoke(this, e);
            int i = Step(SelectedPageIndex, 1);
            if (!e.Handled && i >= 0) SelectedPageIndex = i;
        }

        void Back()
        {
            var e = new WizardCommandButtonClickEventArgs(SelectedPage);
            PrevClick?.Invoke(this, e);
            int i = Step(SelectedPageIndex, -1);
            if (!e.Handled && i >= 0) SelectedPageIndex = i;
        }

        void Finish()
        {
            var e = new CancelEventArgs();
            FinishClick?.Invoke(this, e);
            if (!e.Cancel) FindForm()?.Close();
        }

        void Cancel()
        {
            var e = new CancelEventArgs();
            CancelClick?.Invoke(this, e);
            if (!e.Cancel) FindForm()?.Close();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage page)
            {
                page.BringToFront();
                UpdateView();
            }
        }

        internal void UpdateView()
        {
            var page = SelectedPage ?? (Pages.Count > 0 ? Pages[0] : null);
            if (selectedPageIndex < 0 && page != null) selectedPageIndex = 0;
            foreach (var p in Pages) p.Show(p == page);
            title.Text = page?.Text ?? "";
            description.Text = (page as WizardPage)?.DescriptionText ?? "";
            bool last = IsLast;
            btnNext.Text = last ? finishText : nextText;
            btnNext.Enabled = page == null || page.AllowNext || last;
            btnBack.Enabled = Step(SelectedPageIndex, -1) >= 0 && (page == null || page.AllowBack);
        }

        public void BeginInit() { }
        public void EndInit() { UpdateView(); }
    }
}
