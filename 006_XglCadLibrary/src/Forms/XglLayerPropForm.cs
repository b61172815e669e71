/*
 * Edits a drawing box's layers in a grid and sends the net additions, changes and removals to the
 * drawing box in one batch. The constructor keeps the caller's list as the grid's data and clones
 * a snapshot of it; validation checks a row against that snapshot, against the layer names defined
 * by several enums, and against entities in the workspace. New rows go to the add list through the
 * binding source's AddingNew event, edits to existing rows (ID above zero) to the modify list, and
 * confirmed removals to the remove list. SaveRecord passes each non-empty list to EntityOperation
 * and clears it, and closing the form offers to save while any list still holds entries.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using PRIROBEXLibrary.Translations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using XglCadLibrary.Classes;
using XglCadLibrary.Classes.Layers;
using XglCadLibrary.Controls;
using XGSLabGlobals.Classes.Extensions;
using XGSLabGlobals.Enums;

namespace XglCadLibrary.Forms
{
    public partial class XglLayerPropForm : XglGridForm
    {
        #region Fields
        /// <summary>
        /// Snapshot of the layers as they were before the current edit; ValidateRow and
        /// IsEditingNativeLayer compare against it, and CellValueChanging takes it again before
        /// each edit of a column other than FragmLevel.
        /// </summary>
        List<LayerEx> _layersBeforeEdits;
        /// <summary>
        /// The caller's list itself, bound to the grid, so grid edits and removals act directly on
        /// the caller's objects and list.
        /// </summary>
        List<LayerEx> _layers;
        /// <summary>
        /// Pending changes. Each list is emptied by SaveRecord, and FormClosing prompts to save
        /// while any of them has entries.
        /// </summary>
        List<LayerEx> _layersAdd = new();
        List<LayerEx> _layersModify = new();
        List<LayerEx> _layersRemove = new();
        /// <summary>
        /// Key/value pairs for the FragmLevel lookup editor. The keys 0 to 5 are the integer values
        /// shown in the unbound column and parsed back into Level.
        /// </summary>
        List<KeyValuePair<int, string>> _fragmLevels = new();
        /// <summary>
        /// Null when there is no drawbox or its model is not a Workspace.
        /// </summary>
        List<Layer> _drawboxLayers;
        #endregion

        #region Constructor
        public XglLayerPropForm(XglDrawBox drawbox, List<LayerEx> layers) : base(drawbox)
        {
            InitializeComponent();


            // The list is kept by reference, not copied, so removals in this form also remove the
            // item from the caller's list.
            _layers = layers;
            //Read hice without link in orden to set no changes
            _layersBeforeEdits = new List<LayerEx>(_layers.Count);
            // The snapshot holds the objects returned by Clone rather than the bound ones, so grid
            // edits change _layers while the snapshot keeps the earlier values.
            _layers.ForEach(x => _layersBeforeEdits.Add(x.Clone() as LayerEx));
            // Any null along the chain leaves this field null instead of throwing.
            _drawboxLayers = (_drawbox?.CADFrame.Model as Workspace)?.Layers.ToList();

            // The text for level 0 is the resource string itself, while levels 1 to 5 go through
            // the drawbox language and become null if there is no drawbox or language.
            _fragmLevels.Add(new KeyValuePair<int, string>(0, PRIROBEXLibraryResources.Level_0));
            _fragmLevels.Add(new KeyValuePair<int, string>(1, _drawbox?.Language?.RetString(PRIROBEXLibraryResources.Level_1)));
            _fragmLevels.Add(new KeyValuePair<int, string>(2, _drawbox?.Language?.RetString(PRIROBEXLibraryResources.Level_2)));
            _fragmLevels.Add(new KeyValuePair<int, string>(3, _drawbox?.Language?.RetString(PRIROBEXLibraryResources.Level_3)));
            _fragmLevels.Add(new KeyValuePair<int, string>(4, _drawbox?.Language?.RetString(PRIROBEXLibraryResources.Level_4)));
            _fragmLevels.Add(new KeyValuePair<int, string>(5, _drawbox?.Language?.RetString(PRIROBEXLibraryResources.Level_5)));


        }
        #endregion

        #region Form methods
        /// <summary>
        /// Rebinds the lookup editor and then the grid. Because it is called again after removals
        /// and after a level falls to Nulo, the column setup below must be guarded so it runs once.
        /// </summary>
        protected override void RefreshData()
        {
            //DataSource of ItemLookUpEdit
            cmbFragmLevel.DataSource = null;
            // The list is set to null first so that assigning the same list again makes the editor
            // rebind.
            cmbFragmLevel.DataSource = _fragmLevels;
            cmbFragmLevel.DisplayMember = "value";
            cmbFragmLevel.ValueMember = "key";
            // Define columns
            //Hide Key column
            cmbFragmLevel.ShowHeader = false;
            // Columns and the EditValueChanged handler are added only on the first call; without
            // this guard each refresh would add duplicate columns and a second subscription that
            // fires the level handler twice.
            if (cmbFragmLevel.Columns.Count == 0)
            {
                var colKey = cmbFragmLevel.Columns.Add(new LookUpColumnInfo("key", "key", 0)
                { Visible = false });
                var column = cmbFragmLevel.Columns.Add(new LookUpColumnInfo("value", "value", 0));
                cmbFragmLevel.EditValueChanged += LookUpEdit_EditValueChanged;
            }
            //And last data source to grid
            bsData.DataSource = _layers;
            // false signals that item values changed but the schema did not, so the grid reloads
            // rows and keeps its columns.
            bsData.ResetBindings(false);

            base.RefreshData();

        }
        /// <summary>
        /// The language is applied before RefreshData so captions and lookup texts are translated
        /// when the grid first binds.
        /// </summary>
        protected override void LoadFormInit()
        {
            //reset language ala form
            _drawbox?.Language?.SelectLanguage(this);
            RefreshData();
            if (_drawbox.Language != null)
            {
                gvData.ToXGColumn(_drawbox.Language?.RetString("ID"), '|', false);
            }
            // Hides the navigator's third custom button, which this form does not use.
            navData.Buttons.CustomButtons[2].Visible = false;
            // Drops the white navigator background that InitializeComponent sets.
            navData.Appearance.Options.UseBackColor = false;
            gvData.BestFitColumns();
        }
        /// <summary>
        /// For a custom validation
        /// </summary>
        /// <param name="e"></param>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // Dispatches on the button Tag string; a tag that matches none of these four values
            // does nothing here.
            if (e.Button.Tag.ToString() == "REFRESHE")
            {
                RefreshData(e);
            }

            else if (e.Button.Tag.ToString() == "SAVE")
            {
                SaveRecord(e);
            }
            else if (e.Button.Tag.ToString() == "ADD")
            {
                AddRecord(e);
            }
            else if (e.Button.Tag.ToString() == "REMOVE")
            {
                RemoveRecord(e);
            }
        }
        /// <summary>
        /// Called with null by FormClosing, so e is checked before use. If EntityOperation throws,
        /// the lists already sent have been cleared and the later ones are left as they were.
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            try
            {
                // New layers are found again as the bound rows with ID 0. This replaces what
                // AddingNew collected, so a new row that was removed from the grid is not sent as
                // an addition.
                _layersAdd = (bsData.DataSource as List<LayerEx>).Where(x => x.ID == 0).ToList();
                if (_layersAdd.Any())
                {
                    _drawbox.EntityOperation(this, _layersAdd, ObjectOperations.Added);
                }
                // Each list is cleared after its operation so the closing prompt no longer sees
                // the changes as pending.
                _layersAdd.Clear();
                if (_layersModify.Any())
                {
                    _drawbox.EntityOperation(this, _layersModify, ObjectOperations.Modified);
                }
                _layersModify.Clear();
                if (_layersRemove.Any())
                {
                    _drawbox.EntityOperation(this, _layersRemove, ObjectOperations.Removed);
                }
                _layersRemove.Clear();

                if (e != null)
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                XglMessageWin.Error("Error:" + ex.Message);
            }
        }
        public override void AddRecord(NavigatorButtonClickEventArgs e)
        {
            // AddNewRow makes the binding source raise AddingNew, which supplies the object for
            // the new row.
            gvData.AddNewRow();
            e.Handled = true;
        }
        public override void RemoveRecord(NavigatorButtonClickEventArgs e)
        {
            //confirm message...
            if (XglMessageWin.Confirm(_drawbox.Language.RetString("LAYERREMOVE")))
            {
                // Only the current row is removed, even though the view allows multiple selection.
                var layer = bsData.Current as LayerEx;
                if (ValidateRemove(layer))
                {
                    // Taking the layer out of the bound list before RefreshData removes its row
                    // from the grid. It is queued so that SaveRecord sends it as Removed.
                    var r = _layers.Remove(layer);
                    _layersRemove.Add(layer);
                    RefreshData();
                    gcData.Refresh();
                }
            }
            e.Handled = true;
        }
        /// <summary>
        /// Paints the cells of layers whose Visible flag is false in gray on the system control
        /// color, and sets black text otherwise. Any exception from the styling is ignored.
        /// </summary>
        private void gvData_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var view = sender as GridView;
            var row = view.GetRow(e.RowHandle) as LayerEx;
            if (row == null)
                return;

            try
            {
                if (!row.Visible)
                {
                    e.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    e.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
                    e.Appearance.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    e.Appearance.Options.UseForeColor =true; // Restaura el color del texto
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;

                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Row-level counterpart of the cell styling, so the parts of a row outside its cells match
        /// a hidden layer's gray look.
        /// </summary>
        private void gvData_RowStyle(object sender, RowStyleEventArgs e)
        {
            var view = sender as GridView;
            var row = view.GetRow(e.RowHandle) as LayerEx;
            if (row == null)
                return;
            try
            {
                if (!row.Visible)
                {
                   
                    e.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    e.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
                    e.Appearance.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    e.Appearance.Options.UseForeColor = true; // Restaura el color del texto
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// When ValidateRow returns false, the grid raises InvalidRowException, which picks the
        /// message to show.
        /// </summary>
        private void gvData_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            var row = (sender as GridView).GetRow(e.RowHandle) as LayerEx;
            e.Valid = ValidateRow(sender, row);
        }
        private void gvData_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // The message is chosen by the focused column, matching the column whose check
            // ValidateRow ran. A failure on any other column keeps the grid's default text.
            e.ExceptionMode = ExceptionMode.DisplayError;
            if ((sender as GridView).FocusedColumn.FieldName == LayerProperty.Name.ToString())
            {
                e.ErrorText = _drawbox.Language.RetString("NULLLAYER");
                return;
            }
            if ((sender as GridView).FocusedColumn.FieldName == LayerProperty.Background.ToString())
            {
                e.ErrorText = _drawbox.Language.RetString("BACKGROUNDREMOVED");
                return;
            }
            if ((sender as GridView).FocusedColumn.FieldName == LayerProperty.Locked.ToString())
            {
                e.ErrorText = _drawbox.Language.RetString("NOTUNLOCKABLE");
                return;
            }

        }
        /// <summary>
        /// Only the rules for the focused column are checked, so a row passes when the failing
        /// value lies in a column that is not focused. Every error is shown on the Name column.
        /// </summary>
        public bool ValidateRow(object sender, LayerEx row)
        {
            if (row == null)
                return true;
            var view = sender as GridView;
            view.ClearColumnErrors();
            var Name = view.GetXGColumn(LayerProperty.Name.ToString());
            if (view.FocusedColumn.FieldName == LayerProperty.Name.ToString())
            {
                // The checks run in order and the first failure wins: empty name, name refused by
                // StringsManager, renaming a native layer, a native name, then a duplicate name.
                if (row.Name == "" || row.Name == null)
                {
                    view.SetColumnError(Name, _drawbox.Language.RetString("NULLLAYER"));
                    return false;
                }
                // A true result from ValidateString means the name is rejected here.
                if (StringsManager.ValidateString(row.Name, "", false))
                {
                    view.SetColumnError(Name, _drawbox.Language.RetString("NOCORRECTNAME"));
                    return false;
                }
                // The old name is read from the snapshot by ID, so renaming a native layer is
                // refused whatever the new name is.
                if (IsEditingNativeLayer(row.ID))
                {
                    view.SetColumnError(Name, _drawbox.Language.RetString("NOTUNLOCKABLE"));
                    return false;
                }
                if (GetNativeLayers().Contains(row.Name))
                {
                    view.SetColumnError(Name, _drawbox.Language.RetString("LAYERNAMENATIVE"));
                    return false;
                }
                // The names are compared with the snapshot taken before the edit, so a new name
                // that matches the name of any other existing layer is rejected.
                if (_layersBeforeEdits.Where(x => row.ID == 0 || x.ID != row.ID).Select(x => x.Name).ToList().Contains(row.Name))
                {
                    view.SetColumnError(Name, _drawbox.Language.RetString("LAYERNAMEDUPLICATED"));
                    return false;
                }
            }
            if (view.FocusedColumn.FieldName == LayerProperty.Background.ToString())
            {
                // Background cannot change on a saved layer (ID above zero) that still has
                // workspace entities on it, or on any native layer. The flag is then reverted to
                // the snapshot value found by name.
                if ((row.ID > 0 && (_drawbox.CADFrame.Model as Workspace).Entities.Any(x => x.LayerName == row.Name) ) || GetNativeLayers().Contains(row.Name))
                {
                    var ss = _drawbox.Language.RetString("BACKGROUNDREMOVED");
                    view.SetColumnError(Name, ss);
                    row.Background = _layersBeforeEdits.FirstOrDefault(x => x.Name == row.Name).Background;
                    return false;
                }
            }
            if (view.FocusedColumn.FieldName == LayerProperty.Locked.ToString())
            {
                // Layers listed by GetNotUnlockable must stay locked. The value is restored from
                // the snapshot, or set to true when the name is not found there.
                if (GetNotUnlockable().Contains(row.Name))
                {
                    var ss = _drawbox.Language.RetString("NOTUNLOCKABLE");
                    view.SetColumnError(Name, ss);
                    row.Locked = _layersBeforeEdits.FirstOrDefault(x => x.Name == row.Name)?.Locked ?? true;
                    return false;
                }
            }
            return true;
        }
        private void gvData_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // A background layer cannot have a fragmentation level, so any level typed for it is
            // forced back to Nulo.
            if (e.Column.FieldName == "FragmLevel")
            {
                var gridView = sender as GridView;
                var row = gridView.GetRow(e.RowHandle) as LayerEx;
                if (row != null && row.Background)
                {
                    gridView.SetRowCellValue(e.RowHandle, e.Column, Level.Nulo);
                        return;
                }
            }
            else
            {
                // For other columns the snapshot is taken again from the current values before the
                // new value is committed. Later checks therefore compare against the state just
                // before this edit, including earlier accepted edits to other rows.
                _layersBeforeEdits?.Clear();
                _layers?.ForEach(x => _layersBeforeEdits.Add(x.Clone() as LayerEx));
            }

        }
        private void gvData_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            //Only to record values in a list
            var obje = (sender as GridView).FocusedRowObject as LayerEx;
            if (obje == null)
                return;
            // Only saved layers are tracked here, because new layers reach EntityOperation through
            // the add list. The Contains check keeps one entry per layer however many cells
            // change.
            if (obje.ID > 0)
            {
                if (!_layersModify.Contains(obje))
                {
                    _layersModify.Add(obje);
                }
            }
        }
        private void XglLayerForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Declining closes without calling EntityOperation. Edits already made on the bound
            // objects stay in the caller's list.
            if (_layersAdd.Any() || _layersModify.Any() || _layersRemove.Any() )
            {
                if (XglMessageWin.Confirm(_drawbox.Language.RetString("SAVEDATA")))
                    SaveRecord(null);
                
            }

        }

        private void bsData_AddingNew(object sender, AddingNewEventArgs e)
        {
            // No ID is assigned here, and SaveRecord treats rows with ID 0 as new.
            e.NewObject = new LayerEx()
            {
                Name = "New Layer",
            };
            if (e.NewObject is LayerEx layer)
            {
                // The binding source puts the new layer into the bound list; here it goes into the
                // add list, which makes the closing prompt appear for unsaved new layers.
                _layersAdd.Add(layer);
            }
        }
        #endregion
        #region More Methods
        /// <summary>
        /// Not unlockable levels
        /// </summary>
        /// <returns></returns>
        private List<string> GetNotUnlockable()
        {
            // Names of the two layers that ValidateRow keeps locked.
            List<string> levels = new();
            levels.Add(XglCadLayers.AABB.ToString());
            levels.Add(XglViewerLayers.Selection.ToString());
            return levels;
        }
        /// <summary>
        /// Get Native layers
        /// </summary>
        /// <returns></returns>
        private List<string> GetNativeLayers()
        {
            // Native names are the member names of the six layer enums, combined and deduplicated.
            // The list is rebuilt on every call.
            List<string> levels = new();
            levels.AddRange(Enum.GetNames(typeof(XglCadLayers)));
            levels.AddRange(Enum.GetNames(typeof(XglDebugLayers)));
            levels.AddRange(Enum.GetNames(typeof(XglViewerLayers)));
            levels.AddRange(Enum.GetNames(typeof(XglDistribuzLayers)));
            levels.AddRange(Enum.GetNames(typeof(XglAreaLayers)));
            levels.AddRange(Enum.GetNames(typeof(XglShieldLayers)));
            return levels.Distinct().ToList();
        }
        /// <summary>
        /// Validate remove
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private bool ValidateRemove(LayerEx layer)
        {
            // Native layers can never be removed, and a user layer can be removed only when no
            // workspace entity has that layer name.
            if (GetNativeLayers().Contains(layer.Name))
            {
                XglMessageWin.Error(_drawbox.Language.RetString("NOTUNLOCKABLE"));
                return false;
            }
            var entities = (_drawbox.CADFrame.Model as Workspace).Entities.ToList();
            if (entities.Any(x => x.LayerName == layer.Name))
            {
                XglMessageWin.Error(_drawbox.Language.RetString("LAYECONTAIN", layer.Name));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Validación para la edición
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        private bool IsEditingNativeLayer(int iD)
        {
            // An ID missing from the snapshot gives an empty name, and enum member names are never
            // empty, so such a layer is not treated as native.
            string name = _layersBeforeEdits.FirstOrDefault(x => x.ID == iD)?.Name ?? "";
            var xx = GetNativeLayers();
            return xx.Contains(name);
        }

        /// <summary>
        /// FragmLevel is an unbound int column, so the grid reads its value here as the integer of
        /// the layer's Level. Writes back to the layer happen in LookUpEdit_EditValueChanged, not
        /// in this handler.
        /// </summary>
        private void gvData_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "FragmLevel")
            {
                if (e.IsGetData)
                {
                    var layer = e.Row as LayerEx;
                    if (layer != null)
                    {
                        if (e.IsGetData)
                        {
                            e.Value = (int)layer.FragmLevel;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the chosen lookup key into the focused layer. For example, picking the entry with
        /// key 3 gives EditValue 3, which TryParse turns from "3" into the Level with value 3.
        /// </summary>
        private void LookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            var lookUpEdit = sender as LookUpEdit;
            var gridView = gvData;
            int focusedRowHandle = gridView.FocusedRowHandle;
            var layer = gridView.GetRow(focusedRowHandle) as LayerEx;

            if (layer != null)
            {
                // Verificar si se puede convertir a tipo Level
                if (Enum.TryParse(lookUpEdit.EditValue?.ToString(), out Level newLevel))
                {
                    // A background layer always ends up at Nulo whatever was picked, which matches
                    // the rule in CellValueChanging.
                    layer.FragmLevel = layer.Background? Level.Nulo: newLevel;
                    if (layer.FragmLevel == Level.Nulo)
                    {
                        // A refresh redraws the grid so the cell shows the forced Nulo instead of
                        // the value that was picked.
                        RefreshData();
                    }
                }
            }
        }

        #endregion

        #region Form designer
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Changes with no aplications



        /// <summary>
        /// Disposes the components container created in InitializeComponent and then lets the base
        /// form dispose its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its columns and its editors, and attaches every event handler this form
        /// relies on. The visible column order is Visible, Locked, Background, Color, Name,
        /// FragmLevel. ID, Special and Hidden stay bound but hidden, and FragmLevel is unbound,
        /// typed as int and edited through the cmbFragmLevel lookup.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            RepositoryItemButtonEdit gridRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XglLayerPropForm));
            repositoryItemButtonEdit7 = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit8 = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit5 = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit6 = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit4 = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit3 = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            colID = new DevExpress.XtraGrid.Columns.GridColumn();
            colBackground = new DevExpress.XtraGrid.Columns.GridColumn();
            colSpecial = new DevExpress.XtraGrid.Columns.GridColumn();
            colHidden = new DevExpress.XtraGrid.Columns.GridColumn();
            colLocked = new DevExpress.XtraGrid.Columns.GridColumn();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            behaviorManager1 = new BehaviorManager(components);
            colFragmLev = new DevExpress.XtraGrid.Columns.GridColumn();
            cmbFragmLevel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)bsData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridRepositoryItemButtonEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panTop).BeginInit();
            panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)behaviorManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbFragmLevel).BeginInit();
            SuspendLayout();
            // 
            // bsData
            // 
            bsData.DataSource = typeof(Classes.Layers.LayerEx);
            bsData.AddingNew += bsData_AddingNew;
            // 
            // gcData
            // 
            gcData.EmbeddedNavigator.Buttons.Append.Visible = false;
            gcData.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gcData.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gcData.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gcData.EmbeddedNavigator.Buttons.First.Visible = false;
            gcData.EmbeddedNavigator.Buttons.Last.Visible = false;
            gcData.EmbeddedNavigator.Buttons.Next.Visible = false;
            gcData.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gcData.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gcData.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gcData.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "Level1";
            gcData.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            // 
            // gridRepositoryItemButtonEdit
            // 
            gridRepositoryItemButtonEdit.AutoHeight = false;
            gridRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            gridRepositoryItemButtonEdit.Name = "repositoryItemButtonEdit1";
            // 
            // gcData.RepositoryItems
            // 
            gcData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { gridRepositoryItemButtonEdit, repositoryItemButtonEdit7, repositoryItemButtonEdit8, repositoryItemButtonEdit5, repositoryItemButtonEdit6, repositoryItemButtonEdit4, repositoryItemButtonEdit3, repositoryItemButtonEdit2, repositoryItemButtonEdit1, cmbFragmLevel });
            // 
            // gvData
            // 
            gvData.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvData.Appearance.EvenRow.Options.UseBackColor = true;
            gvData.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            gvData.Appearance.OddRow.Options.UseBackColor = true;
            gvData.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            gvData.Appearance.Row.Options.UseForeColor = true;
            gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colID, colSpecial, colHidden, colVisible, colLocked, colBackground, colColor, colName, colFragmLev });
            gvData.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gvData.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            gvData.OptionsBehavior.AutoPopulateColumns = false;
            gvData.OptionsDetail.EnableMasterViewMode = false;
            gvData.OptionsNavigation.AutoFocusNewRow = true;
            gvData.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvData.OptionsSelection.MultiSelect = true;
            gvData.OptionsView.ShowGroupPanel = false;
            gvData.RowCellStyle += gvData_RowCellStyle;
            gvData.RowStyle += gvData_RowStyle;
            gvData.CellValueChanged += gvData_CellValueChanged;
            gvData.CellValueChanging += gvData_CellValueChanging;
            gvData.InvalidRowException += gvData_InvalidRowException;
            gvData.ValidateRow += gvData_ValidateRow;
            gvData.CustomUnboundColumnData += gvData_CustomUnboundColumnData;
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            imageCollection1.Images.SetKeyName(0, "First_32x32.png");
            imageCollection1.Images.SetKeyName(1, "Next_32x32.png");
            imageCollection1.Images.SetKeyName(2, "Prev_32x32.png");
            imageCollection1.Images.SetKeyName(3, "Last_32x32.png");
            imageCollection1.Images.SetKeyName(4, "Add_32x32.png");
            imageCollection1.Images.SetKeyName(5, "Remove_32x32.png");
            imageCollection1.Images.SetKeyName(6, "Zoom_32x32.png");
            imageCollection1.Images.SetKeyName(7, "Edit_32x32.png");
            imageCollection1.Images.SetKeyName(8, "Cancel_32x32.png");
            imageCollection1.Images.SetKeyName(9, "ReloadMenu_32x32.png");
            imageCollection1.Images.SetKeyName(10, "Search_32x32.png");
            imageCollection1.Images.SetKeyName(11, "Apply_32x32.png");
            imageCollection1.Images.SetKeyName(12, "Check_32x32.png");
            imageCollection1.Images.SetKeyName(13, "Locked_32x32.png");
            imageCollection1.Images.SetKeyName(14, "UnLocked_32x32.png");
            imageCollection1.Images.SetKeyName(15, "Hole_32x32.png");
            imageCollection1.Images.SetKeyName(16, "Lines_32x32.png");
            imageCollection1.Images.SetKeyName(17, "Unvisible_32x32.png");
            imageCollection1.Images.SetKeyName(18, "Undo_32x32.png");
            imageCollection1.Images.SetKeyName(19, "Redo_32x32.png");
            imageCollection1.Images.SetKeyName(20, "Stop_32x32.png");
            imageCollection1.Images.SetKeyName(21, "Area_32x32.png");
            // 
            // navData
            // 
            navData.Appearance.BackColor = System.Drawing.Color.White;
            navData.Appearance.Options.UseBackColor = true;
            navData.Buttons.Append.ImageIndex = 4;
            navData.Buttons.CancelEdit.ImageIndex = 8;
            navData.Buttons.CancelEdit.Visible = false;
            navData.Buttons.EndEdit.ImageIndex = 11;
            navData.Buttons.First.ImageIndex = 0;
            navData.Buttons.ImageList = imageCollection1;
            navData.Buttons.Last.ImageIndex = 3;
            navData.Buttons.Next.ImageIndex = 1;
            navData.Buttons.NextPage.Visible = false;
            navData.Buttons.Prev.ImageIndex = 2;
            navData.Buttons.PrevPage.Visible = false;
            navData.Buttons.Remove.ImageIndex = 5;
            // 
            // repositoryItemButtonEdit7
            // 
            repositoryItemButtonEdit7.AutoHeight = false;
            repositoryItemButtonEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit7.Name = "repositoryItemButtonEdit7";
            // 
            // repositoryItemButtonEdit8
            // 
            repositoryItemButtonEdit8.AutoHeight = false;
            repositoryItemButtonEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit8.Name = "repositoryItemButtonEdit8";
            // 
            // repositoryItemButtonEdit5
            // 
            repositoryItemButtonEdit5.AutoHeight = false;
            repositoryItemButtonEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit5.Name = "repositoryItemButtonEdit5";
            // 
            // repositoryItemButtonEdit6
            // 
            repositoryItemButtonEdit6.AutoHeight = false;
            repositoryItemButtonEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit6.Name = "repositoryItemButtonEdit6";
            // 
            // repositoryItemButtonEdit4
            // 
            repositoryItemButtonEdit4.AutoHeight = false;
            repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            // 
            // repositoryItemButtonEdit3
            // 
            repositoryItemButtonEdit3.AutoHeight = false;
            repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            // 
            // repositoryItemButtonEdit2
            // 
            repositoryItemButtonEdit2.AutoHeight = false;
            repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(), new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // colID
            // 
            colID.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colID.AppearanceCell.Options.UseBackColor = true;
            colID.FieldName = "ID";
            colID.Name = "colID";
            colID.OptionsColumn.ReadOnly = true;
            // 
            // colBackground
            // 
            colBackground.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colBackground.AppearanceCell.Options.UseBackColor = true;
            colBackground.FieldName = "Background";
            colBackground.Name = "colBackground";
            colBackground.Visible = true;
            colBackground.VisibleIndex = 2;
            // 
            // colSpecial
            // 
            colSpecial.FieldName = "Special";
            colSpecial.Name = "colSpecial";
            // 
            // colHidden
            // 
            colHidden.FieldName = "Hidden";
            colHidden.Name = "colHidden";
            // 
            // colLocked
            // 
            colLocked.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colLocked.AppearanceCell.Options.UseBackColor = true;
            colLocked.FieldName = "Locked";
            colLocked.Name = "colLocked";
            colLocked.Visible = true;
            colLocked.VisibleIndex = 1;
            // 
            // colName
            // 
            colName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colName.AppearanceCell.Options.UseBackColor = true;
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 4;
            // 
            // colColor
            // 
            colColor.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colColor.AppearanceCell.Options.UseBackColor = true;
            colColor.FieldName = "Color";
            colColor.Name = "colColor";
            colColor.Visible = true;
            colColor.VisibleIndex = 3;
            // 
            // colVisible
            // 
            colVisible.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colVisible.AppearanceCell.Options.UseBackColor = true;
            colVisible.FieldName = "Visible";
            colVisible.Name = "colVisible";
            colVisible.Visible = true;
            colVisible.VisibleIndex = 0;
            // 
            // colFragmLev
            // 
            colFragmLev.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colFragmLev.AppearanceCell.Options.UseBackColor = true;
            colFragmLev.Caption = "Nivel";
            colFragmLev.ColumnEdit = cmbFragmLevel;
            colFragmLev.FieldName = "FragmLevel";
            colFragmLev.Name = "colFragmLev";
            colFragmLev.UnboundDataType = typeof(int);
            colFragmLev.Visible = true;
            colFragmLev.VisibleIndex = 5;
            // 
            // cmbFragmLevel
            // 
            cmbFragmLevel.AutoHeight = false;
            cmbFragmLevel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbFragmLevel.Name = "cmbFragmLevel";
            cmbFragmLevel.NullText = "";
            cmbFragmLevel.ReadOnly = true;
            // 
            // XglLayerPropForm
            // 
            ClientSize = new System.Drawing.Size(513, 390);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = "XglLayerPropForm";
            FormClosing += XglLayerForm_FormClosing;
            Controls.SetChildIndex(panTop, 0);
            Controls.SetChildIndex(gcData, 0);
            ((System.ComponentModel.ISupportInitialize)bsData).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridRepositoryItemButtonEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcData).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvData).EndInit();
            ((System.ComponentModel.ISupportInitialize)panTop).EndInit();
            panTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)imageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit7).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit8).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit5).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit6).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit4).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)behaviorManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbFragmLevel).EndInit();
            ResumeLayout(false);
        }




        #endregion

        #region Visibles componentes
        /// <summary>
        /// Columns are matched to LayerEx properties by their FieldName, and ValidateRow and
        /// InvalidRowException identify the focused column by that same field name.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colBackground;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecial;
        private DevExpress.XtraGrid.Columns.GridColumn colHidden;
        private DevExpress.XtraGrid.Columns.GridColumn colLocked;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private BehaviorManager behaviorManager1;
        private RepositoryItemLookUpEdit cmbFragmLevel;
        private DevExpress.XtraGrid.Columns.GridColumn colFragmLev;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private RepositoryItemButtonEdit repositoryItemButtonEdit6;
        private RepositoryItemButtonEdit repositoryItemButtonEdit5;
        private RepositoryItemButtonEdit repositoryItemButtonEdit8;
        private RepositoryItemButtonEdit repositoryItemButtonEdit7;
        #endregion

    }
}
