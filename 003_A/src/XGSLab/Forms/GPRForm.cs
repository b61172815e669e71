/*
 * Shows a list of GPRItems result rows in a DevExpress grid and keeps edits to them in step with
 * the project. Initialize or RefreshGridData binds the rows. The Load handler then sets captions,
 * tooltips and unit and translation formatting for the coordinate columns, and uses a settings
 * value to pick which of two column sets is shown. Any cell edit clears the bApplied flag.
 * SaveRecord applies changes at once; leaving the form with unapplied edits asks a question, then
 * either applies the edits or reloads each row's Alias from the project context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Windows.Forms;
using A;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Enums;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using VeldaVik;

namespace XGSLab.Forms
{
    /// <summary>
    /// Works on the binding source, grid and navigator members it inherits from DataEntryForm.
    /// </summary>
    public class GPRForm : A.DataEntryForm
    {
        /// <summary>
        /// Parsed once from a settings string in the application constructor; RefreshColumn maps
        /// inches to the inches unit and every other value to meters.
        /// </summary>
        private ProjectUnits mUnit;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.GridColumn colPntsInjection;
        private DevExpress.XtraGrid.Columns.GridColumn colX;
        private DevExpress.XtraGrid.Columns.GridColumn colY;
        private DevExpress.XtraGrid.Columns.GridColumn colZ;
        private DevExpress.XtraGrid.Columns.GridColumn colJ;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiJ;
        private DevExpress.XtraGrid.Columns.GridColumn colV;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiV;
        private DevExpress.XtraGrid.Columns.GridColumn colFrequency;
        private DevExpress.XtraGrid.Columns.GridColumn colE;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiE;
        private DevExpress.XtraGrid.Columns.GridColumn colElectrode;
        private DevExpress.XtraGrid.Columns.GridColumn colJ_Re;
        private DevExpress.XtraGrid.Columns.GridColumn colJ_Im;
        private DevExpress.XtraGrid.Columns.GridColumn colE_Re;
        private DevExpress.XtraGrid.Columns.GridColumn colE_Im;
        private DevExpress.XtraGrid.Columns.GridColumn colV_Re;
        private DevExpress.XtraGrid.Columns.GridColumn colV_Im;
        private DevExpress.XtraGrid.Columns.GridColumn colZe;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiZe;
        private DevExpress.XtraGrid.Columns.GridColumn colZe_Re;
        private DevExpress.XtraGrid.Columns.GridColumn colZe_Im;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1st;
        /// <summary>
        /// True while the grid holds no unapplied edits. Any cell change clears it, and
        /// ApplyChanges or the discard path in LeaveForm sets it again.
        /// </summary>
        private bool bApplied = true;

        public GPRForm()
        {
            InitializeComponent();
        }

        public GPRForm(A.IApplication aoApp)
            : base(aoApp)
        {
            bApplied = true;
            InitializeComponent();
            // Enum.Parse throws ArgumentException when the settings string names no ProjectUnits
            // member, so the form cannot be built with an unknown unit.
            mUnit = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
        }

        public void Initialize(List<GPRItems> lSource)
        {
            // Clearing DataSource first makes the grid rebind from scratch even when the same list
            // is passed again.
            djd.DataSource = null;
            djd.DataSource = lSource;
            ((Control)djp).Enabled = true;
            ((NavigatorButtonBase)djp.Buttons.Append).Visible = false;
            ((NavigatorButtonBase)djp.Buttons.Remove).Visible = false;
            ((NavigatorButtonBase)djp.Buttons.Prev).Visible = false;
            ((NavigatorButtonBase)djp.Buttons.CancelEdit).Visible = false;
            // In Engineering, RN gets the field keys of colFrequency, colX, colY, colZ, colE and
            // colPhiE, and one column is recaptioned; otherwise RN gets only colElectrode's field
            // key.
            if (diy.Module == XGSLabModule.Engineering)
            {
                RN(A.GDN.O(8666));
                DevExpress.XtraGrid.Columns.GridColumn gridColumn = ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180231));
                // ColumnByFieldName returns null when no column is bound to that field, so the
                // caption is set only if such a column exists.
                if (gridColumn != null)
                {
                    gridColumn.Caption = ((MainApplication)diy).O.O(A.GDN.O(180264));
                }
                RN(A.GDN.O(61376));
                RN(A.GDN.O(71282));
                RN(A.GDN.O(71285));
                RN(A.GDN.O(67649));
                RN(A.GDN.O(180287));
            }
            else
            {
                RN(A.GDN.O(180296));
            }
            // The column passed here is colV, bound to field key 72228; RefreshGridData repeats
            // this call after each rebind.
            A.BVN.O((DevExpress.XtraGrid.Columns.GridColumn)((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(72228)), diy.IN);
        }

        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // The save runs first, so the information message appears only after ApplyChanges
            // returns; if it throws, no message is posted.
            ApplyChanges();
            A.MainWindow.Messages.O(A.MessageKind.Information, A.HFX.CF, ((MainApplication)diy).O.O(A.GDN.O(71259)), true);
        }

        private void GPRForm_Load(object sender, EventArgs e)
        {
            djh.Visible = false;
            this.Text = ((MainApplication)diy).O.O(A.GDN.O(11433));
            // Runs at load rather than in the constructor and reads project info and settings
            // through diy.
            RefreshColumn();
            // Overrides the designer's Bottom setting, so the loaded grid shows no new-item row
            // although AllowAddRows stays true.
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        }

        /// <summary>
        /// Wired to the binding source's CurrentChanged in InitializeComponent and does nothing.
        /// </summary>
        private void bsData_CurrentChanged(object sender, EventArgs e)
        {
        }

        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            RefreshGridData();
        }

        public void RefreshGridData()
        {
            djd.DataSource = null;
            // Binds to the application's current result list rather than to a list passed in, so
            // the grid reflects whatever diy.Results.gef holds now.
            djd.DataSource = diy.Results.gef;
            A.BVN.O((DevExpress.XtraGrid.Columns.GridColumn)((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(72228)), diy.IN);
            ((BaseView)djj).RefreshData();
        }
        
        private void RefreshColumn()
        {
            // Only inches selects the inches unit; every other ProjectUnits value falls back to
            // meters.
            A.EJ oUnits = (mUnit == ProjectUnits.inches) ? A.EJ.inches : A.EJ.meters;
            XGSLabData.db.ProjectInfo projectInfo = A.YB.krv(diy);
            // Without project info both offsets are 0, so X and Y are passed no translation.
            double coTX = projectInfo?.TranslationX ?? 0;
            double coTY = projectInfo?.TranslationY ?? 0;
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(8666)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(180319));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180296)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(180360));
            // In other modules, every lowercase 'p' in the caption becomes uppercase; for example,
            // "sp" becomes "sP".
            if (diy.Module == XGSLabModule.Engineering)
            {
                ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(72241)).Caption = ((MainApplication)diy).O.O(A.GDN.O(176341));
            }
            else
            {
                ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(72241)).Caption = ((MainApplication)diy).O.O(A.GDN.O(180403)).Replace('p', 'P');
            }
            // These lookups have no null check, so columns bound to the X, Y and Z field keys must
            // exist; the designer binds colX, colY and colZ to them.
            DevExpress.XtraGrid.Columns.GridColumn xColumn = ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(61376));
            xColumn.ToolTip = ((MainApplication)diy).O.O(A.GDN.O(72379));
            A.VR.O(xColumn, oUnits, coTX, 1);
            DevExpress.XtraGrid.Columns.GridColumn yColumn = ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(71282));
            yColumn.ToolTip = ((MainApplication)diy).O.O(A.GDN.O(72414));
            A.VR.O(yColumn, oUnits, coTY, 1);
            DevExpress.XtraGrid.Columns.GridColumn zColumn = ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(71285));
            zColumn.ToolTip = ((MainApplication)diy).O.O(A.GDN.O(72449));
            // X and Y get their translation offsets with a final argument of 1; Z gets offset 0
            // and a final argument of -1.
            A.VR.O(zColumn, oUnits, 0, -1);
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(67646)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(63692));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180426)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(63787)) + A.GDN.O(36408) + ((MainApplication)diy).O.O(A.GDN.O(63273));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(176180)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(63746));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180435)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(63787)) + A.GDN.O(36408) + ((MainApplication)diy).O.O(A.GDN.O(63296));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(67649)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(63174));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180444)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(63250)) + A.GDN.O(36408) + ((MainApplication)diy).O.O(A.GDN.O(63273));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180287)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(63209));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180453)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(63250)) + A.GDN.O(36408) + ((MainApplication)diy).O.O(A.GDN.O(63296));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(72228)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(180462));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(72643)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(73929)) + A.GDN.O(36408) + ((MainApplication)diy).O.O(A.GDN.O(63273));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(72634)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(180497));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(72652)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(73929)) + A.GDN.O(36408) + ((MainApplication)diy).O.O(A.GDN.O(63296));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(96355)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(180538));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180575)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(180586)) + A.GDN.O(36408) + ((MainApplication)diy).O.O(A.GDN.O(63273));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180609)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(180620));
            ((ColumnView)djj).Columns.ColumnByFieldName(A.GDN.O(180663)).ToolTip = ((MainApplication)diy).O.O(A.GDN.O(180586)) + A.GDN.O(36408) + ((MainApplication)diy).O.O(A.GDN.O(63296));
            // Called last, after every caption and tooltip has been set.
            ShowHideCartesianPolar(diy.Module);
        }

        /// <summary>
        /// Both branches pass the same sixteen column Name keys to RN and swap which eight get the
        /// three-argument form. Those eight are the _Re/_Im columns when BN is 0, and the magnitude
        /// and Phi columns otherwise.
        /// </summary>
        private void ShowHideCartesianPolar(XGSLabGlobals.Enums.XGSLabModule oMod)
        {
            // A BN of zero picks the first branch; any other value picks the second.
            if (diy.Settings.BN == 0)
            {
                RN(A.GDN.O(180674), "", -1);
                RN(A.GDN.O(180689), "", -1);
                RN(A.GDN.O(180704), "", -1);
                RN(A.GDN.O(180719), "", -1);
                RN(A.GDN.O(73101), "", -1);
                RN(A.GDN.O(73133), "", -1);
                RN(A.GDN.O(180734), "", -1);
                RN(A.GDN.O(180751), "", -1);
                RN(A.GDN.O(177086));
                RN(A.GDN.O(177170));
                RN(A.GDN.O(90904));
                RN(A.GDN.O(180768));
                RN(A.GDN.O(72942));
                RN(A.GDN.O(72968));
                RN(A.GDN.O(96474));
                RN(A.GDN.O(180783));
            }
            else
            {
                RN(A.GDN.O(177086), "", -1);
                RN(A.GDN.O(177170), "", -1);
                RN(A.GDN.O(90904), "", -1);
                RN(A.GDN.O(180768), "", -1);
                RN(A.GDN.O(72942), "", -1);
                RN(A.GDN.O(72968), "", -1);
                RN(A.GDN.O(96474), "", -1);
                RN(A.GDN.O(180783), "", -1);
                RN(A.GDN.O(180674));
                RN(A.GDN.O(180689));
                RN(A.GDN.O(180704));
                RN(A.GDN.O(180719));
                RN(A.GDN.O(73101));
                RN(A.GDN.O(73133));
                RN(A.GDN.O(180734));
                RN(A.GDN.O(180751));
            }
        }

        /// <summary>
        /// CellValueChanging fires before the new value is posted, so even an edit the user later
        /// cancels leaves the form marked as unapplied.
        /// </summary>
        private void gvData_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            bApplied = false;
        }

        private void GPRForm_Leave(object sender, EventArgs e)
        {
            // With no application object, the unsaved-changes check is skipped.
            if (diy == null)
            {
                return;
            }
            LeaveForm();
        }

        public void LeaveForm()
        {
            // The same string is posted as the question and passed to A.VL.O, whose result chooses
            // between discarding and applying.
            string question = ((MainApplication)diy).O.O(A.GDN.O(72760));
            // Nothing happens unless edits are unapplied and diy.ZN is false.
            if (!bApplied && !diy.ZN)
            {
                A.MainWindow.Messages.O(A.MessageKind.Question, A.HFX.TF, question, false);
                // A false result discards the edits: bApplied is set to true first, then each
                // row's Alias is reloaded from the stored GPRItems.
                if (!A.VL.O(question, ""))
                {
                    bApplied = true;
                    if (diy.Module == XGSLabGlobals.Enums.XGSLabModule.Engineering)
                    {
                        foreach (GPRItems item in diy.Results.gef)
                        {
                            // Matches on IDElectrode. SingleOrDefault throws if two stored rows
                            // share the value, and a missing match gives null, so each result row
                            // needs exactly one stored counterpart.
                            item.Alias = diy.Project.ctx.GPRItems.SingleOrDefault((GPRItems p) => p.IDElectrode == item.IDElectrode).Alias;
                        }
                    }
                    else
                    {
                        foreach (GPRItems item in diy.Results.gef)
                        {
                            // The same restore, keyed on IDElement for modules other than
                            // Engineering.
                            item.Alias = diy.Project.ctx.GPRItems.SingleOrDefault((GPRItems p) => p.IDElement == item.IDElement).Alias;
                        }
                    }
                    // Rebinds so the grid shows the restored aliases.
                    RefreshGridData();
                }
                else
                {
                    ApplyChanges();
                }
            }
        }

        private void ApplyChanges()
        {
            // CN runs only when the project context chain is non-null; the panel save and refresh
            // below run either way.
            if (diy != null && diy.Project != null && diy.Project.ctx != null)
            {
                CN();
            }
            Cursor.Current = Cursors.WaitCursor;
            A.MainWindow.DetailPanel.SaveInjectionPoints();
            A.MainWindow.DetailPanel.RefreshInjPointsLcAcTSV(false, true);
            // Set only after both panel calls return; if either throws, the form stays marked
            // unapplied and the wait cursor is not reset.
            bApplied = true;
            Cursor.Current = Cursors.Default;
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
        /// Adds 22 columns. Fourteen get visible positions 0 to 13, and the eight _Re/_Im columns
        /// have no position until ShowHideCartesianPolar runs. Rows sort ascending by colElectrode.
        /// Of the initially visible columns, only colPntsInjection is left editable; its field key
        /// is the one RefreshColumn recaptions. The navigator starts disabled until Initialize
        /// enables it.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPRForm));
            repositoryItemButtonEdit1st = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            colPntsInjection = new DevExpress.XtraGrid.Columns.GridColumn();
            colX = new DevExpress.XtraGrid.Columns.GridColumn();
            colY = new DevExpress.XtraGrid.Columns.GridColumn();
            colZ = new DevExpress.XtraGrid.Columns.GridColumn();
            colJ = new DevExpress.XtraGrid.Columns.GridColumn();
            colPhiJ = new DevExpress.XtraGrid.Columns.GridColumn();
            colV = new DevExpress.XtraGrid.Columns.GridColumn();
            colPhiV = new DevExpress.XtraGrid.Columns.GridColumn();
            colFrequency = new DevExpress.XtraGrid.Columns.GridColumn();
            colE = new DevExpress.XtraGrid.Columns.GridColumn();
            colPhiE = new DevExpress.XtraGrid.Columns.GridColumn();
            colElectrode = new DevExpress.XtraGrid.Columns.GridColumn();
            colJ_Re = new DevExpress.XtraGrid.Columns.GridColumn();
            colJ_Im = new DevExpress.XtraGrid.Columns.GridColumn();
            colE_Re = new DevExpress.XtraGrid.Columns.GridColumn();
            colE_Im = new DevExpress.XtraGrid.Columns.GridColumn();
            colV_Re = new DevExpress.XtraGrid.Columns.GridColumn();
            colV_Im = new DevExpress.XtraGrid.Columns.GridColumn();
            colZe = new DevExpress.XtraGrid.Columns.GridColumn();
            colPhiZe = new DevExpress.XtraGrid.Columns.GridColumn();
            colZe_Re = new DevExpress.XtraGrid.Columns.GridColumn();
            colZe_Im = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)djd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dji).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)djj).BeginInit();
            ((System.ComponentModel.ISupportInitialize)djk).BeginInit();
            djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)djn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1st).BeginInit();
            SuspendLayout();
            // 
            // bsData
            // 
            djd.DataSource = typeof(XGSLabData.db.GPRItems);
            djd.CurrentChanged += new EventHandler(bsData_CurrentChanged);
            // 
            // gcData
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
            gridLevelNode1.RelationName = A.GDN.O(69214);
            dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit1.Name = A.GDN.O(70339);
            dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit1, repositoryItemButtonEdit1st });
            dji.Size = new System.Drawing.Size(963, 361);
            // 
            // gvData
            // 
            djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            djj.Appearance.EvenRow.Options.UseBackColor = true;
            djj.Appearance.FocusedRow.Font = new System.Drawing.Font(A.GDN.O(6239), 8.25f, System.Drawing.FontStyle.Bold);
            djj.Appearance.FocusedRow.Options.UseFont = true;
            djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            djj.Appearance.OddRow.Options.UseBackColor = true;
            djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            djj.Appearance.Row.Options.UseForeColor = true;
            djj.Appearance.SelectedRow.Font = new System.Drawing.Font(A.GDN.O(6239), 8.25f, System.Drawing.FontStyle.Bold);
            djj.Appearance.SelectedRow.Options.UseFont = true;
            djj.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colFrequency, colElectrode, colPntsInjection, colX, colY, colZ, colJ, colPhiJ, colE, colPhiE, colV, colPhiV, colZe, colPhiZe, colJ_Re, colJ_Im, colE_Re, colE_Im, colV_Re, colV_Im, colZe_Re, colZe_Im });
            djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            djj.OptionsNavigation.AutoFocusNewRow = true;
            djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            djj.OptionsSelection.EnableAppearanceFocusedRow = false;
            djj.OptionsSelection.MultiSelect = true;
            djj.OptionsView.ColumnAutoWidth = false;
            djj.OptionsView.EnableAppearanceEvenRow = true;
            djj.OptionsView.EnableAppearanceOddRow = true;
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            djj.OptionsView.ShowGroupPanel = false;
            djj.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colElectrode, DevExpress.Data.ColumnSortOrder.Ascending) });
            djj.CellValueChanging += new CellValueChangedEventHandler(gvData_CellValueChanging);
            // 
            // navigator panel
            // 
            djk.Size = new System.Drawing.Size(963, 28);
            // 
            // navigator images
            // 
            djn.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(A.GDN.O(69280));
            djn.Images.SetKeyName(0, A.GDN.O(69337));
            djn.Images.SetKeyName(1, A.GDN.O(69368));
            djn.Images.SetKeyName(2, A.GDN.O(69397));
            djn.Images.SetKeyName(3, A.GDN.O(69426));
            djn.Images.SetKeyName(4, A.GDN.O(69455));
            djn.Images.SetKeyName(5, A.GDN.O(69482));
            djn.Images.SetKeyName(6, A.GDN.O(69515));
            djn.Images.SetKeyName(7, A.GDN.O(69544));
            djn.Images.SetKeyName(8, A.GDN.O(69579));
            djn.Images.SetKeyName(9, A.GDN.O(69608));
            djn.Images.SetKeyName(10, A.GDN.O(69643));
            djn.Images.SetKeyName(11, A.GDN.O(69708));
            djn.Images.SetKeyName(12, A.GDN.O(69739));
            djn.Images.SetKeyName(13, A.GDN.O(69784));
            djn.Images.SetKeyName(14, A.GDN.O(69813));
            djn.Images.SetKeyName(15, A.GDN.O(69866));
            djn.Images.SetKeyName(16, A.GDN.O(69915));
            djn.Images.SetKeyName(17, A.GDN.O(69950));
            djn.Images.SetKeyName(18, A.GDN.O(69981));
            djn.Images.SetKeyName(19, A.GDN.O(70014));
            djn.Images.SetKeyName(20, A.GDN.O(41903));
            djn.Images.SetKeyName(21, A.GDN.O(70047));
            // 
            // navigator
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
            ((Control)djp).Enabled = false;
            ((Control)djp).Size = new System.Drawing.Size(220, 28);
            // 
            // repositoryItemButtonEdit1st
            // 
            repositoryItemButtonEdit1st.AutoHeight = false;
            repositoryItemButtonEdit1st.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit1st.Name = A.GDN.O(180800);
            // 
            // colPntsInjection
            // 
            colPntsInjection.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            colPntsInjection.AppearanceCell.Options.UseBackColor = true;
            colPntsInjection.AppearanceCell.Options.UseTextOptions = true;
            colPntsInjection.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colPntsInjection.AppearanceHeader.Options.UseTextOptions = true;
            colPntsInjection.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colPntsInjection.Caption = A.GDN.O(180855);
            colPntsInjection.FieldName = A.GDN.O(72241);
            colPntsInjection.Name = A.GDN.O(180866);
            colPntsInjection.Visible = true;
            colPntsInjection.VisibleIndex = 2;
            colPntsInjection.Width = 100;
            // 
            // colX
            // 
            colX.AppearanceCell.BackColor = System.Drawing.Color.White;
            colX.AppearanceCell.Options.UseBackColor = true;
            colX.AppearanceCell.Options.UseTextOptions = true;
            colX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colX.AppearanceHeader.Options.UseTextOptions = true;
            colX.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colX.Caption = A.GDN.O(72796);
            colX.DisplayFormat.FormatString = A.GDN.O(9039);
            colX.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colX.FieldName = A.GDN.O(61376);
            colX.Name = A.GDN.O(71354);
            colX.OptionsColumn.AllowEdit = false;
            colX.Visible = true;
            colX.VisibleIndex = 3;
            colX.Width = 100;
            // 
            // colY
            // 
            colY.AppearanceCell.BackColor = System.Drawing.Color.White;
            colY.AppearanceCell.Options.UseBackColor = true;
            colY.AppearanceCell.Options.UseTextOptions = true;
            colY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colY.AppearanceHeader.Options.UseTextOptions = true;
            colY.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colY.Caption = A.GDN.O(72807);
            colY.DisplayFormat.FormatString = A.GDN.O(9039);
            colY.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colY.FieldName = A.GDN.O(71282);
            colY.Name = A.GDN.O(71374);
            colY.OptionsColumn.AllowEdit = false;
            colY.Visible = true;
            colY.VisibleIndex = 4;
            colY.Width = 100;
            // 
            // colZ
            // 
            colZ.AppearanceCell.BackColor = System.Drawing.Color.White;
            colZ.AppearanceCell.Options.UseBackColor = true;
            colZ.AppearanceCell.Options.UseTextOptions = true;
            colZ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colZ.AppearanceHeader.Options.UseTextOptions = true;
            colZ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colZ.Caption = A.GDN.O(72818);
            colZ.DisplayFormat.FormatString = A.GDN.O(9039);
            colZ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colZ.FieldName = A.GDN.O(71285);
            colZ.Name = A.GDN.O(71394);
            colZ.OptionsColumn.AllowEdit = false;
            colZ.Visible = true;
            colZ.VisibleIndex = 5;
            colZ.Width = 100;
            // 
            // colJ
            // 
            colJ.AppearanceCell.BackColor = System.Drawing.Color.White;
            colJ.AppearanceCell.Options.UseBackColor = true;
            colJ.AppearanceHeader.Options.UseTextOptions = true;
            colJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colJ.Caption = A.GDN.O(63675);
            colJ.DisplayFormat.FormatString = A.GDN.O(9039);
            colJ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colJ.FieldName = A.GDN.O(67646);
            colJ.Name = A.GDN.O(177086);
            colJ.OptionsColumn.AllowEdit = false;
            colJ.Visible = true;
            colJ.VisibleIndex = 6;
            colJ.Width = 100;
            // 
            // colPhiJ
            // 
            colPhiJ.AppearanceCell.BackColor = System.Drawing.Color.White;
            colPhiJ.AppearanceCell.Options.UseBackColor = true;
            colPhiJ.AppearanceHeader.Options.UseTextOptions = true;
            colPhiJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colPhiJ.Caption = A.GDN.O(63727);
            colPhiJ.DisplayFormat.FormatString = A.GDN.O(9039);
            colPhiJ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPhiJ.FieldName = A.GDN.O(176180);
            colPhiJ.Name = A.GDN.O(177170);
            colPhiJ.OptionsColumn.AllowEdit = false;
            colPhiJ.Visible = true;
            colPhiJ.VisibleIndex = 7;
            colPhiJ.Width = 100;
            // 
            // colV
            // 
            colV.AppearanceCell.BackColor = System.Drawing.Color.White;
            colV.AppearanceCell.Options.UseBackColor = true;
            colV.AppearanceHeader.Options.UseTextOptions = true;
            colV.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colV.Caption = A.GDN.O(180899);
            colV.DisplayFormat.FormatString = A.GDN.O(9039);
            colV.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colV.FieldName = A.GDN.O(72228);
            colV.Name = A.GDN.O(72942);
            colV.OptionsColumn.AllowEdit = false;
            colV.Visible = true;
            colV.VisibleIndex = 10;
            colV.Width = 100;
            // 
            // colPhiV
            // 
            colPhiV.AppearanceCell.BackColor = System.Drawing.Color.White;
            colPhiV.AppearanceCell.Options.UseBackColor = true;
            colPhiV.AppearanceHeader.Options.UseTextOptions = true;
            colPhiV.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colPhiV.Caption = A.GDN.O(180916);
            colPhiV.DisplayFormat.FormatString = A.GDN.O(9039);
            colPhiV.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPhiV.FieldName = A.GDN.O(72634);
            colPhiV.Name = A.GDN.O(72968);
            colPhiV.OptionsColumn.AllowEdit = false;
            colPhiV.Visible = true;
            colPhiV.VisibleIndex = 11;
            colPhiV.Width = 100;
            // 
            // colFrequency
            // 
            colFrequency.AppearanceCell.BackColor = System.Drawing.Color.White;
            colFrequency.AppearanceCell.Options.UseBackColor = true;
            colFrequency.AppearanceCell.Options.UseTextOptions = true;
            colFrequency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colFrequency.AppearanceHeader.Options.UseTextOptions = true;
            colFrequency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colFrequency.Caption = A.GDN.O(89644);
            colFrequency.FieldName = A.GDN.O(8666);
            colFrequency.Name = A.GDN.O(180935);
            colFrequency.OptionsColumn.AllowEdit = false;
            colFrequency.Visible = true;
            colFrequency.VisibleIndex = 0;
            colFrequency.Width = 100;
            // 
            // colE
            // 
            colE.AppearanceCell.BackColor = System.Drawing.Color.White;
            colE.AppearanceCell.Options.UseBackColor = true;
            colE.AppearanceHeader.Options.UseTextOptions = true;
            colE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colE.Caption = A.GDN.O(63138);
            colE.DisplayFormat.FormatString = A.GDN.O(9039);
            colE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colE.FieldName = A.GDN.O(67649);
            colE.Name = A.GDN.O(90904);
            colE.OptionsColumn.AllowEdit = false;
            colE.Visible = true;
            colE.VisibleIndex = 8;
            colE.Width = 100;
            // 
            // colPhiE
            // 
            colPhiE.AppearanceCell.BackColor = System.Drawing.Color.White;
            colPhiE.AppearanceCell.Options.UseBackColor = true;
            colPhiE.AppearanceHeader.Options.UseTextOptions = true;
            colPhiE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colPhiE.Caption = A.GDN.O(63155);
            colPhiE.DisplayFormat.FormatString = A.GDN.O(9039);
            colPhiE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPhiE.FieldName = A.GDN.O(180287);
            colPhiE.Name = A.GDN.O(180768);
            colPhiE.OptionsColumn.AllowEdit = false;
            colPhiE.Visible = true;
            colPhiE.VisibleIndex = 9;
            colPhiE.Width = 100;
            // 
            // colElectrode
            // 
            colElectrode.AppearanceCell.BackColor = System.Drawing.Color.White;
            colElectrode.AppearanceCell.Options.UseBackColor = true;
            colElectrode.Caption = A.GDN.O(90885);
            colElectrode.FieldName = A.GDN.O(180296);
            colElectrode.Name = A.GDN.O(165739);
            colElectrode.OptionsColumn.AllowEdit = false;
            colElectrode.Visible = true;
            colElectrode.VisibleIndex = 1;
            colElectrode.Width = 100;
            // 
            // colJ_Re
            // 
            colJ_Re.AppearanceCell.BackColor = System.Drawing.Color.White;
            colJ_Re.AppearanceCell.Options.UseBackColor = true;
            colJ_Re.AppearanceHeader.Options.UseTextOptions = true;
            colJ_Re.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colJ_Re.Caption = A.GDN.O(180960);
            colJ_Re.DisplayFormat.FormatString = A.GDN.O(9039);
            colJ_Re.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colJ_Re.FieldName = A.GDN.O(180426);
            colJ_Re.Name = A.GDN.O(180674);
            colJ_Re.Width = 100;
            // 
            // colJ_Im
            // 
            colJ_Im.AppearanceCell.BackColor = System.Drawing.Color.White;
            colJ_Im.AppearanceCell.Options.UseBackColor = true;
            colJ_Im.AppearanceHeader.Options.UseTextOptions = true;
            colJ_Im.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colJ_Im.Caption = A.GDN.O(180977);
            colJ_Im.DisplayFormat.FormatString = A.GDN.O(9039);
            colJ_Im.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colJ_Im.FieldName = A.GDN.O(180435);
            colJ_Im.Name = A.GDN.O(180689);
            colJ_Im.Width = 100;
            // 
            // colE_Re
            // 
            colE_Re.AppearanceCell.BackColor = System.Drawing.Color.White;
            colE_Re.AppearanceCell.Options.UseBackColor = true;
            colE_Re.AppearanceHeader.Options.UseTextOptions = true;
            colE_Re.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colE_Re.Caption = A.GDN.O(180994);
            colE_Re.DisplayFormat.FormatString = A.GDN.O(9039);
            colE_Re.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colE_Re.FieldName = A.GDN.O(180444);
            colE_Re.Name = A.GDN.O(180704);
            colE_Re.Width = 100;
            // 
            // colE_Im
            // 
            colE_Im.AppearanceCell.BackColor = System.Drawing.Color.White;
            colE_Im.AppearanceCell.Options.UseBackColor = true;
            colE_Im.AppearanceHeader.Options.UseTextOptions = true;
            colE_Im.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colE_Im.Caption = A.GDN.O(181013);
            colE_Im.DisplayFormat.FormatString = A.GDN.O(9039);
            colE_Im.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colE_Im.FieldName = A.GDN.O(180453);
            colE_Im.Name = A.GDN.O(180719);
            colE_Im.Width = 100;
            // 
            // colV_Re
            // 
            colV_Re.AppearanceCell.BackColor = System.Drawing.Color.White;
            colV_Re.AppearanceCell.Options.UseBackColor = true;
            colV_Re.AppearanceHeader.Options.UseTextOptions = true;
            colV_Re.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colV_Re.Caption = A.GDN.O(181032);
            colV_Re.DisplayFormat.FormatString = A.GDN.O(9039);
            colV_Re.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colV_Re.FieldName = A.GDN.O(72643);
            colV_Re.Name = A.GDN.O(73101);
            colV_Re.Width = 100;
            // 
            // colV_Im
            // 
            colV_Im.AppearanceCell.BackColor = System.Drawing.Color.White;
            colV_Im.AppearanceCell.Options.UseBackColor = true;
            colV_Im.AppearanceHeader.Options.UseTextOptions = true;
            colV_Im.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colV_Im.Caption = A.GDN.O(181051);
            colV_Im.DisplayFormat.FormatString = A.GDN.O(9039);
            colV_Im.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colV_Im.FieldName = A.GDN.O(72652);
            colV_Im.Name = A.GDN.O(73133);
            colV_Im.Width = 100;
            // 
            // colZe
            // 
            colZe.AppearanceCell.BackColor = System.Drawing.Color.White;
            colZe.AppearanceCell.Options.UseBackColor = true;
            colZe.AppearanceHeader.Options.UseTextOptions = true;
            colZe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colZe.Caption = A.GDN.O(181070);
            colZe.DisplayFormat.FormatString = A.GDN.O(151109);
            colZe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colZe.FieldName = A.GDN.O(96355);
            colZe.Name = A.GDN.O(96474);
            colZe.OptionsColumn.AllowEdit = false;
            colZe.UnboundDataType = typeof(decimal);
            colZe.Visible = true;
            colZe.VisibleIndex = 12;
            colZe.Width = 100;
            // 
            // colPhiZe
            // 
            colPhiZe.AppearanceCell.BackColor = System.Drawing.Color.White;
            colPhiZe.AppearanceCell.Options.UseBackColor = true;
            colPhiZe.AppearanceHeader.Options.UseTextOptions = true;
            colPhiZe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colPhiZe.Caption = A.GDN.O(181095);
            colPhiZe.DisplayFormat.FormatString = A.GDN.O(9039);
            colPhiZe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPhiZe.FieldName = A.GDN.O(180609);
            colPhiZe.Name = A.GDN.O(180783);
            colPhiZe.OptionsColumn.AllowEdit = false;
            colPhiZe.Visible = true;
            colPhiZe.VisibleIndex = 13;
            colPhiZe.Width = 100;
            // 
            // colZe_Re
            // 
            colZe_Re.AppearanceCell.BackColor = System.Drawing.Color.White;
            colZe_Re.AppearanceCell.Options.UseBackColor = true;
            colZe_Re.Caption = A.GDN.O(181126);
            colZe_Re.DisplayFormat.FormatString = A.GDN.O(151109);
            colZe_Re.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colZe_Re.FieldName = A.GDN.O(180575);
            colZe_Re.Name = A.GDN.O(180734);
            colZe_Re.OptionsColumn.AllowEdit = false;
            // 
            // colZe_Im
            // 
            colZe_Im.AppearanceCell.BackColor = System.Drawing.Color.White;
            colZe_Im.AppearanceCell.Options.UseBackColor = true;
            colZe_Im.Caption = A.GDN.O(181157);
            colZe_Im.DisplayFormat.FormatString = A.GDN.O(151109);
            colZe_Im.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colZe_Im.FieldName = A.GDN.O(180663);
            colZe_Im.Name = A.GDN.O(180751);
            colZe_Im.OptionsColumn.AllowEdit = false;
            // 
            // GPRForm
            // 
            CausesValidation = false;
            ClientSize = new System.Drawing.Size(963, 389);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject(A.GDN.O(181188));
            Name = A.GDN.O(181237);
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = A.GDN.O(181252);
            this.Load += new EventHandler(GPRForm_Load);
            this.Leave += new EventHandler(GPRForm_Leave);
            Controls.SetChildIndex(djk, 0);
            Controls.SetChildIndex(dji, 0);
            ((System.ComponentModel.ISupportInitialize)djd).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dji).EndInit();
            ((System.ComponentModel.ISupportInitialize)djj).EndInit();
            ((System.ComponentModel.ISupportInitialize)djk).EndInit();
            djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)djn).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1st).EndInit();
            ResumeLayout(false);
        }
    }
}
