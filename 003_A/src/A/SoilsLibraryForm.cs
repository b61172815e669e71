/*
 * Edits the project's soil library in a banded grid. RefreshData loads the context's LibSoils into
 * its Local list and binds the grid to it. FN adds rows to that list, AN removes them, and
 * SaveRecord checks names, fills in missing checksums and then calls the base save. Rows are
 * checked on leaving by ValidateLibSoilRow, whose rules depend on whether Type is Clayey or Sandy.
 * Edits to saved rows recompute CrcCode and record the row ID in the edited-ID list, which every
 * exit from SaveRecord clears.
 */
#region - Assigns -

using A.B;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using DLL = A.B.DLL;

#endregion

namespace A
{
    /// <summary>
    /// Library editor for soil materials. It binds the project context's LibSoils set to a banded
    /// grid, checks rows by soil type, tracks edited IDs in updateMods, and fills in missing
    /// checksums before saving.
    /// </summary>
    public class SoilsLibraryForm : KNN
    {
        #region - Defaults -

        /// <summary>
        /// Designer container that owns libSoilBindingSource. Dispose releases it before the base
        /// form cleans up.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The grid control's MainView. The row-indicator, cell-change and row-validation handlers
        /// are attached to it, and SetColumnCaptions, AN and FN all work on it.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView grdSoils;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gNoColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NoColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NameColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn TcutColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NotesColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ReferenceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn T0Column;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BetaColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn AlphaColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn FColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn RhoColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn TypeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn EpsrColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn MurColumn;
        /// <summary>
        /// SetColumnCaptions finds the bands by the Name values set in InitializeComponent
        /// (gridBand1 to gridBand6), so renaming a band breaks its caption lookup.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn DescriptionColumn;
        private BindingSource libSoilBindingSource;
        private RepositoryItemLookUpEdit repelSoilType;
        /// <summary>
        /// Combo editor for the Type column, offering "Clayey" and "Sandy". These strings must
        /// match SoilType ToString values, because ValidateLibSoilRow picks its checks by comparing
        /// Type to them.
        /// </summary>
        private RepositoryItemComboBox repcmbType;

        #endregion

        #region - Constructor -

        /// <summary>
        /// Builds the controls only. No application object or library type reaches the base through
        /// this constructor.
        /// </summary>
        public SoilsLibraryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the application and LibFormsType.SoilsLib to the KNN base, then builds the
        /// controls.
        /// </summary>
        public SoilsLibraryForm(IApplication o) : base(o, LibFormsType.SoilsLib)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions and menu text go through the owner's translator, so Owner must be a MainApplication once the
        /// form loads.
        /// </summary>
        private void SoilsLibrary_load(object sender, EventArgs e)
        {
            gridLibSoilsView.OptionsView.ShowGroupPanel = false;
            RefreshData(null);
            SetColumnCaptions();
            // Hides the grid's new-item row, so new soils come only from AddRecord with its
            // defaults.
            gridLibSoilsView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            // Replaces the designer's "Materials library" title with the translated caption.
            Text = ((MainApplication) Owner).O.O("Library of soils");
            libActualizarBDUnDiToolStripMenuItem.Text = ((MainApplication) Owner).O.O("Actualizar Base de Datos del Proyecto");
            libActualizarBDUnDiToolStripMenuItem.Image = Imagenes.Clear_16x16;
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// Reloads the soil list from the open project and rebinds the grid. FN and AN also call it
        /// through ReloadData after changing Local.
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            try
            {
                // With no project or context open, the grid keeps whatever it showed before.
                if (Owner.Project == null) return;
                if (Owner.Project.ctx == null) return;
                // Load fills LibSoils.Local before UpdateLibSoils runs, so the update works on
                // tracked entities.
                Owner.Project.ctx.LibSoils.Load();
                AlterDB.UpdateLibSoils(Owner.Project.ctx, true);
                // Clearing the source first makes the binding rebuild against the new Local list
                // instead of keeping stale rows.
                gridLibSoilsBindingSource.DataSource = null;
                // ToBindingList keeps the binding list and Local in step, so a row added or
                // removed through either one shows up in the other.
                gridLibSoilsBindingSource.DataSource = Owner.Project.ctx.LibSoils.Local.ToBindingList();
                gridLibSoilsView.RefreshData();
            }
            catch (Exception ex)
            {
                // Any failure while loading or binding goes to CatchException instead of being
                // thrown straight from here.
                CatchException(ex);
            }
        }

        /// <summary>
        /// Adds two custom navigator buttons. Their Tag strings must match exactly what
        /// CustomAction compares. ImageIndex 12 and 13 point into LibSoilsImages, the navigator's
        /// ImageList, which are "add-cube-32.png" and "mod-cube-32.png".
        /// </summary>
        private void AddCustomButtonsSoils()
        {
            NavigatorCustomButton custBtn = dataNavigator.Buttons.CustomButtons.Add();
            custBtn.Tag = "AddToProject";
            custBtn.Hint = ((MainApplication) Owner).O.O("Add selected soils into current project");
            custBtn.ImageIndex = 12;
            NavigatorCustomButton custBtnReplaceProject = dataNavigator.Buttons.CustomButtons.Add();
            custBtnReplaceProject.Tag = "ReplaceOnProject";
            custBtnReplaceProject.Hint =
                ((MainApplication) Owner).O.O(
                    "Merge Soil Library Database with current project Soil Library (Warning: settings will be lost)");
            custBtnReplaceProject.ImageIndex = 13;
        }

        /// <summary>
        /// Lets the base handle the click first, then runs the soil action chosen by the button's
        /// Tag. A Tag matching neither string does nothing more here.
        /// </summary>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            base.CustomAction(e);
            // Tag is read without a null check, so every custom button reaching here needs a Tag.
            if (e.Button.Tag.ToString() == "AddToProject")
            {
                bool ret = A.B.LibUFX.AddLibraryToProject(Owner, LibFormsType.SoilsLib);
                // Adding to the project leaves this library unchanged, so no refresh is done here.
                return;
            }

            if (e.Button.Tag.ToString() == "ReplaceOnProject")
            {
                bool ret = A.B.LibUFX.MergeToProject(Owner, LibFormsType.SoilsLib);
                // A merge can change the library contents, so the grid is reloaded.
                RefreshData(null);
            }
        }

        /// <summary>
        /// Columns are found by FieldName, not by variable name, so for example "GNo" is the column
        /// declared as NoColumn. Every field and band named here must exist in the view, because
        /// the result of each lookup is used without a null check.
        /// </summary>
        private void SetColumnCaptions()
        {
            var gview = grdSoils;
            // With no columns created yet, ColumnByFieldName would have nothing to set, so
            // captions are skipped.
            if (gview.Columns.Count == 0) return;
            // The "No" column is hidden, so GNo is the visible identifier.
            gview.Columns.ColumnByFieldName("No").Visible = false;
            gview.Columns.ColumnByFieldName("GNo").Caption = ((MainApplication) Owner).O.O("Sample No.") + ":";
            gview.Columns.ColumnByFieldName("Type").Caption = ((MainApplication) Owner).O.O("Material name") + ":";
            gview.Columns.ColumnByFieldName("Tcut").ToolTip = ((MainApplication) Owner).O.O("Temperature Cut [ªC]");
            gview.Columns.ColumnByFieldName("Notes").ToolTip = ((MainApplication) Owner).O.O("Notes");
            gview.Columns.ColumnByFieldName("Reference").ToolTip = ((MainApplication) Owner).O.O("References");
            gview.Columns.ColumnByFieldName("T0").ToolTip = ((MainApplication) Owner).O.O("Parameter T0");
            gview.Columns.ColumnByFieldName("Rho0").ToolTip = ((MainApplication) Owner).O.O("Parameter Rho0");
            gview.Columns.ColumnByFieldName("Alpha").ToolTip = ((MainApplication) Owner).O.O("Parameter Alpha");
            gview.Columns.ColumnByFieldName("Beta").ToolTip = ((MainApplication) Owner).O.O("Parameter Beta");
            gview.Columns.ColumnByFieldName("F").ToolTip = ((MainApplication) Owner).O.O("Brittleness of the soil [%]");
            gview.Columns.ColumnByFieldName("Epsr").Caption = ((MainApplication) Owner).O.O("Electrical Permittivity");
            gview.Columns.ColumnByFieldName("Mur").Caption = ((MainApplication) Owner).O.O("Magnetic Permeability");
            // SingleOrDefault on Name returns one band per name. A missing band gives null, and
            // setting its Caption then throws.
            grdSoils.Bands.SingleOrDefault(n => n.Name == "gridBand1").Caption = ((MainApplication) Owner).O.O("ID");
            grdSoils.Bands.SingleOrDefault(n => n.Name == "gridBand2").Caption = ((MainApplication) Owner).O.O("Temperature Cut [ªC]");
            grdSoils.Bands.SingleOrDefault(n => n.Name == "gridBand3").Caption = ((MainApplication) Owner).O.O("Notes");
            grdSoils.Bands.SingleOrDefault(n => n.Name == "gridBand4").Caption = ((MainApplication) Owner).O.O("References");
            grdSoils.Bands.SingleOrDefault(n => n.Name == "gridBand5").Caption = ((MainApplication) Owner).O.O("Martian");
            grdSoils.Bands.SingleOrDefault(n => n.Name == "gridBand6").Caption = ((MainApplication) Owner).O.O("Constants");
            // Invalidate repaints the view so the new captions and tooltips show at once.
            gview.Invalidate();
        }

        /// <summary>
        /// Forwards the event to AN, the delete routine.
        /// </summary>
        private void LibSoilsLibraryForm_cliclLibrary(object sender, EventArgs e)
        {
            AN();
        }

        /// <summary>
        /// Deletes the selected soils from the context's Local list after the user confirms. The
        /// deletions reach the database only when SaveRecord runs.
        /// </summary>
        public override void AN()
        {
            var gview = grdSoils;
            int[] selRows = gview.GetSelectedRows();
            // An empty selection returns before any confirmation prompt or wait cursor.
            if (selRows.Length == 0) return;
            if (A.B.ViewUFX.Confirm(((MainApplication) Owner).O.O("Delete selected Soil from database?"), "") == false) return;
            A.B.LibUFX.UnCheckSuscribeEvents(Owner);
            // This wait cursor is turned off by the EndWait call after the grid reload.
            Owner.MainWindow.DoWait();
            // Row objects are gathered before removal, because removing items shifts the grid's
            // row handles.
            List<LibSoils> releasesSelected = new List<LibSoils>();
            foreach (var selRow in selRows)
            {
                LibSoils row = (LibSoils) gview.GetRow(selRow);
                releasesSelected.Add(row);
            }

            // Change detection is off during the bulk removal so Entity Framework does not rescan
            // all tracked entities on every Remove. It is switched back on before any save so
            // later edits are still detected.
            Owner.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
            foreach (LibSoils row in releasesSelected)
            {
                // Removing a tracked entity from Local marks it Deleted. An entity that was only
                // added is detached instead. Nothing reaches the database until SaveRecord.
                Owner.Project.ctx.LibSoils.Local.Remove(row);
            }

            Owner.Project.ctx.Configuration.AutoDetectChangesEnabled = true;

            // Rebinds the grid to Local, which no longer lists the removed rows.
            ReloadData();
            gview.RefreshData();
            Owner.MainWindow.EndWait();
        }

        /// <summary>
        /// Adds a new soil to the context's Local list and refreshes the grid and any open
        /// stratigraphy form.
        /// </summary>
        public override void FN(NavigatorButtonClickEventArgs e)
        {
            var gview = grdSoils;
            // New rows start with Epsr and Mur at 1, empty text fields and type Sandy, so only the
            // Sandy check applies until the type changes.
            LibSoils row = new LibSoils { Epsr = 1, Mur = 1, Notes = "", Reference = "", Type = SoilType.Sandy.ToString() };
            // Add puts the row in Local as Added. Its ID keeps its default until a save, so
            // CellValueChanged treats it as unsaved.
            var tmpRow = Owner.Project.ctx.LibSoils.Add(row);
            ReloadData();
            gview.RefreshData();
            // An open stratigraphy form is refreshed so it can pick up the new soil.
            if (PRIROBEXLibrary.Classes.FormsHelper.Exists<TT>(Owner.MainWindow))
            {
                var frm = (TT) PRIROBEXLibrary.Classes.FormsHelper.GetForm<TT>(Owner.MainWindow);
                // TT refreshes its soil list from the library with UpdateLookUpSoil.
                frm.UpdateLookUpSoil();
            }

            // Marks the click as handled so the navigator does not also run its own append.
            e.Handled = true;
        }

        /// <summary>
        /// Handles the grid's ValidateRow event.
        /// </summary>
        private void grdSoilsView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // The returned flag blocks leaving the row while any check fails.
            LibSoils row = (LibSoils) (sender as GridView).GetRow(e.RowHandle);
            e.Valid = ValidateLibSoilRow(Owner, sender, row);
        }

        /// <summary>
        /// The Owner parameter is used only to translate the two name messages, so it must be a
        /// MainApplication. Every other check reads this.Owner. The result is true only if no check
        /// cleared it.
        /// </summary>
        public bool ValidateLibSoilRow(IApplication Owner, object sender, LibSoils row)
        {
            // Without a context, every row counts as valid.
            if (this.Owner?.Project?.ctx == null) return true;
            // Local holds the rows in the grid, saved or not, so new rows are part of the
            // duplicate check.
            List<LibSoils> lista = this.Owner.Project.ctx.LibSoils.Local.ToList();
            GridView view = sender as GridView;
            bool result = true;
            // A null row (for example a handle with no data) counts as valid.
            if (row == null) return true;
            // Errors from an earlier validation are cleared so only the current failures stay
            // marked.
            view.ClearColumnErrors();
            // Name errors are shown on the GNo column, the one captioned "Friendly №", even though
            // the comparison uses Description.
            GridColumn sDescription = view.Col("GNo");
            GridColumn sRho = view.Col("Rho");
            GridColumn sTo = view.Col("T0");
            GridColumn sRho0 = view.Col("Rho0");
            GridColumn sAlpha = view.Col("Alpha");
            GridColumn sBeta = view.Col("Beta");
            GridColumn sF = view.Col("F");
            GridColumn sTcut = view.Col("Tcut");
            GridColumn sNotes = view.Col("Notes");
            GridColumn sReference = view.Col("Reference");
            GridColumn sMur = view.Col("Mur");
            GridColumn sEpsr = view.Col("Epsr");
            // Null Notes and Reference become empty strings, so checksums and saves never see null
            // for them.
            row.Notes = row.Notes ?? "";
            row.Reference = row.Reference ?? "";
            // Each check passes result by ref and can only clear it. The checks run in sequence
            // and the first failure does not stop the rest.
            if (row.Type == SoilType.Clayey.ToString())
            {
                // For Clayey rows, Tcut is checked against the range -10 to 0.
                DLL.IsGreater(ref result, this.Owner, view, sTcut, row.Tcut, Comparisons.Between, -10, 0, Datos.ErrorWarning,
                    new object[] {Datos.ValuesRange, "-10..0"});
            }

            if (row.Type == SoilType.Clayey.ToString())
            {
                DLL.IsGreater(ref result, this.Owner, view, sTo, row.T0, Comparisons.Greater, -5, 0, Datos.ErrorRange,
                    new object[] {Datos.ValueLimits, "T0", Datos.ValueSeparator, "report to developers"});
            }

            if (row.Type == SoilType.Clayey.ToString())
            {
                DLL.IsGreater(ref result, this.Owner, view, sRho0, row.Rho0, Comparisons.GreaterOrEqualsThan, 0, 0, Datos.ErrorWarning,
                    new object[] {Datos.WayBadFormed, "Rho0"});
            }

            if (row.Type == SoilType.Clayey.ToString())
            {
                DLL.IsGreater(ref result, this.Owner, view, sAlpha, row.Alpha, Comparisons.GreaterOrEqualsThan, 0, 0, Datos.ErrorWarning,
                    new object[] {Datos.WayBadFormed, "Alpha"});
            }

            if (row.Type == SoilType.Clayey.ToString())
            {
                DLL.IsGreater(ref result, this.Owner, view, sBeta, row.Beta, Comparisons.GreaterOrEqualsThan, 0, 0, Datos.ErrorWarning,
                    new object[] {Datos.WayBadFormed, "Beta"});
            }

            if (row.Type == SoilType.Clayey.ToString())
            {
                // F on Clayey rows is checked with the bounds 1 and 20, and the message shows ">1"
                // and "1..20".
                DLL.IsGreater(ref result, this.Owner, view, sF, row.F, Comparisons.Greater, 1, 20, Datos.ErrorRange,
                    new object[] {Datos.ValueLimits, ">1", Datos.ValueSeparator, "1..20"});
            }

            // This is the only check made for Sandy rows.
            if (row.Type == SoilType.Sandy.ToString())
            {
                // Sandy rows skip every Clayey check, so T0, Alpha, Beta, F, Mur and Epsr stay
                // unchecked for them.
                DLL.IsGreater(ref result, this.Owner, view, sRho, row.Rho, Comparisons.GreaterOrEqualsThan, 0, 0, Datos.ErrorWarning,
                    new object[] {Datos.WayBadFormed, "Rho"});
            }

            if (row.Type == SoilType.Clayey.ToString())
            {
                // Mur and Epsr are checked only for Clayey rows. New rows start at 1 for both,
                // which is not greater than 1.
                DLL.IsGreater(ref result, this.Owner, view, sMur, row.Mur, Comparisons.GreaterThan, 1, 0, Datos.ErrorWarning,
                    new object[] {Datos.ValueLimits, ">1"});
            }

            if (row.Type == SoilType.Clayey.ToString())
            {
                DLL.IsGreater(ref result, this.Owner, view, sEpsr, row.Epsr, Comparisons.GreaterThan, 1, 0, Datos.ErrorWarning,
                    new object[] {Datos.ValueLimits, ">1"});
            }

            // Matches on Description but skips the row itself. Only the first duplicate is
            // flagged.
            foreach (var otro in lista)
            {
                // The row is skipped by identity, so another object with the same content still
                // counts as a duplicate.
                if (ReferenceEquals(row, otro)) continue;
                // String != compares by value. Two rows both named "Loam" fail here, and two rows
                // with null Description also match each other.
                if (row.Description != otro.Description) continue;
                view.SetColumnError(sDescription, ((MainApplication) Owner).O.O("Already exist an item with the same name"));
                result = false;
                break;
            }

            // Runs after the duplicate check, so an empty name shows this message on the same
            // column instead.
            if (row.Description == "" || row.Description == null)
            {
                view.SetColumnError(sDescription, ((MainApplication) Owner).O.O("Please enter a Material name"));
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Handles the grid's CellValueChanged event.
        /// </summary>
        private void grdSoilsView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Edits made with no open context are ignored.
            if (Owner?.Project?.ctx == null) return;
            try
            {
                LibSoils row = (LibSoils) (sender as GridView).GetRow(e.RowHandle);
                // ID 0 means the row has not been saved yet. Its checksum is filled in during
                // SaveRecord and it is not added to updateMods.
                if (row.ID == 0) return;
                // Only these fields refresh the checksum. Edits to Type, Name, Epsr or Mur leave
                // CrcCode as it was.
                if (e.Column.FieldName == "Tcut" || e.Column.FieldName == "Notes"
                                                 || e.Column.FieldName == "T0" || e.Column.FieldName == "Rho0" ||
                                                 e.Column.FieldName == "Alpha"
                                                 || e.Column.FieldName == "Beta" || e.Column.FieldName == "F" || e.Column.FieldName == "Rho")
                {
                    // The checksum is recomputed from the whole row, not just the edited field. If
                    // two fields of the row with ID 7 are edited, 7 is added to the list twice,
                    // because it is a List and not a set.
                    row.CrcCode = AlterDB.ComputeCRC(row);
                    updateMods.Add(row.ID);
                }
            }
            catch (Exception ex)
            {
                A.B.ViewUFX.LogException("DevExp CellValue Changed", ex, null);
                // The exception is logged and then rethrown, so the grid still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Checks names, fills in missing checksums, calls the base save, reports success, reloads,
        /// and clears the edited-ID list. Both early returns leave the context's pending changes
        /// unsaved but tracked.
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // The InterpContact form is closed before saving, if it is open.
            if (PRIROBEXLibrary.Classes.FormsHelper.Exists<InterpContact>(Owner.MainWindow))
            {
                PRIROBEXLibrary.Classes.FormsHelper.GetForm<InterpContact>(Owner.MainWindow).Close();
            }

            #region - Check enpty names -

            // A single blank or whitespace-only name cancels the whole save and drops the pending
            // modification list.
            foreach (var row in Owner.Project.ctx.LibSoils.Local)
            {
                // Trim makes a name of spaces only count as blank, so "   " stops the save the
                // same way as null.
                if (row.Description == null || row.Description.Trim() == "")
                {
                    A.B.ViewUFX.ShowWarning(((MainApplication) Owner).O.O("Please check data. All scenarios have to have a name"));
                    updateMods.Clear();
                    return;
                }
            }

            foreach (var row in Owner.Project.ctx.LibSoils.Local.ToList())
            {
                if (row.Description == "")
                {
                    updateMods.Clear();
                    return;
                }
            }

            #endregion

            #region - Check sin CRC -

            // Every row is given a checksum before saving, including new rows that
            // CellValueChanged skipped.
            foreach (var row in Owner.Project.ctx.LibSoils.Local.ToList())
            {
                // Only empty or null checksums are filled, so a CrcCode already set by
                // CellValueChanged is kept.
                if (row.CrcCode == "" || row.CrcCode == null)
                    row.CrcCode = AlterDB.ComputeCRC(row);
            }

            #endregion

            // The base save runs only after every name check has passed.
            base.SaveRecord(e);
            // The success message is posted only once base.SaveRecord returns without throwing.
            Messages.Messages.O(DLL.vMsgType.Information, HFX.CF, ((MainApplication) Owner).O.O("Save Ok!"), true);

            // Reloading after the save replaces the list with the stored state before updateMods
            // is cleared.
            RefreshData(null);

            // Clearing comes last, after the reload, so every path out of SaveRecord ends with an
            // empty list.
            updateMods.Clear();
        }

        /// <summary>
        /// Row-indicator drawing is handed to the shared DLL routine.
        /// </summary>
        private void grdSoilsView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            DLL.RowIndicatorCustomDraw(sender, e);
        }

        // What this window's code (another naming of the library windows) reads under its
        // own names, joined to what its bases hold: the application object (CD's diy) it reads as
        // Owner, DataEntryForm's grid, view, binding source, navigator and its panel, images and the hidden
        // extra menu item, KNN's list of edited ids.
        private new IApplication Owner => diy;
        private BindingSource gridLibSoilsBindingSource => djd;
        private DevExpress.XtraGrid.GridControl gridLibSoilsControl => dji;
        private GridView gridLibSoilsView => djj;
        private PanelControl navigatorPanel => djk;
        private ImageCollection LibSoilsImages => djn;
        private DataNavigator dataNavigator => djp;
        private ToolStripMenuItem libActualizarBDUnDiToolStripMenuItem => djf;
        /// <summary>
        /// KNN's list of edited IDs. CellValueChanged adds to it, and every exit from SaveRecord
        /// clears it.
        /// </summary>
        private List<int> updateMods => eok;

        /// <summary>Reloads the grid from the project (RefreshData).</summary>
        private void ReloadData() => RefreshData(null);

        /// <summary>The main window's message list (MainWindow.Messages) under the name this naming reaches it by.</summary>
        private static readonly MessagesOwner Messages = new MessagesOwner();

        /// <summary>
        /// Gives the static Messages field a Messages property, so the success message is reached
        /// as Messages.Messages.
        /// </summary>
        private sealed class MessagesOwner
        {
            public MessagesPanel Messages => MainWindow.Messages;
        }

        /// <summary>
        /// Disposes the designer container and its components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container. A finalizer call goes
            // straight to the base.
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region - Intialize -

        /// <summary>
        /// Builds the banded view and makes it the grid's MainView. The base-provided binding
        /// source, grid, view, navigator and images are wrapped in BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout, so settings apply together. Columns bind by FieldName, and
        /// several differ from their variable names: NameColumn shows Tcut, TcutColumn shows Notes,
        /// NotesColumn shows Reference (read-only), ReferenceColumn shows T0, T0Column shows Rho0,
        /// DescriptionColumn shows Name, and NoColumn shows GNo. The navigator's ImageList is
        /// LibSoilsImages, which custom button image indexes rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2 =
                new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SoilsLibraryForm));
            this.grdSoils = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gNoColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.TypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repcmbType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.NoColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.DescriptionColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.NameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.TcutColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.NotesColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ReferenceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.T0Column = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.AlphaColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BetaColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.FColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RhoColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.EpsrColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.MurColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repelSoilType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.libSoilBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize) (this.gridLibSoilsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridLibSoilsControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridLibSoilsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.navigatorPanel)).BeginInit();
            this.navigatorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.LibSoilsImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.grdSoils)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repcmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repelSoilType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.libSoilBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLibSoilsBindingSource
            // 
            this.gridLibSoilsBindingSource.DataSource = typeof(XGSLabData.db.LibSoils);
            // 
            // gridLibSoilsControl
            // 
            // 
            // gridLibSoilsControl.EmbeddedNavigator
            // 
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridLibSoilsControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "Level1";
            this.gridLibSoilsControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            this.gridLibSoilsControl.MainView = this.grdSoils;
            // 
            // repositoryItemButtonEdit2
            // 
            repositoryItemButtonEdit2.AutoHeight = false;
            repositoryItemButtonEdit2.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.gridLibSoilsControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
                repositoryItemButtonEdit2, this.repelSoilType, this.repcmbType
            });
            this.gridLibSoilsControl.Size = new System.Drawing.Size(997, 361);
            this.gridLibSoilsControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grdSoils });
            // 
            // gridLibSoilsView
            // 
            this.gridLibSoilsView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.gridLibSoilsView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridLibSoilsView.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gridLibSoilsView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridLibSoilsView.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridLibSoilsView.Appearance.Row.Options.UseForeColor = true;
            this.gridLibSoilsView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridLibSoilsView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridLibSoilsView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridLibSoilsView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLibSoilsView.OptionsSelection.MultiSelect = true;
            this.gridLibSoilsView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridLibSoilsView.OptionsView.ShowGroupPanel = false;
            // 
            // navigatorPanel
            // 
            this.navigatorPanel.Size = new System.Drawing.Size(997, 28);
            // 
            // LibSoilsImages
            // 
            this.LibSoilsImages.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer) (resources.GetObject("LibSoilsImages.ImageStream")));
            this.LibSoilsImages.Images.SetKeyName(0, "generic-22.ico");
            this.LibSoilsImages.Images.SetKeyName(1, "grouping-22-2.png");
            this.LibSoilsImages.Images.SetKeyName(2, "noun-button-127435_2.png");
            this.LibSoilsImages.Images.SetKeyName(3, "user-orange-22.ico");
            this.LibSoilsImages.Images.SetKeyName(4, "group-28.png");
            this.LibSoilsImages.Images.SetKeyName(5, "left-arrow-red.png");
            this.LibSoilsImages.Images.SetKeyName(6, "LibSoilsLibrary.ico");
            this.LibSoilsImages.Images.SetKeyName(7, "left-arrow-red.png");
            this.LibSoilsImages.Images.SetKeyName(8, "down-arrow-red.png");
            this.LibSoilsImages.Images.SetKeyName(9, "microsoft-excel-icon.png");
            this.LibSoilsImages.Images.SetKeyName(10,
                "Iconos-csv-excel-4665_32x32.ico");
            this.LibSoilsImages.Images.SetKeyName(11, "circle-plus-green-24.png");
            this.LibSoilsImages.Images.SetKeyName(12, "add-cube-32.png");
            this.LibSoilsImages.Images.SetKeyName(13, "mod-cube-32.png");
            this.LibSoilsImages.Images.SetKeyName(14, "go-left-orange-2-24.ico");
            this.LibSoilsImages.Images.SetKeyName(15,
                "cross-red-icon-16.png");
            this.LibSoilsImages.Images.SetKeyName(16, "ok-16.ico");
            this.LibSoilsImages.Images.SetKeyName(17, "add-cube-28.png");
            this.LibSoilsImages.Images.SetKeyName(18, "DatabaseDown.ico");
            this.LibSoilsImages.Images.SetKeyName(19,
                "DatabaseUp.ico");
            this.LibSoilsImages.Images.SetKeyName(20,
                "refresh-orange_16.jpg");
            this.LibSoilsImages.Images.SetKeyName(21,
                "Punishment_BW-32_16.png");
            // 
            // dataNavigator
            // 
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.Append)).ImageIndex = 4;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.CancelEdit)).ImageIndex = 8;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.CancelEdit)).Visible = false;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.EndEdit)).ImageIndex = 11;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.First)).ImageIndex = 0;
            ((DevExpress.XtraEditors.NavigatorButtonsBase) (this.dataNavigator.Buttons)).ImageList = this.LibSoilsImages;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.Last)).ImageIndex = 3;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.Next)).ImageIndex = 1;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.NextPage)).Visible = false;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.Prev)).ImageIndex = 2;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.PrevPage)).Visible = false;
            ((DevExpress.XtraEditors.NavigatorButtonBase) (this.dataNavigator.Buttons.Remove)).ImageIndex = 5;
            // 
            // grdSoilsView
            // 
            this.grdSoils.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.grdSoils.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdSoils.Appearance.EvenRow.Options.UseBackColor = true;
            this.grdSoils.Appearance.EvenRow.Options.UseForeColor = true;
            this.grdSoils.Appearance.FocusedCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grdSoils.Appearance.FocusedCell.Options.UseFont = true;
            this.grdSoils.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.grdSoils.Appearance.OddRow.Options.UseBackColor = true;
            this.grdSoils.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdSoils.Appearance.Row.Options.UseForeColor = true;
            this.grdSoils.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grdSoils.Appearance.SelectedRow.Options.UseFont = true;
            this.grdSoils.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
            {
                this.gridBand1, this.gridBand2, this.gridBand3, this.gridBand4, this.gridBand5, this.gridBand6
            });
            this.grdSoils.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[]
            {
                this.gNoColumn, this.TypeColumn, this.NoColumn, this.DescriptionColumn, this.NameColumn, this.TcutColumn, this.NotesColumn,
                this.RhoColumn, this.ReferenceColumn, this.T0Column, this.AlphaColumn, this.BetaColumn, this.FColumn,
                this.EpsrColumn, this.MurColumn
            });
            this.grdSoils.GridControl = this.gridLibSoilsControl;
            this.grdSoils.Name = "grdSoilsView";
            this.grdSoils.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdSoils.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.grdSoils.OptionsNavigation.AutoFocusNewRow = true;
            this.grdSoils.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdSoils.OptionsSelection.MultiSelect = true;
            this.grdSoils.OptionsView.ColumnAutoWidth = false;
            this.grdSoils.OptionsView.EnableAppearanceEvenRow = true;
            this.grdSoils.OptionsView.EnableAppearanceOddRow = true;
            this.grdSoils.OptionsView.ShowGroupPanel = false;
            this.grdSoils.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.grdSoilsView_CustomDrawRowIndicator);
            this.grdSoils.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdSoilsView_CellValueChanged);
            this.grdSoils.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grdSoilsView_ValidateRow);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Ident.";
            this.gridBand1.Columns.Add(this.gNoColumn);
            this.gridBand1.Columns.Add(this.TypeColumn);
            this.gridBand1.Columns.Add(this.NoColumn);
            this.gridBand1.Columns.Add(this.DescriptionColumn);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 370;
            // 
            // gNoColumn
            // 
            this.gNoColumn.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.gNoColumn.AppearanceCell.Options.UseBackColor = true;
            this.gNoColumn.Caption = "No";
            this.gNoColumn.FieldName = "No";
            this.gNoColumn.Name = "gNoColumn";
            this.gNoColumn.OptionsColumn.ReadOnly = true;
            this.gNoColumn.Width = 100;
            // 
            // TypeColumn
            // 
            this.TypeColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.TypeColumn.AppearanceCell.Options.UseBackColor = true;
            this.TypeColumn.Caption = "Material type";
            this.TypeColumn.ColumnEdit = this.repcmbType;
            this.TypeColumn.FieldName = "Type";
            this.TypeColumn.Name = "TypeColumn";
            this.TypeColumn.Visible = true;
            this.TypeColumn.Width = 150;
            // 
            // repcmbType
            // 
            this.repcmbType.AutoHeight = false;
            this.repcmbType.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repcmbType.Items.AddRange(new object[] {"Clayey", "Sandy"});
            this.repcmbType.Name = "repcmbType";
            // 
            // NoColumn
            // 
            this.NoColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.NoColumn.AppearanceCell.Options.UseBackColor = true;
            this.NoColumn.Caption = "Friendly №";
            this.NoColumn.FieldName = "GNo";
            this.NoColumn.Name = "NoColumn";
            this.NoColumn.Visible = true;
            this.NoColumn.Width = 150;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.DescriptionColumn.AppearanceCell.Options.UseBackColor = true;
            this.DescriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.DescriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DescriptionColumn.Caption = "Description";
            this.DescriptionColumn.FieldName = "Name";
            this.DescriptionColumn.Name = "DescriptionColumn";
            this.DescriptionColumn.Visible = true;
            this.DescriptionColumn.Width = 70;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Temperature Cut [ªC]";
            this.gridBand2.Columns.Add(this.NameColumn);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 117;
            // 
            // NameColumn
            // 
            this.NameColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.NameColumn.AppearanceCell.Options.UseBackColor = true;
            this.NameColumn.Caption = "Sample";
            this.NameColumn.FieldName = "Tcut";
            this.NameColumn.Name = "nameColumn";
            this.NameColumn.OptionsColumn.FixedWidth = true;
            this.NameColumn.Visible = true;
            this.NameColumn.Width = 117;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Notes";
            this.gridBand3.Columns.Add(this.TcutColumn);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 117;
            // 
            // TcutColumn
            // 
            this.TcutColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.TcutColumn.AppearanceCell.Options.UseBackColor = true;
            this.TcutColumn.Caption = "Tcut";
            this.TcutColumn.FieldName = "Notes";
            this.TcutColumn.Name = "TcutColumn";
            this.TcutColumn.OptionsColumn.FixedWidth = true;
            this.TcutColumn.Visible = true;
            this.TcutColumn.Width = 117;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "Notes";
            this.gridBand4.Columns.Add(this.NotesColumn);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 3;
            this.gridBand4.Width = 117;
            // 
            // NotesColumn
            // 
            this.NotesColumn.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.NotesColumn.AppearanceCell.Options.UseBackColor = true;
            this.NotesColumn.Caption = "Notes";
            this.NotesColumn.FieldName = "Reference";
            this.NotesColumn.Name = "NotesColumn";
            this.NotesColumn.OptionsColumn.FixedWidth = true;
            this.NotesColumn.OptionsColumn.ReadOnly = true;
            this.NotesColumn.Visible = true;
            this.NotesColumn.Width = 117;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "Reference";
            this.gridBand5.Columns.Add(this.ReferenceColumn);
            this.gridBand5.Columns.Add(this.T0Column);
            this.gridBand5.Columns.Add(this.AlphaColumn);
            this.gridBand5.Columns.Add(this.BetaColumn);
            this.gridBand5.Columns.Add(this.FColumn);
            this.gridBand5.Columns.Add(this.RhoColumn);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 4;
            this.gridBand5.Width = 702;
            // 
            // ReferenceColumn
            // 
            this.ReferenceColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.ReferenceColumn.AppearanceCell.Options.UseBackColor = true;
            this.ReferenceColumn.Caption = "To";
            this.ReferenceColumn.FieldName = "T0";
            this.ReferenceColumn.Name = "ReferenceColumn";
            this.ReferenceColumn.OptionsColumn.FixedWidth = true;
            this.ReferenceColumn.Visible = true;
            this.ReferenceColumn.Width = 117;
            // 
            // T0Column
            // 
            this.T0Column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.T0Column.AppearanceCell.Options.UseBackColor = true;
            this.T0Column.Caption = "Rho0";
            this.T0Column.FieldName = "Rho0";
            this.T0Column.Name = "T0Column";
            this.T0Column.OptionsColumn.FixedWidth = true;
            this.T0Column.Visible = true;
            this.T0Column.Width = 117;
            // 
            // AlphaColumn
            // 
            this.AlphaColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.AlphaColumn.AppearanceCell.Options.UseBackColor = true;
            this.AlphaColumn.Caption = "Alpha";
            this.AlphaColumn.FieldName = "Alpha";
            this.AlphaColumn.Name = "Alpha";
            this.AlphaColumn.OptionsColumn.FixedWidth = true;
            this.AlphaColumn.Visible = true;
            this.AlphaColumn.Width = 117;
            // 
            // BetaColumn
            // 
            this.BetaColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.BetaColumn.AppearanceCell.Options.UseBackColor = true;
            this.BetaColumn.Caption = "Beta";
            this.BetaColumn.FieldName = "Beta";
            this.BetaColumn.Name = "BetaColumn";
            this.BetaColumn.OptionsColumn.FixedWidth = true;
            this.BetaColumn.Visible = true;
            this.BetaColumn.Width = 117;
            // 
            // FColumn
            // 
            this.FColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.FColumn.AppearanceCell.Options.UseBackColor = true;
            this.FColumn.Caption = "F";
            this.FColumn.FieldName = "F";
            this.FColumn.Name = "F";
            this.FColumn.OptionsColumn.FixedWidth = true;
            this.FColumn.Visible = true;
            this.FColumn.Width = 117;
            // 
            // RhoColumn
            // 
            this.RhoColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.RhoColumn.AppearanceCell.Options.UseBackColor = true;
            this.RhoColumn.Caption = "Rho";
            this.RhoColumn.FieldName = "Rho";
            this.RhoColumn.Name = "RhoColumn";
            this.RhoColumn.OptionsColumn.FixedWidth = true;
            this.RhoColumn.Visible = true;
            this.RhoColumn.Width = 117;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "Constants";
            this.gridBand6.Columns.Add(this.EpsrColumn);
            this.gridBand6.Columns.Add(this.MurColumn);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 5;
            this.gridBand6.Width = 200;
            // 
            // EpsrColumn
            // 
            this.EpsrColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.EpsrColumn.AppearanceCell.Options.UseBackColor = true;
            this.EpsrColumn.Caption = "Epsr";
            this.EpsrColumn.FieldName = "Epsr";
            this.EpsrColumn.Name = "EpsrColumn";
            this.EpsrColumn.Visible = true;
            this.EpsrColumn.Width = 100;
            // 
            // MurColumn
            // 
            this.MurColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            this.MurColumn.AppearanceCell.Options.UseBackColor = true;
            this.MurColumn.Caption = "Mur";
            this.MurColumn.FieldName = "Mur";
            this.MurColumn.Name = "MurColumn";
            this.MurColumn.Visible = true;
            this.MurColumn.Width = 100;
            // 
            // repelSoilType
            // 
            this.repelSoilType.AutoHeight = false;
            this.repelSoilType.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repelSoilType.DataSource = this.libSoilBindingSource;
            this.repelSoilType.Name = "repelSoilType";
            this.repelSoilType.NullText = "";
            // 
            // LibSoilsLibraryForm
            // 
            this.ClientSize = new System.Drawing.Size(997, 389);
            this.IconOptions.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.IconOptions.Icon")));
            this.Name = "LibSoilsLibraryForm";
            this.Text = "Materials library";
            this.Load += new System.EventHandler(this.SoilsLibrary_load);
            this.Controls.SetChildIndex(this.navigatorPanel, 0);
            this.Controls.SetChildIndex(this.gridLibSoilsControl, 0);
            ((System.ComponentModel.ISupportInitialize) (this.gridLibSoilsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridLibSoilsControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.gridLibSoilsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.navigatorPanel)).EndInit();
            this.navigatorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.LibSoilsImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.grdSoils)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repcmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repelSoilType)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.libSoilBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
