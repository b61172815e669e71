// Stand-in for DevExpress XtraGrid views (base/column/grid/banded views and their event args): the library can't be had here.
// A view reads and writes the rows of its grid's DataSource; row handles are the rows' list indexes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewAppearances
    {
        readonly Dictionary<string, AppearanceObject> items = new Dictionary<string, AppearanceObject>();
        AppearanceObject Get(string name) => items.TryGetValue(name, out var a) ? a : items[name] = new AppearanceObject();
        public AppearanceObject Row => Get("Row");
        public AppearanceObject OddRow => Get("OddRow");
        public AppearanceObject EvenRow => Get("EvenRow");
        public AppearanceObject FocusedRow => Get("FocusedRow");
        public AppearanceObject FocusedCell => Get("FocusedCell");
        public AppearanceObject SelectedRow => Get("SelectedRow");
        public AppearanceObject HeaderPanel => Get("HeaderPanel");
        public AppearanceObject Empty => Get("Empty");
        public AppearanceObject TopNewRow => Get("TopNewRow");
        public AppearanceObject Preview => Get("Preview");
        public AppearanceObject RowSeparator => Get("RowSeparator");
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }
    public class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowPreview { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }
    /// <summary>When the filter panel under the rows is shown.</summary>
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class ColumnViewOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }
    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; } = true;
        public DefaultBoolean AllowAutoFilterConditionChange { get; set; }
        public bool AllowFilter { get; set; } = true;
        public DefaultBoolean ShowCustomFunctions { get; set; }
    }
    public class ColumnViewOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
    public class ColumnViewOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
    }
    public class ColumnViewOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }
    public class ColumnViewOptionsMenu
    {
        public DefaultBoolean ShowSummaryItemMode { get; set; }
    }
    public class ColumnViewOptionsLayout { }

    /// <summary>Base of all views: name, grid, appearance and the mouse/keyboard events forwarded from the grid.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public GridControl GridControl { get => grid; set { grid = value; OnDataSourceChanged(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool IsLoading { get; private set; }
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
        public ColumnViewOptionsLayout OptionsLayout { get; } = new ColumnViewOptionsLayout();
        public virtual void BeginInit() => IsLoading = true;
        public virtual void EndInit() { IsLoading = false; OnDataSourceChanged(); }
        public virtual void RefreshData() { }
        internal virtual void OnDataSourceChanged() { }
        public virtual void Invalidate() => grid?.Table.Invalidate();
        public void LayoutChanged() => Invalidate();
        /// <summary>
        /// Does nothing in this stub, so painting is not held back during a batch of changes.
        /// DevExpress suspends layout and painting until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => RefreshData();
        /// <summary>
        /// Does nothing in this stub, and EndSort only refreshes the rows. DevExpress defers
        /// re-sorting until the matching EndSort.
        /// </summary>
        public void BeginSort() { }
        public void EndSort() => RefreshData();
        /// <summary>
        /// Always returns true in this stub, and the result of the table's EndEdit is ignored.
        /// DevExpress returns false when the editor's value cannot be posted, for example when it
        /// fails validation.
        /// </summary>
        public bool PostEditor() { grid?.Table.EndEdit(); return true; }
        public void CloseEditor() => grid?.Table.EndEdit();
        public virtual void ShowEditor() => grid?.Table.BeginEdit(true);
        /// <summary>Shows the cell's value again in an open editor (its typed text is dropped when updateEditorValue is true).</summary>
        public void RefreshEditor(bool updateEditorValue) { if (updateEditorValue) grid?.Table.RefreshEdit(); }
        /// <summary>
        /// Always null in this stub, even while a cell editor is open. DevExpress returns the
        /// editor currently shown in the focused cell.
        /// </summary>
        public BaseEdit ActiveEditor => null;
        public void Focus() => grid?.Focus();
        /// <summary>
        /// ShowPrintPreview and Print have empty bodies in this stub. DevExpress shows a print
        /// preview of the view or sends it to the printer.
        /// </summary>
        public void ShowPrintPreview() { }
        public void Print() { }
        public void CopyToClipboard() { var g = grid?.Table; if (g != null && g.GetCellCount(DataGridViewElementStates.Selected) > 0) Clipboard.SetDataObject(g.GetClipboardContent()); }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        /// <summary>
        /// MouseMove, MouseWheel, MouseLeave, KeyPress, Layout and PrintInitialize are never raised
        /// in this stub, because BaseView has no raise method for them. DevExpress raises them on
        /// those mouse and key actions, on layout changes and when printing begins.
        /// </summary>
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseWheel;
        public event EventHandler MouseLeave;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler DataSourceChanged;
        public event EventHandler Layout;
        public event PrintInitializeEventHandler PrintInitialize;
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A view with columns over the rows of the data source: focus, selection, cell values and row editing.</summary>
    public class ColumnView : BaseView
    {
        int focusedRow = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        readonly Dictionary<(object, GridColumn), object> unbound = new Dictionary<(object, GridColumn), object>();
        readonly Dictionary<(int, GridColumn), string> columnErrors = new Dictionary<(int, GridColumn), string>();
        bool syncing, rowModified;
        public ColumnView() { Columns = new GridColumnCollection(this); }
        public ColumnView(GridControl grid) : this() { GridControl = grid; }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsNavigation OptionsNavigation { get; } = new ColumnViewOptionsNavigation();
        internal IEnumerable<GridColumn> ShownColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);
        IList List => GridControl?.Data;
        public object DataSource => GridControl?.DataSource;

        // ---- rows
        public int RowCount => List?.Count ?? 0;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        /// <summary>
        /// Always false in this stub, which has no grouping. DevExpress returns true for the
        /// handles of group rows.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        /// <summary>
        /// Here a row handle is the list index itself, since this view never sorts or groups rows.
        /// DevExpress maps a data source index to a handle through the view's current sorting,
        /// grouping and filtering.
        /// </summary>
        public int GetRowHandle(int listSourceIndex) => listSourceIndex >= 0 && listSourceIndex < RowCount ? listSourceIndex : GridControl.InvalidRowHandle;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? List[rowHandle] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row ?? GetRow(rowHandle) as DataRow;
        public object GetFocusedRow() => GetRow(focusedRow);
        public object FocusedRowObject => GetRow(focusedRow);
        public DataController DataController { get; } = new DataController();
        /// <summary>The handle of the first row from startRowHandle on whose display text in the column is the text; else InvalidRowHandle.</summary>
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int r = Math.Max(0, startRowHandle); r < RowCount; r++) if (GetRowCellDisplayText(r, column) == text) return r;
            return GridControl.InvalidRowHandle;
        }
        public int FocusedRowHandle
        {
            get => focusedRow;
            set
            {
                if (value == focusedRow || !LeaveRow()) return;
                int prev = focusedRow;
                focusedRow = value;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
                FocusedRowObjectChanged?.Invoke(this, EventArgs.Empty);
                ShowFocus();
            }
        }
        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                if (value == focusedColumn) return;
                var prev = focusedColumn;
                focusedColumn = value;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
                ShowFocus();
            }
        }
        public void MoveFirst() => FocusedRowHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() { if (focusedRow < RowCount - 1) FocusedRowHandle = focusedRow + 1; }
        public void MovePrev() { if (focusedRow > 0) FocusedRowHandle = focusedRow - 1; }

        // ---- cell values
        internal Type FieldType(GridColumn column)
        {
            var row = RowCount > 0 ? List[0] : null;
            if (row is DataRowView drv && drv.Row.Table.Columns.Contains(column.FieldName)) return drv.Row.Table.Columns[column.FieldName].DataType;
            var pd = Descriptor(row, column.FieldName);
            return pd?.PropertyType ?? typeof(object);
        }
        PropertyDescriptor Descriptor(object row, string field)
        {
            if (row != null) return TypeDescriptor.GetProperties(row).Find(field, true);
            return List is ITypedList typed ? typed.GetItemProperties(null).Find(field, true) : null;
        }
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return null;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                unbound.TryGetValue((row, column), out var stored);
                var e = new CustomColumnDataEventArgs(column, rowHandle, stored, true, row);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return ReadField(row, column.FieldName);
        }
        internal static object ReadField(object row, string field)
        {
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            object value = row;
            foreach (var part in field.Split('.'))
            {
                if (value == null) return null;
                var pd = TypeDescriptor.GetProperties(value).Find(part, true);
                if (pd == null) return null;
                value = pd.GetValue(value);
            }
            return value;
        }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetRowCellValue(listSourceRowIndex, fieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => GetRowCellValue(listSourceRowIndex, column);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var value = GetRowCellValue(rowHandle, column);
            var text = column?.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column?.DisplayFormat.GetDisplayText(value) ?? "";
            var e = new CustomColumnDisplayTextEventArgs(column, rowHandle, value, text);
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns[fieldName]);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focusedRow, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(focusedRow, column);
        public string GetFocusedDisplayText() => GetRowCellDisplayText(focusedRow, focusedColumn);
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value);
        /// <summary>Writes a cell value into the row and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                unbound[(row, column)] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, value, false, row));
            }
            else WriteField(row, column.FieldName, value);
            rowModified |= rowHandle == focusedRow;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            GridControl?.Table.InvalidateRow(rowHandle);
        }
        static void WriteField(object row, string field, object value)
        {
            if (row is DataRowView drv) { drv[field] = value ?? DBNull.Value; return; }
            if (row is DataRow dr) { dr[field] = value ?? DBNull.Value; return; }
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd == null || pd.IsReadOnly) return;
            if (value != null && value != DBNull.Value && !pd.PropertyType.IsInstanceOfType(value))
            {
                var target = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                value = target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target);
            }
            pd.SetValue(row, value == DBNull.Value ? null : value);
        }
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(focusedRow, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(focusedRow, column, value);

        // ---- column errors
        public void SetColumnError(GridColumn column, string errorText)
        {
            if (string.IsNullOrEmpty(errorText)) columnErrors.Remove((focusedRow, column)); else columnErrors[(focusedRow, column)] = errorText;
            var g = GridControl?.Table;
            int ci = ShownColumns.ToList().IndexOf(column);
            if (g != null && focusedRow >= 0 && focusedRow < g.RowCount)
            {
                if (column == null) g.Rows[focusedRow].ErrorText = errorText ?? "";
                else if (ci >= 0) g.Rows[focusedRow].Cells[ci].ErrorText = errorText ?? "";
            }
        }
        /// <summary>
        /// The error type is ignored in this stub, so every error looks the same. DevExpress shows
        /// a different icon for each ErrorType.
        /// </summary>
        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType type) => SetColumnError(column, errorText);
        public void ClearColumnErrors()
        {
            columnErrors.Clear();
            var g = GridControl?.Table;
            if (g != null) foreach (DataGridViewRow r in g.Rows) { r.ErrorText = ""; foreach (DataGridViewCell c in r.Cells) c.ErrorText = ""; }
        }

        // ---- adding, removing, validating rows
        /// <summary>Adds a row to the data source, focuses it and raises InitNewRow.</summary>
        public void AddNewRow()
        {
            var list = List;
            if (list == null) return;
            int index;
            var grid = GridControl;
            grid.updatingData = true;
            try
            {
                if (list is IBindingList bl && bl.AllowNew)
                {
                    var added = bl.AddNew();
                    index = list.Count - 1;
                    if (list is ICancelAddNew cancel) cancel.EndNew(index); else (added as IEditableObject)?.EndEdit();
                }
                else
                {
                    var type = ElementType(list);
                    if (type == null) return;
                    index = list.Add(Activator.CreateInstance(type));
                }
            }
            finally { grid.updatingData = false; }
            SyncRows();
            FocusedRowHandle = index;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(index));
        }
        static Type ElementType(IList list)
        {
            var t = list.GetType();
            var it = t.GetInterfaces().Concat(new[] { t }).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
            if (it != null) return it.GetGenericArguments()[0];
            return list.Count > 0 ? list[0]?.GetType() : null;
        }
        /// <summary>Removes the row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            var list = List;
            var grid = GridControl;
            grid.updatingData = true;
            try { list.RemoveAt(rowHandle); } finally { grid.updatingData = false; }
            SyncRows();
            RowDeleted?.Invoke(this, new RowDeletedEventArgs(rowHandle));
            if (focusedRow >= RowCount) FocusedRowHandle = RowCount - 1;
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h); }
        /// <summary>Ends the edit of the focused row: raises ValidateRow, then InvalidRowException when it fails.</summary>
        public bool UpdateCurrentRow()
        {
            if (!IsValidRowHandle(focusedRow)) return true;
            CloseEditor();
            var e = new ValidateRowEventArgs(focusedRow, GetRow(focusedRow));
            ValidateRow?.Invoke(this, e);
            if (!e.Valid)
            {
                var ie = new InvalidRowExceptionEventArgs(e.ErrorText, focusedRow, e.Row);
                InvalidRowException?.Invoke(this, ie);
                if (ie.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(ie.ErrorText, ie.WindowCaption);
                return false;
            }
            (GetRow(focusedRow) as IEditableObject)?.EndEdit();
            rowModified = false;
            RowUpdated?.Invoke(this, new RowObjectEventArgs(focusedRow, GetRow(focusedRow)));
            return true;
        }
        public void CancelUpdateCurrentRow() { (GetRow(focusedRow) as IEditableObject)?.CancelEdit(); rowModified = false; }
        /// <summary>Before the focus leaves the focused row: a row with changed values is ended (UpdateCurrentRow); false keeps the focus on it.</summary>
        bool LeaveRow()
        {
            if (rowModified && !UpdateCurrentRow()) return false;
            rowModified = false;
            return true;
        }

        // ---- selection
        public int[] GetSelectedRows()
        {
            var g = GridControl?.Table;
            if (g == null || g.SelectedRows.Count == 0) return IsValidRowHandle(focusedRow) ? new[] { focusedRow } : new int[0];
            return g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectAll() => GridControl?.Table.SelectAll();
        public void ClearSelection() => GridControl?.Table.ClearSelection();
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        internal void RaiseSelectionChanged() { if (!syncing) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }

        // ---- find panel
        string findText = "";
        public bool IsFindPanelVisible { get; private set; }
        /// <summary>
        /// Only sets the flag in this stub; no panel or search box appears. DevExpress shows the
        /// find panel above the rows. Searching here works only through FindFilterText or
        /// ApplyFindFilter.
        /// </summary>
        public void ShowFindPanel() => IsFindPanelVisible = true;
        /// <summary>Hides the find panel and clears its text, so every row shows again.</summary>
        public void HideFindPanel() { IsFindPanelVisible = false; ApplyFindFilter(""); }
        public string FindFilterText { get => findText; set => ApplyFindFilter(value); }
        /// <summary>Shows only the rows one of whose shown cells holds the text (in any case); an empty text shows every row.</summary>
        public void ApplyFindFilter(string text) { findText = text ?? ""; ShowFoundRows(); }
        void ShowFoundRows()
        {
            var g = GridControl?.Table;
            if (g == null || GridControl.MainView != this) return;
            var cols = ShownColumns.ToList();
            for (int r = 0; r < g.RowCount && r < RowCount; r++)
            {
                bool show = findText.Length == 0 || cols.Any(c => (GetRowCellDisplayText(r, c) ?? "").IndexOf(findText, StringComparison.OrdinalIgnoreCase) >= 0);
                if (g.Rows[r].Visible == show) continue;
                if (!show && g.CurrentCell?.RowIndex == r) g.CurrentCell = null;
                g.Rows[r].Visible = show;
            }
        }

        // ---- columns and refresh
        public void PopulateColumns()
        {
            Columns.Clear();
            var row = RowCount > 0 ? List[0] : null;
            PropertyDescriptorCollection props = row != null ? TypeDescriptor.GetProperties(row) : (List as ITypedList)?.GetItemProperties(null);
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor pd in props) { var c = Columns.AddField(pd.Name); c.VisibleIndex = i++; }
        }
        /// <summary>
        /// Empty body in this stub, which has no group rows. DevExpress expands the given group
        /// row.
        /// </summary>
        public void ExpandGroupRow(int rowHandle) { }
        public void BestFitColumns() => GridControl?.Table.AutoResizeColumns();
        /// <summary>Reads the columns' places and widths kept under the registry path (value per field: "visibleIndex,width").</summary>
        public void RestoreLayoutFromRegistry(string path)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path.StartsWith("HKEY_CURRENT_USER\\") ? path.Substring(18) : path))
            {
                if (key == null) return;
                foreach (var c in Columns)
                {
                    var parts = (key.GetValue(c.FieldName) as string)?.Split(',');
                    if (parts == null || parts.Length != 2 || !int.TryParse(parts[0], out var index) || !int.TryParse(parts[1], out var width)) continue;
                    c.VisibleIndex = index; c.Width = width;
                }
            }
            SyncTable();
        }
        public override void RefreshData() { SyncRows(); }
        public void RefreshRow(int rowHandle) { var g = GridControl?.Table; if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.InvalidateRow(rowHandle); }
        public void RefreshRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);
        public void InvalidateColumnHeaders() => Invalidate();
        internal override void OnDataSourceChanged()
        {
            if (GridControl == null || IsLoading) return;
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && List != null) PopulateColumns();
            unbound.Clear();
            SyncTable();
            focusedRow = GridControl.InvalidRowHandle;
            FocusedRowHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            RaiseDataSourceChanged();
        }

        // ---- showing in the grid's table
        internal void SyncTable()
        {
            var g = GridControl?.Table;
            if (g == null || GridControl.MainView != this || IsLoading) return;
            syncing = true;
            try
            {
                g.Columns.Clear();
                foreach (var c in ShownColumns)
                {
                    var choices = Choices(c);
                    DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
                        : choices != null ? new DataGridViewComboBoxColumn { DataSource = choices.Select(x => x.text).Distinct().ToList(), DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.HeaderText = c.Caption; dc.Width = Math.Max(20, c.Width); dc.Tag = c;
                    dc.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                    g.Columns.Add(dc);
                }
                g.MultiSelect = OptionsSelection.MultiSelect;
                g.RowCount = 0;
                if (g.ColumnCount > 0) g.RowCount = RowCount;
                if (findText.Length > 0) ShowFoundRows();
            }
            finally { syncing = false; }
        }
        void SyncRows()
        {
            var g = GridControl?.Table;
            if (g == null || GridControl.MainView != this) return;
            syncing = true;
            try
            {
                if (g.ColumnCount != ShownColumns.Count()) SyncTable();
                if (g.ColumnCount > 0 && g.RowCount != RowCount) { g.RowCount = 0; g.RowCount = RowCount; }
                if (findText.Length > 0) ShowFoundRows();
                g.Invalidate();
            }
            finally { syncing = false; }
            if (focusedRow >= RowCount) FocusedRowHandle = RowCount - 1;
            else if (focusedRow < 0 && RowCount > 0) FocusedRowHandle = 0;
        }
        void ShowFocus()
        {
            var g = GridControl?.Table;
            if (g == null || syncing || GridControl.MainView != this || focusedRow < 0 || focusedRow >= g.RowCount || g.ColumnCount == 0) return;
            int ci = Math.Max(0, ShownColumns.ToList().IndexOf(focusedColumn));
            syncing = true;
            try { g.CurrentCell = g.Rows[focusedRow].Cells[ci]; } catch (InvalidOperationException) { } finally { syncing = false; }
        }
        GridColumn TableColumn(int index) => GridControl?.Table.Columns[index].Tag as GridColumn;
        internal void TableValueNeeded(DataGridViewCellValueEventArgs e)
        {
            var c = TableColumn(e.ColumnIndex);
            e.Value = c?.ColumnEdit is RepositoryItemCheckEdit ? GetRowCellValue(e.RowIndex, c) : GetRowCellDisplayText(e.RowIndex, c);
        }
        /// <summary>The values a list editor in the column offers, with their display texts (null when the column's editor is no list).</summary>
        static List<(object value, string text)> Choices(GridColumn c)
        {
            switch (c.ColumnEdit)
            {
                case RepositoryItemLookUpEditBase lookup:
                    return lookup.Rows.Cast<object>().Select(r => (lookup.GetValue(r), lookup.GetDisplayTextByRow(r))).ToList();
                case RepositoryItemImageComboBox images:
                    return images.Items.OfType<ImageComboBoxItem>().Select(i => (i.Value, i.Description ?? "")).ToList();
                case RepositoryItemComboBox combo:
                    return combo.Items.Cast<object>().Select(i => (i, combo.DisplayFormat.GetDisplayText(i))).ToList();
                default: return null;
            }
        }
        /// <summary>Writes the value of a cell's editor into the row when the user changed it: the table also pushes it
        /// unchanged as the editor opens or closes or the rows refresh, and a list's editor with no item picked.</summary>
        internal void TablePushValue(DataGridViewCellValueEventArgs e)
        {
            var c = TableColumn(e.ColumnIndex);
            if (c == null) return;
            var shown = new DataGridViewCellValueEventArgs(e.ColumnIndex, e.RowIndex);
            TableValueNeeded(shown);
            object value = e.Value;
            var choices = Choices(c);
            if ($"{value}" == $"{shown.Value}" || choices != null && !choices.Any(x => x.text == $"{value}")) return;
            if (choices != null) value = choices.First(x => x.text == $"{value}").value;
            var type = FieldType(c);
            if (value is string s && type != typeof(string) && type != typeof(object))
            {
                var target = Nullable.GetUnderlyingType(type) ?? type;
                try { value = s.Length == 0 ? null : target.IsEnum ? Enum.Parse(target, s) : Convert.ChangeType(s, target); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                {
                    var ie = new InvalidValueExceptionEventArgs(ex.Message, ex, s);
                    InvalidValueException?.Invoke(this, ie);
                    return;
                }
            }
            var ve = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor?.Invoke(this, ve);
            if (!ve.Valid)
            {
                var ie = new InvalidValueExceptionEventArgs(ve.ErrorText, new Exception(ve.ErrorText), value);
                InvalidValueException?.Invoke(this, ie);
                return;
            }
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, c, ve.Value));
            SetRowCellValue(e.RowIndex, c, ve.Value);
        }
        internal void TableCurrentChanged()
        {
            var g = GridControl.Table;
            if (syncing || g.CurrentCell == null) return;
            syncing = true;
            try
            {
                var col = TableColumn(g.CurrentCell.ColumnIndex);
                if (g.CurrentCell.RowIndex != focusedRow && !LeaveRow())
                {
                    g.CurrentCell = g.Rows[focusedRow].Cells[g.CurrentCell.ColumnIndex];
                    return;
                }
                if (g.CurrentCell.RowIndex != focusedRow)
                {
                    int prev = focusedRow; focusedRow = g.CurrentCell.RowIndex;
                    FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focusedRow));
                    FocusedRowObjectChanged?.Invoke(this, EventArgs.Empty);
                }
                if (col != focusedColumn)
                {
                    var prev = focusedColumn; focusedColumn = col;
                    FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, col));
                }
            }
            finally { syncing = false; }
        }
        internal void TableCellClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var c = e.ColumnIndex >= 0 ? TableColumn(e.ColumnIndex) : null;
            var me = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            RowClick?.Invoke(this, new RowClickEventArgs(me, e.RowIndex));
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(me, e.RowIndex, c));
        }
        internal void TableBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            var ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            e.Cancel = ce.Cancel;
            if (!e.Cancel) ShownEditor?.Invoke(this, EventArgs.Empty);
        }
        internal void TableEndEdit(DataGridViewCellEventArgs e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
        internal void TableRowValidating(DataGridViewCellCancelEventArgs e)
        {
            if (syncing || e.RowIndex != focusedRow) return;
            if (!UpdateCurrentRow()) e.Cancel = true;
        }
        internal void DoNavigatorAction(NavigatorButtonBase b)
        {
            switch (b.ButtonType)
            {
                case NavigatorButtonType.Append: AddNewRow(); break;
                case NavigatorButtonType.Remove: DeleteRow(focusedRow); break;
                case NavigatorButtonType.EndEdit: UpdateCurrentRow(); break;
                case NavigatorButtonType.CancelEdit: CancelUpdateCurrentRow(); break;
                case NavigatorButtonType.First: MoveFirst(); break;
                case NavigatorButtonType.Last: MoveLast(); break;
                case NavigatorButtonType.Next: MoveNext(); break;
                case NavigatorButtonType.Prev: MovePrev(); break;
            }
        }
        /// <summary>The shown columns' captions, then each row's display texts, one line each.</summary>
        internal List<string> TextLines(string separator)
        {
            var cols = ShownColumns.ToList();
            var lines = new List<string> { string.Join(separator, cols.Select(c => c.Caption)) };
            for (int r = 0; r < RowCount; r++) lines.Add(string.Join(separator, cols.Select(c => GetRowCellDisplayText(r, c))));
            return lines;
        }

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event InitNewRowEventHandler InitNewRow;
        public event RowObjectEventHandler RowUpdated;
        public event RowDeletedEventHandler RowDeleted;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        /// <summary>
        /// CustomDrawCell and DragObjectDrop are never raised in this stub: ColumnView never
        /// invokes them, and no other class can. DevExpress raises CustomDrawCell for each cell it
        /// paints, and DragObjectDrop when a dragged object is dropped.
        /// </summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event DragObjectDropEventHandler DragObjectDrop;
    }
    public delegate void FocusedRowObjectChangedEventHandler(object sender, EventArgs e);
    public class DataController { public bool AllowIEnumerableDetails { get; set; } }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    /// <summary>Base of the grid's row events: the handle of the row.</summary>
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public class RowObjectEventArgs : RowEventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) : base(rowHandle) { Row = row; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, int rowHandle, object row) : base(errorText, null) { RowHandle = rowHandle; Row = row; WindowCaption = "Error"; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class RowDeletedEventArgs : EventArgs
    {
        public RowDeletedEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowDeletedEventHandler(object sender, RowDeletedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetAction, object row)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetAction; Row = row; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public object Row { get; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics g, int rowHandle, GridColumn column, object value, string text, Rectangle bounds)
        { Graphics = g; RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = text; Bounds = bounds; }
        public Graphics Graphics { get; }
        public GraphicsCacheStub Cache => new GraphicsCacheStub(Graphics);
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }
    public class GraphicsCacheStub : Utils.Drawing.GraphicsCache { public GraphicsCacheStub(Graphics g) : base(g) { } }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class DragObjectDropEventArgs : EventArgs
    {
        public DragObjectDropEventArgs(object dragObject, object dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; }
        public object DropInfo { get; }
    }
    public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);

    public class PrintInitializeEventArgs : EventArgs
    {
        public object PrintingSystem { get; set; }
        public object Link { get; set; }
    }
    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    /// <summary>The table view's display options; the auto filter row and the filter panel are kept as set.</summary>
    public class GridOptionsView : ColumnViewOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    /// <summary>Table view of the rows.</summary>
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) : base(grid) { }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public ColumnViewOptionsDetail OptionsDetail { get; } = new ColumnViewOptionsDetail();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public string GroupFormat { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        /// <summary>
        /// In this stub this only opens the in-place editor of the current cell. DevExpress opens a
        /// separate edit form that shows all the focused row's fields.
        /// </summary>
        public void ShowEditForm() => ShowEditor();
        /// <summary>
        /// GetVisibleDetailRelationIndex always returns 0 and GetDetailView always returns null in
        /// this stub, so no master-detail rows exist. DevExpress returns the relation and the
        /// detail view of an expanded master row.
        /// </summary>
        public int GetVisibleDetailRelationIndex(int rowHandle) => 0;
        public BaseView GetDetailView(int rowHandle, int relationIndex) => null;
        /// <summary>
        /// This and the events down to MasterRowExpanded are never raised in this stub, since
        /// GridView never invokes them. DevExpress raises them while painting indicators and rows,
        /// while calculating custom summaries, and while building or expanding detail rows.
        /// </summary>
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public int FixedLineWidth { get; set; } = 2;

        /// <summary>The column chooser: a window listing the hidden columns; double-clicking one shows it again.</summary>
        public Form CustomizationForm { get; private set; }
        public void ShowCustomization()
        {
            if (CustomizationForm != null) { CustomizationForm.Activate(); return; }
            var list = new ListBox { Dock = DockStyle.Fill };
            foreach (var c in Columns.Where(c => !c.Visible)) list.Items.Add(c);
            list.DoubleClick += (s, e) => { if (list.SelectedItem is GridColumn c) { c.Visible = true; list.Items.Remove(c); } };
            var form = new Form { Text = "Customization", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(200, 250) };
            if (!CustomizationFormBounds.IsEmpty) { form.StartPosition = FormStartPosition.Manual; form.Bounds = CustomizationFormBounds; }
            form.Controls.Add(list);
            form.FormClosed += (s, e) => { CustomizationFormBounds = form.Bounds; CustomizationForm = null; };
            CustomizationForm = form;
            form.Show(GridControl?.FindForm());
        }
        public void HideCustomization() => CustomizationForm?.Close();
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics g, int rowHandle, Rectangle bounds) { Graphics = g; RowHandle = rowHandle; Bounds = bounds; Info = new ViewInfo.IndicatorObjectInfoArgs(); }
        public Graphics Graphics { get; }
        public Utils.Drawing.GraphicsCache Cache => new Utils.Drawing.GraphicsCache(Graphics);
        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public ViewInfo.IndicatorObjectInfoArgs Info { get; }
        public ObjectPainter Painter { get; } = new ObjectPainter();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    /// <summary>Painter of a grid element (a renderer: draws nothing here).</summary>
    public class ObjectPainter { public void DrawObject(object info) { } }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; set; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    [Flags] public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, FocusedCell = 4, GridFocused = 8, Dirty = 16 }

    public class RowStyleEventArgs : RowEventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) : base(rowHandle) { Appearance = appearance; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class InitNewRowEventArgs : RowEventArgs
    {
        public InitNewRowEventArgs(int rowHandle) : base(rowHandle) { }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowClickEventArgs : DXMouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs me, int rowHandle) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : DXMouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs me, int rowHandle, GridColumn column) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
    public class MasterRowGetChildListEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public IList ChildList { get; set; }
    }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
    public class MasterRowGetRelationNameEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public string RelationName { get; set; }
    }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);
    public class MasterRowGetRelationCountEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle) : base(rowHandle, 0) { }
        public int RelationCount { get; set; }
    }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);
    public class MasterRowGetLevelDefaultViewEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetLevelDefaultViewEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public BaseView DefaultView { get; set; }
    }
    public delegate void MasterRowGetLevelDefaultViewEventHandler(object sender, MasterRowGetLevelDefaultViewEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; } = true;
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; } = -1;
        public HorzAlignment TextAlignment { get; set; }
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public bool AutoFillDown { get; set; }
        public int RowCount { get; set; } = 1;
    }

    public class GridBand
    {
        public GridBand() { Columns = new GridBandColumnCollection(this); Children = new GridBandCollection(null, this); }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public bool AutoFillDown { get; set; }
        public Columns.FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public GridBand ParentBand { get; internal set; }
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public override string ToString() => Caption;
    }

    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, BandedGridColumn item) { item.OwnerBand = band; base.InsertItem(index, item); }
        public BandedGridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class GridBandCollection : Collection<GridBand>
    {
        readonly BandedGridView view; readonly GridBand parent;
        internal GridBandCollection(BandedGridView view, GridBand parent) { this.view = view; this.parent = parent; }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        protected override void InsertItem(int index, GridBand item) { item.ParentBand = parent; base.InsertItem(index, item); }
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name || b.Caption == name);
    }

    /// <summary>Grid view whose columns are grouped under bands.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl grid) : this() { GridControl = grid; }
        public GridBandCollection Bands { get; }
        /// <summary>
        /// Neither ColumnChanged nor ColumnPositionChanged is ever raised in this stub. DevExpress
        /// raises them when a column's settings or its position in the band layout change.
        /// </summary>
        public event EventHandler ColumnChanged;
        public event EventHandler ColumnPositionChanged;
    }
}


