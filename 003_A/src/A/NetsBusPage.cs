/*
 * Shows the project's NetsBus records in an editable DevExpress grid and decides when edits are
 * written back. LoadNets binds a list copied from the context's local NetsBus collection to djd,
 * which the grid view djj displays, with disabled rows greyed out. Cell edits clear the gridSaved
 * flag, and leaving the page calls AskSaveGrid, which either hands off to LeavePage or passes
 * every record to UFX.O and reloads. Two context-menu items flip the Enabled flag on the selected
 * rows or open a description editor, and both end by refreshing the grid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The page works through grid, navigator, menu and application members (djd, dji, djj, djp,
    /// dje, djk, diy) inherited from DataEntryForm, since the class is not partial and declares
    /// none of them.
    /// </summary>
    public class NetsBusPage : DataEntryForm
    {
        private IContainer components;

        private GridColumn colA00p;

        private GridColumn colB00p;

        private GridColumn colNetType;

        private GridColumn colA05p;

        private GridColumn colNetID;

        private GridColumn colB05p;

        private GridColumn colName;

        private GridColumn colDescr;

        /// <summary>
        /// True while the grid holds no unsaved edits. CellValueChanging clears it, and LeavePage
        /// and AskSaveGrid set it again. AskSaveGrid checks it first, so an unchanged grid never
        /// prompts.
        /// </summary>
        private bool gridSaved = true;

        /// <summary>
        /// Raised only by HandleCellEdit, after the user chooses to exit without saving and
        /// Storage.FN(false, true) has run.
        /// </summary>
        public event EventHandler DataReloaded;

        /// <summary>
        /// Builds the controls only, without the owner-based navigator and form setup that the
        /// other constructor performs.
        /// </summary>
        public NetsBusPage()
        {
            InitializeComponent();
        }

        public NetsBusPage(IApplication owner) : base(owner)
        {
            try
            {
                // Controls must exist before the Remove button is hidden. Together with
                // AllowDeleteRows set to false, this leaves the page no way to delete rows.
                InitializeComponent();
                ((NavigatorButtonBase)djp.Buttons.Remove).Visible = false;
                ((MainApplication)diy).O.O((Form)this);
                ((MainApplication)diy).O.O(djp, "Grids_Generic_GridNavigator");
            }
            catch (System.Exception ex)
            {
                VL.NN("QY_X3: Page load error: " + ex.Message);
                // Rethrown after reporting, so construction fails instead of returning a
                // half-configured page.
                throw;
            }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                djh.Image = OZ.Clear_16x16;
                // This "clear content" item is wired to ToggleEnabled_Click, so it flips Enabled
                // on the selected rows rather than erasing data.
                ToolStripMenuItem clearItem = new ToolStripMenuItem(((MainApplication)diy).O.O("XGS_Common_ClearContent"), null, ToggleEnabled_Click)
                {
                    Image = OZ.Light_bulb_16x16
                };
                dje.Items.Add(clearItem);
                _ = dje.Items.Add("-", null);
                string editDescriptionsCaption = ((MainApplication)diy).O.O("XGS_Common_EditDescriptions");
                _ = dje.Items.Add(new ToolStripMenuItem(editDescriptionsCaption, null, EditDescriptions_Click)
                {
                    Image = OZ.Edit_16x16
                });
                // Data is bound before captions are set. ColumnByFieldName looks columns up by
                // field name, so the order does not affect which columns are found.
                RefreshData(null);
                SetColumnCaptions();
            }
            catch (System.Exception ex)
            {
                VL.NN("QY_X4: Context menu Dude strip error: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// The navigator argument is ignored. Page_Load and Editor_Changed pass null.
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            LoadNets();
        }

        public void LoadNets()
        {
            try
            {
                // With no project or context, the method returns and the grid keeps whatever list
                // it was last bound to.
                if (diy.Project == null)
                {
                    return;
                }
                if (diy.Project.ctx == null)
                {
                    return;
                }
                // Clearing the source first makes the binding drop the old list before the new one
                // is attached.
                djd.DataSource = null;
                // ToList copies the Local collection into a new list of the same tracked entities.
                // Grid edits therefore change those entities, but entities added to or removed
                // from Local later appear only after the next LoadNets.
                djd.DataSource = (from i in diy.Project?.ctx.NetsBus.Local
                                  select i).ToList();
                djj.RefreshData();
                // This overrides the Bottom position set in InitializeComponent, so no new-item
                // row is shown after a load.
                djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
            catch (System.Exception ex)
            {
                ((CD)this).RN(ex);
            }
        }

        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            LeavePage();
            // The saved message is shown whenever LeavePage returns normally, including when its
            // first prompt ends it early.
            MainWindow.Messages.O(MessageKind.CF, HFX.CF, ((MainApplication)diy).O.O("Study_DB_Saved"), CloseItAfter: true);
        }

        private void LeavePage()
        {
            try
            {
                // CN() runs only when a project context exists. The prompts below run either way.
                if ((diy != null) && (diy.Project != null) && (diy.Project.ctx != null))
                {
                    CN();
                }
                // A false answer here returns before EndEdit, leaving gridSaved and any pending
                // edit unchanged.
                if (!VL.O(((MainApplication)diy).O.O("Study_MSG_EditCellOpen"), ""))
                {
                    return;
                }
                // Storage is refreshed and the calculation marked unsaved only when Storage.XN()
                // is true and the user also confirms exiting without saving.
                if (diy.Storage.XN() && VL.O(((MainApplication)diy).O.O("Study_DB_Object") + " '" + ((MainApplication)diy).O.O("Study_DB_LabelExitNoSave"), ""))
                {
                    diy.Status.Value = XGSLabStatusEnum.EditLoaded;
                    diy.Storage.FN(false, true);
                    MainWindow.Messages.O(MessageKind.CF, HFX.CF, ((MainApplication)diy).O.O("Study_DB_NoSave"), CloseItAfter: false);
                    diy.Calc.CalcSaved = false;
                }
                // Commits any pending edit on the binding source, after which the grid counts as
                // saved.
                djd.EndEdit();
                gridSaved = true;
            }
            catch (System.Exception ex)
            {
                VL.NN("_X5: Leave Page error: " + ex.Message);
                throw;
            }
        }

        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // GetRow gives null for handles without a data object, such as group rows, and those
            // cells keep default styling.
            NetsBus netsBus = (NetsBus)(sender as GridView).GetRow(e.RowHandle);
            if (netsBus == null)
            {
                return;
            }
            try
            {
                // Disabled records get a control-coloured background and grey text. Enabled ones
                // are forced to black text so that earlier styling does not carry over.
                if (!netsBus.Enabled)
                {
                    e.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    e.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
                    e.Appearance.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    e.Appearance.Options.UseForeColor = true;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The field names must match the FieldName values set in InitializeComponent, or
        /// ColumnByFieldName returns null and the assignment throws. The A/B columns get tooltips
        /// only and keep their designer captions.
        /// </summary>
        private void SetColumnCaptions()
        {
            djj.Columns.ColumnByFieldName("NetID").Caption = ((MainApplication)diy).O.O("XGS_Common_ColID");
            djj.Columns.ColumnByFieldName("NetName").Caption = ((MainApplication)diy).O.O("XGS_Common_Name");
            djj.Columns.ColumnByFieldName("NetDescr").Caption = ((MainApplication)diy).O.O("XGS_Common_Description");
            djj.Columns.ColumnByFieldName("A00p").ToolTip = ((MainApplication)diy).O.O("XGS_Common_A");
            djj.Columns.ColumnByFieldName("B00p").ToolTip = ((MainApplication)diy).O.O("XGS_Common_B");
            djj.Columns.ColumnByFieldName("A05p").ToolTip = ((MainApplication)diy).O.O("XGS_Common_A");
            djj.Columns.ColumnByFieldName("B05p").ToolTip = ((MainApplication)diy).O.O("XGS_Common_B");
        }

        /// <summary>
        /// Fires while the editor value changes, before it is committed, so gridSaved becomes false
        /// as soon as typing begins.
        /// </summary>
        private void GridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            gridSaved = false;
        }

        private void GridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // The comparison relies on the enum order, so every status at or above Edited
                // counts as edited.
                if (diy.Status.Value >= XGSLabStatusEnum.Edited)
                {
                    if (e.Column == colName)
                    {
                        diy.Calc.CalcSaved = false;
                        diy.qk = true;
                    }
                }
                // Name edits refresh the detail panel's combos at any status, and they never reach
                // HandleCellEdit because of the check below.
                if (e.Column == colName)
                {
                    MainWindow.DetailPanel.PopulateComboTag();
                    MainWindow.DetailPanel.PopulateComboChck();
                }
                // For any other column in an edited state, the detail panel is reset and both qk
                // and ql are cleared before the edit is handled.
                if ((diy.Status.Value >= XGSLabStatusEnum.Edited) && (e.Column != colName))
                {
                    MainWindow.DetailPanel.EnableAndSetDebug(0, 0, false);
                    diy.qk = false;
                    diy.ql = false;
                    HandleCellEdit(sender);
                }
            }
            catch (System.Exception ex)
            {
                VL.NN("_X6: Leave cell error: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns true without doing anything when the status is below Edited. Otherwise it
        /// returns the user's answer: true after discarding changes, false after passing each
        /// record to UFX.O.
        /// </summary>
        public bool HandleCellEdit(object sender)
        {
            try
            {
                // The snapshot is taken before the prompt, so the write loop covers the records
                // present in Local at that moment.
                List<NetsBus> list = (from i in diy.Project.ctx.NetsBus.Local
                                      select i).ToList();
                if (diy.Status.Value >= XGSLabStatusEnum.Edited)
                {
                    bool exitWithoutSaving = VL.O(((MainApplication)diy).O.O("Study_DB_Object") + " '" + ((MainApplication)diy).O.O("Study_DB_LabelExitNoSave"), "");
                    if (exitWithoutSaving)
                    {
                        diy.Status.Value = XGSLabStatusEnum.EditLoaded;
                        // Group boxes 0 and 1 of the Study page are expanded before storage is
                        // refreshed and listeners are told through DataReloaded.
                        MainWindow.DetailPanel.ExpandGrpBox(true, XGSLab.Controls.PanelPages.Study, 0);
                        MainWindow.DetailPanel.ExpandGrpBox(true, XGSLab.Controls.PanelPages.Study, 1);
                        diy.Storage.FN(false, true);
                        diy.Calc.CalcSaved = false;
                        if (DataReloaded != null)
                        {
                            DataReloaded(sender, System.EventArgs.Empty);
                        }
                        return exitWithoutSaving;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (NetsBus item in list)
                    {
                        UFX.O(diy.Project.ctx, item);
                    }
                    Cursor.Current = Cursors.Default;
                    return exitWithoutSaving;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                VL.NN("_X7: Save grid error: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Nothing happens when the grid is already saved or diy.ZN is true. A true answer goes
        /// through LeavePage; otherwise the records from YB.ktf(diy), not from Local, go to UFX.O
        /// and the grid is rebound.
        /// </summary>
        public void AskSaveGrid()
        {
            try
            {
                string question = ((MainApplication)diy).O.O("Study_DB_AskSave");
                if (gridSaved)
                {
                    return;
                }
                if (diy.ZN)
                {
                    return;
                }
                MainWindow.Messages.O(MessageKind.TF, HFX.TF, question, CloseItAfter: false);
                if (VL.O(question, ""))
                {
                    LeavePage();
                    return;
                }
                gridSaved = true;
                Cursor.Current = Cursors.WaitCursor;
                foreach (NetsBus item in YB.ktf(diy))
                {
                    UFX.O(diy.Project.ctx, item);
                }
                // Rebinding after the writes shows the records as they now stand in the context.
                LoadNets();
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                VL.NN("QY_X8: Save grid error: " + ex.Message);
                throw;
            }
        }

        private void Page_Leave(object sender, System.EventArgs e)
        {
            // This guard lets a page with no application reference leave without prompting.
            if (diy == null)
            {
                return;
            }
            AskSaveGrid();
        }

        /// <summary>
        /// In the EditedSaveNeeded state, BVN.kwu(diy) must return true or the toggle is cancelled.
        /// In every other state the status is reset first.
        /// </summary>
        private void ToggleEnabled_Click(object sender, System.EventArgs e)
        {
            if (diy.Status.Value == XGSLabStatusEnum.EditedSaveNeeded)
            {
                if (!BVN.kwu(diy))
                {
                    return;
                }
            }
            else
            {
                diy.Status.Value = XGSLabStatusEnum.EditLoaded;
            }
            diy.Lines.O();
            GridView gridView = djj;
            int[] selectedRows = gridView.GetSelectedRows();
            for (int i = 0; i < selectedRows.Length; i++)
            {
                NetsBus netsBus = gridView.GetRow(selectedRows[i]) as NetsBus;
                // GetRow gives null for group or new-item row handles, so those rows are skipped.
                if (netsBus == null)
                {
                    continue;
                }
                // Each selected row is inverted separately, so with one enabled and one disabled
                // row selected the two swap states rather than matching.
                netsBus.Enabled = !netsBus.Enabled;
            }
            // Rebinding and refreshing makes RowCellStyle repaint the toggled rows grey or black.
            dji.DataSource = null;
            dji.DataSource = djd;
            djj.RefreshData();
            diy.Status.Value = XGSLabStatusEnum.EditLoaded;
            MainWindow.DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Display, newStatus: false, ReplaceAllChkBox: true);
        }

        /// <summary>
        /// With no selected rows, a message is shown and the cursor restored before returning.
        /// Otherwise the editor runs modally and its RN event reloads the grid through
        /// Editor_Changed.
        /// </summary>
        private void EditDescriptions_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            int[] selectedRows = djj.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                VL.AN(((MainApplication)diy).O.O("XGS_Common_NoRowSelection"));
                this.Cursor = Cursors.Default;
                return;
            }
            int focusedRowHandle = djj.FocusedRowHandle;
            YT editor = new YT(diy, djj, null, 0);
            editor.RN += new EventHandler(Editor_Changed);
            editor.ShowDialog();
            // The focus saved before the dialog is put back, and the rows whose handles were
            // selected are repainted.
            djj.FocusedRowHandle = focusedRowHandle;
            for (int i = 0; i < selectedRows.Length; i++)
            {
                djj.RefreshRow(selectedRows[i]);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads the whole grid via RefreshData, which calls LoadNets.
        /// </summary>
        private void Editor_Changed(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Current = Cursors.Default;
            RefreshData(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid within BeginInit/EndInit. Visible columns are NetID, NetType, NetDescr
        /// and NetName at indexes 0 to 3. The A/B columns are read-only and formatted with n1, so
        /// 1234.56 shows as 1,234.6 in an English culture. Rows are sorted by NetName descending,
        /// multi-select is on, adding and deleting rows is off, and the three view events and the
        /// Load and Leave handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            GridLevelNode gridLevelNode = new GridLevelNode();
            colA00p = new GridColumn();
            colB00p = new GridColumn();
            colNetType = new GridColumn();
            colA05p = new GridColumn();
            colB05p = new GridColumn();
            colNetID = new GridColumn();
            colName = new GridColumn();
            colDescr = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)djd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dji).BeginInit();
            ((System.ComponentModel.ISupportInitialize)djj).BeginInit();
            ((System.ComponentModel.ISupportInitialize)djk).BeginInit();
            djk.SuspendLayout();
            SuspendLayout();
            //
            // djd
            //
            djd.DataSource = typeof(XGSLabData.db.NetsBus);
            //
            // djp.Buttons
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
            // dji.EmbeddedNavigator.Buttons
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
            //
            // dji.LevelTree.Nodes
            //
            gridLevelNode.RelationName = "XGSLabData.db.NetsBus";
            dji.LevelTree.Nodes.AddRange(new GridLevelNode[1] { gridLevelNode });
            //
            // dji
            //
            dji.Size = new System.Drawing.Size(795, 362);
            //
            // djj.Appearance
            //
            djj.Appearance.EvenRow.BackColor = System.Drawing.Color.GhostWhite;
            djj.Appearance.EvenRow.Options.UseBackColor = true;
            djj.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold);
            djj.Appearance.FocusedRow.Options.UseFont = true;
            djj.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            djj.Appearance.OddRow.Options.UseBackColor = true;
            djj.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold);
            djj.Appearance.SelectedRow.Options.UseFont = true;
            //
            // djj.Columns
            //
            djj.Columns.AddRange(new GridColumn[]
            {
                colNetID, colDescr, colName, colNetType, colA00p, colB00p, colA05p, colB05p
            });
            //
            // djj.OptionsBehavior
            //
            djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            djj.OptionsBehavior.AutoExpandAllGroups = true;
            djj.OptionsNavigation.AutoFocusNewRow = true;
            djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            djj.OptionsSelection.EnableAppearanceFocusedRow = false;
            djj.OptionsSelection.MultiSelect = true;
            djj.OptionsView.ColumnAutoWidth = false;
            djj.OptionsView.EnableAppearanceEvenRow = true;
            djj.OptionsView.EnableAppearanceOddRow = true;
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            djj.OptionsView.ShowGroupPanel = false;
            //
            // djj.SortInfo
            //
            djj.SortInfo.AddRange(new GridColumnSortInfo[1] { new GridColumnSortInfo(colName, DevExpress.Data.ColumnSortOrder.Descending) });
            //
            // djj Events
            //
            djj.RowCellStyle += new RowCellStyleEventHandler(GridView_RowCellStyle);
            djj.CellValueChanging += new CellValueChangedEventHandler(GridView_CellValueChanging);
            djj.CellValueChanged += new CellValueChangedEventHandler(GridView_CellValueChanged);
            //
            // djk
            //
            djk.Size = new System.Drawing.Size(795, 28);
            //
            // colA00p
            //
            colA00p.AppearanceCell.BackColor = System.Drawing.Color.Azure;
            colA00p.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
            colA00p.AppearanceCell.Options.UseBackColor = true;
            colA00p.AppearanceCell.Options.UseTextOptions = true;
            colA00p.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colA00p.AppearanceHeader.Options.UseTextOptions = true;
            colA00p.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colA00p.Caption = "A00p";
            colA00p.DisplayFormat.FormatString = "{0:n1}";
            colA00p.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colA00p.FieldName = "A00p";
            colA00p.Name = "colA00p";
            colA00p.OptionsColumn.AllowEdit = false;
            colA00p.OptionsColumn.ReadOnly = true;
            colA00p.Width = 100;
            //
            // colB00p
            //
            colB00p.AppearanceCell.BackColor = System.Drawing.Color.Azure;
            colB00p.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
            colB00p.AppearanceCell.Options.UseBackColor = true;
            colB00p.AppearanceCell.Options.UseTextOptions = true;
            colB00p.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colB00p.AppearanceHeader.Options.UseTextOptions = true;
            colB00p.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colB00p.Caption = "B00p";
            colB00p.DisplayFormat.FormatString = "{0:n1}";
            colB00p.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colB00p.FieldName = "B00p";
            colB00p.Name = "colB00p";
            colB00p.OptionsColumn.AllowEdit = false;
            colB00p.OptionsColumn.ReadOnly = true;
            colB00p.Width = 100;
            //
            // colNetType
            //
            colNetType.AppearanceCell.BackColor = System.Drawing.Color.White;
            colNetType.AppearanceCell.Options.UseBackColor = true;
            colNetType.AppearanceCell.Options.UseTextOptions = true;
            colNetType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colNetType.AppearanceHeader.Options.UseTextOptions = true;
            colNetType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNetType.Caption = "[XFemLoads_FEM_Type]";
            colNetType.FieldName = "NetType";
            colNetType.Name = "colNetType";
            colNetType.OptionsColumn.AllowEdit = false;
            colNetType.OptionsColumn.ReadOnly = true;
            colNetType.Visible = true;
            colNetType.VisibleIndex = 1;
            colNetType.Width = 100;
            //
            // colA05p
            //
            colA05p.AppearanceCell.BackColor = System.Drawing.Color.Azure;
            colA05p.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
            colA05p.AppearanceCell.Options.UseBackColor = true;
            colA05p.AppearanceCell.Options.UseTextOptions = true;
            colA05p.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colA05p.AppearanceHeader.Options.UseTextOptions = true;
            colA05p.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colA05p.Caption = "A05p";
            colA05p.DisplayFormat.FormatString = "{0:n1}";
            colA05p.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colA05p.FieldName = "A05p";
            colA05p.Name = "colA05p";
            colA05p.OptionsColumn.AllowEdit = false;
            colA05p.OptionsColumn.ReadOnly = true;
            colA05p.Width = 100;
            //
            // colB05p
            //
            colB05p.AppearanceCell.BackColor = System.Drawing.Color.Azure;
            colB05p.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
            colB05p.AppearanceCell.Options.UseBackColor = true;
            colB05p.AppearanceCell.Options.UseTextOptions = true;
            colB05p.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colB05p.AppearanceHeader.Options.UseTextOptions = true;
            colB05p.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colB05p.Caption = "B05p";
            colB05p.DisplayFormat.FormatString = "{0:n1}";
            colB05p.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colB05p.FieldName = "B05p";
            colB05p.Name = "colB05p";
            colB05p.OptionsColumn.AllowEdit = false;
            colB05p.OptionsColumn.ReadOnly = true;
            colB05p.Width = 100;
            //
            // colNetID
            //
            colNetID.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colNetID.AppearanceCell.Options.UseBackColor = true;
            colNetID.AppearanceHeader.Options.UseTextOptions = true;
            colNetID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNetID.Caption = "NetID";
            colNetID.FieldName = "NetID";
            colNetID.Name = "colNetID";
            colNetID.Visible = true;
            colNetID.VisibleIndex = 0;
            colNetID.Width = 70;
            //
            // colName
            //
            colName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colName.AppearanceCell.Options.UseBackColor = true;
            colName.AppearanceCell.Options.UseTextOptions = true;
            colName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colName.AppearanceHeader.Options.UseTextOptions = true;
            colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colName.Caption = "NetName";
            colName.FieldName = "NetName";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 3;
            colName.Width = 100;
            //
            // colDescr
            //
            colDescr.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colDescr.AppearanceCell.Options.UseBackColor = true;
            colDescr.AppearanceCell.Options.UseTextOptions = true;
            colDescr.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colDescr.AppearanceHeader.Options.UseTextOptions = true;
            colDescr.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colDescr.Caption = "NetDescr";
            colDescr.FieldName = "NetDescr";
            colDescr.Name = "colDescr";
            colDescr.Visible = true;
            colDescr.VisibleIndex = 2;
            colDescr.Width = 100;
            //
            // NetsLine
            //
            ClientSize = new System.Drawing.Size(795, 390);
            Name = "NetsLine";
            this.Load += new System.EventHandler(Page_Load);
            this.Leave += new System.EventHandler(Page_Leave);
            Controls.SetChildIndex(djk, 0);
            Controls.SetChildIndex(dji, 0);
            ((System.ComponentModel.ISupportInitialize)djd).EndInit();
            ((System.ComponentModel.ISupportInitialize)dji).EndInit();
            ((System.ComponentModel.ISupportInitialize)djj).EndInit();
            ((System.ComponentModel.ISupportInitialize)djk).EndInit();
            djk.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
