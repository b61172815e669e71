/*
 * Edits the tag and name of one or more bus entries, taken either from the selected rows of a grid
 * view or from a list the caller passes in. The constructor gathers the buses, fills the detail
 * grid when only one bus is involved, and prefills each text box only when every bus shares that
 * value. Apply takes one of two paths. A tag-only path stores a history snapshot and sets tags
 * directly. A full path goes through ApplyChanges and ApplyValues and may redraw the scheme graph.
 * The Modified flags on the two text boxes decide every branch, so they are cleared once loading
 * is done.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes;
using ValvoZa.Classes.Graphic;

namespace A
{
    public partial class NetsBusEditForm : CD
    {
        /// <summary>
        /// Grid whose selected row handles supply the buses in view mode; ApplyChanges and
        /// GetEnabledBuses read rows from it by handle, and it stays null when buses arrive as a
        /// list.
        /// </summary>
        GridView sourceView;
        /// <summary>
        /// Clone of the first list bus, taken after a full apply so it holds the new values;
        /// exposed through FirstBus.
        /// </summary>
        NetsBus firstBus;
        /// <summary>
        /// When 1 on the list path, a full apply also passes TargetId to the scheme graph and may
        /// refresh the scheme in the main window.
        /// </summary>
        public int Option;
        public int TargetId;
        /// <summary>
        /// Cleared after a list apply.
        /// </summary>
        bool pending;
        /// <summary>
        /// Set by Apply when only the tag box was edited; it chooses the short path that skips the
        /// status checks, the graph work and the Applied event.
        /// </summary>
        public bool TagOnly;
        XGSLabModule module;
        /// <summary>
        /// Row source for gridBus, loaded from the single bus being edited.
        /// </summary>
        TWN busData;
        IContainer components;
        LabelControl lblValue;
        SimpleButton btnApply;
        LabelControl lblCaption;
        XtraScrollableControl scrollPanel;
        GroupControl grpBus;
        HF txtName;
        HF txtTag;
        GridControl gridBus;
        GridView viewBus;
        BindingSource busBindingSource;
        GridColumn column1;
        GridColumn column2;
        GridColumn column3;
        GridColumn column4;
        GridColumn column5;
        GridColumn column6;
        GridColumn column7;
        GridColumn column8;
        GridColumn column9;
        GridColumn column10;
        GridColumn column11;
        GridColumn column12;
        GridColumn column13;
        GridColumn column14;
        GridColumn column15;
        GridColumn column16;
        GridColumn column17;
        GridColumn column18;
        GridColumn column19;
        GridColumn column20;
        GridColumn column21;
        GridColumn column22;
        GridColumn column23;
        GridColumn column24;
        GridColumn column25;
        GridColumn column26;
        GridColumn column27;
        GridColumn column28;
        GridColumn column29;
        /// <summary>
        /// Bound in FillDirections to the two direction pairs keyed 1 and -1.
        /// </summary>
        BindingSource directionBindingSource;
        RepositoryItemLookUpEdit lookUpDirection;
        LabelControl lblInfo;

        public NetsBusEditForm(IApplication project, GridView view, List<NetsBus> buses, int targetId) : base(project)
        {
            selectedRows = new int[0];
            directionItems = new List<KeyValuePair<int, string>>();
            editedBuses = new List<NetsBus>();
            ProjectInfo info = YB.krv(project);
            module = (XGSLabModule)info.Module;
            this.TargetId = targetId;
            QN();
            busList = buses;
            ((MainApplication)diy).O.O(this);
            // Both text boxes share HandleValidating, which never cancels, so focus can always
            // leave them.
            txtTag.O += HandleValidating;
            txtName.O += HandleValidating;
            busData = new TWN(diy);

            if (view != null)
            {
                sourceView = view;
                // Row handles keep selection order, so index i here matches index i in
                // ApplyChanges. With three rows selected, lblValue shows "3" and the grid stays
                // empty.
                selectedRows = sourceView.GetSelectedRows();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    NetsBus bus = sourceView.GetRow(selectedRows[i]) as NetsBus;
                    editedBuses.Add(bus);
                }

                // With several buses the caption shows a count and the grid gets no data. With one
                // bus it shows that bus's Idx and loads its rows, which requires at least one
                // selected row.
                if (editedBuses.Count > 1)
                {
                    lblCaption.Text = ((MainApplication)diy).O.O(GDN.O(149973));
                    lblValue.Text = editedBuses.Count.ToString(HFX.JJ);
                }
                else
                {
                    lblCaption.Text = GDN.O(149996);
                    lblValue.Text = editedBuses[0].Idx.ToString(HFX.JJ);
                    busData.Load(editedBuses[0]);
                    busBindingSource.DataSource = busData.Rows;
                    gridBus.RefreshDataSource();
                }
            }

            if (buses != null)
            {
                // Same split for a passed list, except the grid is disabled when there are several
                // buses. A list with no items reaches buses[0] and throws, so callers must pass at
                // least one bus.
                if (buses.Count > 1)
                {
                    lblCaption.Text = ((MainApplication)diy).O.O(GDN.O(149973));
                    lblValue.Text = buses.Count.ToString();
                    gridBus.Enabled = false;
                }
                else
                {
                    lblCaption.Text = GDN.O(149996);
                    lblValue.Text = buses[0].Name;
                    busData.Load(buses[0]);
                    busBindingSource.DataSource = busData.Rows;
                    gridBus.RefreshDataSource();
                }

                // Clones go into editedBuses only to compute the shared values. ApplyChanges and
                // the tag path write to the originals in busList, which the caller sees through
                // Buses.
                foreach (NetsBus source in buses)
                {
                    NetsBus copy = new NetsBus();

                    copy = EntityHelper.Clone(source);
                    editedBuses.Add(copy);
                }
            }

            LoadCommonValues();
            // Resetting the flags after the prefill means only later user edits count in
            // NothingModified and OnlyTagModified.
            InitModified(false);
            SetColumnToolTips();
        }

        int[] selectedRows = new int[0];
        List<KeyValuePair<int, string>> directionItems = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// Null in view mode; every later branch uses that null to choose between the view rows and
        /// this list.
        /// </summary>
        List<NetsBus> busList;
        List<NetsBus> editedBuses = new List<NetsBus>();

        public NetsBusEditForm()
        {
            QN();
        }

        public event EventHandler Applied;
        public List<NetsBus> Buses { get { return busList; } }
        public NetsBus FirstBus { get { return firstBus; } }
        public int CurrentOption { get { return Option; } }
        public int Target { get { return TargetId; } }

        /// <summary>
        /// Both flags move together; InitModified only forwards here.
        /// </summary>
        void SetModified(bool modified)
        {
            txtTag.Modified = modified;
            txtName.Modified = modified;
        }

        void InitModified(bool modified)
        {
            SetModified(modified);
        }

        /// <summary>
        /// A Distinct count of 1 means every edited bus has the same value. Tags A, A, A prefill
        /// "A", while A, B leave the box as it is. An empty editedBuses gives a count of 0 and sets
        /// nothing.
        /// </summary>
        void LoadCommonValues()
        {
            if (editedBuses.Select(b => b.Tag).Distinct().ToList().Count == 1)
            {
                txtTag.NN = editedBuses.Select(b => b.Tag).Distinct().ToList()[0];
            }
            if (editedBuses.Select(b => b.Name).Distinct().ToList().Count == 1)
            {
                txtName.NN = editedBuses.Select(b => b.Name).Distinct().ToList()[0];
            }
        }

        void HandleCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Picks the path from the Modified flags. A tag-only edit updates tags with a history
        /// snapshot and closes. Any name edit goes through ApplyChanges, may refresh the scheme
        /// graph, and then raises Applied.
        /// </summary>
        void HandleApplyClick(object sender, EventArgs e)
        {
            try
            {
                // Full edits clear diy.qk here. Only the tag path sets it back to true, after its
                // work.
                if (OnlyTagModified())
                {
                    TagOnly = true;
                }
                else
                {
                    diy.qk = false;
                }
                // While components are being placed, a full edit goes on only if BVN.kwu returns
                // true; otherwise Apply returns and the form stays open. In every other case the
                // status moves to Modifying.
                if (diy.Status.Value == XGSLabStatusEnum.PlacingComponents && !TagOnly)
                {
                    if (!BVN.kwu(diy))
                        return;
                }
                else
                {
                    diy.Status.Value = XGSLabStatusEnum.Modifying;
                }

                ProjectVariable variables = null;
                AreaVisualization area = YB.krt(diy);
                List<Form> openForms = FormsHelper.GetForms<GraphForm>(diy.MainWindow);

                if (!TagOnly)
                {
                    diy.Status.Value = XGSLabStatusEnum.Modifying;
                    MainWindow.DetailPanel.ExpandGrpBox(true, PanelPages.Study, 0);
                    MainWindow.DetailPanel.ExpandGrpBox(true, PanelPages.Study, 1);
                    MainWindow.DetailPanel.EnableAndSetDebug(0, 0, false);
                }

                if (!TagOnly)
                {
                    if (variables == null)
                    {
                        variables = YB.krx(diy);
                    }

                    Cursor = Cursors.WaitCursor;
                    // View mode uses the number of selected rows as the count and closes at once;
                    // list mode uses the list size.
                    if (busList == null)
                    {
                        ApplyChanges(selectedRows.Length);
                        Close();
                    }
                    else
                    {
                        ApplyChanges(busList.Count);

                        if (pending)
                        {
                            pending = false;
                        }

                        // Cloned after ApplyChanges, so FirstBus reflects the written values.
                        firstBus = EntityHelper.Clone(busList[0]);
                        // The gap flag is read from project variables loaded just above; when it
                        // is set, conductors are flagged as changed for the debug project.
                        if (variables.od_GapFlag)
                        {
                            diy.DebugPrj.ConductorsChanged = true;
                        }
                        Close();

                        Cursor = Cursors.Default;
                    }


                    if (busList != null)
                    {
                        LT graphWindow;
                        graphWindow = new LT(diy, area, EnumerationGraph.NetsScheme);
                        // The graph window's object receives TargetId before the window returned
                        // from BVN.O is closed.
                        if (Option == 1)
                        {
                            graphWindow.coz.CN = TargetId;
                            BVN.O(diy, graphWindow.coz).Close();
                        }

                        // The main window scheme is refreshed with the debug project's warnings
                        // and errors only when elements exist and Option is 1.
                        if (diy.OnElements.Count > 0 && Option == 1)
                        {
                            _ = (graphWindow.coz as XKN).fpj;
                            _ = (graphWindow.coz as XKN).fpk;

                            diy.MainWindow.O(EnumerationGraph.NetsScheme,
                                                    diy.DebugPrj.Warnings,
                                                    diy.DebugPrj.Errors, false, (List<ValvoZa.Classes.Support.TextBoxDistrib>)null, 0);

                            graphWindow.Close();
                        }

                        Cursor = Cursors.Default;
                    }

                    // Raised only on the full path; subscribers get no notice of tag-only edits.
                    if (Applied != null)
                    {
                        Applied(this, EventArgs.Empty);
                    }
                }
                else
                {
                    NetsBus copy = new NetsBus();
                    // A single timestamp is shared by every snapshot of this apply, so they are
                    // stored under one stamp.
                    string stamp = DateTime.Now.ToString(GDN.O(5105));

                    if (busList == null)
                    {
                        // View mode skips disabled rows here. The tag is written even when the box
                        // is empty, unlike ApplyValues, which skips empty text.
                        foreach (NetsBus bus in GetEnabledBuses(selectedRows, null))
                        {
                            copy = EntityHelper.Clone(bus);
                            diy.NetsSchemeHistory.O((object)copy, DataOperation.Modified, stamp);
                            bus.Tag = txtTag.NN;
                        }
                        CN();
                    }
                    else
                    {
                        foreach (NetsBus bus in busList)
                        {
                            copy = EntityHelper.Clone(bus);
                            diy.NetsSchemeHistory.O((object)copy, DataOperation.Modified, stamp);
                            bus.Tag = txtTag.NN;
                        }
                        CN();

                        Cursor = Cursors.Default;
                    }

                    // Tag combos are refreshed once after all tags change, then the calculation is
                    // marked unsaved.
                    MainWindow.DetailPanel.PopulateComboTag();
                    MainWindow.DetailPanel.PopulateComboChck();
                    BVN.O(diy.Lines.On3D, diy.OnElements);

                    Close();

                    diy.qk = true;
                    diy.Calc.CalcSaved = false;
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ee)
            {
                // Any failure resets the cursor and shows the exception message after a fixed
                // prefix; the form stays open.
                Cursor = Cursors.Default;
                VL.NN(GDN.O(110832) + ee.Message);
            }
        }

        /// <summary>
        /// Snapshots each target bus into history before ApplyValues changes it, so history keeps
        /// the old values. A count of 0 shows a message and returns. With no edits it returns
        /// silently, before any stamp or counter change.
        /// </summary>
        void ApplyChanges(int count)
        {
            ProjectVariable variables = YB.krx(diy);
            string stamp;
            NetsBus bus;
            NetsBus copy = new NetsBus();
            if (count == 0)
            {
                VL.AN(((MainApplication)diy).O.O(GDN.O(95524)));
                return;
            }
            if (NothingModified())
            {
                return;
            }

            stamp = DateTime.Now.ToString(GDN.O(5105));

            for (int i = 0; i < count; i++)
            {
                if (busList == null)
                {
                    // Index i selects the same position in selectedRows or busList; count must not
                    // exceed their length.
                    bus = sourceView.GetRow(selectedRows[i]) as NetsBus;
                }
                else
                {
                    bus = busList[i];
                }

                copy = EntityHelper.Clone(bus);
                diy.NetsSchemeHistory.O((object)copy, DataOperation.Modified, stamp);
                ApplyValues(bus);
            }

            // Counters rise once per apply, not once per bus. Editing three buses adds 1 to each
            // counter.
            YB.O(diy, false);
            diy.Properties.Counters[CounterEnum.Conductors]++;
            diy.Properties.Counters[CounterEnum.Conductors_t]++;

            // In view mode, diy.pu is reset, history O() runs, and the undo button is disabled
            // afterward.
            if (sourceView != null)
            {
                diy.pu = 0;
                diy.NetsSchemeHistory.O();
                MainWindow.DetailPanel.EnablebtnUndo(false);
            }
        }

        /// <summary>
        /// A non-null rows array wins over single, even when it is empty. Disabled rows are
        /// dropped, so rows [0, 2, 5] with row 2 disabled yield the buses at 0 and 5. With both
        /// arguments null the list is empty.
        /// </summary>
        List<NetsBus> GetEnabledBuses(int[] rows, NetsBus single)
        {
            List<NetsBus> result = new List<NetsBus>();
            NetsBus bus;
            if (rows != null)
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    bus = sourceView.GetRow(rows[i]) as NetsBus;
                    if (bus.Enabled)
                    {
                        result.Add(bus);
                    }
                }
            }
            else if (single != null)
            {
                result.Add(single);
            }
            return result;
        }

        void HandleValueChanged(object sender, EventArgs e)
        {
        }

        void HandleShown(object sender, EventArgs e)
        {

        }

        void HandleLoad(object sender, EventArgs e)
        {
            ((MainApplication)diy).O.O(this);
            // The title is a localized string with one fixed substring removed; directions are
            // filled at load, not in the constructor.
            this.Text = ((MainApplication)diy).O.O(GDN.O(105201)).Replace(GDN.O(5813), string.Empty);
            FillDirections();
        }

        void HandleInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O(GDN.O(98721));
        }

        /// <summary>
        /// True only when neither box was edited; ApplyChanges then writes nothing.
        /// </summary>
        bool NothingModified()
        {
            return !txtTag.Modified && !txtName.Modified;
        }

        /// <summary>
        /// Tag edited and name untouched gives the tag-only path. Any name edit, with or without a
        /// tag edit, gives the full path.
        /// </summary>
        bool OnlyTagModified()
        {
            return txtTag.Modified && !txtName.Modified;
        }

        /// <summary>
        /// Empty text leaves a field unchanged, so a box left blank because the buses had mixed
        /// values does not overwrite them. Tag combos are repopulated once for each bus whose tag
        /// is set.
        /// </summary>
        void ApplyValues(NetsBus bus)
        {
            if (txtTag.Modified)
            {
                if (txtTag.NN != "")
                {
                    bus.Tag = txtTag.NN;
                    MainWindow.DetailPanel.PopulateComboTag();
                    MainWindow.DetailPanel.PopulateComboChck();
                }
            }

            if (txtName.Modified)
            {
                if (txtName.NN != "")
                {
                    bus.Name = txtName.NN;
                }
            }
        }

        void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without applying, just like the cancel button.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Looks up columns by field name and uses each result with no null check, so every name
        /// must exist in viewBus. Most tooltips join one shared localized prefix with a fixed
        /// per-column suffix. Only the name and id columns also get localized captions.
        /// </summary>
        void SetColumnToolTips()
        {
            var columns = viewBus.Columns;
            var language = ((MainApplication)diy).O;
            columns.ColumnByFieldName(GDN.O(148566)).ToolTip = language.O(GDN.O(17248));
            GridColumn nameColumn = columns.ColumnByFieldName(GDN.O(138938));
            nameColumn.Caption = language.O(GDN.O(16985));
            nameColumn.ToolTip = language.O(GDN.O(138949));
            GridColumn idColumn = columns.ColumnByFieldName(GDN.O(62685));
            idColumn.Caption = language.O(GDN.O(10118));
            idColumn.ToolTip = language.O(GDN.O(148579));
            columns.ColumnByFieldName(GDN.O(148602)).ToolTip = language.O(GDN.O(15640)) + GDN.O(120783);
            columns.ColumnByFieldName(GDN.O(148602)).ToolTip = language.O(GDN.O(15640)) + GDN.O(120783);
            columns.ColumnByFieldName(GDN.O(148613)).ToolTip = language.O(GDN.O(15640)) + GDN.O(120788);
            columns.ColumnByFieldName(GDN.O(148624)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148635);
            columns.ColumnByFieldName(GDN.O(148640)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148651);
            columns.ColumnByFieldName(GDN.O(148656)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148667);
            columns.ColumnByFieldName(GDN.O(148672)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148683);
            columns.ColumnByFieldName(GDN.O(148688)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148699);
            columns.ColumnByFieldName(GDN.O(148704)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148715);
            columns.ColumnByFieldName(GDN.O(148720)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148731);
            columns.ColumnByFieldName(GDN.O(148736)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148747);
            columns.ColumnByFieldName(GDN.O(148752)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148763);
            columns.ColumnByFieldName(GDN.O(148768)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148779);
            columns.ColumnByFieldName(GDN.O(148784)).ToolTip = language.O(GDN.O(15640)) + GDN.O(38720);
            columns.ColumnByFieldName(GDN.O(148795)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148806);
            columns.ColumnByFieldName(GDN.O(148811)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148822);
            columns.ColumnByFieldName(GDN.O(148827)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148838);
            columns.ColumnByFieldName(GDN.O(148843)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148854);
            columns.ColumnByFieldName(GDN.O(148859)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148870);
            columns.ColumnByFieldName(GDN.O(148875)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148886);
            columns.ColumnByFieldName(GDN.O(148891)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148902);
            columns.ColumnByFieldName(GDN.O(148907)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148918);
            columns.ColumnByFieldName(GDN.O(148923)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148934);
            columns.ColumnByFieldName(GDN.O(148939)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148950);
            columns.ColumnByFieldName(GDN.O(148955)).ToolTip = language.O(GDN.O(15640)) + GDN.O(148966);
            columns.ColumnByFieldName(GDN.O(148971)).ToolTip = language.O(GDN.O(15640)) + GDN.O(61379);
            columns.ColumnByFieldName(GDN.O(148982)).ToolTip = language.O(GDN.O(15640)) + GDN.O(61384);
        }

        void FillDirections()
        {
            try
            {
                // Cleared first so repeated loads do not add duplicates. Key 1 and key -1 each get
                // a localized label.
                directionItems.Clear();
                directionItems.Add(new KeyValuePair<int, string>(1, ((MainApplication)diy).O.O(GDN.O(15663))));
                directionItems.Add(new KeyValuePair<int, string>(-1, ((MainApplication)diy).O.O(GDN.O(15686))));
                directionBindingSource.DataSource = directionItems;
            }
            catch (Exception ee)
            {
                // Errors are shown in a message rather than thrown, so loading goes on.
                VL.NN(GDN.O(139176) + ee.Message);
            }
        }

        void HandleValidating(object sender, CancelEventArgs e)
        {
            // Never cancels, so validation cannot block leaving either text box.
            e.Cancel = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
