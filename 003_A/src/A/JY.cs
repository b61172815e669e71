/*
 * Shows the project's connection records in a banded grid, either every connection in the
 * context's local set or only the list given to the constructor, and lets the user edit, validate,
 * delete, create and save them. The form loads through RefreshData and UpdateData, then builds the
 * context menu, fills the lookup sources (VN) and sets captions (LocalizeGrid). Cell edits pass
 * through GridCellValueChanging, which validates option changes with BVN.O and saves.
 * GridCellValueChanged disables connections that touch a source conductor. The project status is
 * shared state: from AuraConductors on, CheckChangedData asks before changes stand and moves the
 * status back to CreateAuraConnections. Most data operations are wrapped in base.RN() and
 * base.VN(), with VN placed in finally blocks.
 */
#pragma warning disable CS0109
#pragma warning disable CS1591
#pragma warning disable 612, 618
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using System.Drawing;
using A;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.ViewInfo;
using XGSLab.Controls;
using XGSLabGlobals.Enums;
using SAX = XGSCommon.Locator;

namespace A
{
    public class JY : DataEntryForm
    {
        DevExpress.XtraGrid.Columns.GridColumn editColumn;

        /// <summary>
        /// The list handed to the constructor, or null. When not null it is the grid's data source,
        /// AN removes deleted rows from it too, and it is passed on to every IY dialog opened here.
        /// </summary>
        List<XGSLabData.db.Connections> connectionsFilter;

        public event EventHandler RN;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Rebuilt by VN as two pairs, key 1 and key -1, each with a localized text. It backs
        /// bundleLookUpEdit, which the from and to bundle columns use as their editor.
        /// </summary>
        List<KeyValuePair<int, string>> bundleOptions = new List<KeyValuePair<int, string>>();

        /// <summary>
        /// Set once in the constructor: true only when no filter list was given. UpdateData uses it
        /// to choose between the context's Local set and connectionsFilter.
        /// </summary>
        bool showAllConnections = true;

        /// <summary>
        /// InitializeComponent runs first so that the controls exist before the owner's O.O calls
        /// are applied to the form and to the navigator djp.
        /// </summary>
        public JY(IApplication owner, List<XGSLabData.db.Connections> connections = null) : base(owner)
        {
            InitializeComponent();
            ((MainApplication)diy).O.O(this);
            ((MainApplication)diy).O.O(djp, GDN.O(71144));
            connectionsFilter = connections;
            // A null argument means show all project connections; an empty list still counts as a
            // filter and shows no rows.
            showAllConnections = connectionsFilter == null;
            XGSLabData.db.ProjectInfo projectInfo = YB.krv(diy);
        }

        private void FormLoad(object sender, EventArgs e)
        {
            // Data is bound before the menu and lookups are set up. VN at 74 then supplies the
            // conductor and bundle lists that the lookup editors resolve.
            RefreshData(null);

            djh.Text = ((MainApplication)diy).O.O(GDN.O(69087));
            djh.Image = A.OZ.Clear_16x16;

            // Three items are appended to the inherited menu dje: select all, create connections
            // and edit connection, each wired to a handler below.
            ToolStripMenuItem item = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(69152)), null, SelectAllRows);
            item.Image = A.OZ.Select_all_16x16;
            dje.Items.Add(item);

            item = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(96594)), null, CreateConnections);
            item.Image = A.OZ.Light_bulb_16x16;
            int createIndex = dje.Items.Add(item);

            item = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(96617)), null, EditConnection);
            item.Image = A.OZ.EditConn2;
            int editIndex = dje.Items.Add(item);

            // The cancel button starts disabled. Cancelling goes through NN, which rolls back
            // tracked connection entries.
            djp.Buttons.CancelEdit.Enabled = false;

            // VN fills the lookup sources and LocalizeGrid renames bands and columns. LocalizeGrid
            // needs the band names set in InitializeComponent.
            VN();
            LocalizeGrid();

            VN(djj);

        }

        /// <summary>
        /// Returns the numeric value of a cell in the focused row, or 0. For the column in
        /// editColumn it reads the open editor's text rather than the row value. Text that does not
        /// parse gives 0, so "abc" yields 0. Double.Parse uses the current culture, so "1,5" reads
        /// as 1.5 where the comma is the decimal mark.
        /// </summary>
        private double GetCellValue(string columnName)
        {
            if (editColumn == null)
            {
                return 0;
            }

            string sval = "";

            if (editColumn.FieldName == columnName)
            {
                if (djj.ActiveEditor == null)
                {
                    return 0;
                }
                sval = djj.ActiveEditor.Text;
            }
            else
            {
                sval = djj.GetFocusedRowCellValue(columnName).ToString();
            }
            try
            {
                return Double.Parse(sval);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        private void SelectAllRows(object sender, EventArgs e)
        {
            this.djj.SelectAll();
        }

        /// <summary>
        /// Builds connection geometry from the selected rows. If the status is AuraCalculated,
        /// BVN.kwu must return true or the method stops; any other status is first moved to
        /// CreateAuraConnections. The order is: clear lines, evaluate the selection, save, rebind,
        /// refresh, set the status again and show the display box.
        /// </summary>
        private void CreateConnections(object sender, EventArgs e)
        {

            try
            {

                // Paired with base.VN() in the finally block, which also runs on the early return
                // when BVN.kwu refuses.
                base.RN();
                if (diy.Status.Value == XGSLabStatusEnum.AuraCalculated)
                {
                    if (!BVN.kwu(diy))
                    {
                        return;
                    }
                }
                else
                {
                    diy.Status.Value = XGSLabStatusEnum.CreateAuraConnections;
                }

                // delete all lines
                diy.Lines.O();

                // Evaluate selected connections
                bool valid = BVN.O((from i in bandedGridView.GetSelectedRows() select bandedGridView.GetRow(i) as XGSLabData.db.Connections).ToList(), YB.ksq(diy), ((MainApplication)diy).O);

                // Save
                this.SaveRecord(null);

                // Reload connections
                dji.DataSource = djd;

                RefreshData(null);

                diy.Status.Value = XGSLabStatusEnum.CreateAuraConnections;
                MainWindow.DetailPanel.ActivateGroupBox(DataBoxes.Display, false, true);

            }
            finally
            {
                base.VN();
            }

        }

        /// <summary>
        /// Every reload goes through UpdateData without forcing. An exception that escapes it is
        /// passed to base.RN(ex).
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            try
            {
                UpdateData(false);
            }
            catch (Exception ex)
            {
                base.RN(ex);
            }
        }

        /// <summary>
        /// Cancels pending grid changes to connections in the EF change tracker. Deleted entries
        /// are reloaded from the store, added ones are detached, and modified ones are marked
        /// unchanged. Handled stops the navigator's default cancel. ResetBindings then redraws the
        /// rows.
        /// </summary>
        public override void NN(NavigatorButtonClickEventArgs e)
        {
            // Clear changed, added items
            foreach (var entry in diy.Project.ctx.ChangeTracker.Entries<XGSLabData.db.Connections>())
            {
                switch (entry.State)
                {
                    case EntityState.Deleted:
                        entry.Reload();
                        break;
                    case EntityState.Added:
                        entry.State = EntityState.Detached;
                        break;
                    case EntityState.Modified:
                        entry.State = EntityState.Unchanged;
                        break;
                }
            }
            e.Handled = true;
            djd.ResetBindings(false);
        }

        /// <summary>
        /// Returns true when the status is below AuraConductors or when the user confirms. A
        /// confirmation resets the status to CreateAuraConnections, opens both study group boxes,
        /// calls Storage.FN and clears CalcSaved. If the user declines, UFX.O runs on every
        /// connection in the snapshot taken at 197 and the method returns false. The option
        /// argument is not read.
        /// </summary>
        public bool CheckChangedData(object option)
        {
            List<XGSLabData.db.Connections> tmp = diy.Project.ctx.Connections.Local.ToList();

            if (diy.Status.Value >= XGSLabStatusEnum.AuraConductors)
            {
                bool delete = VL.O(((MainApplication)diy).O.O(GDN.O(71190)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(71213)), "");
                if (delete)
                {
                    diy.Status.Value = XGSLabStatusEnum.CreateAuraConnections;

                    // Expand study groupbox
                    MainWindow.DetailPanel.ExpandGrpBox(true, PanelPages.Study, 0);
                    MainWindow.DetailPanel.ExpandGrpBox(true, PanelPages.Study, 1);
                    diy.Storage.FN(false, true);
                    diy.Calc.CalcSaved = false;

                    return delete;
                }

                base.RN();
                foreach (var item in tmp)
                {
                    UFX.O(diy.Project.ctx, item);
                }
                base.VN();

                return delete;
            }
            return true;
        }

        /// <summary>
        /// Deletes the selected connections. It stops early if CheckChangedData says no, if nothing
        /// is selected, or if the user declines the prompt. The finally block restores both EF
        /// options and calls base.VN() on every path.
        /// </summary>
        public override void AN()
        {
            try
            {
                GridView View = bandedGridView;

                if (!CheckChangedData(View)) return;

                int[] Rows = View.GetSelectedRows();

                if (Rows.Length == 0)
                {
                    return;
                }

                string CloneID = DateTime.Now.ToString(GDN.O(5105));

                if (!VL.O(((MainApplication)diy).O.O(GDN.O(71236)), ""))
                {
                    return;
                }

                base.RN();

                List<XGSLabData.db.Connections> xList = new List<XGSLabData.db.Connections>();

                // Rows are turned into entities before anything is removed, because the row
                // handles refer to the grid's current list.
                foreach (int i in Rows)
                {
                    xList.Add(View.GetRow(i)
                        as XGSLabData.db.Connections);
                }

                // Change detection and validation are switched off only for the bulk removal. They
                // are switched back on at 271 so that SaveRecord runs with both enabled.
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                this.diy.Project.ctx.Configuration.ValidateOnSaveEnabled = false;

                diy.CadManager.JN(xList.Select(il => il.ID).ToList(), true, true); // XN read as JN, the manager's regeneration of the given records, which DebugProject calls for the records it removes

                foreach (var item in xList)
                {
                    // Removing an entity from DbSet.Local marks it Deleted in EF. Removing it from
                    // connectionsFilter too keeps a filtered grid from still listing it.
                    var something = diy.Project.ctx.Connections.Local.Remove(item);
                    if (connectionsFilter != null)
                        connectionsFilter.Remove(item);
                }

                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                this.diy.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                SaveRecord(null);
                View.RefreshData();
                return;

            }
            finally
            {
                diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                diy.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                base.VN();
            }

        }

        /// <summary>
        /// The navigator's remove button goes to AN. Handled stops the grid from deleting rows
        /// itself.
        /// </summary>
        public override void O(NavigatorButtonClickEventArgs e)
        {
            AN();
            e.Handled = true;
        }

        /// <summary>
        /// Saves the context, then updates the CAD side and the counters. The SAX search runs
        /// before base.SaveRecord. With Include false, its filter values reuse the keys that name
        /// the two quantity columns' fields. Any Ids it finds go to CadManager.FN after the save.
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            base.RN();

            SAX tracker = new SAX(diy.Project.ctx);
            tracker.Include = false;
            tracker.FilterValues.AddRange(new List<string>()
            {
                GDN.O(96685), GDN.O(96712), ""
            });
            tracker.Search(GDN.O(96743), GDN.O(10890));


            base.SaveRecord(e);

            if (tracker.Ids.Any())
            {
                bool temp = diy.CadManager.FN(tracker.Ids);
            }

            diy.MainWindow.LJ();

            // The save counter goes up by one, for example from 4 to 5. LinksCreated also goes up
            // on every save, whatever was changed.
            int tmp = diy.Properties.Counters[CounterEnum.save];
            diy.Properties.Counters[CounterEnum.save] = (++tmp);
            diy.Properties.Counters[CounterEnum.LinksCreated]++;

            MainWindow.Messages.O(default(MessageKind), HFX.CF, ((MainApplication)diy).O.O(GDN.O(71259)), true);

        }

        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            base.CustomAction(e);
        }

        private void EmptyRowStyle(object sender, RowStyleEventArgs e)
        {
        }

        private void LocalizeGrid()
        {

            // Bands are found by the Name values given in InitializeComponent. SingleOrDefault
            // gives null when a name is missing, and setting Caption on it then throws; two bands
            // with the same name throw as well.
            this.bandedGridView.Bands.SingleOrDefault(b => b.Name == GDN.O(90772)).Caption = ((MainApplication)diy).O.O(GDN.O(96766));
            this.bandedGridView.Bands.SingleOrDefault(b => b.Name == GDN.O(97230)).Caption = ((MainApplication)diy).O.O(GDN.O(75156));
            this.bandedGridView.Bands.SingleOrDefault(b => b.Name == GDN.O(97460)).Caption = ((MainApplication)diy).O.O(GDN.O(75224));
            this.bandedGridView.Bands.SingleOrDefault(b => b.Name == GDN.O(97580)).Caption = ((MainApplication)diy).O.O(GDN.O(96829));

            // Columns are found by field name. A field with no column makes ColumnByFieldName
            // return null and the assignment throw. Fields 96875 and 96955 each belong to two
            // columns, a visible conductor column and a hidden id column.
            this.bandedGridView.Columns.ColumnByFieldName(GDN.O(10890)).ToolTip = ((MainApplication)diy).O.O(GDN.O(96852));
            var optionColumn = this.bandedGridView.Columns.ColumnByFieldName(GDN.O(71907));
            optionColumn.Caption = ((MainApplication)diy).O.O(GDN.O(9050));
            optionColumn.ToolTip = ((MainApplication)diy).O.O(GDN.O(9050));
            this.bandedGridView.Columns.ColumnByFieldName(GDN.O(96875)).ToolTip = ((MainApplication)diy).O.O(GDN.O(84685));
            this.bandedGridView.Columns.ColumnByFieldName(GDN.O(96890)).Caption = ((MainApplication)diy).O.O(GDN.O(16985));
            // The from and to quantity columns receive the same caption and tooltip keys, 96909
            // and 96932.
            var fromQuantityColumn = this.bandedGridView.Columns.ColumnByFieldName(GDN.O(96712));
            fromQuantityColumn.Caption = ((MainApplication)diy).O.O(GDN.O(96909));
            fromQuantityColumn.ToolTip = ((MainApplication)diy).O.O(GDN.O(96932));
            this.bandedGridView.Columns.ColumnByFieldName(GDN.O(96955)).ToolTip = ((MainApplication)diy).O.O(GDN.O(84685));
            this.bandedGridView.Columns.ColumnByFieldName(GDN.O(96966)).Caption = ((MainApplication)diy).O.O(GDN.O(16985));
            var toQuantityColumn = this.bandedGridView.Columns.ColumnByFieldName(GDN.O(96685));
            toQuantityColumn.Caption = ((MainApplication)diy).O.O(GDN.O(96909));
            toQuantityColumn.ToolTip = ((MainApplication)diy).O.O(GDN.O(96932));
            this.bandedGridView.Columns.ColumnByFieldName(GDN.O(14613)).Caption = ((MainApplication)diy).O.O(GDN.O(13548));

            this.bandedGridView.Invalidate();
        }

        /// <summary>
        /// Closes the editor first, so a pending edit is posted before focus moves. A negative
        /// delta moves to the next row, a positive one to the previous row, and zero leaves focus
        /// alone. Marking the event handled stops the grid's own scrolling.
        /// </summary>
        private void GridMouseWheel(object sender, MouseEventArgs e)
        {
            GridView v = sender as GridView;

            v.CloseEditor();
            if (e.Delta < 0)
            {
                v.MoveNext();
            }
            else if (e.Delta > 0)
            {
                v.MovePrev();
            }

            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;

        }

        private void DrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            BVN.O(sender, e);
        }

        /// <summary>
        /// The navigator's append button opens IY with no connection and the current filter. The
        /// grid is rebound afterwards whatever the dialog returns.
        /// </summary>
        public override void FN(NavigatorButtonClickEventArgs e)
        {
            bool tmp = false;
            IY dialog = new IY(diy, null, null, null, ref tmp, connectionsFilter);
            DialogResult vd = dialog.ShowDialog();
            UpdateData(false);

            e.Handled = true;
        }

        /// <summary>
        /// Clear keeps repeated calls from doubling the two bundle entries. The conductor source
        /// gets a snapshot of non-source conductors, so conductors added later appear only after VN
        /// runs again.
        /// </summary>
        public void VN()
        {
            bundleOptions.Clear();
            bundleOptions.Add(new KeyValuePair<int, string>(1, ((MainApplication)diy).O.O(GDN.O(63319))));
            bundleOptions.Add(new KeyValuePair<int, string>(-1, ((MainApplication)diy).O.O(GDN.O(63342))));

            this.bundleBindingSource.DataSource = bundleOptions;

            List<XGSLabData.db.Conductors> res = diy.Project.ctx.Conductors.Local.Where(o => !o.source_type).ToList();
            this.conductorsBindingSource.DataSource = res;
        }

        /// <summary>
        /// From AuraConductors on, debug is reset through EnableAndSetDebug and CheckChangedData
        /// asks the user; its result is discarded, so declining does not undo the edited cell. The
        /// display box is activated in every case.
        /// </summary>
        private void CheckStatusOnChange(object sender, CellValueChangedEventArgs e)
        {
            if (diy.Status.Value >= XGSLabStatusEnum.AuraConductors)
            {
                MainWindow.DetailPanel.EnableAndSetDebug(0, 0, false);
                bool c = CheckChangedData(sender);
            }
            MainWindow.DetailPanel.ActivateGroupBox(DataBoxes.Display, false, true);
        }

        /// <summary>
        /// Runs after a value is posted. An enabled connection whose from or to conductor is a
        /// source is switched off with a message naming that conductor's idx, and CN() is called.
        /// If both ends are sources, both messages show and CN() runs twice. The row is then
        /// checked, pu is reset to 0 and undo is disabled.
        /// </summary>
        private void GridCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            XGSLabData.db.Connections line = (XGSLabData.db.Connections)(sender as GridView).GetRow(e.RowHandle);
            if (line == null)
            {
                return;
            }
            List<XGSLabData.db.Conductors> tmpConductorList = YB.ksq(diy);
            if (line.Enabled == true)
            {
                // Disable the connection when either end conductor is a source
                var ConductorFrom = tmpConductorList.SingleOrDefault(c => c.ID == line.from_id);
                var ConductorTo = tmpConductorList.SingleOrDefault(c => c.ID == line.to_id);
                if (ConductorFrom != null)
                {
                    if (ConductorFrom.source_type)
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(96981), new object[] { ConductorFrom.idx }));
                        line.Enabled = false;
                        CN();
                    }
                }
                if (ConductorTo != null && ConductorTo.source_type)
                {
                    VL.NN(((MainApplication)diy).O.O(GDN.O(96981), new object[] { ConductorTo.idx }));
                    line.Enabled = false;
                    CN();
                }
            }

            this.CheckStatusOnChange(sender, e);
            diy.pu = 0;
            MainWindow.DetailPanel.EnablebtnUndo(false);
        }

        /// <summary>
        /// Hooked to CellValueChanging, so it runs while the editor is still open. Only the option
        /// column (field 71907) is validated, and BVN.O checks every selected row, not only the
        /// edited one. A failed check skips the status check and the save. Any other column is
        /// saved straight away.
        /// </summary>
        private void GridCellValueChanging(object sender, CellValueChangedEventArgs e)
        {

            try
            {

                base.RN();

                bool valid = true;

                if (e.Column.FieldName == GDN.O(71907))
                {
                    GridView View = bandedGridView;

                    List<XGSLabData.db.Connections> xList = new List<XGSLabData.db.Connections>();

                    int[] Rows = View.GetSelectedRows();

                    for (int i = 0; i < Rows.Length; ++i)
                    {
                        XGSLabData.db.Connections li = View.GetRow(Rows[i])
                          as XGSLabData.db.Connections;

                        xList.Add(li);
                    }

                    valid = BVN.O(xList, YB.ksq(diy), ((MainApplication)diy).O);
                }



                if (valid)
                {
                    this.CheckStatusOnChange(sender, e);
                    this.SaveRecord(null);
                    diy.pu = 0;
                    MainWindow.DetailPanel.EnablebtnUndo(false);
                }
            }
            finally
            {
                base.VN();
            }
        }

        private void GridCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            BVN.O(sender, e);
        }

        /// <summary>
        /// Disabled connections are painted grey. Enabled ones, and any whose Enabled is neither
        /// true nor false, only get black text, so the column colours set in the designer stay.
        /// </summary>
        private void GridRowStyle(object sender, RowStyleEventArgs e)
        {
            GridView v = sender as GridView;

            XGSLabData.db.Connections line = (XGSLabData.db.Connections)v.GetRow(e.RowHandle);
            if (line == null)
            {
                return;
            }


            if (line.Enabled == false)
            {
                e.Appearance.BackColor = Color.LightGray;
                e.Appearance.BackColor2 = Color.LightGray;
                e.Appearance.ForeColor = Color.Gray;
            }
            else
            {
                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = Color.Black;
            }

        }

        /// <summary>
        /// Cell level version of GridRowStyle. Disabled rows take the system control colour instead
        /// of the column colours, and any exception thrown while styling is ignored.
        /// </summary>
        private void GridRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView v = sender as GridView;
            XGSLabData.db.Connections line = (XGSLabData.db.Connections)v.GetRow(e.RowHandle);
            if (line == null) return;

            try
            {

                if (line.Enabled == false)
                {
                    e.Appearance.BackColor = SystemColors.Control;
                    e.Appearance.BackColor2 = SystemColors.Control;
                    e.Appearance.ForeColor = Color.Gray;
                }
                else
                {
                    e.Appearance.Options.UseForeColor = true;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Repaints on entering the form, so row and cell styles are drawn again from the current
        /// Enabled values.
        /// </summary>
        private void FormEnter(object sender, EventArgs e)
        {
            this.bandedGridView.Invalidate();
        }

        /// <summary>
        /// Reads exported connections from fpath and adds them to the context under the current
        /// project. idMap maps the file's conductor ids to new ones: with {3→17, 4→18}, a line from
        /// 3 to 4 becomes 17 to 18. An id missing from idMap throws; lines added before it stay, VN
        /// runs and an error message is shown. A missing file adds nothing.
        /// </summary>
        public void ImportConnections(string fpath, Dictionary<int, int> idMap)
        {

            try
            {
                base.RN();
                if (File.Exists(fpath))
                {
                    List<XGSLabData.db.ConnectionsExp> input = FV.O<List<XGSLabData.db.ConnectionsExp>>(fpath, true);

                    foreach (var line in input)
                    {

                        line.IDProject = diy.Project.IDProject;
                        line.from_id = idMap[line.from_id];
                        line.to_id = idMap[line.to_id];

                        // Each line is cloned into a new Connections entity through CloneToBase(0,
                        // 0), and VQN.NN runs after each addition.
                        XGSLabData.db.Connections item = diy.Project.ctx.Connections.Add
                          (line.CloneToBase(0, 0));

                        VQN.NN(diy);

                    }

                }
                base.VN();
            }
            catch (Exception ex)
            {
                base.VN();
                VL.NN(GDN.O(97004) + ex.Message);
            }
        }

        /// <summary>
        /// Converts each connection to ConnectionsExp using the project's export parameters from
        /// YB.kru and writes the list through FV.O. Any failure, including a null list, ends in a
        /// message instead of an exception.
        /// </summary>
        public void ExportConnections(string fpath, List<XGSLabData.db.Connections> connections)
        {
            try
            {
                XGSLabData.db.XmlExportParams fxc = YB.kru(diy);

                List<XGSLabData.db.ConnectionsExp> ExpList = new List<XGSLabData.db.ConnectionsExp>();

                connections.ForEach(item => ExpList.Add(new XGSLabData.db.ConnectionsExp(item, fxc)));

                FV.O(fpath, ExpList);
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(97041) + ex.Message);
            }

        }

        /// <summary>
        /// With nothing selected it does nothing. With several rows selected it shows a message and
        /// then edits only the first one. The dialog opens only if IY's constructor leaves blret
        /// false, and its RN event reloads the grid through ChildDlgClose.
        /// </summary>
        private void EditConnection(object sender, EventArgs e)
        {
            int[] tmpRows = bandedGridView.GetSelectedRows();
            if (tmpRows.Length == 0)
            {
                return;
            }
            if (tmpRows.Length > 1)
            {
                VL.AN(((MainApplication)diy).O.O(GDN.O(97074)));
            }
            var line = (XGSLabData.db.Connections)bandedGridView.GetRow(tmpRows[0]);


            // Open line edit window.
            bool blret = false;
            IY oClg = new IY(diy, line, null, null, ref blret, connectionsFilter);
            if (oClg != null)
            {
                if (blret != true)
                {

                    oClg.RN += ChildDlgClose;
                    DialogResult result = oClg.ShowDialog();
                }
            }
        }

        private void ChildDlgClose(object sender, EventArgs e)
        {
            RefreshData(null);
        }

        /// <summary>
        /// Selects all rows of dji's main view, which is bandedGridView. It is the Click handler of
        /// selectAllToolStripMenuItem.
        /// </summary>
        private void SelectAllMainView(object sender, EventArgs e)
        {
            ((GridView)this.dji.MainView).SelectAll();
        }

        /// <summary>
        /// Shows the connections (RefreshData, and after an append): those the window was opened
        /// with, or all of the project's when it was opened with none; as the segments window (gk)
        /// refreshes its grid in its RN(bool), a forced update keeps the rows when their count is
        /// unchanged. The calls read base.RN(false): this window's refresh shares the name RN with
        /// its event, which C# cannot hold, so it is named for gk's comment ("Update data displayed").
        /// </summary>
        public void UpdateData(bool forceupdate = false)
        {
            try
            {
                // With no context the method returns before base.RN(), so base.VN() at the end is
                // skipped and the two stay paired.
                if (diy.Project?.ctx == null)
                    return;
                base.RN();
                List<XGSLabData.db.Connections> rows = showAllConnections ? diy.Project.ctx.Connections.Local.ToList() : connectionsFilter;
                // Rebinding is skipped only when forced and the row count matches. For example, a
                // forced update with 12 rows shown and 12 rows in the source keeps the binding,
                // while 13 rows rebinds. Setting the source to null first makes djd drop the old
                // list, so binding the same list again reads it anew.
                if (!(forceupdate && djd.DataSource is System.Collections.IList shown && shown.Count == rows.Count))
                {
                    djd.DataSource = null;
                    // Showing all binds an EF binding list tied to Local, so additions and
                    // removals in the context show in the grid. A filter binds the caller's list
                    // as is.
                    djd.DataSource = showAllConnections ? (object)diy.Project.ctx.Connections.Local.ToBindingList() : connectionsFilter;
                }
            }
            catch (Exception ex)
            {
                base.RN(ex);
            }
            base.VN();
        }

        /// <summary>The window's Leave handler; what leaving the connections window does is in no file.</summary>
        private void GN(object sender, EventArgs e)
        {
            // The Leave step of this window is in no file.
            throw new NotSupportedException("JY.GN: what leaving the connections window does is in no file.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. bandedGridView is dji's main view, with four bands and columns bound by
        /// field name. Its style, indicator and cell value events are wired here, along with the
        /// form's Load, Enter and Leave handlers. The two conductor id columns and colResult1 to
        /// colResult6 are hidden. The conductor lookup is read-only and uses
        /// conductorsBindingSource, which VN fills later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(A.JY));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandGeneral = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOption = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandFrom = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colFromConductor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.conductorLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.conductorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colFromName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFromBundle = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bundleLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bundleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colFromQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandTo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colToConductor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colToName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colToBundle = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colToQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandData = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMeasure = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFromConductorId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colToConductorId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colResult1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colResult2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colResult3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colResult4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colResult5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colResult6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.conductorDetailLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
            this.djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conductorLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conductorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bundleLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bundleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conductorDetailLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).BeginInit();
            this.SuspendLayout();
            // 
            // djd
            // 
            this.djd.AllowNew = true;
            this.djd.DataSource = typeof(XGSLabData.db.Connections);
            // 
            // dji
            // 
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
            gridLevelNode1.RelationName = GDN.O(69214);
            this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.dji.MainView = this.bandedGridView;
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButtonEdit1.Name = GDN.O(70339);
            this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2,
            this.repositoryItemButtonEdit3,
            this.repositoryItemButtonEdit4,
            this.repositoryItemButtonEdit5,
            this.bundleLookUpEdit,
            this.conductorLookUpEdit,
            this.conductorDetailLookUpEdit});
            this.dji.Size = new System.Drawing.Size(1110, 372);
            this.dji.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView});
            // 
            // djj
            // 
            this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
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
            this.djj.OptionsView.EnableAppearanceEvenRow = true;
            this.djj.OptionsView.EnableAppearanceOddRow = true;
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.djj.OptionsView.ShowGroupPanel = false;
            this.djk.Size = new System.Drawing.Size(1110, 28);
            // 
            // djn
            // 
            this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(GDN.O(69280))));
            this.djn.Images.SetKeyName(0, GDN.O(69337));
            this.djn.Images.SetKeyName(1, GDN.O(69368));
            this.djn.Images.SetKeyName(2, GDN.O(69397));
            this.djn.Images.SetKeyName(3, GDN.O(69426));
            this.djn.Images.SetKeyName(4, GDN.O(69455));
            this.djn.Images.SetKeyName(5, GDN.O(69482));
            this.djn.Images.SetKeyName(6, GDN.O(69515));
            this.djn.Images.SetKeyName(7, GDN.O(69544));
            this.djn.Images.SetKeyName(8, GDN.O(69579));
            this.djn.Images.SetKeyName(9, GDN.O(69608));
            this.djn.Images.SetKeyName(10, GDN.O(69643));
            this.djn.Images.SetKeyName(11, GDN.O(69708));
            this.djn.Images.SetKeyName(12, GDN.O(69739));
            this.djn.Images.SetKeyName(13, GDN.O(69784));
            this.djn.Images.SetKeyName(14, GDN.O(69813));
            this.djn.Images.SetKeyName(15, GDN.O(69866));
            this.djn.Images.SetKeyName(16, GDN.O(69915));
            this.djn.Images.SetKeyName(17, GDN.O(69950));
            this.djn.Images.SetKeyName(18, GDN.O(69981));
            this.djn.Images.SetKeyName(19, GDN.O(70014));
            this.djn.Images.SetKeyName(20, GDN.O(41903));
            this.djn.Images.SetKeyName(21, GDN.O(70047));
            // 
            // djp
            // 
            this.djp.Buttons.Append.ImageIndex = 4;
            this.djp.Buttons.CancelEdit.ImageIndex = 8;
            this.djp.Buttons.CancelEdit.Visible = false;
            this.djp.Buttons.EndEdit.ImageIndex = 11;
            this.djp.Buttons.First.ImageIndex = 0;
            this.djp.Buttons.ImageList = this.djn;
            this.djp.Buttons.Last.ImageIndex = 3;
            this.djp.Buttons.Next.ImageIndex = 1;
            this.djp.Buttons.NextPage.Visible = false;
            this.djp.Buttons.Prev.ImageIndex = 2;
            this.djp.Buttons.PrevPage.Visible = false;
            this.djp.Buttons.Remove.ImageIndex = 5;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.Name = GDN.O(70594);
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.AutoHeight = false;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit3.Name = GDN.O(70543);
            // 
            // repositoryItemButtonEdit4
            // 
            this.repositoryItemButtonEdit4.AutoHeight = false;
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit4.Name = GDN.O(70645);
            // 
            // repositoryItemButtonEdit5
            // 
            this.repositoryItemButtonEdit5.AutoHeight = false;
            this.repositoryItemButtonEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit5.Name = GDN.O(70339);
            // 
            // bandedGridView
            // 
            this.bandedGridView.Appearance.FocusedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25F, System.Drawing.FontStyle.Bold);
            this.bandedGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.bandedGridView.Appearance.FocusedRow.Options.UseFont = true;
            this.bandedGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.bandedGridView.Appearance.SelectedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25F, System.Drawing.FontStyle.Bold);
            this.bandedGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.bandedGridView.Appearance.SelectedRow.Options.UseFont = true;
            this.bandedGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandGeneral,
            this.bandFrom,
            this.bandTo,
            this.bandData});
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colId,
            this.colOption,
            this.colName,
            this.colFromConductor,
            this.colFromName,
            this.colFromBundle,
            this.colFromQuantity,
            this.colToConductor,
            this.colToName,
            this.colToBundle,
            this.colToQuantity,
            this.colFromConductorId,
            this.colToConductorId,
            this.colResult1,
            this.colResult2,
            this.colResult3,
            this.colResult4,
            this.colResult5,
            this.colResult6,
            this.colMeasure});
            this.bandedGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1464, 326, 216, 215);
            this.bandedGridView.GridControl = this.dji;
            this.bandedGridView.Name = GDN.O(97168);
            this.bandedGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView.OptionsNavigation.AutoFocusNewRow = true;
            this.bandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView.OptionsSelection.MultiSelect = true;
            this.bandedGridView.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView.OptionsView.ShowGroupPanel = false;
            this.bandedGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridCustomDrawRowIndicator);
            this.bandedGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridRowCellStyle);
            this.bandedGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GridRowStyle);
            this.bandedGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridCellValueChanged);
            this.bandedGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridCellValueChanging);
            // 
            // bandGeneral
            // 
            this.bandGeneral.AutoFillDown = false;
            this.bandGeneral.Caption = GDN.O(8234);
            this.bandGeneral.Columns.Add(this.colId);
            this.bandGeneral.Columns.Add(this.colName);
            this.bandGeneral.Columns.Add(this.colOption);
            this.bandGeneral.Name = GDN.O(90772);
            this.bandGeneral.VisibleIndex = 0;
            this.bandGeneral.Width = 175;
            // 
            // colId
            // 
            this.colId.AppearanceCell.Options.UseTextOptions = true;
            this.colId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colId.AppearanceHeader.Options.UseTextOptions = true;
            this.colId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colId.FieldName = GDN.O(10890);
            this.colId.Name = GDN.O(71288);
            this.colId.Visible = true;
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseTextOptions = true;
            this.colName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.FieldName = GDN.O(71299);
            this.colName.Name = GDN.O(71318);
            // 
            // colOption
            // 
            this.colOption.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOption.AppearanceCell.Options.UseBackColor = true;
            this.colOption.AppearanceHeader.Options.UseTextOptions = true;
            this.colOption.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOption.Caption = GDN.O(71907);
            this.colOption.FieldName = GDN.O(71907);
            this.colOption.Name = GDN.O(71922);
            this.colOption.Visible = true;
            this.colOption.Width = 100;
            // 
            // bandFrom
            // 
            this.bandFrom.AutoFillDown = false;
            this.bandFrom.Caption = GDN.O(97201);
            this.bandFrom.Columns.Add(this.colFromConductor);
            this.bandFrom.Columns.Add(this.colFromName);
            this.bandFrom.Columns.Add(this.colFromBundle);
            this.bandFrom.Columns.Add(this.colFromQuantity);
            this.bandFrom.Name = GDN.O(97230);
            this.bandFrom.VisibleIndex = 1;
            this.bandFrom.Width = 400;
            // 
            // colFromConductor
            // 
            this.colFromConductor.AppearanceCell.BackColor = System.Drawing.Color.Azure;
            this.colFromConductor.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
            this.colFromConductor.AppearanceCell.Options.UseBackColor = true;
            this.colFromConductor.AppearanceCell.Options.UseTextOptions = true;
            this.colFromConductor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFromConductor.AppearanceHeader.Options.UseTextOptions = true;
            this.colFromConductor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFromConductor.Caption = GDN.O(90785);
            this.colFromConductor.ColumnEdit = this.conductorLookUpEdit;
            this.colFromConductor.FieldName = GDN.O(96875);
            this.colFromConductor.Name = GDN.O(97253);
            this.colFromConductor.Visible = true;
            this.colFromConductor.Width = 100;
            // 
            // conductorLookUpEdit
            // 
            this.conductorLookUpEdit.AutoHeight = false;
            this.conductorLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, GDN.O(97274), -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.conductorLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(10890), GDN.O(10890), 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90790), GDN.O(4948))});
            this.conductorLookUpEdit.DataSource = this.conductorsBindingSource;
            this.conductorLookUpEdit.DisplayMember = GDN.O(90790);
            this.conductorLookUpEdit.Name = GDN.O(97285);
            this.conductorLookUpEdit.NullText = "";
            this.conductorLookUpEdit.ReadOnly = true;
            this.conductorLookUpEdit.ValueMember = GDN.O(10890);
            // 
            // conductorsBindingSource
            // 
            this.conductorsBindingSource.DataSource = typeof(XGSLabData.db.Conductors);
            // 
            // colFromName
            // 
            this.colFromName.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colFromName.AppearanceCell.Options.UseBackColor = true;
            this.colFromName.AppearanceCell.Options.UseTextOptions = true;
            this.colFromName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFromName.AppearanceHeader.Options.UseTextOptions = true;
            this.colFromName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFromName.Caption = GDN.O(14442);
            this.colFromName.FieldName = GDN.O(87874);
            this.colFromName.Name = GDN.O(97304);
            this.colFromName.OptionsColumn.ReadOnly = true;
            this.colFromName.Visible = true;
            this.colFromName.Width = 100;
            // 
            // colFromBundle
            // 
            this.colFromBundle.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colFromBundle.AppearanceCell.Options.UseBackColor = true;
            this.colFromBundle.AppearanceCell.Options.UseTextOptions = true;
            this.colFromBundle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFromBundle.AppearanceHeader.Options.UseTextOptions = true;
            this.colFromBundle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFromBundle.Caption = GDN.O(62923);
            this.colFromBundle.ColumnEdit = this.bundleLookUpEdit;
            this.colFromBundle.FieldName = GDN.O(96890);
            this.colFromBundle.Name = GDN.O(97327);
            this.colFromBundle.Visible = true;
            this.colFromBundle.Width = 100;
            // 
            // bundleLookUpEdit
            // 
            this.bundleLookUpEdit.AutoHeight = false;
            this.bundleLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, GDN.O(97274), -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bundleLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(70863), GDN.O(14406)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(74074), GDN.O(10890), 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.bundleLookUpEdit.DataSource = this.bundleBindingSource;
            this.bundleLookUpEdit.DisplayMember = GDN.O(70863);
            this.bundleLookUpEdit.Name = GDN.O(97352);
            this.bundleLookUpEdit.NullText = "";
            this.bundleLookUpEdit.ValueMember = GDN.O(74074);
            // 
            // bundleBindingSource
            // 
            this.bundleBindingSource.DataSource = typeof(System.Collections.Generic.KeyValuePair<int, string>);
            // 
            // colFromQuantity
            // 
            this.colFromQuantity.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colFromQuantity.AppearanceCell.Options.UseBackColor = true;
            this.colFromQuantity.AppearanceHeader.Options.UseTextOptions = true;
            this.colFromQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFromQuantity.Caption = GDN.O(97377);
            this.colFromQuantity.FieldName = GDN.O(96712);
            this.colFromQuantity.Name = GDN.O(97398);
            this.colFromQuantity.Visible = true;
            this.colFromQuantity.Width = 100;
            // 
            // bandTo
            // 
            this.bandTo.Caption = GDN.O(97435);
            this.bandTo.Columns.Add(this.colToConductor);
            this.bandTo.Columns.Add(this.colToName);
            this.bandTo.Columns.Add(this.colToBundle);
            this.bandTo.Columns.Add(this.colToQuantity);
            this.bandTo.Name = GDN.O(97460);
            this.bandTo.VisibleIndex = 2;
            this.bandTo.Width = 400;
            // 
            // colToConductor
            // 
            this.colToConductor.AppearanceCell.BackColor = System.Drawing.Color.Azure;
            this.colToConductor.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
            this.colToConductor.AppearanceCell.Options.UseBackColor = true;
            this.colToConductor.AppearanceCell.Options.UseTextOptions = true;
            this.colToConductor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colToConductor.AppearanceHeader.Options.UseTextOptions = true;
            this.colToConductor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colToConductor.Caption = GDN.O(90785);
            this.colToConductor.ColumnEdit = this.conductorLookUpEdit;
            this.colToConductor.FieldName = GDN.O(96955);
            this.colToConductor.Name = GDN.O(97479);
            this.colToConductor.Visible = true;
            this.colToConductor.Width = 100;
            // 
            // colToName
            // 
            this.colToName.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colToName.AppearanceCell.Options.UseBackColor = true;
            this.colToName.AppearanceCell.Options.UseTextOptions = true;
            this.colToName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colToName.AppearanceHeader.Options.UseTextOptions = true;
            this.colToName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colToName.Caption = GDN.O(14442);
            this.colToName.FieldName = GDN.O(87906);
            this.colToName.Name = GDN.O(97496);
            this.colToName.OptionsColumn.ReadOnly = true;
            this.colToName.Visible = true;
            this.colToName.Width = 100;
            // 
            // colToBundle
            // 
            this.colToBundle.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colToBundle.AppearanceCell.Options.UseBackColor = true;
            this.colToBundle.AppearanceCell.Options.UseTextOptions = true;
            this.colToBundle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colToBundle.AppearanceHeader.Options.UseTextOptions = true;
            this.colToBundle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colToBundle.Caption = GDN.O(62923);
            this.colToBundle.ColumnEdit = this.bundleLookUpEdit;
            this.colToBundle.FieldName = GDN.O(96966);
            this.colToBundle.Name = GDN.O(97515);
            this.colToBundle.Visible = true;
            this.colToBundle.Width = 100;
            // 
            // colToQuantity
            // 
            this.colToQuantity.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colToQuantity.AppearanceCell.Options.UseBackColor = true;
            this.colToQuantity.AppearanceHeader.Options.UseTextOptions = true;
            this.colToQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colToQuantity.Caption = GDN.O(97377);
            this.colToQuantity.FieldName = GDN.O(96685);
            this.colToQuantity.Name = GDN.O(97536);
            this.colToQuantity.Visible = true;
            this.colToQuantity.Width = 100;
            // 
            // bandData
            // 
            this.bandData.Caption = GDN.O(97569);
            this.bandData.Columns.Add(this.colMeasure);
            this.bandData.Name = GDN.O(97580);
            this.bandData.VisibleIndex = 3;
            this.bandData.Width = 100;
            // 
            // colMeasure
            // 
            this.colMeasure.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colMeasure.AppearanceCell.Options.UseBackColor = true;
            this.colMeasure.AppearanceCell.Options.UseTextOptions = true;
            this.colMeasure.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMeasure.AppearanceHeader.Options.UseTextOptions = true;
            this.colMeasure.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMeasure.Caption = GDN.O(97597);
            this.colMeasure.DisplayFormat.FormatString = GDN.O(91032);
            this.colMeasure.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMeasure.FieldName = GDN.O(14613);
            this.colMeasure.Name = GDN.O(97618);
            this.colMeasure.OptionsColumn.ReadOnly = true;
            this.colMeasure.Visible = true;
            this.colMeasure.Width = 100;
            // 
            // colFromConductorId
            // 
            this.colFromConductorId.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colFromConductorId.AppearanceCell.Options.UseBackColor = true;
            this.colFromConductorId.AppearanceCell.Options.UseTextOptions = true;
            this.colFromConductorId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFromConductorId.AppearanceHeader.Options.UseTextOptions = true;
            this.colFromConductorId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFromConductorId.Caption = GDN.O(97637);
            this.colFromConductorId.FieldName = GDN.O(96875);
            this.colFromConductorId.Name = GDN.O(97652);
            this.colFromConductorId.OptionsColumn.ReadOnly = true;
            // 
            // colToConductorId
            // 
            this.colToConductorId.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colToConductorId.AppearanceCell.Options.UseBackColor = true;
            this.colToConductorId.AppearanceCell.Options.UseTextOptions = true;
            this.colToConductorId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colToConductorId.AppearanceHeader.Options.UseTextOptions = true;
            this.colToConductorId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colToConductorId.Caption = GDN.O(97671);
            this.colToConductorId.FieldName = GDN.O(96955);
            this.colToConductorId.Name = GDN.O(97682);
            this.colToConductorId.OptionsColumn.ReadOnly = true;
            // 
            // colResult1
            // 
            this.colResult1.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colResult1.AppearanceCell.Options.UseBackColor = true;
            this.colResult1.AppearanceCell.Options.UseTextOptions = true;
            this.colResult1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colResult1.AppearanceHeader.Options.UseTextOptions = true;
            this.colResult1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colResult1.Caption = GDN.O(97697);
            this.colResult1.DisplayFormat.FormatString = GDN.O(91032);
            this.colResult1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colResult1.FieldName = GDN.O(96035);
            this.colResult1.Name = GDN.O(97718);
            this.colResult1.OptionsColumn.ReadOnly = true;
            this.colResult1.Width = 100;
            // 
            // colResult2
            // 
            this.colResult2.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colResult2.AppearanceCell.Options.UseBackColor = true;
            this.colResult2.AppearanceCell.Options.UseTextOptions = true;
            this.colResult2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colResult2.AppearanceHeader.Options.UseTextOptions = true;
            this.colResult2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colResult2.Caption = GDN.O(97735);
            this.colResult2.DisplayFormat.FormatString = GDN.O(91032);
            this.colResult2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colResult2.FieldName = GDN.O(96099);
            this.colResult2.Name = GDN.O(97756);
            this.colResult2.OptionsColumn.ReadOnly = true;
            this.colResult2.Width = 100;
            // 
            // colResult3
            // 
            this.colResult3.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colResult3.AppearanceCell.Options.UseBackColor = true;
            this.colResult3.AppearanceCell.Options.UseTextOptions = true;
            this.colResult3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colResult3.AppearanceHeader.Options.UseTextOptions = true;
            this.colResult3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colResult3.Caption = GDN.O(97773);
            this.colResult3.DisplayFormat.FormatString = GDN.O(91032);
            this.colResult3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colResult3.FieldName = GDN.O(96163);
            this.colResult3.Name = GDN.O(97794);
            this.colResult3.OptionsColumn.ReadOnly = true;
            this.colResult3.Width = 100;
            // 
            // colResult4
            // 
            this.colResult4.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colResult4.AppearanceCell.Options.UseBackColor = true;
            this.colResult4.AppearanceCell.Options.UseTextOptions = true;
            this.colResult4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colResult4.AppearanceHeader.Options.UseTextOptions = true;
            this.colResult4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colResult4.Caption = GDN.O(97811);
            this.colResult4.DisplayFormat.FormatString = GDN.O(91032);
            this.colResult4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colResult4.FieldName = GDN.O(96227);
            this.colResult4.Name = GDN.O(97828);
            this.colResult4.OptionsColumn.ReadOnly = true;
            this.colResult4.Width = 100;
            // 
            // colResult5
            // 
            this.colResult5.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colResult5.AppearanceCell.Options.UseBackColor = true;
            this.colResult5.AppearanceCell.Options.UseTextOptions = true;
            this.colResult5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colResult5.AppearanceHeader.Options.UseTextOptions = true;
            this.colResult5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colResult5.Caption = GDN.O(97841);
            this.colResult5.DisplayFormat.FormatString = GDN.O(91032);
            this.colResult5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colResult5.FieldName = GDN.O(96291);
            this.colResult5.Name = GDN.O(97858);
            this.colResult5.OptionsColumn.ReadOnly = true;
            this.colResult5.Width = 100;
            // 
            // colResult6
            // 
            this.colResult6.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colResult6.AppearanceCell.Options.UseBackColor = true;
            this.colResult6.AppearanceCell.Options.UseTextOptions = true;
            this.colResult6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colResult6.AppearanceHeader.Options.UseTextOptions = true;
            this.colResult6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colResult6.Caption = GDN.O(97871);
            this.colResult6.DisplayFormat.FormatString = GDN.O(91032);
            this.colResult6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colResult6.FieldName = GDN.O(96355);
            this.colResult6.Name = GDN.O(97888);
            this.colResult6.OptionsColumn.ReadOnly = true;
            this.colResult6.Width = 100;
            // 
            // conductorDetailLookUpEdit
            // 
            this.conductorDetailLookUpEdit.AutoHeight = false;
            this.conductorDetailLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.conductorDetailLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(10890), GDN.O(10890), 20, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(71299), GDN.O(97901), 57, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(67649), GDN.O(67649), 15, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90790), GDN.O(90790), 23, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(97922), GDN.O(97943), 64, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(97968), GDN.O(97979), 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(97992), GDN.O(98003), 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90478), GDN.O(90478), 34, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90489), GDN.O(90489), 34, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90500), GDN.O(90500), 34, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90511), GDN.O(90511), 35, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90522), GDN.O(90522), 35, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90533), GDN.O(90533), 35, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90544), GDN.O(90544), 28, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91309), GDN.O(91309), 29, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91372), GDN.O(91372), 34, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98016), GDN.O(98016), 68, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98037), GDN.O(98037), 67, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91787), GDN.O(91787), 58, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91852), GDN.O(91852), 57, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91917), GDN.O(91917), 59, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91982), GDN.O(91982), 58, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91543), GDN.O(91543), 49, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91602), GDN.O(91602), 48, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92309), GDN.O(92309), 59, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92378), GDN.O(92378), 58, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92506), GDN.O(92506), 60, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92575), GDN.O(92575), 59, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92703), GDN.O(92703), 63, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92774), GDN.O(92774), 62, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92937), GDN.O(92937), 64, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93008), GDN.O(93008), 63, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91663), GDN.O(91663), 53, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(91726), GDN.O(91726), 52, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98058), GDN.O(98058), 53, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98075), GDN.O(98075), 52, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98092), GDN.O(98092), 54, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98109), GDN.O(98109), 53, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93167), GDN.O(98126), 64, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93234), GDN.O(98151), 58, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93335), GDN.O(93335), 35, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93401), GDN.O(93401), 36, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93368), GDN.O(93368), 37, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93434), GDN.O(93434), 38, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93525), GDN.O(93525), 86, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93586), GDN.O(93586), 85, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93760), GDN.O(93760), 84, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93789), GDN.O(93789), 83, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92047), GDN.O(92047), 59, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92112), GDN.O(92112), 58, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92177), GDN.O(92177), 60, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(92242), GDN.O(92242), 59, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93651), GDN.O(93651), 85, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(93716), GDN.O(93716), 84, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14442), GDN.O(14442), 27, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98172), GDN.O(98195), 69, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90940), GDN.O(90940), 69, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(71907), GDN.O(71907), 50, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90674), GDN.O(98222), 74, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(70771), GDN.O(98247), 47, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98262), GDN.O(98277), 50, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98294), GDN.O(98323), 92, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98356), GDN.O(98377), 59, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98400), GDN.O(98427), 76, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(90825), GDN.O(98456), 45, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(98471), GDN.O(98471), 44, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.conductorDetailLookUpEdit.DataSource = this.conductorsBindingSource;
            this.conductorDetailLookUpEdit.DisplayMember = GDN.O(14442);
            this.conductorDetailLookUpEdit.Name = GDN.O(98488);
            this.conductorDetailLookUpEdit.NullText = "";
            this.conductorDetailLookUpEdit.ValueMember = GDN.O(10890);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = GDN.O(70967);
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.selectAllToolStripMenuItem.Text = GDN.O(70992);
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.SelectAllMainView);
            // 
            // JY
            // 
            this.ClientSize = new System.Drawing.Size(1110, 400);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(98509))));
            this.Name = GDN.O(98572);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = GDN.O(96743);
            this.Load += new System.EventHandler(this.FormLoad);
            this.Enter += new System.EventHandler(this.FormEnter);
            this.Leave += new System.EventHandler(this.GN);
            this.Controls.SetChildIndex(this.djk, 0);
            this.Controls.SetChildIndex(this.dji, 0);
            ((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
            this.djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conductorLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conductorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bundleLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bundleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conductorDetailLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The view behind every selection-based action: AN, CreateConnections, EditConnection and
        /// GridCellValueChanging. It does not allow new rows, although djj does.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView;
        /// <summary>
        /// Typed at design time to KeyValuePair&lt;int, string&gt;; VN later sets bundleOptions as
        /// its data source.
        /// </summary>
        private System.Windows.Forms.BindingSource bundleBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromConductor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromBundle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToConductor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToBundle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToQuantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit bundleLookUpEdit;
        /// <summary>
        /// Typed at design time to Conductors and given VN's list of non-source conductors. Both
        /// conductorLookUpEdit and conductorDetailLookUpEdit draw from it.
        /// </summary>
        private System.Windows.Forms.BindingSource conductorsBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit conductorLookUpEdit;
        /// <summary>
        /// Bound to the same field as colFromConductor, but hidden and read-only. colToConductorId
        /// does the same for colToConductor.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromConductorId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToConductorId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit conductorDetailLookUpEdit;
        /// <summary>
        /// colResult1 to colResult6 are hidden, read-only numeric columns that share one display
        /// format key.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResult1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResult2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResult3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResult4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResult5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResult6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMeasure;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager;
        /// <summary>
        /// LocalizeGrid finds the four bands by their Name values, so renaming a band here breaks
        /// captioning at load.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandGeneral;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandTo;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandData;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOption;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
    }
}
#pragma warning restore 612, 618
#pragma warning restore CS1591
#pragma warning restore CS0109
