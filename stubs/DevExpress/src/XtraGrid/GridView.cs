// Stands in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress WinForms) over the DataGridView
// of its GridControl: columns, focused and selected rows, cell values, events and export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior { public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default; public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default; public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } }
    public class GridOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowGroup { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public bool AllowSort { get; set; } = true; }
    public class GridOptionsDetail { public bool ShowDetailTabs { get; set; } = true; }
    /// <summary>
    /// Nothing in GridView reads the filter, find, menu or detail options, so the filter editor,
    /// find panel, column menu and detail tabs of DevExpress never appear.
    /// </summary>
    public class GridOptionsFilter { public bool AllowColumnMRUFilterList { get; set; } = true; public bool AllowFilterEditor { get; set; } = true; }
    public class GridOptionsFind { public bool AllowFindPanel { get; set; } = true; }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }
    public class GridOptionsNavigation { public bool AutoMoveRowFocus { get; set; } = true; }
    public class GridOptionsSelection { public int CheckBoxSelectorColumnWidth { get; set; } public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceHideSelection { get; set; } = true; public bool MultiSelect { get; set; } public GridMultiSelectMode MultiSelectMode { get; set; } public bool ResetSelectionClickOutsideCheckboxSelector { get; set; } }
    public class GridOptionsView { public bool ColumnAutoWidth { get; set; } = true; public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default; public bool EnableAppearanceEvenRow { get; set; } public bool EnableAppearanceOddRow { get; set; } public bool ShowGroupPanel { get; set; } = true; public bool ShowIndicator { get; set; } = true; }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class GridView : ColumnView
    {
        const string SelectorColumn = "DX$CheckboxSelectorColumn";
        DataGridView grid;
        int[] selectionBeforeClick;
        int focusedRowHandle = GridControl.InvalidRowHandle;
        bool binding;

        public GridView() { }
        public GridView(GridControl ownerGrid) { GridControl = ownerGrid; }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int ColumnPanelRowHeight { get; set; } = -1;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event RowClickEventHandler RowClick;
        public event EventHandler Click;
        public event EventHandler DoubleClick;

        // ---- binding ----

        /// <summary>The rows' list behind the DataSource (a DataView for a DataTable).</summary>
        IList List { get { return DataSource as IList; } }

        internal override void Bind()
        {
            if (GridControl == null || GridControl.MainView != this) return;
            if (grid != GridControl.Grid) Hook(GridControl.Grid);
            binding = true;
            try
            {
                IList list = List;
                if (list != null && Columns.Count == 0) PopulateColumns();
                grid.DataSource = null;
                BuildColumns();
                ApplyOptions();
                grid.DataSource = list;
            }
            finally { binding = false; }
            ShowSelection();
            int prev = focusedRowHandle;
            focusedRowHandle = RowCount > 0 ? Math.Max(0, Math.Min(grid.CurrentCell?.RowIndex ?? 0, RowCount - 1)) : GridControl.InvalidRowHandle;
            if (prev != focusedRowHandle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focusedRowHandle));
        }

        /// <summary>Makes one visible column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            var props = ListBindingHelper.GetListItemProperties(DataSource);
            int i = 0;
            foreach (PropertyDescriptor p in props)
                Columns.Add(new GridColumn { FieldName = p.Name, Caption = (DataSource as DataView)?.Table.Columns[p.Name]?.Caption ?? p.DisplayName, Name = "col" + p.Name, VisibleIndex = i++ });
        }

        public override void LayoutChanged()
        {
            // The columns of a bound grid are rebuilt at its next binding; their captions show at once.
            if (binding || grid == null) return;
            foreach (DataGridViewColumn dc in grid.Columns) if (dc.Tag is GridColumn c) dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : "";
            if (grid.DataSource != null) return;
            BuildColumns();
        }

        void Hook(DataGridView g)
        {
            grid = g;
            g.CellPainting += OnCellPainting;
            // The grid binds no path ("a.b"): such a cell shows the field through the object in field a.
            g.CellFormatting += (s, e) => { var c = ColumnOf(e.ColumnIndex); if (e.RowIndex >= 0 && c != null && c.FieldName.Contains(".")) e.Value = GetRowCellValue(e.RowIndex, c); };
            g.CurrentCellChanged += (s, e) => { if (!binding && g.CurrentCell != null) SetFocusedRow(g.CurrentCell.RowIndex, false); };
            // A click raises SelectionChanged before CurrentCellChanged (Mono): the focused row moves first, as in DevExpress.
            g.SelectionChanged += (s, e) => { if (binding) return; if (g.CurrentCell != null) SetFocusedRow(g.CurrentCell.RowIndex, false); SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); };
            g.CellBeginEdit += (s, e) => { var c = new CancelEventArgs(); ShowingEditor?.Invoke(this, c); e.Cancel = c.Cancel; };
            g.CellValueChanged += (s, e) => { if (!binding && e.RowIndex >= 0 && e.ColumnIndex >= 0 && !IsSelector(e.ColumnIndex)) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, ColumnOf(e.ColumnIndex), g[e.ColumnIndex, e.RowIndex].Value)); };
            g.CurrentCellDirtyStateChanged += (s, e) => { if (g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            g.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex)); };
            // The check box column shows and toggles each row's selection, keeping the others.
            // Taken at the press itself: Mono selects the clicked row alone before its CellMouseDown.
            g.MouseDown += (s, e) => { var hit = g.HitTest(e.X, e.Y); selectionBeforeClick = IsSelector(hit.ColumnIndex) && hit.RowIndex >= 0 ? GetSelectedRows() : null; };
            g.CellMouseUp += (s, e) =>
            {
                if (selectionBeforeClick == null || e.RowIndex < 0) return;
                bool wasSelected = selectionBeforeClick.Contains(e.RowIndex);
                foreach (DataGridViewRow r in g.Rows) r.Selected = r.Index == e.RowIndex ? !wasSelected : selectionBeforeClick.Contains(r.Index);
                selectionBeforeClick = null;
            };
            g.SelectionChanged += (s, e) => ShowSelection();
            g.Click += (s, e) => Click?.Invoke(this, e);
            g.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
        }

        void ShowSelection()
        {
            if (!grid.Columns.Contains(SelectorColumn)) return;
            int index = grid.Columns[SelectorColumn].Index;
            foreach (DataGridViewRow r in grid.Rows)
                if (!Equals(r.Cells[index].Value, r.Selected)) r.Cells[index].Value = r.Selected;
        }

        bool IsSelector(int gridColumnIndex) { return gridColumnIndex >= 0 && grid.Columns[gridColumnIndex].Name == SelectorColumn; }

        GridColumn ColumnOf(int gridColumnIndex) { return gridColumnIndex >= 0 ? grid.Columns[gridColumnIndex].Tag as GridColumn : null; }

        bool CheckBoxSelector { get { return OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect; } }

        void BuildColumns()
        {
            var g = grid;
            g.Columns.Clear();
            if (CheckBoxSelector)
            {
                int width = OptionsSelection.CheckBoxSelectorColumnWidth > 0 ? OptionsSelection.CheckBoxSelectorColumnWidth : 30;
                g.Columns.Add(new DataGridViewCheckBoxColumn { Name = SelectorColumn, HeaderText = "", Width = width, ReadOnly = true, Frozen = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            }
            foreach (var col in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList())
            {
                // Only a check edit or a bool field changes the cell. Combo, date, spin and other
                // repository items give a plain text cell, whereas DevExpress shows and edits the
                // value with the column's editor.
                bool check = col.ColumnEdit is RepositoryItemCheckEdit || FieldType(col) == typeof(bool);
                DataGridViewColumn dc = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.Tag = col;
                dc.Name = string.IsNullOrEmpty(col.Name) ? col.FieldName : col.Name;
                dc.DataPropertyName = col.FieldName;
                dc.HeaderText = col.OptionsColumn.ShowCaption ? col.GetCaption() : "";
                dc.Width = Math.Max(col.Width, 5);
                dc.ReadOnly = !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly;
                // Header-click sorting works only where the bound list sorts itself: a DataView
                // does and a plain List does not. SortMode is never consulted, whereas DevExpress
                // sorts any source by value or display text.
                dc.SortMode = OptionsCustomization.AllowSort && col.OptionsColumn.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                // A composite format such as "{0:n2}", which DevExpress accepts, is not applied to
                // the cell, so such a column shows its values unformatted.
                if (!string.IsNullOrEmpty(col.DisplayFormat.FormatString) && !col.DisplayFormat.FormatString.Contains("{"))
                    dc.DefaultCellStyle.Format = col.DisplayFormat.FormatString;
                if (col.AppearanceCell.Options.UseTextOptions) dc.DefaultCellStyle.Alignment = ToAlignment(col.AppearanceCell.TextOptions.HAlignment);
                if (col.AppearanceHeader.Options.UseTextOptions) dc.HeaderCell.Style.Alignment = ToAlignment(col.AppearanceHeader.TextOptions.HAlignment);
                col.AppearanceCell.ApplyTo(dc.DefaultCellStyle);
                g.Columns.Add(dc);
            }
        }

        Type FieldType(GridColumn col)
        {
            var p = ListBindingHelper.GetListItemProperties(DataSource).Find(col.FieldName, true);
            return p?.PropertyType;
        }

        static DataGridViewContentAlignment ToAlignment(HorzAlignment h)
        {
            return h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        void ApplyOptions()
        {
            var g = grid;
            g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            // AllowAddRows is not consulted. The grid never offers a row for new entries, even
            // where DevExpress would show its new item row.
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows == DefaultBoolean.True && !g.ReadOnly;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            // CellSelect mode is not supported: the grid control always selects whole rows, so
            // MultiSelect only decides whether several rows can be selected.
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (ColumnPanelRowHeight > 0) g.ColumnHeadersHeight = ColumnPanelRowHeight;
            // Only the Empty, Row, EvenRow, HeaderPanel, FocusedRow and HorzLine appearances reach
            // the grid. OddRow, SelectedRow, FocusedCell, FooterPanel and the rest, all of
            // AppearancePrint, and FocusRectStyle have no effect.
            var a = Appearance;
            if (a.Empty.BackColor != Color.Empty) g.BackgroundColor = a.Empty.BackColor;
            a.Row.ApplyTo(g.DefaultCellStyle);
            if (OptionsView.EnableAppearanceEvenRow) a.EvenRow.ApplyTo(g.AlternatingRowsDefaultCellStyle);
            if (a.HeaderPanel.BackColor != Color.Empty || a.HeaderPanel.Font != null) { g.EnableHeadersVisualStyles = false; a.HeaderPanel.ApplyTo(g.ColumnHeadersDefaultCellStyle); }
            if (a.FocusedRow.BackColor != Color.Empty) g.DefaultCellStyle.SelectionBackColor = a.FocusedRow.BackColor;
            if (a.FocusedRow.ForeColor != Color.Empty) g.DefaultCellStyle.SelectionForeColor = a.FocusedRow.ForeColor;
            if (a.HorzLine.BackColor != Color.Empty) g.GridColor = a.HorzLine.BackColor;
        }

        public override void RefreshData()
        {
            if (grid == null) return;
            int focused = focusedRowHandle;
            int[] selected = GetSelectedRows();
            Bind();
            // The focused row and the selection stay; as in DevExpress, no SelectionChanged comes unless the selection changed.
            binding = true;
            try
            {
                if (focused >= 0 && focused < RowCount) FocusedRowHandle = focused;
                if (OptionsSelection.MultiSelect) foreach (DataGridViewRow r in grid.Rows) r.Selected = selected.Contains(r.Index);
            }
            finally { binding = false; }
            if (!selected.SequenceEqual(GetSelectedRows())) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        // ---- rows ----

        public int RowCount { get { return grid == null ? 0 : grid.Rows.Count; } }

        /// <summary>
        /// No grouping happens here, since AllowGroup and ShowGroupPanel are never read. Handles
        /// are just the DataGridView's row indices in displayed order, so the negative group-row
        /// handles of DevExpress never occur.
        /// </summary>
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { SetFocusedRow(value, true); }
        }

        void SetFocusedRow(int rowHandle, bool moveCell)
        {
            if (!IsValidRowHandle(rowHandle)) rowHandle = RowCount > 0 && rowHandle >= RowCount ? RowCount - 1 : rowHandle < 0 ? rowHandle : GridControl.InvalidRowHandle;
            if (moveCell && IsValidRowHandle(rowHandle) && grid.CurrentCell?.RowIndex != rowHandle)
            {
                var cell = grid.Rows[rowHandle].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible && !IsSelector(c.ColumnIndex));
                try { if (cell != null) grid.CurrentCell = cell; } catch (InvalidOperationException) { }
            }
            if (focusedRowHandle == rowHandle) return;
            int prev = focusedRowHandle;
            focusedRowHandle = rowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, rowHandle));
        }

        public GridColumn FocusedColumn
        {
            get { return grid?.CurrentCell == null ? null : ColumnOf(grid.CurrentCell.ColumnIndex); }
            set
            {
                if (!IsValidRowHandle(focusedRowHandle)) return;
                var dc = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (dc != null) grid.CurrentCell = grid[dc.Index, focusedRowHandle];
            }
        }

        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? grid.Rows[rowHandle].DataBoundItem : null; }
        public object GetFocusedRow() { return GetRow(focusedRowHandle); }
        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row; }
        public DataRow GetFocusedDataRow() { return GetDataRow(focusedRowHandle); }

        /// <summary>The row's index in the data source (in its DataTable for a table).</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row is DataRowView drv) return drv.Row.Table.Rows.IndexOf(drv.Row);
            return row == null ? -1 : List?.IndexOf(row) ?? -1;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }

        public object GetRowCellValue(int rowHandle, string fieldName) { return FieldValue(GetRow(rowHandle), fieldName); }

        /// <summary>A field of the row; "a.b" is field b of the object in field a.</summary>
        static object FieldValue(object row, string fieldName)
        {
            if (row == null || row == DBNull.Value) return null;
            if (row is DataRowView drv && drv.Row.Table.Columns.Contains(fieldName)) return drv[fieldName];
            var p = row is DataRowView ? null : TypeDescriptor.GetProperties(row).Find(fieldName, true);
            int dot = fieldName.IndexOf('.');
            return p == null && dot > 0 ? FieldValue(FieldValue(row, fieldName.Substring(0, dot)), fieldName.Substring(dot + 1)) : p?.GetValue(row);
        }

        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }

        /// <summary>
        /// The text comes from the column's DisplayFormat alone. Unlike DevExpress, it ignores the
        /// column editor's own NullText and formats.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { SetRowCellValue(rowHandle, column?.FieldName, value); }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || fieldName == null) return;
            if (row is DataRowView drv) drv[fieldName] = value ?? DBNull.Value;
            else
            {
                var p = TypeDescriptor.GetProperties(row).Find(fieldName, true);
                if (p == null) return;
                p.SetValue(row, value);
            }
            grid.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns.ColumnByFieldName(fieldName), value));
        }

        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row is DataRowView drv) drv.Delete();
            else if (row != null && List != null && !List.IsFixedSize && !List.IsReadOnly) { List.Remove(row); RefreshData(); }
        }

        public void PostEditor() { grid?.EndEdit(); }
        public void CloseEditor() { grid?.EndEdit(); }
        public bool UpdateCurrentRow() { return grid == null || grid.EndEdit(); }

        // ---- selection ----

        public int[] GetSelectedRows()
        {
            if (grid == null) return new int[0];
            if (!OptionsSelection.MultiSelect) return IsValidRowHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public bool IsRowSelected(int rowHandle) { return IsValidRowHandle(rowHandle) && grid.Rows[rowHandle].Selected; }
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) grid.Rows[rowHandle].Selected = false; }
        public void SelectAll() { grid?.SelectAll(); }
        public void ClearSelection() { grid?.ClearSelection(); }

        /// <summary>What lies at a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            if (grid == null) return info;
            var hit = grid.HitTest(pt.X, pt.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; info.RowHandle = hit.RowIndex; info.Column = ColumnOf(hit.ColumnIndex); break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; info.RowHandle = hit.RowIndex; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; info.Column = ColumnOf(hit.ColumnIndex); break;
                case DataGridViewHitTestType.None: info.HitTest = GridHitTest.EmptyRow; break;
            }
            return info;
        }

        // ---- drawing ----

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0 || IsSelector(e.ColumnIndex)) return;
            var column = ColumnOf(e.ColumnIndex);
            var style = e.CellStyle;
            var appearance = new AppearanceObject { ForeColor = style.ForeColor, BackColor = style.BackColor, Font = style.Font };
            string text = e.FormattedValue?.ToString() ?? "";
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, e.RowIndex, column, e.Value, text);
            CustomDrawCell(this, args);
            if (args.Handled) { e.Handled = true; return; }
            style.ForeColor = appearance.ForeColor;
            style.BackColor = appearance.BackColor;
            if (appearance.Font != null) style.Font = appearance.Font;
            if (args.DisplayText != text)
            {
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                e.PaintBackground(e.CellBounds, selected);
                // A changed DisplayText is always drawn left-aligned and vertically centred with
                // an ellipsis, whatever the cell's alignment, which DevExpress would keep.
                TextRenderer.DrawText(e.Graphics, args.DisplayText, style.Font ?? grid.Font, e.CellBounds, selected ? style.SelectionForeColor : style.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.Left);
                e.Handled = true;
            }
        }

        // ---- export ----

        /// <summary>The visible columns' captions and the rows' values, as shown.</summary>
        internal ExportTable GetExportTable()
        {
            // The exports built from this table carry only captions and values, with no cell
            // colors, fonts or column widths, unlike DevExpress exports, which by default keep the
            // grid's look.
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var table = new ExportTable();
            table.Headers.AddRange(cols.Select(c => c.GetCaption()));
            for (int r = 0; r < RowCount; r++)
            {
                var values = new List<object>();
                foreach (var c in cols)
                {
                    object v = GetRowCellValue(r, c);
                    if (v == DBNull.Value) v = null;
                    bool numeric = v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte;
                    // Dates, bools and formatted numbers reach the file as text, where DevExpress
                    // would write typed values.
                    values.Add(numeric && string.IsNullOrEmpty(c.DisplayFormat.FormatString) ? v : (object)c.DisplayFormat.GetDisplayText(v));
                }
                table.Rows.Add(values);
            }
            return table;
        }

        public void ExportToXlsx(string filePath) { using (var f = File.Create(filePath)) ExportToXlsx(f); }
        public void ExportToXlsx(string filePath, XlsxExportOptions options) { using (var f = File.Create(filePath)) ExportToXlsx(f, options); }
        public void ExportToXlsx(Stream stream) { ExportToXlsx(stream, new XlsxExportOptions()); }
        public void ExportToXlsx(Stream stream, XlsxExportOptions options) { XlsxWriter.Write(GetExportTable(), stream, options?.SheetName); RewindIfSeekable(stream); }
        public void ExportToXls(string filePath) { using (var f = File.Create(filePath)) ExportToXls(f); }
        public void ExportToXls(string filePath, XlsExportOptions options) { using (var f = File.Create(filePath)) ExportToXls(f, options); }
        public void ExportToXls(Stream stream) { ExportToXls(stream, new XlsExportOptions()); }
        public void ExportToXls(Stream stream, XlsExportOptions options) { XlsWriter.Write(GetExportTable(), stream, options?.SheetName); RewindIfSeekable(stream); }
        public void ExportToCsv(string filePath) { TextTableWriter.Write(GetExportTable(), filePath, ","); }
        public void ExportToText(string filePath) { TextTableWriter.Write(GetExportTable(), filePath, "\t"); }
        public void ExportToPdf(string filePath) { ExportToPdf(filePath, new PdfExportOptions()); }
        public void ExportToPdf(string filePath, PdfExportOptions options) { using (var f = File.Create(filePath)) ExportToPdf(f, options); }
        public void ExportToPdf(Stream stream) { ExportToPdf(stream, new PdfExportOptions()); }
        public void ExportToPdf(Stream stream, PdfExportOptions options) { PdfWriter.Write(GetExportTable(), stream, options?.PasswordSecurityOptions.OpenPassword); RewindIfSeekable(stream); }

        static void RewindIfSeekable(Stream s) { if (s.CanSeek && !(s is FileStream)) s.Position = 0; }
    }
}
