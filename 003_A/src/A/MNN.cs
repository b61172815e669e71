/*
 * Shows the project's LibSC library rows in an editable banded grid and keeps them in step with
 * the Entity Framework context. The grid is bound to the context's Local cache. LibMaterials rows
 * of Type "Conductor" feed the conductor and screen material lookups, rows of Type "Wire" feed the
 * two insulation lookups, and a type lookup offers only CType 5 and 6. Load fills these sources,
 * sets localized captions, tooltips and unit formats, and adds copy and modify entries to the
 * shared context menu. Cell edits mirror circuit radii and angles, recompute the screen section
 * and CrcCode, and raise the AllowEdits and ConfirmSave flags. Leaving the form, saving and
 * undoing read those flags and reset them, while row validation checks geometry, materials,
 * constants and unique non-empty descriptions.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Data.Entity;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

using XGSLabData.db;
using PRIROBEXLibrary.Classes;


namespace A
{
    /// <summary>
    /// Derives from KNN and overrides RefreshData, CustomAction, SaveRecord, AN and FN. Every data
    /// change goes through IG.Project.ctx, so most members return early or do nothing when the
    /// project or its context is null.
    /// </summary>
    public class MNN : KNN
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView libSCDGV;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource libMaterialsBindingSourceIWR;
        private System.Windows.Forms.BindingSource libMaterialsBindingSourceIRO;
        private System.Windows.Forms.BindingSource libSCBindingSource;
        private System.Windows.Forms.BindingSource condTypesBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandedGridBand_Errors;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Id;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn CType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_nombre;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGeneral1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGeneral2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGeneral3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGeneral4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandedGridBand_Conductor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_material;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_d;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_s;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_insulation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_ir;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandedGridBand_ConductorConstants;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_r;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_l;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_c;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandedGridBand_Circuits;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_r1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_a1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_r2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_a2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_r3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_a3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandedGridBand_Screen;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn scrn_material;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn scrn_d;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn scrn_s;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn scrn_insulation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn scrn_t;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandedGridBand_ScreenConstants;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn scrn_r;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn scrn_l;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn scrn_c;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandedGridBand_Conformations;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtra1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtra2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtra3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cndr_n;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cndr_n_ComboBox;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCodeCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonLibSCError;

        /// <summary>
        /// This parameterless constructor is used by the designer. Use the IApplication constructor at
        /// runtime so the base form and copy button are set up.
        /// </summary>
        public MNN()
        {
            InitializeComponent();
        }
        public MNN(IApplication ig) : base(ig, LibFormsType.LibSC)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the embedded navigator already has
            // imgListButtonsNavigatorEmbed as its image list when the copy button is added.
            InitButtonCustomEventHandler();
        }

        // This form's code and designer name the base form's members (CD/DataEntryForm) as follows.
        private IApplication IG => diy;
        private IApplication IgRef => diy;
        private DevExpress.XtraGrid.GridControl dataGrid => dji;
        private GridView gridView => djj;
        private BindingSource dataBindingSource => djd;
        private PanelControl navigatorControl => djk;
        private DevExpress.Utils.ImageCollection imgListButtonsNavigatorEmbed => djn;
        private DataNavigator dataGridEmbededNavigator => djp;
        private ContextMenuStrip ctx_universal => dje;
        private ToolStripMenuItem barStaticItemThisLayout => djh;
        private ProjectUnits Units => eoh;
        /// <summary>
        /// False from the first CellValueChanging of an edit until SaveRecord, SaveConductors or
        /// UndoChanges sets it again; while false, UpdateSources asks the user before leaving.
        /// </summary>
        private bool AllowEdits { get => eoi; set => eoi = value; }
        /// <summary>
        /// Raised by CellValueChanging when a record referenced by a type 5 or 6 conductor gets a
        /// non-descriptive edit; SaveConductors reads it to decide whether to ask before saving,
        /// then clears it.
        /// </summary>
        private bool ConfirmSave { get => eoj; set => eoj = value; }
        private void SaveChanges() => CN();
        /// <summary>
        /// Loads the rows before captions and unit formats are applied, then appends two entries to
        /// the shared context menu. Load runs once per form, so each entry is added a single time.
        /// </summary>
        private void MNN_Load(object sender, EventArgs e)
        {
            gridView.OptionsView.ShowGroupPanel = true;
            RefreshData(null);

            SetColumnCaptions();

            // Replaces the designer's Bottom setting. New records come from FN's dialog and the
            // copy button instead.
            gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            ChangeTypeDisplayMemberAndValueMember();

            // CType values 5 and 6 are the same conductor types that NewLibSC assigns and that
            // CellValueChanging uses to find conductors built on a library record.
            condTypesBindingSource.DataSource = IG.Properties.Lang.ConTypeMap.Where(p => p.CType == 5 || p.CType == 6).ToList();
            barStaticItemThisLayout.Text = (IgRef as IApplication).Lang.O(GDN.O(69087));
            barStaticItemThisLayout.Image = OZ.Clear_16x16;

            // CopyConductor works on a single selected row, and ModifyConductor opens that row in
            // a dialog.
            ToolStripMenuItem ct2 = new ToolStripMenuItem((IgRef as IApplication).Lang.O(GDN.O(216371)), null, new EventHandler(CopyConductor));
            ct2.Image = OZ.SetRec_16x16;
            int index = ctx_universal.Items.Add(ct2);

            ToolStripMenuItem ct1 = new ToolStripMenuItem((IgRef as IApplication).Lang.O(GDN.O(183468)), null, new EventHandler(ModifyConductor));
            ct1.Image = OZ.Edit_16x16;
            int index1 = ctx_universal.Items.Add(ct1);

            this.Text = (IgRef as IApplication).Lang.O(GDN.O(17442));
        }
        /// <summary>
        /// Reloads both material lists as ToList snapshots, so materials added since the last call
        /// appear in the lookups. Load and every Enter call it. With no context it returns and the
        /// lists keep their old contents.
        /// </summary>
        private void ChangeTypeDisplayMemberAndValueMember()
        {
            if (IG.Project.ctx == null) return;

            this.libMaterialsBindingSourceIWR.DataSource = IG.Project.ctx.LibMaterials.Where(a => a.Type == "Conductor").ToList();
            this.libMaterialsBindingSourceIRO.DataSource = IG.Project.ctx.LibMaterials.Where(a => a.Type == "Wire").ToList();
        }
        /// <summary>
        /// Acts only when exactly one selected row holds a LibSC. It passes that record's ID, with
        /// the form's localized title, to the main window's detail panel.
        /// </summary>
        private void CopyConductor(object sender, EventArgs e)
        {
            GridView gv = libSCDGV;
            int[] selRow = gv.GetSelectedRows();
            if (selRow.Length == 0)
                return;
            if (selRow.Length > 1)
                return;
            LibSC record = gv.GetRow(selRow[0]) as LibSC;
            if (record == null)
                return;
            MainWindow.DetailPanel.SetConductorFromLib((IgRef as IApplication).Lang.O(GDN.O(17442)), record.ID);
        }
        /// <summary>
        /// Runs the same queries as ChangeTypeDisplayMemberAndValueMember but reads IG.Project.ctx
        /// directly, so callers must ensure a context exists.
        /// </summary>
        public void LanguageRefresh()
        {
            libMaterialsBindingSourceIWR.DataSource = IG.Project.ctx.LibMaterials.Where(a => a.Type == "Conductor").ToList();
            libMaterialsBindingSourceIRO.DataSource = IG.Project.ctx.LibMaterials.Where(a => a.Type == "Wire").ToList();
        }
        /// <summary>
        /// The navigator arguments are ignored, which is why internal callers pass null.
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            RefreshDataLibSC();
        }
        /// <summary>
        /// Load() pulls every LibSC row into the context's tracking cache. The grid is then bound
        /// to Local.ToBindingList(), a list that follows Local, so rows that FN, AN and
        /// CustomAction add to or remove from Local appear in the grid without a requery.
        /// </summary>
        public void RefreshDataLibSC()
        {
            // Any failure while loading or binding is shown through the base form's ExMessage and
            // not rethrown, so callers such as SaveRecord and UndoChanges carry on.
            try
            {
                // With no project or context the binding is left untouched.
                if (IG.Project == null) return;
                if (IG.Project.ctx == null) return;

                IG.Project.ctx.LibSC
                    .Load();

                UFX.FN(IG.Project.ctx, true);

                // Clearing first makes the next assignment a real change, so the binding source
                // resets even when the same list object is assigned again.
                dataBindingSource.DataSource = null;

                dataBindingSource.DataSource = IG.Project.ctx.LibSC.Local.ToBindingList();

                gridView.RefreshData();
            }
            catch (Exception exc)
            {
                ((CD)this).ExMessage(exc);
            }
        }
        /// <summary>
        /// Adds the copy button. Its Tag "cpR" is the key CustomAction compares against, so the two
        /// must change together.
        /// </summary>
        private void InitButtonCustomEventHandler()
        {
            NavigatorCustomButton copyRecord = dataGridEmbededNavigator.Buttons.CustomButtons.Add();
            // Index 13 of imgListButtonsNavigatorEmbed is keyed "copy.ico" in InitializeComponent.
            copyRecord.ImageIndex = 13;
            copyRecord.Hint = (IgRef as IApplication).Lang.O(GDN.O(147769));
            copyRecord.Tag = (object)"cpR";
        }
        /// <summary>
        /// Requeries the material lists whenever focus returns to the form.
        /// </summary>
        private void MNN_Enter(object sender, EventArgs e)
        {
            ChangeTypeDisplayMemberAndValueMember();
        }
        /// <summary>
        /// Base handling runs for every custom button; only the button tagged "cpR" continues past
        /// the check. The current record is cloned, its Description gets a localized suffix so it
        /// differs from the source's name for ValidateRow's uniqueness check, and the clone is
        /// added to the context.
        /// </summary>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            base.CustomAction(e);
            if ((((NavigatorButtonBase)e.Button).Tag).ToString() != "cpR")
                return;
            if (this.dataBindingSource.Current != null)
            {
                LibSC newLibSC = EntityHelper.Clone<LibSC>((LibSC)this.dataBindingSource.Current);
                newLibSC.Description += (IgRef as IApplication).Lang.O(GDN.O(115781));
                IG.Project.ctx.LibSC.Add(newLibSC);
                YB.O(IG, false);
                // A row added to Local is appended to the bound list, so the clone becomes the
                // last row.
                dataBindingSource.MoveLast();
            }
        }
        /// <summary>
        /// Bands are found by Name with SingleOrDefault and columns by field name. A name that
        /// matches nothing yields null and the assignment on it throws, so the names set in
        /// InitializeComponent must match these keys.
        /// </summary>
        private void SetColumnCaptions()
        {
            BandedGridView view = libSCDGV;
            view.Bands.SingleOrDefault(b => b.Name == "bandedGridBand_Errors").Caption = (IgRef as IApplication).Lang.O(GDN.O(80906));
            view.Bands.SingleOrDefault(b => b.Name == "bandedGridBand_Conductor").Caption = (IgRef as IApplication).Lang.O(GDN.O(83608));
            view.Bands.SingleOrDefault(b => b.Name == GDN.O(217754)).Caption = (IgRef as IApplication).Lang.O(GDN.O(216394));
            view.Bands.SingleOrDefault(b => b.Name == GDN.O(217950)).Caption = (IgRef as IApplication).Lang.O(GDN.O(216417));
            view.Bands.SingleOrDefault(b => b.Name == GDN.O(218233)).Caption = (IgRef as IApplication).Lang.O(GDN.O(65202));
            view.Bands.SingleOrDefault(b => b.Name == GDN.O(218535)).Caption = (IgRef as IApplication).Lang.O(GDN.O(216440));
            view.Bands.SingleOrDefault(b => b.Name == GDN.O(97580)).Caption = (IgRef as IApplication).Lang.O(GDN.O(96829));

            view.Columns.ColumnByFieldName(GDN.O(90674)).Caption = (IgRef as IApplication).Lang.O(GDN.O(8431)) + GDN.O(27005);
            view.Columns.ColumnByFieldName(GDN.O(175057)).Caption = (IgRef as IApplication).Lang.O(GDN.O(214644));
            view.Columns.ColumnByFieldName("Description").Caption = (IgRef as IApplication).Lang.O(GDN.O(13359)) + GDN.O(27005);
            view.Columns.ColumnByFieldName(GDN.O(214667)).Caption = (IgRef as IApplication).Lang.O(GDN.O(214692));

            GridColumn column = view.Columns.ColumnByFieldName(GDN.O(216463));
            column.Caption = (IgRef as IApplication).Lang.O(GDN.O(216488));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(216511));

            column = view.Columns.ColumnByFieldName(GDN.O(216534));
            column.Caption = (IgRef as IApplication).Lang.O(GDN.O(216559));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(216582)) + "." + (IgRef as IApplication).Lang.O(GDN.O(216605));

            column = view.Columns.ColumnByFieldName(GDN.O(216628));
            column.Caption = (IgRef as IApplication).Lang.O(GDN.O(13405)) + GDN.O(27005);
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(216655));

            view.Columns.ColumnByFieldName(GDN.O(216678)).ToolTip = (IgRef as IApplication).Lang.O(GDN.O(84685));

            column = view.Columns.ColumnByFieldName(GDN.O(216691));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(80952));
            // Metric projects pass EJ.None; other unit systems pass EJ.Length, Area, PerLength or
            // Depth to VR.SetColumnFormat. The same pattern repeats for every numeric column
            // below.
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Length, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(216704));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(13451));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Area, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(216717));
            column.Caption = (IgRef as IApplication).Lang.O(GDN.O(84839)) + GDN.O(27005);
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(216748));

            column = view.Columns.ColumnByFieldName(GDN.O(216771));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(86752));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Length, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(216786));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(88511));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.PerLength, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(216799));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(88667));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.PerLength, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(216812));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(88745));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.PerLength, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(216825));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(84708)) + " " + (IgRef as IApplication).Lang.O(GDN.O(83608)) + GDN.O(65248);
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Length, 0d, 1d);

            view.Columns.ColumnByFieldName(GDN.O(216840)).ToolTip = (IgRef as IApplication).Lang.O(GDN.O(86775)) + " " + (IgRef as IApplication).Lang.O(GDN.O(83608)) + GDN.O(65248);

            column = view.Columns.ColumnByFieldName(GDN.O(216855));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(84708)) + " " + (IgRef as IApplication).Lang.O(GDN.O(83608)) + GDN.O(65253);
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Length, 0d, 1d);

            view.Columns.ColumnByFieldName(GDN.O(216870)).ToolTip = (IgRef as IApplication).Lang.O(GDN.O(86775)) + " " + (IgRef as IApplication).Lang.O(GDN.O(83608)) + GDN.O(65253);

            column = view.Columns.ColumnByFieldName(GDN.O(216885));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(84708)) + " " + (IgRef as IApplication).Lang.O(GDN.O(83608)) + GDN.O(65258);
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Length, 0d, 1d);

            view.Columns.ColumnByFieldName(GDN.O(216900)).ToolTip = (IgRef as IApplication).Lang.O(GDN.O(86775)) + " " + (IgRef as IApplication).Lang.O(GDN.O(83608)) + GDN.O(65258);

            column = view.Columns.ColumnByFieldName(GDN.O(216915));
            column.Caption = (IgRef as IApplication).Lang.O(GDN.O(13405)) + GDN.O(27005);
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(216942));

            column = view.Columns.ColumnByFieldName(GDN.O(216965));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(80952));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Length, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(216978));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(13451));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Area, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(216991));
            column.Caption = (IgRef as IApplication).Lang.O(GDN.O(84839));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(216748));

            column = view.Columns.ColumnByFieldName(GDN.O(217022));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(84816));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Length, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(217035));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(88511));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.PerLength, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(217048));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(88667));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.PerLength, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(217061));
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(88745));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.PerLength, 0d, 1d);

            column = view.Columns.ColumnByFieldName(GDN.O(81482));
            // The tooltip's final text depends on the project units, like the format below it.
            column.ToolTip = (IgRef as IApplication).Lang.O(GDN.O(165629)) + (Units == ProjectUnits.Metric ? GDN.O(215100) : GDN.O(215087));
            VR.SetColumnFormat(column, Units == ProjectUnits.Metric ? EJ.None : EJ.Depth, 0d, 1d);

            view.Columns.ColumnByFieldName(GDN.O(81452)).Caption = (IgRef as IApplication).Lang.O(GDN.O(215041));
            view.Columns.ColumnByFieldName(GDN.O(81463)).Caption = (IgRef as IApplication).Lang.O(GDN.O(215064));

            // Repaints the view so the new captions and formats show at once.
            gridView.Invalidate();
        }
        /// <summary>
        /// Every cached record with a null or empty CrcCode gets one from UFX.O before saving,
        /// which covers new rows that CellValueChanged skipped while their ID was 0. A Calculated
        /// project continues only if BVN.kwu returns true; any other status is set to Edited.
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            foreach (LibSC item in IG.Project.ctx.LibSC.Local.ToList())
            {
                if (item.CrcCode == "" || item.CrcCode == null)
                {
                    item.CrcCode = UFX.O(item, IG.Project.ctx.LibMaterials.Local.ToList());
                }
            }
            if (IG.Status.Value == XGSLabStatusEnum.Calculated)
            {
                if (!BVN.kwu(IG))
                    return;
            }
            else
            {
                IG.Status.Value = XGSLabStatusEnum.Edited;
            }
            MainWindow.Messages.O(MessageKind.Info, HFX.InfoColor, (IgRef as IApplication).Lang.O(GDN.O(71259)), true);
            // Set before the base save, so leaving the form afterwards does not prompt for the
            // edits just saved.
            AllowEdits = true;
            base.SaveRecord(e);
            RefreshData(null);
            MainWindow.Messages.O(MessageKind.Info, HFX.InfoColor, (IgRef as IApplication).Lang.O(GDN.O(71259)), true);
            // Runs after RefreshData, so the detail panel reads the reloaded records.
            MainWindow.DetailPanel.UpdateComboTypeAndDescription();
        }
        /// <summary>
        /// Several selected rows give a message and stop, and no selection does nothing. One row
        /// opens in VK with false as its third argument (FN passes true for a new record); OK saves
        /// and reloads.
        /// </summary>
        private void ModifyConductor(object sender, EventArgs e)
        {
            GridView gv = libSCDGV;
            int[] index = gv.GetSelectedRows();

            if (index.Length > 1)
            {
                VL.NN((IgRef as IApplication).Lang.O(GDN.O(145843), new object[] { 1 }));
                this.Cursor = Cursors.Default;
                return;
            }
            if (index.Length == 0)
                return;
            XGSLabData.db.LibSC record = libSCDGV.GetRow(index[0]) as XGSLabData.db.LibSC;
            VK vk = new VK(IG, record, false);
            if (vk.ShowDialog() == DialogResult.OK)
            {
                SaveChanges();
                RefreshData(null);
            }
        }
        /// <summary>
        /// Updates changes to the project and saves to disk
        /// </summary>
        private void SaveConductors()
        {
            try
            {
                if (IG != null)
                    if (IG.Project != null)
                        if (IG.Project.ctx != null)
                        {
                            // Asks only when IG.Storage.XN() is true and ConfirmSave was raised by
                            // an edit to a record in use. Yes saves, marks the project Edited,
                            // calls IG.Storage.FN(false) and clears CalcSaved. No discards the
                            // cached LibSC changes through UndoChanges.
                            if (IG.Storage.XN() && ConfirmSave)
                            {
                                if (VL.O((IgRef as IApplication).Lang.O(GDN.O(71190)) + " " + (IgRef as IApplication).Lang.O(GDN.O(71213)), ""))
                                {
                                    SaveChanges();
                                    IG.Status.Value = XGSLabStatusEnum.Edited;
                                    IG.Storage.FN(false);
                                    MainWindow.Messages.O(MessageKind.Info, HFX.InfoColor, (IgRef as IApplication).Lang.O(GDN.O(105280)), false);
                                    IG.Calc.CalcSaved = false;
                                }
                                else
                                {
                                    UndoChanges();
                                }
                            }
                            else
                            {
                                // Without the confirmation condition the changes are saved and
                                // reported directly.
                                SaveChanges();
                                MainWindow.Messages.O(MessageKind.Info, HFX.InfoColor, (IgRef as IApplication).Lang.O(GDN.O(105280)), false);
                            }

                            // Runs after either branch, so the flags are reset and the next Leave
                            // does not prompt again.
                            dataBindingSource.EndEdit();
                            AllowEdits = true;
                            ConfirmSave = false;
                        }
            }
            catch (Exception ex)
            {
                // The error is shown and rethrown. UpdateSources then shows its own message and
                // rethrows it again to the Leave handler.
                VL.NN("Error saving catalog: " + ex.Message);
                throw;
            }
        }
        private void MNN_Leave(object sender, EventArgs e)
        {
            if (IG == null)
            {
                return;
            }
            UpdateSources();
        }
        /// <summary>
        /// Prompts only when an edit began since the last save or undo (AllowEdits false) and IG.ZN
        /// is false. The warning goes to the message panel first. Declining the confirmation undoes
        /// the cached changes, and accepting runs SaveConductors.
        /// </summary>
        public void UpdateSources()
        {
            try
            {
                string header = (IgRef as IApplication).Lang.O(GDN.O(72760));
                if (!AllowEdits && !IG.ZN)
                {
                    MainWindow.Messages.O(MessageKind.Warning, HFX.WarningColor, header, false);
                    if (!VL.O(header, ""))
                    {
                        UndoChanges();
                    }
                    else
                    {
                        SaveConductors();
                    }
                }
            }
            catch (Exception e)
            {
                VL.NN("Error updating data: " + e.Message);
                throw;
            }
        }
        /// <summary>
        /// Deletes every selected row after a confirmation, saves, and refreshes the grid. No
        /// selection or a declined confirmation returns before the wait state begins.
        /// </summary>
        public override void AN()
        {
            GridView gridView1 = libSCDGV;
            int[] fromIndex = gridView1.GetSelectedRows();
            if (fromIndex.Length == 0) return;
            if (!VL.O((IgRef as IApplication).Lang.O(GDN.O(71236)), "")) return;
            ProjectInfo projectInfo = YB.krv(IG);
            IG.MainWindow.BeginWait();

            // Row handles are converted to LibSC objects before any removal, because removing from
            // the bound list renumbers the handles that remain.
            List<LibSC> GridSelectedRows = new List<LibSC>();
            foreach (int rowHandle in fromIndex)
            {
                LibSC gr = (LibSC)gridView1.GetRow(rowHandle);
                GridSelectedRows.Add(gr);
            }
            // Change detection is switched off while the rows are removed and restored before
            // SaveChanges, so the save still sees all changes. Removing an entity from Local marks
            // it Deleted in the context.
            IG.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
            foreach (LibSC gr in GridSelectedRows)
            {
                bool found = IG.Project.ctx.LibSC.Local.Remove(gr);
            }
            IG.Project.ctx.Configuration.AutoDetectChangesEnabled = true;

            SaveChanges();
            gridView1.RefreshData();
            IG.MainWindow.EndWait();
        }
        /// <summary>
        /// Builds a default record, shows it in VK as new, and adds it to the context only on OK.
        /// e.Handled stops the navigator's own processing of the click.
        /// </summary>
        public override void FN(NavigatorButtonClickEventArgs e)
        {
            int count = 0;
            List<string> names = IG.Project.ctx.LibSC.Local.Select(p => p.Description).Distinct().ToList();
            GridView view = (GridView)dataGrid.MainView;
            view.FocusedColumn = VR.ColumnByFieldName(view, GDN.O(189079));
            view.ShowEditForm();
            view.ShowEditor();
            LibSC record;
            int i = 0;
            // The condition does not depend on i, so count ends as the number of distinct
            // descriptions when none equals HFX.NewConductorName, and 0 otherwise. With 4 distinct
            // names and the base name absent, count is 4.
            while (i < names.Count())
            {
                if (!names.Contains(HFX.NewConductorName))
                {
                    count++;
                }
                i++;
            }
            // Continuing the example, the name built with 4 is used when it is free; when it is
            // taken, 4 * 10 = 40 is used instead.
            if (!names.Contains(HFX.NewConductorName + GDN.O(67652) + count.ToString() + GDN.O(34727)))
            {
                record = NewLibSC(count);
            }
            else
            {
                record = NewLibSC(count * 10);
            }
            VK vk = new VK(IG, record, true);
            if (vk.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog leaves the record outside the context, so nothing is saved.
                IG.Project.ctx.LibSC.Local.Add(record);
                SaveChanges();
                RefreshData(null);
            }
            e.Handled = true;
        }
        /// <summary>
        /// YB.CheckLibrary runs before the record is built. The record is not added to the context
        /// here, and its ID stays 0 until it is saved. The angles 0, 120 and 240 follow the same
        /// spacing that CellValueChanged applies. The screen values pass ValidateRow when the skin
        /// coefficient is 0.
        /// </summary>
        private LibSC NewLibSC(int index)
        {
            YB.CheckLibrary(IG);
            return new LibSC()
            {
                IdCondType = 5,
                Description = HFX.NewConductorName + GDN.O(67652) + index.ToString() + GDN.O(34727),
                cndr_d = 100d,
                cndr_s = 4000d,
                cndr_ir = 230d,
                cndr_a1 = 0d,
                cndr_a2 = 120d,
                cndr_a3 = 240d,
                scrn_d = 500d,
                scrn_s = 30159d
            };
        }
        /// <summary>
        /// Sets AllowEdits first, then runs a database query over LibSC (not Local) and passes each
        /// row with the context to UFX.O before rebinding the grid.
        /// </summary>
        private void UndoChanges()
        {
            AllowEdits = true;
            Cursor.Current = Cursors.WaitCursor;
            foreach (LibSC item in IG.Project.ctx.LibSC.ToList())
            {
                UFX.O(IG.Project.ctx, item);
            }
            RefreshDataLibSC();
            Cursor.Current = Cursors.Default;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// libSCDGV becomes the grid's MainView and carries the seven bands, the columns and the
        /// four event handlers. The band Names here are what SetColumnCaptions looks up. The column
        /// FieldNames are what ValidateRow and the edit handlers compare against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MNN));
            this.repositoryItemButtonLibSCError = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.libSCDGV = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandedGridBand_Errors = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.Id = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.CType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.condTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cndr_nombre = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGeneral1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGeneral2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGeneral3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGeneral4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridBand_Conductor = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.cndr_n = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_n_ComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.cndr_material = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.libMaterialsBindingSourceIWR = new System.Windows.Forms.BindingSource(this.components);
            this.cndr_d = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_s = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_insulation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.libMaterialsBindingSourceIRO = new System.Windows.Forms.BindingSource(this.components);
            this.cndr_ir = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridBand_ConductorConstants = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.cndr_r = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_l = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_c = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridBand_Circuits = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.cndr_r1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_a1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_r2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_a2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_r3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cndr_a3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridBand_Screen = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.scrn_material = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.scrn_d = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.scrn_s = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.scrn_insulation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.scrn_t = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridBand_ScreenConstants = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.scrn_r = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.scrn_l = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.scrn_c = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridBand_Conformations = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colExtra1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colExtra2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colExtra3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.libSCBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colCodeCheck = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorControl)).BeginInit();
            this.navigatorControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgListButtonsNavigatorEmbed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonLibSCError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.libSCDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.condTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cndr_n_ComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.libMaterialsBindingSourceIWR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.libMaterialsBindingSourceIRO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.libSCBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(XGSLabData.db.LibSC);
            // 
            // dataGrid
            // 
            this.dataGrid.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.First.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "Level1";
            this.dataGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.dataGrid.MainView = this.libSCDGV;
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButtonEdit1.Name = "emb_cat_errors";
            this.dataGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit1,
            this.repositoryItemButtonLibSCError,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit5,
            this.repositoryItemLookUpEdit4,
            this.cndr_n_ComboBox});
            this.dataGrid.Size = new System.Drawing.Size(1228, 484);
            this.dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.libSCDGV});
            // 
            // gridView
            // 
            this.gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridView.Appearance.Row.Options.UseForeColor = true;
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // navigatorControl
            // 
            this.navigatorControl.Size = new System.Drawing.Size(1228, 28);
            // 
            // imgListButtonsNavigatorEmbed
            // 
            this.imgListButtonsNavigatorEmbed.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgListButtonsNavigatorEmbed.ImageStream")));
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(0, "first.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(1, "Next.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(2, "prior.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(3, "last.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(4, "Add.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(5, "remove.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(6, "Edit.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(7, "save.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(8, "undo.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(9, "Wrong (1).ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(10, "Question.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(11, "De-Activate.ICO");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(12, "Search (1).ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(13, "copy.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(14, "connect.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(15, "Conductor.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(16, "Excel_16.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(17, "wrn.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(18, "add.ico");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(19, "CatalogEN.png");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(20, "CatalogIT.png");
            this.imgListButtonsNavigatorEmbed.Images.SetKeyName(21, "CatalogFR.png");
            // 
            // dataGridEmbededNavigator
            // 
            this.dataGridEmbededNavigator.Buttons.Append.ImageIndex = 4;
            this.dataGridEmbededNavigator.Buttons.CancelEdit.ImageIndex = 8;
            this.dataGridEmbededNavigator.Buttons.CancelEdit.Visible = false;
            this.dataGridEmbededNavigator.Buttons.EndEdit.ImageIndex = 11;
            this.dataGridEmbededNavigator.Buttons.First.ImageIndex = 0;
            this.dataGridEmbededNavigator.Buttons.ImageList = this.imgListButtonsNavigatorEmbed;
            this.dataGridEmbededNavigator.Buttons.Last.ImageIndex = 3;
            this.dataGridEmbededNavigator.Buttons.Next.ImageIndex = 1;
            this.dataGridEmbededNavigator.Buttons.NextPage.Visible = false;
            this.dataGridEmbededNavigator.Buttons.Prev.ImageIndex = 2;
            this.dataGridEmbededNavigator.Buttons.PrevPage.Visible = false;
            this.dataGridEmbededNavigator.Buttons.Remove.ImageIndex = 5;
            // 
            // repositoryItemButtonLibSCError
            // 
            this.repositoryItemButtonLibSCError.AutoHeight = false;
            this.repositoryItemButtonLibSCError.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonLibSCError.Name = "emb_cat_errors";
            // 
            // libSCDGV
            // 
            this.libSCDGV.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.libSCDGV.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.libSCDGV.Appearance.EvenRow.Options.UseBackColor = true;
            this.libSCDGV.Appearance.EvenRow.Options.UseForeColor = true;
            this.libSCDGV.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.libSCDGV.Appearance.FocusedRow.Options.UseFont = true;
            this.libSCDGV.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.libSCDGV.Appearance.OddRow.Options.UseBackColor = true;
            this.libSCDGV.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.libSCDGV.Appearance.Row.Options.UseForeColor = true;
            this.libSCDGV.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.libSCDGV.Appearance.SelectedRow.Options.UseFont = true;
            this.libSCDGV.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandedGridBand_Errors,
            this.bandedGridBand_Conductor,
            this.bandedGridBand_ConductorConstants,
            this.bandedGridBand_Circuits,
            this.bandedGridBand_Screen,
            this.bandedGridBand_ScreenConstants,
            this.bandedGridBand_Conformations});
            this.libSCDGV.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.Id,
            this.CType,
            this.cndr_nombre,
            this.colGeneral2,
            this.colGeneral3,
            this.colGeneral4,
            this.cndr_n,
            this.cndr_material,
            this.cndr_d,
            this.cndr_s,
            this.cndr_insulation,
            this.cndr_ir,
            this.cndr_r,
            this.cndr_l,
            this.cndr_c,
            this.cndr_r1,
            this.cndr_a1,
            this.cndr_r2,
            this.cndr_a2,
            this.cndr_r3,
            this.cndr_a3,
            this.scrn_material,
            this.scrn_d,
            this.scrn_s,
            this.scrn_insulation,
            this.scrn_t,
            this.scrn_r,
            this.scrn_l,
            this.scrn_c,
            this.colExtra2,
            this.colExtra3,
            this.colGeneral1,
            this.colExtra1,
            this.colCode,
            this.colCodeCheck});
            this.libSCDGV.GridControl = this.dataGrid;
            this.libSCDGV.Name = "libSCDGV";
            this.libSCDGV.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.libSCDGV.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.libSCDGV.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.libSCDGV.OptionsSelection.MultiSelect = true;
            this.libSCDGV.OptionsView.ColumnAutoWidth = false;
            this.libSCDGV.OptionsView.ShowGroupPanel = false;
            this.libSCDGV.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.libSCDGV_CustomDrawRowIndicator);
            this.libSCDGV.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.libSCDGV_CellValueChanged);
            this.libSCDGV.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.libSCDGV_CellValueChanging);
            this.libSCDGV.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.libSCDGV_ValidateRow);
            // 
            // bandedGridBand_Errors
            // 
            this.bandedGridBand_Errors.Caption = "-";
            this.bandedGridBand_Errors.Columns.Add(this.Id);
            this.bandedGridBand_Errors.Columns.Add(this.CType);
            this.bandedGridBand_Errors.Columns.Add(this.cndr_nombre);
            this.bandedGridBand_Errors.Columns.Add(this.colGeneral1);
            this.bandedGridBand_Errors.Columns.Add(this.colGeneral2);
            this.bandedGridBand_Errors.Columns.Add(this.colGeneral3);
            this.bandedGridBand_Errors.Columns.Add(this.colGeneral4);
            this.bandedGridBand_Errors.Columns.Add(this.colCode);
            this.bandedGridBand_Errors.Name = "bandedGridBand_Errors";
            this.bandedGridBand_Errors.VisibleIndex = 0;
            this.bandedGridBand_Errors.Width = 570;
            // 
            // Id
            // 
            this.Id.FieldName = "ID";
            this.Id.Name = GDN.O(71288);
            // 
            // CType
            // 
            this.CType.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CType.AppearanceCell.Options.UseBackColor = true;
            this.CType.AppearanceCell.Options.UseTextOptions = true;
            this.CType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CType.AppearanceHeader.Options.UseTextOptions = true;
            this.CType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CType.Caption = GDN.O(215438);
            this.CType.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.CType.FieldName = GDN.O(90674);
            this.CType.Name = GDN.O(217326);
            this.CType.Visible = true;
            this.CType.Width = 100;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(72067), GDN.O(72067), 40, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemLookUpEdit3.DataSource = this.condTypesBindingSource;
            this.repositoryItemLookUpEdit3.DisplayMember = "Description";
            this.repositoryItemLookUpEdit3.Name = GDN.O(217353);
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.ValueMember = GDN.O(72067);
            // 
            // condTypesBindingSource
            // 
            this.condTypesBindingSource.DataSource = typeof(ConductorTypeItem);
            // 
            // cndr_nombre
            // 
            this.cndr_nombre.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cndr_nombre.AppearanceCell.Options.UseBackColor = true;
            this.cndr_nombre.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_nombre.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_nombre.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_nombre.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_nombre.Caption = GDN.O(175003);
            this.cndr_nombre.FieldName = "Description";
            this.cndr_nombre.Name = GDN.O(90645);
            this.cndr_nombre.Visible = true;
            this.cndr_nombre.Width = 100;
            // 
            // colGeneral1
            // 
            this.colGeneral1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colGeneral1.AppearanceCell.Options.UseBackColor = true;
            this.colGeneral1.AppearanceCell.Options.UseTextOptions = true;
            this.colGeneral1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colGeneral1.AppearanceHeader.Options.UseTextOptions = true;
            this.colGeneral1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGeneral1.Caption = GDN.O(175057);
            this.colGeneral1.FieldName = GDN.O(175057);
            this.colGeneral1.Name = GDN.O(215509);
            this.colGeneral1.Visible = true;
            this.colGeneral1.Width = 70;
            // 
            // colGeneral2
            // 
            this.colGeneral2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colGeneral2.AppearanceCell.Options.UseBackColor = true;
            this.colGeneral2.AppearanceCell.Options.UseTextOptions = true;
            this.colGeneral2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colGeneral2.AppearanceHeader.Options.UseTextOptions = true;
            this.colGeneral2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGeneral2.Caption = GDN.O(214667);
            this.colGeneral2.FieldName = GDN.O(214667);
            this.colGeneral2.Name = GDN.O(215555);
            this.colGeneral2.Visible = true;
            this.colGeneral2.Width = 100;
            // 
            // colGeneral3
            // 
            this.colGeneral3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colGeneral3.AppearanceCell.Options.UseBackColor = true;
            this.colGeneral3.AppearanceCell.Options.UseTextOptions = true;
            this.colGeneral3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colGeneral3.AppearanceHeader.Options.UseTextOptions = true;
            this.colGeneral3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGeneral3.FieldName = GDN.O(216463);
            this.colGeneral3.Name = GDN.O(217404);
            this.colGeneral3.Visible = true;
            this.colGeneral3.Width = 100;
            // 
            // colGeneral4
            // 
            this.colGeneral4.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colGeneral4.AppearanceCell.Options.UseBackColor = true;
            this.colGeneral4.AppearanceCell.Options.UseTextOptions = true;
            this.colGeneral4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colGeneral4.AppearanceHeader.Options.UseTextOptions = true;
            this.colGeneral4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGeneral4.FieldName = GDN.O(216534);
            this.colGeneral4.Name = GDN.O(217435);
            this.colGeneral4.Visible = true;
            this.colGeneral4.Width = 100;
            // 
            // colCode
            // 
            this.colCode.FieldName = GDN.O(81567);
            this.colCode.Name = GDN.O(217466);
            // 
            // bandedGridBand_Conductor
            // 
            this.bandedGridBand_Conductor.Caption = "Conductor";
            this.bandedGridBand_Conductor.Columns.Add(this.cndr_n);
            this.bandedGridBand_Conductor.Columns.Add(this.cndr_material);
            this.bandedGridBand_Conductor.Columns.Add(this.cndr_d);
            this.bandedGridBand_Conductor.Columns.Add(this.cndr_s);
            this.bandedGridBand_Conductor.Columns.Add(this.cndr_insulation);
            this.bandedGridBand_Conductor.Columns.Add(this.cndr_ir);
            this.bandedGridBand_Conductor.Name = "bandedGridBand_Conductor";
            this.bandedGridBand_Conductor.VisibleIndex = 1;
            this.bandedGridBand_Conductor.Width = 600;
            // 
            // cndr_n
            // 
            this.cndr_n.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cndr_n.AppearanceCell.Options.UseBackColor = true;
            this.cndr_n.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_n.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_n.Caption = GDN.O(217487);
            this.cndr_n.ColumnEdit = this.cndr_n_ComboBox;
            this.cndr_n.FieldName = GDN.O(216678);
            this.cndr_n.Name = GDN.O(217492);
            this.cndr_n.Visible = true;
            this.cndr_n.Width = 100;
            // 
            // cndr_n_ComboBox
            // 
            this.cndr_n_ComboBox.AutoHeight = false;
            this.cndr_n_ComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cndr_n_ComboBox.Items.AddRange(new object[] {
            GDN.O(5929),
            GDN.O(28907),
            GDN.O(5958)});
            this.cndr_n_ComboBox.Name = GDN.O(84968);
            this.cndr_n_ComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cndr_material
            // 
            this.cndr_material.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cndr_material.AppearanceCell.Options.UseBackColor = true;
            this.cndr_material.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_material.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_material.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_material.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_material.Caption = GDN.O(217523);
            this.cndr_material.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.cndr_material.FieldName = GDN.O(216628);
            this.cndr_material.Name = GDN.O(217544);
            this.cndr_material.Visible = true;
            this.cndr_material.Width = 100;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.repositoryItemLookUpEdit1.DataSource = this.libMaterialsBindingSourceIWR;
            this.repositoryItemLookUpEdit1.DisplayMember = "Description";
            this.repositoryItemLookUpEdit1.KeyMember = "ID";
            this.repositoryItemLookUpEdit1.Name = GDN.O(216225);
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemLookUpEdit1.ValueMember = "ID";
            // 
            // libMaterialsBindingSourceIWR
            // 
            this.libMaterialsBindingSourceIWR.DataSource = typeof(XGSLabData.db.LibMaterials);
            // 
            // cndr_d
            // 
            this.cndr_d.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_d.AppearanceCell.Options.UseBackColor = true;
            this.cndr_d.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_d.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_d.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_d.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_d.Caption = GDN.O(215642);
            this.cndr_d.FieldName = GDN.O(216691);
            this.cndr_d.Name = GDN.O(217577);
            this.cndr_d.OptionsColumn.ReadOnly = true;
            this.cndr_d.Visible = true;
            this.cndr_d.Width = 100;
            // 
            // cndr_s
            // 
            this.cndr_s.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_s.AppearanceCell.Options.UseBackColor = true;
            this.cndr_s.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_s.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_s.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_s.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_s.Caption = GDN.O(215750);
            this.cndr_s.FieldName = GDN.O(216704);
            this.cndr_s.Name = GDN.O(217596);
            this.cndr_s.OptionsColumn.ReadOnly = true;
            this.cndr_s.Visible = true;
            this.cndr_s.Width = 100;
            // 
            // cndr_insulation
            // 
            this.cndr_insulation.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cndr_insulation.AppearanceCell.Options.UseBackColor = true;
            this.cndr_insulation.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_insulation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_insulation.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_insulation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_insulation.Caption = GDN.O(217615);
            this.cndr_insulation.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.cndr_insulation.FieldName = GDN.O(216717);
            this.cndr_insulation.Name = GDN.O(217640);
            this.cndr_insulation.Visible = true;
            this.cndr_insulation.Width = 100;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.repositoryItemLookUpEdit2.DataSource = this.libMaterialsBindingSourceIRO;
            this.repositoryItemLookUpEdit2.DisplayMember = "Description";
            this.repositoryItemLookUpEdit2.Name = GDN.O(216250);
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemLookUpEdit2.ValueMember = "ID";
            // 
            // libMaterialsBindingSourceIRO
            // 
            this.libMaterialsBindingSourceIRO.DataSource = typeof(XGSLabData.db.LibMaterials);
            // 
            // cndr_ir
            // 
            this.cndr_ir.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_ir.AppearanceCell.Options.UseBackColor = true;
            this.cndr_ir.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_ir.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_ir.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_ir.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_ir.Caption = GDN.O(217677);
            this.cndr_ir.FieldName = GDN.O(216771);
            this.cndr_ir.Name = GDN.O(217694);
            this.cndr_ir.OptionsColumn.ReadOnly = true;
            this.cndr_ir.Visible = true;
            this.cndr_ir.Width = 100;
            // 
            // bandedGridBand_ConductorConstants
            // 
            this.bandedGridBand_ConductorConstants.Caption = GDN.O(217713);
            this.bandedGridBand_ConductorConstants.Columns.Add(this.cndr_r);
            this.bandedGridBand_ConductorConstants.Columns.Add(this.cndr_l);
            this.bandedGridBand_ConductorConstants.Columns.Add(this.cndr_c);
            this.bandedGridBand_ConductorConstants.Name = GDN.O(217754);
            this.bandedGridBand_ConductorConstants.VisibleIndex = 2;
            this.bandedGridBand_ConductorConstants.Width = 300;
            // 
            // cndr_r
            // 
            this.cndr_r.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cndr_r.AppearanceCell.Options.UseBackColor = true;
            this.cndr_r.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_r.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_r.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_r.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_r.Caption = GDN.O(217789);
            this.cndr_r.FieldName = GDN.O(216786);
            this.cndr_r.Name = GDN.O(217810);
            this.cndr_r.Visible = true;
            this.cndr_r.Width = 100;
            // 
            // cndr_l
            // 
            this.cndr_l.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cndr_l.AppearanceCell.Options.UseBackColor = true;
            this.cndr_l.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_l.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_l.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_l.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_l.Caption = GDN.O(217829);
            this.cndr_l.FieldName = GDN.O(216799);
            this.cndr_l.Name = GDN.O(217848);
            this.cndr_l.Visible = true;
            this.cndr_l.Width = 100;
            // 
            // cndr_c
            // 
            this.cndr_c.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cndr_c.AppearanceCell.Options.UseBackColor = true;
            this.cndr_c.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_c.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_c.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_c.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_c.Caption = GDN.O(217867);
            this.cndr_c.FieldName = GDN.O(216812);
            this.cndr_c.Name = GDN.O(217886);
            this.cndr_c.Visible = true;
            this.cndr_c.Width = 100;
            // 
            // bandedGridBand_Circuits
            // 
            this.bandedGridBand_Circuits.Caption = GDN.O(217905);
            this.bandedGridBand_Circuits.Columns.Add(this.cndr_r1);
            this.bandedGridBand_Circuits.Columns.Add(this.cndr_a1);
            this.bandedGridBand_Circuits.Columns.Add(this.cndr_r2);
            this.bandedGridBand_Circuits.Columns.Add(this.cndr_a2);
            this.bandedGridBand_Circuits.Columns.Add(this.cndr_r3);
            this.bandedGridBand_Circuits.Columns.Add(this.cndr_a3);
            this.bandedGridBand_Circuits.Name = GDN.O(217950);
            this.bandedGridBand_Circuits.VisibleIndex = 3;
            this.bandedGridBand_Circuits.Width = 600;
            // 
            // cndr_r1
            // 
            this.cndr_r1.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_r1.AppearanceCell.Options.UseBackColor = true;
            this.cndr_r1.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_r1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_r1.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_r1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_r1.Caption = GDN.O(217987);
            this.cndr_r1.FieldName = GDN.O(216825);
            this.cndr_r1.Name = GDN.O(218006);
            this.cndr_r1.OptionsColumn.ReadOnly = true;
            this.cndr_r1.Visible = true;
            this.cndr_r1.Width = 100;
            // 
            // cndr_a1
            // 
            this.cndr_a1.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_a1.AppearanceCell.Options.UseBackColor = true;
            this.cndr_a1.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_a1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_a1.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_a1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_a1.Caption = GDN.O(218027);
            this.cndr_a1.FieldName = GDN.O(216840);
            this.cndr_a1.Name = GDN.O(218048);
            this.cndr_a1.OptionsColumn.ReadOnly = true;
            this.cndr_a1.Visible = true;
            this.cndr_a1.Width = 100;
            // 
            // cndr_r2
            // 
            this.cndr_r2.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_r2.AppearanceCell.Options.UseBackColor = true;
            this.cndr_r2.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_r2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_r2.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_r2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_r2.Caption = GDN.O(218069);
            this.cndr_r2.FieldName = GDN.O(216855);
            this.cndr_r2.Name = GDN.O(218088);
            this.cndr_r2.OptionsColumn.ReadOnly = true;
            this.cndr_r2.Visible = true;
            this.cndr_r2.Width = 100;
            // 
            // cndr_a2
            // 
            this.cndr_a2.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_a2.AppearanceCell.Options.UseBackColor = true;
            this.cndr_a2.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_a2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_a2.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_a2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_a2.Caption = GDN.O(218109);
            this.cndr_a2.FieldName = GDN.O(216870);
            this.cndr_a2.Name = GDN.O(218130);
            this.cndr_a2.OptionsColumn.ReadOnly = true;
            this.cndr_a2.Visible = true;
            this.cndr_a2.Width = 100;
            // 
            // cndr_r3
            // 
            this.cndr_r3.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_r3.AppearanceCell.Options.UseBackColor = true;
            this.cndr_r3.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_r3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_r3.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_r3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_r3.Caption = GDN.O(218151);
            this.cndr_r3.FieldName = GDN.O(216885);
            this.cndr_r3.Name = GDN.O(218170);
            this.cndr_r3.OptionsColumn.ReadOnly = true;
            this.cndr_r3.Visible = true;
            this.cndr_r3.Width = 100;
            // 
            // cndr_a3
            // 
            this.cndr_a3.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.cndr_a3.AppearanceCell.Options.UseBackColor = true;
            this.cndr_a3.AppearanceCell.Options.UseTextOptions = true;
            this.cndr_a3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cndr_a3.AppearanceHeader.Options.UseTextOptions = true;
            this.cndr_a3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cndr_a3.Caption = GDN.O(218191);
            this.cndr_a3.FieldName = GDN.O(216900);
            this.cndr_a3.Name = GDN.O(218212);
            this.cndr_a3.OptionsColumn.ReadOnly = true;
            this.cndr_a3.Visible = true;
            this.cndr_a3.Width = 100;
            // 
            // bandedGridBand_Screen
            // 
            this.bandedGridBand_Screen.Caption = GDN.O(85677);
            this.bandedGridBand_Screen.Columns.Add(this.scrn_material);
            this.bandedGridBand_Screen.Columns.Add(this.scrn_d);
            this.bandedGridBand_Screen.Columns.Add(this.scrn_s);
            this.bandedGridBand_Screen.Columns.Add(this.scrn_insulation);
            this.bandedGridBand_Screen.Columns.Add(this.scrn_t);
            this.bandedGridBand_Screen.Name = GDN.O(218233);
            this.bandedGridBand_Screen.VisibleIndex = 4;
            this.bandedGridBand_Screen.Width = 500;
            // 
            // scrn_material
            // 
            this.scrn_material.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.scrn_material.AppearanceCell.Options.UseBackColor = true;
            this.scrn_material.AppearanceCell.Options.UseTextOptions = true;
            this.scrn_material.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scrn_material.AppearanceHeader.Options.UseTextOptions = true;
            this.scrn_material.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.scrn_material.Caption = GDN.O(217523);
            this.scrn_material.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.scrn_material.FieldName = GDN.O(216915);
            this.scrn_material.Name = GDN.O(218252);
            this.scrn_material.Visible = true;
            this.scrn_material.Width = 100;
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 20, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemLookUpEdit4.DataSource = this.libMaterialsBindingSourceIWR;
            this.repositoryItemLookUpEdit4.DisplayMember = "Description";
            this.repositoryItemLookUpEdit4.Name = GDN.O(218285);
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.ValueMember = "ID";
            // 
            // scrn_d
            // 
            this.scrn_d.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.scrn_d.AppearanceCell.Options.UseBackColor = true;
            this.scrn_d.AppearanceCell.Options.UseTextOptions = true;
            this.scrn_d.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scrn_d.AppearanceHeader.Options.UseTextOptions = true;
            this.scrn_d.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.scrn_d.Caption = GDN.O(215642);
            this.scrn_d.FieldName = GDN.O(216965);
            this.scrn_d.Name = GDN.O(218336);
            this.scrn_d.OptionsColumn.ReadOnly = true;
            this.scrn_d.Visible = true;
            this.scrn_d.Width = 100;
            // 
            // scrn_s
            // 
            this.scrn_s.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.scrn_s.AppearanceCell.Options.UseBackColor = true;
            this.scrn_s.AppearanceCell.Options.UseTextOptions = true;
            this.scrn_s.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scrn_s.AppearanceHeader.Options.UseTextOptions = true;
            this.scrn_s.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.scrn_s.Caption = GDN.O(218355);
            this.scrn_s.FieldName = GDN.O(216978);
            this.scrn_s.Name = GDN.O(218374);
            this.scrn_s.OptionsColumn.ReadOnly = true;
            this.scrn_s.Visible = true;
            this.scrn_s.Width = 100;
            // 
            // scrn_insulation
            // 
            this.scrn_insulation.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.scrn_insulation.AppearanceCell.Options.UseBackColor = true;
            this.scrn_insulation.AppearanceCell.Options.UseTextOptions = true;
            this.scrn_insulation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scrn_insulation.AppearanceHeader.Options.UseTextOptions = true;
            this.scrn_insulation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.scrn_insulation.Caption = GDN.O(85598);
            this.scrn_insulation.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.scrn_insulation.FieldName = GDN.O(216991);
            this.scrn_insulation.Name = GDN.O(218393);
            this.scrn_insulation.Visible = true;
            this.scrn_insulation.Width = 100;
            // 
            // repositoryItemLookUpEdit5
            // 
            this.repositoryItemLookUpEdit5.AutoHeight = false;
            this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 20, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemLookUpEdit5.DataSource = this.libMaterialsBindingSourceIRO;
            this.repositoryItemLookUpEdit5.DisplayMember = "Description";
            this.repositoryItemLookUpEdit5.Name = GDN.O(218430);
            this.repositoryItemLookUpEdit5.NullText = "";
            this.repositoryItemLookUpEdit5.ValueMember = "ID";
            // 
            // scrn_t
            // 
            this.scrn_t.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.scrn_t.AppearanceCell.Options.UseBackColor = true;
            this.scrn_t.AppearanceCell.Options.UseTextOptions = true;
            this.scrn_t.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scrn_t.AppearanceHeader.Options.UseTextOptions = true;
            this.scrn_t.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.scrn_t.Caption = GDN.O(85535);
            this.scrn_t.FieldName = GDN.O(217022);
            this.scrn_t.Name = GDN.O(218481);
            this.scrn_t.OptionsColumn.ReadOnly = true;
            this.scrn_t.Visible = true;
            this.scrn_t.Width = 100;
            // 
            // bandedGridBand_ScreenConstants
            // 
            this.bandedGridBand_ScreenConstants.Caption = GDN.O(218500);
            this.bandedGridBand_ScreenConstants.Columns.Add(this.scrn_r);
            this.bandedGridBand_ScreenConstants.Columns.Add(this.scrn_l);
            this.bandedGridBand_ScreenConstants.Columns.Add(this.scrn_c);
            this.bandedGridBand_ScreenConstants.Name = GDN.O(218535);
            this.bandedGridBand_ScreenConstants.VisibleIndex = 5;
            this.bandedGridBand_ScreenConstants.Width = 300;
            // 
            // scrn_r
            // 
            this.scrn_r.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.scrn_r.AppearanceCell.Options.UseBackColor = true;
            this.scrn_r.AppearanceCell.Options.UseTextOptions = true;
            this.scrn_r.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scrn_r.AppearanceHeader.Options.UseTextOptions = true;
            this.scrn_r.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.scrn_r.Caption = GDN.O(217789);
            this.scrn_r.FieldName = GDN.O(217035);
            this.scrn_r.Name = GDN.O(218574);
            this.scrn_r.Visible = true;
            this.scrn_r.Width = 100;
            // 
            // scrn_l
            // 
            this.scrn_l.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.scrn_l.AppearanceCell.Options.UseBackColor = true;
            this.scrn_l.AppearanceCell.Options.UseTextOptions = true;
            this.scrn_l.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scrn_l.AppearanceHeader.Options.UseTextOptions = true;
            this.scrn_l.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.scrn_l.Caption = GDN.O(217829);
            this.scrn_l.FieldName = GDN.O(217048);
            this.scrn_l.Name = GDN.O(218593);
            this.scrn_l.Visible = true;
            this.scrn_l.Width = 100;
            // 
            // scrn_c
            // 
            this.scrn_c.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.scrn_c.AppearanceCell.Options.UseBackColor = true;
            this.scrn_c.AppearanceCell.Options.UseTextOptions = true;
            this.scrn_c.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scrn_c.AppearanceHeader.Options.UseTextOptions = true;
            this.scrn_c.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.scrn_c.Caption = GDN.O(217867);
            this.scrn_c.FieldName = GDN.O(217061);
            this.scrn_c.Name = GDN.O(218612);
            this.scrn_c.Visible = true;
            this.scrn_c.Width = 100;
            // 
            // bandedGridBand_Conformations
            // 
            this.bandedGridBand_Conformations.Caption = GDN.O(97569);
            this.bandedGridBand_Conformations.Columns.Add(this.colExtra1);
            this.bandedGridBand_Conformations.Columns.Add(this.colExtra2);
            this.bandedGridBand_Conformations.Columns.Add(this.colExtra3);
            this.bandedGridBand_Conformations.Name = GDN.O(97580);
            this.bandedGridBand_Conformations.VisibleIndex = 6;
            this.bandedGridBand_Conformations.Width = 270;
            // 
            // colExtra1
            // 
            this.colExtra1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colExtra1.AppearanceCell.Options.UseBackColor = true;
            this.colExtra1.AppearanceCell.Options.UseTextOptions = true;
            this.colExtra1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colExtra1.AppearanceHeader.Options.UseTextOptions = true;
            this.colExtra1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExtra1.Caption = GDN.O(216138);
            this.colExtra1.FieldName = GDN.O(81482);
            this.colExtra1.Name = GDN.O(165831);
            this.colExtra1.Visible = true;
            this.colExtra1.Width = 70;
            // 
            // colExtra2
            // 
            this.colExtra2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colExtra2.AppearanceCell.Options.UseBackColor = true;
            this.colExtra2.AppearanceCell.Options.UseTextOptions = true;
            this.colExtra2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colExtra2.AppearanceHeader.Options.UseTextOptions = true;
            this.colExtra2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExtra2.Caption = GDN.O(81452);
            this.colExtra2.FieldName = GDN.O(81452);
            this.colExtra2.Name = GDN.O(216096);
            this.colExtra2.Visible = true;
            this.colExtra2.Width = 100;
            // 
            // colExtra3
            // 
            this.colExtra3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colExtra3.AppearanceCell.Options.UseBackColor = true;
            this.colExtra3.AppearanceCell.Options.UseTextOptions = true;
            this.colExtra3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colExtra3.AppearanceHeader.Options.UseTextOptions = true;
            this.colExtra3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExtra3.Caption = GDN.O(81463);
            this.colExtra3.FieldName = GDN.O(81463);
            this.colExtra3.Name = GDN.O(216113);
            this.colExtra3.Visible = true;
            this.colExtra3.Width = 100;
            // 
            // libSCBindingSource
            // 
            this.libSCBindingSource.DataSource = typeof(XGSLabData.db.LibMaterials);
            // 
            // colCodeCheck
            // 
            this.colCodeCheck.Caption = GDN.O(218631);
            this.colCodeCheck.FieldName = GDN.O(81567);
            this.colCodeCheck.Name = GDN.O(216161);
            this.colCodeCheck.OptionsColumn.AllowEdit = false;
            this.colCodeCheck.OptionsColumn.ReadOnly = true;
            // 
            // MNN
            // 
            this.ClientSize = new System.Drawing.Size(1228, 512);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.Name = "MNN";
            this.Text = "Conductor Types International Library";
            this.Load += new System.EventHandler(this.MNN_Load);
            this.Enter += new System.EventHandler(this.MNN_Enter);
            this.Leave += new System.EventHandler(this.MNN_Leave);
            this.Controls.SetChildIndex(this.navigatorControl, 0);
            this.Controls.SetChildIndex(this.dataGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorControl)).EndInit();
            this.navigatorControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgListButtonsNavigatorEmbed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonLibSCError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.libSCDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.condTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cndr_n_ComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.libMaterialsBindingSourceIWR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.libMaterialsBindingSourceIRO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.libSCBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void libSCDGV_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e) {
            // Direct cast: a row that is not a LibSC throws, while a null row reaches ValidateRow
            // and counts as valid.
            XGSLabData.db.LibSC record = (XGSLabData.db.LibSC)(sender as GridView).GetRow(e.RowHandle);
            e.Valid = ValidateRow(IG, sender, record);
        }
        /// <summary>
        /// Returns true with no checks when there is no context or no item. Otherwise it clears the
        /// row's old column errors and runs every check without stopping, so each failing column
        /// shows its own error. The result is false if any check failed. Valid is passed by ref
        /// into each BVN.O call.
        /// </summary>
        public bool ValidateRow(IApplication ig, object row, XGSLabData.db.LibSC item) {
            if (IG?.Project?.ctx == null) return true;

            // A snapshot of every cached row, including unsaved ones, used for the description
            // check at the end.
            List<XGSLabData.db.LibSC> ct = IG.Project.ctx.LibSC.Local.ToList();

            GridView view = row as GridView;
            bool Valid = true;
            double sup = 0, scs = 0, ird = 0;
            // Unit labels chosen by project units and appended to the message arguments.
            string Fcs = (Units == ProjectUnits.Metric ? GDN.O(8890) : GDN.O(8899));
            string Fss = (Units == ProjectUnits.Metric ? GDN.O(13571) : GDN.O(13582));

            if (item == null)
            {
                return true;
            }
            view.ClearColumnErrors();

            var colname = VR.ColumnByFieldName(view, "Description");
            var coldcordapp = VR.ColumnByFieldName(view, GDN.O(216691));
            var colscordapp = VR.ColumnByFieldName(view, GDN.O(216704));
            var colmaterialc = VR.ColumnByFieldName(view, GDN.O(216628));
            var colirdiam = VR.ColumnByFieldName(view, GDN.O(216771));
            var colmcalori = VR.ColumnByFieldName(view, GDN.O(216717));
            var colr1 = VR.ColumnByFieldName(view, GDN.O(216825));
            var cola1 = VR.ColumnByFieldName(view, GDN.O(216840));
            var colr2 = VR.ColumnByFieldName(view, GDN.O(216855));
            var cola2 = VR.ColumnByFieldName(view, GDN.O(216870));
            var colr3 = VR.ColumnByFieldName(view, GDN.O(216885));
            var cola3 = VR.ColumnByFieldName(view, GDN.O(216900));
            var colscmat = VR.ColumnByFieldName(view, GDN.O(216915));
            var coljmat = VR.ColumnByFieldName(view, GDN.O(216991));
            var colscdiam = VR.ColumnByFieldName(view, GDN.O(216965));
            var colscsup = VR.ColumnByFieldName(view, GDN.O(216978));
            var colsthickjac = VR.ColumnByFieldName(view, GDN.O(217022));
            var colccrad = VR.ColumnByFieldName(view, GDN.O(216786));
            var colccrl = VR.ColumnByFieldName(view, GDN.O(216799));
            var colccrc = VR.ColumnByFieldName(view, GDN.O(216812));
            var colscrad = VR.ColumnByFieldName(view, GDN.O(217035));
            var colscrl = VR.ColumnByFieldName(view, GDN.O(217048));
            var colscrc = VR.ColumnByFieldName(view, GDN.O(217061));
            string noMaterial = GDN.O(217074);

            BVN.O(ref Valid, IG, view, coldcordapp, item.cndr_d, Comparisons.GreaterOrEqual, 0d, 0d, GDN.O(84616),
                                new object[] { GDN.O(80804), GDN.O(80807) + Fcs });
            // Upper bound for cndr_s: the area of a circle of diameter cndr_d, times (1 +
            // HFX.KSkinCoef). For cndr_d = 100 and a coefficient of 0, sup = π·10000/4 ≈ 7853.98,
            // so NewLibSC's 4000 passes.
            sup = Math.PI * Math.Pow(item.cndr_d, 2) * 0.25 * (1 + HFX.KSkinCoef);
            BVN.O(ref Valid, IG, view, colscordapp, item.cndr_s, Comparisons.LessOrEqual, 0d, sup, GDN.O(65893),
                                new object[] { GDN.O(80804), GDN.O(80807) + Fss, GDN.O(80846), sup.ToString(GDN.O(9039)) + " " + Fss });
            // The conductor material and insulation checks run only when those columns exist in
            // the view.
            if (colmaterialc != null)
            {
                if (!item.cndr_material.HasValue)
                {
                    view.SetColumnError(colmaterialc, ig.Lang.O(GDN.O(84429)));
                    Valid = false;
                }
            }
            if (colmcalori != null)
            {
                // An insulation of 0, or one equal to the ID of the material described by
                // noMaterial, counts as missing. That lookup queries the database and needs
                // exactly one such material: none makes .ID throw, and duplicates make
                // SingleOrDefault throw.
                if (item.cndr_insulation == 0 ||
                    item.cndr_insulation == IG.Project.ctx.LibMaterials.SingleOrDefault(p => p.Description == noMaterial).ID)
                {
                    view.SetColumnError(colmcalori, ig.Lang.O(GDN.O(84429)));
                    Valid = false;
                }
                BVN.O(ref Valid, IG, view, colirdiam, item.cndr_ir, Comparisons.GreaterOrEqual, 0d, 0d, GDN.O(84616),
                                    new object[] { GDN.O(80804), GDN.O(80807) + Fcs });
            }
            // The minimum cndr_ir depends on the circuit count; other counts skip the check. For n
            // = 3 and cndr_d = 100 with zero radii, ird = 50 + 100·(√3 + 1)/2 ≈ 186.6, which
            // NewLibSC's 230 satisfies. For n = 2 and n = 1, ird is half the diameter plus the
            // largest circuit radius.
            switch (item.cndr_n)
            {
                case 3:
                    ird = item.cndr_d / 2 + Math.Max(item.cndr_d * (Math.Sqrt(3) + 1) / 2, Math.Max(item.cndr_r1, Math.Max(item.cndr_r2, item.cndr_r3)));
                    BVN.O(ref Valid, IG, view, colirdiam, item.cndr_ir, Comparisons.GreaterOrEqual, ird, 0d, GDN.O(84616),
                                        new object[] { GDN.O(80804), ird.ToString(GDN.O(9039)) + " " + Fcs });
                    break;
                case 2:
                    ird = item.cndr_d / 2 + Math.Max(item.cndr_r1, item.cndr_r2);
                    BVN.O(ref Valid, IG, view, colirdiam, item.cndr_ir, Comparisons.GreaterOrEqual, ird, 0d, GDN.O(84616),
                                        new object[] { GDN.O(80804), ird.ToString(GDN.O(9039)) + " " + Fcs });
                    break;
                case 1:
                    ird = item.cndr_d / 2 + item.cndr_r1;
                    BVN.O(ref Valid, IG, view, colirdiam, item.cndr_ir, Comparisons.GreaterOrEqual, ird, 0d, GDN.O(84616),
                                        new object[] { GDN.O(80804), ird.ToString(GDN.O(9039)) + " " + Fcs });
                    break;
            }
            // When this combined check fails, all six circuit radius and angle columns and the
            // diameter column are marked with the same error.
            if (!BVN.O(item.cndr_d, item.cndr_r1, XL.AN(item.cndr_a1), item.cndr_r2,
                                               XL.AN(item.cndr_a2), item.cndr_r3, XL.AN(item.cndr_a3), item.cndr_n))
            {
                view.SetColumnError(colr1, ig.Lang.O(GDN.O(84465)));
                view.SetColumnError(cola1, ig.Lang.O(GDN.O(84465)));
                view.SetColumnError(colr2, ig.Lang.O(GDN.O(84465)));
                view.SetColumnError(cola2, ig.Lang.O(GDN.O(84465)));
                view.SetColumnError(colr3, ig.Lang.O(GDN.O(84465)));
                view.SetColumnError(cola3, ig.Lang.O(GDN.O(84465)));
                view.SetColumnError(coldcordapp, ig.Lang.O(GDN.O(84465)));
                Valid = false;
            }
            // The screen diameter must be at least twice cndr_ir; with cndr_ir = 230 that is 460,
            // and NewLibSC's 500 passes.
            BVN.O(ref Valid, IG, view, colscdiam, item.scrn_d, Comparisons.GreaterOrEqual, 2 * item.cndr_ir, 0d, GDN.O(84616),
                                new object[] { GDN.O(80804), (2 * item.cndr_ir).ToString(GDN.O(9039)) + " " + Fcs });
            // Annulus between scrn_d and 2·cndr_ir, scaled like sup. For 500 and 230: π·(250000 −
            // 211600)/4 ≈ 30159.29 with a zero coefficient, just above NewLibSC's 30159.
            scs = Math.PI * (Math.Pow(item.scrn_d, 2) - Math.Pow(2 * item.cndr_ir, 2)) * 0.25 * (1 + HFX.KSkinCoef);
            BVN.O(ref Valid, IG, view, colscsup, item.scrn_s, Comparisons.LessOrEqual, 0d, scs, GDN.O(65893),
                                new object[] { GDN.O(80804), GDN.O(80807) + Fss, GDN.O(80846), scs.ToString(GDN.O(9039)) + " " + Fss });
            if (!item.scrn_material.HasValue)
            {
                view.SetColumnError(colscmat, ig.Lang.O(GDN.O(84429)));
                Valid = false;
            }
            // A missing jacket insulation is an error only when scrn_t is positive.
            if (item.scrn_insulation == 0 ||
                item.scrn_insulation == IG.Project.ctx.LibMaterials.SingleOrDefault(p => p.Description == noMaterial).ID)
            {
                if (item.scrn_t > 0)
                {
                    view.SetColumnError(coljmat, ig.Lang.O(GDN.O(84429)));
                    Valid = false;
                }
            }
            if (item.scrn_t > 0)
            {
                if (item.scrn_insulation == 0 ||
                    item.scrn_insulation == IG.Project.ctx.LibMaterials.SingleOrDefault(p => p.Description == noMaterial).ID)
                {
                    BVN.O(ref Valid, IG, view, colsthickjac, item.scrn_t, Comparisons.GreaterOrEqual, 0d, 0d, GDN.O(84616),
                                        new object[] { GDN.O(80804), GDN.O(80807) + Fcs });
                }
            }
            // All six constants must be strictly above zero (Comparisons.Greater), unlike the
            // GreaterOrEqual checks above.
            BVN.O(ref Valid, IG, view, colccrad, item.cndr_r, Comparisons.Greater, 0d, 0d, GDN.O(84616),
                                new object[] { GDN.O(65916), GDN.O(217091) });
            BVN.O(ref Valid, IG, view, colccrl, item.cndr_l, Comparisons.Greater, 0d, 0d, GDN.O(84616),
                                new object[] { GDN.O(65916), GDN.O(217108) });
            BVN.O(ref Valid, IG, view, colccrc, item.cndr_c, Comparisons.Greater, 0d, 0d, GDN.O(84616),
                                new object[] { GDN.O(65916), GDN.O(217127) });
            BVN.O(ref Valid, IG, view, colscrad, item.scrn_r, Comparisons.Greater, 0d, 0d, GDN.O(84616),
                                new object[] { GDN.O(65916), GDN.O(217091) });
            BVN.O(ref Valid, IG, view, colscrl, item.scrn_l, Comparisons.Greater, 0d, 0d, GDN.O(84616),
                                new object[] { GDN.O(65916), GDN.O(217108) });
            BVN.O(ref Valid, IG, view, colscrc, item.scrn_c, Comparisons.Greater, 0d, 0d, GDN.O(84616),
                                new object[] { GDN.O(65916), GDN.O(217127) });
            // Descriptions must be unique across the LibSC rows in the grid, saved or not. Only
            // the row itself is skipped.
            foreach (LibSC cm in ct) {
                if (!ReferenceEquals(item, cm)) {
                    if (item.Description == cm.Description) {
                        view.SetColumnError(colname, ig.Lang.O(GDN.O(80747)));
                        Valid = false;
                        break;
                    }
                }
            }
            // The empty check runs after the uniqueness check, so its message is the one left on
            // the column when both fail.
            if (item.Description == "" || item.Description == null) {
                view.SetColumnError(colname, ig.Lang.O(GDN.O(106600)));
                Valid = false;
            }
            return Valid;
        }
        /// <summary>
        /// Runs after an edit is committed. It adjusts dependent fields first, then refreshes
        /// CrcCode for saved records. Any exception is reported and rethrown into the grid.
        /// </summary>
        private void libSCDGV_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            if (IG?.Project?.ctx == null)
                return;

            try {
                var GridView = (sender as GridView);
                var Conductor = (LibSC)GridView.GetRow(e.RowHandle);

                // With two or three circuits, editing the cndr_r1 field copies it to r2 (and r3
                // when n > 2). Editing the cndr_a1 field spaces the others by 120 degrees: a1 = 30
                // gives a2 = 150 and a3 = 270.
                if (Conductor.cndr_n > 1) {
                    if (e.Column.FieldName == GDN.O(216825)) {
                        Conductor.cndr_r2 = Conductor.cndr_r1;
                        if (Conductor.cndr_n > 2) {
                            Conductor.cndr_r3 = Conductor.cndr_r1;
                        }
                    }
                    if (e.Column.FieldName == GDN.O(216840)) {
                        Conductor.cndr_a2 = Conductor.cndr_a1 + 120;
                        if (Conductor.cndr_n > 2) {
                            Conductor.cndr_a3 = Conductor.cndr_a1 + 240;
                        }
                    }
                }
                // Editing cndr_ir or scrn_d recomputes scrn_s as the annulus π·(scrn_d² −
                // (2·cndr_ir)²)/4, without the skin factor used in ValidateRow. For 500 and 230
                // that gives ≈ 30159.29.
                if (Conductor.cndr_ir > 0) {
                    if (Conductor.scrn_d > 0) {
                        if (e.Column.FieldName == GDN.O(216771) || e.Column.FieldName == GDN.O(216965)) {
                            Conductor.scrn_s = Math.PI * (Math.Pow(Conductor.scrn_d, 2) -
                                Math.Pow(2 * Conductor.cndr_ir, 2)) * 0.25;
                        }
                    }
                }
                // Records with ID 0 skip this step; SaveRecord fills their empty CrcCode before
                // saving.
                if (Conductor.ID == 0)
                    return;
                string field = e.Column.FieldName;
                // Only the type, dimension, circuit, constant and material fields listed here
                // change CrcCode; Description and the other columns leave it unchanged.
                if (field == GDN.O(90674) || field == GDN.O(216691) || field == GDN.O(216704) ||
                    field == GDN.O(216771) || field == GDN.O(216678) || field == GDN.O(216786) ||
                    field == GDN.O(216799) || field == GDN.O(216812) || field == GDN.O(216965) ||
                    field == GDN.O(216978) || field == GDN.O(217022) || field == GDN.O(217035) ||
                    field == GDN.O(217048) || field == GDN.O(217061) || field == GDN.O(216840) ||
                    field == GDN.O(216825) || field == GDN.O(216870) || field == GDN.O(216855) ||
                    field == GDN.O(216900) || field == GDN.O(216885) || field == GDN.O(216628) ||
                    field == GDN.O(216717) || field == GDN.O(216915) || field == GDN.O(216991)) {
                    List<XGSLabData.db.LibMaterials> materials = IG.Project.ctx.LibMaterials.Local.ToList();
                    Conductor.CrcCode = UFX.O(Conductor, materials);
                }
            }
            catch (Exception ex) {
                VL.O("Error in CellValurChanged", ex, null);
                throw;
            }
        }
        private void libSCDGV_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e) {
            BVN.O(sender, e);
        }
        /// <summary>
        /// Fires before an edit is committed and clears AllowEdits, so leaving the form will
        /// prompt. A change to the circuit count of a record referenced by a cached type 5 or 6
        /// conductor gets a message and a reload, and returns before ConfirmSave is considered.
        /// </summary>
        private void libSCDGV_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            if (IG?.Project?.ctx == null)
                return;

            AllowEdits = false;

            try {
                LibSC record = (LibSC)(sender as GridView).GetRow(e.RowHandle);
                if (e.Column.FieldName == GDN.O(216678)) {
                    if (IG.Project.ctx.Conductors.Local.Where(p => p.IdCondType == 5 || p.IdCondType == 6).Select(o => o.IdCond).ToList().Contains(record.ID)) {
                        VL.NN((IgRef as IApplication).Lang.O(GDN.O(217207)));
                        RefreshData(null);
                        return;
                    }
                }

                // The conductors from YB.GetConductors are narrowed to types 5 and 6 and then to
                // those whose IdCond is this record's ID.
                List<Conductors> con = YB.GetConductors(IG);
                con = con.Where(p => p.IdCondType == 5 || p.IdCondType == 6).ToList();
                if (con.Any()) {
                    con = con.Where(p => p.IdCond == record.ID).ToList();
                }

                // Only changes to electrical or geometric fields of a record in use need
                // confirmation on save. Descriptive fields leave the flag as it is.
                if (con.Any()) {
                    if (e.Column.FieldName != GDN.O(175057) && e.Column.FieldName != GDN.O(214667) &&
                        e.Column.FieldName != GDN.O(81482) && e.Column.FieldName != GDN.O(81452) &&
                        e.Column.FieldName != GDN.O(81463) && e.Column.FieldName != GDN.O(216463) &&
                        e.Column.FieldName != GDN.O(216534)) {
                        ConfirmSave = true;
                    }
                }
            }
            catch (Exception ex) {
                VL.O("Error in CellValueChanging", ex, null);
                throw;
            }
        }
    }
}
