/*
 * Presents the conductor library as an editable banded grid bound to the tracked LibConductors of
 * the project context, with lookups for conductor type and for conductor and insulation materials.
 * Loading binds the grid, then sets translated captions and number formats by project units, then
 * fills the lookup lists. Edits flow through three grid events: CellValueChanging marks the
 * library unsaved and notes edits to conductors the project uses, CellValueChanged derives the
 * section and refreshes the checksum, and ValidateRow runs RN. Leaving the form prompts to save or
 * revert, and SaveRecord fills checksums and checks the status before saving. The flags eoi
 * (library saved) and eoj (a field in use was edited) carry state between these handlers.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using XGSLabData.db;
using System.Data.Entity;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using System.Drawing;
using System.Data.SqlTypes;

namespace A
{
    public partial class ConductorsLibraryForm : KNN
    {
        private IContainer components;
        /// <summary>
        /// The banded view that dji shows as its main view. Every selection, validation and edit
        /// handler in this class reads its rows from here.
        /// </summary>
        private BandedGridView conductorsView;
        private RepositoryItemLookUpEdit libMaterialsLookUpEdit;
        private RepositoryItemLookUpEdit elecConnLookUpEdit;
        /// <summary>
        /// Holds the "Fil" materials read by LoadMaterials and VN, and feeds
        /// libMaterialsLookUpEdit.
        /// </summary>
        private BindingSource conductorMaterialsSource;
        /// <summary>
        /// Holds the insulation materials (AIR, XLPE, EPR, PVC), and feeds the covering, steel and
        /// elecConn lookups.
        /// </summary>
        private BindingSource insulationMaterialsSource;
        private BindingSource materialsSource;
        /// <summary>
        /// Filled on Load with conductor types 0–2 and shared by typeLookUpEdit and
        /// usagesLookUpEdit. Both use CType as the stored value and Description as the shown text.
        /// </summary>
        private BindingSource conductorTypesSource;
        private RepositoryItemLookUpEdit usagesLookUpEdit;
        private BandedGridColumn colId;
        private BandedGridColumn colType;
        private BandedGridColumn colCode;
        private BandedGridColumn colG;
        private BandedGridColumn colCovering;
        private BandedGridColumn colMaterial;
        private BandedGridColumn colAc;
        /// <summary>
        /// colSteelCore and colSteel both bind cndr_ss, so an edit in one shows in the other.
        /// </summary>
        private BandedGridColumn colSteelCore;
        private BandedGridColumn colSteel;
        private BandedGridColumn colTotal;
        private BandedGridColumn colR;
        private BandedGridColumn colL;
        private BandedGridColumn colInv;
        private BandedGridColumn colDi;
        private RepositoryItemLookUpEdit typeLookUpEdit;
        private RepositoryItemLookUpEdit coveringLookUpEdit;
        private RepositoryItemLookUpEdit steelLookUpEdit;
        private BandedGridColumn colMaterials;
        private GridBand bandConductor;
        private GridBand bandMaterials;
        private GridBand bandMechanical;
        private GridBand bandElectrical;
        private BandedGridColumn colC;
        private BandedGridColumn colCscnsd;
        /// <summary>
        /// Read-only column showing the CrcCode that SaveRecord and CellValueChanged compute with
        /// UFX.O.
        /// </summary>
        private BandedGridColumn colCrcCode;
        // Columns the code names that the designer part lacks (below).
        private BandedGridColumn colD;
        private BandedGridColumn colS;
        private BandedGridColumn colCi;
        private BandedGridColumn colResistance;
        /// <summary>
        /// Builds the controls only. AddNavigatorButtons is not called, so the Copy, New and sort
        /// buttons are not added.
        /// </summary>
        public ConductorsLibraryForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent has to run before AddNavigatorButtons. It assigns djn as djp's image
        /// list, and the custom buttons' image indexes refer to that list.
        /// </summary>
        public ConductorsLibraryForm(IApplication project) : base(project, XGSLabGlobals.Enums.LibFormsType.Conductors)
        {
            InitializeComponent();
            AddNavigatorButtons();
        }
        /// <summary>
        /// The order matters here: the grid is bound first, then captions and formats are applied
        /// to its columns, and then the lookups get their rows.
        /// </summary>
        private void LXN_Load(object sender, EventArgs e)
        {
            // This overrides the designer setting, so the group panel is visible at run time.
            djj.OptionsView.ShowGroupPanel = true;
            RefreshData(null);
            TranslateGrid();
            // The new-item row is hidden after the data is bound, so entries are only added
            // through the New and Append dialogs.
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            LoadMaterials();
            // Only conductor types 0–2 are offered, the same set that CellValueChanging checks for
            // usage.
            conductorTypesSource.DataSource = diy.Properties.Lang.ConTypeMap.Where(m => m.CType == 0 || m.CType == 1 || m.CType == 2).ToList();
            // djh gets its text and clear icon. Then three menu items are appended to dje, each
            // built with the (text, image, click handler) constructor: set from library, calculate
            // and edit.
            djh.Text = ((MainApplication)diy).O.O(79195);
            djh.Image = OZ.Clear_16x16;
            var ToolStripMenu = new ToolStripMenuItem(((MainApplication)diy).O.O(126896), null, SetFromLibrary_Click);
            ToolStripMenu.Image = OZ.SetRec_16x16;
            dje.Items.Add(ToolStripMenu);
            ToolStripMenu = new ToolStripMenuItem(((MainApplication)diy).O.O(125496), null, Calculate_Click);
            ToolStripMenu.Image = OZ.btnCALC16x16;
            dje.Items.Add(ToolStripMenu);
            ToolStripMenu = new ToolStripMenuItem(((MainApplication)diy).O.O(161065), null, Edit_Click);
            ToolStripMenu.Image = OZ.Edit_16x16;
            dje.Items.Add(ToolStripMenu);
            Text = ((MainApplication)diy).O.O(81607);
        }
        private void LoadMaterials()
        {
            // With no context the lookups keep whatever lists they held before.
            if (diy.Project.ctx == null) return;
            // Conductor lookups list materials of type "Fil", and insulation lookups (the covering's
            // among them) list AIR, XLPE, EPR and PVC. Both lists are copied once, so they are
            // reloaded on Enter to pick up material changes.
            conductorMaterialsSource.DataSource = diy.Project.ctx.LibMaterials.Where(m => m.Type == "Fil").ToList();
            insulationMaterialsSource.DataSource = diy.Project.ctx.LibMaterials.Where(m => m.Description == "AIR" || m.Type == "XLPE" || m.Type == "EPR" || m.Type == "PVC").ToList();
        }
        private void SetFromLibrary_Click(object sender, EventArgs e)
        {
            var gridView = conductorsView;
            var selectedRows = gridView.GetSelectedRows();
            // This acts only when exactly one row is selected. It does nothing for zero rows or
            // for several.
            if (selectedRows.Length == 0) return;
            if (selectedRows.Length > 1) return;
            // The as-cast gives null for a row that is not a library entry, and the method then
            // does nothing.
            var libConductors = gridView.GetRow(selectedRows[0]) as LibConductors;
            if (libConductors == null) return;
            // The detail panel receives the translated conductor caption and the selected entry's
            // ID.
            MainWindow.DetailPanel.SetConductorFromLib(((MainApplication)diy).O.O(81607), libConductors.ID);
        }
        private void Calculate_Click(object sender, EventArgs e)
        {
            KK dialog;
            var gridView = conductorsView;
            var selectedRows = gridView.GetSelectedRows();
            // With several rows selected it does nothing. With none it opens the dialog for a new
            // entry, and with one it opens the dialog on that entry.
            if (selectedRows.Length > 1) return;
            if (selectedRows.Length == 0)
            {
                // A null entity tells KK to work on a new entry.
                dialog = new KK(diy, null);
            }
            else
            {
                // If the row is not a LibConductors, null is passed and KK gets the same argument
                // as in the no-selection case.
                var libConductors = gridView.GetRow(selectedRows[0]) as LibConductors;
                dialog = new KK(diy, libConductors);
            }
            dialog.ShowDialog();
            // The grid is refreshed after the dialog closes because the dialog may have changed
            // the entity in place.
            djj.RefreshData();
        }
        /// <summary>
        /// This reloads the same two lookup lists as LoadMaterials but without its context check,
        /// so diy.Project.ctx must be set before it is called.
        /// </summary>
        public void VN()
        {
            conductorMaterialsSource.DataSource = diy.Project.ctx.LibMaterials.Where(m => m.Type == "Fil").ToList();
            insulationMaterialsSource.DataSource = diy.Project.ctx.LibMaterials.Where(m => m.Description == "AIR" || m.Type == "XLPE" || m.Type == "EPR" || m.Type == "PVC").ToList();
        }
        /// <summary>
        /// The navigator event arguments are ignored. Every call in this class passes null.
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e) => IN();
        public void IN()
        {
            try
            {
                // With no project or context, the grid keeps its current binding.
                if (diy.Project == null) return;
                if (diy.Project.ctx == null) return;
                // Loading fills Local from the database. Without this, the binding list would only
                // hold entities that are already tracked.
                diy.Project.ctx.LibConductors.Load();
                UFX.XN(diy.Project.ctx, true);
                // The data source is cleared before rebinding so the grid drops its old list.
                // Local.ToBindingList then keeps the grid in step with entities added to or
                // removed from the context.
                djd.DataSource = null;
                djd.DataSource = diy.Project.ctx.LibConductors.Local.ToBindingList();
                djj.RefreshData();
            }
            catch (Exception ex)
            {
                // Any failure while loading or binding is passed to RN(ex) rather than thrown.
                RN(ex);
            }
        }
        private void AddNavigatorButtons()
        {
            // Each custom button is told apart only by its Tag string, which CustomAction
            // compares.
            var customButton = djp.Buttons.CustomButtons.Add();
            // Image indexes refer to djn: 13 is a copy icon, and 20 and 21 are the remaining set
            // icons.
            customButton.ImageIndex = 13;
            customButton.Hint = ((MainApplication)diy).O.O(149177);
            customButton.Tag = "Copy";
            var newButton = djp.Buttons.CustomButtons.Add();
            newButton.Tag = "New";
            newButton.Hint = ((MainApplication)diy).O.O(125496);
            newButton.ImageIndex = 20;
            var sortButton = djp.Buttons.CustomButtons.Add();
            sortButton.Tag = "btnsort";
            // The hint is the translated text, then a tab, then the shortcut text, so the shortcut
            // shows apart from the description.
            sortButton.Hint = ((MainApplication)diy).O.O(126874) + "	Alt+O";
            sortButton.ImageIndex = 21;
        }
        private void ShowSortInfo()
        {
            // The CM control is built with the cables image and the same tab-separated shortcut
            // text as the sort hint, and it is brought in front of the form.
            var control = new CM(XGSLabGlobals.Enums.ImageType.CablesData_64x64, ((MainApplication)diy).O.O(126873) + "	Alt+O");
            control.Show();
            control.BringToFront();
        }
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // The base handling runs first for every button, including the standard ones.
            base.CustomAction(e);
            // Button tags are compared as strings, so they must match the tags set in
            // AddNavigatorButtons exactly.
            if (e.Button.Tag.ToString() == "Copy")
            {
                // If no record is current, Copy does nothing.
                if (djd.Current != null)
                {
                    var libConductors = djd.Current as LibConductors;
                    // The clone's description gets a suffix so that it does not fail the
                    // uniqueness check in RN against its source.
                    var libConductors2 = EntityHelper.Clone(libConductors);
                    // The suffix comes from translated text 119878 and is appended to the copied
                    // description.
                    libConductors2.Description += ((MainApplication)diy).O.O(119878);
                    diy.Project.ctx.LibConductors.Add(libConductors2);
                    YB.O(diy, false);
                    // The copy is added last, so moving to the last record focuses it.
                    djd.MoveLast();
                    return;
                }
            }
            else
            {
                if (e.Button.Tag.ToString() == "New")
                {
                    // The New button opens KK on a new entry. FN, by contrast, opens EK.
                    var dialog = new KK(diy, null);
                    dialog.ShowDialog();
                    return;
                }
                if (e.Button.Tag.ToString() == "btnsort")
                {
                    ShowSortInfo();
                }
            }
        }
        /// <summary>
        /// ColumnByFieldName gives null for a field with no column, so every field named here needs
        /// a column in the view. cndr_d, cndr_s, cndr_ci and cndr_R come from the columns added
        /// near the end of InitializeComponent.
        /// </summary>
        private void TranslateGrid()
        {
            BandedGridView bandedGridView = conductorsView;
            // The band names must match the designer names. If a band is renamed, SingleOrDefault
            // returns null and setting Caption throws.
            bandedGridView.Bands.SingleOrDefault(b => b.Name == "bdgCondData").Caption = ((MainApplication)diy).O.O(84138);
            conductorsView.Bands.SingleOrDefault(b => b.Name == "bdgMatData").Caption = ((MainApplication)diy).O.O(126896);
            conductorsView.Bands.SingleOrDefault(b => b.Name == "bdgElecCharData").Caption = ((MainApplication)diy).O.O(127945);
            // An asterisk is appended to the captions of the Description, cndr_ac and cndr_d
            // columns.
            bandedGridView.Columns.ColumnByFieldName("Description").Caption = ((MainApplication)diy).O.O(89964) + " *";
            bandedGridView.Columns.ColumnByFieldName("cndr_material").Caption = ((MainApplication)diy).O.O(148227);
            bandedGridView.Columns.ColumnByFieldName("cndr_ac").Caption = ((MainApplication)diy).O.O(88837) + " *";
            bandedGridView.Columns.ColumnByFieldName("cndr_ss").Caption = ((MainApplication)diy).O.O(148249);
            GridColumn gridColumn = bandedGridView.Columns.ColumnByFieldName("cndr_d");
            gridColumn.Caption = ((MainApplication)diy).O.O(148279) + " *";
            gridColumn.ToolTip = ((MainApplication)diy).O.O(148305);
            // The number of decimal places depends on the unit system. English units show fewer
            // decimals.
            VR.O(gridColumn, eoh == ProjectUnits.English ? XGSLabGlobals.Enums.DecimalPlaces.TwoDecimals : XGSLabGlobals.Enums.DecimalPlaces.FourDecimals, 0.0, 1.0);
            GridColumn gridColumn2 = bandedGridView.Columns.ColumnByFieldName("cndr_s");
            gridColumn2.ToolTip = ((MainApplication)diy).O.O(148332);
            // All columns formatted after cndr_d use Integral for English units and ZeroDecimals
            // otherwise, instead of cndr_d's two or four decimals.
            VR.O(gridColumn2, (eoh == ProjectUnits.English) ? XGSLabGlobals.Enums.DecimalPlaces.Integral : XGSLabGlobals.Enums.DecimalPlaces.ZeroDecimals, 0.0, 1.0);
            GridColumn gridColumn3 = bandedGridView.Columns.ColumnByFieldName("cndr_cscnsd");
            gridColumn3.Caption = ((MainApplication)diy).O.O(148368);
            gridColumn3.ToolTip = ((MainApplication)diy).O.O(126804);
            GridColumn gridColumn4 = bandedGridView.Columns.ColumnByFieldName("cndr_inv");
            gridColumn4.ToolTip = ((MainApplication)diy).O.O(148432);
            VR.O(gridColumn4, (eoh == ProjectUnits.English) ? XGSLabGlobals.Enums.DecimalPlaces.Integral : XGSLabGlobals.Enums.DecimalPlaces.ZeroDecimals, 0.0, 1.0);
            GridColumn gridColumn5 = bandedGridView.Columns.ColumnByFieldName("cndr_di");
            gridColumn5.ToolTip = ((MainApplication)diy).O.O(148456);
            VR.O(gridColumn5, (eoh == ProjectUnits.English) ? XGSLabGlobals.Enums.DecimalPlaces.Integral : XGSLabGlobals.Enums.DecimalPlaces.ZeroDecimals, 0.0, 1.0);
            GridColumn gridColumn6 = bandedGridView.Columns.ColumnByFieldName("cndr_ci");
            gridColumn6.ToolTip = ((MainApplication)diy).O.O(148480);
            VR.O(gridColumn6, (eoh == ProjectUnits.English) ? XGSLabGlobals.Enums.DecimalPlaces.Integral : XGSLabGlobals.Enums.DecimalPlaces.ZeroDecimals, 0.0, 1.0);
            GridColumn gridColumn7 = bandedGridView.Columns.ColumnByFieldName("cndr_R");
            // The tooltip gives resistance per 1000 ft or per 1000 m, according to the project
            // units.
            gridColumn7.ToolTip = ((MainApplication)diy).O.O(126827) + ((eoh == ProjectUnits.English) ? "]/1000 [ft]" : "]/1000 [m]");
            VR.O(gridColumn7, (eoh == ProjectUnits.English) ? XGSLabGlobals.Enums.DecimalPlaces.Integral : XGSLabGlobals.Enums.DecimalPlaces.ZeroDecimals, 0.0, 1.0);
            bandedGridView.Columns.ColumnByFieldName("cndr_t").Caption = ((MainApplication)diy).O.O(149308);
            bandedGridView.Columns.ColumnByFieldName("cndr_r").Caption = ((MainApplication)diy).O.O(149345);
            // The view is repainted so the new captions and tooltips show at once.
            bandedGridView.Invalidate();
        }
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // Checksums are filled in before saving, so new or copied entries never reach the
            // database without a CrcCode.
            var conductors = diy.Project.ctx.LibConductors.Local.ToList();
            foreach (var libCo in conductors)
            {
                // Both null and empty count as having no checksum.
                if (libCo.CrcCode == "" || libCo.CrcCode == null)
                {
                    // The checksum is computed from the entry together with the materials the
                    // context tracks.
                    libCo.CrcCode = UFX.O(libCo, diy.Project.ctx.LibMaterials.Local.ToList());
                }
            }
            // In PrjObjBr status, BVN.kwu must approve, or the save is abandoned before anything
            // is written.
            if (diy.Status.Value == XGSLabGlobals.Enums.XGSLabStatusEnum.PrjObjBr)
            {
                // If BVN.kwu refuses, the method returns. The checksums already filled in stay on
                // the entities, but nothing is saved and the grid is not refreshed.
                var approved = BVN.kwu(diy);
                if (!approved) return;
            }
            else
            {
                // Outside PrjObjBr, the status is moved to LibModalDialog before saving.
                diy.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.LibModalDialog;
            }
            // The library is marked as saved before base.SaveRecord runs, so the Leave prompt is
            // suppressed afterwards.
            eoi = true;
            base.SaveRecord(e);
            // The grid is rebound after the save so it shows the stored state.
            RefreshData(null);
            MainWindow.Messages.O(MessageKind.SuccesfulSave, HFX.CF, ((MainApplication)diy).O.O(67073), true);
            // The detail panel is told to refresh its type and description combos after the save.
            MainWindow.DetailPanel.UpdateComboTypeAndDescription();
        }
        /// <summary>
        /// If diy, its project or the context is null, nothing is saved and eoi and eoj keep their
        /// values.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                if (diy != null)
                {
                    if (diy.Project != null)
                    {
                        if (diy.Project.ctx != null)
                        {
                            // Changes that affect conductors in use need a second confirmation.
                            // Accepting saves them and moves the status to PrjObjBr. It also
                            // clears CalcSaved, so existing results count as out of date.
                            if (diy.Storage.XN() && eoj)
                            {
                                // The prompt joins two translated texts with a tab. A true result
                                // means the user accepted.
                                if (VL.O(((MainApplication)diy).O.O(126805) + "	" + ((MainApplication)diy).O.O(126828)))
                                {
                                    // CN commits the changes, and then the status, storage flag,
                                    // message and calculation flag are updated in that order.
                                    CN();
                                    diy.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.PrjObjBr;
                                    diy.Storage.FN(false);
                                    MainWindow.Messages.O(MessageKind.SuccesfulSave, HFX.CF, ((MainApplication)diy).O.O(67073), false);
                                    diy.Calc.CalcSaved = false;
                                }
                                else
                                {
                                    // Refusing the second confirmation reverts the whole library,
                                    // not just the fields that were in use.
                                    RestoreConductors();
                                }
                            }
                            else
                            {
                                // When no field in use was edited, or diy.Storage.XN() is false,
                                // the changes are committed without the second confirmation.
                                CN();
                                MainWindow.Messages.O(MessageKind.SuccesfulSave, HFX.CF, ((MainApplication)diy).O.O(67073), false);
                            }
                            // eoi is set on every path through here, including the revert, so
                            // leaving again does not prompt.
                            djd.EndEdit();
                            eoi = true;
                            eoj = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, so ON, the usual caller, logs it again and
                // rethrows too.
                VL.NN("LXN_GN_Btn_Save_Custom_Click failed. Error: " + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Runs ON whenever focus leaves the form, so leaving is where unsaved library edits get
        /// resolved.
        /// </summary>
        private void LXN_Leave(object sender, EventArgs e)
        {
            if (diy == null) return;
            ON();
        }
        public void ON()
        {
            try
            {
                // The question text is fetched before the check and is used both for the message
                // line and for the prompt.
                var question = ((MainApplication)diy).O.O(127053);
                // The prompt appears only for unsaved edits, and only while diy.ZN is false.
                if (!eoi && !diy.ZN)
                {
                    MainWindow.Messages.O(MessageKind.LibConductorsChangedQuestion, HFX.TF, question, false);
                    // VL.O returning false means the user declined to keep the edits.
                    if (!VL.O(question, ""))
                    {
                        // eoi is set before reloading so that a second Leave during the reload
                        // does not ask again.
                        eoi = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Declining reverts each library entry through UFX.O and then rebinds the
                        // grid. Unsaved edits are discarded rather than kept.
                        foreach (var libCo in diy.Project.ctx.LibConductors.ToList())
                        {
                            // These steps match RestoreConductors. Every entry enumerated from the
                            // set is handed to UFX.O with the context.
                            UFX.O(diy.Project.ctx, libCo);
                        }
                        IN();
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    // Accepting leads into SaveChanges, which may ask a second question when
                    // conductors in use were edited.
                    SaveChanges();
                }
            }
            catch (Exception ex)
            {
                VL.NN("LXN_LXN_Leave failed. Error: " + ex.Message);
                throw;
            }
        }
        private void Delete_Click(object sender, EventArgs e)
        {
            // The delete menu item takes the same path as the navigator's remove override.
            AN();
        }
        public override void AN()
        {
            var gridView = conductorsView;
            var selectedRows = gridView.GetSelectedRows();
            // With nothing selected, the method returns before asking, so no confirmation is
            // shown.
            if (selectedRows.Length == 0) return;

            var question = ((MainApplication)diy).O.O(126849);
            // Declining the confirmation returns before any entity is touched.
            if (!VL.O(question, "")) return;
            // YB.krv runs before anything is removed, and diy.MainWindow.JJ and LJ are called
            // around the removal.
            YB.krv(diy);
            diy.MainWindow.JJ();
            var conductorsToRemove = new List<LibConductors>();
            // The entities are collected first because removing them from Local changes the grid's
            // row handles. Removing while iterating the handles would skip rows or hit the wrong
            // ones.
            foreach (var rowHandle in selectedRows)
            {
                var item = (LibConductors)gridView.GetRow(rowHandle);
                conductorsToRemove.Add(item);
            }
            // Change detection is paused only while removing in bulk, and it is turned back on
            // before CN runs.
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
            foreach (var libConductor in conductorsToRemove)
            {
                // Removing an entity from a DbSet's Local collection marks it Deleted in the
                // context, so CN can then write the deletions.
                diy.Project.ctx.LibConductors.Local.Remove(libConductor);
            }
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
            CN();
            // Only the view is refreshed here, not rebound, because Local's binding list has
            // already dropped the removed rows.
            gridView.RefreshData();
            diy.MainWindow.LJ();
        }
        /// <summary>
        /// The navigator's append action builds a new entry and edits it in EK, and it does not use
        /// the grid's new-item row.
        /// </summary>
        public override void FN(NavigatorButtonClickEventArgs e)
        {
            var newId = 0;
            // The default name for a new entry is chosen from the existing descriptions.
            var descriptions = diy.Project.ctx.LibConductors.Local.Select(c => c.Description).Distinct().ToList();
            // dji.MainView is conductorsView, a BandedGridView, so the cast to GridView always
            // holds.
            var gridView = (GridView)dji.MainView;
            var lineCode = new LibConductors();
            var gridView2 = gridView;
            // The Description column is focused and the editor is opened on the main view before
            // the dialog is shown.
            gridView2.FocusedColumn = VR.O(gridView2, "Description");
            gridView.ShowEditForm();
            gridView.ShowEditor();
            var descriptionIndex = 0;
            // newId ends up equal to the number of distinct descriptions when none of them is
            // exactly HFX.KJ, and 0 otherwise.
            while (descriptionIndex < descriptions.Count())
            {
                if (!descriptions.Contains(HFX.KJ)) newId++;
                descriptionIndex++;
            }
            // For example, 4 distinct descriptions give HFX.KJ + " ID: 4)". If that name is
            // already taken, the suffix becomes 40.
            if (!descriptions.Contains(HFX.KJ + " ID: " + newId + ")")) lineCode = CreateConductor(newId);
            else
            lineCode = CreateConductor(newId * 10);
            // The entry is added to the context only when the dialog returns OK. Cancelling leaves
            // the library unchanged.
            var app = new EK(diy, lineCode, true);
            // EK is given true for a new entry. Edit_Click passes false for an existing one.
            if (app.ShowDialog() == DialogResult.OK)
            {
                diy.Project.ctx.LibConductors.Add(lineCode);
                CN();
                RefreshData(null);
            }
            // Marking the event handled keeps the navigator from also running its default append.
            e.Handled = true;
        }
        private void ConductorsView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // This validation runs on every row commit. A false result keeps the row in edit mode
            // until the errors shown are fixed.
            var rowHandle = Convert.ToInt32(e.RowHandle);
            var gridView = sender as GridView;
            var row = gridView.GetRow(rowHandle);
            // The hard cast throws for a row that is not a LibConductors, so only data rows may
            // reach here.
            var libConductors = (LibConductors)row;
            e.Valid = RN(diy, gridView, libConductors);
        }
        public bool RN(IApplication project, object view, LibConductors conductor)
        {
            // Without a context there is nothing to compare against, so the row is accepted.
            if (diy?.Project?.ctx == null)
                return true;
            // Enumerating the DbSet queries the database, so entries that are added but not yet
            // saved are not among the conductors compared below.
            var storedConductors = diy.Project.ctx.LibConductors.ToList();
            var gridView = view as GridView;
            var valid = true;
            var minSection = 0.0;
            // English units label the diameter in AWG and the section in MCM. Otherwise both use
            // mm².
            var diameterUnit = eoh == ProjectUnits.English ? "[AWG]" : "[mm²]";
            var sectionUnit = eoh == ProjectUnits.English ? "[MCM]" : "[mm²]";
            if (conductor == null) return true;
            // Earlier errors are cleared first, so only the problems in the current check stay
            // marked.
            gridView.ClearColumnErrors();
            var gridColumn = VR.O(gridView, "Description");
            var gridColumn2 = VR.O(gridView, "cndr_material");
            var gridColumn3 = VR.O(gridView, "cndr_ac");
            var gridColumn4 = VR.O(gridView, "cndr_r");
            var gridColumn5 = VR.O(gridView, "cndr_l");
            var gridColumn6 = VR.O(gridView, "cndr_ss");
            var gridColumn7 = VR.O(gridView, "cndr_covering");
            BVN.O(ref valid, diy, gridView, gridColumn3, conductor.cndr_d, XGSLabGlobals.Enums.Comparisons.EqualTo, 0.0, 0.0, "CantBeEmpty", new object[]
            {
                "DiameterLabel",
                "[",
                diameterUnit,
                "]"
            });
            // Cross-section check. The bound is the full circle area for diameter cndr_d,
            // scaled by (1 + HFX.NX). For example, d = 10 gives π·100/4 = 78.540 before that
            // factor. cndr_s must lie between 0 and this value (GreaterThanEqualTo is the range
            // with ends), and the message shows it to three decimals.
            minSection = 3.1415926535897931 * Math.Pow(conductor.cndr_d, 2.0) * 0.25 * (1.0 + HFX.NX);
            BVN.O(ref valid, diy, gridView, gridColumn6, conductor.cndr_s, XGSLabGlobals.Enums.Comparisons.GreaterThanEqualTo, 0.0, minSection, "CantBeLessThan", new object[]
            {
                "DiameterLabel",
                "[",
                sectionUnit,
                "]",
                ". ",
                "cndr_ss",
                "=",
                minSection.ToString("N3") + " [" + sectionUnit + "]"
            });
            // The material check runs only when VR.O returned a column for cndr_material.
            if (gridColumn2 != null)
            {
                // cndr_material is nullable, and a missing value marks the column with translated
                // message 86871.
                if (!conductor.cndr_material.HasValue)
                {
                    gridView.SetColumnError(gridColumn2, ((MainApplication)diy).O.O(86871));
                    valid = false;
                }
            }
            if (gridColumn7 != null)
            {
                var idLibMat = conductor.cndr_covering;
                // This requires exactly one material described "AIR". SingleOrDefault throws when
                // there are several, and reading .ID throws when there are none.
                var airId = diy.Project.ctx.LibMaterials.SingleOrDefault(m => m.Description == "AIR").ID;
                // A non-AIR covering needs a non-zero cndr_t. An AIR covering needs cndr_t left
                // empty, so the two branches apply opposite rules to the same column.
                if (idLibMat != airId)
                {
                    BVN.O(ref valid, diy, gridView, gridColumn7, conductor.cndr_t, XGSLabGlobals.Enums.Comparisons.EqualTo, 0.0, 0.0, "CantBeEmpty", new object[]
                    {
                        "[mm²]"
                    });
                }
                else
                {
                    BVN.O(ref valid, diy, gridView, gridColumn7, conductor.cndr_t, XGSLabGlobals.Enums.Comparisons.IsEmpty, 0.0, 0.0, "ValueMustBeZeroSinceMatIsAir", new object[]
                    {
                        "[mm²]"
                    });
                }
            }
            // cndr_r and cndr_l must both be strictly greater than zero, so 0 fails the same way a
            // negative value does.
            BVN.O(ref valid, diy, gridView, gridColumn4, conductor.cndr_r, XGSLabGlobals.Enums.Comparisons.GreaterThan, 0.0, 0.0, "CantBeEmpty", new object[]
            {
                "cndr_r",
                "GreatherThan"
            });
            BVN.O(ref valid, diy, gridView, gridColumn5, conductor.cndr_l, XGSLabGlobals.Enums.Comparisons.GreaterThan, 0.0, 0.0, "CantBeEmpty", new object[]
            {
                "cndr_l",
                "GreatherThan"
            });
            // This checks description uniqueness against every stored conductor except the one
            // being validated, which is matched by ID. It stops at the first clash because one
            // error on the column is enough.
            using (var enumerator = storedConductors.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var libConductors = enumerator.Current;
                    if (conductor.ID != libConductors.ID)
                    {
                        if (conductor.Description == libConductors.Description)
                        {
                            gridView.SetColumnError(gridColumn, ((MainApplication)diy).O.O(71407));
                            valid = false;
                            break;
                        }
                    }
                }
            }
            // This runs after the uniqueness check, so an empty description reports this message
            // instead of the duplicate one.
            if (conductor.Description == "" || conductor.Description == null)
            {
                gridView.SetColumnError(gridColumn, ((MainApplication)diy).O.O(68111));
                valid = false;
            }
            // Every check is made even after one fails, so all failing columns are marked together
            // and the row stays invalid if any failed.
            return valid;
        }
        private void ConductorsView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Without a context there are no materials for the checksum, so the edit is left as it
            // is.
            if (diy?.Project?.ctx == null) return;
            try
            {
                var gridView = sender as GridView;
                // A row that is not a library entry gives null here.
                var libConductors = gridView.GetRow(e.RowHandle) as LibConductors;
                if (e.Column.FieldName == "cndr_d")
                {
                    if (libConductors.IdCondType == 0)
                    {
                        if (libConductors.cndr_d.ToString() != ""
                            || float.TryParse(libConductors.cndr_d.ToString(), out var vl))
                        {
                            // For IdCondType 0 the section is derived from the diameter as π·d²/4.
                            // For example, d = 10 gives s ≈ 78.54. Other types keep whatever
                            // section was entered.
                            libConductors.cndr_s = (Math.PI * Math.Pow(libConductors.cndr_d, 2.0)) / 4.0;
                        }
                    }
                }
                // Rows with ID 0 are not stored yet, so they skip the checksum here. SaveRecord
                // fills any empty CrcCode before saving.
                if (libConductors.ID == 0) return;
                var fieldName = e.Column.FieldName;
                // Only edits to these fields change the stored checksum. Other columns can change
                // without touching CrcCode.
                var affectsChecksum =
                    fieldName == "Description" || fieldName == "cndr_d" || fieldName == "cndr_material" || fieldName == "cndr_r" || fieldName == "cndr_covering" || fieldName == "cndr_t" || fieldName == "cndr_cscnsd" || fieldName == "cndr_inv" || fieldName == "cndr_di" || fieldName == "cndr_ci";
                // Edits to cndr_s, cndr_l, cndr_ac, cndr_ss and the type leave CrcCode as it was.
                if (!affectsChecksum) return;
                var materials = diy.Project.ctx.LibMaterials.Local.ToList();
                // The checksum is recomputed in place from the entry and the tracked materials,
                // the same call SaveRecord uses for empty codes.
                libConductors.CrcCode = UFX.O(libConductors, materials);
            }
            catch (Exception ex)
            {
                // The failure is logged with its context text and then rethrown to the grid.
                VL.O("LXN_LXN_grv_0_CellValueChanged failed. Error: ", ex);
                throw;
            }
        }
        /// <summary>
        /// Each time the form gets focus the lookups are reloaded, so materials edited elsewhere
        /// appear.
        /// </summary>
        private void LXN_Enter(object sender, EventArgs e)
        {
            LoadMaterials();
        }
        private void Edit_Click(object sender, EventArgs e)
        {
            var selectedRows = conductorsView.GetSelectedRows();
            // Editing accepts only one row. Selecting several shows a message instead.
            if (selectedRows.Length > 1)
            {
                // The message uses the two-argument overload of O.O, with 1 as the extra argument.
                VL.NN(((MainApplication)diy).O.O(88968, 1));
                this.Cursor = Cursors.Default;
                return;
            }
            // With no selection, nothing is opened.
            if (selectedRows.Length == 0) return;
            var libConductors = conductorsView.GetRow(selectedRows[0]) as LibConductors;
            var ek = new EK(diy, libConductors, false);
            var dialogResult = ek.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // The grid is rebound only when EK returns OK. Cancelling leaves the rows as
                // displayed.
                RefreshData(null);
            }
        }
        private LibConductors CreateConductor(int id)
        {
            var libConductors = new LibConductors();
            // New entries are type 1, so the section is not derived from the diameter. The
            // defaults d = 10 and s = 60 are stored as given.
            libConductors.IdCondType = 1;
            // The description follows the same pattern FN checks for, HFX.KJ + " ID: " + id + ")",
            // so the two must stay in step.
            libConductors.Description = HFX.KJ + " ID: " + id + ")";
            libConductors.cndr_d = 10.0;
            libConductors.cndr_s = 60.0;
            // cndr_t starts at 0, which is what RN needs when the covering is AIR.
            libConductors.cndr_t = 0.0;
            return libConductors;
        }
        /// <summary>
        /// This runs before the new value is committed. It only sets flags and never changes the
        /// entry.
        /// </summary>
        private void ConductorsView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (diy?.Project?.ctx == null) return;
            // Any edit marks the library as unsaved. ON checks this flag when the screen is left.
            eoi = false;
            try
            {
                var libConductors = (LibConductors)((GridView)sender).GetRow(e.RowHandle);
                // YB.ksq gives the project's conductors, which are then matched to this library
                // entry by IdCond.
                var projectConductors = YB.ksq(diy);
                // Only project conductors of types 0–2 are considered, which matches the types
                // offered in the type lookup. The rest of the method runs only if the edited
                // library entry is actually used in the project.
                projectConductors = projectConductors.Where(c => c.IdCondType == 0 || c.IdCondType == 1 || c.IdCondType == 2).ToList();
                if (projectConductors.Any())
                    projectConductors = projectConductors.Where(c => c.IdCond == libConductors.ID).ToList();
                if (!projectConductors.Any()) return;
                var fieldName = e.Column.FieldName;
                // eoj records whether a field edited since the last save matters to conductors
                // already in use. SaveChanges uses it to ask for the extra confirmation.
                eoj = eoj || fieldName == "Description" || fieldName == "cndr_g" || fieldName == "cndr_d" || fieldName == "cndr_material" || fieldName == "cndr_ac" || fieldName == "cndr_R" || fieldName == "cndr_GMR" || fieldName == "cndr_r" || fieldName == "cndr_t" || fieldName == "cndr_cscnsd" || fieldName == "cndr_inv" || fieldName == "cndr_ci" || fieldName == "cndr_di" || fieldName == "cndr_ss";
            }
            catch (Exception ex)
            {
                VL.O("LXN_LXN_gridView1_CellValueChanging failed. Error: ", ex);
                throw;
            }
        }
        /// <summary>
        /// Row indicator drawing is delegated entirely to BVN.O.
        /// </summary>
        private void ConductorsView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            BVN.O(sender, e);
        }
        /// <summary>
        /// Called when the second confirmation in SaveChanges is refused. It reverts every entry
        /// and rebinds the grid.
        /// </summary>
        private void RestoreConductors()
        {
            // eoi is set first, so a Leave raised while reloading does not prompt again.
            eoi = true;
            Cursor.Current = Cursors.WaitCursor;
            foreach (var libConductors in diy.Project.ctx.LibConductors.ToList())
            {
                UFX.O(diy.Project.ctx, libConductors);
            }
            IN();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridLevelNode gridLevelNode = new GridLevelNode();
            RepositoryItemButtonEdit repositoryItemButtonEdit = new RepositoryItemButtonEdit();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConductorsLibraryForm));
            conductorsView = new BandedGridView();
            bandConductor = new GridBand();
            colType = new BandedGridColumn();
            typeLookUpEdit = new RepositoryItemLookUpEdit();
            conductorTypesSource = new BindingSource(components);
            colCode = new BandedGridColumn();
            colC = new BandedGridColumn();
            colG = new BandedGridColumn();
            bandMaterials = new GridBand();
            colCovering = new BandedGridColumn();
            coveringLookUpEdit = new RepositoryItemLookUpEdit();
            conductorMaterialsSource = new BindingSource(components);
            colMaterial = new BandedGridColumn();
            colAc = new BandedGridColumn();
            colSteelCore = new BandedGridColumn();
            steelLookUpEdit = new RepositoryItemLookUpEdit();
            insulationMaterialsSource = new BindingSource(components);
            colSteel = new BandedGridColumn();
            bandMechanical = new GridBand();
            colTotal = new BandedGridColumn();
            colR = new BandedGridColumn();
            colL = new BandedGridColumn();
            bandElectrical = new GridBand();
            colCscnsd = new BandedGridColumn();
            colInv = new BandedGridColumn();
            colDi = new BandedGridColumn();
            colId = new BandedGridColumn();
            colMaterials = new BandedGridColumn();
            colCrcCode = new BandedGridColumn();
            usagesLookUpEdit = new RepositoryItemLookUpEdit();
            libMaterialsLookUpEdit = new RepositoryItemLookUpEdit();
            elecConnLookUpEdit = new RepositoryItemLookUpEdit();
            materialsSource = new BindingSource(components);
            ((ISupportInitialize)djd).BeginInit();
            ((ISupportInitialize)dji).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit).BeginInit();
            ((ISupportInitialize)djj).BeginInit();
            ((ISupportInitialize)djk).BeginInit();
            djk.SuspendLayout();
            ((ISupportInitialize)djn).BeginInit();
            ((ISupportInitialize)conductorsView).BeginInit();
            ((ISupportInitialize)typeLookUpEdit).BeginInit();
            ((ISupportInitialize)conductorTypesSource).BeginInit();
            ((ISupportInitialize)coveringLookUpEdit).BeginInit();
            ((ISupportInitialize)conductorMaterialsSource).BeginInit();
            ((ISupportInitialize)steelLookUpEdit).BeginInit();
            ((ISupportInitialize)insulationMaterialsSource).BeginInit();
            ((ISupportInitialize)usagesLookUpEdit).BeginInit();
            ((ISupportInitialize)libMaterialsLookUpEdit).BeginInit();
            ((ISupportInitialize)elecConnLookUpEdit).BeginInit();
            ((ISupportInitialize)materialsSource).BeginInit();
            SuspendLayout();
            // 
            // djd
            // 
            djd.DataSource = typeof(LibMechanicalData);
            // 
            // dji
            // 
            dji.EmbeddedNavigator.Buttons.Append.Visible = false;
            dji.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            dji.EmbeddedNavigator.Buttons.Edit.Visible = false;
            dji.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            dji.EmbeddedNavigator.Buttons.First.Visible = false;
            dji.EmbeddedNavigator.Buttons.Last.Visible = false;
            dji.EmbeddedNavigator.Buttons.Next.Visible = false;
            dji.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            dji.EmbeddedNavigator.Buttons.Prev.Visible = false;
            dji.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            dji.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode.RelationName = "LibConductorMechanicalProperty";
            dji.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode });
            dji.MainView = conductorsView;
            // 
            // repositoryItemButtonEdit
            // 
            repositoryItemButtonEdit.AutoHeight = false;
            repositoryItemButtonEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            dji.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit, libMaterialsLookUpEdit, elecConnLookUpEdit, usagesLookUpEdit, coveringLookUpEdit, steelLookUpEdit, typeLookUpEdit });
            dji.Size = new Size(1228, 484);
            dji.ViewCollection.AddRange(new BaseView[] { conductorsView });
            // 
            // djj
            // 
            djj.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
            djj.Appearance.EvenRow.Options.UseBackColor = true;
            djj.Appearance.OddRow.BackColor = Color.LemonChiffon;
            djj.Appearance.OddRow.Options.UseBackColor = true;
            djj.Appearance.Row.ForeColor = SystemColors.ControlText;
            djj.Appearance.Row.Options.UseForeColor = true;
            djj.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            djj.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            djj.OptionsNavigation.AutoFocusNewRow = true;
            djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            djj.OptionsSelection.MultiSelect = true;
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            djj.OptionsView.ShowGroupPanel = false;
            // 
            // djk
            // 
            djk.Size = new Size(1228, 28);
            // 
            // djn
            // 
            djn.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("djn.ImageStream");
            djn.Images.SetKeyName(0, "Gtk-goto-last-image.png");
            djn.Images.SetKeyName(1, "go-next_16x166.png");
            djn.Images.SetKeyName(2, "Gtk-goto-top-image.png");
            djn.Images.SetKeyName(3, "Gtk-goto-bottom-image.png");
            djn.Images.SetKeyName(4, "Gtk-add_16x16.png");
            djn.Images.SetKeyName(5, "Remove_16x16.png");
            djn.Images.SetKeyName(6, "save_16x161.png");
            djn.Images.SetKeyName(7, "Gtk-cancel_162.png");
            djn.Images.SetKeyName(8, "Gtk-undo-16x16.png");
            djn.Images.SetKeyName(9, "Gtk-save_16x16.png");
            djn.Images.SetKeyName(10, "Copy_16x16.png");
            djn.Images.SetKeyName(11, "FileChanged.ico");
            djn.Images.SetKeyName(12, "Delete_16x161.png");
            djn.Images.SetKeyName(13, "Copy_16x161.png");
            djn.Images.SetKeyName(14, "trash.png");
            djn.Images.SetKeyName(15, "BackAssistant_16x16.png");
            djn.Images.SetKeyName(16, "NextAssistant_16x16.png");
            djn.Images.SetKeyName(17, "exportToExcel.gif");
            djn.Images.SetKeyName(18, "importFile.gif");
            djn.Images.SetKeyName(19, "Gtk-clear-16x16.png");
            djn.Images.SetKeyName(20, "Gtk-sort-descending_162.png");
            djn.Images.SetKeyName(21, "FileAltCompress_16x16.png");
            // 
            // djp
            // 
            djp.Buttons.Append.ImageIndex = 4;
            djp.Buttons.CancelEdit.ImageIndex = 8;
            djp.Buttons.CancelEdit.Visible = false;
            djp.Buttons.EndEdit.ImageIndex = 11;
            djp.Buttons.First.ImageIndex = 0;
            djp.Buttons.ImageList = djn;
            djp.Buttons.Last.ImageIndex = 3;
            djp.Buttons.Next.ImageIndex = 1;
            djp.Buttons.NextPage.Visible = false;
            djp.Buttons.Prev.ImageIndex = 2;
            djp.Buttons.PrevPage.Visible = false;
            djp.Buttons.Remove.ImageIndex = 5;
            // 
            // conductorsView
            // 
            conductorsView.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
            conductorsView.Appearance.EvenRow.ForeColor = SystemColors.ControlText;
            conductorsView.Appearance.EvenRow.Options.UseBackColor = true;
            conductorsView.Appearance.EvenRow.Options.UseForeColor = true;
            conductorsView.Appearance.FocusedRow.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            conductorsView.Appearance.FocusedRow.Options.UseFont = true;
            conductorsView.Appearance.OddRow.BackColor = Color.LemonChiffon;
            conductorsView.Appearance.OddRow.Options.UseBackColor = true;
            conductorsView.Appearance.Row.ForeColor = SystemColors.ControlText;
            conductorsView.Appearance.Row.Options.UseForeColor = true;
            conductorsView.Appearance.SelectedRow.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            conductorsView.Appearance.SelectedRow.Options.UseFont = true;
            conductorsView.Bands.AddRange(new GridBand[] { bandConductor, bandMaterials, bandMechanical, bandElectrical });
            conductorsView.Columns.AddRange(new BandedGridColumn[] { colId, colType, colCode, colC, colG, colCovering, colMaterial, colAc, colMaterials, colSteelCore, colSteel, colTotal, colR, colL, colCscnsd, colInv, colDi, colCrcCode });
            conductorsView.GridControl = dji;
            conductorsView.Name = "vwBandedGridView";
            conductorsView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            conductorsView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            conductorsView.OptionsNavigation.AutoFocusNewRow = true;
            conductorsView.OptionsSelection.EnableAppearanceFocusedCell = false;
            conductorsView.OptionsSelection.MultiSelect = true;
            conductorsView.OptionsView.ColumnAutoWidth = false;
            conductorsView.OptionsView.ShowGroupPanel = false;
            conductorsView.CustomDrawRowIndicator += ConductorsView_CustomDrawRowIndicator;
            conductorsView.CellValueChanged += ConductorsView_CellValueChanged;
            conductorsView.CellValueChanging += ConductorsView_CellValueChanging;
            conductorsView.ValidateRow += ConductorsView_ValidateRow;
            // 
            // bandConductor
            // 
            bandConductor.Caption = "Conductor";
            bandConductor.Columns.Add(colType);
            bandConductor.Columns.Add(colCode);
            bandConductor.Columns.Add(colC);
            bandConductor.Columns.Add(colG);
            bandConductor.Name = "bdgCondData";
            bandConductor.VisibleIndex = 0;
            bandConductor.Width = 370;
            // 
            // colType
            // 
            colType.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colType.AppearanceCell.Options.UseBackColor = true;
            colType.AppearanceCell.Options.UseTextOptions = true;
            colType.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colType.AppearanceHeader.Options.UseTextOptions = true;
            colType.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colType.Caption = "Description";
            colType.ColumnEdit = typeLookUpEdit;
            colType.FieldName = "IdCondType";
            colType.Name = "conductor";
            colType.Visible = true;
            colType.Width = 100;
            // 
            // typeLookUpEdit
            // 
            typeLookUpEdit.AutoHeight = false;
            typeLookUpEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            typeLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Description", "Description", 76, FormatType.None, "", true, HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DefaultBoolean.Default) });
            typeLookUpEdit.DataSource = conductorTypesSource;
            typeLookUpEdit.DisplayMember = "Description";
            typeLookUpEdit.Name = "CMbBo_Usages_Descriptions_Edit";
            typeLookUpEdit.NullText = "";
            typeLookUpEdit.ValueMember = "CType";
            // 
            // conductorTypesSource
            // 
            conductorTypesSource.DataSource = typeof(ConductorTypeItem);
            // 
            // colCode
            // 
            colCode.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colCode.AppearanceCell.Options.UseBackColor = true;
            colCode.AppearanceCell.Options.UseTextOptions = true;
            colCode.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colCode.AppearanceHeader.Options.UseTextOptions = true;
            colCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colCode.Caption = "ID";
            colCode.FieldName = "Description";
            colCode.Name = "id";
            colCode.Visible = true;
            colCode.Width = 100;
            // 
            // colC
            // 
            colC.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colC.AppearanceCell.Options.UseBackColor = true;
            colC.AppearanceHeader.Options.UseTextOptions = true;
            colC.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colC.Caption = "cndr_c";
            colC.FieldName = "cndr_c";
            colC.Name = "cndr_c";
            colC.Visible = true;
            colC.Width = 70;
            // 
            // colG
            // 
            colG.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colG.AppearanceCell.Options.UseBackColor = true;
            colG.AppearanceCell.Options.UseTextOptions = true;
            colG.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colG.AppearanceHeader.Options.UseTextOptions = true;
            colG.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colG.Caption = "cndr_g";
            colG.FieldName = "cndr_g";
            colG.Name = "cndr_g";
            colG.Visible = true;
            colG.Width = 100;
            // 
            // bandMaterials
            // 
            bandMaterials.Caption = "Materials";
            bandMaterials.Columns.Add(colCovering);
            bandMaterials.Columns.Add(colMaterial);
            bandMaterials.Columns.Add(colAc);
            bandMaterials.Columns.Add(colSteelCore);
            bandMaterials.Columns.Add(colSteel);
            bandMaterials.Name = "bdgMatData";
            bandMaterials.VisibleIndex = 1;
            bandMaterials.Width = 500;
            // 
            // colCovering
            // 
            colCovering.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colCovering.AppearanceCell.Options.UseBackColor = true;
            colCovering.AppearanceCell.Options.UseTextOptions = true;
            colCovering.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colCovering.AppearanceHeader.Options.UseTextOptions = true;
            colCovering.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colCovering.Caption = "cndr_Covering";
            colCovering.ColumnEdit = coveringLookUpEdit;
            colCovering.FieldName = "cndr_covering";
            colCovering.Name = "cndr_covering";
            colCovering.Visible = true;
            colCovering.Width = 100;
            // 
            // coveringLookUpEdit
            // 
            coveringLookUpEdit.AutoHeight = false;
            coveringLookUpEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            coveringLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Description", "Description", 63, FormatType.None, "", true, HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DefaultBoolean.Default) });
            coveringLookUpEdit.DataSource = insulationMaterialsSource;
            coveringLookUpEdit.DisplayMember = "Description";
            coveringLookUpEdit.Name = "CMbBo_CoveringMat_Descriptions";
            coveringLookUpEdit.NullText = "";
            coveringLookUpEdit.ValueMember = "ID";
            // 
            // conductorMaterialsSource
            // 
            conductorMaterialsSource.DataSource = typeof(LibMaterials);
            // 
            // colMaterial
            // 
            colMaterial.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colMaterial.AppearanceCell.Options.UseBackColor = true;
            colMaterial.AppearanceCell.Options.UseTextOptions = true;
            colMaterial.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colMaterial.AppearanceHeader.Options.UseTextOptions = true;
            colMaterial.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colMaterial.Caption = "cndr_Material";
            colMaterial.FieldName = "cndr_material";
            colMaterial.Name = "cndr_material";
            colMaterial.Visible = true;
            colMaterial.Width = 100;
            // 
            // colAc
            // 
            colAc.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colAc.AppearanceCell.Options.UseBackColor = true;
            colAc.AppearanceCell.Options.UseTextOptions = true;
            colAc.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colAc.AppearanceHeader.Options.UseTextOptions = true;
            colAc.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colAc.Caption = "cndr_Ac";
            colAc.FieldName = "cndr_ac";
            colAc.Name = "cndr_AC";
            colAc.Visible = true;
            colAc.Width = 100;
            // 
            // colSteelCore
            // 
            colSteelCore.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colSteelCore.AppearanceCell.Options.UseBackColor = true;
            colSteelCore.AppearanceCell.Options.UseTextOptions = true;
            colSteelCore.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colSteelCore.AppearanceHeader.Options.UseTextOptions = true;
            colSteelCore.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colSteelCore.Caption = "Steel Core";
            colSteelCore.ColumnEdit = steelLookUpEdit;
            colSteelCore.FieldName = "cndr_ss";
            colSteelCore.Name = "cndr_SS";
            colSteelCore.Visible = true;
            colSteelCore.Width = 100;
            // 
            // steelLookUpEdit
            // 
            steelLookUpEdit.AutoHeight = false;
            steelLookUpEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            steelLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Description", "Description", 63, FormatType.None, "", true, HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DefaultBoolean.Default) });
            steelLookUpEdit.DataSource = insulationMaterialsSource;
            steelLookUpEdit.DisplayMember = "Description";
            steelLookUpEdit.Name = "CMbBo_Stell_Descriptions";
            steelLookUpEdit.NullText = "";
            steelLookUpEdit.ValueMember = "ID";
            // 
            // insulationMaterialsSource
            // 
            insulationMaterialsSource.DataSource = typeof(LibMaterials);
            // 
            // colSteel
            // 
            colSteel.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colSteel.AppearanceCell.Options.UseBackColor = true;
            colSteel.AppearanceCell.Options.UseTextOptions = true;
            colSteel.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colSteel.AppearanceHeader.Options.UseTextOptions = true;
            colSteel.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colSteel.Caption = "Covering";
            colSteel.FieldName = "cndr_ss";
            colSteel.Name = "cndr_Stell";
            colSteel.Visible = true;
            colSteel.Width = 100;
            // 
            // bandMechanical
            // 
            bandMechanical.Caption = "Mechanical Properties";
            bandMechanical.Columns.Add(colTotal);
            bandMechanical.Columns.Add(colR);
            bandMechanical.Columns.Add(colL);
            bandMechanical.Name = "bdgMechData";
            bandMechanical.VisibleIndex = 2;
            bandMechanical.Width = 200;
            // 
            // colTotal
            // 
            colTotal.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colTotal.AppearanceCell.Options.UseBackColor = true;
            colTotal.AppearanceCell.Options.UseTextOptions = true;
            colTotal.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colTotal.AppearanceHeader.Options.UseTextOptions = true;
            colTotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colTotal.Caption = "cndr_Total";
            colTotal.FieldName = "cndr_t";
            colTotal.Name = "cndr_Total";
            colTotal.Visible = true;
            colTotal.Width = 100;
            // 
            // colR
            // 
            colR.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colR.AppearanceCell.Options.UseBackColor = true;
            colR.AppearanceCell.Options.UseTextOptions = true;
            colR.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colR.AppearanceHeader.Options.UseTextOptions = true;
            colR.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colR.Caption = "cndr_R";
            colR.FieldName = "cndr_r";
            colR.Name = "cndr_R";
            colR.Visible = true;
            colR.Width = 100;
            // 
            // colL
            // 
            colL.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colL.AppearanceCell.Options.UseBackColor = true;
            colL.AppearanceCell.Options.UseTextOptions = true;
            colL.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colL.AppearanceHeader.Options.UseTextOptions = true;
            colL.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colL.Caption = "cndr_L";
            colL.FieldName = "cndr_l";
            colL.Name = "cndr_L";
            colL.Width = 100;
            // 
            // bandElectrical
            // 
            bandElectrical.Caption = "Electrical Characteristics";
            bandElectrical.Columns.Add(colCscnsd);
            bandElectrical.Columns.Add(colInv);
            bandElectrical.Columns.Add(colDi);
            bandElectrical.Name = "bdgElecCharData";
            bandElectrical.VisibleIndex = 3;
            bandElectrical.Width = 270;
            // The columns TranslateGrid formats and the edit handlers test that the designer part lacks:
            // diameter and section (mechanical), inner conductor and resistance per 1000 length units (electrical).
            colD = new BandedGridColumn { Caption = "cndr_d", FieldName = "cndr_d", Name = "cndr_d", Visible = true, Width = 100 };
            colS = new BandedGridColumn { Caption = "cndr_s", FieldName = "cndr_s", Name = "cndr_s", Visible = true, Width = 100 };
            colCi = new BandedGridColumn { Caption = "cndr_ci", FieldName = "cndr_ci", Name = "cndr_ci", Visible = true, Width = 100 };
            colResistance = new BandedGridColumn { Caption = "cndr_R", FieldName = "cndr_R", Name = "cndr_Rl", Visible = true, Width = 100 };
            conductorsView.Columns.AddRange(new BandedGridColumn[] { colD, colS, colCi, colResistance });
            bandMechanical.Columns.Add(colD);
            bandMechanical.Columns.Add(colS);
            bandElectrical.Columns.Add(colCi);
            bandElectrical.Columns.Add(colResistance);
            // 
            // colCscnsd
            // 
            colCscnsd.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colCscnsd.AppearanceCell.Options.UseBackColor = true;
            colCscnsd.AppearanceCell.Options.UseTextOptions = true;
            colCscnsd.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colCscnsd.AppearanceHeader.Options.UseTextOptions = true;
            colCscnsd.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colCscnsd.Caption = "cndr_cscnsd";
            colCscnsd.FieldName = "cndr_cscnsd";
            colCscnsd.Name = "cndr_cscnsd";
            colCscnsd.Visible = true;
            colCscnsd.Width = 70;
            // 
            // colInv
            // 
            colInv.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colInv.AppearanceCell.Options.UseBackColor = true;
            colInv.AppearanceCell.Options.UseTextOptions = true;
            colInv.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colInv.AppearanceHeader.Options.UseTextOptions = true;
            colInv.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colInv.Caption = "cndr_inv";
            colInv.FieldName = "cndr_inv";
            colInv.Name = "cndr_inv";
            colInv.Visible = true;
            colInv.Width = 100;
            // 
            // colDi
            // 
            colDi.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            colDi.AppearanceCell.Options.UseBackColor = true;
            colDi.AppearanceCell.Options.UseTextOptions = true;
            colDi.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colDi.AppearanceHeader.Options.UseTextOptions = true;
            colDi.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colDi.Caption = "cndr_di";
            colDi.FieldName = "cndr_di";
            colDi.Name = "cndr_di";
            colDi.Visible = true;
            colDi.Width = 100;
            // 
            // colId
            // 
            colId.FieldName = "ID";
            colId.Name = "conductorLibDescription";
            // 
            // colMaterials
            // 
            colMaterials.Caption = "Covering";
            colMaterials.Name = "bdgMatData";
            colMaterials.Visible = true;
            colMaterials.Width = 100;
            // 
            // colCrcCode
            // 
            colCrcCode.Caption = "CRC Code";
            colCrcCode.FieldName = "CrcCode";
            colCrcCode.Name = "ConductorTypeDescription";
            colCrcCode.OptionsColumn.AllowEdit = false;
            colCrcCode.OptionsColumn.ReadOnly = true;
            // 
            // usagesLookUpEdit
            // 
            usagesLookUpEdit.AutoHeight = false;
            usagesLookUpEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            usagesLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Description", "Description", 76, FormatType.None, "", true, HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DefaultBoolean.Default) });
            usagesLookUpEdit.DataSource = conductorTypesSource;
            usagesLookUpEdit.DisplayMember = "Description";
            usagesLookUpEdit.Name = "CMbBo_Usages_Descriptions";
            usagesLookUpEdit.NullText = "";
            usagesLookUpEdit.ValueMember = "CType";
            // 
            // libMaterialsLookUpEdit
            // 
            libMaterialsLookUpEdit.AutoHeight = false;
            libMaterialsLookUpEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            libMaterialsLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Description", "Description") });
            libMaterialsLookUpEdit.DataSource = conductorMaterialsSource;
            libMaterialsLookUpEdit.DisplayMember = "Description";
            libMaterialsLookUpEdit.KeyMember = "ID";
            libMaterialsLookUpEdit.Name = "CleMD_LibMD_Descriptions";
            libMaterialsLookUpEdit.NullText = "";
            libMaterialsLookUpEdit.TextEditStyle = TextEditStyles.Standard;
            libMaterialsLookUpEdit.ValueMember = "ID";
            // 
            // elecConnLookUpEdit
            // 
            elecConnLookUpEdit.AutoHeight = false;
            elecConnLookUpEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            elecConnLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Description", "Description") });
            elecConnLookUpEdit.DataSource = insulationMaterialsSource;
            elecConnLookUpEdit.DisplayMember = "Description";
            elecConnLookUpEdit.Name = "CleM_ElConn_Descriptions";
            elecConnLookUpEdit.NullText = "";
            elecConnLookUpEdit.TextEditStyle = TextEditStyles.Standard;
            elecConnLookUpEdit.ValueMember = "ID";
            // 
            // materialsSource
            // 
            materialsSource.DataSource = typeof(LibMaterials);
            // 
            // ConductorsLibraryForm
            // 
            ClientSize = new Size(1228, 512);
            IconOptions.Icon = (Icon)resources.GetObject("LXN.IconOptions.Icon");
            Name = "LXN";
            Text = "LXN";
            Load += LXN_Load;
            Enter += LXN_Enter;
            Leave += LXN_Leave;
            Controls.SetChildIndex(djk, 0);
            Controls.SetChildIndex(dji, 0);
            ((ISupportInitialize)djd).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit).EndInit();
            ((ISupportInitialize)dji).EndInit();
            ((ISupportInitialize)djj).EndInit();
            ((ISupportInitialize)djk).EndInit();
            djk.ResumeLayout(false);
            ((ISupportInitialize)djn).EndInit();
            ((ISupportInitialize)conductorsView).EndInit();
            ((ISupportInitialize)typeLookUpEdit).EndInit();
            ((ISupportInitialize)conductorTypesSource).EndInit();
            ((ISupportInitialize)coveringLookUpEdit).EndInit();
            ((ISupportInitialize)conductorMaterialsSource).EndInit();
            ((ISupportInitialize)steelLookUpEdit).EndInit();
            ((ISupportInitialize)insulationMaterialsSource).EndInit();
            ((ISupportInitialize)usagesLookUpEdit).EndInit();
            ((ISupportInitialize)libMaterialsLookUpEdit).EndInit();
            ((ISupportInitialize)elecConnLookUpEdit).EndInit();
            ((ISupportInitialize)materialsSource).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
