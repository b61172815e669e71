/*
 * Shows the project's CAD layers in an editable grid and lets the user add, rename, recolour,
 * validate and delete them. RefreshData binds the grid to the entity context's local CadLayers
 * cache, so edits act on the tracked entities. PositionChanged stores the current layer's name in
 * previousLayerName, and SaveRecord compares it with the edited name to decide whether to pass a
 * rename to CadManager.XN. ValidateRow runs the name checks in RN. AN deletes the selected rows
 * unless one is a required layer, keeps any layer still in use, and then calls CN and UFX.AN.
 * Colours are stored on the layer as strings and converted by ColorText when a cell is shown or
 * picked.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Entity;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using XGSLabGlobals.Enums;
    using CadLayer = XGSLabData.db.CadLayers;
    
    
    /// <summary>
    /// A layer editor built on DataEntryForm; the fields djd, dji, djj, djk, djn, djp, djh and diy
    /// it uses come from that base.
    /// </summary>
    public class BXN : DataEntryForm
    {
        
        /// <summary>
        /// Name of the layer at the binding source's current position, or empty when no row is
        /// current; the branch SaveRecord takes depends on whether it is empty.
        /// </summary>
        private string previousLayerName;
        
        private System.ComponentModel.IContainer components;
        
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        
        private DevExpress.XtraGrid.Columns.GridColumn colBaseTableName;
        
        /// <summary>
        /// Binds the same BaseTableName field as colBaseTableName, but only this one is visible
        /// (index 1).
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colBaseTable;
        
        /// <summary>
        /// Editor of the Color column; SetupGridColumns attaches ColorEdit_CloseUp to it, which is
        /// how a picked colour reaches the layer.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit2;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        
        private DevExpress.XtraGrid.Columns.GridColumn colVisible;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit embeddedNavigatorButton12;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit embeddedNavigatorButton6;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit embeddedNavigatorButton1;
        
        /// <summary>
        /// After InitializeComponent, passes the form to the application's O.O, then sets djh's
        /// caption from the text returned for "Clear" and gives it the clear icon.
        /// </summary>
        public BXN() : 
                base()
        {
            this.InitializeComponent();
            ((MainApplication)this.diy).O.O(this);
            this.djh.Text = ((MainApplication)this.diy).O.O("Clear");
            this.djh.Image = OZ.Clear_16x16;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one also passes the navigator djp to O.O with
        /// "Navigator" and leaves djh to LayerEditor_Load.
        /// </summary>
        public BXN(IApplication owner) : 
                base(owner)
        {
            this.InitializeComponent();
            ((MainApplication)this.diy).O.O(this);
            ((MainApplication)this.diy).O.O(this.djp, "Navigator");
        }
        
        /// <summary>
        /// Sets the title, binds the data, sets up the columns and labels djh.
        /// </summary>
        private void LayerEditor_Load(object sender, System.EventArgs e)
        {
            this.Text = ((MainApplication)this.diy).O.O("Layer editor");
            this.RefreshData(null);
            this.SetupGridColumns();
            this.djh.Text = ((MainApplication)this.diy).O.O("Clear");
            this.djh.Image = OZ.Clear_16x16;
            // Overrides the Bottom new-item row set in InitializeComponent, so layers are not
            // added by typing into an empty row; FN adds them instead.
            this.djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            this.SetupGridColumns();
        }
        
        /// <summary>
        /// Applies VR.O to the view, then VR.O with "Id", then sets the captions of the four data
        /// columns from the text lookups.
        /// </summary>
        private void SetupGridColumns()
        {
            try
            {
                VR.O(this.djj);
                VR.O(this.djj, "Id");
                this.djj.Invalidate();
                // ColumnByFieldName returns null for a missing field, so a missing column throws
                // here and skips the remaining captions and the CloseUp hookup.
                this.djj.Columns.ColumnByFieldName("Name").Caption = ((MainApplication)this.diy).O.O("Name");
                this.djj.Columns.ColumnByFieldName("Color").Caption = ((MainApplication)this.diy).O.O("Color");
                this.djj.Columns.ColumnByFieldName("Visible").Caption = ((MainApplication)this.diy).O.O("Visible");
                this.djj.Columns.ColumnByFieldName("BaseTableName").Caption = ((MainApplication)this.diy).O.O("Base table");
                this.repositoryItemColorEdit2.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.ColorEdit_CloseUp);
            }
            catch (Exception ex)
            {
                // Any failure goes to RN(ex) instead of stopping the form from loading.
                this.RN(ex);
            }
        }
        
        /// <summary>
        /// The call to AN runs between WaitCursor.O and WaitCursor.AN. Marking the event handled stops the
        /// navigator from running its own action as well.
        /// </summary>
        public override void O(NavigatorButtonClickEventArgs e)
        {
            WaitCursor.O();
            this.AN();
            WaitCursor.AN();
            e.Handled = true;
        }
        
        /// <summary>
        /// Saves the focused layer. A changed name on an existing row is passed on as a rename;
        /// otherwise the name is checked for duplicates first.
        /// </summary>
        public override void SaveRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            CadLayer layer = (CadLayer)this.djj.GetRow(this.djj.FocusedRowHandle);
            if (layer == null)
            {
                return;
            }

            // A non-empty previous name means the row was current at the last position change.
            // Example: "Walls" edited to "Walls2" calls XN("Walls", "Walls2", out message), then
            // stores "Walls2" so a second save does not rename again.
            if (!string.IsNullOrEmpty(this.previousLayerName))
            {
                if (this.previousLayerName != layer.Name)
                {
                    string message;
                    bool renamed = this.diy.CadManager.XN(this.previousLayerName, layer.Name, out message);
                    this.previousLayerName = layer.Name;
                }
            }
            else
            {
                // This query runs against the database set, not Local, so layers that were added
                // but not yet saved are not counted; on a duplicate the method returns before
                // base.SaveRecord.
                bool duplicated = this.diy.Project.ctx.CadLayers.Any(t => t.Name == layer.Name && t.ID != layer.ID);
                if (duplicated)
                {
                    VL.AN("Duplicated name");
                    return;
                }
            }

            base.SaveRecord(e);
        }
        
        /// <summary>
        /// Deletes the selected layers. The grid allows several rows to be selected.
        /// </summary>
        public override void AN()
        {
            try
            {
                List<int> selectedRows = this.djj.GetSelectedRows().ToList();
                if (selectedRows.Count == 0)
                {
                    return;
                }

                List<CadLayer> layersToDelete = new List<CadLayer>();
                foreach (int rowHandle in selectedRows)
                {
                    CadLayer layer = (CadLayer)this.djj.GetRow(rowHandle);

                    // Layers required by the application cannot be deleted
                    if (layer.Name == XglCadLayers.Geometry.ToString() 
                                || layer.Name == XglCadLayers.Textual.ToString() 
                                || layer.Name == XglCadLayers.Other.ToString() 
                                || layer.Name == XglCadLayers.ParametricGeometry.ToString() 
                                || layer.Name == XglCadLayers.Implicants.ToString() 
                                || layer.Name == XglCadLayers.ImplicantsBase.ToString() 
                                || layer.Name == XglCadLayers.ParametricGeometryBase.ToString() 
                                || layer.Name == XglViewerLayers.Boundingbox.ToString())
                    {
                        VL.NN(((MainApplication)this.diy).O.O("Required layer. Cannot be deleted."));
                        return;
                    }

                    layersToDelete.Add(layer);
                }

                // Nothing changes unless the user confirms.
                if (!VL.O(((MainApplication)this.diy).O.O("Are you sure you want to delete selected item?"), ""))
                {
                    return;
                }

                // Change detection and validation are switched off while removing. DetectChanges
                // then updates the tracker in one pass, and both settings are restored there and
                // again in finally if an exception occurs.
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                this.diy.Project.ctx.Configuration.ValidateOnSaveEnabled = false;

                foreach (CadLayer layer in layersToDelete)
                {
                    bool inUse;
                    // A layer counts as in use if any entity in CadManager's FN, VN or RN
                    // collections has that LayerName; RN is only searched when FN and VN have no
                    // match.
                    if (!this.diy.CadManager.FN.Any(entity => entity.LayerName == layer.Name) 
                                && !this.diy.CadManager.VN.Any(entity => entity.LayerName == layer.Name))
                    {
                        inUse = this.diy.CadManager.RN.Any(entity => entity.LayerName == layer.Name);
                    }
                    else
                    {
                        inUse = true;
                    }

                    // Layers in use get a message each and stay; the others in the same batch are
                    // still removed.
                    if (inUse)
                    {
                        VL.AN(((MainApplication)this.diy).O.O("Another object depends on layer (%1)", new object[] { layer.Name }));
                    }
                    else
                    {
                        this.diy.Project.ctx.CadLayers.Remove(layer);
                    }
                }

                this.diy.Project.ctx.ChangeTracker.DetectChanges();
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                this.diy.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                this.CN();
                UFX.AN(this.diy.Project.ctx);
                this.RefreshData(null);
            }
            catch (Exception ex)
            {
                this.RN(ex);
            }
            finally
            {
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                this.diy.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
            }
        }
        
        private void ColorEdit_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            try
            {
                // A null e.Value makes the cast to Color throw; RN(ex) handles it and the layer
                // keeps its old colour.
                CadLayer layer = (CadLayer)this.djj.GetFocusedRow();
                if (layer == null)
                {
                    return;
                }

                // The colour picked in the editor is written back to the layer as a string through
                // ColorText.O, the reverse of the conversion used when the cell is displayed.
                string color = ColorText.O((System.Drawing.Color)e.Value);
                layer.Color = color;
            }
            catch (Exception ex)
            {
                this.RN(ex);
            }
        }
        
        private void GridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Only the Color column is filled here. The layer stores the colour as a string, and
            // ColorText.AN turns it into the value the colour editor shows; any conversion error is
            // ignored and the cell keeps its default value.
            if (e.Column.Name != "Color")
            {
                return;
            }
            try
            {
                CadLayer layer = (CadLayer)e.Row;
                // Only reads are handled. Writes come only through ColorEdit_CloseUp.
                if (e.IsGetData)
                {
                    string color = layer.Color;
                    e.Value = ColorText.AN(color);
                }
            }
            catch (Exception)
            {
            }
        }
        
        private void GridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }
        
        /// <summary>
        /// Cancels editing of the Name or Id cell only on the layers named HFX.QL or HFX.BL.
        /// Example: on the HFX.QL layer, clicking Name opens no editor, but Color and Visible stay
        /// editable.
        /// </summary>
        private void GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridColumn column = this.djj.FocusedColumn;
            if (column == null)
            {
                return;
            }

            CadLayer layer = (CadLayer)this.djj.GetRow(this.djj.FocusedRowHandle);
            if (layer == null)
            {
                return;
            }

            bool isRequiredLayer = layer.Name == HFX.QL 
                        || layer.Name == HFX.BL;

            bool isLockedField;
            if (column.FieldName == "Name" 
                        || column.FieldName == "Id")
            {
                isLockedField = true;
            }
            else
            {
                isLockedField = column.FieldName == "Name";
            }

            e.Cancel = isRequiredLayer & isLockedField;
        }
        
        private void GridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Row indicator drawing is handed to BVN.O.
            BVN.O(sender, e);
        }
        
        /// <summary>
        /// Hidden layers get a light grey row with grey text. Visible ones only get black text, so
        /// the even and odd row colours from InitializeComponent still show; styling errors are
        /// ignored.
        /// </summary>
        private void GridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            CadLayer layer = (CadLayer)(sender as GridView).GetRow(e.RowHandle);
            if (layer == null)
            {
                return;
            }
            try
            {
                if (!layer.Visible)
                {
                    e.Appearance.BackColor = Color.LightGray;
                    e.Appearance.BackColor2 = Color.LightGray;
                    e.Appearance.ForeColor = Color.Gray;
                }
                else
                {
                    e.Appearance.Options.UseForeColor = true;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Same rule per cell, but hidden cells use the system control colour rather than light
        /// grey.
        /// </summary>
        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            CadLayer layer = (CadLayer)(sender as GridView).GetRow(e.RowHandle);
            if (layer == null)
            {
                return;
            }
            try
            {
                if (!layer.Visible)
                {
                    e.Appearance.BackColor = SystemColors.Control;
                    e.Appearance.BackColor2 = SystemColors.Control;
                    e.Appearance.ForeColor = Color.Gray;
                }
                else
                {
                    e.Appearance.Options.UseForeColor = true;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Adds a new layer from BVN.O under a name not yet used in Local. Example: with "Layer"
        /// and "Layer (1)" present it tries "Layer", then "Layer (1)", then settles on "Layer (2)".
        /// </summary>
        public override void FN(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            int counter = 0;
            CadLayer newLayer = BVN.O();
            string baseName = newLayer.Name;
            do
            {
                // The first pass keeps the base name unchanged; the suffix starts at 1.
                if (counter > 0)
                {
                    newLayer.Name = baseName + " (" + counter.ToString() + ")";
                }
                counter++;
            }
            while (this.diy.Project.ctx.CadLayers.Local.Where(l => l.Name == newLayer.Name).Any());

            // Adding to Local makes the context track the layer as new; e.Handled stops the
            // navigator's own append.
            this.diy.Project.ctx.CadLayers.Local.Add(newLayer);
            this.CN();
            e.Handled = true;
        }
        
        /// <summary>
        /// Returns without changes when no project or context is open.
        /// </summary>
        public override void RefreshData(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            try
            {
                if (this.diy.Project == null)
                {
                    return;
                }
                if (this.diy.Project.ctx == null)
                {
                    return;
                }

                // Clearing the source first forces a full rebind. ToBindingList keeps the grid in
                // step with Local, so FN's and AN's changes show there.
                this.djd.DataSource = null;
                this.djd.DataSource = this.diy.Project.ctx.CadLayers.Local.ToBindingList();
                this.djj.RefreshData();
            }
            catch (Exception ex)
            {
                this.RN(ex);
            }
        }
        
        private void GridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // A false result from RN marks the row invalid; the column error set by RN tells the
            // user why.
            CadLayer layer = (CadLayer)(sender as GridView).GetRow(e.RowHandle);
            e.Valid = this.RN(this.diy, sender, layer);
        }
        
        /// <summary>
        /// Returns true when there is no project, context or layer to check. Otherwise it reports
        /// the first problem found as an error on the Name column.
        /// </summary>
        public bool RN(IApplication owner, object view, CadLayer layer)
        {
            if (this.diy == null 
                        || this.diy.Project == null 
                        || this.diy.Project.ctx == null)
            {
                return true;
            }

            // Loads all layers from the set. The row's own layer is skipped by comparing IDs.
            List<CadLayer> layers = this.diy.Project.ctx.CadLayers.ToList();
            GridView gridView = view as GridView;
            bool valid = true;

            if (layer == null)
            {
                return true;
            }

            // Clears old errors first, so a corrected name no longer shows a stale message.
            gridView.ClearColumnErrors();
            DevExpress.XtraGrid.Columns.GridColumn nameColumn = VR.O(gridView, "Name");

            foreach (CadLayer other in layers)
            {
                if (layer.ID != other.ID)
                {
                    if (layer.Name == other.Name)
                    {
                        gridView.SetColumnError(nameColumn, ((MainApplication)owner).O.O("Cad layer with similar name already exists!"));
                        valid = false;
                        break;
                    }

                    // This check sits inside the loop, so it applies only when the list holds some
                    // other layer with a different ID.
                    if (layer.Name == "U" 
                                || layer.Name == "S")
                    {
                        gridView.SetColumnError(nameColumn, ((MainApplication)owner).O.O("U and S names are reserved and cannot be used!"));
                        valid = false;
                        break;
                    }
                }
            }

            // An empty or null name fails even if the checks above passed.
            if (layer.Name == "" 
                        || layer.Name == null)
            {
                gridView.SetColumnError(nameColumn, ((MainApplication)owner).O.O("Please enter a valid name!"));
                return false;
            }

            // When PR.O returns true for the name (given the "Cad layer" text and true), the row
            // is rejected.
            if (PR.O(layer.Name, ((MainApplication)this.diy).O.O("Cad layer"), true))
            {
                return false;
            }
            return valid;
        }
        
        private void BindingSource_PositionChanged(object sender, System.EventArgs e)
        {
            // Reset first, so with no current row the name stays empty and SaveRecord runs its
            // duplicate check instead of a rename.
            this.previousLayerName = "";
            if (this.djd.Current == null)
            {
                return;
            }

            CadLayer layer = (CadLayer)this.djd.Current;
            this.previousLayerName = layer.Name;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout: the grid shows Name, BaseTableName, Visible and Color in that order,
        /// with Color unbound and edited by repositoryItemColorEdit2. It also wires the grid and
        /// binding-source event handlers the rest of the form relies on.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit embeddedNavigatorButton9 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BXN));
            this.embeddedNavigatorButton1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.embeddedNavigatorButton6 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.embeddedNavigatorButton12 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaseTableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemColorEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.colBaseTable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(embeddedNavigatorButton9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
            this.djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.embeddedNavigatorButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.embeddedNavigatorButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.embeddedNavigatorButton12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            this.SuspendLayout();
            this.djd.PositionChanged += new System.EventHandler(this.BindingSource_PositionChanged);
            this.dji.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.First.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "Level1";
            this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
                        gridLevelNode1});
            // 
            // embeddedNavigatorButton9
            // 
            embeddedNavigatorButton9.AutoHeight = false;
            embeddedNavigatorButton9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            embeddedNavigatorButton9.Name = "embeddedNavigatorButton9";
            this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        embeddedNavigatorButton9,
                        this.embeddedNavigatorButton1,
                        this.embeddedNavigatorButton6,
                        this.embeddedNavigatorButton12,
                        this.repositoryItemColorEdit2,
                        this.repositoryItemColorEdit1});
            this.dji.Size = new System.Drawing.Size(604, 362);
            this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.djj.Appearance.EvenRow.Options.UseBackColor = true;
            this.djj.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.djj.Appearance.FocusedRow.Options.UseFont = true;
            this.djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.djj.Appearance.OddRow.Options.UseBackColor = true;
            this.djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.djj.Appearance.Row.Options.UseForeColor = true;
            this.djj.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.djj.Appearance.SelectedRow.Options.UseFont = true;
            this.djj.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                        this.colName,
                        this.colBaseTableName,
                        this.colBaseTable,
                        this.colVisible,
                        this.colColor});
            this.djj.FixedLineWidth = 12;
            this.djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsNavigation.AutoFocusNewRow = true;
            this.djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.djj.OptionsSelection.MultiSelect = true;
            this.djj.OptionsView.ColumnAutoWidth = false;
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.djj.OptionsView.ShowGroupPanel = false;
            this.djj.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            this.djj.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView_RowCellStyle);
            this.djj.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GridView_RowStyle);
            this.djj.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.djj.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_CellValueChanged);
            this.djj.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridView_ValidateRow);
            this.djj.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.GridView_CustomUnboundColumnData);
            this.djk.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.djk.Appearance.Options.UseBackColor = true;
            this.djk.Size = new System.Drawing.Size(604, 28);
            this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("dTpg.ImageStream")));
            this.djn.Images.SetKeyName(0, "Actions_1st.bmp");
            this.djn.Images.SetKeyName(1, "Actions_Next.bmp");
            this.djn.Images.SetKeyName(2, "Actions_Prev.bmp");
            this.djn.Images.SetKeyName(3, "Actions_Last.bmp");
            this.djn.Images.SetKeyName(4, "Actions_New.bmp");
            this.djn.Images.SetKeyName(5, "Actions_Delete.bmp");
            this.djn.Images.SetKeyName(6, "ItemRemove_16x16.png");
            this.djn.Images.SetKeyName(7, "List_Refresh.bmp");
            this.djn.Images.SetKeyName(8, "Actions_Cancel.bmp");
            this.djn.Images.SetKeyName(9, "Actions_Apply.bmp");
            this.djn.Images.SetKeyName(10, "Help_16x16.gif");
            this.djn.Images.SetKeyName(11, "Actions_CheckCircled.bmp");
            this.djn.Images.SetKeyName(12, "List.bmp");
            this.djn.Images.SetKeyName(13, "Logo-Head.gif");
            this.djn.Images.SetKeyName(14, "Add_16x16.bmp");
            this.djn.Images.SetKeyName(15, "Remove_16x16.bmp");
            this.djn.Images.SetKeyName(16, "Edit_16x16.gif");
            this.djn.Images.SetKeyName(17, "Delete_16x16.gif");
            this.djn.Images.SetKeyName(18, "CircleWithLine_16x16.png");
            this.djn.Images.SetKeyName(19, "Save_16x16.png");
            this.djn.Images.SetKeyName(20, "Clear_16x16.png");
            this.djn.Images.SetKeyName(21, "RightArrow_16x16.png");
            this.djp.Appearance.BackColor = System.Drawing.Color.White;
            this.djp.Appearance.Options.UseBackColor = true;
            this.djp.Buttons.Append.ImageIndex = 4;
            this.djp.Buttons.CancelEdit.ImageIndex = 8;
            this.djp.Buttons.CancelEdit.Visible = false;
            this.djp.Buttons.EndEdit.ImageIndex = 11;
            this.djp.Buttons.First.ImageIndex = 0;
            this.djp.Buttons.ImageList = this.djn;
            this.djp.Buttons.Last.ImageIndex = 3;
            this.djp.Buttons.Next.ImageIndex = 1;
            this.djp.Buttons.NextPage.Visible = false;
            this.djp.Buttons.Prev.ImageIndex = 2;
            this.djp.Buttons.PrevPage.Visible = false;
            this.djp.Buttons.Remove.ImageIndex = 5;
            // 
            // embeddedNavigatorButton1
            // 
            this.embeddedNavigatorButton1.AutoHeight = false;
            this.embeddedNavigatorButton1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.embeddedNavigatorButton1.Name = "embeddedNavigatorButton1";
            // 
            // embeddedNavigatorButton6
            // 
            this.embeddedNavigatorButton6.AutoHeight = false;
            this.embeddedNavigatorButton6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.embeddedNavigatorButton6.Name = "embeddedNavigatorButton6";
            // 
            // embeddedNavigatorButton12
            // 
            this.embeddedNavigatorButton12.AutoHeight = false;
            this.embeddedNavigatorButton12.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.embeddedNavigatorButton12.Name = "embeddedNavigatorButton12";
            // 
            // colName
            // 
            this.colName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colName.AppearanceCell.Options.UseBackColor = true;
            this.colName.AppearanceCell.Options.UseTextOptions = true;
            this.colName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colBomTree_Id";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colBaseTableName
            // 
            this.colBaseTableName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colBaseTableName.AppearanceCell.Options.UseBackColor = true;
            this.colBaseTableName.AppearanceCell.Options.UseTextOptions = true;
            this.colBaseTableName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBaseTableName.AppearanceHeader.Options.UseTextOptions = true;
            this.colBaseTableName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBaseTableName.Caption = "BaseTableName";
            this.colBaseTableName.FieldName = "BaseTableName";
            this.colBaseTableName.Name = "colBaseTableName";
            this.colBaseTableName.Width = 150;
            // 
            // repositoryItemColorEdit2
            // 
            this.repositoryItemColorEdit2.AutoHeight = false;
            this.repositoryItemColorEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit2.Name = "repositoryItemColorEdit2";
            this.repositoryItemColorEdit2.NullColor = System.Drawing.Color.Empty;
            // 
            // colBaseTable
            // 
            this.colBaseTable.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colBaseTable.AppearanceCell.Options.UseBackColor = true;
            this.colBaseTable.AppearanceCell.Options.UseTextOptions = true;
            this.colBaseTable.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBaseTable.AppearanceHeader.Options.UseTextOptions = true;
            this.colBaseTable.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBaseTable.Caption = "BaseTableName";
            this.colBaseTable.FieldName = "BaseTableName";
            this.colBaseTable.Name = "Name";
            this.colBaseTable.Visible = true;
            this.colBaseTable.VisibleIndex = 1;
            this.colBaseTable.Width = 100;
            // 
            // colColor
            // 
            this.colColor.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colColor.AppearanceCell.Options.UseBackColor = true;
            this.colColor.AppearanceCell.Options.UseTextOptions = true;
            this.colColor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colColor.AppearanceHeader.Options.UseTextOptions = true;
            this.colColor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colColor.Caption = "BaseTableName";
            this.colColor.ColumnEdit = this.repositoryItemColorEdit2;
            this.colColor.FieldName = "Color";
            this.colColor.Name = "Color";
            this.colColor.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 3;
            this.colColor.Width = 200;
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            this.repositoryItemColorEdit1.NullColor = System.Drawing.Color.Empty;
            // 
            // colVisible
            // 
            this.colVisible.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colVisible.AppearanceCell.Options.UseBackColor = true;
            this.colVisible.AppearanceCell.Options.UseTextOptions = true;
            this.colVisible.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colVisible.AppearanceHeader.Options.UseTextOptions = true;
            this.colVisible.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVisible.Caption = "Visible";
            this.colVisible.FieldName = "Visible";
            this.colVisible.Name = "Visible";
            this.colVisible.Visible = true;
            this.colVisible.VisibleIndex = 2;
            this.colVisible.Width = 100;
            // 
            // BXN
            // 
            this.ClientSize = new System.Drawing.Size(604, 390);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("BNV.Glgugo")));
            this.Name = "BXN";
            this.Text = "BNV";
            this.Load += new System.EventHandler(this.LayerEditor_Load);
            this.Controls.SetChildIndex(this.djk, 0);
            this.Controls.SetChildIndex(this.dji, 0);
            ((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(embeddedNavigatorButton9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
            this.djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.embeddedNavigatorButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.embeddedNavigatorButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.embeddedNavigatorButton12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
