/*
 * Shows the project's Limits records in an editable grid and either keeps or discards edits when
 * the user saves or leaves the form. The constructor calls RN, which loads soil zones into the
 * Entity Framework context and binds the grid to the local Limits collection through VN. The Load
 * handler fills the soil-zone lookup and sets column editability and tooltips by Standard. Cell
 * edits clear dataSaved, and QN (on Leave) or SaveRecord then asks the user: one answer runs UFX.O
 * on every local Limits item and rebinds, the other runs AutoAssignValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace A    
{
    public class QNN : DataEntryForm
    {
        /// <summary>
        /// Starts true, goes false on any cell edit, and is set back to true by QN's first branch
        /// or by AutoAssignValues; QN prompts only while it is false.
        /// </summary>
        bool dataSaved = true;


        /// <summary>
        /// Builds the controls only, without the application wiring and data load that the other
        /// constructor does.
        /// </summary>
        public QNN()
        {
            InitializeComponent();
        }    
        /// <summary>
        /// The casts need diy to be a MainApplication, or they throw InvalidCastException; RN runs
        /// last so the grid has data before the form is shown.
        /// </summary>
        public QNN(IApplication mdiParentForm) : base(mdiParentForm)
        {
            InitializeComponent();
            ((MainApplication)diy).O.O((Form)this);
            ((MainApplication)diy).O.O(djp, Tr.hst);
            Text = ((MainApplication)diy).O.O(Tr.hsu);
            RN();
        }

        public void RN()
        {
            try
            {
                // With no project or context there is nothing to bind, so the form stays empty.
                if (diy.Project == null)
                    return;

                if (diy.Project.ctx == null)
                {
                    return;
                }

                RefSelection selTmp = YB.krz(diy);
                // Loads the context's soil zone items before the grid is bound, so soil-zone data
                // is already in memory.
                diy.Project.ctx.SoilZoneItems.Load();
                VN();
                QN(true);

                // Only TSV values 2 and 4 trigger these two extra RN calls.
                if (selTmp.TSV == 4 || selTmp.TSV == 2)
                {
                    RN("NominalThickness");
                    RN("Compliance");
                }

            }
            catch (Exception oEx)
            {
                // Any failure while loading goes to RN(Exception) rather than escaping the
                // constructor.
                RN(oEx);
            }
          }
        void frmLimitValueSettingLoad(object sender, EventArgs e)
        {  
           VN(false);
           djp.Buttons.EndEdit.Visible = true;
            RefreshData(null);
            repositoryItemLookUpEditSZ.DataSource = YB.ksm(diy);
            SetupColumns();
            // Overrides the designer's Bottom setting, so no new-item row is shown.
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            Text = ((MainApplication)diy).O.O(Tr.hsu);
        }
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            repositoryItemLookUpEditSZ.DataSource = YB.ksm(diy);
            VN();
        }
        /// <summary>
        /// Clearing DataSource first forces a full rebind; the EF ToBindingList stays in sync with
        /// Local, so grid edits change the tracked entities directly.
        /// </summary>
        public void VN()
        { 
            djd.DataSource = null;
            djd.DataSource = diy.Project.ctx.Limits.Local.ToBindingList();
            djj.RefreshData();
        }

        public override void O(NavigatorButtonClickEventArgs e)
        {     }       
        public override void AN()
        { }
        /// <summary>
        /// When YB.O returns false, nothing is prompted and only the closing info message is shown.
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            if (YB.O(diy, ""))
            {

                // A false answer runs UFX.O on every local item, then rebinds and returns before
                // the info message; a true answer runs AutoAssignValues and falls through to it.
                if (!VL.O(((MainApplication)diy).O.O(Tr.hsv), ""))
                {

                    // ToList takes a copy, so the loop does not enumerate Local while UFX.O works
                    // on the context.
                    foreach (Limits item in diy.Project.ctx.Limits.Local.ToList())
                    {
                        UFX.O(diy.Project.ctx, item);
                    }
                    e.Handled = true;
                    VN();
                    return;
                }
                else
                {
                    AutoAssignValues();
                    e.Handled = true;
                }
            }
            MainWindow.Messages.O(MessageKind.Info, HFX.CF, ((MainApplication)diy).O.O(Tr.hss), true);
        }

        /// <summary>
        /// Columns are found by their Name property, not by field or FieldName; for example
        /// "RobInterceptSN" finds GridColumnNominalThicknessSN, which is bound to field
        /// RobInterceptSN. SingleOrDefault returns null when no name matches and throws when two
        /// match.
        /// </summary>
        private void SetupColumns()
        {
            GridColumn gerColSN = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "UsedInSampleID");
            GridColumn gerColCodeSN = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "Code");
            GridColumn gerColRobInterceptSN = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "RobInterceptSN");
            GridColumn gerColRobSlopeSN = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "RobSlopeSN");
            GridColumn gerColRobInterceptRA = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "RobInterceptRA");
            GridColumn gerColRobSlopeRA = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "RobSlopeRA");
            GridColumn gerColRobInterceptBM = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "RobInterceptBM");
            GridColumn gerColRobSlopeBM = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "RobSlopeBM");
            GridColumn gerColNominalThicknessSN = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "NominalThicknessSN");
            GridColumn gerColNominalThicknessRA = ((ColumnView)djj).Columns.SingleOrDefault(col => col.Name == "NominalThicknessRA");


            // Under this standard the Code, RobInterceptSN and RobSlopeSN-named columns become
            // editable with the light yellow background; under any other standard they are
            // read-only and white.
            if (diy.Standard == Standard.ISO17892_ASTM2850)
            {
                gerColCodeSN.OptionsColumn.ReadOnly = false;
                gerColCodeSN.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                gerColRobInterceptSN.OptionsColumn.ReadOnly = false;
                gerColRobInterceptSN.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                gerColRobSlopeSN.OptionsColumn.ReadOnly = false;
                gerColRobSlopeSN.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            }
            else
            {
                gerColCodeSN.OptionsColumn.ReadOnly = true;
                gerColCodeSN.AppearanceCell.BackColor = Color.White;
                gerColRobInterceptSN.OptionsColumn.ReadOnly = true;
                gerColRobInterceptSN.AppearanceCell.BackColor = Color.White;
                gerColRobSlopeSN.OptionsColumn.ReadOnly = true;
                gerColRobSlopeSN.AppearanceCell.BackColor = Color.White;
            }

            gerColSN.Caption = ((MainApplication)diy).O.O(Tr.hsw);
            gerColCodeSN.ToolTip = ((MainApplication)diy).O.O(Tr.hsx);
            gerColRobInterceptSN.ToolTip = ((MainApplication)diy).O.O(Tr.hsy);
            gerColRobSlopeSN.ToolTip = ((MainApplication)diy).O.O(Tr.hsz);

            // The two concatenated tooltips reuse the texts given to the BM columns in the same
            // branch, each followed by Tr.htd.
            if (diy.Standard == Standard.ISO17892 || diy.Standard == Standard.EN13286_1_47)
            {
                gerColRobInterceptRA.ToolTip = "";
                gerColRobSlopeRA.ToolTip = "";
                gerColRobInterceptBM.ToolTip = ((MainApplication)diy).O.O(Tr.htb);
                gerColRobSlopeBM.ToolTip = ((MainApplication)diy).O.O(Tr.htc);
                gerColNominalThicknessSN.ToolTip = ((MainApplication)diy).O.O(Tr.htb) + ((MainApplication)diy).O.O(Tr.htd);
                gerColNominalThicknessRA.ToolTip = ((MainApplication)diy).O.O(Tr.htc) + ((MainApplication)diy).O.O(Tr.htd);
            }
            else
            {
                gerColRobInterceptRA.ToolTip = ((MainApplication)diy).O.O(Tr.htb);
                gerColRobSlopeRA.ToolTip = ((MainApplication)diy).O.O(Tr.htc);
                gerColRobInterceptBM.ToolTip = ((MainApplication)diy).O.O(Tr.htf);
                gerColRobSlopeBM.ToolTip = ((MainApplication)diy).O.O(Tr.htg);
                gerColNominalThicknessSN.ToolTip = ((MainApplication)diy).O.O(Tr.htf) + ((MainApplication)diy).O.O(Tr.htd);
                gerColNominalThicknessRA.ToolTip = ((MainApplication)diy).O.O(Tr.htg) + ((MainApplication)diy).O.O(Tr.htd);
            }
        }

        void gridViewLimits_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            dataSaved = false;
        }

        //Save data if changed
        void frmLimitValueSettingLeave(object sender, EventArgs e)
        {
            if (diy == null) { return; }
            QN();
        }
        /// <summary>
        /// Does nothing unless there are unsaved edits and diy.ZN is false; both answers end with
        /// dataSaved true, either set directly or by AutoAssignValues.
        /// </summary>
        public void QN()
        {
            string sQns = ((MainApplication)diy).O.O(Tr.hth);
            if (!dataSaved)
            {
                if (!diy.ZN)
                {
                    MainWindow.Messages.O(MessageKind.Warning, HFX.TF, sQns, false);
                    if (!VL.O(sQns, ""))
                    {
                        dataSaved = true;

                        // The wait cursor covers the per-item UFX.O loop and the rebind, then is
                        // reset.
                        Cursor.Current = Cursors.WaitCursor;

                        foreach (Limits item in diy.Project.ctx.Limits.Local.ToList())
                        {
                            UFX.O(diy.Project.ctx, item);
                        }

                        VN();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        AutoAssignValues();
                    }
                }
            }
        }

        //Auto Assign Values
        private void AutoAssignValues()
        {
            // CN runs here only when diy, its project and its context all exist.
            if (diy != null)
            {
                if (diy.Project != null)
                {
                    if (diy.Project.ctx != null)
                    {
                        CN();
                    }
                }
            }

            //overwrite values that are set to zero
            if (diy.Standard == Standard.CLG || diy.Standard == Standard.CLG2)
            {
                MainWindow.Messages.O(MessageKind.Warning, HFX.CF, ((MainApplication)diy).O.O(Tr.htj), false);
                VL.AN(((MainApplication)diy).O.O(Tr.htj));
                foreach (Limits item in YB.ksl(diy))
                {
                    // One zero among the three values resets all three to 2; for example FibCurr
                    // 0, Cond 5, BodyRes 3 becomes 2, 2, 2.
                    if (item.el_FibCurr == 0 || item.el_Cond == 0 || item.el_BodyRes == 0)
                {
                        item.el_FibCurr = 2;
                        item.el_Cond = 2;
                        item.el_BodyRes = 2;
                    }
                }
            }
            // The grid is refreshed so the overwritten values are shown, and CN then runs a second
            // time after them.
            djj.RefreshData();
            CN();

            dataSaved = true;
            // Marks the limits as applied and refreshes the detail panel, so other views pick up
            // the new values.
            diy.AreTSVLimitsApplied = true;
            MainWindow.DetailPanel.RefreshZone();
            MainWindow.DetailPanel.LimitValueAssign(null, null);
            MainWindow.Messages.O(MessageKind.Info, HFX.CF, ((MainApplication)diy).O.O(Tr.htl), false);
        }
        #region "Designer"

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditEditor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QNN));
            repositoryItemButtonEditToSoilZone = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            gridColumnRobInterceptSN = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnRobInterceptRA = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnRobInterceptBM = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnRobSlopeSN = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnRobSlopeRA = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnRobSlopeBM = new DevExpress.XtraGrid.Columns.GridColumn();
            GridColumnSN = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEditSZ = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            GridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            GridColumnNominalThicknessSN = new DevExpress.XtraGrid.Columns.GridColumn();
            GridColumnNominalThicknessRA = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(djd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEditEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(djj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(djk)).BeginInit();
            djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(djn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEditToSoilZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditSZ)).BeginInit();
            SuspendLayout();
            // 
            // bindingSourceMain
            // 
            djd.DataSource = typeof(XGSLabData.db.Limits);
            // 
            // gridControlLimits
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
            gridLevelNode1.RelationName = "Limits";
            dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEditEditor.AutoHeight = false;
            repositoryItemButtonEditEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEditEditor.Name = "repositoryItemButtonEdit1";
            dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEditEditor, repositoryItemButtonEditToSoilZone, repositoryItemLookUpEditSZ });
            dji.Size = new Size(732, 404);
            // 
            // repositoryItemButtonEditToSoilZone
            // 
            repositoryItemButtonEditToSoilZone.AutoHeight = false;
            repositoryItemButtonEditToSoilZone.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEditToSoilZone.Name = "repositoryItemButtonEditToSoilZone";
            // 
            // gridViewLimits
            // 
            djj.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
            djj.Appearance.EvenRow.Options.UseBackColor = true;
            djj.Appearance.FocusedRow.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            djj.Appearance.FocusedRow.Options.UseFont = true;
            djj.Appearance.OddRow.BackColor = Color.LemonChiffon;
            djj.Appearance.OddRow.Options.UseBackColor = true;
            djj.Appearance.Row.ForeColor = SystemColors.ControlText;
            djj.Appearance.Row.Options.UseForeColor = true;
            djj.Appearance.SelectedRow.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            djj.Appearance.SelectedRow.Options.UseFont = true;
            djj.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { GridColumnSN, GridColumnCode, GridColumnNominalThicknessSN, GridColumnNominalThicknessRA, gridColumnRobInterceptSN, gridColumnRobInterceptRA, gridColumnRobInterceptBM, gridColumnRobSlopeSN, gridColumnRobSlopeRA, gridColumnRobSlopeBM });
            djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            djj.OptionsNavigation.AutoFocusNewRow = true;
            djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            djj.OptionsSelection.MultiSelect = true;
            djj.OptionsView.ColumnAutoWidth = false;
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            djj.OptionsView.ShowGroupPanel = false;
            djj.CellValueChanging += gridViewLimits_CellValueChanging;
            // 
            // navigator panel
            // 
            djk.Size = new Size(732, 28);
            // 
            // imageImages
            // 
            djn.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageImages.ImageStream");
            djn.Images.SetKeyName(0, "");
            djn.Images.SetKeyName(1, "");
            djn.Images.SetKeyName(2, "");
            djn.Images.SetKeyName(3, "");
            djn.Images.SetKeyName(4, "");
            djn.Images.SetKeyName(5, "");
            djn.Images.SetKeyName(6, "");
            djn.Images.SetKeyName(7, "");
            djn.Images.SetKeyName(8, "");
            djn.Images.SetKeyName(9, "");
            djn.Images.SetKeyName(10, "");
            djn.Images.SetKeyName(11, "");
            djn.Images.SetKeyName(12, "");
            djn.Images.SetKeyName(13, "");
            djn.Images.SetKeyName(14, "");
            djn.Images.SetKeyName(15, "");
            djn.Images.SetKeyName(16, "");
            djn.Images.SetKeyName(17, "");
            djn.Images.SetKeyName(18, "");
            djn.Images.SetKeyName(19, "");
            djn.Images.SetKeyName(20, "");
            djn.Images.SetKeyName(21, "");
            // 
            // dataNavigator1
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
            // gridColumnRobInterceptSN
            // 
            gridColumnRobInterceptSN.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            gridColumnRobInterceptSN.AppearanceCell.Options.UseBackColor = true;
            gridColumnRobInterceptSN.AppearanceCell.Options.UseTextOptions = true;
            gridColumnRobInterceptSN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnRobInterceptSN.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnRobInterceptSN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnRobInterceptSN.Caption = "Slope";
            gridColumnRobInterceptSN.DisplayFormat.FormatString = "N2";
            gridColumnRobInterceptSN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumnRobInterceptSN.FieldName = "NominalThickness";
            gridColumnRobInterceptSN.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnRobInterceptSN.Name = "RobInterceptRA";
            gridColumnRobInterceptSN.Visible = true;
            gridColumnRobInterceptSN.VisibleIndex = 4;
            gridColumnRobInterceptSN.Width = 100;
            // 
            // gridColumnRobInterceptRA
            // 
            gridColumnRobInterceptRA.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            gridColumnRobInterceptRA.AppearanceCell.Options.UseBackColor = true;
            gridColumnRobInterceptRA.AppearanceCell.Options.UseTextOptions = true;
            gridColumnRobInterceptRA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnRobInterceptRA.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnRobInterceptRA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnRobInterceptRA.Caption = "Intercept";
            gridColumnRobInterceptRA.DisplayFormat.FormatString = "N2";
            gridColumnRobInterceptRA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumnRobInterceptRA.FieldName = "Compliance";
            gridColumnRobInterceptRA.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnRobInterceptRA.Name = "RobSlopeRA";
            gridColumnRobInterceptRA.Visible = true;
            gridColumnRobInterceptRA.VisibleIndex = 5;
            gridColumnRobInterceptRA.Width = 100;
            // 
            // gridColumnRobInterceptBM
            // 
            gridColumnRobInterceptBM.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            gridColumnRobInterceptBM.AppearanceCell.Options.UseBackColor = true;
            gridColumnRobInterceptBM.AppearanceCell.Options.UseTextOptions = true;
            gridColumnRobInterceptBM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnRobInterceptBM.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnRobInterceptBM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnRobInterceptBM.Caption = "Intercept";
            gridColumnRobInterceptBM.DisplayFormat.FormatString = "N2";
            gridColumnRobInterceptBM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumnRobInterceptBM.FieldName = "RobInterceptBM";
            gridColumnRobInterceptBM.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnRobInterceptBM.Name = "RobInterceptBM";
            gridColumnRobInterceptBM.Visible = true;
            gridColumnRobInterceptBM.VisibleIndex = 6;
            gridColumnRobInterceptBM.Width = 100;
            // 
            // gridColumnRobSlopeSN
            // 
            gridColumnRobSlopeSN.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            gridColumnRobSlopeSN.AppearanceCell.Options.UseBackColor = true;
            gridColumnRobSlopeSN.AppearanceCell.Options.UseTextOptions = true;
            gridColumnRobSlopeSN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnRobSlopeSN.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnRobSlopeSN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnRobSlopeSN.Caption = "Intercept";
            gridColumnRobSlopeSN.DisplayFormat.FormatString = "N2";
            gridColumnRobSlopeSN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumnRobSlopeSN.FieldName = "RobSlopeSN";
            gridColumnRobSlopeSN.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnRobSlopeSN.Name = "RobSlopeBM";
            gridColumnRobSlopeSN.Visible = true;
            gridColumnRobSlopeSN.VisibleIndex = 7;
            gridColumnRobSlopeSN.Width = 100;
            // 
            // gridColumnRobSlopeRA
            // 
            gridColumnRobSlopeRA.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            gridColumnRobSlopeRA.AppearanceCell.Options.UseBackColor = true;
            gridColumnRobSlopeRA.AppearanceCell.Options.UseTextOptions = true;
            gridColumnRobSlopeRA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnRobSlopeRA.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnRobSlopeRA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnRobSlopeRA.Caption = "Slope";
            gridColumnRobSlopeRA.DisplayFormat.FormatString = "N2";
            gridColumnRobSlopeRA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumnRobSlopeRA.FieldName = "RobSlopeRA";
            gridColumnRobSlopeRA.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnRobSlopeRA.Name = "NominalThicknessSN";
            gridColumnRobSlopeRA.Visible = true;
            gridColumnRobSlopeRA.VisibleIndex = 8;
            gridColumnRobSlopeRA.Width = 100;
            // 
            // gridColumnRobSlopeBM
            // 
            gridColumnRobSlopeBM.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            gridColumnRobSlopeBM.AppearanceCell.Options.UseBackColor = true;
            gridColumnRobSlopeBM.AppearanceCell.Options.UseTextOptions = true;
            gridColumnRobSlopeBM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnRobSlopeBM.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnRobSlopeBM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnRobSlopeBM.Caption = "Slope";
            gridColumnRobSlopeBM.DisplayFormat.FormatString = "N2";
            gridColumnRobSlopeBM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumnRobSlopeBM.FieldName = "RobSlopeBM";
            gridColumnRobSlopeBM.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumnRobSlopeBM.Name = "NominalThicknessRA";
            gridColumnRobSlopeBM.Visible = true;
            gridColumnRobSlopeBM.VisibleIndex = 9;
            gridColumnRobSlopeBM.Width = 100;
            // 
            // GridColumnSN
            // 
            GridColumnSN.AppearanceCell.Options.UseTextOptions = true;
            GridColumnSN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            GridColumnSN.AppearanceHeader.Options.UseTextOptions = true;
            GridColumnSN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridColumnSN.Caption = "Soil Zone";
            GridColumnSN.ColumnEdit = repositoryItemLookUpEditSZ;
            GridColumnSN.FieldName = "UsedInSampleID";
            GridColumnSN.Name = "UsedInSampleID";
            GridColumnSN.Visible = true;
            GridColumnSN.VisibleIndex = 0;
            GridColumnSN.Width = 100;
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEditSZ.AutoHeight = false;
            repositoryItemLookUpEditSZ.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEditSZ.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Soil Zone") });
            repositoryItemLookUpEditSZ.DisplayMember = "Name";
            repositoryItemLookUpEditSZ.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEditSZ.NullText = "";
            repositoryItemLookUpEditSZ.ReadOnly = true;
            repositoryItemLookUpEditSZ.ValueMember = "UsedInSampleID";
            // 
            // GridColumnCode
            // 
            GridColumnCode.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            GridColumnCode.AppearanceCell.Options.UseBackColor = true;
            GridColumnCode.AppearanceHeader.Options.UseTextOptions = true;
            GridColumnCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridColumnCode.Caption = "Code";
            GridColumnCode.FieldName = "Code";
            GridColumnCode.Name = "Code";
            GridColumnCode.Visible = true;
            GridColumnCode.VisibleIndex = 1;
            GridColumnCode.Width = 100;
            // 
            // GridColumnNominalThicknessSN
            // 
            GridColumnNominalThicknessSN.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            GridColumnNominalThicknessSN.AppearanceCell.Options.UseBackColor = true;
            GridColumnNominalThicknessSN.AppearanceHeader.Options.UseTextOptions = true;
            GridColumnNominalThicknessSN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridColumnNominalThicknessSN.Caption = "ADm AnOb";
            GridColumnNominalThicknessSN.FieldName = "RobInterceptSN";
            GridColumnNominalThicknessSN.Name = "RobInterceptSN";
            GridColumnNominalThicknessSN.Visible = true;
            GridColumnNominalThicknessSN.VisibleIndex = 2;
            GridColumnNominalThicknessSN.Width = 100;
            // 
            // GridColumnNominalThicknessRA
            // 
            GridColumnNominalThicknessRA.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            GridColumnNominalThicknessRA.AppearanceCell.Options.UseBackColor = true;
            GridColumnNominalThicknessRA.AppearanceHeader.Options.UseTextOptions = true;
            GridColumnNominalThicknessRA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            GridColumnNominalThicknessRA.Caption = "ref artifacts";
            GridColumnNominalThicknessRA.FieldName = "NominalThicknessRA";
            GridColumnNominalThicknessRA.Name = "RobSlopeSN";
            GridColumnNominalThicknessRA.Visible = true;
            GridColumnNominalThicknessRA.VisibleIndex = 3;
            GridColumnNominalThicknessRA.Width = 100;
            // 
            // frmLimitValueSetting
            // 
            ClientSize = new Size(732, 432);
            IconOptions.Icon = (Icon)resources.GetObject("$this.IconOptions.Icon");
            Name = "frmLimitValueSetting";
            Text = "frmLimitValueSetting";
            Load += frmLimitValueSettingLoad;
            Leave += frmLimitValueSettingLeave;
            Controls.SetChildIndex(djk, 0);
            Controls.SetChildIndex(dji, 0);
            ((System.ComponentModel.ISupportInitialize)(djd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEditEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(djj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(djk)).EndInit();
            djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(djn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEditToSoilZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditSZ)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        #region Variable declarations
        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The Name strings of these column fields differ from the field names, and SetupColumns
        /// uses those Name strings.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRobInterceptBM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRobInterceptSN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRobInterceptRA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRobSlopeRA;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnNominalThicknessSN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRobSlopeBM;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnSN;
        /// <summary>
        /// Soil-zone lookup editor for the UsedInSampleID column; it is read-only, shows Name, and
        /// its DataSource is reset from YB.ksm on load and on every RefreshData.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditSZ;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnNominalThicknessRA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRobSlopeSN;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditToSoilZone;
        #endregion
        #endregion
       
    }
}
