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
        public AppearanceObject HideSelectionRow => Get("HideSelectionRow");
        public AppearanceObject HeaderPanel => Get("HeaderPanel");
        public AppearanceObject GroupRow => Get("GroupRow");
        public AppearanceObject GroupPanel => Get("GroupPanel");
        public AppearanceObject FooterPanel => Get("FooterPanel");
        public AppearanceObject Empty => Get("Empty");
        public AppearanceObject TopNewRow => Get("TopNewRow");
        public AppearanceObject BandPanel => Get("BandPanel");
        public AppearanceObject ViewCaption => Get("ViewCaption");
        public AppearanceObject Preview => Get("Preview");
        public AppearanceObject VertLine => Get("VertLine");
        public AppearanceObject HorzLine => Get("HorzLine");
        public AppearanceObject RowSeparator => Get("RowSeparator");
        public AppearanceObject SelectedCell => Get("SelectedCell");
        public AppearanceObject DetailTip => Get("DetailTip");
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowAddRowsDefault { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool CacheValuesOnRowUpdating { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool SmartVertScrollBar { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool AllowPartialGroups { get; set; }
        public bool AllowFixedGroups { get; set; }
        public bool AllowSortAnimation { get; set; }
    }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool EnableAppearanceHotTrackedRow { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ResetSelectionClickOutsideCheckboxSelector { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
    }
    public class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowBands { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public DefaultBoolean ShowHorzLines { get; set; }
        public DefaultBoolean ShowVertLines { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowButtonMode { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowHtmlDrawGroups { get; set; }
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public WaitAnimationOptions WaitAnimationOptions { get; set; }
        public int BestFitMaxRowCount { get; set; } = -1;
        public bool ColumnHeaderAutoHeight { get; set; }
    }
    public enum GroupDrawMode { Default, Standard, Office2003, Office }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum WaitAnimationOptions { Default, Panel, Indicator }
    public class ColumnViewOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
        public bool EnterMoveNextColumn { get; set; }
        public bool UseTabKey { get; set; } = true;
        public bool UseOfficePageNavigation { get; set; } = true;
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
        public DefaultBoolean ColumnFilterPopupMode { get; set; }
    }
    public class ColumnViewOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintDetails { get; set; }
        public bool PrintBandHeader { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool UsePrintStyles { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
    }
    public class ColumnViewOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
        public DefaultBoolean AllowOnlyOneMasterRowExpanded { get; set; }
    }
    public class ColumnViewOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool AllowChangeColumnParent { get; set; }
        public bool AllowRowSizing { get; set; }
        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }
    public class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSummaryEditorItem { get; set; }
        public DefaultBoolean ShowSummaryItemMode { get; set; }
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowSplitItem { get; set; } = true;
    }
    public class ColumnViewOptionsLayout { public bool StoreAllOptions { get; set; } public bool StoreAppearance { get; set; } }
    public class ColumnViewOptionsHint { public bool ShowCellHints { get; set; } = true; public bool ShowColumnHeaderHints { get; set; } = true; }
    public class ColumnViewOptionsEditForm { public int ColumnCount { get; set; } = 3; }
    public class ColumnViewOptionsFind { public bool AlwaysVisible { get; set; } public bool ShowFindButton { get; set; } = true; }
    public class ColumnViewOptionsClipboard { public DefaultBoolean AllowCopy { get; set; } public DefaultBoolean CopyColumnHeaders { get; set; } }

    /// <summary>Base of all views: name, grid, appearance and the mouse/keyboard events forwarded from the grid.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public GridControl GridControl { get => grid; set { grid = value; OnDataSourceChanged(); } }
        public string Name { get; set; }
        public string ViewCaption { get; set; }
        public object Tag { get; set; }
        public bool IsLoading { get; private set; }
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public ViewAppearances AppearancePrint { get; } = new ViewAppearances();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
        public ColumnViewOptionsLayout OptionsLayout { get; } = new ColumnViewOptionsLayout();
        public ColumnViewOptionsHint OptionsHint { get; } = new ColumnViewOptionsHint();
        public virtual void BeginInit() => IsLoading = true;
        public virtual void EndInit() { IsLoading = false; OnDataSourceChanged(); }
        public int DetailHeight { get; set; }
        public BaseView ParentView => null;
        public bool IsDetailView => false;
        public BaseView SourceView => this;
        public virtual void RefreshData() { }
        internal virtual void OnDataSourceChanged() { }
        public virtual void Invalidate() => grid?.Table.Invalidate();
        public void LayoutChanged() => Invalidate();
        public void BeginUpdate() { }
        public void EndUpdate() => RefreshData();
        public void BeginDataUpdate() { }
        public void EndDataUpdate() => RefreshData();
        public void BeginSort() { }
        public void EndSort() => RefreshData();
        public bool PostEditor() { grid?.Table.EndEdit(); return true; }
        public void CloseEditor() => grid?.Table.EndEdit();
        public virtual void ShowEditor() => grid?.Table.BeginEdit(true);
        public void HideEditor() => grid?.Table.CancelEdit();
        public bool IsEditing => grid?.Table.IsCurrentCellInEditMode ?? false;
        public BaseEdit ActiveEditor => null;
        public bool IsFocusedView => true;
        public void Focus() => grid?.Focus();
        public void ShowPrintPreview() { }
        public void ShowRibbonPrintPreview() { }
        public void Print() { }
        public void CopyToClipboard() { var g = grid?.Table; if (g != null && g.GetCellCount(DataGridViewElementStates.Selected) > 0) Clipboard.SetDataObject(g.GetClipboardContent()); }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(Stream s) { }
        public void RestoreLayoutFromStream(Stream s) { }
        public void SaveLayoutToRegistry(string path) { }
        public void RestoreLayoutFromRegistry(string path) { }
        public void ExportToXlsx(string path) => (this as ColumnView)?.ExportText(path, "\t");
        public void ExportToXls(string path) => (this as ColumnView)?.ExportText(path, "\t");
        public void ExportToCsv(string path) => (this as ColumnView)?.ExportText(path, ";");
        public void ExportToPdf(string path) => (this as ColumnView)?.ExportText(path, "\t");
        public void ExportToText(string path) => (this as ColumnView)?.ExportText(path, "\t");
        public void ExportToHtml(string path) => (this as ColumnView)?.ExportText(path, "\t");

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseWheel;
        public event EventHandler MouseLeave;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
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
        bool syncing;
        public ColumnView() { Columns = new GridColumnCollection(this); }
        public ColumnView(GridControl grid) : this() { GridControl = grid; }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsNavigation OptionsNavigation { get; } = new ColumnViewOptionsNavigation();
        public ColumnViewOptionsEditForm OptionsEditForm { get; } = new ColumnViewOptionsEditForm();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsClipboard OptionsClipboard { get; } = new ColumnViewOptionsClipboard();
        public string ActiveFilterString { get; set; } = "";
        public bool ActiveFilterEnabled { get; set; } = true;
        public string FindFilterText { get; set; }
        public string NewItemRowText { get; set; }
        public List<GridColumn> VisibleColumns => ShownColumns.ToList();
        internal IEnumerable<GridColumn> ShownColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);
        IList List => GridControl?.Data;
        public object DataSource => GridControl?.DataSource;

        // ---- rows
        public int RowCount => List?.Count ?? 0;
        public int DataRowCount => RowCount;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public bool IsGroupRow(int rowHandle) => false;
        public bool IsLastRow => focusedRow == RowCount - 1;
        public bool IsFirstRow => focusedRow == 0;
        public int GetRowHandle(int listSourceIndex) => listSourceIndex >= 0 && listSourceIndex < RowCount ? listSourceIndex : GridControl.InvalidRowHandle;
        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rowHandle : -1;
        public int GetVisibleIndex(int rowHandle) => rowHandle;
        public int GetVisibleRowHandle(int visibleIndex) => GetRowHandle(visibleIndex);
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
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int r = Math.Max(0, startRowHandle); r < RowCount; r++) if (Equals(GetRowCellValue(r, column), value)) return r;
            return GridControl.InvalidRowHandle;
        }
        public DataRow GetFocusedDataRow() => GetDataRow(focusedRow);
        public int FocusedRowHandle
        {
            get => focusedRow;
            set
            {
                if (value == focusedRow) return;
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
        public object FocusedValue => GetRowCellValue(focusedRow, focusedColumn);
        public object EditingValue { get => FocusedValue; set => SetRowCellValue(focusedRow, focusedColumn, value); }
        public void MoveFirst() => FocusedRowHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() { if (focusedRow < RowCount - 1) FocusedRowHandle = focusedRow + 1; }
        public void MovePrev() { if (focusedRow > 0) FocusedRowHandle = focusedRow - 1; }
        public void MoveBy(int delta) => FocusedRowHandle = Math.Max(0, Math.Min(RowCount - 1, focusedRow + delta));
        public void MakeRowVisible(int rowHandle) => ShowFocus();
        public int TopRowIndex { get; set; }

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
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(focusedRow, fieldName);
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(focusedRow, column);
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
        public void SetFocusedValue(object value) => SetRowCellValue(focusedRow, focusedColumn, value);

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
        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType type) => SetColumnError(column, errorText);
        public string GetColumnError(GridColumn column) => columnErrors.TryGetValue((focusedRow, column), out var t) ? t : "";
        public bool HasColumnErrors => columnErrors.Keys.Any(k => k.Item1 == focusedRow);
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
                if (list is IBindingList bl && bl.AllowNew) { bl.AddNew(); index = list.Count - 1; (list as ICancelAddNew)?.EndNew(index); }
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
            RowUpdated?.Invoke(this, new RowObjectEventArgs(focusedRow, GetRow(focusedRow)));
            return true;
        }
        public void CancelUpdateCurrentRow() => (GetRow(focusedRow) as IEditableObject)?.CancelEdit();
        public bool ValidateEditor() => true;

        // ---- selection
        public int[] GetSelectedRows()
        {
            var g = GridControl?.Table;
            if (g == null || g.SelectedRows.Count == 0) return IsValidRowHandle(focusedRow) ? new[] { focusedRow } : new int[0];
            return g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectRow(int rowHandle) { var g = GridControl?.Table; if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { var g = GridControl?.Table; if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = false; }
        public void SelectAll() => GridControl?.Table.SelectAll();
        public void ClearSelection() => GridControl?.Table.ClearSelection();
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void SelectRange(int start, int end) { for (int i = Math.Min(start, end); i <= Math.Max(start, end); i++) SelectRow(i); }
        internal void RaiseSelectionChanged() { if (!syncing) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }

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
        public void ClearSorting() => SortInfo.Clear();
        public void ClearGrouping() { foreach (var c in Columns) c.GroupIndex = -1; }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandGroupRow(int rowHandle) { }
        public void BestFitColumns() => GridControl?.Table.AutoResizeColumns();
        public override void RefreshData() { SyncRows(); }
        public void RefreshRow(int rowHandle) { var g = GridControl?.Table; if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.InvalidateRow(rowHandle); }
        public void RefreshRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);
        public void InvalidateRow(int rowHandle) => RefreshRow(rowHandle);
        public void InvalidateRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);
        public void InvalidateColumnHeaders() => Invalidate();
        public void InvalidateColumnHeader(GridColumn column) => Invalidate();
        public GridColumn GetVisibleColumn(int visibleIndex) => ShownColumns.ElementAtOrDefault(visibleIndex);
        public GridColumn GetNearestCanFocusedColumn(GridColumn column) => column;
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
                    DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.HeaderText = c.Caption; dc.Width = Math.Max(20, c.Width); dc.Tag = c;
                    dc.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                    g.Columns.Add(dc);
                }
                g.MultiSelect = OptionsSelection.MultiSelect;
                g.RowCount = 0;
                g.RowCount = RowCount;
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
                if (g.RowCount != RowCount) { g.RowCount = 0; g.RowCount = RowCount; }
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
        internal void TablePushValue(DataGridViewCellValueEventArgs e)
        {
            var c = TableColumn(e.ColumnIndex);
            if (c == null) return;
            object value = e.Value;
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
        /// <summary>Writes the shown columns' captions and display texts to the file.</summary>
        internal void ExportText(string path, string separator)
        {
            var cols = ShownColumns.ToList();
            var lines = new List<string> { string.Join(separator, cols.Select(c => c.Caption)) };
            for (int r = 0; r < RowCount; r++) lines.Add(string.Join(separator, cols.Select(c => GetRowCellDisplayText(r, c))));
            File.WriteAllLines(path, lines);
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
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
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

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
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
        public bool IsSetData => !IsGetData;
        public object Row { get; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public int GroupRowHandle => 0;
        public bool IsForGroupRow => false;
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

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
        public void DefaultDraw() { }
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

    public class GridOptionsView : ColumnViewOptionsView { }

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
        public int RowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int GroupCount => Columns.Count(c => c.GroupIndex >= 0);
        public string GroupFormat { get; set; }
        public string PreviewFieldName { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public GridColumn PressedColumn => null;
        public void ShowEditForm() => ShowEditor();
        public int GetVisibleDetailRelationIndex(int rowHandle) => 0;
        public BaseView GetDetailView(int rowHandle, int relationIndex) => null;
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ShowFilterEditor(GridColumn column) { }
        public bool IsRowVisible(int rowHandle) => IsValidRowHandle(rowHandle);
        public ViewInfo.GridHitInfo CalcHitInfo(Point pt)
        {
            var g = GridControl?.Table;
            var hit = g?.HitTest(pt.X, pt.Y);
            var info = new ViewInfo.GridHitInfo { HitPoint = pt };
            if (hit != null && hit.Type == DataGridViewHitTestType.Cell)
            { info.RowHandle = hit.RowIndex; info.Column = g.Columns[hit.ColumnIndex].Tag as GridColumn; info.HitTest = ViewInfo.GridHitTest.RowCell; }
            else if (hit != null && hit.Type == DataGridViewHitTestType.ColumnHeader)
            { info.Column = g.Columns[hit.ColumnIndex].Tag as GridColumn; info.HitTest = ViewInfo.GridHitTest.Column; }
            else if (hit != null && hit.Type == DataGridViewHitTestType.RowHeader)
            { info.RowHandle = hit.RowIndex; info.HitTest = ViewInfo.GridHitTest.RowIndicator; }
            return info;
        }
        public ViewInfo.GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellCustomDrawEventHandler CustomDrawFooterCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;
        public event CalcRowHeightEventHandler CalcRowHeight;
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
        public void DefaultDraw() { }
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

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; set; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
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

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public Menu.GridViewMenu Menu { get; set; }
        public GridMenuType MenuType { get; set; }
        public ViewInfo.GridHitInfo HitInfo { get; set; }
        public Point Point { get; set; }
        public bool Allow { get; set; } = true;
    }
    public enum GridMenuType { User, Summary, Column, Group, Row }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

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
    public class MasterRowEmptyEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public bool IsEmpty { get; set; }
    }
    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);
    public class CalcRowHeightEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public int RowHeight { get; set; }
    }
    public delegate void CalcRowHeightEventHandler(object sender, CalcRowHeightEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnButton, ColumnPanel, ColumnFilterButton, RowCell, RowIndicator, RowEdge, Row, RowGroupButton, GroupPanel, Footer, EmptyRow, VScrollBar, HScrollBar, Band }
    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public bool InRow => RowHandle != GridControl.InvalidRowHandle;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        public bool InDataRow => InRow;
        public bool InGroupRow => false;
        public bool IsValid => HitTest != GridHitTest.None;
    }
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

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(Views.Grid.GridView view) { View = view; }
        public Views.Grid.GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
        public int RowCount { get; set; } = 1;
    }

    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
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
        public bool HasChildren => Children.Count > 0;
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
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
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        protected override void InsertItem(int index, GridBand item) { item.ParentBand = parent; base.InsertItem(index, item); }
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name || b.Caption == name);
        public int VisibleBandCount => this.Count(b => b.Visible);
    }

    /// <summary>Grid view whose columns are grouped under bands.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl grid) : this() { GridControl = grid; }
        public GridBandCollection Bands { get; }
        public int BandPanelRowHeight { get; set; } = -1;
        public int MinBandPanelRowCount { get; set; } = 1;
        public event EventHandler ColumnChanged;
        public event EventHandler ColumnPositionChanged;
        public event BandCustomDrawEventHandler CustomDrawBandHeader;
    }
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
        public AdvBandedGridView(GridControl grid) : base(grid) { }
    }
    public class BandHeaderCustomDrawEventArgs : EventArgs
    {
        public GridBand Band { get; set; }
        public Graphics Graphics { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void BandCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : Base.ColumnView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) : base(grid) { }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : Base.ColumnView
    {
        public CardView() { }
        public CardView(GridControl grid) : base(grid) { }
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public class TileView : Base.ColumnView
    {
        public TileView() { }
        public TileView(GridControl grid) : base(grid) { }
    }
}
