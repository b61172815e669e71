/*
 * Edits a library of conductor line definitions (LibLines entities) held in the project's Entity
 * Framework context through a banded DevExpress grid. IN loads ctx.LibLines into the context's
 * local cache and binds djd to its binding list, so grid edits change the tracked entities
 * directly. CellValueChanged keeps bndl_D and CrcCode in step with edited values, and ValidateRow
 * runs RN for the per-row checks. CellValueChanging clears eoi to mark pending edits and sets eoj
 * when the edited line is used by a type-4 conductor. SaveRecord rejects blank descriptions, fills
 * missing CrcCode values and defers to the base save, while leaving the form (ZN) asks whether to
 * apply or discard unsaved edits.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes;

namespace A
{
    /// <summary>
    /// The owner-taking constructor passes LibFormsType.Condtype_lib to the KNN base; the grid
    /// control dji, its view djj, the data source djd and the navigator djp used below come from
    /// that base.
    /// </summary>
    public class CXN : KNN
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main view of dji, set in InitializeComponent; every row read, selection and column error
        /// in this class goes through it.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaterial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMatName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMatType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCondType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiameter2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaterial2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaterial1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSection2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSection1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMantleLay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStpitch;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWireDs;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCrc;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStdStranding;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoreGapLay;
        /// <summary>
        /// lookUpMaterial1 draws its items from materials1BindingSource, and lookUpMaterial2 draws
        /// from materials2BindingSource; LoadMaterials and VN fill each source with its own list.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUpMaterial1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUpMaterial2;
        private System.Windows.Forms.BindingSource materials1BindingSource;
        private System.Windows.Forms.BindingSource materials2BindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBundleCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBundleOuterDiameter;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiameter1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescription;
        /// <summary>
        /// Only given an item type in InitializeComponent; no code here fills it with rows.
        /// </summary>
        private System.Windows.Forms.BindingSource materialsBindingSource;
        private System.Windows.Forms.BindingSource condTypeBindingSource;
        /// <summary>
        /// Lookup editor backed by condTypeBindingSource, which CXN_Load fills with the ConTypeMap
        /// entries whose CType is 4.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUpCondType;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandConductor;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandProfileControl;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandB1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandStranding;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandB2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandBundle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIdCond;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBundleDiameter;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInternalIdCondRev;

        /// <summary>
        /// Builds the controls only; the owner and the library type reach the base only through the
        /// other constructor.
        /// </summary>
        public CXN()
        {
            this.InitializeComponent();
        }

        public CXN(IApplication owner)
            : base(owner, LibFormsType.Condtype_lib)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs once on load, in this order: data is bound before LocalizeGrid captions the
        /// columns, and the new-item row that InitializeComponent placed at the bottom of djj is
        /// then hidden, so rows are added only through FN or the duplicate button.
        /// </summary>
        private void CXN_Load(object sender, System.EventArgs e)
        {
            this.djj.OptionsView.ShowGroupPanel = true;
            this.RefreshData((DevExpress.XtraEditors.NavigatorButtonClickEventArgs)null);
            this.LocalizeGrid();
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            this.LoadMaterials();
            // Keeps only conductor types with CType 4, the same code that CreateNewLine assigns as
            // IdCondType and that CellValueChanging filters conductors on.
            this.condTypeBindingSource.DataSource = (object)this.diy.Properties.Lang.ConTypeMap.Where<ConductorTypeItem>((System.Func<ConductorTypeItem, bool>)(ct => ct.CType == 4)).ToList<ConductorTypeItem>();
            this.djh.Text = ((MainApplication)this.diy).O.O("UD_565");
            this.djh.Image = (System.Drawing.Image)OZ.Clear_16x16;
            // Context menu entries are added to dje at run time rather than in
            // InitializeComponent; each sends the selected row to its own handler below.
            System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem(((MainApplication)this.diy).O.O("UD_1746"), (System.Drawing.Image)null, new System.EventHandler(this.SetConductorFromLibrary_Click));
            menuItem.Image = (System.Drawing.Image)OZ.SetRec_16x16;
            this.dje.Items.Add((System.Windows.Forms.ToolStripItem)menuItem);
            menuItem = new System.Windows.Forms.ToolStripMenuItem(((MainApplication)this.diy).O.O("UD_1279"), (System.Drawing.Image)null, new System.EventHandler(this.EditRecord_Click));
            menuItem.Image = (System.Drawing.Image)OZ.Edit_16x16;
            this.dje.Items.Add((System.Windows.Forms.ToolStripItem)menuItem);
            this.Text = ((MainApplication)this.diy).O.O("UD_1368");
            this.AddCustomButtons();
        }

        /// <summary>
        /// Returns without touching either lookup when no context is open, so lookups keep their
        /// previous lists.
        /// </summary>
        private void LoadMaterials()
        {
            if (this.diy.Project.ctx == null)
                return;
            // The Where runs as a query on the context, and each ToList makes its own list, so the
            // two lookups never share one list object.
            this.materials1BindingSource.DataSource = (object)this.diy.Project.ctx.LibMaterials.Where<XGSLabData.db.LibMaterials>((System.Linq.Expressions.Expression<System.Func<XGSLabData.db.LibMaterials, bool>>)(Mat => Mat.Type == "Cond"))
    .ToList<XGSLabData.db.LibMaterials>();
            this.materials2BindingSource.DataSource = (object)this.diy.Project.ctx.LibMaterials.Where<XGSLabData.db.LibMaterials>((System.Linq.Expressions.Expression<System.Func<XGSLabData.db.LibMaterials, bool>>)(Mat => Mat.Type == "Cond"))
    .ToList<XGSLabData.db.LibMaterials>();
        }

        /// <summary>
        /// Acts only when exactly one row is selected and that row is a LibLines; it hands the
        /// line's ID to the detail panel.
        /// </summary>
        private void SetConductorFromLibrary_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = this.bandedGridView;
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows.Length == 0 || selectedRows.Length > 1)
                return;
            XGSLabData.db.LibLines line = view.GetRow(selectedRows[0]) as XGSLabData.db.LibLines;
            if (line == null)
                return;
            MainWindow.DetailPanel.SetConductorFromLib(((MainApplication)this.diy).O.O("UD_1368"), line.ID);
        }

        /// <summary>
        /// Opens the edit dialog for a single selected row; with several rows selected it shows a
        /// message built with the argument 1 and stops.
        /// </summary>
        private void EditRecord_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = this.bandedGridView;
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows.Length == 0)
                return;
            if (selectedRows.Length > 1)
            {
                VL.NN(((MainApplication)this.diy).O.O("UD_1965", new object[1]
                {
                    (object) 1
                }));
                this.Cursor = Cursors.Default;
                return;
            }
            int focusedRowHandle = view.FocusedRowHandle;
            XGSLabData.db.LibLines line = this.bandedGridView.GetRow(selectedRows[0]) as XGSLabData.db.LibLines;
            // The dialog's RN event is wired to EditForm_RecordChanged, so a change made in the
            // dialog reloads the grid through RefreshData.
            JK editForm = new JK(this.diy, line, false);
            editForm.RN += new EventHandler(this.EditForm_RecordChanged);
            DialogResult dialogResult = editForm.ShowDialog();
        }

        /// <summary>
        /// Rebuilds both material lookup lists the same way LoadMaterials does, but with no null
        /// check, so callers need an open project context.
        /// </summary>
        public void VN()
        {
            this.materials1BindingSource.DataSource = (object)this.diy.Project.ctx.LibMaterials.Where<XGSLabData.db.LibMaterials>((System.Linq.Expressions.Expression<System.Func<XGSLabData.db.LibMaterials, bool>>)(Mat => Mat.Type == "Cond"))
    .ToList<XGSLabData.db.LibMaterials>();
            this.materials2BindingSource.DataSource = (object)this.diy.Project.ctx.LibMaterials.Where<XGSLabData.db.LibMaterials>((System.Linq.Expressions.Expression<System.Func<XGSLabData.db.LibMaterials, bool>>)(Mat => Mat.Type == "Cond"))
    .ToList<XGSLabData.db.LibMaterials>();
        }

        /// <summary>
        /// Ignores the navigator arguments and delegates to IN, which is why CXN_Load and
        /// EditForm_RecordChanged can pass null.
        /// </summary>
        public override void RefreshData(
          DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            this.IN();
        }

        /// <summary>
        /// Reloads the grid from the context; it returns silently when no project or context
        /// exists, and exceptions go to RN instead of escaping.
        /// </summary>
        public void IN()
        {
            try
            {
                if (this.diy.Project == null || this.diy.Project.ctx == null)
                    return;
                // Load pulls every LibLines row into ctx.LibLines.Local, which the binding list
                // below wraps, so rows added or removed through Local show up in the grid.
                this.diy.Project.ctx.LibLines.Load();
                UFX.JN(this.diy.Project.ctx, true);
                // Clearing DataSource before reassigning it makes the binding reset even when the
                // list object is unchanged.
                this.djd.DataSource = (object)null;
                this.djd.DataSource = (object)this.diy.Project.ctx.LibLines.Local.ToBindingList<XGSLabData.db.LibLines>();
                this.djj.RefreshData();
            }
            catch (System.Exception ex)
            {
                this.RN(ex);
            }
        }

        /// <summary>
        /// The Tag strings set here are what CustomAction compares against, so both places must
        /// change together; ImageIndex 13 and 21 pick duplicatedrecord.png and NewCondType.ico from
        /// djn.
        /// </summary>
        private void AddCustomButtons()
        {
            DevExpress.XtraEditors.NavigatorCustomButton navigatorCustomButton1 = this.djp.Buttons.CustomButtons.Add();
            navigatorCustomButton1.Tag = (object)"BTN_DuplicateRecord";
            navigatorCustomButton1.Hint = ((MainApplication)this.diy).O.O("UD_1351");
            navigatorCustomButton1.ImageIndex = 13;
            DevExpress.XtraEditors.NavigatorCustomButton navigatorCustomButton2 = this.djp.Buttons.CustomButtons.Add();
            navigatorCustomButton2.Tag = (object)"BTN_NEW_CONDTYPE";
            navigatorCustomButton2.Hint = ((MainApplication)this.diy).O.O("UD_669") + " - " + ((MainApplication)this.diy).O.O("UD_1552");
            navigatorCustomButton2.ImageIndex = 21;
        }

        private void ShowNewConductorTypeInfo()
        {
            Control control = (Control)new CM(ImageType.Cond_New, ((MainApplication)this.diy).O.O("UD_670") + " - " + ((MainApplication)this.diy).O.O("UD_1552"));
            control.Show();
            control.BringToFront();
        }

        /// <summary>
        /// Calls the base handler first, then reacts only to the two tags set in AddCustomButtons;
        /// any other tag returns after the base call.
        /// </summary>
        public override void CustomAction(
          DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            base.CustomAction(e);
            if (e.Button.Tag.ToString() == "BTN_DuplicateRecord")
            {
                if (this.djd.Current == null)
                    return;
                // The duplicate is a clone of the current row with a localized suffix appended to
                // its description, so it does not clash with the source row in RN's
                // duplicate-description check.
                XGSLabData.db.LibLines entity = EntityHelper.Clone<XGSLabData.db.LibLines>((XGSLabData.db.LibLines)this.djd.Current);
                entity.Description = entity.Description + ((MainApplication)this.diy).O.O("UD_390");
                // Adding through the DbSet places the clone in Local, which the bound list wraps;
                // MoveLast then focuses the new last row.
                XGSLabData.db.LibLines added = this.diy.Project.ctx.LibLines.Add(entity);
                YB.O(this.diy, false);
                this.djd.MoveLast();
            }
            else
            {
                if (!(e.Button.Tag.ToString() == "BTN_NEW_CONDTYPE"))
                    return;
                this.ShowNewConductorTypeInfo();
            }
        }

        /// <summary>
        /// Band lookups go by the Name values set in InitializeComponent; SingleOrDefault returns
        /// null for a missing name and the Caption assignment would then throw, so names must stay
        /// in step.
        /// </summary>
        private void LocalizeGrid()
        {
            this.bandedGridView.Bands.SingleOrDefault<DevExpress.XtraGrid.Views.BandedGrid.GridBand>((System.Func<DevExpress.XtraGrid.Views.BandedGrid.GridBand, bool>)(band => band.Name == "BND_CONDUCTOR")).Caption = ((MainApplication)this.diy).O.O("UD_1453");
            this.bandedGridView.Bands.SingleOrDefault<DevExpress.XtraGrid.Views.BandedGrid.GridBand>((System.Func<DevExpress.XtraGrid.Views.BandedGrid.GridBand, bool>)(band => band.Name == "BND_PROFILE_CONTROL")).Caption = ((MainApplication)this.diy).O.O("UD_1496");
            this.bandedGridView.Bands.SingleOrDefault<DevExpress.XtraGrid.Views.BandedGrid.GridBand>((System.Func<DevExpress.XtraGrid.Views.BandedGrid.GridBand, bool>)(band => band.Name == "BND_B1")).Caption = ((MainApplication)this.diy).O.O("UD_258");
            this.bandedGridView.Bands.SingleOrDefault<DevExpress.XtraGrid.Views.BandedGrid.GridBand>((System.Func<DevExpress.XtraGrid.Views.BandedGrid.GridBand, bool>)(band => band.Name == "BND_B2")).Caption = ((MainApplication)this.diy).O.O("UD_258");
            this.bandedGridView.Bands.SingleOrDefault<DevExpress.XtraGrid.Views.BandedGrid.GridBand>((System.Func<DevExpress.XtraGrid.Views.BandedGrid.GridBand, bool>)(band => band.Name == "BND_STRANDING")).Caption = ((MainApplication)this.diy).O.O("UD_267");
            this.bandedGridView.Bands.SingleOrDefault<DevExpress.XtraGrid.Views.BandedGrid.GridBand>((System.Func<DevExpress.XtraGrid.Views.BandedGrid.GridBand, bool>)(band => band.Name == "BND_BUNDLE")).Caption = ((MainApplication)this.diy).O.O("UD_329");
            // The asterisks appended to these captions mark the Description and MatName columns
            // that RN and SaveRecord require to be filled.
            this.bandedGridView.Columns.ColumnByFieldName("Description").Caption = ((MainApplication)this.diy).O.O("UD_643") + " *";
            this.bandedGridView.Columns.ColumnByFieldName("MatName").Caption = ((MainApplication)this.diy).O.O("UD_661") + " *";
            this.bandedGridView.Columns.ColumnByFieldName("IdCond").Caption = ((MainApplication)this.diy).O.O("UD_539");
            this.bandedGridView.Columns.ColumnByFieldName("MatType").Caption = ((MainApplication)this.diy).O.O("UD_554");
            GridColumn gridColumn1 = this.bandedGridView.Columns.ColumnByFieldName("IdCondType");
            gridColumn1.Caption = ((MainApplication)this.diy).O.O("UD_707");
            gridColumn1.ToolTip = ((MainApplication)this.diy).O.O("UD_710");
            GridColumn gridColumn2 = this.bandedGridView.Columns.ColumnByFieldName("cndr_material1");
            gridColumn2.Caption = ((MainApplication)this.diy).O.O("UD_719") + " " + ((MainApplication)this.diy).O.O("UD_614") + " **";
            gridColumn2.ToolTip = ((MainApplication)this.diy).O.O("UD_731");
            GridColumn gridColumn3 = this.bandedGridView.Columns.ColumnByFieldName("cndr_d1");
            gridColumn3.ToolTip = ((MainApplication)this.diy).O.O("UD_888");
            // Each numeric column passes EJ.Decimal0 to VR.O under ProjectUnits.SYSTEM and another
            // EJ format otherwise, together with the same 0.0 and 1.0 arguments.
            VR.O(gridColumn3, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal2, 0.0, 1.0);
            GridColumn gridColumn4 = this.bandedGridView.Columns.ColumnByFieldName("cndr_material2");
            gridColumn4.ToolTip = ((MainApplication)this.diy).O.O("UD_889");
            VR.O(gridColumn4, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal3, 0.0, 1.0);
            GridColumn gridColumn5 = this.bandedGridView.Columns.ColumnByFieldName("cndr_s1");
            gridColumn5.Caption = ((MainApplication)this.diy).O.O("UD_1385") + " " + ((MainApplication)this.diy).O.O("UD_614");
            gridColumn5.ToolTip = ((MainApplication)this.diy).O.O("UD_1403");
            GridColumn index1 = this.bandedGridView.Columns.ColumnByFieldName("cndr_d2");
            index1.ToolTip = ((MainApplication)this.diy).O.O("UD_1452");
            VR.O(index1, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal2, 0.0, 1.0);
            GridColumn index2 = this.bandedGridView.Columns.ColumnByFieldName("cndr_s2");
            index2.ToolTip = ((MainApplication)this.diy).O.O("UD_325");
            VR.O(index2, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal3, 0.0, 1.0);
            this.bandedGridView.Columns.ColumnByFieldName("StdStranding").ToolTip = ((MainApplication)this.diy).O.O("UD_325");
            GridColumn index4 = this.bandedGridView.Columns.ColumnByFieldName("CoreGapLay");
            index4.ToolTip = ((MainApplication)this.diy).O.O("UD_325");
            VR.O(index4, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal2, 0.0, 1.0);
            GridColumn index5 = this.bandedGridView.Columns.ColumnByFieldName("MantleLay");
            index5.ToolTip = ((MainApplication)this.diy).O.O("UD_1553");
            VR.O(index5, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal4, 0.0, 1.0);
            GridColumn index6 = this.bandedGridView.Columns.ColumnByFieldName("Stpitch");
            index6.ToolTip = ((MainApplication)this.diy).O.O("UD_1552");
            VR.O(index6, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal4, 0.0, 1.0);
            GridColumn index7 = this.bandedGridView.Columns.ColumnByFieldName("WireDs");
            index7.ToolTip = ((MainApplication)this.diy).O.O("UD_1657");
            VR.O(index7, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal4, 0.0, 1.0);
            GridColumn index8 = this.bandedGridView.Columns.ColumnByFieldName("crc");
            index8.ToolTip = ((MainApplication)this.diy).O.O("UD_1663");
            VR.O(index8, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal1, 0.0, 1.0);
            GridColumn index12 = this.bandedGridView.Columns.ColumnByFieldName("bndl_d");
            // The tooltip's unit suffix follows the project unit system held in eoh, like the
            // formats above.
            index12.ToolTip = ((MainApplication)this.diy).O.O("UD_1381") + (this.eoh == ProjectUnits.SYSTEM ? " [•C/W/m]" : " [•C/W/mil]");
            VR.O(index12, this.eoh == ProjectUnits.SYSTEM ? EJ.Decimal0 : EJ.Decimal5, 0.0, 1.0);
            this.bandedGridView.Columns.ColumnByFieldName("bndl_n").Caption = ((MainApplication)this.diy).O.O("UD_289");
            this.bandedGridView.Columns.ColumnByFieldName("bndl_D").Caption = ((MainApplication)this.diy).O.O("UD_287");
            this.djj.Invalidate();
        }

        /// <summary>
        /// Aborts with a message at the first line whose description is null or whitespace, before
        /// any CrcCode is filled or status is changed.
        /// </summary>
        public override void SaveRecord(
          DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            foreach (XGSLabData.db.LibLines local in this.diy.Project.ctx.LibLines.Local)
            {
                if (local.Description == null || local.Description.Trim() == "")
                {
                    VL.NN(((MainApplication)this.diy).O.O("UD_2150"));
                    return;
                }
            }
            if (this.diy.Project.ctx.LibLines.Local.ToList<XGSLabData.db.LibLines>().Any<XGSLabData.db.LibLines>((System.Func<XGSLabData.db.LibLines, bool>)(s => s.Description == "")))
                return;
            // ToList takes a snapshot so writing CrcCode cannot disturb the enumeration; only
            // lines with a null or empty CrcCode get one computed from the local materials.
            foreach (XGSLabData.db.LibLines local in this.diy.Project.ctx.LibLines.Local.ToList<XGSLabData.db.LibLines>())
            {
                if (local.CrcCode == "" || local.CrcCode == null)
                    local.CrcCode = UFX.O(local, this.diy.Project.ctx.LibMaterials.Local.ToList<XGSLabData.db.LibMaterials>());
            }
            // A processed project is saved only if BVN.kwu agrees; any other status is set to
            // configured before saving.
            if (this.diy.Status.Value == XGSLabStatusEnum.STR_STATUS_PROCESSED)
            {
                if (!BVN.kwu(this.diy))
                    return;
            }
            else
                this.diy.Status.Value = XGSLabStatusEnum.STR_STATUS_CONFIGURED;
            // eoi is set before the base save so a later ZN call sees no pending edits and does
            // not prompt again.
            this.eoi = true;
            base.SaveRecord(e);
            MainWindow.Messages.O(MessageKind.Information, HFX.CF, ((MainApplication)this.diy).O.O("UD_2856"), true);
            // After saving, the grid is reloaded and the detail panel's type and description combo
            // is updated.
            this.RefreshData((DevExpress.XtraEditors.NavigatorButtonClickEventArgs)null);
            MainWindow.DetailPanel.UpdateComboTypeAndDescription();
        }

        /// <summary>
        /// Commits pending edits; when Storage.XN() is true and eoj shows a used line was changed,
        /// the user must confirm, and declining discards every edit instead.
        /// </summary>
        private void ApplyChanges()
        {
            try
            {
                if (this.diy?.Project?.ctx == null)
                    return;
                if (this.diy.Storage.XN() && this.eoj)
                {
                    if (VL.O(((MainApplication)this.diy).O.O("UD_1997") + " " + ((MainApplication)this.diy).O.O("UD_2796"), ""))
                    {
                        // On confirmation the project status becomes configured, Storage.FN(false,
                        // true) is called and Calc.CalcSaved is cleared after CN.
                        this.CN();
                        this.diy.Status.Value = XGSLabStatusEnum.STR_STATUS_CONFIGURED;
                        this.diy.Storage.FN(false, true);
                        MainWindow.Messages.O(MessageKind.Information, HFX.CF, ((MainApplication)this.diy).O.O("UD_1292"), false);
                        this.diy.Calc.CalcSaved = false;
                    }
                    else
                        this.DiscardChanges();
                }
                else
                {
                    this.CN();
                    MainWindow.Messages.O(MessageKind.Information, HFX.CF, ((MainApplication)this.diy).O.O("UD_1292"), false);
                }
                // Both branches end here, so djd's edit is ended and eoi marked even after a
                // discard; errors are shown and then rethrown to the caller.
                this.djd.EndEdit();
                this.eoi = true;
            }
            catch (Exception ex)
            {
                VL.NN("UD_1285" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Leaving the form runs ZN, which prompts only when eoi shows unsaved edits.
        /// </summary>
        private void CXN_Leave(object sender, System.EventArgs e)
        {
            if (this.diy == null)
                return;
            this.ZN();
        }

        /// <summary>
        /// Sets eoi first so the discard itself is never treated as pending work, then passes each
        /// line from ctx.LibLines to UFX.O and reloads through IN.
        /// </summary>
        private void DiscardChanges()
        {
            this.eoi = true;
            Cursor.Current = Cursors.WaitCursor;
            foreach (XGSLabData.db.LibLines local in this.diy.Project.ctx.LibLines.ToList<XGSLabData.db.LibLines>())
                UFX.O((DbContext)this.diy.Project.ctx, (object)local);
            this.IN();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Does nothing when eoi is set or diy.ZN is true; otherwise it posts the question to the
        /// message window and asks again with VL.O, discarding on a no and applying on a yes.
        /// </summary>
        public void ZN()
        {
            try
            {
                string box1 = ((MainApplication)this.diy).O.O("UD_2803");
                if (this.eoi)
                    return;
                if (!this.diy.ZN)
                {
                    MainWindow.Messages.O(MessageKind.Question, HFX.TF, box1, false);
                    if (!VL.O(box1, ""))
                        this.DiscardChanges();
                    else
                        this.ApplyChanges();
                }
            }
            catch (Exception ex)
            {
                VL.NN("UD_1302" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Deletes the selected rows after a confirmation prompt; nothing happens when no row is
        /// selected.
        /// </summary>
        public override void AN()
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = this.bandedGridView;
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows.Length == 0)
                return;
            if (VL.O(((MainApplication)this.diy).O.O("UD_1285"), ""))
            {
                XGSLabData.db.ProjectInfo projectInfo = YB.krv(this.diy);
                this.diy.MainWindow.JJ();
                List<XGSLabData.db.LibLines> libLinesList = new List<XGSLabData.db.LibLines>();
                // Entities are collected before any removal so the handles from GetSelectedRows
                // still point at the chosen rows while the loop reads them.
                foreach (int num in selectedRows)
                {
                    XGSLabData.db.LibLines row = (XGSLabData.db.LibLines)view.GetRow(num);
                    libLinesList.Add(row);
                }
                // Change detection is off only while removing from Local and is switched back on
                // before CN runs.
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                foreach (XGSLabData.db.LibLines libLines in libLinesList)
                {
                    bool flag = this.diy.Project.ctx.LibLines.Local.Remove(libLines);
                }
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                this.CN();
                view.RefreshData();
                this.diy.MainWindow.LJ();
            }
        }

        /// <summary>
        /// Adds a new line with a generated description, selects it and opens it in the edit
        /// dialog, marking the navigator click handled so the base append does not run.
        /// </summary>
        public override void FN(
          DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            int num = 0;
            List<string> list = this.diy.Project.ctx.LibLines.Local.Select<XGSLabData.db.LibLines, string>((System.Func<XGSLabData.db.LibLines, string>)(l => l.Description)).Distinct<string>().ToList<string>();
            DevExpress.XtraGrid.Views.Grid.GridView mainView = (DevExpress.XtraGrid.Views.Grid.GridView)this.dji.MainView;
            XGSLabData.db.LibLines libLines = new XGSLabData.db.LibLines();
            mainView.FocusedColumn = VR.O(mainView, "Description");
            mainView.ShowEditForm();
            mainView.ShowEditor();
            // num ends equal to the count of distinct descriptions when none equals HFX.YJ
            // exactly, and 0 otherwise; for example three distinct descriptions give num 3 and the
            // name HFX.YJ + " 3*".
            for (int index = 0; index < list.Count<string>(); ++index)
            {
                if (!list.Contains(HFX.YJ))
                    ++num;
            }
            // When that name already exists the number is multiplied by ten, so a taken HFX.YJ + "
            // 3*" gives HFX.YJ + " 30*".
            libLines = !list.Contains(HFX.YJ + " " + num.ToString() + "*") ? this.CreateNewLine(num) : this.CreateNewLine(num * 10);
            this.diy.Project.ctx.LibLines.Local.Add(libLines);
            this.CN();
            JK editForm = new JK(this.diy, libLines, true);
            editForm.RN += new EventHandler(this.EditForm_RecordChanged);
            DialogResult dialogResult = editForm.ShowDialog();
            e.Handled = true;
        }

        /// <summary>
        /// Cancels leaving the row when RN reports any error on it.
        /// </summary>
        private void BandedGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            XGSLabData.db.LibLines row = (XGSLabData.db.LibLines)(sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle);
            e.Valid = this.RN(this.diy, sender, row);
        }

        /// <summary>
        /// Marks each failing column through SetColumnError and returns false if any check failed;
        /// it returns true when no context exists or the row is null.
        /// </summary>
        public bool RN(IApplication owner, object sender, XGSLabData.db.LibLines line)
        {
            if (this.diy?.Project?.ctx == null)
                return true;
            List<XGSLabData.db.LibLines> list = this.diy.Project.ctx.LibLines.ToList<XGSLabData.db.LibLines>();
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            bool flag = true;
            double num1 = 0.0;
            double num2 = 0.0;
            string str1 = this.eoh == ProjectUnits.SYSTEM ? "UD_1595" : "UD_1596";
            string str2 = this.eoh == ProjectUnits.SYSTEM ? "UD_996" : "UD_1011";
            if (line == null)
                return true;
            // Errors from an earlier validation are cleared first so only the current row's faults
            // stay shown.
            gridView.ClearColumnErrors();
            GridColumn gridColumn1 = VR.O(gridView, "MatName");
            GridColumn gridColumn2 = VR.O(gridView, "cndr_d1");
            GridColumn gridColumn3 = VR.O(gridView, "cndr_d2");
            GridColumn gridColumn4 = VR.O(gridView, "cndr_material2");
            GridColumn gridColumn5 = VR.O(gridView, "cndr_material1");
            GridColumn gridColumn6 = VR.O(gridView, "cndr_s2");
            GridColumn gridColumn7 = VR.O(gridView, "cndr_s1");
            GridColumn gridColumn8 = VR.O(gridView, "StdStranding");
            GridColumn gridColumn9 = VR.O(gridView, "CoreGapLay");
            GridColumn gridColumn10 = VR.O(gridView, "MantleLay");
            GridColumn gridColumn11 = VR.O(gridView, "Stpitch");
            GridColumn gridColumn12 = VR.O(gridView, "WireDs");
            GridColumn gridColumn13 = VR.O(gridView, "ElectricResistance");
            BVN.O(ref flag, this.diy, gridView, gridColumn2, line.cndr_d1, Comparisons.Upper, 0.0, 0.0, "UD_2851", "UD_706", "UD_707 " + str1);
            // The inner-conductor area is pi times cndr_d1 squared over four, scaled by 1 +
            // HFX.NX; for cndr_d1 = 10 the unscaled area is 78.54, passed as the bound for the
            // section check.
            num1 = Math.PI * Math.Pow(line.cndr_d1, 2.0) * 0.25 * (1.0 + HFX.NX);
            BVN.O(ref flag, this.diy, gridView, gridColumn4, line.cndr_s1, Comparisons.LowAndEqualThan, 0.0, num1, "UD_2850", "UD_706", "UD_708 " + str2, "UD_2852", num1.ToString("0.00###") + " " + str2);
            if (gridColumn5 != null && !line.cndr_material1.HasValue)
            {
                gridView.SetColumnError(gridColumn5, ((MainApplication)owner).O.O("UD_2848"));
                flag = false;
            }
            // A second layer counts as present when cndr_material2 holds a non-zero value or
            // cndr_s2 or cndr_d2 is positive; only then are the outer diameter and section
            // checked.
            bool hasSecondLayer = (line.cndr_material2.HasValue && line.cndr_material2.GetValueOrDefault() != 0) || line.cndr_s2 > 0.0 || line.cndr_d2 > 0.0;
            if (hasSecondLayer)
            {
                BVN.O(ref flag, this.diy, gridView, gridColumn3, line.cndr_d2, Comparisons.Upper, 0.0, 0.0, "UD_2851", "UD_706", "UD_707 " + str1);
                // cndr_d2 is checked against cndr_d1 as the lower bound, and the error text shows
                // cndr_d1 in 0.00### format.
                BVN.O(ref flag, this.diy, gridView, gridColumn3, line.cndr_d2, Comparisons.Upper, line.cndr_d1, 0.0, "UD_2851", "UD_706", line.cndr_d1.ToString("0.00###") + " " + str1);
                // Annulus area between the two diameters; cndr_d1 = 10 and cndr_d2 = 14 give pi
                // times 96 over four, 75.40 before the HFX.NX factor.
                num2 = Math.PI * (Math.Pow(line.cndr_d2, 2.0) - Math.Pow(line.cndr_d1, 2.0)) * 0.25 * (1.0 + HFX.NX);
                BVN.O(ref flag, this.diy, gridView, gridColumn6, line.cndr_s2, Comparisons.LowAndEqualThan, 0.0, num2, "UD_2850", "UD_706", "UD_2104 " + str2, "UD_2852", num2.ToString("0.00###") + " " + str2);
                if (!line.cndr_material2.HasValue)
                {
                    gridView.SetColumnError(gridColumn7, ((MainApplication)owner).O.O("UD_2848"));
                    flag = false;
                }
            }
            // The bundle checks run only when both the StdStranding and CoreGapLay columns are
            // found in the view.
            if (gridColumn8 != null && gridColumn9 != null)
            {
                BVN.O(ref flag, this.diy, gridView, gridColumn8, line.bndl_n, Comparisons.Upper, 0.0, 0.0, "UD_2851", "UD_706", "UD_329");
                // bndl_D is checked against the larger diameter only for bundles of more than one
                // conductor; cndr_d1 = 10 and cndr_d2 = 14 make 14 the bound.
                if (line.bndl_n > 1.0)
                {
                    double maxDiameter = Math.Max(line.cndr_d2, line.cndr_d1);
                    BVN.O(ref flag, this.diy, gridView, gridColumn9, line.bndl_D, Comparisons.Upper, maxDiameter, 0.0, "UD_2851", "UD_706", maxDiameter.ToString("0.00###") + " " + str2);
                }
            }
            BVN.O(ref flag, this.diy, gridView, gridColumn10, line.cndr_r, Comparisons.IsLesThan, 0.0, 0.0, "UD_2851", "UD_2830", "UD_339");
            BVN.O(ref flag, this.diy, gridView, gridColumn11, line.cndr_l, Comparisons.IsLesThan, 0.0, 0.0, "UD_2851", "UD_2830", "UD_344");
            BVN.O(ref flag, this.diy, gridView, gridColumn12, line.cndr_c, Comparisons.IsLesThan, 0.0, 0.0, "UD_2851", "UD_2830", "UD_340");
            BVN.O(ref flag, this.diy, gridView, gridColumn13, line.cndr_g, Comparisons.IsLesThan, 0.0, 0.0, "UD_2851", "UD_2830", "UD_349");
            // A description is a duplicate when another row with a different ID in ctx.LibLines
            // carries the same text; the first match is enough.
            foreach (XGSLabData.db.LibLines libLines in list)
            {
                if (line.ID != libLines.ID && line.Description == libLines.Description)
                {
                    gridView.SetColumnError(gridColumn1, ((MainApplication)owner).O.O("UD_615"));
                    flag = false;
                    break;
                }
            }
            if (line.Description == "" || line.Description == null)
            {
                gridView.SetColumnError(gridColumn1, ((MainApplication)owner).O.O("UD_2837"));
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Keeps bndl_D at least as large as a newly edited diameter; bndl_D 8 and cndr_d1 changed
        /// to 10 leave bndl_D at 10.
        /// </summary>
        private void BandedGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (this.diy?.Project?.ctx == null)
                return;
            XGSLabData.db.LibLines row = (XGSLabData.db.LibLines)(sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle);
            try
            {
                if (e.Column.FieldName.Equals("cndr_d1"))
                {
                    if (row.bndl_D < row.cndr_d1)
                        row.bndl_D = row.cndr_d1;
                }
                if (e.Column.FieldName.Equals("cndr_d2"))
                {
                    if (row.bndl_D < row.cndr_d2)
                        row.bndl_D = row.cndr_d2;
                }
                // Rows with ID 0 skip the CrcCode update here; SaveRecord computes CrcCode for any
                // line whose code is still empty.
                if (row.ID == 0)
                    return;
                // CrcCode is recomputed from the local materials whenever one of these geometry,
                // material or description fields changes.
                if (e.Column.FieldName == "Description" || e.Column.FieldName == "cndr_d1" || e.Column.FieldName == "cndr_material2" || e.Column.FieldName == "cndr_d2" || e.Column.FieldName == "cndr_s2" || e.Column.FieldName == "StdStranding" || e.Column.FieldName == "CoreGapLay" || e.Column.FieldName == "MantleLay" || e.Column.FieldName == "Stpitch" || e.Column.FieldName == "WireDs" || e.Column.FieldName == "crc" || e.Column.FieldName == "cndr_material1" || e.Column.FieldName == "cndr_s1")
                {
                    List<XGSLabData.db.LibMaterials> list = this.diy.Project.ctx.LibMaterials.Local.ToList<XGSLabData.db.LibMaterials>();
                    row.CrcCode = UFX.O(row, list);
                }
            }
            catch (Exception ex)
            {
                VL.O("LibLines_cnt.RN(CellValueChangedEventArgs) Error: ", ex, (XV)null);
                throw;
            }
        }

        /// <summary>
        /// Reloading the material lists on every entry lets the lookups pick up materials changed
        /// while the form was inactive.
        /// </summary>
        private void CXN_Enter(object sender, System.EventArgs e) => this.LoadMaterials();

        private void EditForm_RecordChanged(object sender, System.EventArgs e) => this.RefreshData((DevExpress.XtraEditors.NavigatorButtonClickEventArgs)null);

        /// <summary>
        /// New lines start as type 4 with cndr_d1 10 and cndr_s1 60; the trailing asterisk in the
        /// description is the pattern FN checks for.
        /// </summary>
        private XGSLabData.db.LibLines CreateNewLine(int number) => new XGSLabData.db.LibLines()
        {
            IdCondType = 4,
            Description = HFX.YJ + " " + number.ToString() + "*",
            cndr_d1 = 10.0,
            cndr_s1 = 60.0
        };

        /// <summary>
        /// Any pending edit clears eoi so ZN will prompt on leave, and eoj is set when a conductor
        /// of type 4 references the edited line through IdCond.
        /// </summary>
        private void BandedGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (this.diy?.Project?.ctx == null)
                return;
            this.eoi = false;
            try
            {
                List<XGSLabData.db.Conductors> list = YB.ksq(this.diy);
                XGSLabData.db.LibLines editedLine = (XGSLabData.db.LibLines)(sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle);
                // When no type-4 conductors exist the ID filter is skipped, but the list is
                // already empty, so eoj stays unchanged.
                list = list.Where<XGSLabData.db.Conductors>((System.Func<XGSLabData.db.Conductors, bool>)(c => c.IdCondType == 4)).ToList<XGSLabData.db.Conductors>();
                if (list.Any<XGSLabData.db.Conductors>())
                    list = list.Where<XGSLabData.db.Conductors>((System.Func<XGSLabData.db.Conductors, bool>)(c => c.IdCond == editedLine.ID)).ToList<XGSLabData.db.Conductors>();
                if (list.Any<XGSLabData.db.Conductors>())
                {
                    // Changes to IdCond, MatType or the three bundle fields never set eoj; any
                    // other field on a used line does.
                    if (e.Column.FieldName != "IdCond" && e.Column.FieldName != "MatType" && e.Column.FieldName != "bndl_d" && e.Column.FieldName != "bndl_n" && e.Column.FieldName != "bndl_D")
                        this.eoj = true;
                }
            }
            catch (Exception ex)
            {
                VL.O("LibLines_cnt.VN(CellValueChangedEventArgs) Error: ", ex, (XV)null);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: binds each banded column to a LibLines field by FieldName, attaches the
        /// three lookup editors, arranges the six bands in visible order, and wires the Load,
        /// Enter, Leave and view events used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(CXN));
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandConductor = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMaterial = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.lookUpCondType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.condTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colMatName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIdCond = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMatType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCondType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandProfileControl = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMaterial1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.lookUpMaterial1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.materials1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colDiameter1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMaterial2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandB1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSection1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.lookUpMaterial2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.materials2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colDiameter2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSection2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandStranding = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colStdStranding = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCoreGapLay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandB2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMantleLay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colStpitch = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWireDs = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCrc = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandBundle = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBundleDiameter = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBundleCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBundleOuterDiameter = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInternalIdCondRev = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.materialsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)this.djd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dji).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.djj).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.djk).BeginInit();
            this.djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.djn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bandedGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookUpCondType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.condTypeBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookUpMaterial1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.materials1BindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookUpMaterial2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.materials2BindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.materialsBindingSource).BeginInit();
            this.SuspendLayout();
            this.djd.DataSource = (object)typeof(XGSLabData.db.LibLines);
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
            gridLevelNode.RelationName = "LibLines";
            this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[1]
            {
        gridLevelNode
            });
            this.dji.MainView = (DevExpress.XtraGrid.Views.Base.BaseView)this.bandedGridView;
            repositoryItemButtonEdit.AutoHeight = false;
            repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton()
            });
            repositoryItemButtonEdit.Name = "repositoryItemButtonEdit1";
            this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[4]
            {
        (DevExpress.XtraEditors.Repository.RepositoryItem) repositoryItemButtonEdit,
        (DevExpress.XtraEditors.Repository.RepositoryItem) this.lookUpMaterial1,
        (DevExpress.XtraEditors.Repository.RepositoryItem) this.lookUpMaterial2,
        (DevExpress.XtraEditors.Repository.RepositoryItem) this.lookUpCondType
            });
            this.dji.Size = new System.Drawing.Size(1433, 484);
            this.dji.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
            {
        (DevExpress.XtraGrid.Views.Base.BaseView) this.bandedGridView
            });
            this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.djj.Appearance.EvenRow.Options.UseBackColor = true;
            this.djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.djj.Appearance.OddRow.Options.UseBackColor = true;
            this.djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.djj.Appearance.Row.Options.UseForeColor = true;
            this.djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsNavigation.AutoFocusNewRow = true;
            this.djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.djj.OptionsSelection.MultiSelect = true;
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.djj.OptionsView.ShowGroupPanel = false;
            this.djk.Size = new System.Drawing.Size(1433, 28);
            this.djn.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject("dojn.ImageStream");
            this.djn.Images.SetKeyName(0, "bullet_go_first.png");
            this.djn.Images.SetKeyName(1, "bullet_go_next.png");
            this.djn.Images.SetKeyName(2, "bullet_go_prev.png");
            this.djn.Images.SetKeyName(3, "bullet_go_last.png");
            this.djn.Images.SetKeyName(4, "toolbar_add1.ico");
            this.djn.Images.SetKeyName(5, "toolbar_del1.ico");
            this.djn.Images.SetKeyName(6, "refreshHS.ico");
            this.djn.Images.SetKeyName(7, "back.ico");
            this.djn.Images.SetKeyName(8, "cancel.ico");
            this.djn.Images.SetKeyName(9, "export.ico");
            this.djn.Images.SetKeyName(10, "save.ico");
            this.djn.Images.SetKeyName(11, "setcomment.ico");
            this.djn.Images.SetKeyName(12, "recordmoved.png");
            this.djn.Images.SetKeyName(13, "duplicatedrecord.png");
            this.djn.Images.SetKeyName(14, "close.ico");
            this.djn.Images.SetKeyName(15, "Conductors_gp.png");
            this.djn.Images.SetKeyName(16, "cancel.ico");
            this.djn.Images.SetKeyName(17, "stocks_success.png");
            this.djn.Images.SetKeyName(18, "ConductorsEditNew.ico");
            this.djn.Images.SetKeyName(19, "importData.ico");
            this.djn.Images.SetKeyName(20, "Audit_32.ico");
            this.djn.Images.SetKeyName(21, "NewCondType.ico");
            this.djp.Buttons.Append.ImageIndex = 4;
            this.djp.Buttons.CancelEdit.ImageIndex = 8;
            this.djp.Buttons.CancelEdit.Visible = false;
            this.djp.Buttons.EndEdit.ImageIndex = 11;
            this.djp.Buttons.First.ImageIndex = 0;
            this.djp.Buttons.ImageList = (object)this.djn;
            this.djp.Buttons.Last.ImageIndex = 3;
            this.djp.Buttons.Next.ImageIndex = 1;
            this.djp.Buttons.NextPage.Visible = false;
            this.djp.Buttons.Prev.ImageIndex = 2;
            this.djp.Buttons.PrevPage.Visible = false;
            this.djp.Buttons.Remove.ImageIndex = 5;
            this.bandedGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.bandedGridView.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bandedGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.bandedGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.bandedGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.bandedGridView.Appearance.FocusedRow.Options.UseFont = true;
            this.bandedGridView.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.bandedGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.bandedGridView.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bandedGridView.Appearance.Row.Options.UseForeColor = true;
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[6]
            {
        this.bandConductor,
        this.bandProfileControl,
        this.bandB1,
        this.bandStranding,
        this.bandB2,
        this.bandBundle
            });
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[22]
            {
        this.colMaterial,
        this.colDescription,
        this.colMatName,
        this.colIdCond,
        this.colMatType,
        this.colCondType,
        this.colMaterial1,
        this.colDiameter1,
        this.colMaterial2,
        this.colSection1,
        this.colDiameter2,
        this.colSection2,
        this.colMantleLay,
        this.colStpitch,
        this.colWireDs,
        this.colCrc,
        this.colStdStranding,
        this.colCoreGapLay,
        this.colBundleDiameter,
        this.colBundleCount,
        this.colBundleOuterDiameter,
        this.colInternalIdCondRev
            });
            this.bandedGridView.GridControl = this.dji;
            this.bandedGridView.Name = "ewb";
            this.bandedGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView.OptionsSelection.MultiSelect = true;
            this.bandedGridView.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView.OptionsView.ShowGroupPanel = false;
            this.bandedGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.BandedGridView_CellValueChanged);
            this.bandedGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.BandedGridView_CellValueChanging);
            this.bandedGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.BandedGridView_ValidateRow);
            this.bandConductor.Caption = "UD_248";
            this.bandConductor.Columns.Add(this.colMaterial);
            this.bandConductor.Columns.Add(this.colDescription);
            this.bandConductor.Columns.Add(this.colMatName);
            this.bandConductor.Columns.Add(this.colIdCond);
            this.bandConductor.Columns.Add(this.colMatType);
            this.bandConductor.Columns.Add(this.colCondType);
            this.bandConductor.Name = "BND_CONDUCTOR";
            this.bandConductor.VisibleIndex = 0;
            this.bandConductor.Width = 440;
            this.colMaterial.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colMaterial.AppearanceCell.Options.UseBackColor = true;
            this.colMaterial.AppearanceCell.Options.UseTextOptions = true;
            this.colMaterial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMaterial.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaterial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaterial.Caption = "MatName";
            this.colMaterial.FieldName = "MatName";
            this.colMaterial.Name = "bandedGridColumn1";
            this.colMaterial.OptionsColumn.ReadOnly = true;
            this.colMaterial.Width = 100;
            this.colDescription.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colDescription.AppearanceCell.Options.UseBackColor = true;
            this.colDescription.AppearanceCell.Options.UseTextOptions = true;
            this.colDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDescription.Caption = "UD_687";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "bandedGridColumn6";
            this.colDescription.Visible = true;
            this.colDescription.Width = 80;
            this.lookUpCondType.AutoHeight = false;
            this.lookUpCondType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.lookUpCondType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
            {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MatName", "MatName", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
            });
            this.lookUpCondType.DataSource = (object)this.condTypeBindingSource;
            this.lookUpCondType.DisplayMember = "MatName";
            this.lookUpCondType.Name = "ILUE_IDCONDType";
            this.lookUpCondType.NullText = "";
            this.lookUpCondType.ValueMember = "MatCode";
            this.condTypeBindingSource.DataSource = (object)typeof(ConductorTypeItem);
            this.colMatName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colMatName.AppearanceCell.Options.UseBackColor = true;
            this.colMatName.AppearanceCell.Options.UseTextOptions = true;
            this.colMatName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMatName.AppearanceHeader.Options.UseTextOptions = true;
            this.colMatName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMatName.Caption = "UD_1237";
            this.colMatName.FieldName = "MatName";
            this.colMatName.Name = "ewd";
            this.colMatName.Visible = true;
            this.colMatName.Width = 80;
            this.colIdCond.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colIdCond.AppearanceCell.Options.UseBackColor = true;
            this.colIdCond.AppearanceHeader.Options.UseTextOptions = true;
            this.colIdCond.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIdCond.Caption = "IdCond";
            this.colIdCond.FieldName = "IdCond";
            this.colIdCond.Name = "BC_2071";
            this.colIdCond.Visible = true;
            this.colIdCond.Width = 70;
            this.colMatType.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colMatType.AppearanceCell.Options.UseBackColor = true;
            this.colMatType.AppearanceCell.Options.UseTextOptions = true;
            this.colMatType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMatType.AppearanceHeader.Options.UseTextOptions = true;
            this.colMatType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMatType.Caption = "MatType";
            this.colMatType.FieldName = "MatType";
            this.colMatType.Name = "bandedGridColumn3";
            this.colMatType.Visible = true;
            this.colMatType.Width = 100;
            this.colCondType.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colCondType.AppearanceCell.Options.UseBackColor = true;
            this.colCondType.AppearanceCell.Options.UseTextOptions = true;
            this.colCondType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCondType.AppearanceHeader.Options.UseTextOptions = true;
            this.colCondType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCondType.Caption = "UD_1527";
            this.colCondType.FieldName = "IdCondType";
            this.colCondType.Name = "CondType";
            this.colCondType.Visible = true;
            this.colCondType.Width = 110;
            this.bandProfileControl.Caption = "UD_1454";
            this.bandProfileControl.Columns.Add(this.colMaterial1);
            this.bandProfileControl.Columns.Add(this.colDiameter1);
            this.bandProfileControl.Columns.Add(this.colMaterial2);
            this.bandProfileControl.Name = "BND_PROFILE_CONTROL";
            this.bandProfileControl.VisibleIndex = 1;
            this.bandProfileControl.Width = 300;
            this.colMaterial1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colMaterial1.AppearanceCell.Options.UseBackColor = true;
            this.colMaterial1.AppearanceCell.Options.UseTextOptions = true;
            this.colMaterial1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMaterial1.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaterial1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaterial1.Caption = "UD_1486";
            this.colMaterial1.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.lookUpMaterial1;
            this.colMaterial1.FieldName = "cndr_material1";
            this.colMaterial1.Name = "cndr_material1";
            this.colMaterial1.Visible = true;
            this.colMaterial1.Width = 100;
            this.lookUpMaterial1.AutoHeight = false;
            this.lookUpMaterial1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.lookUpMaterial1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
            {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MatName", "MatName")
            });
            this.lookUpMaterial1.DataSource = (object)this.materials1BindingSource;
            this.lookUpMaterial1.DisplayMember = "MatName";
            this.lookUpMaterial1.KeyMember = "MatCode";
            this.lookUpMaterial1.Name = "ILUE_CNDR_MATERIAL1";
            this.lookUpMaterial1.NullText = "";
            this.lookUpMaterial1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpMaterial1.ValueMember = "MatCode";
            this.materials1BindingSource.DataSource = (object)typeof(XGSLabData.db.LibMaterials);
            this.colDiameter1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colDiameter1.AppearanceCell.Options.UseBackColor = true;
            this.colDiameter1.AppearanceCell.Options.UseTextOptions = true;
            this.colDiameter1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDiameter1.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiameter1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiameter1.Caption = "UD_679";
            this.colDiameter1.FieldName = "cndr_d1";
            this.colDiameter1.Name = "cndr_d1";
            this.colDiameter1.Visible = true;
            this.colDiameter1.Width = 100;
            this.colMaterial2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colMaterial2.AppearanceCell.Options.UseBackColor = true;
            this.colMaterial2.AppearanceCell.Options.UseTextOptions = true;
            this.colMaterial2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMaterial2.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaterial2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaterial2.Caption = "UD_702";
            this.colMaterial2.FieldName = "cndr_material2";
            this.colMaterial2.Name = "cndr_material2";
            this.colMaterial2.Visible = true;
            this.colMaterial2.Width = 100;
            this.bandB1.Caption = "UD_688";
            this.bandB1.Columns.Add(this.colSection1);
            this.bandB1.Columns.Add(this.colDiameter2);
            this.bandB1.Columns.Add(this.colSection2);
            this.bandB1.Name = "BND_B1";
            this.bandB1.VisibleIndex = 2;
            this.bandB1.Width = 300;
            this.colSection1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colSection1.AppearanceCell.Options.UseBackColor = true;
            this.colSection1.AppearanceCell.Options.UseTextOptions = true;
            this.colSection1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSection1.AppearanceHeader.Options.UseTextOptions = true;
            this.colSection1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSection1.Caption = "UD_697";
            this.colSection1.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.lookUpMaterial2;
            this.colSection1.FieldName = "cndr_s1";
            this.colSection1.Name = "cndr_s1";
            this.colSection1.Visible = true;
            this.colSection1.Width = 100;
            this.lookUpMaterial2.AutoHeight = false;
            this.lookUpMaterial2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.lookUpMaterial2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
            {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MatName", "MatName")
            });
            this.lookUpMaterial2.DataSource = (object)this.materials2BindingSource;
            this.lookUpMaterial2.DisplayMember = "MatName";
            this.lookUpMaterial2.Name = "ILUE_CNDR_MATERIAL";
            this.lookUpMaterial2.NullText = "";
            this.lookUpMaterial2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpMaterial2.ValueMember = "MatCode";
            this.materials2BindingSource.DataSource = (object)typeof(XGSLabData.db.LibMaterials);
            this.colDiameter2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colDiameter2.AppearanceCell.Options.UseBackColor = true;
            this.colDiameter2.AppearanceCell.Options.UseTextOptions = true;
            this.colDiameter2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDiameter2.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiameter2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiameter2.Caption = "UD_1355";
            this.colDiameter2.FieldName = "cndr_d2";
            this.colDiameter2.Name = "cndr_d2";
            this.colDiameter2.Visible = true;
            this.colDiameter2.Width = 100;
            this.colSection2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colSection2.AppearanceCell.Options.UseBackColor = true;
            this.colSection2.AppearanceCell.Options.UseTextOptions = true;
            this.colSection2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSection2.AppearanceHeader.Options.UseTextOptions = true;
            this.colSection2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSection2.Caption = "UD_1357";
            this.colSection2.FieldName = "cndr_s2";
            this.colSection2.Name = "cndr_s2";
            this.colSection2.Visible = true;
            this.colSection2.Width = 100;
            this.bandStranding.Caption = "UD_1484";
            this.bandStranding.Columns.Add(this.colStdStranding);
            this.bandStranding.Columns.Add(this.colCoreGapLay);
            this.bandStranding.Name = "BND_STRANDING";
            this.bandStranding.VisibleIndex = 3;
            this.bandStranding.Width = 120;
            this.colStdStranding.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colStdStranding.AppearanceCell.Options.UseBackColor = true;
            this.colStdStranding.AppearanceCell.Options.UseTextOptions = true;
            this.colStdStranding.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colStdStranding.AppearanceHeader.Options.UseTextOptions = true;
            this.colStdStranding.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStdStranding.Caption = "UD_691";
            this.colStdStranding.FieldName = "StdStranding";
            this.colStdStranding.Name = "StdStranding";
            this.colStdStranding.Visible = true;
            this.colStdStranding.Width = 60;
            this.colCoreGapLay.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colCoreGapLay.AppearanceCell.Options.UseBackColor = true;
            this.colCoreGapLay.AppearanceCell.Options.UseTextOptions = true;
            this.colCoreGapLay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCoreGapLay.AppearanceHeader.Options.UseTextOptions = true;
            this.colCoreGapLay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCoreGapLay.Caption = "UD_1012";
            this.colCoreGapLay.FieldName = "CoreGapLay";
            this.colCoreGapLay.Name = "CoreGapLay";
            this.colCoreGapLay.Visible = true;
            this.colCoreGapLay.Width = 60;
            this.bandB2.Caption = "UD_1374";
            this.bandB2.Columns.Add(this.colMantleLay);
            this.bandB2.Columns.Add(this.colStpitch);
            this.bandB2.Columns.Add(this.colWireDs);
            this.bandB2.Columns.Add(this.colCrc);
            this.bandB2.Name = "BND_B2";
            this.bandB2.VisibleIndex = 4;
            this.bandB2.Width = 240;
            this.colMantleLay.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colMantleLay.AppearanceCell.Options.UseBackColor = true;
            this.colMantleLay.AppearanceCell.Options.UseTextOptions = true;
            this.colMantleLay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMantleLay.AppearanceHeader.Options.UseTextOptions = true;
            this.colMantleLay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMantleLay.Caption = "UD_1008";
            this.colMantleLay.FieldName = "MantleLay";
            this.colMantleLay.Name = "MantleLay";
            this.colMantleLay.Visible = true;
            this.colMantleLay.Width = 60;
            this.colStpitch.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colStpitch.AppearanceCell.Options.UseBackColor = true;
            this.colStpitch.AppearanceCell.Options.UseTextOptions = true;
            this.colStpitch.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colStpitch.AppearanceHeader.Options.UseTextOptions = true;
            this.colStpitch.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStpitch.Caption = "UD_1016";
            this.colStpitch.FieldName = "Stpitch";
            this.colStpitch.Name = "Stpitch";
            this.colStpitch.Visible = true;
            this.colStpitch.Width = 60;
            this.colWireDs.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colWireDs.AppearanceCell.Options.UseBackColor = true;
            this.colWireDs.AppearanceCell.Options.UseTextOptions = true;
            this.colWireDs.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colWireDs.AppearanceHeader.Options.UseTextOptions = true;
            this.colWireDs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWireDs.Caption = "UD_1020";
            this.colWireDs.FieldName = "WireDs";
            this.colWireDs.Name = "WireDs";
            this.colWireDs.Visible = true;
            this.colWireDs.Width = 60;
            this.colCrc.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colCrc.AppearanceCell.Options.UseBackColor = true;
            this.colCrc.AppearanceCell.Options.UseTextOptions = true;
            this.colCrc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCrc.AppearanceHeader.Options.UseTextOptions = true;
            this.colCrc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCrc.Caption = "crc";
            this.colCrc.FieldName = "crc";
            this.colCrc.Name = "crc";
            this.colCrc.Visible = true;
            this.colCrc.Width = 60;
            this.bandBundle.Caption = "UD_325";
            this.bandBundle.Columns.Add(this.colBundleDiameter);
            this.bandBundle.Columns.Add(this.colBundleCount);
            this.bandBundle.Columns.Add(this.colBundleOuterDiameter);
            this.bandBundle.Name = "BND_BUNDLE";
            this.bandBundle.VisibleIndex = 5;
            this.bandBundle.Width = 270;
            this.colBundleDiameter.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colBundleDiameter.AppearanceCell.Options.UseBackColor = true;
            this.colBundleDiameter.AppearanceCell.Options.UseTextOptions = true;
            this.colBundleDiameter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBundleDiameter.AppearanceHeader.Options.UseTextOptions = true;
            this.colBundleDiameter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBundleDiameter.Caption = "UD_1265";
            this.colBundleDiameter.FieldName = "bndl_d";
            this.colBundleDiameter.Name = "bndl_d";
            this.colBundleDiameter.Visible = true;
            this.colBundleDiameter.Width = 70;
            this.colBundleCount.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colBundleCount.AppearanceCell.Options.UseBackColor = true;
            this.colBundleCount.AppearanceCell.Options.UseTextOptions = true;
            this.colBundleCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBundleCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colBundleCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBundleCount.FieldName = "bndl_n";
            this.colBundleCount.Name = "bndl_n";
            this.colBundleCount.Visible = true;
            this.colBundleCount.Width = 100;
            this.colBundleOuterDiameter.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            this.colBundleOuterDiameter.AppearanceCell.Options.UseBackColor = true;
            this.colBundleOuterDiameter.AppearanceCell.Options.UseTextOptions = true;
            this.colBundleOuterDiameter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBundleOuterDiameter.AppearanceHeader.Options.UseTextOptions = true;
            this.colBundleOuterDiameter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBundleOuterDiameter.FieldName = "bndl_D";
            this.colBundleOuterDiameter.Name = "bndl_D";
            this.colBundleOuterDiameter.Visible = true;
            this.colBundleOuterDiameter.Width = 100;
            this.colInternalIdCondRev.Caption = "UD_2311";
            this.colInternalIdCondRev.FieldName = "qInternalIdCondRev";
            this.colInternalIdCondRev.Name = "internalIdCondRev";
            this.colInternalIdCondRev.OptionsColumn.AllowEdit = false;
            this.colInternalIdCondRev.OptionsColumn.ReadOnly = true;
            this.materialsBindingSource.DataSource = (object)typeof(XGSLabData.db.LibMaterials);
            this.ClientSize = new System.Drawing.Size(1433, 512);
            this.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.IconOptions.Icon");
            this.Name = "CXN";
            this.Text = "Propriedades e Materiais dos Condutores";
            this.Load += new System.EventHandler(this.CXN_Load);
            this.Enter += new System.EventHandler(this.CXN_Enter);
            this.Leave += new System.EventHandler(this.CXN_Leave);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)this.djk, 0);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)this.dji, 0);
            ((System.ComponentModel.ISupportInitialize)this.djd).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dji).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.djj).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.djk).EndInit();
            this.djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.djn).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bandedGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookUpCondType).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.condTypeBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookUpMaterial1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.materials1BindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookUpMaterial2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.materials2BindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.materialsBindingSource).EndInit();
            this.ResumeLayout(false);
        }
    }
}
