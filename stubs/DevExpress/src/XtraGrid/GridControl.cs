// Stands in for DevExpress.XtraGrid.GridControl and its columns (DevExpress WinForms): a Control
// holding a DataGridView that its MainView (a GridView) fills from DataSource.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window,
                BindingContext = new BindingContext(),
            };
            // As DevExpress, a value the cell's editor refuses is reported and the user stays on the cell.
            Grid.DataError += (s, e) => { e.ThrowException = false; if ((e.Context & DataGridViewDataErrorContexts.Commit) == 0) return; e.Cancel = true; MessageBox.Show(Grid, "Invalid value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); };
            Controls.Add(Grid);
            Size = new Size(400, 200);
        }

        /// <summary>The WinForms grid that shows the rows.</summary>
        internal DataGridView Grid { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        internal bool HasMainView { get { return mainView != null; } }

        public BaseView MainView
        {
            get
            {
                if (mainView == null) MainView = new GridView();
                return mainView;
            }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                else value?.Bind();
            }
        }

        public BaseView DefaultView { get { return MainView; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; MainView.Bind(); }
        }

        public string DataMember { get; set; } = "";

        public void RefreshDataSource() { MainView.RefreshData(); }

        public void BeginInit() { }
        public void EndInit() { MainView.Bind(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string fieldName = "", caption = "";
        int visibleIndex = -1, width = 75;

        public GridColumn() { }

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        /// <summary>
        /// Setting ColumnEdit or SortMode does not call Changed. A bound grid shows a new editor
        /// only after its next binding, while DevExpress applies it at once.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public ColumnSortMode SortMode { get; set; }
        public int ImageIndex { get; set; } = -1;
        public StringAlignment ImageAlignment { get; set; }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            // Only this column's index changes; the others keep theirs, so two columns can share
            // an index or leave gaps, and BuildColumns orders them by the stored numbers.
            // DevExpress renumbers the visible columns instead.
            set { visibleIndex = value < 0 ? -1 : value; Changed(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible)) : -1;
            }
        }

        public string GetCaption() { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
        public override string ToString() { return GetCaption(); }

        void Changed() { View?.LayoutChanged(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Items.Add(Own(c)); view.LayoutChanged(); }
        public GridColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }

        GridColumn Own(GridColumn c) { c.View = view; return c; }
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, Own(item)); view.LayoutChanged(); }
        protected override void SetItem(int index, GridColumn item) { base.SetItem(index, Own(item)); view.LayoutChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.LayoutChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.LayoutChanged(); }
    }
}

namespace DevExpress.XtraGrid.Callback
{
    /// <summary>Stands in for DevExpress's grid callback namespace; holds what the project names of it.</summary>
    public delegate void RowCallback(int rowHandle);
}
