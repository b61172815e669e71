#region File Description
//-----------------------------------------------------------------------------
//
// This is a generic form, aimed to manage the following tables:
//
//		Background
//
//
// End of file description
#endregion


using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using XGSLab;
using XGSLabGlobals.Enums;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using XGSLab.Controls;
using XGSLab.Classes;
using System.Xml.Linq;
using System.Xml.XPath;
using DevExpress.XtraGrid;

namespace A
{
	/// <summary>
	/// Edits the open project's Background records in a grid window built on DataEntryForm. The
	/// service constructor translates the window and reads the project module and unit setting. On
	/// Load, RefreshData binds the grid to the context's local Background collection, then a
	/// select-all menu item, column tooltips and unit formats are added. Deletes go through AN,
	/// which needs a selection, a confirmation and the UpdateCollection gate; at or above
	/// CalculationCompleted that gate asks again, and on yes it resets the calculation state and
	/// raises SGRefresh_Event. Cancelling (NN) reverts pending Background changes by their tracked
	/// state, and a save is counted and reported.
	/// </summary>
	public class DK : DataEntryForm
    {
		#region Class variables


        /// <summary>
        /// While this is null, South_ACT_CellValue returns 0 without reading any cell.
        /// </summary>
        private GridColumn _GridColumn_ID;
        /// <summary>
        /// Set in the service constructor from the open project's info.
        /// </summary>
        private XGSLabModule _XGSLabModule;
        /// <summary>
        /// Backing delegate for SGRefresh_Event, raised in UpdateCollection after the user confirms
        /// editing calculated results.
        /// </summary>
        private EventHandler _SGRefreshHandler;
        /// <summary>
        /// Parsed from the settings text in the service constructor; South_SetGridColumns passes Md
        /// for ProjectUnits.Md and Fd for any other value.
        /// </summary>
        private ProjectUnits _Units;
        /// <summary>
        /// Dispose disposes this only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The columns created in InitializeComponent; their FieldName values are the keys
        /// South_SetGridColumns looks up with ColumnByFieldName.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_Note;
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_xGrid;
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_yGrid;
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_xDisp10;
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_yDisp10;
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_xDisp50;
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_yDisp50b;
        private DevExpress.XtraGrid.Columns.GridColumn gridView_GridColumn_zi;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonZg;

        /// <summary>
        /// The names this window's code and designer give to what the base grid form (DataEntryForm) and the
        /// dialog base (CD) hold. The designer sets them up as DataEntryForm's designer sets djd, dji, djj, djk,
        /// djn and djp (the same hidden embedded-navigator buttons, navigator image indexes and image
        /// keys); the load sets controlNavigator's text and Clear image as the DataEntryForm windows set djh's,
        /// and adds its item to the grid's context menu dje. GK (gk.cs), a DataEntryForm window written the same
        /// way, makes DK's constructor, refresh and save calls under DataEntryForm's and CD's names.
        /// </summary>
        private IApplication z_Shell => diy;
        private BindingSource controlBindingSource => djd;
        private GridControl controlGrid => dji;
        private GridView gridView => djj;
        private PanelControl controlGridPanel => djk;
        private DevExpress.Utils.ImageCollection imageCollection => djn;
        private DataNavigator gridViewNavigator => djp;
        private ToolStripMenuItem controlNavigator => djh;
        private ContextMenuStrip gridContextMenu => dje;

        /// <summary>The translator and confirmation prompt under the names this window's code uses (S).</summary>
        private Shell S => new Shell(diy);

        /// <summary>
        /// Forwards to the app's translator (MainApplication.O) and to VL's yes/no prompt, as GK and DataEntryForm call them:
        /// the form and navigator translation (GK's constructor), the text by key, and the
        /// confirmation DataEntryForm.AN asks before a delete.
        /// </summary>
        private sealed class Shell
        {
            /// <summary>
            /// The only state is the application object, which every call casts to MainApplication,
            /// so an application of another type fails with InvalidCastException.
            /// </summary>
            private readonly IApplication app;
            public Shell(IApplication app) { this.app = app; }
            /// <summary>
            /// Language and UI both return this same wrapper, so S.Language.X and S.UI.X reach the
            /// same methods.
            /// </summary>
            public Shell Language => this;
            public Shell UI => this;
            public void Translate_Form(Control control) => ((MainApplication)app).O.O(control);
            public void Translate_Form(DataNavigator navigator, string prefix) => ((MainApplication)app).O.O(navigator, prefix);
            public string GetComponentValue(string key) => ((MainApplication)app).O.O(key);
            /// <summary>
            /// Callers treat a false answer as a cancel and return without changing data.
            /// </summary>
            public bool Confirmation_Message(string text, string caption) => VL.O(text, caption);
        }
        /// <summary>The last step of the load: GK, written the same way, ends its load with DataEntryForm's VN(view) where DK calls this.</summary>
        private void gridView_GridSetFilters(GridView view) => VN(view);

        /// <summary>The refresh after a delete: RefreshData, as GK's refresh handler calls it.</summary>
        private void gridV_Refresh_click() => RefreshData(null);

        /// <summary>
        /// The column format by the project's unit system (metres or feet), as ConductorsLibraryForm and CXN choose a
        /// column's decimals by it; which format each system gets here is in no file.
        /// </summary>
        private static class U_GridColumn_Format
        {
            /// <summary>
            /// The choice is made in South_SetGridColumns: Md when _Units equals ProjectUnits.Md,
            /// and Fd for every other unit value.
            /// </summary>
            public enum Ss_UnitEnum { Md, Fd }

            public static GridColumn Set_Grid_Column_Format(GridColumn column, Ss_UnitEnum unit)
            {
                throw new NotSupportedException("DK: the background grid's column format per unit system is in no file.");
            }
        }
        #endregion  // Class variables


        #region Constructors

        /// <summary>
        /// Builds the controls only, with no translation and no project read, so _Units keeps its
        /// default value.
        /// </summary>
        public DK()
            : base()
        {
            InitializeComponent();
        }

        public DK(IApplication o_Shell)
            : base(o_Shell)
        {
            InitializeComponent();

            // Translation runs after InitializeComponent, because the controls it walks must
            // already exist.
            S.Language.Translate_Form(this);
            S.Language.Translate_Form(gridViewNavigator, "gridViewNavigator");

            XGSLabData.db.ProjectInfo prj = YB.krv(z_Shell);
            _XGSLabModule = (XGSLabModule)prj.Module;
            // Enum.Parse matches the setting text to a ProjectUnits name, case-sensitively; for
            // example, "Md" gives ProjectUnits.Md, and text that matches no name throws
            // ArgumentException out of the constructor.
            _Units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), z_Shell.Settings.FN);
        }


        #endregion  // Constructors

        #region Events

        /// <summary>
        /// Handlers are stored in _SGRefreshHandler; the sender passed on raise is the control that
        /// UpdateCollection received.
        /// </summary>
        public event EventHandler SGRefresh_Event
        {
            add { _SGRefreshHandler += value; }
            remove { _SGRefreshHandler -= value; }
        }


        #endregion //Events

        #region Event Handlers

        /// <summary>
        /// The binding runs first, then the menu and columns are set up, and DataEntryForm's VN
        /// runs last through gridView_GridSetFilters.
        /// </summary>
        private void DK_Load(object sender, EventArgs e)
        {
            RefreshData(null);

            controlNavigator.Text = S.Language.GetComponentValue("Tooltip_cDK");
            controlNavigator.Image = OZ.Clear_16x16;

            // The added item selects every row, so a following delete through AN takes the whole
            // table.
            ToolStripMenuItem con_menu = new ToolStripMenuItem(S.Language.GetComponentValue("Grid_SelectAll"), null, new EventHandler(gridView_Reporte_Click));
            con_menu.Image = OZ.Select_all_16x16;
            gridContextMenu.Items.Add(con_menu);

            // CancelEdit is also hidden in the designer; disabling it here keeps it off if it is
            // shown later.
            gridViewNavigator.Buttons.CancelEdit.Enabled = false;
            // Every field name looked up there must exist as a column, or the tooltip assignment
            // throws NullReferenceException.
            South_SetGridColumns();
            gridView_GridSetFilters(gridView);
        }

        /// <summary>
        /// For the field of _GridColumn_ID, it reads the active editor's text, which is the
        /// uncommitted value; for any other field, it reads the focused row's stored value.
        /// </summary>
        private double South_ACT_CellValue(string fieldName)
        {
            double celValueDouble = 0;
            if (_GridColumn_ID == null) return celValueDouble;
            string value = "";
            if (_GridColumn_ID.FieldName == fieldName)
            {
                if (gridView.ActiveEditor == null) return celValueDouble;
                value = gridView.ActiveEditor.Text;
            }
            else
            {
                value = gridView.GetFocusedRowCellValue(fieldName).ToString();
            }

            try
            {
                // double.Parse uses the current culture: "12.5" gives 12.5 under a dot-decimal
                // culture, and "abc" falls to the catch and gives 0.
                celValueDouble = double.Parse(value);
            }
            catch (Exception)
            {
                celValueDouble = 0;
            }

            return celValueDouble;
        }


        private void gridView_Reporte_Click(object sender, EventArgs e)
        {
            gridView.SelectAll();
        }

        /// <summary>
        /// After data is loaded, the same delete path runs on the current selection, and the status
        /// is then set to ReadyToCalculate whatever the delete did.
        /// </summary>
        private void XL_Grid_cJs_AfterDataLoaded(object sender, EventArgs e)
        {
            // AN runs its own prompts on the current selection, and it returns at once when no
            // rows are selected.
            AN();
            z_Shell.Status.Value = XGSLabStatusEnum.ReadyToCalculate;
        }

        /// <summary>
        /// Called on Load and after a delete; the navigator argument is not used.
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            CarDat_Grid_RefreshData();
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        public void CarDat_Grid_RefreshData()
        {
            try
            {
                // Nothing is bound when no project or context is open; the return also skips the
                // cursor calls (RN/VN).
                if (z_Shell.Project?.ctx == null) return;

                ((CD)this).RN();
                // Clearing the source first makes the binding source drop its current list and
                // reset fully, even when the new list is the same object.
                controlBindingSource.DataSource = null;
                // In EF6, this list stays in sync with the Local view, so rows added or removed in
                // the grid become tracked adds and deletes before any save.
                controlBindingSource.DataSource = z_Shell.Project.ctx.Background.Local.ToBindingList();
            }
            catch (Exception E)
            {
                ((CD)this).RN(E);
            }

            ((CD)this).VN();
        }

        /// <summary>
        /// Only Background entries are reverted, and any other entity's pending changes stay.
        /// Unchanged entries are left as they are.
        /// </summary>
        public override void NN(NavigatorButtonClickEventArgs e)
        {
            foreach (var entry in z_Shell.Project.ctx.ChangeTracker.Entries<XGSLabData.db.Background>())
            {
                var currentState = entry.State;
                switch (currentState)
                {
                    case System.Data.Entity.EntityState.Deleted:
                        // Reload re-reads the row from the database, which undoes the pending
                        // delete.
                        entry.Reload();
                        break;
                    case System.Data.Entity.EntityState.Modified:
                        // Setting Unchanged also copies the original values back, so the grid
                        // shows the values as they were before the edit.
                        entry.State = EntityState.Unchanged;
                        break;
                    case System.Data.Entity.EntityState.Added:
                        // Detaching drops the new entity from Local, so the row leaves the grid.
                        entry.State = System.Data.Entity.EntityState.Detached;
                        break;
                }
            }
            // Marking the event handled stops the navigator's own cancel from running after this
            // one.
            e.Handled = true;
            // The false argument refreshes values only and keeps the column schema.
            controlBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Gate run before an edit or delete. It returns true with no prompt when the project
        /// status is below CalculationCompleted. At or above CalculationCompleted the user is asked to confirm, and the
        /// return value is that answer, so false tells the caller to abort.
        /// </summary>
        public bool UpdateCollection(object control)
        {   
            // The snapshot is taken before the prompt and is used only in the decline branch;
            // ToList fixes the set that the loop walks.
            var GBList = z_Shell.Project.ctx.Background.Local.ToList();

            // This check relies on the status enum being ordered, with every value at or above
            // CalculationCompleted meaning results already exist.
            if (z_Shell.Status.Value >= XGSLabStatusEnum.CalculationCompleted)
            {
                // The prompt joins two translated texts with a newline and has an empty caption.
                bool x = S.UI.Confirmation_Message(S.Language.GetComponentValue("SG_Need_Report?") + Environment.NewLine +
                                                        S.Language.GetComponentValue("Confirm_Edit"), "");
                if (x)
                {
                    // On confirmation the status is dropped back to ReadyToCalculate, stored results are
                    // cleared and CalcSaved is reset, so results computed from the old records
                    // cannot be kept alongside the edited ones.
                    z_Shell.Status.Value = XGSLabStatusEnum.ReadyToCalculate;
                    MainWindow.DetailPanel.ExpandGrpBox(true, PanelPages.Study, 0);
                    MainWindow.DetailPanel.ExpandGrpBox(true, PanelPages.Study, 1);
                    z_Shell.Storage.FN(false, true);
                    z_Shell.Calc.CalcSaved = false;
                    // With no subscribers the delegate is null and nothing is raised.
                    if (_SGRefreshHandler != null) _SGRefreshHandler(control, EventArgs.Empty);

                    // This returns true, so the caller goes on with its edit or delete.
                    return x;
                }
                else
                {
                    // On decline, each record in the snapshot is passed to UFX.Update under a wait
                    // cursor, and false is returned so the caller aborts.
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (var item in GBList)
                    {
                        UFX.Update(z_Shell.Project.ctx, item);
                    }
                    Cursor.Current = Cursors.Default;
                    return x;
                }
            }

            // Below CalculationCompleted, there is no prompt and no status change.
            return true;
        }

        public override void O(NavigatorButtonClickEventArgs e)
        {
            // Marking the event handled after AN keeps the navigator from running its own removal
            // as well.
            AN();
            e.Handled = true;
        }

        public override void AN()
        {
            GridView gridV = gridView;

            // MultiSelect is on in the designer, so this can hold many row handles, or none.
            int[] sltRows = gridV.GetSelectedRows();
            // An empty selection returns before any prompt is shown.
            if (sltRows.Length == 0) return;

            List<XGSLabData.db.Background> Lista;

            DateTime day = DateTime.Now;
            string ayn = day.ToString("dd/MM/yyyy");
            if (S.UI.Confirmation_Message(S.Language.GetComponentValue("Confirm_Erase_SG?"),
                    "") == false)
            { return; }

            // The calculation gate runs only once rows are selected and the delete is confirmed.
            if (!UpdateCollection(gridV)) { return; }

            XGSLabData.db.ProjectInfo pInfo = YB.krv(z_Shell);

            Cursor.Current = Cursors.WaitCursor;

            Lista = new List<XGSLabData.db.Background>();

            // Entities are collected before any removal, because removing from the bound list
            // shifts the handles: with handles 2 and 5 selected, removing row 2 first moves the
            // old row 5 to handle 4.
            foreach (int fila in sltRows)
            {
                XGSLabData.db.Background _Fi = (XGSLabData.db.Background)gridV.GetRow(fila);
                Lista.Add(_Fi);
            }

            // Detection is off for the loop, so each Remove does not trigger a full DetectChanges
            // scan. Removing from Local marks a loaded entity Deleted.
            z_Shell.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
            foreach (var _Fi in Lista)
            {
                z_Shell.Project.ctx.Background.Local.Remove(_Fi);
            }
            z_Shell.Project.ctx.Configuration.AutoDetectChangesEnabled = true;

            // The list is rebound through RefreshData, and the view is then repainted.
            gridV_Refresh_click();
            gridView.RefreshData();
            Cursor.Current = Cursors.Default;
        }

        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // The counters and the message below run only when base.SaveRecord returns without
            // throwing.
            base.SaveRecord(e);
            z_Shell.Properties.Counters[CounterEnum.SG_RecordSaved]++;
            z_Shell.Properties.Counters[CounterEnum.RecordSaved]++;
            MainWindow.Messages.O(MessageKind.Info, HFX.CF, S.Language.GetComponentValue("Grid_success"), true);
        }

        public void gridView_Grid_SaveData_click()
        {
            // Saves as if the navigator's EndEdit button had been pressed.
            SaveRecord(new NavigatorButtonClickEventArgs(gridViewNavigator.Buttons.EndEdit));
        }

        private void z_gridView_Map_Grid_click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            base.CustomAction(e);
        }

        private void gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
        }

        /// <summary>
        /// For the six coordinate and dispersion columns, this sets a translated tooltip and then
        /// applies the unit format chosen from _Units.
        /// </summary>
        private void South_SetGridColumns()
        {
            GridColumn XYgs_g = gridView.Columns.ColumnByFieldName("XGrid");
            XYgs_g.ToolTip = S.Language.GetComponentValue("Grid_HG_ToolTip");
            GridColumn XYgs_colGHg = U_GridColumn_Format.Set_Grid_Column_Format(XYgs_g, _Units == ProjectUnits.Md
                    ? U_GridColumn_Format.Ss_UnitEnum.Md : U_GridColumn_Format.Ss_UnitEnum.Fd);
            GridColumn XYgs_gYg = gridView.Columns.ColumnByFieldName("YGrid");
            XYgs_gYg.ToolTip = S.Language.GetComponentValue("Grid_YG_ToolTip");
            GridColumn XYgs_colYg = U_GridColumn_Format.Set_Grid_Column_Format(XYgs_gYg, _Units == ProjectUnits.Md
                            ? U_GridColumn_Format.Ss_UnitEnum.Md : U_GridColumn_Format.Ss_UnitEnum.Fd);

            GridColumn xyDispColA10m_g = gridView.Columns.ColumnByFieldName("dispersion_10m_a");
            xyDispColA10m_g.ToolTip = S.Language.GetComponentValue("Grid_10mD_Ang_ToolTip");
            GridColumn xyDispColA10m = U_GridColumn_Format.Set_Grid_Column_Format(xyDispColA10m_g, _Units == ProjectUnits.Md
                    ? U_GridColumn_Format.Ss_UnitEnum.Md : U_GridColumn_Format.Ss_UnitEnum.Fd);
            GridColumn xyDispColA50m_g = gridView.Columns.ColumnByFieldName("dispersion_50m_a");
            xyDispColA50m_g.ToolTip = S.Language.GetComponentValue("Grid_50mD_Ang_Spin_ToolTip");
            GridColumn xyDispColA50m = U_GridColumn_Format.Set_Grid_Column_Format(xyDispColA50m_g, _Units == ProjectUnits.Md
                    ? U_GridColumn_Format.Ss_UnitEnum.Md : U_GridColumn_Format.Ss_UnitEnum.Fd);
            GridColumn xyDispColpx10_g = gridView.Columns.ColumnByFieldName("dispersion_10m_p");
            xyDispColpx10_g.ToolTip = S.Language.GetComponentValue("Grid_10mD_Axi_ToolTip");
            GridColumn xyDispColpx10 = U_GridColumn_Format.Set_Grid_Column_Format(xyDispColpx10_g, _Units == ProjectUnits.Md
                    ? U_GridColumn_Format.Ss_UnitEnum.Md : U_GridColumn_Format.Ss_UnitEnum.Fd);
            GridColumn xyDispColpx50_g = gridView.Columns.ColumnByFieldName("dispersion_50m_p");
            xyDispColpx50_g.ToolTip = S.Language.GetComponentValue("Grid_50mD_Axi_Spin_ToolTip");
            GridColumn xyDispColpx50 = U_GridColumn_Format.Set_Grid_Column_Format(xyDispColpx50_g, _Units == ProjectUnits.Md
                    ? U_GridColumn_Format.Ss_UnitEnum.Md : U_GridColumn_Format.Ss_UnitEnum.Fd);

            // Repaints the view, so the new tooltips and formats show without a data reload.
            gridView.Invalidate();
        }


        /// <summary>
        /// Each wheel event moves the focus one row, whatever its size: a Delta of -120 or -240
        /// moves down one row, +120 moves up one row, and 0 does nothing.
        /// </summary>
        private void gridView_GridMouseEvent(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // The open editor is closed before the focus moves, so the move does not happen in the
            // middle of an edit.
            view.CloseEditor();
            if (e.Delta < 0)
                view.MoveNext();
            else if (e.Delta > 0)
                view.MovePrev();
            // Marking the event handled stops the grid's own wheel scrolling, so the focus moves
            // only through this handler.
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        private void z_gridView_GridMouseEvent(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Row indicator drawing is delegated to BVN.O with the same arguments.
            BVN.O(sender, e);
        }

        /// <summary>
        /// Disposes the designer container, when there is one, before the base form disposes its
        /// own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion //Event Handlers

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButton1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DK));
            this.repositoryItemButtonZg = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridView_GridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_GridColumn_Note = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_GridColumn_xGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_GridColumn_yGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_GridColumn_xDisp10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_GridColumn_yDisp10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_GridColumn_xDisp50 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_GridColumn_yDisp50b = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_GridColumn_zi = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.controlBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlGridPanel)).BeginInit();
            this.controlGridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonZg)).BeginInit();
            this.SuspendLayout();
            // 
            // controlBindingSource
            // 
            this.controlBindingSource.DataSource = typeof(XGSLabData.db.Background);
            // 
            // controlGrid
            // 
            this.controlGrid.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.First.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.controlGrid.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "Background";
            this.controlGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            // 
            // repositoryItemButton1
            // 
            repositoryItemButton1.AutoHeight = false;
            repositoryItemButton1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButton1.Name = "repositoryItemButton1";
            this.controlGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButton1,
            this.repositoryItemButtonZg});
            this.controlGrid.Size = new System.Drawing.Size(848, 362);
            // 
            // gridView
            // 
            this.gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridView.Appearance.Row.Options.UseForeColor = true;
            this.gridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridView_GridColumn_ID,
            this.gridView_GridColumn_Note,
            this.gridView_GridColumn_zi,
            this.gridView_GridColumn_xGrid,
            this.gridView_GridColumn_yGrid,
            this.gridView_GridColumn_xDisp10,
            this.gridView_GridColumn_yDisp10,
            this.gridView_GridColumn_xDisp50,
            this.gridView_GridColumn_yDisp50b});

            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.z_gridView_GridMouseEvent);
            this.gridView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_GridMouseEvent);
            // 
            // controlGridPanel
            // 
            this.controlGridPanel.Size = new System.Drawing.Size(848, 28);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "NB_first.png");
            this.imageCollection.Images.SetKeyName(1, "NB_Prev.png");
            this.imageCollection.Images.SetKeyName(2, "NB_Next.png");
            this.imageCollection.Images.SetKeyName(3, "NB_last.png");
            this.imageCollection.Images.SetKeyName(4, "NB_add.png");
            this.imageCollection.Images.SetKeyName(5, "NB_delete.png");
            this.imageCollection.Images.SetKeyName(6, "NB_edit.png");
            this.imageCollection.Images.SetKeyName(7, "NB_save.png");
            this.imageCollection.Images.SetKeyName(8, "NB_cancel.png");
            this.imageCollection.Images.SetKeyName(9, "clearfilter.png");
            this.imageCollection.Images.SetKeyName(10, "NB_Page_back.png");
            this.imageCollection.Images.SetKeyName(11, "NG_export_to_excel2.png");
            this.imageCollection.Images.SetKeyName(12, "NG_mru_list.png");
            this.imageCollection.Images.SetKeyName(13, "NG_spreadsheet_filter.png");
            this.imageCollection.Images.SetKeyName(14, "NG_layers.png");
            this.imageCollection.Images.SetKeyName(15, "NG_layers_color.png");
            this.imageCollection.Images.SetKeyName(16, "NG_charts.png");
            this.imageCollection.Images.SetKeyName(17, "filterbuilder_16.png");
            this.imageCollection.Images.SetKeyName(18, "nd_refresh_24.png");
            this.imageCollection.Images.SetKeyName(19, "nd_printer.png");
            this.imageCollection.Images.SetKeyName(20, "NB_setting.png");
            this.imageCollection.Images.SetKeyName(21, "NB_image.png");
            // 
            // gridViewNavigator
            // 
            this.gridViewNavigator.Buttons.Append.Enabled = false;
            this.gridViewNavigator.Buttons.Append.ImageIndex = 4;
            this.gridViewNavigator.Buttons.CancelEdit.ImageIndex = 8;
            this.gridViewNavigator.Buttons.CancelEdit.Visible = false;
            this.gridViewNavigator.Buttons.EndEdit.ImageIndex = 11;
            this.gridViewNavigator.Buttons.First.ImageIndex = 0;
            this.gridViewNavigator.Buttons.ImageList = this.imageCollection;
            this.gridViewNavigator.Buttons.Last.ImageIndex = 3;
            this.gridViewNavigator.Buttons.Next.ImageIndex = 1;
            this.gridViewNavigator.Buttons.NextPage.Visible = false;
            this.gridViewNavigator.Buttons.Prev.ImageIndex = 2;
            this.gridViewNavigator.Buttons.PrevPage.Visible = false;
            this.gridViewNavigator.Buttons.Remove.ImageIndex = 5;
            // 
            // repositoryItemButtonZg
            // 
            this.repositoryItemButtonZg.AutoHeight = false;
            this.repositoryItemButtonZg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonZg.Name = "repositoryItemButton1";
            // 
            // gridView_GridColumn_ID
            // 
            this.gridView_GridColumn_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridView_GridColumn_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_GridColumn_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridView_GridColumn_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_GridColumn_ID.FieldName = "ID";
            this.gridView_GridColumn_ID.Name = "gridView_GridColumn_ID";
            this.gridView_GridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridView_GridColumn_ID.Visible = true;
            this.gridView_GridColumn_ID.VisibleIndex = 0;
            this.gridView_GridColumn_ID.Width = 100;
            // 
            // gridView_GridColumn_Note
            // 
            this.gridView_GridColumn_Note.FieldName = "Note";
            this.gridView_GridColumn_Note.Name = "gridView_GridColumn_Note";
            this.gridView_GridColumn_Note.Width = 100;
            // 
            // gridView_GridColumn_xGrid
            // 
            this.gridView_GridColumn_xGrid.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView_GridColumn_xGrid.AppearanceCell.Options.UseBackColor = true;
            this.gridView_GridColumn_xGrid.AppearanceCell.Options.UseTextOptions = true;
            this.gridView_GridColumn_xGrid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_GridColumn_xGrid.AppearanceHeader.Options.UseTextOptions = true;
            this.gridView_GridColumn_xGrid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_GridColumn_xGrid.Caption = "XHg";
            this.gridView_GridColumn_xGrid.DisplayFormat.FormatString = "\'0.00 m;0.00 m;';;";
            this.gridView_GridColumn_xGrid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView_GridColumn_xGrid.FieldName = "XGrid";
            this.gridView_GridColumn_xGrid.Name = "gridView_GridColumn_xGrid";
            this.gridView_GridColumn_xGrid.OptionsColumn.FixedWidth = true;
            this.gridView_GridColumn_xGrid.Visible = true;
            this.gridView_GridColumn_xGrid.VisibleIndex = 2;
            this.gridView_GridColumn_xGrid.Width = 100;
            // 
            // gridView_GridColumn_yGrid
            // 
            this.gridView_GridColumn_yGrid.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView_GridColumn_yGrid.AppearanceCell.Options.UseBackColor = true;
            this.gridView_GridColumn_yGrid.AppearanceCell.Options.UseTextOptions = true;
            this.gridView_GridColumn_yGrid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_GridColumn_yGrid.AppearanceHeader.Options.UseTextOptions = true;
            this.gridView_GridColumn_yGrid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_GridColumn_yGrid.Caption = "YYg";
            this.gridView_GridColumn_yGrid.DisplayFormat.FormatString = "\'0.00 m;0.00 m;';;";
            this.gridView_GridColumn_yGrid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView_GridColumn_yGrid.FieldName = "YGrid";
            this.gridView_GridColumn_yGrid.Name = "gridView_GridColumn_yGrid";
            this.gridView_GridColumn_yGrid.OptionsColumn.FixedWidth = true;
            this.gridView_GridColumn_yGrid.Visible = true;
            this.gridView_GridColumn_yGrid.VisibleIndex = 3;
            this.gridView_GridColumn_yGrid.Width = 100;
            // 
            // gridView_GridColumn_xDisp10
            // 
            this.gridView_GridColumn_xDisp10.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView_GridColumn_xDisp10.AppearanceCell.Options.UseBackColor = true;
            this.gridView_GridColumn_xDisp10.AppearanceCell.Options.UseTextOptions = true;
            this.gridView_GridColumn_xDisp10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_GridColumn_xDisp10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridView_GridColumn_xDisp10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_GridColumn_xDisp10.Caption = "L and R 10 m";
            this.gridView_GridColumn_xDisp10.DisplayFormat.FormatString = "\'0.00 m;0.00 m;';;";
            this.gridView_GridColumn_xDisp10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView_GridColumn_xDisp10.FieldName = "dispersion_10m_a";
            this.gridView_GridColumn_xDisp10.Name = "gridView_GridColumn_xDisp10";
            this.gridView_GridColumn_xDisp10.OptionsColumn.FixedWidth = true;
            this.gridView_GridColumn_xDisp10.Visible = true;
            this.gridView_GridColumn_xDisp10.VisibleIndex = 4;
            this.gridView_GridColumn_xDisp10.Width = 100;
            // 
            // gridView_GridColumn_yDisp10
            // 
            this.gridView_GridColumn_yDisp10.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView_GridColumn_yDisp10.AppearanceCell.Options.UseBackColor = true;
            this.gridView_GridColumn_yDisp10.AppearanceCell.Options.UseTextOptions = true;
            this.gridView_GridColumn_yDisp10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_GridColumn_yDisp10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridView_GridColumn_yDisp10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_GridColumn_yDisp10.Caption = "Front and Rear 10 m";
            this.gridView_GridColumn_yDisp10.DisplayFormat.FormatString = "\'0.00 m;0.00 m;';;";
            this.gridView_GridColumn_yDisp10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView_GridColumn_yDisp10.FieldName = "dispersion_10m_p";
            this.gridView_GridColumn_yDisp10.Name = "gridView_GridColumn_yDisp10";
            this.gridView_GridColumn_yDisp10.OptionsColumn.FixedWidth = true;
            this.gridView_GridColumn_yDisp10.Visible = true;
            this.gridView_GridColumn_yDisp10.VisibleIndex = 5;
            this.gridView_GridColumn_yDisp10.Width = 100;
            // 
            // gridView_GridColumn_xDisp50
            // 
            this.gridView_GridColumn_xDisp50.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView_GridColumn_xDisp50.AppearanceCell.Options.UseBackColor = true;
            this.gridView_GridColumn_xDisp50.AppearanceCell.Options.UseTextOptions = true;
            this.gridView_GridColumn_xDisp50.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_GridColumn_xDisp50.AppearanceHeader.Options.UseTextOptions = true;
            this.gridView_GridColumn_xDisp50.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_GridColumn_xDisp50.Caption = "L and R 50 m";
            this.gridView_GridColumn_xDisp50.DisplayFormat.FormatString = "\'0.00 m;0.00 m;';;";
            this.gridView_GridColumn_xDisp50.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView_GridColumn_xDisp50.FieldName = "dispersion_50m_a";
            this.gridView_GridColumn_xDisp50.Name = "gridView_GridColumn_xDisp50";
            this.gridView_GridColumn_xDisp50.OptionsColumn.FixedWidth = true;
            this.gridView_GridColumn_xDisp50.Visible = true;
            this.gridView_GridColumn_xDisp50.VisibleIndex = 6;
            this.gridView_GridColumn_xDisp50.Width = 100;
            // 
            // gridView_GridColumn_yDisp50b
            // 
            this.gridView_GridColumn_yDisp50b.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView_GridColumn_yDisp50b.AppearanceCell.Options.UseBackColor = true;
            this.gridView_GridColumn_yDisp50b.AppearanceCell.Options.UseTextOptions = true;
            this.gridView_GridColumn_yDisp50b.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_GridColumn_yDisp50b.AppearanceHeader.Options.UseTextOptions = true;
            this.gridView_GridColumn_yDisp50b.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_GridColumn_yDisp50b.Caption = "Front and Rear 50 m";
            this.gridView_GridColumn_yDisp50b.DisplayFormat.FormatString = "\'0.00 m;0.00 m;';;";
            this.gridView_GridColumn_yDisp50b.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView_GridColumn_yDisp50b.FieldName = "dispersion_50m_p";
            this.gridView_GridColumn_yDisp50b.Name = "gridView_GridColumn_yDisp50b";
            this.gridView_GridColumn_yDisp50b.OptionsColumn.FixedWidth = true;
            this.gridView_GridColumn_yDisp50b.Visible = true;
            this.gridView_GridColumn_yDisp50b.VisibleIndex = 7;
            this.gridView_GridColumn_yDisp50b.Width = 100;
            // 
            // gridView_GridColumn_zi
            // 
            this.gridView_GridColumn_zi.Caption = "Condium Attac";
            this.gridView_GridColumn_zi.FieldName = "cond_point_a";
            this.gridView_GridColumn_zi.Name = "gridView_GridColumn_zi";
            this.gridView_GridColumn_zi.Visible = true;
            this.gridView_GridColumn_zi.VisibleIndex = 1;
            // 
            // DK
            // 
            this.ClientSize = new System.Drawing.Size(848, 390);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DK";
            this.Load += new System.EventHandler(this.DK_Load);
            this.Controls.SetChildIndex(this.controlGridPanel, 0);
            this.Controls.SetChildIndex(this.controlGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.controlBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlGridPanel)).EndInit();
            this.controlGridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonZg)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
