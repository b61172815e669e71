/*
 * Lets the user edit the ground map points of the open project in a grid bound to the Entity
 * Framework context's local GroundMap collection. On Load, RefreshData loads the project's rows
 * into the context and rebinds djd, then the status is set to Editing. The navigator's remove
 * button goes through O to AN, which asks for confirmation and then calls OnMapChange. OnMapChange
 * either gives up the mesh-dependent state and raises GMapChanged, or discards pending changes to
 * the local entries. NN reverts pending changes by entity state. SaveRecord defers to the base
 * class, then counts the save and posts a message.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XGSLabGlobals.Enums;
using XGSLabData.db;
using System.Data.Entity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Enums;

namespace XGSLab.gDefinition.Dialogs
{
    public partial class frmMapEdit : DataEntryForm
    {
        /// <summary>
        /// NumericValue reads the live editor text only when this column's field name matches the
        /// requested one. While the field is null, NumericValue returns 0.
        /// </summary>
        private GridColumn gc_current;
        private XGSLabModule iModule;
        /// <summary>
        /// Parsed once in the constructor. Metric gives the X, Y and dz columns the length data
        /// type, and any other value gives them lengthIS.
        /// </summary>
        private ProjectUnits PrUnit;

        /// <summary>
        /// Builds the controls only. No project info or unit setting is read, so iModule stays null
        /// and PrUnit keeps its default value.
        /// </summary>
        public frmMapEdit()
        {
            InitializeComponent();
        }

        public frmMapEdit(IApplication element) : base(element)
        {
            InitializeComponent();

            ((MainApplication)diy).O.O(this);
            ((MainApplication)diy).O.O(djp, "strGridDef_GroundMap");

            ProjectInfo pinfo = YB.GetProjectInfo(diy);
            iModule = (XGSLabModule)pinfo.Module;

            // Enum.Parse is case-sensitive and throws if the setting string matches no
            // ProjectUnits name, so the constructor fails on such a setting.
            this.PrUnit = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), this.diy.Settings.FN);
        }

        #region PUBLIC EVENTS
        /// <summary>
        /// Public event raised when the ground map data have changed.
        /// </summary>
        public event EventHandler GMapChanged;

        /// <summary>
        /// Reloads the data, sets the filter caption and image, and appends a menu item that
        /// selects every grid row. It then disables CancelEdit and reapplies the unit columns. Each
        /// call appends one more item to dje.
        /// </summary>
        private void InvokeGMapChanged(Object sender, EventArgs e)
        {
            RefreshData(null);
            // Set search options and Filter bar content in DockPanel
            djh.Text = diy.Core.Language.GS(GStrings.strFormFilter);
            djh.Image = XGSLabGlobals.Resources.Res.Clear_16x16;
            ToolStripMenuItem infoMessages = new ToolStripMenuItem(diy.Core.Language.GS(GStrings.strFormRecover), null, this.mapDataView_GotFocus);
            infoMessages.Image = XGSLabGlobals.Resources.Res.Select_all_16x16;
            int lineCopy = dje.Items.Add(infoMessages);

            this.djp.Buttons.CancelEdit.Enabled = false;

            this.OnCopyValuesAction();
            this.OnCopyValuesAction(djj);
        }
        #endregion

        #region BASE AND CUSTOM METHODS


        /// <summary>
        /// The focused column's value is still uncommitted while it is being edited, so it is read
        /// from the active editor; any other field comes from the focused row. double.Parse follows
        /// the current culture, so "2.5" gives 2.5 under a dot-decimal culture, and text that fails
        /// to parse, such as "abc", gives 0.
        /// </summary>
        private double NumericValue(string fName)
        {
            if (gc_current == null)
                return 0;
            string numStr = "";
            if (gc_current.FieldName == fName)
            {
                if (djj.ActiveEditor == null) 
                    return 0;
                numStr = djj.ActiveEditor.Text;
            }
            else
            {
                numStr = djj.GetFocusedRowCellValue(fName).ToString();
            }
            try
            {
                return double.Parse(numStr);
            }
            catch (Exception)
            {
                return 0;
            }

        }

        private void mapDataView_GotFocus(object sender, EventArgs e)
        {
            // MultiSelect is enabled on djj, so this selects every row, not just the focused one.
            djj.SelectAll();
        }

        /// <summary>
        /// Method that is called when the Load event is raised. Apply settings to the screen
        /// that is specific to the program.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMapEdit_Load(object sender, EventArgs e)
        {
            RefreshData(null);
            // Set after the refresh so that the form counts as editing only once its rows are
            // bound.
            diy.Status.O = XGSLabStatusEnum.Editing;
        }

        /// <summary>
        /// This method is called when the Refresh Button is pressed.
        /// <p>This method clears all previous data, and re-loads them from the DB.</p>
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            try
            {
                // Without a project or context the method returns before the title or binding is
                // touched, and the grid keeps whatever it showed.
                if (diy.Project == null)
                    return;
                if (diy.Project.ctx == null)
                    return;
                this.Text = diy.Core.Language.GS(GStrings.strMapEdit);

                // Loads only this project's points into the context. Local still holds any entries
                // tracked before.
                diy.Project.ctx.GroundMap.Where(t => t.IDProject == this.diy.Project.IDProject).Load();
                // Clearing DataSource first makes djd drop the old list before binding the new
                // one. ToBindingList keeps the grid and Local in step, so grid additions and
                // removals reach the context.
                djd.DataSource = null;
                djd.DataSource = diy.Project.ctx.GroundMap.Local.ToBindingList();

                djj.RefreshData();
            }
            catch (Exception ex)
            {
                RN(ex);
            }
        }

        /// <summary>
        /// This method discards the pending changes of the 'GroundMap' entries.
        /// </summary>
        public override void NN(NavigatorButtonClickEventArgs e)
        {
            // Added entries are detached, so new rows leave the context. Deleted entries are
            // reloaded from the database, which brings them back as Unchanged. Modified entries
            // are marked Unchanged, so they are left out of the next save. Unchanged entries fall
            // through the switch untouched.
            foreach (var entry in diy.Project.ctx.ChangeTracker.Entries<GroundMap>())
            {
                switch (entry.State)
                {
                    case EntityState.Added:
                        entry.State = EntityState.Detached;
                        break;
                    case EntityState.Deleted:
                        entry.Reload();
                        break;
                    case EntityState.Modified:
                        entry.State = EntityState.Unchanged;
                        break;
                }
            }
            e.Handled = true;
            // false tells the binding that only the values changed, not the schema, so the grid
            // rereads the rows without rebuilding its columns.
            djd.ResetBindings(false);
        }

        /// <summary>
        /// Returns true without asking while the status is below HasMeshData. Otherwise a yes
        /// resets the status to Editing, expands two Study panel group boxes, marks the calculation
        /// unsaved, raises GMapChanged and returns true. A no discards the changes of every local
        /// entry and returns false.
        /// </summary>
        public bool OnMapChange(object sender)
        {
            // Copied before the prompt, so the discard loop walks a fixed list even if discarding
            // changes alters Local.
            List<GroundMap> erased_maps = diy.Project.ctx.GroundMap.Local.ToList();

            // Compares the enum values as integers, so every status ordered at or after
            // HasMeshData triggers the question.
            if ((int)diy.Status.O >= (int)XGSLabStatusEnum.HasMeshData)
            {
                bool mapChanged = VL.O(diy.Core.Language.GS(GStrings.strMapArraySelectChangeQ)
                                + " " + diy.Core.Language.GS(GStrings.strStudyCondsMapRemoveQ), "");

                if (mapChanged)
                {
                    diy.Status.O = XGSLabStatusEnum.Editing;

                    MainWindow.DetailPanel.ExpandGrpBox(true, XGSLab.Controls.PanelPages.Study, 0);
                    MainWindow.DetailPanel.ExpandGrpBox(true, XGSLab.Controls.PanelPages.Study, 1);

                    diy.Storage.FN(false, true);
                    diy.Calc.CalcSaved = false;

                    // With no subscribers the event is null, and the check skips raising it.
                    if (GMapChanged != null)
                        GMapChanged(sender, EventArgs.Empty);
                    return mapChanged;
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (GroundMap erased in erased_maps)
                    {
                        UProjectEF.DiscardChanges(diy.Project.ctx, erased);
                    }
                    Cursor.Current = Cursors.Default;

                    return mapChanged;
                }

            }
            return true;

        }

        /// <summary>
        /// This method removes the selected 'GroundMap' database entries.
        /// </summary>
        public override void AN()
        {
            // Does nothing when no row is selected or when either question is declined.
            GridView view = djj;

            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows.Length == 0) return;

            if (!VL.O(diy.Core.Language.GS(GStrings.strMapDelQ), "")) return;
            // The mesh-data check runs once rows are selected and their removal confirmed, so the
            // results are given up only for a removal that goes ahead; declining it cancels it.
            if (!OnMapChange(view)) return;

            Cursor.Current = Cursors.WaitCursor;

            // Eliminamos los puntos seleccionados
            List<GroundMap> gMaps = new List<GroundMap>();
            // Rows are turned into GroundMap objects before anything is removed, because removing
            // items from the bound list shifts which row each selected handle points to.
            foreach (int iRow in selectedRows)
            {
                GroundMap map = (GroundMap)view.GetRow(iRow);
                gMaps.Add(map);
            }
            // Change detection is off while the batch is removed from Local, so the context does
            // not rescan its entries on every Remove. It is switched back on right after.
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
            gMaps.ForEach(grid => diy.Project.ctx.GroundMap.Local.Remove(grid));
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;

            CN();
            view.RefreshData();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This method removes the selected 'GroundMap' database entries.
        /// </summary>
        public override void O(NavigatorButtonClickEventArgs e)
        {
            // Handled is set so the navigator does not run its own remove on the focused row after
            // AN.
            AN();
            e.Handled = true;
        }

        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // The base save runs first. Both the save counter and the edit counter are then raised
            // by one on each call.
            base.SaveRecord(e);
            diy.Properties.Counters[CounterEnum.GroundMapSave]++;
            diy.Properties.Counters[CounterEnum.GroundMapEdit]++;
            MainWindow.Messages.O(MessageKind.Info, HFX.CF, ((MainApplication)diy).O.O("strMapSaved"), true);
        }

        public void SaveData()
        {
            // Gives callers outside the navigator the same path as pressing EndEdit.
            SaveRecord(new NavigatorButtonClickEventArgs(djp.Buttons.EndEdit));
        }

        /// <summary>
        /// This method provides some specific program utilities.
        /// </summary>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            base.CustomAction(e);
        }

        private void XGridMapView_MouseWheel(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;

            // Closing the editor saves the value being typed before the focus moves to another
            // row.
            view.CloseEditor();

            // A negative delta moves to the next row and a positive one to the previous row. A
            // zero delta moves nowhere.
            if (e.Delta < 0)
            {
                view.MoveNext();
            }
            else if (e.Delta > 0)
            {
                view.MovePrev();
            }

            // Marking the event handled stops the grid's default wheel scrolling from also
            // running.
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        private void XGridMapView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            BVN.O(sender, e);
        }

        #endregion

        #region RIBBON OPTIONS

        private void mrbMGroundMap_SelectedPageChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void xGridMapView_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        #endregion

        #region MEASURE UNITS

        /// <summary>
        /// Applies the same unit choice to the X, Y and dz columns. Invalidate then repaints the
        /// grid so the new settings show.
        /// </summary>
        private void OnCopyValuesAction()
        {
            GridColumn FACX = djj.Columns.ColumnByFieldName("X");
            GridColumn _XN = VResUnits.SetUnitColumn(FACX, PrUnit == ProjectUnits.Metric ? EDataType.length : EDataType.lengthIS, 0, 1.00);
            GridColumn _FN = VResUnits.SetUnitColumn(djj.Columns.ColumnByFieldName("Y"), PrUnit == ProjectUnits.Metric ? EDataType.length : EDataType.lengthIS, 0, 1.00);
            GridColumn _JN = VResUnits.SetUnitColumn(djj.Columns.ColumnByFieldName("dz"), PrUnit == ProjectUnits.Metric ? EDataType.length : EDataType.lengthIS, 0, 1.00);
            djj.Invalidate();
        }

        #endregion
    }
}
