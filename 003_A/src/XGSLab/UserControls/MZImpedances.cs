/*
 * Shows impedance items (ZItems) in a grid with localized captions and tooltips, and lets the user
 * save them or put their aliases back. Rows come either from a list passed to ImZGetZItem or, on
 * refresh, from parent.Results.geg filtered to Vth > 0. The project's fault calculation type and
 * module decide which columns are visible. A cell edit clears flgConfigLoaded, and leaving the
 * control then asks whether to save or to restore the aliases from the project context.
 * CheckVthState colors the Vth cell from each row's Triggered and Vth values.
 */
using System;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Enums;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLab.Forms;
using A;


namespace XGSLab.UserControls
{
    public partial class MZImpedances : BaseGridForm
    {
        /// <summary>
        /// Parsed once in the owner constructor; LoadUI turns it into EJ.Metric or EJ.English for
        /// the coordinate columns.
        /// </summary>
        private ProjectUnits UnitsProject;
        /// <summary>
        /// Backs the Type column's lookup; LoadImpedanceList refills this same instance and binds
        /// it.
        /// </summary>
        List<ImpedanceType> ImpedanceList = new List<ImpedanceType>();

        /// <summary>
        /// True means no edits are pending. Cell edits clear it; a save or an alias restore sets it
        /// again, so AssignZAndNodeAliases prompts only after a change.
        /// </summary>
        private bool flgConfigLoaded = true;


        /// <summary>
        /// The app object under the name this window's code uses: the one its base form holds
        /// (App), taken from the main window that opens it. LD, the DataEntryForm twin of this window (the
        /// same ZItems grid, alias reload and save), reads the same members from diy.
        /// </summary>
        private IApplication parent => App;

        /// <summary>Shows the column of the field (DataEntryForm.RN(field, "", -1), as LD shows its columns).</summary>
        private void ShowColumn(string fieldName)
        {
            GridColumn column = ZGridView.Columns.ColumnByFieldName(fieldName);
            if (column != null)
                column.Visible = true;
        }

        /// <summary>Hides the column of the field (DataEntryForm.RN(field), as LD hides its columns).</summary>
        private void HideColumn(string fieldName)
        {
            GridColumn column = ZGridView.Columns.ColumnByFieldName(fieldName);
            if (column != null)
                column.Visible = false;
        }

        #region Constructor
        public MZImpedances()
        {
            InitializeComponent();
        }

        public MZImpedances(global::A.MainWindow owner)
            : base(owner.moApp)
        {
            this.ImpedanceList = new List<ImpedanceType>();

            this.flgConfigLoaded = true;

            this.InitializeComponent();

            // Enum.Parse throws if Settings.FN is not exactly a ProjectUnits member name, so the
            // form cannot be built with an unknown unit setting.
            this.UnitsProject = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), this.parent.Settings.FN);
        }
        #endregion


        #region Functions

        public void ImZGetZItem(List<ZItems> items)
        {
            // Clearing the source first makes the grid rebind from scratch, even when the same
            // list object is passed in again.
            this.ZBindingSource.DataSource = null;
            this.ZBindingSource.DataSource = items;

            // The navigator starts disabled in the designer; it is enabled here, with add, remove,
            // previous and cancel hidden.
            this.NavigatorControl.Enabled = true;
            this.NavigatorControl.Buttons.Append.Visible = false;
            this.NavigatorControl.Buttons.Remove.Visible = false;
            this.NavigatorControl.Buttons.Prev.Visible = false;
            this.NavigatorControl.Buttons.CancelEdit.Visible = false;

            // LoadUI also sets this caption on Load, so the caption set last wins.
            this.ZGridView.Columns.ColumnByFieldName("Type").Caption = this.parent.Language.GetStringResource("strZItemTime");

            // The lookup list must be bound before the grid draws Type values; otherwise cells
            // show the "[Select type]" null text.
            this.LoadImpedanceList();

            ImpedanceColumn.Setup(this.ZGridView.Columns.ColumnByFieldName("Z0"), this.parent.ImpedanceFormat);
            ImpedanceColumn.Setup(this.ZGridView.Columns.ColumnByFieldName("Zm"), this.parent.ImpedanceFormat);
        }


        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // The information message is shown after the save, including its name save, has run.
            this.StatusPanelSave();
            MainWindow.Messages.O(MessageKind.Information, HFX.CF, this.parent.Language.GetStringResource("strZSavedItems"), true);
        }

        private void ZBindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }

        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            this.RefreshZItems();
        }

        public void RefreshZItems()
        {
            this.ZBindingSource.DataSource = null;
            // Only items with Vth > 0 are listed. ToList takes a snapshot, so later changes to geg
            // do not appear until the next refresh.
            this.ZBindingSource.DataSource = parent.Results.geg.Where(c => c.Vth > 0).ToList();

            // Rebinding the data can reset column formats, so the impedance format is set up again
            // after each rebind.
            ImpedanceColumn.Setup(this.ZGridView.Columns.ColumnByFieldName("Z0"), this.parent.ImpedanceFormat);
            ImpedanceColumn.Setup(this.ZGridView.Columns.ColumnByFieldName("Zm"), this.parent.ImpedanceFormat);

            this.ZGridView.RefreshData();
        }


        private void MZImpedances_Load(object sender, EventArgs e)
        {
            this.HeaderPanel.Visible = false;
            this.Text = "strImpedances";
            this.LoadUI();

            // Overrides the designer's Bottom position. No new-item row is shown, although
            // AllowAddRows stays true.
            this.ZGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        }

        private void LoadImpedanceList()
        {
            ImpedanceList.Clear();
            // Type 0 is Livewire and type 1 is Ground. These numbers are what the grid's Type
            // field must hold for the lookup to show a name.
            ImpedanceList.Add(new ImpedanceType(0, XGSLabGlobals.Enums.EnumZTyp.Livewire.ToString(), parent.Language.GetStringResource("LivewireName"), true));
            ImpedanceList.Add(new ImpedanceType(1, XGSLabGlobals.Enums.EnumZTyp.Ground.ToString(), parent.Language.GetStringResource("GroundName"), false));

            ImpedanceTypeBindingSource.DataSource = ImpedanceList;
        }

        private void LoadUI()
        {
            // Any unit setting other than Metrical is treated as English.
            var mu = UnitsProject == ProjectUnits.Metrical ? EJ.Metric : EJ.English;
            var PX = YB.krv(parent);
            // With no result from YB.krv, both offsets fall back to 0.
            var tx = PX?.TranslationX ?? 0;
            var ty = PX?.TranslationY ?? 0;


            var cDefaultAlias = this.ZGridView.Columns.ColumnByFieldName("DefaultAlias");
            cDefaultAlias.ToolTip = this.parent.Language.GetStringResource("ImZItemAlia");
            cDefaultAlias.Caption = this.parent.Language.GetStringResource("StrAliaNode");
            this.ZGridView.Columns.ColumnByFieldName("Type").Caption = this.parent.Language.GetStringResource("tipNodeZitem");


            var cVtx = this.ZGridView.Columns.ColumnByFieldName("Vtx");
            cVtx.ToolTip = this.parent.Language.GetStringResource("ImZVtx");
            // Vtx and Vty each get their own translation offset; Vpm below gets offset 0 and -1 in
            // place of 1.
            VR.O(cVtx, mu, tx, 1);


            var cVty = this.ZGridView.Columns.ColumnByFieldName("Vty");
            cVty.ToolTip = this.parent.Language.GetStringResource("ImZVty");
            VR.O(cVty, mu, ty, 1);


            var cVpm = this.ZGridView.Columns.ColumnByFieldName("Vpm");
            cVpm.ToolTip = this.parent.Language.GetStringResource("ImZVpm");
            VR.O(cVpm, mu, 0, -1);

            // Each tooltip is built as a group name, a dot and a quantity name, e.g. the
            // ImZItemTitle text followed by "." and the strResistance text.
            ZGridView.Columns.ColumnByFieldName("Rp").ToolTip = this.parent.Language.GetStringResource("ImZItemTitle") + "." + this.parent.Language.GetStringResource("strResistance");
            ZGridView.Columns.ColumnByFieldName("Xp").ToolTip = this.parent.Language.GetStringResource("ImZItemTitle") + "." + this.parent.Language.GetStringResource("strReactance");
            ZGridView.Columns.ColumnByFieldName("Zp").ToolTip = this.parent.Language.GetStringResource("ImZItemTitle") + "." + this.parent.Language.GetStringResource("strImpedance");
            ZGridView.Columns.ColumnByFieldName("Ap").ToolTip = this.parent.Language.GetStringResource("ImZItemTitle") + "." + this.parent.Language.GetStringResource("strAngle");

            ZGridView.Columns.ColumnByFieldName("R0").ToolTip = this.parent.Language.GetStringResource("ImZItemZe") + "." + this.parent.Language.GetStringResource("strResistance");
            ZGridView.Columns.ColumnByFieldName("X0").ToolTip = this.parent.Language.GetStringResource("ImZItemZe") + "." + this.parent.Language.GetStringResource("strReactance");
            ZGridView.Columns.ColumnByFieldName("Z0").ToolTip = this.parent.Language.GetStringResource("ImZItemZe") + "." + this.parent.Language.GetStringResource("strImpedance");
            ZGridView.Columns.ColumnByFieldName("A0").ToolTip = this.parent.Language.GetStringResource("ImZItemZe") + "." + this.parent.Language.GetStringResource("strAngle");

            ZGridView.Columns.ColumnByFieldName("Rm").ToolTip = this.parent.Language.GetStringResource("ImZItemZm") + "." + this.parent.Language.GetStringResource("strResistance");
            ZGridView.Columns.ColumnByFieldName("Xm").ToolTip = this.parent.Language.GetStringResource("ImZItemZm") + "." + this.parent.Language.GetStringResource("strReactance");
            ZGridView.Columns.ColumnByFieldName("Zm").ToolTip = this.parent.Language.GetStringResource("ImZItemZm") + "." + this.parent.Language.GetStringResource("strImpedance");
            ZGridView.Columns.ColumnByFieldName("Am").ToolTip = this.parent.Language.GetStringResource("ImZItemZm") + "." + this.parent.Language.GetStringResource("strAngle");

            ZGridView.Columns.ColumnByFieldName("Triggered").ToolTip = this.parent.Language.GetStringResource("strTriggered", XGSLabGlobals.Values.Simbology.SWITCH_ON_SYMBOL); ;
            ZGridView.Columns.ColumnByFieldName("Vth").ToolTip = this.parent.Language.GetStringResource("strThevenin");

            LoadModuleSpecificUI(parent.Module);
        }

        private void LoadModuleSpecificUI(XGSLabGlobals.Enums.XGSLabModule mOD)
        {
            // Type 0 shows magnitude and angle (Zp/Ap, Z0/A0, Zm/Am). Any other value shows
            // resistance and reactance (Rp/Xp, R0/X0, Rm/Xm). The two sets are never visible
            // together.
            if (parent.Settings.FaultCalculationType == 0)
            {
                HideColumn("Rp");
                HideColumn("Xp");
                HideColumn("R0");
                HideColumn("X0");
                HideColumn("Rm");
                HideColumn("Xm");
                ShowColumn("Zp");
                ShowColumn("Ap");
                ShowColumn("Z0");
                ShowColumn("A0");
                ShowColumn("Zm");
                ShowColumn("Am");
            }
            else
            {
                ShowColumn("Rp");
                ShowColumn("Xp");
                ShowColumn("R0");
                ShowColumn("X0");
                ShowColumn("Rm");
                ShowColumn("Xm");
                HideColumn("Zp");
                HideColumn("Ap");
                HideColumn("Z0");
                HideColumn("A0");
                HideColumn("Zm");
                HideColumn("Am");
            }


            // Only the BOLTZBASE module hides the Triggered and Vth columns.
            if (mOD == XGSLabGlobals.Enums.XGSLabModule.BOLTZBASE)
            {
                HideColumn("Triggered");
                HideColumn("Vth");
            }
            else
            {
                ShowColumn("Triggered");
                ShowColumn("Vth");
            }
        }

        #endregion

        private void ZGridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any cell edit marks the grid as changed, so the next leave will prompt.
            this.flgConfigLoaded = false;
        }

        private void MZImpedances_Leave(object sender, EventArgs e)
        {
            // The guard is needed because AssignZAndNodeAliases reads the language and results
            // through parent.
            if (parent == null)
                return;

            AssignZAndNodeAliases();
        }

        public void AssignZAndNodeAliases()
        {
            string msgConfirm = this.parent.Language.GetStringResource("strMsgAssignAlias");
            // No prompt appears when nothing was edited, or when parent.ZN is true.
            if (!this.flgConfigLoaded && !parent.ZN)
            {
                MainWindow.Messages.O(MessageKind.Question, HFX.TF, msgConfirm, false);

                if (!VL.O(msgConfirm, ""))
                {
                    this.flgConfigLoaded = true;
                    foreach (var item in parent.Results.geg)
                    {
                        // Each item's alias is reset from the context row with the same IDElement.
                        // SingleOrDefault expects at most one such row, and reading Alias needs a
                        // match.
                        item.Alias = parent.Project.ctx.ZItems.SingleOrDefault(c => c.IDElement == item.IDElement).Alias;
                    };

                    // Rebinds so the grid shows the restored aliases; the early return skips the
                    // save below.
                    RefreshZItems();

                    return;
                }
                StatusPanelSave();
            }
        }

        private void StatusPanelSave()
        {
            // The project save (VQN.NN, as LD's CN) needs an open database context. The name save below runs even
            // without one.
            if (parent != null && parent.Project != null && parent.Project.ctx != null)
                VQN.NN(parent);

            Cursor.Current = Cursors.WaitCursor;

            // The name save runs even when there is no open database context.
            MainWindow.DetailPanel.SaveZListNames();

            this.flgConfigLoaded = true;

            Cursor.Current = Cursors.Default;
        }
        private void CheckVthState(object sender, RowCellStyleEventArgs e)
        {

            var GridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // GetRow gives null for handles without a data row, which the check below handles.
            var currentRow = (ZItems)GridView.GetRow(e.RowHandle);

            var thisColumn = e.Column;

            if (currentRow == null)
                return;

            try
            {
                if (thisColumn.FieldName == "Vth")
                {
                    // Not triggered with Vth 0 gives white. Vth above 0 and triggered gives
                    // orange; Vth above 0 and not triggered keeps the column's white. Anything
                    // else gives gray, for example Triggered with Vth 0, or Vth -1.
                    if (!currentRow.Triggered && currentRow.Vth == 0)
                    {
                        e.Appearance.BackColor = Color.White;
                        e.Appearance.BackColor2 = Color.White;
                    }
                    else if (currentRow.Vth > 0)
                    {
                        if (currentRow.Triggered)
                        {
                            e.Appearance.BackColor = Color.Orange;
                            e.Appearance.BackColor2 = Color.Orange;
                        }
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Gray;
                        e.Appearance.BackColor2 = Color.Gray;
                    }
                }
            }
            catch (Exception)
            {
                // A failure while styling a cell leaves that cell with its default look.
                return;
            }
        }
    }
}
