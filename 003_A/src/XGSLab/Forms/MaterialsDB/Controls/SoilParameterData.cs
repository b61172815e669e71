/*
 * Provides a grid for editing the current project's soil layers, bound to a list snapshot of the
 * database context's SoilLayerItems set. Adding and removing layers go through the embedded
 * navigator and are written to the database at once. Edits to the resistivity, permittivity or
 * thickness cells raise the saveWaiting flag. The navigator save then asks for confirmation and
 * either discards the tracked changes or runs ProcessAndSave, which renumbers the layers, derives
 * depths and effective values, forces an infinite bottom layer and saves again. Leaving the
 * control while confirmationsave is cleared asks whether to keep or discard the edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace XGSLab.Forms.MaterialsDB.Controls
{
    /// <summary>
    /// A class representing the SoilParameterData control for editing soil layer data.
    /// </summary>
    public class SoilParameterData : CtrlBaseDataEdit
    {
        #region Fields

        // A flag to indicate if a save operation is pending
        private bool saveWaiting = false;

        // An array of selected row indices
        private int[] selectedRows = new int[0];

        // A flag to indicate if a confirmation message should be shown before saving
        private bool confirmationsave = true;

        // The units of measurement used in the project
        private ProjectUnits projectunits;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SoilParameterData class.
        /// </summary>
        public SoilParameterData()
        {
            // This constructor has no context, so it skips translation, unit parsing and loading;
            // ctx-dependent members such as ConfigureGrid need the other constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the SoilParameterData class with the specified context.
        /// </summary>
        /// <param name="context">The context object.</param>
        public SoilParameterData(CtxLib context)
            : base(context)
        {
            // Initialize fields
            this.selectedRows = new int[0];
            this.confirmationsave = true;

            // The designer must build the grid, navigator and columns before the translation and
            // ConfigureGrid calls below touch them.
            InitializeComponent();

            // Translate the form and the navigator
            ctx.App.TranslateForm(this);
            ctx.App.TranslateNavigator(embedNavigator, nameof(GUI_STRINGS.s71144));

            this.Text = ctx.App.AppValues[nameof(BaseStrings.Materials_DB)];

            // Enum.Parse throws when the stored setting does not match a ProjectUnits member name,
            // so the setting must hold one of those names exactly. ConfigureGrid reads the parsed
            // value to choose meters or feet for the thickness column.
            projectunits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), ctx.Settings.cSettingsProjectUnits);

            // This is the parameterless RefreshData, which loads the set and configures the grid;
            // the Load handler later calls the navigator overload, which only rebinds.
            RefreshData();
        }

        #endregion

        #region Auxiliary Methods

        /// <summary>
        /// Refreshes the data sources and data bindings on the form.
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // With no project or no database context open, the grid is left unbound rather
                // than failing.
                if (ctx.Project == null) return;
                if (ctx.Project.ctx == null) return;

                // Load data from the project context
                ctx.Project.ctx.SoilLayerItems.Load();

                // Refresh the data source and data bindings in the grid control
                ReloadRecords();
                // Captions and tooltips are applied after binding, and ConfigureGrid runs again
                // from the Load handler.
                ConfigureGrid();
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user and not rethrown, so callers carry on after a
                // failed load.
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Event handler when the form is loaded.
        /// </summary>
        private void SoilParameterData_Load(object sender, EventArgs e)
        {
            // The navigator overload with a null argument only calls ReloadRecords.
            RefreshData(null);

            DataHelper.EnableDisableMainWindowUI(ctx);

            barButtonItemSelectAll.Text = ctx.App.AppValues[nameof(GUI_STRINGS.s69087)];
            barButtonItemSelectAll.Image = GUI_IMAGES.Clear_16x16;

            string str = ctx.App.AppValues[nameof(GUI_STRINGS.s69152)];

            // The "select all" entry in the grid's context menu shares the handler with the
            // toolbar button.
            ToolStripItem addMenuItem = this.contextMenuStripGrid.Items.Add(str, null, new EventHandler(barButtonItemSelectAll_Click));

            ConfigureGrid();

            // This overrides the designer's Bottom setting, so the grid shows no new-item row and
            // layers are added only through the navigator.
            gridViewSoilLayerItems.OptionsView.NewItemRowPosition = NewItemRowPosition.None;

            this.Text = ctx.App.AppValues[nameof(BaseStrings.Materials_DB)];
        }

        /// <summary>
        /// Reloads the records from the database and updates the binding source.
        /// </summary>
        public void ReloadRecords()
        {
            // Load fills the context's Local collection, which ProcessAndSave,
            // MakeNewSoilLayerItems and the delete and discard paths all read.
            ctx.Project.ctx.SoilLayerItems.Load();
            // Clearing the data source first makes the binding source drop its old list and rebind
            // to the fresh one below.
            soilLayerItemsModelBindingSource.DataSource = null;
            // ToList builds a new list, but its entries are the tracked entities, so grid edits
            // change the entities that SaveChanges persists.
            soilLayerItemsModelBindingSource.DataSource = ctx.Project.ctx.SoilLayerItems.ToList();

        }

        /// <summary>
        /// Event handler when a new row is being added to the binding source.
        /// </summary>
        private void SoilParameterData_AddingNew(object sender, AddingNewEventArgs e)
        {
            
        }

        /// <summary>
        /// Event handler when the "Add" button in the navigator bar is clicked.
        /// </summary>
        public override void embeddedNavigator_ButtonClick(NavigatorButtonClickEventArgs e)
        {
            // The new layer takes the next idx and starts at the summed thickness of the existing
            // layers.
            SoilLayerItems soilLayerItemsobjectToAdd = MakeNewSoilLayerItems();
            SoilLayerItems entry = ctx.Project.ctx.SoilLayerItems.Add(soilLayerItemsobjectToAdd);

            // Save changes to the database
            SaveChanges();
            // Rebinding is needed because the grid shows a list snapshot, which would not contain
            // the entity just added to the set.
            ReloadRecords();
            // Handled stops the navigator from running its own default action after this one.
            e.Handled = true;
        }

        /// <summary>
        /// Saves the changes to the database.
        /// </summary>
        public override void SaveChanges()
        {
            try
            {
                // Any exception from the helper's save is shown and swallowed, so callers such as
                // ProcessAndSave continue after a failed write.
                SoilHelper.SaveChanges(ctx);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Processes the changes in the grid and saves them.
        /// </summary>
        private void ProcessAndSave()
        {
            // The first save runs only when a project with a database context is open; the layer
            // processing below runs in every case.
            if (ctx != null)
            {
                if (ctx.Project != null)
                {
                    if (ctx.Project.ctx != null)
                    {
                        bool f = gridControlSoilLayerItems.Focus();
                        SaveChanges();
                    }
                }

            }
            // depth accumulates layer thicknesses so that each layer's z is the depth of its
            // bottom; for thicknesses 2, 3 and infinity, z becomes 2, 5 and infinity.
            double depth = 0;
            int idx = 1;

            SoilParameter currentSP = DataHelper.GetCurrentSoilParameter(ctx);

            // idx is renumbered from 1 in the order this list returns, so deleted or reordered
            // layers get consecutive numbers again.
            List<SoilLayerItems> sortedslis = DataHelper.GetAllSoilLayerItems(ctx);
            
            SoilLayersHelper.UpdateLayers(ctx);

            confirmationsave = true;

            // One layer, or none, is treated as a homogeneous half-space; two or more layers
            // select the layered model. Both the stored parameter and the context flag are kept in
            // step.
            if (sortedslis.Count < 2)
            {
                currentSP.SoilModelLayer = 1;
                ctx.SoilModelLayer = EnumSoilLayers.HalfSpace;
            
            }
            else
            {
                currentSP.SoilModelLayer = 2;
                ctx.SoilModelLayer = EnumSoilLayers.Layered;
            }

            // The zone count is always reset to one zone here.
            currentSP.SoilModelZone = 1;
            ctx.SoilModelZone = EnumSoilZones.OneZone;

            ctx.MainWindow.EnableDisableMainWindowUI();

            // When the helper declines stratified media for this layer count, the status becomes
            // DataOK and no derived values, infinite-bottom rule or final save are applied.
            if (!SoilLayersHelper.ShouldEnableStratifiedMedia(ctx, sortedslis.Count))
            {
                ctx.Status.Value = XGSLabStatusEnum.DataOK;
                return;
            }

            foreach (SoilLayerItems slif in sortedslis)
            {
                slif.idx = idx;
                depth += slif.h;

                // In the SAR module, effective values are the raw low-frequency resistivity and
                // high-frequency permittivity. ConfigureGrid hides those columns for SAR.
                if (ctx.Module == XGSLabModule.SAR)
                {
                    slif.Rho_eff = slif.Rho_lf;
                    slif.Epsr_eff = slif.Epsr_hf;
                }
                else
                { 
                    // The other modules compute both effective values with the parameter's
                    // frequency-dependence model at the context frequency. RhoEpsEff is called
                    // twice with the same arguments, once for each component.
                    slif.Rho_eff = SoilHelper.RhoEpsEff(
                        ctx, 
                        slif.Rho_lf, 
                        slif.Epsr_hf, 
                        (SoilFreqDep)currentSP.CalcModel, 
                        ctx.Frequency).Rho;

                    slif.Epsr_eff = SoilHelper.RhoEpsEff(
                        ctx, 
                        slif.Rho_lf, 
                        slif.Epsr_hf, 
                        (SoilFreqDep)currentSP.CalcModel, 
                        ctx.Frequency).Eps;
                }

                slif.z = depth;

                slif.IDProject = ctx.Project.IDProject;
                idx++;
            }

            // The deepest layer must extend to infinity. If it does not, h and z are set to
            // infinity on the entity at the same position of the context's Local set ordered by
            // idx, and the user is warned. This relies on that ordering matching the list above in
            // count and sequence.
            if (sortedslis[sortedslis.Count-1].h != Double.PositiveInfinity)
            {
                ctx.Project.ctx.SoilLayerItems.Local.OrderBy(
                     slis => slis.idx
                 ).ToList()[sortedslis.Count - 1].h = Double.PositiveInfinity;

                ctx.Project.ctx.SoilLayerItems.Local.OrderBy(
                     slis => slis.idx
                 ).ToList()[sortedslis.Count - 1].z = Double.PositiveInfinity;

                MessageBoxes.ShowWarningMessage(ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s72205)]);
            }

            // Storage data is reinitialised after the layers change; the two flags are passed as
            // the helper expects.
            ctx.Storage.InitializeAdditionalDataByOriginID(false, true);

            // Refreshing the view shows the new idx, z and effective values that were written to
            // the bound entities.
            gridViewSoilLayerItems.RefreshData();

            AppGlobals.DetailPanel.RefreshLayer();
            AppGlobals.Messages.ShowMessage(
                AppMessageType.INFO, MessageSeverity.Normal, ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s28598)], false);

            // Marking the calculation as unsaved and enabling window saving records that the soil
            // model changed.
            ctx.Calc.CalcSaved = false;
            ctx.SaveWindows = true;
           
            ctx.Status.Value = XGSLabStatusEnum.ModelBuilder;

            AppGlobals.DetailPanel.ActivateGroupBox(SoilBoxes.Results, true);
            
            // The status check runs after the status has been set to ModelBuilder, so it can
            // replace that value.
            DataHelper.CheckSetStatus(ctx);

            // This second save persists the renumbered idx, depths, effective values and any
            // forced infinite bottom layer computed above.
            SaveChanges();

            // Soil results are refreshed only when a calculation tab is already open in the main
            // window.
            if (FormsHelper.Exists<CtrlCalcTab>(ctx.MainWindow))
            {
                (FormsHelper.GetForm<CtrlCalcTab>(ctx.MainWindow)).InitializeSoilResults();
            }

        }

        /// <summary>
        /// Event handler when the "Select All" option is clicked for the grid view.
        /// </summary>
        private void barButtonItemSelectAll_Click(object sender, EventArgs e)
        {
            gridViewSoilLayerItems.SelectAll();
        }

        /// <summary>
        /// Event handler when the "Remove" button in the navigator bar is clicked.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        public override void embeddedNavigator_Remove_ButtonClick(NavigatorButtonClickEventArgs e)
        {
            // Clearing confirmationsave makes a later focus loss ask whether to keep the edits.
            confirmationsave = false;
            DeleteCurrentRecord();

            e.Handled = true;
        }

        /// <summary>
        /// Deletes the currently selected record from the grid.
        /// </summary>
        public override void DeleteCurrentRecord()
        {
            var gridView = gridViewSoilLayerItems;

            // MultiSelect is enabled in the designer, so several layers can be removed at once.
            int[] selectedRows =
                    gridView.GetSelectedRows();

            // Check if there are no selected rows
            if (selectedRows.Length == 0)
            {
                return;
            }

            // Cancelling the confirmation leaves both flags and the data unchanged.
            if (!MessageBoxes.ShowConfirmationMessage(
                        ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s71236)], "")) return;

            // Raising saveWaiting makes the next navigator save prompt and run ProcessAndSave,
            // which renumbers the remaining layers and restores the infinite bottom.
            saveWaiting = true;
            Cursor.Current = Cursors.WaitCursor;

            // Rows are resolved to entities before any removal, so the row handles still refer to
            // the bound snapshot.
            List<SoilLayerItems> recordList = new List<SoilLayerItems>();

            // Process each selected row
            foreach (int rowHandle in selectedRows)
            {

                // Get each selected row
                var selectSlio =
                    (SoilLayerItems)gridView.GetRow(rowHandle);

                recordList.Add(selectSlio);
            }

            // Disable auto-detection of changes for performance optimization
            ctx.Project.ctx.Configuration.AutoDetectChangesEnabled = false;

            foreach (var record in recordList)
            {
                // Removing an entity from an Entity Framework Local collection marks it as deleted
                // in the context, and the save below writes the deletion.
                ctx.Project.ctx.SoilLayerItems.Local.Remove(record);
            }

            // Enable auto-detection of changes again
            ctx.Project.ctx.Configuration.AutoDetectChangesEnabled = true;

            // The deletion is saved before rebinding, so the grid shows only the remaining layers.
            SaveChanges();

            RefreshData(null);
        }

        /// <summary>
        /// Event handler when the "Refresh" button in the navigator bar is clicked.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            // The navigator refresh only rebinds the grid; it does not reconfigure captions or
            // columns.
            ReloadRecords();
        }

        /// <summary>
        /// Event handler when the "SaveRecord" button in the navigator bar is clicked.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            string message;

            // An infinite value anywhere in storage adds a second text to the confirmation
            // message.
            bool hasInfinite = ctx.Storage.HasInfinite();

            // Without pending edits from the watched cells or a deletion, the save only shows the
            // info message at the end.
            if (saveWaiting)
            {
                // The flag is cleared before the prompt, so declining does not leave a pending
                // save behind.
                saveWaiting = false;

                if (hasInfinite)
                {
                    message = ctx.App.AppValues[
                        nameof(XGSLabGlobals.Enums.GUI_STRINGS.s72140)]
                        + ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s71213)];
                }
                else
                { message = ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s72140)]; }

                // Si no se confirma el guardado se descartan los cambios del grid
                if (!MessageBoxes.ShowConfirmationMessage(
                        message, ""))
                {

                    // Each tracked layer has its changes undone in the context, and the grid is
                    // then rebound to the restored entities.
                    foreach (SoilLayerItems sli in ctx.Project.ctx.SoilLayerItems.Local.OrderBy(slis => slis.idx).ToList())
                    {
                        EntityHelper.DiscardChanges(ctx.Project.ctx, sli);
                    }

                    e.Handled = true;
                    // Reload the data source after discarding the changes
                    ReloadRecords();
                    // Returning here skips the final info message, because nothing was saved.
                    return;
                }

                // After confirmation, ProcessAndSave saves, recalculates the layers and saves
                // again.
                ProcessAndSave();
                e.Handled = true;
            }

            AppGlobals.Messages.ShowMessage(
                AppMessageType.INFO, MessageSeverity.Normal, ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s71259)], true);
        }

        /// <summary>
        /// Configures the grid with appropriate captions and tooltips.
        /// </summary>
        private void ConfigureGrid()
        {
            // Each lookup below uses a column Name set in InitializeComponent. SingleOrDefault
            // throws when a name appears twice and returns null when it is absent, so each name
            // must exist exactly once.
            GridColumnCollection gridColumnCollection = gridViewSoilLayerItems.Columns;

            gridColumnCollection.SingleOrDefault(c => c.Name == "idx").Caption = ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s44992)];
            gridColumnCollection.SingleOrDefault(c => c.Name == "Rho_lf").ToolTip = ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s65348)];

            GridColumn Epsr_hf = gridColumnCollection.SingleOrDefault(c => c.Name == "Epsr_hf");
            Epsr_hf.ToolTip = ctx.App.AppValues[nameof(GUI_STRINGS.s65619)];

            GridColumn Rho_eff = gridColumnCollection.SingleOrDefault(c => c.Name == "Rho_eff");
            Rho_eff.ToolTip = ctx.App.AppValues[nameof(GUI_STRINGS.s72727)];

            GridColumn Epsr_eff = gridColumnCollection.SingleOrDefault(c => c.Name == "Epsr_eff");
            Epsr_eff.ToolTip = ctx.App.AppValues[nameof(GUI_STRINGS.s72725)];

            // This variable holds the thickness column h, whose unit label follows the project
            // units.
            GridColumn btn = gridColumnCollection.SingleOrDefault(c => c.Name == "h");
            btn.ToolTip = ctx.App.AppValues[nameof(GUI_STRINGS.s90795)];

            // Ajusta la etiqueta de unidades según las unidades del proyecto
            UnitsHelper.LblUnitsAdjuster(btn, projectunits == ProjectUnits.cMeters ? LengthUnit.Meters : LengthUnit.Feet, 0d, 1d);

            // SAR uses only low-frequency resistivity and thickness, so the permittivity and
            // effective columns are hidden there; other modules show them again.
            if (ctx.Module == XGSLabModule.SAR)
            {

                Epsr_hf.Visible = false;
                Rho_eff.Visible = false;
                Epsr_eff.Visible = false;
            }
            else
            {
                Epsr_hf.Visible = true;
                Rho_eff.Visible = true;
                Epsr_eff.Visible = true;
            }
        }

        /// <summary>
        /// Creates a new soil layer item with default values.
        /// </summary>
        /// <returns>A new SoilLayerItems object.</returns>
        private SoilLayerItems MakeNewSoilLayerItems()
        {
            // Default ingresa posición al último idx /fondo de tabla
            int idx = 1;
            // depth becomes the sum of all existing thicknesses; for layers with h of 2 and 3, the
            // new layer gets idx 3 and z 5. If the last layer is already infinite, z becomes
            // infinity.
            double depth = 0;
            // The project variable is fetched here but not read anywhere in the rest of this
            // method.
            ProjectVariable projectVariable = DataHelper.GetCurrentProjectVariable(ctx);

            // Ingresa a la base de datos compuesta por SoilLayerItems para identificas total de columnas
            if (ctx.Project.ctx.SoilLayerItems.Local.Any())
            {
                // configura columna con valor de idx máximo + 1
                idx = ctx.Project.ctx.SoilLayerItems.Local.Max(slo => slo.idx) + 1;

                foreach (var item in ctx.Project.ctx.SoilLayerItems.Local.OrderBy(slis => slis.idx).ToList())
                {
                    // Ordering by idx does not change the sum; the sum only sets the starting
                    // depth of the new layer.
                    depth += item.h;
                }
            }

            // Define provisionalmente el objeto Soil Layer Items con valores genéricos iniciales
            var soilLayerItems = new SoilLayerItems
            {
                idx = idx,
                IDProject = ctx.Project.IDProject,
                IDZone = 1,
                Rho_lf = 0,
                h = 0,
                Epsr_hf = 6,
                z = depth
            };

            return soilLayerItems;
        }

        /// <summary>
        /// Event handler when the row cell style is being applied in the grid.
        /// </summary>
        private void gridViewSoilLayerItems_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// Event handler when the cell value is changed in the grid.
        /// </summary>
        private void gridViewSoilLayerItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// Event handler when the cell value is being changed in the grid.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        private void gridViewSoilLayerItems_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Any cell edit in progress clears confirmationsave, so leaving the control prompts.
            confirmationsave = false;

            // Only the three editable value columns schedule a confirmed save. Comparison is by
            // column instance, using the designer fields.
            if (e.Column == Rho_lfDataGridViewTextBoxColumn
                        || e.Column == Epsr_hfDataGridViewTextBoxColumn
                        || e.Column == hDataGridViewTextBoxColumn)
            {
                saveWaiting = true;
            }
        }

        /// <summary>
        /// Event handler when the control loses focus.
        /// </summary>
        private void Leave_Handler(object sender, EventArgs e)
        {
            // A control built with the parameterless constructor has no context and skips the
            // prompt.
            if (ctx == null) return;
            SaveCancelEmergentProccess();
        }

        /// <summary>
        /// Saves or cancels the emergent save process when the control loses focus.
        /// </summary>
        public void SaveCancelEmergentProccess()
        {
            string message = ctx.App.AppValues[nameof(XGSLabGlobals.Enums.GUI_STRINGS.s72760)];

            // Nothing happens unless an edit or removal cleared the flag since the last
            // ProcessAndSave or discard.
            if (!confirmationsave)
            {
                // The context's NotSaveNotification setting suppresses both the message and the
                // prompt.
                if (!ctx.NotSaveNotification)
                {
                    AppGlobals.Messages.ShowMessage(
                        AppMessageType.MANY_TIMES, MessageSeverity.Important, message,
                            false);

                    // Si la respuesta es negativa se descartan los cambios del grid
                    // y se recargan los datos guardados en la base
                    if (!MessageBoxes.ShowConfirmationMessage(
                        message, ""))
                    {
                        // Declining restores the flag, undoes every tracked change on the layers,
                        // and rebinds the grid to the restored values.
                        confirmationsave = true;
                        Cursor.Current = Cursors.WaitCursor;

                        foreach (SoilLayerItems sli in ctx.Project.ctx.SoilLayerItems.Local.OrderBy(slis => slis.idx).ToList())
                        {
                            EntityHelper.DiscardChanges(ctx.Project.ctx, sli);
                        }
                        ReloadRecords();

                        Cursor.Current = Cursors.Default;
                        
                    }
                    else
                    {
                        // Accepting simulates the navigator's end-edit button through the base
                        // handler. confirmationsave stays cleared on this path.
                        base.embeddedNavigator_EndEdit_Click(this, 
                            new NavigatorButtonClickEventArgs(embedNavigator.Buttons.EndEdit));
                    }
                }
            }
        }

        /// <summary>
        /// Event handler when the grid is about to show an editor.
        /// </summary>
        private void gridViewSoilLayerItems_ShowingEditor(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Releases the unmanaged resources used by the SoilParameterData object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Initializes the components and event handlers of the SoilParameterData control.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            RepositoryItemButtonEdit repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoilParameterData));
            this.idxDataGridViewTextBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Rho_lfDataGridViewTextBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Epsr_hfDataGridViewTextBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Rho_effDataGridViewTextBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Epsr_effDataGridViewTextBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hDataGridViewTextBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.soilLayerItemsModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSoilLayerItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSoilLayerItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTopButton)).BeginInit();
            this.panelControlTopButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanelImageList)).BeginInit();
            this.SuspendLayout();
            // 
            // soilLayerItemsModelBindingSource
            // 
            this.soilLayerItemsModelBindingSource.AllowNew = true;
            this.soilLayerItemsModelBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.SoilParameterData_AddingNew);
            // 
            // gridControlSoilLayerItems
            // 
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControlSoilLayerItems.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "level1";
            this.gridControlSoilLayerItems.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.gridControlSoilLayerItems.RepositoryItems.AddRange(new RepositoryItem[] {
            repositoryItemButtonEdit1});
            this.gridControlSoilLayerItems.Size = new System.Drawing.Size(820, 362);
            // 
            // gridViewSoilLayerItems
            // 
            this.gridViewSoilLayerItems.Appearance.EvenRow.BackColor = System.Drawing.Color.GhostWhite;
            this.gridViewSoilLayerItems.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewSoilLayerItems.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridViewSoilLayerItems.Appearance.FocusedRow.Options.UseFont = true;
            this.gridViewSoilLayerItems.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gridViewSoilLayerItems.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewSoilLayerItems.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridViewSoilLayerItems.Appearance.Row.Options.UseForeColor = true;
            this.gridViewSoilLayerItems.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridViewSoilLayerItems.Appearance.SelectedRow.Options.UseFont = true;
            this.gridViewSoilLayerItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idxDataGridViewTextBoxColumn,
            this.Rho_lfDataGridViewTextBoxColumn,
            this.Epsr_hfDataGridViewTextBoxColumn,
            this.Rho_effDataGridViewTextBoxColumn,
            this.Epsr_effDataGridViewTextBoxColumn,
            this.hDataGridViewTextBoxColumn});
            this.gridViewSoilLayerItems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSoilLayerItems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSoilLayerItems.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewSoilLayerItems.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewSoilLayerItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSoilLayerItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewSoilLayerItems.OptionsSelection.MultiSelect = true;
            this.gridViewSoilLayerItems.OptionsView.ColumnAutoWidth = false;
            this.gridViewSoilLayerItems.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSoilLayerItems.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewSoilLayerItems.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewSoilLayerItems.OptionsView.ShowGroupPanel = false;
            this.gridViewSoilLayerItems.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewSoilLayerItems_RowCellStyle);
            this.gridViewSoilLayerItems.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewSoilLayerItems_ShowingEditor);
            this.gridViewSoilLayerItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewSoilLayerItems_CellValueChanged);
            this.gridViewSoilLayerItems.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewSoilLayerItems_CellValueChanging);
            // 
            // panelControlTopButton
            // 
            this.panelControlTopButton.Size = new System.Drawing.Size(820, 28);
            // 
            // DetailPanelImageList
            // 
            this.DetailPanelImageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("DetailPanelImageList.ImageStream")));
            this.DetailPanelImageList.Images.SetKeyName(0, "First_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(1, "Next_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(2, "Prev_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(3, "Last_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(4, "New_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(5, "Delete_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(6, "Edit_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(7, "Cancel_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(8, "Cancel_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(9, "Load_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(10, "Edit_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(11, "Save_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(12, "Kill_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(13, "Fill_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(14, "Error_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(15, "Next_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(16, "Prev_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(17, "Navigator_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(18, "Preset_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(19, "Attribute_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(20, "Ascend_16x16.png");
            this.DetailPanelImageList.Images.SetKeyName(21, "Descend_16x16.png");
            // 
            // embedNavigator
            // 
            this.embedNavigator.Buttons.Append.ImageIndex = 4;
            this.embedNavigator.Buttons.CancelEdit.ImageIndex = 8;
            this.embedNavigator.Buttons.CancelEdit.Visible = false;
            this.embedNavigator.Buttons.EndEdit.ImageIndex = 11;
            this.embedNavigator.Buttons.First.ImageIndex = 0;
            this.embedNavigator.Buttons.First.Visible = false;
            this.embedNavigator.Buttons.ImageList = this.DetailPanelImageList;
            this.embedNavigator.Buttons.Last.ImageIndex = 3;
            this.embedNavigator.Buttons.Last.Visible = false;
            this.embedNavigator.Buttons.Next.ImageIndex = 1;
            this.embedNavigator.Buttons.Next.Visible = false;
            this.embedNavigator.Buttons.NextPage.Visible = false;
            this.embedNavigator.Buttons.Prev.ImageIndex = 2;
            this.embedNavigator.Buttons.Prev.Visible = false;
            this.embedNavigator.Buttons.PrevPage.Visible = false;
            this.embedNavigator.Buttons.Remove.ImageIndex = 5;
            this.embedNavigator.Size = new System.Drawing.Size(167, 28);
            // 
            // idxDataGridViewTextBoxColumn
            // 
            this.idxDataGridViewTextBoxColumn.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.idxDataGridViewTextBoxColumn.AppearanceCell.Options.UseBackColor = true;
            this.idxDataGridViewTextBoxColumn.AppearanceCell.Options.UseTextOptions = true;
            this.idxDataGridViewTextBoxColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.idxDataGridViewTextBoxColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.idxDataGridViewTextBoxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idxDataGridViewTextBoxColumn.Caption = "Layer";
            this.idxDataGridViewTextBoxColumn.FieldName = "idx";
            this.idxDataGridViewTextBoxColumn.Name = "idx";
            this.idxDataGridViewTextBoxColumn.OptionsColumn.AllowEdit = false;
            this.idxDataGridViewTextBoxColumn.OptionsColumn.FixedWidth = true;
            this.idxDataGridViewTextBoxColumn.Visible = true;
            this.idxDataGridViewTextBoxColumn.VisibleIndex = 0;
            this.idxDataGridViewTextBoxColumn.Width = 100;
            // 
            // Rho_lfDataGridViewTextBoxColumn
            // 
            this.Rho_lfDataGridViewTextBoxColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Rho_lfDataGridViewTextBoxColumn.AppearanceCell.Options.UseBackColor = true;
            this.Rho_lfDataGridViewTextBoxColumn.AppearanceCell.Options.UseTextOptions = true;
            this.Rho_lfDataGridViewTextBoxColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Rho_lfDataGridViewTextBoxColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.Rho_lfDataGridViewTextBoxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Rho_lfDataGridViewTextBoxColumn.Caption = "Rho LF";
            this.Rho_lfDataGridViewTextBoxColumn.DisplayFormat.FormatString = "G";
            this.Rho_lfDataGridViewTextBoxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Rho_lfDataGridViewTextBoxColumn.FieldName = "Rho_lf";
            this.Rho_lfDataGridViewTextBoxColumn.Name = "Rho_lf";
            this.Rho_lfDataGridViewTextBoxColumn.OptionsColumn.FixedWidth = true;
            this.Rho_lfDataGridViewTextBoxColumn.Visible = true;
            this.Rho_lfDataGridViewTextBoxColumn.VisibleIndex = 1;
            this.Rho_lfDataGridViewTextBoxColumn.Width = 100;
            // 
            // Epsr_hfDataGridViewTextBoxColumn
            // 
            this.Epsr_hfDataGridViewTextBoxColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Epsr_hfDataGridViewTextBoxColumn.AppearanceCell.Options.UseBackColor = true;
            this.Epsr_hfDataGridViewTextBoxColumn.AppearanceCell.Options.UseTextOptions = true;
            this.Epsr_hfDataGridViewTextBoxColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Epsr_hfDataGridViewTextBoxColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.Epsr_hfDataGridViewTextBoxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Epsr_hfDataGridViewTextBoxColumn.Caption = "Epsr HF";
            this.Epsr_hfDataGridViewTextBoxColumn.DisplayFormat.FormatString = "G";
            this.Epsr_hfDataGridViewTextBoxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Epsr_hfDataGridViewTextBoxColumn.FieldName = "Epsr_hf";
            this.Epsr_hfDataGridViewTextBoxColumn.Name = "Epsr_hf";
            this.Epsr_hfDataGridViewTextBoxColumn.OptionsColumn.FixedWidth = true;
            this.Epsr_hfDataGridViewTextBoxColumn.Visible = true;
            this.Epsr_hfDataGridViewTextBoxColumn.VisibleIndex = 2;
            this.Epsr_hfDataGridViewTextBoxColumn.Width = 100;
            // 
            // Rho_effDataGridViewTextBoxColumn
            // 
            this.Rho_effDataGridViewTextBoxColumn.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.Rho_effDataGridViewTextBoxColumn.AppearanceCell.Options.UseBackColor = true;
            this.Rho_effDataGridViewTextBoxColumn.AppearanceCell.Options.UseTextOptions = true;
            this.Rho_effDataGridViewTextBoxColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Rho_effDataGridViewTextBoxColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.Rho_effDataGridViewTextBoxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Rho_effDataGridViewTextBoxColumn.Caption = "Rho eff";
            this.Rho_effDataGridViewTextBoxColumn.DisplayFormat.FormatString = "G";
            this.Rho_effDataGridViewTextBoxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Rho_effDataGridViewTextBoxColumn.FieldName = "Rho_eff";
            this.Rho_effDataGridViewTextBoxColumn.Name = "Rho_eff";
            this.Rho_effDataGridViewTextBoxColumn.OptionsColumn.AllowEdit = false;
            this.Rho_effDataGridViewTextBoxColumn.OptionsColumn.FixedWidth = true;
            this.Rho_effDataGridViewTextBoxColumn.Visible = true;
            this.Rho_effDataGridViewTextBoxColumn.VisibleIndex = 3;
            this.Rho_effDataGridViewTextBoxColumn.Width = 100;
            // 
            // Epsr_effDataGridViewTextBoxColumn
            // 
            this.Epsr_effDataGridViewTextBoxColumn.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.Epsr_effDataGridViewTextBoxColumn.AppearanceCell.Options.UseBackColor = true;
            this.Epsr_effDataGridViewTextBoxColumn.AppearanceCell.Options.UseTextOptions = true;
            this.Epsr_effDataGridViewTextBoxColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Epsr_effDataGridViewTextBoxColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.Epsr_effDataGridViewTextBoxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Epsr_effDataGridViewTextBoxColumn.Caption = "Epsr eff";
            this.Epsr_effDataGridViewTextBoxColumn.DisplayFormat.FormatString = "G";
            this.Epsr_effDataGridViewTextBoxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Epsr_effDataGridViewTextBoxColumn.FieldName = "Epsr_eff";
            this.Epsr_effDataGridViewTextBoxColumn.Name = "Epsr_eff";
            this.Epsr_effDataGridViewTextBoxColumn.OptionsColumn.AllowEdit = false;
            this.Epsr_effDataGridViewTextBoxColumn.OptionsColumn.FixedWidth = true;
            this.Epsr_effDataGridViewTextBoxColumn.Visible = true;
            this.Epsr_effDataGridViewTextBoxColumn.VisibleIndex = 4;
            this.Epsr_effDataGridViewTextBoxColumn.Width = 100;
            // 
            // hDataGridViewTextBoxColumn
            // 
            this.hDataGridViewTextBoxColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.hDataGridViewTextBoxColumn.AppearanceCell.Options.UseBackColor = true;
            this.hDataGridViewTextBoxColumn.AppearanceCell.Options.UseTextOptions = true;
            this.hDataGridViewTextBoxColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hDataGridViewTextBoxColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.hDataGridViewTextBoxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hDataGridViewTextBoxColumn.Caption = "h";
            this.hDataGridViewTextBoxColumn.DisplayFormat.FormatString = "G";
            this.hDataGridViewTextBoxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.hDataGridViewTextBoxColumn.FieldName = "h";
            this.hDataGridViewTextBoxColumn.Name = "h";
            this.hDataGridViewTextBoxColumn.Visible = true;
            this.hDataGridViewTextBoxColumn.VisibleIndex = 5;
            this.hDataGridViewTextBoxColumn.Width = 100;
            // 
            // SoilParameterData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(820, 390);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SoilParameterData.IconOptions.Icon")));
            this.Name = "SoilParameterData";
            this.Load += new System.EventHandler(this.SoilParameterData_Load);
            this.Leave += new System.EventHandler(this.Leave_Handler);
            this.Controls.SetChildIndex(this.panelControlTopButton, 0);
            this.Controls.SetChildIndex(this.gridControlSoilLayerItems, 0);
            ((System.ComponentModel.ISupportInitialize)(this.soilLayerItemsModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSoilLayerItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSoilLayerItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTopButton)).EndInit();
            this.panelControlTopButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DetailPanelImageList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The column fields below are created in InitializeComponent. CellValueChanging compares
        /// them by reference to detect edits to the value columns.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn idxDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Rho_lfDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Epsr_hfDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Rho_effDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Epsr_effDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn hDataGridViewTextBoxColumn;
    }
}
