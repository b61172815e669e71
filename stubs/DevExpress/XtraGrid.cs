// Stand-in for DevExpress XtraGrid (grid control, grid/banded views, columns, bands): the library can't be had here.
// Rows come from the DataSource, columns by FieldName; the grid shows them in a DataGridView and raises the
// view's events when the user focuses, edits, adds or removes rows. Custom-draw and style events are never raised.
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
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
    }
    public class GridGroupSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showIn, string format)
        { var i = new GridGroupSummaryItem(type, fieldName, showIn, format); Add(i); return i; }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        protected override void InsertItem(int index, BaseView item) { if (!Contains(item)) base.InsertItem(index, item); }
    }

    /// <summary>Grid control: holds the data source and the views; shows the main view's rows in a DataGridView.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        object dataSource;
        BaseView mainView;
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoGenerateColumns = false, RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        public GridControl()
        {
            Controls.Add(Table);
            EmbeddedNavigator = new ControlNavigator(b => (MainView as ColumnView)?.DoNavigatorAction(b));
            Table.CellValueNeeded += (s, e) => (MainView as ColumnView)?.TableValueNeeded(e);
            Table.CellValuePushed += (s, e) => (MainView as ColumnView)?.TablePushValue(e);
            Table.DataError += (s, e) => e.ThrowException = false;
            Table.CurrentCellDirtyStateChanged += (s, e) => { if (Table.CurrentCell is DataGridViewCheckBoxCell || Table.CurrentCell is DataGridViewComboBoxCell) Table.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Table.CurrentCellChanged += (s, e) => (MainView as ColumnView)?.TableCurrentChanged();
            Table.CellClick += (s, e) => (MainView as ColumnView)?.TableCellClick(e);
            Table.CellBeginEdit += (s, e) => (MainView as ColumnView)?.TableBeginEdit(e);
            Table.CellEndEdit += (s, e) => (MainView as ColumnView)?.TableEndEdit(e);
            Table.RowValidating += (s, e) => (MainView as ColumnView)?.TableRowValidating(e);
            Table.SelectionChanged += (s, e) => (MainView as ColumnView)?.RaiseSelectionChanged();
            Table.DoubleClick += (s, e) => { OnDoubleClick(e); (MainView as ColumnView)?.RaiseDoubleClick(e); };
            Table.MouseDown += (s, e) => { OnMouseDown(e); (MainView as ColumnView)?.RaiseMouseDown(e); };
            Table.MouseUp += (s, e) => { OnMouseUp(e); (MainView as ColumnView)?.RaiseMouseUp(e); };
            Table.KeyDown += (s, e) => { ProcessGridKey?.Invoke(this, e); if (e.Handled) return; OnKeyDown(e); (MainView as ColumnView)?.RaiseKeyDown(e); };
            Table.KeyUp += (s, e) => { OnKeyUp(e); (MainView as ColumnView)?.RaiseKeyUp(e); };
            Table.Click += (s, e) => { OnClick(e); (MainView as ColumnView)?.RaiseClick(e); };
        }
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList oldList) oldList.ListChanged -= OnListChanged;
                dataSource = value;
                if (Data is IBindingList list) list.ListChanged += OnListChanged;
                foreach (var v in Views) v.OnDataSourceChanged();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { if (!updatingData) RefreshDataSource(); }
        internal bool updatingData;
        public string DataMember { get; set; }
        /// <summary>The rows of the data source as a list.</summary>
        internal IList Data
        {
            get
            {
                object src = dataSource;
                if (src is DataSet ds && !string.IsNullOrEmpty(DataMember)) src = ds.Tables[DataMember];
                if (src is IListSource ls) src = ls.GetList();
                return src as IList;
            }
        }
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.OnDataSourceChanged(); } }
        }
        public BaseView DefaultView => mainView;
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public IEnumerable<BaseView> Views => ViewCollection;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public ControlNavigator EmbeddedNavigator { get; }
        public bool UseEmbeddedNavigator { get; set; }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The stub reads UseEmbeddedNavigator only once, when the control is first created, so
            // setting it later neither shows nor hides the navigator strip. In XtraGrid, changing
            // the property shows or hides the navigator at any time.
            if (!UseEmbeddedNavigator) return;
            var strip = EmbeddedNavigator.Buttons.CreateStrip();
            strip.Dock = DockStyle.Bottom;
            Controls.Add(strip);
        }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// BeginInit and EndInit are empty in this stub, so nothing is deferred during designer
        /// initialization, unlike XtraGrid, which holds back layout and data updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() => Table.SuspendLayout();
        public void EndUpdate() { Table.ResumeLayout(); RefreshDataSource(); }
        public void RefreshDataSource() { foreach (var v in Views) v.RefreshData(); }
        /// <summary>
        /// Does nothing in this stub, unlike XtraGrid, where it opens a print preview of the grid
        /// when the DevExpress printing library is available.
        /// </summary>
        public void ShowPrintPreview() { }
        /// <summary>
        /// Does nothing in this stub, unlike XtraGrid, where it prints the grid when the DevExpress
        /// printing library is available.
        /// </summary>
        public void Print() { }
        public event EventHandler DataSourceChanged;
        public event KeyEventHandler ProcessGridKey;
    }

    /// <summary>Navigator under the grid; its buttons append, remove and end or cancel the edit of the focused row.</summary>
    public class ControlNavigator
    {
        internal ControlNavigator(Action<NavigatorButtonBase> action) { Buttons = new NavigatorButtonsBase2(action) { Owner = this }; }
        public NavigatorButtonsBase2 Buttons { get; }
        public bool ShowToolTips { get; set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public string TextStringFormat { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick { add => Buttons.ButtonClick += value; remove => Buttons.ButtonClick -= value; }
    }
    public class NavigatorButtonsBase2 : NavigatorButtonsBase { internal NavigatorButtonsBase2(Action<NavigatorButtonBase> a) : base(a) { } }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A column of a view, bound to the row field FieldName (or unbound, filled by CustomUnboundColumnData).</summary>
    public class GridColumn : Component
    {
        bool visible = true;
        int visibleIndex = -1;
        string caption;
        public GridColumn() { }
        public string FieldName { get; set; } = "";
        public string Name { get; set; }
        public string Caption { get => caption ?? FieldName; set { caption = value; View?.SyncTable(); } }
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value && visibleIndex < 0 && View != null) visibleIndex = View.Columns.Count(c => c.visibleIndex >= 0);
                if (!value) visibleIndex = -1;
                View?.SyncTable();
            }
        }
        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value; visible = value >= 0; View?.SyncTable(); }
        }
        public int Width { get; set; } = 75;
        public int VisibleWidth => Visible ? Width : 0;
        /// <summary>Sets the column's width.</summary>
        public void Resize(int width) { Width = width; View?.SyncTable(); }
        public int MinWidth { get; set; }
        public ColumnView View { get; internal set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public UnboundColumnType UnboundType { get; set; }
        public Type UnboundDataType
        {
            get => UnboundType == UnboundColumnType.Integer ? typeof(int) : UnboundType == UnboundColumnType.Decimal ? typeof(decimal) : UnboundType == UnboundColumnType.DateTime ? typeof(DateTime)
                : UnboundType == UnboundColumnType.String ? typeof(string) : UnboundType == UnboundColumnType.Boolean ? typeof(bool) : typeof(object);
            set => UnboundType = value == typeof(int) ? UnboundColumnType.Integer : value == typeof(decimal) || value == typeof(double) || value == typeof(float) ? UnboundColumnType.Decimal
                : value == typeof(DateTime) ? UnboundColumnType.DateTime : value == typeof(string) ? UnboundColumnType.String : value == typeof(bool) ? UnboundColumnType.Boolean : UnboundColumnType.Object;
        }
        public string UnboundExpression { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int GroupIndex { get; set; } = -1;
        public ColumnFilterMode FilterMode { get; set; }
        public FixedStyle Fixed { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public HorzAlignment ImageAlignment { get; set; }
        public override string ToString() => Caption;
    }
    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        public void AddRange(GridColumnSummaryItem[] items) { foreach (var i in items) Add(i); }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string format) { var i = new GridColumnSummaryItem(type, fieldName, format); Add(i); return i; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.SyncTable(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.SyncTable(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.SyncTable(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] items) { foreach (var i in items) Add(i); }
    }
}
