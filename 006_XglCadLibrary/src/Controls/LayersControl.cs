/*
 * A DevExpress grid lists the layers of the CAD model held by an XglDrawBox and lets the user
 * toggle visibility and lock, pick a colour, or pick the work layer. On Load, InitializeLayerGrid
 * builds a DataTable schema, binds it, fixes the column options and calls UpdateLayerGrid, which
 * copies every model layer into one row in model order. Cell clicks write the new value into the
 * grid rows first, then apply it to each affected layer only where the draw box's ChangeProperty
 * allows it, and finally invalidate the model. Custom drawing replaces the boolean and colour
 * cells with icons and a swatch.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using dd = devDept.Eyeshot.Control;
using DevExpress.XtraGrid.Views.Grid;
using TalsaFen.ModelGl;
using devDept.Eyeshot;
using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using Resx = XglCadLibrary.Properties.Resources;

namespace XglCadLibrary.Controls
{
    /// <summary>
    /// Hosts the layer grid and the Show/Hide popup items; _model and _drawBox must be set before
    /// the grid is built, because the grid rows are read straight from _model.Layers.
    /// </summary>
    public class LayersControl : XtraUserControl
    {
        /// <summary>
        /// RefreshControls runs before InitializeComponent so that _model is already set when the
        /// Load handler fills the grid.
        /// </summary>
        public LayersControl(XglDrawBox drwbox)
        {
            RefreshControls(drwbox);
            InitializeComponent();
        }

        #region Private_Fields

        /// <summary>
        /// Column keys shared by the DataTable and the grid columns; each cell handler tells
        /// columns apart by comparing FieldName against these values.
        /// </summary>
        private static readonly string fieldName = LatinStrings.LayerName;
        private static readonly string fieldVisibility = LatinStrings.LayerVisibility;
        private static readonly string fieldLock = LatinStrings.LayerLocked;
        private static readonly string fieldColor = LatinStrings.LayerColor;

        /// <summary>
        /// Pixel width given to the name column; the other three columns are set to 48 pixels in
        /// InitializeLayerGrid.
        /// </summary>
        private static readonly int nameWidth = 200;

        #endregion //Private_Fields

        #region Public_Methods
        /// <summary>
        /// Only rebinds the draw box and its model; the grid keeps its old rows until
        /// UpdateLayerGrid is called again.
        /// </summary>
        public void RefreshControls(XglDrawBox drwbox)
        {
            _drawBox = drwbox;
            _model = drwbox.CADFrame.Model;
        }


        #endregion //Public_Methods

        #region Others_Methods

        /// <summary>
        /// DesignMode is checked so the designer does not try to read a model that is not there at
        /// design time.
        /// </summary>
        void LayersForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitializeLayerGrid();
            }
        }

        /// <summary>
        /// Adds one nullable typed column whose default value fills any cell a new row does not
        /// set.
        /// </summary>
        private void InitializeColumns(DataTable dt, string columnName, string caption, Type dataType, object defValue)
        {
            DataColumn col = new DataColumn();
            col.DataType = dataType;
            col.AllowDBNull = true;
            col.Caption = caption;
            col.ColumnName = columnName;
            col.DefaultValue = defValue;
            dt.Columns.Add(col);
        }

        /// <summary>
        /// Column order here becomes the on-screen order after PopulateColumns: visibility, lock,
        /// colour, then name.
        /// </summary>
        private DataTable CreateDataTable(string dtName)
        {
            // create a table schema
            DataTable dt = new DataTable(dtName);
            InitializeColumns(dt, LatinStrings.LayerVisibility, Resx.TXT_LayerVisible, typeof(bool), true);
            InitializeColumns(dt, fieldLock, Resx.TXT_LayerLock, typeof(bool), true);
            InitializeColumns(dt, fieldColor, Resx.TXT_LayerColor, typeof(Color), Color.Empty);
            InitializeColumns(dt, LatinStrings.LayerName, Resx.TXT_LayerName, typeof(string), "");
            return dt;
        }

        /// <summary>
        /// Rebuilds the whole grid from scratch: old columns are cleared, a fresh table is bound
        /// and the columns are generated from its schema.
        /// </summary>
        private void InitializeLayerGrid()
        {
            _gridView.Columns.Clear();
            DataTable dsLayers = CreateDataTable(Resx.TXT_LayerName);
            _gridControl.DataSource = dsLayers;
            _gridView.PopulateColumns();
            _gridView.LayoutChanged();

            // No generated columns means the schema did not bind, so the indexers on fieldName and
            // the other keys below would have nothing to find.
            if (_gridView.Columns.Count == 0)
            {
                throw new System.Exception("Unable to retrieve the properties of a 'Layer' object.");
            }
            // Only the name column can be filtered.
            foreach (GridColumn column in _gridView.Columns)
            {
                column.OptionsFilter.AllowFilter = column.FieldName == fieldName ? true : false;
            }
            // In-place editing is turned off for every column; value changes go only through the
            // click handlers, which also update the model.
            foreach (GridColumn column in _gridView.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }

            foreach (GridColumn column in _gridView.Columns)
            {
                column.OptionsColumn.AllowSize = false;
            }
            // The name column cannot take focus, so a click on it raises OnWorkLayerChanged
            // instead of entering the cell.
            _gridView.Columns[fieldName].OptionsColumn.AllowFocus = false;
            _gridView.Columns[fieldName].Resize(nameWidth);
            _gridView.Columns[LatinStrings.LayerVisibility].Resize(48);
            _gridView.Columns[fieldLock].Resize(48);
            _gridView.Columns[fieldColor].Resize(48);

            UpdateLayerGrid();
        }

        /// <summary>
        ///  Update the grid with the "Layers" of current document
        /// </summary>
        public void UpdateLayerGrid()
        {
            // Builds the grid on first use if Load has not run yet; InitializeLayerGrid calls back
            // here, and by then DataSource is set, so the recursion stops after one level.
            if (_gridControl.DataSource == null)
            {
                InitializeLayerGrid();
            }

            DataTable dt = (DataTable)_gridControl.DataSource;
            DataRow dr = null;
            // Rows are rebuilt in the same order as _model.Layers, which GetFocusedLayer relies on
            // to map a table row index straight to a model layer index.
            dt.Rows.Clear();
            foreach (devDept.Eyeshot.Layer pLayer in _model.Layers)
            {
                dr = dt.NewRow();
                dr[fieldName] = pLayer.Name;
                dr[LatinStrings.LayerVisibility] = pLayer.Visible;
                dr[fieldLock] = pLayer.Locked;
                dr[fieldColor] = pLayer.Color;
                dt.Rows.Add(dr);
            }
            _gridView.RefreshData();
        }

        /// <summary>
        /// Sum of the visible column widths plus 22 pixels; with the widths set in
        /// InitializeLayerGrid that is 200 + 3 × 48 + 22 = 366.
        /// </summary>
        public int WidthGrid
        {
            get
            {
                int Width = 0;
                for (int i = 0; i < _gridView.Columns.Count; i++)
                {
                    Width += _gridView.Columns[i].VisibleWidth;
                }
                Width += 22;
                return Width;
            }
        }

        /// <summary>
        /// Two font heights per row; for example 5 rows with a 13-pixel font give 5 × 13 × 2 = 130.
        /// </summary>
        public int HeigthGrid
        {
            get
            {
                return _gridView.RowCount * _gridControl.Font.Height * 2;
            }
        }


        /// <summary>
        /// Return the Layer using the internal "index" value
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private Layer TryGetLayer(int index)
        {
            // Looks the layer up by the name stored in the row, so the result does not depend on
            // the row's position or the view's sort order.
            var name = (string)_gridView.GetDataRow(index)[fieldName];
            return _model.Layers[name];
        }

        /// <summary>
        /// Return the current "selected" Layer
        /// </summary>
        /// <returns></returns>
        public devDept.Eyeshot.Layer GetFocusedLayer()
        {
            // The index comes from the DataTable, not the view, so sorting in the grid does not
            // change which model layer it selects.
            int index = GetFocusedRowIndex((DataTable)_gridControl.DataSource);
            if (index < 0)
                return null;

            return _model.Layers[index];
        }

        /// <summary>
        /// return the tableindex of the "current" Layer
        /// </summary>
        private int GetFocusedRowIndex(DataTable dt)
        {
            // GetFocusedRow returns null when no row is focused, which yields -1 and a null layer
            // from GetFocusedLayer.
            DataRowView dataRowView = (DataRowView)_gridView.GetFocusedRow();
            DataRow row = dataRowView != null ? dataRowView.Row : null;
            if (row == null)
                return -1;
            return dt.Rows.IndexOf(row);
        }



        /// <summary>
        /// Find a row in the grid and return the grid handle
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private int LocateByDisplayText(devDept.Eyeshot.Layer layer)
        {
            // Searches the name column from row handle 0 and returns the handle of the first row
            // whose display text equals the layer name.
            return _gridView.LocateByDisplayText(0, _gridView.Columns[fieldName], layer.Name);
        }

        /// <summary>
        /// Update all visible "selected" rows with value
        /// </summary>
        /// <param name="index"></param>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private List<Layer> updateSelectedRows(int index, GridColumn column, object value)
        {
            // With multi-select off or nothing checked, only the clicked row is changed. Otherwise
            // every checked row is changed and the clicked index is not used, so a click on an
            // unchecked row while others are checked changes only the checked ones.
            var list = new List<Layer>();
            if (!_gridView.OptionsSelection.MultiSelect || _gridView.GetSelectedRows().Length == 0)
            {
                list.Add(TryGetLayer(index));
                _gridView.SetRowCellValue(index, column, value);
            }
            else
            {
                // All layers are resolved by name before any cell is written, so every lookup
                // reads the row values as they were before the update.
                var selected = _gridView.GetSelectedRows();
                foreach (var row in selected)
                {
                    list.Add(TryGetLayer(row));
                }

                foreach (var row in selected)
                {
                    _gridView.SetRowCellValue(row, column, value);
                }
            }
            return list;
        }

        /// <summary>
        /// Draw the custom cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var column = e.Column;
            if (column.FieldName == LatinStrings.LayerVisibility)
            {
                // The visibility value chooses between the two frozen icons; the icon is centred,
                // e.g. a 16-pixel image in a 48-pixel cell starts 16 pixels in.
                Image image = (bool)e.CellValue ? Properties.Resources.Frozen_On16x16 : Properties.Resources.Frozen_Off16x16;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, e.Bounds.Location.X + (e.Bounds.Width - image.Width) / 2,
                                                e.Bounds.Location.Y + (e.Bounds.Height - image.Height) / 2,
                                                image.Width, image.Height);
                }
                // Handled stops the grid from also drawing the default checkbox or text for the
                // cell.
                e.Handled = true;
            }
            else if (column.FieldName == fieldLock)
            {
                Image image = (bool)e.CellValue ? Properties.Resources.Lock : Properties.Resources.UnLock;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, e.Bounds.Location.X + (e.Bounds.Width - image.Width) / 2,
                                                e.Bounds.Location.Y + (e.Bounds.Height - image.Height) / 2,
                                                image.Width, image.Height);
                }
                e.Handled = true;
            }
            else if (column.FieldName == fieldColor)
            {
                // The colour is drawn as a 14 × 14 swatch, 4 pixels from the cell's left edge and
                // centred vertically, with a gray border.
                int w = 14;
                int h = 14;
                int left = 4;

                var color = (Color)e.CellValue;
                e.Graphics.FillRectangle(new SolidBrush((Color)e.CellValue),
                    new RectangleF(e.Bounds.Location.X + left, e.Bounds.Location.Y + (e.Bounds.Height - h) / 2, w, h));
                e.Graphics.DrawRectangle(Pens.Gray,
                                        new Rectangle(e.Bounds.Location.X + left, e.Bounds.Location.Y + (e.Bounds.Height - h) / 2, w, h));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handle the clicks on the cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Only single left clicks act; double clicks and other buttons are ignored.
            if (e.Clicks == 1)
            {
                if (e.Button == MouseButtons.Left)
                {
                    var activeLayer = TryGetLayer(e.RowHandle);
                    if (e.Column.FieldName == LatinStrings.LayerVisibility)
                    {
                        // The new value is the opposite of the clicked row's value and is applied
                        // to every affected row, so mixed selections all end up with the same
                        // value.
                        bool currentVal = (bool)_gridView.GetRowCellValue(e.RowHandle, e.Column);
                        foreach (Layer layer in updateSelectedRows(e.RowHandle, e.Column, !currentVal))
                        {
                            // The grid rows are already updated at this point; the model layer
                            // changes only where ChangeProperty returns true, and then the draw
                            // box is told about that layer.
                            if (_drawBox.ChangeProperty(layer, LayerProperty.Visible))
                            {
                                layer.Visible = !currentVal;
                                _drawBox.Update(layer);
                            }
                        }
                        _model.Invalidate();
                    }
                    else if (e.Column.FieldName == fieldLock)
                    {
                        string layerName = (string)_gridView.GetDataRow(e.RowHandle)[fieldName];
                        // The base CAD layer and the script preview layer must stay locked: the
                        // cell is forced back to true and an error is shown.
                        if (layerName == XglCadLayers.BaseLayer.ToString() || layerName == XglViewerLayers.ScriptPreviewLayer.ToString())
                        {
                            _gridView.SetRowCellValue(e.RowHandle, e.Column, true);
                            XglMessageWin.Error(_drawBox.Language.RetString(LatinStrings.Unblocking_not_possible));
                            return;
                        }
                        {
                            bool currentVal = (bool)_gridView.GetRowCellValue(e.RowHandle, e.Column);
                            // When the clicked row is locked (so the click would unlock) and any
                            // checked row is one of the two protected layers, the whole operation
                            // is cancelled before any row changes.
                            if (currentVal && _gridView.OptionsSelection.MultiSelect && _gridView.GetSelectedRows().Any(r =>
                            {
                                var n = (string)_gridView.GetDataRow(r)[fieldName];
                                return n == XglCadLayers.BaseLayer.ToString() || n == XglViewerLayers.ScriptPreviewLayer.ToString();
                            }))
                            {
                                XglMessageWin.Error(_drawBox.Language.RetString(LatinStrings.Unblocking_not_possible));
                                return;
                            }
                            foreach (Layer layer in updateSelectedRows(e.RowHandle, e.Column, !currentVal))
                            {
                                if (_drawBox.ChangeProperty(layer, LayerProperty.Locked))
                                {
                                    layer.Locked = !currentVal;
                                    _drawBox.Update(layer);
                                }
                            }
                            _model.Invalidate();
                        }
                    }
                    else if (e.Column.FieldName == fieldColor)
                    {
                        // The dialog opens on the row's current colour; if it is cancelled nothing
                        // changes in the grid or the model.
                        ColorDialog mydlg = new ColorDialog();
                        mydlg.Color = (Color)_gridView.GetRowCellValue(e.RowHandle, e.Column);

                        // Update the selected layers if the user clicks OK 
                        if (mydlg.ShowDialog() == DialogResult.OK)
                        {
                            var list = updateSelectedRows(e.RowHandle, e.Column, mydlg.Color);
                            foreach (var layer in list)
                            {
                                if (_drawBox.ChangeProperty(layer, LayerProperty.Color))
                                {
                                    layer.Color = mydlg.Color;
                                    _drawBox.Update(layer);
                                }
                            }
                            _model.Invalidate();
                        }
                    }
                    else if (e.Column.FieldName == fieldName)
                    {
                        // Clicking a name only raises the event; listeners read the chosen layer
                        // through GetFocusedLayer.
                        OnWorkLayerChanged?.Invoke(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Raised when a layer name cell is clicked; this is a public field, so subscribers attach
        /// with += on it directly.
        /// </summary>
        public EventHandler OnWorkLayerChanged;

        private void _gridControl_MouseUp(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// Menu item captioned "Show": makes every checked layer visible.
        /// </summary>
        private void _layerBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowSelectedLayers(true);
        }

        /// <summary>
        /// Menu item captioned "Hide": hides every checked layer.
        /// </summary>
        private void _hideBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowSelectedLayers(false);
        }

        /// <summary>
        /// Show or hide the layers of the selected rows
        /// </summary>
        /// <param name="visible"></param>
        public void ShowSelectedLayers(bool visible)
        {
            List<Layer> list = null;
            int[] selected = _gridView.GetSelectedRows();
            // Nothing checked means nothing to do, so the method returns early and list is never
            // used while null.
            if (selected.Count() == 0)
                return;

            GridColumn column = _gridView.Columns.Cast<GridColumn>().FirstOrDefault(x => x.FieldName == fieldVisibility);
            // With a non-empty selection each updateSelectedRows call covers the whole selection,
            // so list ends up holding the layers of all checked rows.
            foreach (int row in selected)
            {
                list = updateSelectedRows(row, column, visible);
            }

            // This path sets Visible without calling ChangeProperty, on the model layer found by
            // name and on the listed layer, and invalidates the model once before each layer is
            // passed to _drawBox.Update.
            foreach (Layer layer in list)
            {
                Layer modelLayer = _model.Layers.FirstOrDefault(x => x.Name == layer.Name);
                if (modelLayer != null)
                    modelLayer.Visible = visible;
                layer.Visible = visible;
            }
            _model.Invalidate();

            foreach (Layer layer in list)
            {
                _drawBox.Update(layer);
            }
        }

        #endregion //Others_Methods

        #region Private_Fields
        /// <summary>
        /// Layer source for the grid rows; replaced by RefreshControls.
        /// </summary>
        private ModelDesign _model;
        /// <summary>
        /// Gives the click handlers the ChangeProperty check, the Update call and the language
        /// strings for error messages.
        /// </summary>
        private XglDrawBox _drawBox;
        #endregion //Private_Fields

        #region Windows_Form_Designer_generated_code

        /// <summary>
        /// Filled to the whole control; its DataSource is the DataTable built by CreateDataTable.
        /// </summary>
        private DevExpress.XtraGrid.GridControl _gridControl;
        /// <summary>
        /// Holds the Show and Hide items managed by barManager2.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarSubItem _bHide;
        private DevExpress.XtraBars.BarManager barManager2;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Multi-select uses check-box rows, so the checked rows are the ones returned by
        /// GetSelectedRows and used by updateSelectedRows and ShowSelectedLayers.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraBars.BarSubItem _layerBarButtonItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the popup menu and bar manager, so disposing it disposes them
            // too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _gridControl = new DevExpress.XtraGrid.GridControl();
            _gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            popupMenu2 = new DevExpress.XtraBars.PopupMenu(components);
            barManager2 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            _layerBarButtonItem = new DevExpress.XtraBars.BarSubItem();
            _bHide = new DevExpress.XtraBars.BarSubItem();

            ((System.ComponentModel.ISupportInitialize)_gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager2).BeginInit();
            SuspendLayout();
            // 
            // _gridControl
            // 
            _gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _gridControl.Location = new System.Drawing.Point(0, 0);
            _gridControl.MainView = _gridView;
            _gridControl.Name = "_gridControl";
            _gridControl.Size = new System.Drawing.Size(483, 291);
            _gridControl.TabIndex = 0;
            _gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { _gridView });
            _gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(_gridControl_MouseUp);
            // 
            // _gridView
            // 
            _gridView.GridControl = _gridControl;
            _gridView.Name = "_gridView";
            _gridView.OptionsCustomization.AllowColumnMoving = false;
            _gridView.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
            _gridView.OptionsFilter.AllowFilterEditor = false;
            _gridView.OptionsSelection.MultiSelect = true;
            _gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            _gridView.OptionsView.ColumnAutoWidth = false;
            _gridView.OptionsView.ShowGroupPanel = false;
            _gridView.OptionsView.ShowIndicator = false;
            _gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(GridView_RowCellClick);
            _gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(GridView_CustomDrawCell);
            // 
            // popupMenu2
            // 
            popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(_layerBarButtonItem),
                new DevExpress.XtraBars.LinkPersistInfo(_bHide) });
            popupMenu2.Manager = barManager2;
            popupMenu2.Name = "popupMenu2";
            // 
            // barManager2
            // 
            barManager2.DockControls.Add(barDockControlTop);
            barManager2.DockControls.Add(barDockControlBottom);
            barManager2.DockControls.Add(barDockControlLeft);
            barManager2.DockControls.Add(barDockControlRight);
            barManager2.Form = this;
            barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] { _layerBarButtonItem, _bHide });
            barManager2.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager2;
            barDockControlTop.Size = new System.Drawing.Size(483, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 291);
            barDockControlBottom.Manager = barManager2;
            barDockControlBottom.Size = new System.Drawing.Size(483, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager2;
            barDockControlLeft.Size = new System.Drawing.Size(0, 291);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(483, 0);
            barDockControlRight.Manager = barManager2;
            barDockControlRight.Size = new System.Drawing.Size(0, 291);
            // 
            // _bHide
            //
            _bHide.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False; 
            _bHide.Caption = "Hide";
            _bHide.Id = 2;
            _bHide.Name = "_bHide";
            _bHide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_hideBarButtonItem_ItemClick);
            // 
            // _layerBarButtonItem
            // 
            _layerBarButtonItem.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False; 
            _layerBarButtonItem.Caption = "Show";
            _layerBarButtonItem.Id = 1;
            _layerBarButtonItem.Name = "_layerBarButtonItem";
            _layerBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_layerBarButtonItem_ItemClick);
            // 
            // LayersControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            Controls.Add(_gridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);

            Name = "LayersForm";
            Size = new System.Drawing.Size(483, 291);
            Load += new System.EventHandler(LayersForm_Load);

            ((System.ComponentModel.ISupportInitialize)_gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)_gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu2).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion //Windows_Form_Designer_generated_code
    }
}
