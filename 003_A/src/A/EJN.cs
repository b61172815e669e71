/*
 * Hosts the CAD design window. Form_Load builds an XglDrawBox and hooks its events, and VN() loads
 * the project's conductors, connections, symbols and layers (all reached through diy) into it.
 * Selections and clicks fill the shared selection list, which decides which context-menu items
 * ShowMenuItems shows and which property object the element grid displays. The menu handlers read
 * that same list to find matching Conductors or Connections records by IdCad and open the editing
 * dialogs. The draw box's validation callbacks (DrawBox_ValidateEntities with
 * ConfirmEntitiesChange, CheckLayerChange, CheckConductorTypes and EditSymbol) decide whether an
 * add, modify or delete may proceed, and DrawBox_ChangeEntities then hands the accepted change to
 * the CAD manager and refreshes the drawing. Most members return early while drawBox is still
 * null, that is, before Form_Load has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraVerticalGrid;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using XglCadLibrary;
using XglCadLibrary.Classes.Layers;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using XglCadLibrary.Helper;
using XGSLab.Classes.Xgl;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A {
    public partial class EJN : CD {
        /// <summary>
        /// Created in Form_Load and null until then, which is why nearly every drawing method
        /// starts with a null check on it.
        /// </summary>
        private XglDrawBox drawBox;
        /// <summary>
        /// Entities gathered from OnSelection events. DrawBox_Selection creates it lazily, and the
        /// menu handlers read it to find the records they act on. RemoveSelectedEntitiesFromCad
        /// clears it, and TurnOn_Click and TurnOff_Click remove symbols from it for good. Only
        /// IXglEntity entries are ever added to it.
        /// </summary>
        private List<devDept.Eyeshot.Entities.Entity> selection;
        /// <summary>
        /// EditSymbol sets this when an accepted symbol dialog reports an end flag equal to the
        /// negation of the symbol's anchor. DrawBox_ChangeEntities passes it by ref to
        /// diy.CadManager.XN once the entity change has been applied.
        /// </summary>
        private bool pendingSymbolUpdate;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created enabled with a 250 ms interval in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        /// <summary>
        /// Shows the property object that DrawBox_LeftClickEntity builds for the clicked entity.
        /// cadGrid, on the other hand, always shows drawBox.Parameters.
        /// </summary>
        private DevExpress.XtraVerticalGrid.PropertyGridControl elementGrid;
        private DevExpress.XtraVerticalGrid.PropertyGridControl cadGrid;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockContainer;
        private DevExpress.XtraBars.Docking.DockPanel cadDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer cadGridContainer;
        private DevExpress.XtraBars.Docking.DockPanel propDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer propGridContainer;
        /// <summary>
        /// Attached to drawBox as its ContextMenuStrip in Form_Load. ShowMenuItems switches its
        /// items' visibility, and DrawBox_Selection reads that visibility to stop early.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuEditConnections;
        private System.Windows.Forms.ToolStripMenuItem mnuEditConductors;
        private System.Windows.Forms.ToolStripMenuItem mnuRemoveConductors;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterConductors;
        private System.Windows.Forms.ToolStripMenuItem mnuValidateConductors;
        private System.Windows.Forms.ToolStripMenuItem mnuAutoConnect;
        private System.Windows.Forms.ToolStripMenuItem mnuTurnOn;
        private System.Windows.Forms.ToolStripMenuItem mnuTurnOff;

        /// <summary>
        /// InitializeComponent must come first so that contextMenu and its items exist before
        /// ShowMenuItems(PXN.O, true) hides them all. drawBox does not exist yet at this point. Any
        /// exception from the two calls inside the try goes to VL.O and is not thrown out of the
        /// constructor.
        /// </summary>
        public EJN(IApplication project) : base(project) {
            this.InitializeComponent();
            try {
                this.ShowMenuItems(PXN.O, true);
                diy.CadManager.EN();
            }
            catch (Exception ex) {
                VL.O(ex);
            }
        }

        /// <summary>
        /// Keeps the selection list in step with the draw box and rebuilds the context menu from
        /// it. Selected IXglEntity items are appended and unselected ones are removed by SourceID.
        /// Then each non-background entity adds its menu group through ShowMenuItems without a
        /// reset, so groups from different entities add up.
        /// </summary>
        private void DrawBox_Selection(object sender, List<Entity> selected, List<Entity> unselected) {
            // Restores standard selection parameters and clears markers, which undoes the bold
            // selection and start markers that RN(List<int>) and VN(List<int>) apply.
            drawBox.SetStdSelectionParams();
            drawBox.Markers.Clear();
            // Hides every menu item first. The loop below turns groups back on only for what is
            // still selected.
            this.ShowMenuItems(PXN.O, true);
            if (selection == null) {
                selection = new List<Entity>();
            }
            // Snapshot of the locally tracked conductors, taken once so the per-entity lookups
            // below do not enumerate Local again and again.
            List<Conductors> cnds = diy.Project.ctx.Conductors.Local.ToList();

            /* Don't run when there aren't selected/unselected entities */
            if (!selected.Any() && !unselected.Any())
            {
                drawBox.SetStdSelectionParams();
                selection.Clear();
                return;
            }

            // Non-Xgl entities are filtered out here, so selection holds only IXglEntity entries.
            // AddRange does not check for duplicates, so an entity reported as selected twice
            // appears twice.
            if (selected.Any())
            {
                selection.AddRange(selected.Where(d => d is IXglEntity).ToList());
            }

            /* Remove from the selected elements the unselected elements */
            if (unselected.Any())
            {
                // RemoveFromSelection matches by SourceID, so every entry that shares the
                // unselected entity's source is removed, not just that one object.
                unselected.ForEach(RemoveFromSelection);
            }

            // While the box is busy with an operation, the menu is left hidden unless the status
            // is exactly ASingleEntityIsSelected.
            if (!drawBox.IsIdle)
            {
                /* Cancel the message when is doing others */
                if (drawBox.Status != OperationStatus.ASingleEntityIsSelected)
                {
                    return;
                }
            }

            // Counts the entities processed, for the early-exit check every 40 entities below.
            int count = 1;
            List<Conductors> currdCnds = new List<Conductors>();
            // Entities on the Background layer add no menu items. The id read with the
            // GDN.O(228657) key is matched against Conductors.IdCad below.
            foreach (var add in selection.Where(d => d.LayerName != XglCadLayers.Background.ToString()).ToList())
            {
                int sourceId = EntityHelper.GetValue<Entity>(add, GDN.O(228657));
                // Connection lines and junction spheres turn on the AN group (edit connections,
                // turn on, turn off). reset is false, so items from earlier entities stay visible.
                if (add is XglConnection || add is XglSphere)
                {
                    this.ShowMenuItems(PXN.AN, false);
                }
                else
                {
                    // Symbols are skipped before the shared-branch check and the counter, so they
                    // add nothing to the menu and do not advance count.
                    if (add is XglSymbol)
                        continue;
                    // An entity with at least one Conductors record turns on the NN group. All
                    // records with that IdCad are collected, so a shared source with two records
                    // alone is enough to push currdCnds above one.
                    if (cnds.FirstOrDefault(d => d.IdCad == sourceId) != null)
                    {
                        this.ShowMenuItems(PXN.NN, false);
                        currdCnds.AddRange(cnds.Where(d => d.IdCad == sourceId));
                    }
                }

                /* Enable Shared branch */
                if (currdCnds.Count > 1)
                    this.ShowMenuItems(PXN.XN, false);

                // Every 40th entity, the handler returns once all items are already visible. For
                // example, with 100 selected lines the check runs at count 40 and 80, and the
                // remaining lines are skipped if the menu is already full by then.
                if (count % 40 == 0)
                {
                    bool allVisible = true;
                    foreach (ToolStripMenuItem item in contextMenu.Items)
                        allVisible &= item.Visible;
                    if (allVisible)
                        return;
                }
                count++;
            }
        }

        /// <summary>
        /// Brings either the element-properties panel (showProperties true) or the CAD-parameters
        /// panel to the front, and hands focus back to drawBox afterwards.
        /// </summary>
        private void ShowPanel(bool showProperties = false) {
            if (showProperties) {
                this.propDockPanel.Show();
                this.propDockPanel.BringToFront();
                // Returning focus to the drawing keeps keyboard input going to drawBox rather than
                // to the dock panel that was just shown.
                this.drawBox?.Focus();
                return;
            }
            this.cadDockPanel.Show();
            this.cadDockPanel.BringToFront();
            // Expands the cadGrid row stored under this key, so the parameter group behind it
            // opens whenever the CAD panel is shown. ShowCadParameters does the same.
            this.cadGrid.Rows[GDN.O(228674)].Expanded = true;
            this.drawBox?.Focus();
        }

        /// <summary>
        /// Fills the element grid for the first clicked entity. Conductors get a screened, metric
        /// or imperial conductor property object. Connections and symbols get their own property
        /// objects. Background geometry is shown as an XglLine through XglBackgroundProp, and
        /// anything else gets a generic XglEntityProp.
        /// </summary>
        private void DrawBox_LeftClickEntity(object sender, List<Entity> entities, MouseEventArgs e) {
            bool environments = false;

            // The multi-selection flag is computed only when the box is idle. It is true when more
            // than one entity is selected in the model, and it is passed on as MultiSelection to
            // the conductor property object.
            if (drawBox.IsIdle)
            {
                var ents = drawBox.CADFrame.Model.GetSelected();
                environments = ents.Count > 1;

                if (ents.Count == 0)
                    this.ShowMenuItems(PXN.O, true);
            }

            // Clearing the grid before any lookup means every early return below leaves it empty
            // rather than still showing the previous entity.
            elementGrid.SelectedObject = null;

            if (entities.Count == 0)
                return;

            Entity entt = entities.FirstOrDefault();
            if (entt == null)
                return;

            // The properties panel is shown before the record lookup, so it comes to the front
            // even when no record is found and the grid stays empty.
            this.ShowPanel(true);
            // The same key used in DrawBox_Selection. All of the IdCad lookups below match against
            // this value.
            int selectedValue = EntityHelper.GetValue<Entity>(entt, GDN.O(228657));

            // An entity counts as a conductor only if it is not a connection, symbol or sphere and
            // its layer exists in CadLayers.Local and is not a background layer. An entity whose
            // layer has no record falls through to the type branches below.
            bool enables = !(entt is XglConnection) && !(entt is XglSymbol) && !(entt is XglSphere);
            if (enables)
            {
                CadLayers layer = diy.Project.ctx.CadLayers.Local.FirstOrDefault(d => d.Name == entt.LayerName);
                enables = (layer != null) && (!layer.Background);
            }
            if (enables)
            {
                // A conductor entity with no matching Conductors record leaves the grid empty.
                Conductors cnd = diy.Project.ctx.Conductors.Local.FirstOrDefault(d => d.IdCad == selectedValue);

                if (cnd == null)
                    return;

                // IDMain above zero marks a screened conductor, which gets XglScreenedProp instead
                // of the metric or imperial conductor property object.
                if (cnd.IDMain > 0)
                {
                    XglScreenedProp sProp = new XglScreenedProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);

                    sProp.SetProperty(cnd);
                    elementGrid.SelectedObject = sProp;

                    return;
                }

                //Get element props and SetProperty that object
                XglConductorProp vProp;
                // diy.Settings.NN being true selects the _metric property class, and false selects
                // _imperial. The same flag is also passed as the last constructor argument of
                // every property object here.
                if (diy.Settings.NN)
                {
                    vProp = new XglConductorProp_metric(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN)
                    { MultiSelection = environments };
                }
                else
                    vProp = new XglConductorProp_imperial(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN)
                    { MultiSelection = environments };

                vProp.SetProperty(cnd);
                elementGrid.SelectedObject = vProp;

                return;
            }
            #region << CONNECTIONS >>
            // Connections are found by IdCad against the value read above. With no record, the
            // grid stays empty.
            if (entt is XglConnection)
            {
                Connections con = diy.Project.ctx.Connections.Local.FirstOrDefault(d => d.IdCad == selectedValue);
                if (con == null)
                    return;

                var vProp = new XglConnectionProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);
                vProp.SetProperty(con);
                if (vProp != null)
                    elementGrid.SelectedObject = vProp;
            }
            else if (entt is XglSymbol)
            {
                // Find the symbol by the selected its source guid
                ConductorSymbols sim = diy.Project.ctx.ConductorSymbols.Local.FirstOrDefault(d => d.IdCad == selectedValue);
                if (sim == null)
                    return; // Validate if the symbol exists

                var vProp = new XglSymbolProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);
                vProp.SetProperty(sim);
                if (vProp != null)
                    elementGrid.SelectedObject = vProp;
            }
            #endregion << CONNECTIONS >>
            else if (entt is XglLine line)
            {
                // Background lines are passed to XglBackgroundProp unchanged. The branches below
                // turn the other background shapes into an XglLine first.
                XglBackgroundProp vProp = new XglBackgroundProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);
                vProp.SetProperty(line);

                elementGrid.SelectedObject = vProp;
            }
            else if (entt is XglRod rod)
            {
                XglBackgroundProp vProp = new XglBackgroundProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);
                // XglBackgroundProp takes a line, so a rod is cast to Line and wrapped. SourceID,
                // LayerName and ID are copied so the property object refers to the same CAD
                // entity.
                XglLine ln = new XglLine((Line)rod, 1d, 0) { SourceID = rod.SourceID };
                ln.LayerName = ((Entity)rod).LayerName;
                ln.ID = rod.ID;
                vProp.SetProperty(ln);

                elementGrid.SelectedObject = vProp;
            }
            else if (entt is XglArc arc)
            {
                XglBackgroundProp vProp = new XglBackgroundProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);
                // An arc is reduced to the straight line between its start and end points. Only
                // that endpoint pair, the layer and the ids reach the property object.
                XglLine ln = new XglLine(((Circle)arc).StartPoint, ((Circle)arc).EndPoint, 0) { SourceID = arc.SourceID };
                ln.LayerName = ((Entity)arc).LayerName;
                ln.ID = arc.ID;
                vProp.SetProperty(ln);

                elementGrid.SelectedObject = vProp;
            }
            else if (entt is XglCircle circ)
            {
                XglBackgroundProp vProp = new XglBackgroundProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);
                // Circles take the same reduction through their Circle start and end points.
                XglLine ln = new XglLine(((Circle)circ).StartPoint, ((Circle)circ).EndPoint, 0) { SourceID = circ.SourceID };
                ln.LayerName = ((Entity)circ).LayerName;
                ln.ID = circ.ID;
                vProp.SetProperty(ln);

                elementGrid.SelectedObject = vProp;
            }
            else if (entt is XglRectangle rect)
            {
                XglBackgroundProp vProp = new XglBackgroundProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);
                // Rectangles and linear paths use the LinearPath start and end points. Any corners
                // in between are not carried over.
                XglLine ln = new XglLine(((LinearPath)rect).StartPoint, ((LinearPath)rect).EndPoint, 0) { SourceID = rect.SourceID };
                ln.LayerName = ((Entity)rect).LayerName;
                ln.ID = rect.ID;
                vProp.SetProperty(ln);

                elementGrid.SelectedObject = vProp;
            }
            else if (entt is XglLinearPath path)
            {
                XglBackgroundProp vProp = new XglBackgroundProp(diy.Project.ctx, ((MainApplication)diy).O, diy.Settings.NN);
                XglLine ln = new XglLine(((LinearPath)path).StartPoint, ((LinearPath)path).EndPoint, 0) { SourceID = path.SourceID };
                ln.LayerName = ((Entity)path).LayerName;
                ln.ID = path.ID;
                vProp.SetProperty(ln);

                elementGrid.SelectedObject = vProp;
            }
            else
            {
                // Entities that match none of the types above still get a generic property view
                // rather than an empty grid.
                var vProp = new XglEntityProp(entt);
                elementGrid.SelectedObject = vProp;
            }
        }

        /// <summary>
        /// Opens the editor that fits each double-clicked entity: the symbol's dialog, the
        /// connection editor, the connections at a junction, the shape form, or the conductor
        /// editor. Nothing happens while a drawing operation is running.
        /// </summary>
        private void DrawBox_LeftDoubleClickEntity(object sender, List<Entity> entities, MouseEventArgs e) {
            if (!drawBox.IsIdle) return;
            elementGrid.SelectedObject = null;
            ObservableCollection<Connections> ctncs = diy.Project.ctx.Connections.Local;
            ObservableCollection<Conductors> cnds = diy.Project.ctx.Conductors.Local;

            try
            {
                // Paired with base.VN() in the finally block, so every return and continue inside
                // the loop still reaches it.
                base.RN();

                foreach (var entt in entities)
                {
                    int selectedValue = EntityHelper.GetValue<Entity>(entt, GDN.O(228657));

                    // The symbol branch runs only when exactly one entity was double-clicked. With
                    // several, a symbol falls through to the layer check at the end.
                    if (entt is XglSymbol sim && entities.Count == 1)
                    {//Validate the symbol selection
                        // A symbol with no matching ConductorSymbols record, or whose IdCond has
                        // no conductor, is skipped with continue.
                        ConductorSymbols symbol = diy.CadManager.XN(sim, sim.SourceID);
                        if (symbol == null) continue;
                        Conductors conductor = cnds.FirstOrDefault(d => d.ID == symbol.IdCond);
                        if (conductor == null) continue;
                        // The dialog depends on the symbol type. YSN.O(symbol) supplies the end
                        // flag, and the constructors' bool argument tells El from Gm and Yaps from
                        // Yap. ConfiCC and any other type do nothing.
                        switch (sim.SymbolType)
                        {
                            case SymbolType.ConfiCC:
                                continue;
                            case SymbolType.Lpc:
                                new LW(diy, conductor, YSN.O(symbol)).ShowDialog();
                                continue;
                            case SymbolType.Lec:
                                // Lec has no dialog. The change is applied through this.RN only
                                // when YSN.O(diy, conductor, end) returns true.
                                if (!YSN.O(diy, conductor, YSN.O(symbol))) continue;
                                this.RN(conductor, YSN.O(symbol));
                                continue;
                            case SymbolType.El:
                                new EW(diy, conductor, YSN.O(symbol), true).ShowDialog();
                                continue;
                            case SymbolType.Gm:
                                new EW(diy, conductor, YSN.O(symbol), false).ShowDialog();
                                continue;
                            case SymbolType.Cpc:
                                new JW(diy, conductor, YSN.O(symbol)).ShowDialog();
                                continue;
                            case SymbolType.Yaps:
                                new CW(diy, conductor, YSN.O(symbol), true).ShowDialog();
                                continue;
                            case SymbolType.Yap:
                                new CW(diy, conductor, YSN.O(symbol), false).ShowDialog();
                                continue;
                            case SymbolType.Merge:
                                var mgr = new OK(diy, conductor, YSN.O(symbol));
                                mgr.Dispose();
                                continue;
                            default:
                                continue;
                        }
                    }

                    // If a connection line has no record, the whole handler returns, so any
                    // entities after it in the list are not processed.
                    if (entt is XglConnection connect)
                    {
                        Connections connection = ctncs.FirstOrDefault(d => d.IdCad == connect.SourceID);
                        if (connection == null) return;

                        this.EditConnections(new List<Connections> { connection });
                    }
                    else if (entt is XglSphere sph)
                    {
                        // Junction spheres can stack several connections at one point. Every
                        // collapsed sphere at exactly the same centre with a different LinkedID is
                        // gathered, and the record for each LinkedID is looked up.
                        var vertx = diy.CadManager.CollapsedSpheres.Cast<XglSphere>().ToList();
                        var neighbors = this.FindCoincidentSpheres(sph, vertx);

                        var conns = new List<Connections>();
                        foreach (var n in neighbors)
                            conns.Add(ctncs.FirstOrDefault(d => d.IdCad == n.LinkedID));

                        // Spheres whose LinkedID has no Connections record give null entries, and
                        // these are dropped before the editor opens.
                        conns.RemoveAll(c => c == null);

                        if (conns.Any()) this.EditConnections(conns);
                    }
                    else if (entt is XglShape shape)
                    {
                        // base.VN() runs before the shape form opens, and then once more in
                        // finally.
                        base.VN();
                        drawBox.OpenShapeForm(shape);
                    }
                    else if (diy.CadManager.AllLayers.FirstOrDefault(d => d.Name == entt.LayerName) != null)
                    {
                        // This looks up ctx.CadLayers rather than Local and reads Background
                        // straight from the first match. For a non-background layer, a known
                        // conductor opens EditConductors_Click, which acts on the whole selection
                        // list, not just the double-clicked entity.
                        if (!diy.Project.ctx.CadLayers.FirstOrDefault(d => d.Name == entt.LayerName).Background)
                        {
                            if (cnds.FirstOrDefault(d => d.IdCad == selectedValue) != null)
                            {
                                this.EditConductors_Click(null, null);
                                return;
                            }
                            // A conductor-layer entity without a Conductors record shows a message
                            // box with this text followed by its id.
                            MessageBox.Show(string.Concat(GDN.O(228689), selectedValue.ToString()));
                        }
                    }
                }
            }
            finally
            { base.VN(); }
        }

        /// <summary>
        /// Shows one group of context-menu items. When reset is true, every item is hidden first;
        /// when false, the group is added to what is already visible. O shows nothing, AN shows the
        /// connection items, NN shows the conductor items, and XN shows the filter item. The
        /// foreach casts every entry to ToolStripMenuItem, so the menu must hold menu items only.
        /// </summary>
        private void ShowMenuItems(EJN.PXN items, bool reset = true) {
            if (reset) {
                foreach (ToolStripMenuItem item in contextMenu.Items) {
                    item.Visible = false;
                }
            }
            bool canValidate;
            switch (items) {
            case EJN.PXN.AN:
                this.mnuEditConnections.Visible = true;
                this.mnuTurnOn.Visible = true;
                this.mnuTurnOff.Visible = true;
                break;
            case EJN.PXN.XN:
                this.mnuFilterConductors.Visible = true;
                // Validate is offered only for one or two selected entities, and never in the
                // BlastFurnace module. The count is of entities, not records, so three selected
                // lines hide it even if they share records.
                canValidate = this.selection.Count > 0 && this.selection.Count < 3;
                canValidate &= !(diy.Module == XGSLabModule.BlastFurnace);
                this.mnuValidateConductors.Visible = canValidate;
                // NN and XN read selection.Count, so selection must be non-null when these groups
                // are requested. DrawBox_Selection creates it before calling them.
                this.mnuAutoConnect.Visible = this.selection.Count > 0;
                break;
            case EJN.PXN.NN:
                this.mnuEditConductors.Visible = true;
                this.mnuTurnOn.Visible = true;
                this.mnuTurnOff.Visible = true;
                this.mnuRemoveConductors.Visible = true;
                canValidate = this.selection.Count > 0 && this.selection.Count < 3;
                canValidate &= !(diy.Module == XGSLabModule.BlastFurnace);
                this.mnuValidateConductors.Visible = canValidate;
                this.mnuAutoConnect.Visible = this.selection.Count > 0;
                break;
            case EJN.PXN.O:
                break;
            }
        }

        /// <summary>
        /// Gathers every Conductors record whose IdCad matches a selected entity's SourceID,
        /// querying ctx.Conductors rather than Local. It then opens the FW form without blocking.
        /// The form's RN event is wired to OnConductorsRemoved, which finishes the removal and
        /// closes it.
        /// </summary>
        private void RemoveConductors_Click(object sender, EventArgs e) {
            try {
                WaitCursor.O();
                List<Conductors> cnd = new List<Conductors>();
                foreach (Entity entt in this.selection) {
                    if (entt is IXglEntity ent) {
                        cnd.AddRange(diy.Project.ctx.Conductors.Where(d => d.IdCad == ent.SourceID));
                    }
                }
                // Nothing is opened if no selected entity maps to a conductor. The finally block
                // still runs WaitCursor.AN().
                if (cnd.Count == 0) return;
                FW portal = new FW(diy, cnd) {
                    StartPosition = FormStartPosition.CenterScreen
                };
                portal.RN += this.OnConductorsRemoved;
                portal.Text = this.mnuRemoveConductors.Text;
                portal.Show();
                portal.Refresh();
                // The item is hidden right after the form opens and comes back on the next
                // selection change.
                this.mnuRemoveConductors.Visible = false;
            }
            catch (Exception) {
                WaitCursor.AN();
            }
            finally {
                WaitCursor.AN();
            }
        }

        /// <summary>
        /// Turns the selected connection lines and junction spheres into Connections records and
        /// opens the connection editor for them.
        /// </summary>
        private void EditConnections_Click(object sender, EventArgs e) {
            try {
                base.RN();

                // The & evaluates both flags. The handler stops only when the selection has
                // neither connections nor spheres, and also when selection is null.
                bool noConnections = this.selection == null || !this.selection.Any(d => d is XglConnection);
                bool noSpheres = this.selection == null || !this.selection.Any(d => d is XglSphere);
                if (noConnections & noSpheres) {
                    base.VN();
                    return;
                }
                List<Connections> aux = new List<Connections>();
                foreach (Entity add in this.selection) {
                    if (add is XglConnection con) {
                        // Connection lines match by their SourceID and spheres by their LinkedID,
                        // both against Connections.IdCad.
                        List<Connections> found = diy.Project.ctx.Connections.Local.Where(d => d.IdCad == con.SourceID).ToList();
                        if (found.Count > 0)
                            aux.AddRange(found);
                    }
                    else if (add is XglSphere junc) {
                        List<Connections> found = diy.Project.ctx.Connections.Local.Where(d => d.IdCad == junc.LinkedID).ToList();
                        if (found.Count > 0)
                            aux.AddRange(found);
                    }
                }
                // Removes duplicates by record ID. For example, a selected connection line and its
                // own sphere both resolve to one record, which is edited once.
                List<Connections> connections = aux.GroupBy(d => d.ID).Select(d => d.First()).ToList();
                if (connections.Count == 0) {
                    base.VN();
                    return;
                }
                this.EditConnections(connections);
                this.mnuEditConnections.Visible = false;
            }
            finally {
                base.VN();
            }
        }

        /// <summary>
        /// Permanently removes symbols from the selection, asks for confirmation, and passes the
        /// remaining entities to diy.CadManager.XN with true (TurnOff_Click passes false).
        /// RemoveSelectedEntitiesFromCad then redraws whatever the CAD manager recorded. Any
        /// exception is swallowed.
        /// </summary>
        private void TurnOn_Click(object sender, EventArgs e) {
            try
            {
                this.selection.RemoveAll(d => d is XglSymbol);

                if (!this.ConfirmEntitiesChange(this.selection))
                {
                    // Declining the confirmation also clears the selection, so the menu handlers
                    // act on nothing until the next selection event.
                    this.selection.Clear();
                    return;
                }
                diy.CadManager.XN(this.selection, true);

                this.RemoveSelectedEntitiesFromCad();
                this.mnuTurnOn.Visible = false;
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Same flow as TurnOn_Click, but passes false to diy.CadManager.XN.
        /// </summary>
        private void TurnOff_Click(object sender, EventArgs e) {
            try {
                this.selection.RemoveAll(d => d is XglSymbol);

                if (!this.ConfirmEntitiesChange(this.selection))
                {
                    this.selection.Clear();
                    return;
                }

                diy.CadManager.XN(this.selection, false);

                this.RemoveSelectedEntitiesFromCad();
                this.mnuTurnOff.Visible = false;
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Collects the Conductors records for the selected entities and opens a modal editor. VNN
        /// is used if any record is screened (IDMain above zero), otherwise FNN with false. An
        /// exception returns quietly, but finally still runs base.VN().
        /// </summary>
        private void EditConductors_Click(object sender, EventArgs e) {
            try {
                base.RN();
                List<Conductors> cnd = new List<Conductors>();
                List<Conductors> cnds = diy.Project.ctx.Conductors.Local.ToList();
                foreach (Entity entt in this.selection) {
                    if (entt is IXglEntity ent) {
                        cnd.AddRange(cnds.Where(d => d.IdCad == ent.SourceID));
                    }
                }

                if (cnd.Count == 0) {
                    base.VN();
                    return;
                }
                // One screened record is enough to send the whole list to VNN, even when the
                // others are regular conductors.
                if (cnd.Any(d => d.IDMain > 0)) {
                    Form vPnl = new VNN(diy, cnd) {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    vPnl.Text = this.mnuEditConductors.Text;
                    vPnl.ShowDialog();
                }
                else {
                    Form vPnl = new FNN(diy, cnd, false) {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    vPnl.Text = this.mnuEditConductors.Text;
                    vPnl.ShowDialog();
                }
                this.mnuEditConductors.Visible = false;
            }
            catch (Exception) {
                return;
            }
            finally {
                base.VN();
            }
        }

        /// <summary>
        /// More than one connection opens JY and exactly one opens IY, both without blocking. An
        /// empty list opens nothing. The title is set after Show, and exceptions are swallowed.
        /// </summary>
        private void EditConnections(List<Connections> connections) {
            bool changed = false;
            try {
                if (connections.Count > 1) {
                    var vPnl = new JY(diy, connections) {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    vPnl.Show();
                    vPnl.Text = this.mnuEditConnections.Text;
                    vPnl.Refresh();
                }
                else if (connections.Count == 1) {
                    // With a single connection, the last and only entry is passed to IY.
                    var finCon = new IY(diy, connections.Last(), null, null, ref changed, null) {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    finCon.Show();
                    finCon.Text = this.mnuEditConnections.Text;
                    finCon.Refresh();
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Opens IY for the selection's conductor records, but only when there are more than one.
        /// With a single record, only the menu item is hidden. Exceptions are swallowed.
        /// </summary>
        private void FilterConductors_Click(object sender, EventArgs e) {
            try
            {
                List<Conductors> cnd = new List<Conductors>();
                List<Conductors> cnds = diy.Project.ctx.Conductors.Local.ToList();
                foreach (Entity entt in this.selection)
                {
                    if (entt is IXglEntity ent)
                    {
                        cnd.AddRange(cnds.Where(d => d.IdCad == ent.SourceID));
                    }
                }

                if (cnd.Count == 0)
                {
                    base.VN();
                    return;
                }
                if (cnd.Count > 1)
                {
                    bool changed = false;
                    // changed is passed by ref to the IY constructor, and ShowDialog runs only
                    // when it comes back false.
                    Form vPnl = new IY(diy, cnd, ref changed);
                    vPnl.StartPosition = FormStartPosition.CenterScreen;
                    vPnl.Text = this.mnuFilterConductors.Text;
                    // A selection that cannot be split marks the dialog invalid; it is closed already.
                    if (!changed) vPnl.ShowDialog();
                }
                this.mnuFilterConductors.Visible = false;
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Builds a text report that says, for each pair of selected conductor records, whether
        /// their segments are joined, and passes it to VL.O at the end. The segments and node lists
        /// come from the calculated results when the project status is Calculated or later;
        /// otherwise they are built on the fly from the selection.
        /// </summary>
        private void ValidateConductors_Click(object sender, EventArgs e) {
            try {
                base.RN();

                List<Segments> segs = new List<Segments>();
                List<GIN> conditions = new List<GIN>();
                List<GIN> appls = new List<GIN>();
                List<Conductors> selected = new List<Conductors>();
                List<Conductors> cnds = diy.Project.ctx.Conductors.Local.ToList();
                List<Connections> conn = YB.kss(diy);

                bool connected = false;
                string report = "", firstLabel = "", secondLabel = "";
                int offset = 0;

                List<Segments> pts = new List<Segments>();
                foreach (var add in this.selection)
                {
                    if (add is IXglEntity ent)
                    {
                        selected.AddRange(cnds.Where(d => d.IdCad == ent.SourceID));
                    }
                }

                // At least two matching records are needed. A single selected entity can still
                // qualify when several records share its IdCad.
                if (selected.Count < 2)
                {
                    VL.AN(((MainApplication)diy).O.O(GDN.O(228750)));
                    base.VN();
                    return;
                }

                // Status values are compared by their order. Calculated and any later status reuse
                // diy.Nodes, filling conditions and appls from ffr and ffs, and use the segments
                // from YB.ksr.
                if (diy.Status.Value >= XGSLabStatusEnum.Calculated)
                {
                    diy.Nodes.XN(conn, null, null);

                    conditions = diy.Nodes.ffr;
                    appls = diy.Nodes.ffs;
                    segs = YB.ksr(diy);
                    pts = segs;
                }
                else
                {
                    List<UWN> nodeInfo = new List<UWN>();
                    List<Connections> con_tmp = new List<Connections>();
                    // Before calculation, only the selected conductors are split into segments, so
                    // the node lists cover the selection alone.
                    segs.AddRange(Fragmentation.O(diy.Project.ctx, selected, diy.Module, YB.krx(diy)));

                    // Keeps only connections whose both ends are selected. For example, with
                    // selected IDs {4, 7}, a connection from 7 to 4 is kept and one from 4 to 9 is
                    // dropped.
                    List<int> ids = selected.Select(d => d.ID).ToList();
                    foreach (var coni in conn)
                    {
                        if (ids.Contains(coni.to_id))
                        {
                            if (ids.Contains(coni.from_id))
                                con_tmp.Add(coni);
                        }
                    }

                    // diy.Nodes is created on demand because the uncalculated path may run before
                    // any node set exists.
                    if (diy.Nodes == null)
                    {
                        diy.Nodes = new FQN(diy);
                    }
                    pts = diy.Nodes.XN(segs, ref conditions, ref appls, con_tmp, ref nodeInfo);
                }

                // Every unordered pair is reported once. Three records give the pairs (0,1), (0,2)
                // and (1,2).
                for (int first = 0; first < selected.Count; first++)
                {
                    for (int second = first + 1; second < selected.Count; second++)
                    {
                        firstLabel = ""; secondLabel = ""; connected = false;

                        // A screened record gets a label. Offset 0 (ID equal to IDMain) uses one
                        // text; otherwise the offset is appended, for example ID 12 with IDMain 10
                        // gives offset 2.
                        if (selected[first].IDMain > 0)
                        {
                            offset = selected[first].ID - selected[first].IDMain;
                            if (offset == 0)
                                firstLabel = string.Concat(GDN.O(67652), ((MainApplication)diy).O.O(GDN.O(65202)), GDN.O(228773));
                            else
                                firstLabel = GDN.O(67652) + ((MainApplication)diy).O.O(GDN.O(65225)) + GDN.O(5807) + offset.ToString() + GDN.O(228773);
                        }

                        if (selected[second].IDMain > 0)
                        {
                            offset = selected[second].ID - selected[second].IDMain;
                            if (offset == 0)
                                secondLabel = string.Concat(GDN.O(67652), ((MainApplication)diy).O.O(GDN.O(65202)), GDN.O(228773));
                            else
                                secondLabel = GDN.O(67652) + ((MainApplication)diy).O.O(GDN.O(65225)) + GDN.O(5807) + offset.ToString() + GDN.O(228773);
                        }

                        report = report + ((MainApplication)diy).O.O(GDN.O(95074)) + GDN.O(5807)
                            + XL.O<int>(selected[first].idx, GDN.O(4300)) + GDN.O(5807) + firstLabel
                            + XL.O<int>(selected[second].idx, GDN.O(4300)) + GDN.O(5807) + secondLabel;

                        // Pairs with a source conductor on either side are not checked and get a
                        // fixed text instead.
                        if (!selected[first].source_type && !selected[second].source_type)
                        {
                            int firstId = selected[first].ID;
                            int secondId = selected[second].ID;
                            // The segments come from pts. When the project is already calculated,
                            // pts holds the calculated segments.
                            List<Segments> firstSegs = pts.Where(d => d.C == firstId).OrderBy(d => d.idx).ToList();
                            List<Segments> secondSegs = pts.Where(d => d.C == secondId).OrderBy(d => d.idx).ToList();

                            foreach (Segments fs in firstSegs)
                            {
                                foreach (Segments ss in secondSegs)
                                {
                                    // A pair counts as connected if any (first segment idx, second
                                    // segment idx) pair appears in conditions or appls with O
                                    // matching the first and AN matching the second. The reverse
                                    // order is not checked. SingleOrDefault throws if a list holds
                                    // two matching entries, and that exception leaves this method.
                                    if (conditions.SingleOrDefault(d => d.O == fs.idx && d.AN == ss.idx) != null
                                        || appls.SingleOrDefault(d => d.O == fs.idx && d.AN == ss.idx) != null)
                                    {
                                        connected = true;
                                    }
                                }
                            }

                            if (connected)
                                report += ((MainApplication)diy).O.O(GDN.O(228778));
                            else
                                report += ((MainApplication)diy).O.O(GDN.O(228801));
                        }
                        else
                        {
                            report += ((MainApplication)diy).O.O(GDN.O(228824));
                        }
                        report += GDN.O(34165);
                    }
                }

                // The report is passed on once, after all pairs, so one message covers the whole
                // selection.
                VL.O(report);
            }
            finally
            {
                base.VN();
            }
        }

        /// <summary>
        /// Finds the screened conductors in the selection that share an IdCond and runs BVN.XN on
        /// each such group. It then refreshes the junction spheres and passes a count of
        /// connections whose IdCad is below 1 to VL.O. If no group qualifies, a fixed text is shown
        /// and the menu item stays visible.
        /// </summary>
        private void AutoConnect_Click(object sender, EventArgs e) {
            try {
                base.RN();
                List<Conductors> cnd = new List<Conductors>();
                List<Conductors> cnds = diy.Project.ctx.Conductors.Local.ToList();
                foreach (Entity entt in this.selection) {
                    if (entt is IXglEntity ent) {
                        cnd.AddRange(cnds.Where(d => d.IdCad == ent.SourceID));
                    }
                }
                if (cnd.Count == 0) {
                    base.VN();
                    return;
                }

                // Only screened records (IDMain above zero) with at least one partner on the same
                // IdCond form a group. See GroupSharedConductors.
                var cnst = GroupSharedConductors(cnd);
                if (cnst.Any()) {

                    foreach (var cnrs in cnst) {
                        BVN.XN(diy, cnrs);
                    }

                    // Counted after the groups are processed, so the number includes any
                    // connections BVN.XN added with an IdCad below 1.
                    int pending = diy.Project.ctx.Connections.Local.Count(d => d.IdCad < 1);

                    diy.CadManager.FN(new List<int>());
                    // Re-runs the Connections case, which replaces every XglSphere in the model
                    // with the CAD manager's current collapsed spheres.
                    this.DrawBox_CadPropertyChanged(this, CadProperty.Connections);

                    VL.O(string.Concat(GDN.O(228847), pending.ToString(GDN.O(458))));
                }
                else {
                    VL.O(GDN.O(228894));
                    base.VN();
                    return;
                }
                this.mnuAutoConnect.Visible = false;
            }
            catch (Exception) {
                return;
            }
            finally {
                base.VN();
            }
        }

        /// <summary>
        /// Returns the sphere itself plus every other sphere at the same centre that is linked to a
        /// different connection. With the default tolerance of double.Epsilon, only a distance of
        /// exactly zero passes. For example, spheres at (5,5,0) with LinkedID 3 and 8 return both.
        /// The clicked sphere, if it is in the list, is not added twice because its LinkedID is
        /// equal.
        /// </summary>
        private List<XglSphere> FindCoincidentSpheres(XglSphere sphere, List<XglSphere> spheres, double tolerance = double.Epsilon)
        {
            List<XglSphere> alp = new List<XglSphere> { sphere };
            Point3D center = sphere.Center;
            foreach (XglSphere other in spheres)
            {
                if (other.Center.DistanceTo(center) < tolerance)
                {
                    if (other.LinkedID != sphere.LinkedID)
                    {
                        alp.Add(other);
                    }
                }
            }
            return alp;
        }

        /// <summary>
        /// Finishes a removal started in RemoveConductors_Click. sender must be the FW form. In
        /// Notifying status, BVN.kwu must return true, or the form stays open unchanged. Otherwise
        /// each listed conductor is cloned, the list and count go to diy.MainWindow.O, the detail
        /// panel is refreshed if conductors remain, and the form is closed.
        /// </summary>
        private void OnConductorsRemoved(object sender, EventArgs e)
        {
            FW portal = sender as FW;

            if (diy.Status.Value == XGSLabStatusEnum.Notifying)
            {
                if (!BVN.kwu(diy)) return;
            }

            foreach (Conductors co in portal.ConductorList)
            {
                EntityHelper.Clone<Conductors>(co);
            }

            diy.MainWindow.O(portal.NumElements, portal.ConductorList);

            // The detail-panel group boxes are only re-activated while the project still has at
            // least one conductor.
            if (diy.Project.ctx.Conductors.Local.Any())
            {
                MainWindow.DetailPanel.RefreshDataElements();
                MainWindow.DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Display, true, true);
                MainWindow.DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.SetConn, true, true);
            }
            portal.Close();
        }

        /// <summary>
        /// Builds and configures the draw box and then loads the drawing. The steps run in this
        /// order: create the box with its units and georeference, copy the scales and snap from the
        /// project, check the CAD data, create the viewports and control, attach the event
        /// handlers, and finally reload through VN(). Any exception goes to VL.O.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            try {
                ((MainApplication)diy).O.O(this);
                ((MainApplication)diy).O.O(this.contextMenu, (ToolTip)null);

                ProjectInfo digitm = YB.krv(diy);
                // NN true means metric, so meters; false means feet. The same flag picks
                // XglUnitsStandard below.
                linearUnitsType dinU = diy.Settings.NN ? linearUnitsType.Meters : linearUnitsType.Feet;

                double[] zvalue = new double[2] { digitm.TranslationX, digitm.TranslationY };

                // In feet mode, the stored georeference translation is converted with
                // ImperialConversion.XN(..., true) before it becomes GeorefTranslation.
                if (dinU == linearUnitsType.Feet)
                {
                    zvalue[0] = ImperialConversion.XN(digitm.TranslationX, true);
                    zvalue[1] = ImperialConversion.XN(digitm.TranslationY, true);
                }

                // Maps the three-way setting onto a bool?: On gives true, Auto gives null, and any
                // other value gives false.
                bool? enhanced = diy.Settings.GraphicsMode == EnhancedGraphics.On;
                if (diy.Settings.GraphicsMode == EnhancedGraphics.Auto)
                    enhanced = null;

                this.drawBox = new XglDrawBox(ViewMode.TopLeftIsom, ColorText.AN(XGSLab.Properties.Settings.Default.BackColorCAD),
                                              enhanced, 0d,
                                              diy.CadManager.CustomViews, (double)diy.Settings.CN)
                {
                    Dock = DockStyle.Fill,
                    Location = new Point(0, 0),
                    Margin = new Padding(4),
                    Name = GDN.O(228947),
                    Size = new Size(1135, 729),
                    TabIndex = 0,
                    Parent = this,
                    ContextMenuStrip = this.contextMenu,
                    GeorefTranslation = new Point3D(zvalue[0], zvalue[1], 0),
                    Language = new XglLanguageManager(Assembly.GetExecutingAssembly(), ((MainApplication)diy).O.NN(), XglGlobalVars.DEF_NAMESPACE),
                    Units = dinU
                };

                this.drawBox.Parameters.Zdraw = XGSLab.Properties.Settings.Default.CadDefaultZ;
                this.drawBox.Parameters.SelectedView = diy.Properties.Graphics.SelectedView;
                // Scales and snap come from the project record returned by YB.krx.
                // SaveCadParameters writes them back to the same record.
                var dicbpe = YB.krx(diy);
                this.drawBox.Parameters.Scaling.SymbolScale = dicbpe.SymbolScale;
                this.drawBox.Parameters.Scaling.ArrowScale = dicbpe.ArrowScale;
                this.drawBox.Parameters.Scaling.SphereScale = dicbpe.SphereScale;
                this.drawBox.Parameters.Scaling.TextScale = dicbpe.TextScale;
                this.drawBox.Parameters.Snap = dicbpe.Snap;

                this.drawBox.Parameters.Units = (diy.Settings.NN ? XglUnitsStandard.Metric : XglUnitsStandard.Inch);

                this.drawBox.Units = diy.Settings.NN ? linearUnitsType.Meters : linearUnitsType.Feet;
                this.drawBox.CADFrame.Model.CurrentBlock.Units = dinU;

                // Replaces the language manager given in the initializer with one built on HFX.NN,
                // before TranslateParameters and RefreshLanguage use it.
                this.drawBox.Language = new XglLanguageManager(Assembly.GetExecutingAssembly(), ((MainApplication)diy).O.NN(), HFX.NN);
                this.TranslateParameters(this.drawBox.Language);
                bool marshalled;
                // Checks the CAD data. When marshalled comes back true, the project status becomes
                // Marshalled. If the data is invalid, the CAD manager's errors, one per line, go
                // to VL.NN, and loading continues anyway.
                bool isValidDraw = diy.CadManager.XN(true, out marshalled);
                if (marshalled)
                {
                    diy.Status.Value = XGSLabStatusEnum.Marshalled;
                }
                if (!isValidDraw)
                {
                    VL.NN(string.Join(Environment.NewLine, diy.CadManager.Errors));
                }

                // Viewports and the control must exist before entities are loaded into the model
                // by VN() below.
                this.drawBox.CADFrame.Model.InitializeViewports();

                this.drawBox.CADFrame.Model.CreateControl();

                // A null OnChangeLayer is taken to mean that none of the handlers are attached
                // yet, so the whole set is attached only once.
                if (this.drawBox.OnChangeLayer == null)
                {
                    this.drawBox.OnLeftClickEntity += DrawBox_LeftClickEntity;
                    this.drawBox.OnLeftDoubleClickEntity += DrawBox_LeftDoubleClickEntity;
                    this.drawBox.OnButtonClick += DrawBox_ButtonClick;
                    this.drawBox.OnChangeTableLayer += DrawBox_ChangeTableLayer;
                    this.drawBox.OnChangeLayer += DrawBox_ChangeLayer;
                    this.drawBox.OnValidateEntities += DrawBox_ValidateEntities;
                    this.drawBox.OnChangeEntities += DrawBox_ChangeEntities;
                    this.drawBox.OnChangeCustomView += DrawBox_ChangeCustomView;
                    this.drawBox.OnSelection += DrawBox_Selection;
                    this.drawBox.OnCadPropertyChanged += DrawBox_CadPropertyChanged;
                    this.drawBox.OnAskLayerOptions += DrawBox_AskLayerOptions;
                }

                // Attached only when fld has no subscriber. Form_Closing detaches it and sets it
                // to null, so at most one window handles it at a time.
                if (diy.CadManager.fld == null)
                    diy.CadManager.fld += CadManager_Changed;

                // Setting IN to true makes VN() take the full load path: the four CadDataKind
                // values in one call, YSN.O(diy), and the module-specific button setup.
                diy.CadManager.IN = true;
                this.VN();

                this.drawBox?.EnableInfos(true);
                this.ShowCadParameters();
                this.Refresh();
            }
            catch (Exception ex) {
                VL.O(ex);
            }
        }

        /// <summary>
        /// Saves the CAD parameters and detaches the CAD manager's fld handler. It does nothing
        /// when diy or its CadManager is already gone.
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e) {
            try {
                if (diy == null) return;
                if (diy.CadManager == null) return;
                this.SaveCadParameters();
                diy.CadManager.fld -= this.CadManager_Changed;
                diy.CadManager.fld = null;
            }
            catch (Exception ex) {
                VL.O(ex);
            }
        }

        private void TranslateParameters(XglLanguageManager languageManager) {
            if (this.drawBox == null) return;
            foreach (PropertyInfo prop in this.drawBox.Parameters.GetType().GetProperties()) {
                var attribs = prop.GetCustomAttributes(true);
                var catAttrib = attribs.FirstOrDefault(f => f.GetType() == typeof(BrowsableAttribute));
                var descAttrib = attribs.FirstOrDefault(f => f.GetType() == typeof(DescriptionAttribute));
                var dispAttrib = attribs.FirstOrDefault(f => f.GetType() == typeof(DisplayNameAttribute));
            }
        }

        /// <summary>
        /// The default Z goes to the user settings and is saved at once. The scales and snap are
        /// copied into the project record from YB.krx and committed with SaveChanges. SaveChanges
        /// commits every pending change in the context, not only these fields, and this runs on
        /// every DrawBox_CadPropertyChanged.
        /// </summary>
        private void SaveCadParameters() {
            if (this.drawBox == null) return;
            XGSLab.Properties.Settings.Default.CadDefaultZ = this.drawBox.Parameters.Zdraw;
            XGSLab.Properties.Settings.Default.Save();
            if (diy == null) return;
            var ct = YB.krx(diy);
            if (ct == null) return;
            ct.SymbolScale = this.drawBox.Parameters.Scaling.SymbolScale;
            ct.ArrowScale = this.drawBox.Parameters.Scaling.ArrowScale;
            ct.SphereScale = this.drawBox.Parameters.Scaling.SphereScale;
            ct.TextScale = this.drawBox.Parameters.Scaling.TextScale;
            ct.Snap = this.drawBox.Parameters.Snap;
            diy.Project.ctx.SaveChanges();
        }

        /// <summary>
        /// Any change raised by the CAD manager is handled like an edit: removed entities are taken
        /// out and their dependants are redrawn.
        /// </summary>
        private void CadManager_Changed(object sender, EventArgs e) {
            this.RemoveSelectedEntitiesFromCad();
        }

        /// <summary>
        /// Selects in the drawing the conductors of the given list and focuses the camera on them
        /// </summary>
        /// <param name="intLst">List Id to Filter in Cad</param>
        public void RN(List<int> intLst) {
            // Maps conductor IDs to their IdCad through a join, selects the model entities whose
            // SourceID matches, makes the selection bold and focuses the camera on it. For
            // example, IDs [4, 9] where conductor 4 has IdCad 120 select the entity with SourceID
            // 120. Earlier selections are not cleared, and IdCad.Value throws if a matched
            // conductor has no IdCad.
            if (this.drawBox == null) return;
            var cadIds = diy.Project.ctx.Conductors.Local.Join(intLst,
                                                              left => left.ID,
                                                              right => right,
                                                              (left, right) => left.IdCad.Value).ToList();
            if (!cadIds.Any()) return;
            var ents = this.drawBox.CADFrame.Model.Entities.Where(d => d is IXglEntity)
                                             .Join(cadIds,
                                             left => ((IXglEntity)left).SourceID,
                                             right => right,
                                             (left, right) => left).ToList();

            ents.ForEach(enti => enti.Selected = true);
            this.drawBox.SetBoldSelectionParams();
            this.drawBox.FocusCamera(ents);
        }

        /// <summary>
        /// Marks the start points of the conductors of the given list
        /// </summary>
        public void VN(List<int> intLst) {
            // Places start markers on the lines of the listed conductors. YSN.UN receives !NN,
            // which is true in imperial mode. DrawBox_Selection clears these markers on the next
            // selection.
            if (this.drawBox == null) return;
            var conds = diy.Project.ctx.Conductors.Local.Join(intLst,
                                                              left => left.ID,
                                                              right => right,
                                                              (left, right) => left).ToList();
            if (!conds.Any()) return;
            this.drawBox.SetBoldSelectionParams();
            var lines = new List<Line>();
            conds.ForEach(d => lines.Add(YSN.UN(YSN.O(d, false), !diy.Settings.NN)));

            this.drawBox.Markers.CreateAs(lines, XglCadLibrary.Utility.MarkerType.Start, null);
            this.drawBox.Markers.ShowMarkers();
        }

        /// <summary>
        /// Moves the camera to the stored custom view. It does nothing before Form_Load has created
        /// the box.
        /// </summary>
        public void RN(XglCustomView view) {
            XglDrawBox box = this.drawBox;
            if (box == null) {
                return;
            }
            box.FocusCamera(view);
        }

        /// <summary>
        /// Reloads the drawing from the project data
        /// </summary>
        public void VN() {
            // Reloads the whole drawing from the project data. The steps are: refresh the CAD
            // manager, load the data kinds, fill a XglCadVariables, load it into the box, rebuild
            // the layers, set up buttons and bars, colour entities by status, and redraw the
            // arrows. A failing step reports its errors and the later steps still run. An
            // exception goes to VL.O.
            if (this.drawBox == null) return;

            diy.MainWindow.CN(0, 0, "");

            try
            {
                diy.CadManager.XN(diy);

                bool fg = true;
                if (diy.CadManager.IN) {
                    // With IN set, four data kinds load in one call. Otherwise O, JN and EN load
                    // one by one, and &= evaluates each call, so all three run even after one
                    // fails.
                    fg = diy.CadManager.XN(new List<CadDataKind>() { CadDataKind.FN, CadDataKind.O, CadDataKind.AN, CadDataKind.NN });
                }
                else {
                    fg = diy.CadManager.XN(CadDataKind.O);
                    fg &= diy.CadManager.XN(CadDataKind.JN);
                    fg &= diy.CadManager.XN(CadDataKind.EN);
                }

                if (!fg)
                    VL.NN(string.Join(Environment.NewLine, diy.CadManager.Errors));
                if (diy.CadManager.IN)
                {
                    YSN.O(diy);
                }

                XglCadVariables CadSO = new XglCadVariables();

                // BlastFurnace, Processing and Curing pass true as the second argument when the
                // variables are filled.
                bool switches = diy.Module == XGSLabModule.BlastFurnace
                    || diy.Module == XGSLabModule.Processing
                    || diy.Module == XGSLabModule.Curing;
                diy.CadManager.XN(CadSO, switches, diy.CadManager.IN, false);

                //read conductors from dbase to cad
                if (!this.drawBox.LoadEntitiesToBox(CadSO, diy.CadManager.IN, true))
                    VL.NN(string.Join(Environment.NewLine, this.drawBox.Errors));

                this.drawBox.InitLayers();
                if (diy.CadManager.IN)
                {
                    // These buttons are only set up on the IN path. rpstFigure and clsShape appear
                    // only while a debugger is attached.
                    this.drawBox.ShowItem(DrawBoxButtons.clsFigure, true);
                    this.drawBox.ShowItem(DrawBoxButtons.rpstFigure, Debugger.IsAttached);
                    this.drawBox.ShowItem(DrawBoxButtons.clsShape, Debugger.IsAttached);
                    this.drawBox.ShowItem(DrawBoxButtons.finshShape, true);
                    this.drawBox.ShowItem(DrawBoxButtons.sldmnuZoom, false);
                    this.drawBox.ShowItem(DrawBoxButtons.lyMngr, false);

                    // Module-specific button rules. Any module not listed here keeps the box's
                    // defaults.
                    switch (diy.Module)
                    {
                        case XGSLabModule.BlastFurnace:
                            this.drawBox.ShowBar(XglGlobalVars.BARNAME_SYMBOLS, false, -1, -1);
                            this.drawBox.EnableButton(DrawBoxButtons.pbdvFigure, false);
                            this.drawBox.EnableButton(DrawBoxButtons.pbtrShape, false);
                            break;
                        case XGSLabModule.TrainingSim:
                            this.drawBox.EnableButton(DrawBoxButtons.pbdvConnections, false);
                            this.drawBox.EnableButton(DrawBoxButtons.pbdvSymbols, false);
                            this.drawBox.EnableButton(DrawBoxButtons.pbtrShape, false);
                            break;
                        case XGSLabModule.DPT:
                            this.drawBox.EnableButton(DrawBoxButtons.pbdvConnections, false);
                            this.drawBox.EnableButton(DrawBoxButtons.pbdvSymbols, false);
                            break;
                        case XGSLabModule.Processing:
                        case XGSLabModule.Curing:
                            this.drawBox.ShowBar(XglGlobalVars.BARNAME_SYMBOLS, false, -1, -1);
                            this.drawBox.EnableButton(DrawBoxButtons.pbdvFigure, false);
                            this.drawBox.EnableButton(DrawBoxButtons.pbtrShape, true);
                            break;
                    }
                }

                // The rulers' edit state follows the project's SnapGridOn setting every time the
                // drawing is reloaded.
                this.drawBox.SetBarEditState(CadProperty.ShowRullers, diy.Properties.Graphics.SnapGridOn);
                this.drawBox.AlignBars();
                this.drawBox.Show();
                this.drawBox.RefreshLanguage();

                /* Function for change the layers colors according its status */
                this.ColourEntitiesByStatus();

                //Activate the arrows automatically in the drawings according last selected
                this.DrawArrows(this.drawBox.Parameters.ShowArrows);
            }
            catch (Exception ex) {
                VL.O(ex);
            }
        }

        /// <summary>
        /// Removes the entities deleted by the CAD manager from the <see cref="XglDrawBox"/> and restores their dependent entities.
        /// </summary>
        private void RemoveSelectedEntitiesFromCad()
        {
            // Applies the ids the CAD manager recorded in CadContext. Entities with FirstIds are
            // removed from the box, and entities from the four source lists with a SourceID in
            // SecondIds are added or replaced. The context and selection are then cleared. Arrows
            // and spheres are refreshed either way, even when the context is empty.
            if (this.drawBox == null) return;

            if (diy.CadManager.CadContext.HasEntries())
            {
                List<int> result = diy.CadManager.CadContext.FirstIds;

                XglUtility.RemoveEntities(this.drawBox, result);

                List<Entity> currentEnds = new List<Entity>();
                foreach (int vein in diy.CadManager.CadContext.SecondIds)
                {
                    // Searches SourceLists[0] to [3], so at least four lists must exist. Each
                    // entry is cast to IXglEntity before its SourceID is read.
                    currentEnds.AddRange(diy.CadManager.SourceLists[0].Where(d => (d as IXglEntity).SourceID == vein));
                    currentEnds.AddRange(diy.CadManager.SourceLists[1].Where(d => (d as IXglEntity).SourceID == vein));
                    currentEnds.AddRange(diy.CadManager.SourceLists[2].Where(d => (d as IXglEntity).SourceID == vein));
                    currentEnds.AddRange(diy.CadManager.SourceLists[3].Where(d => (d as IXglEntity).SourceID == vein));
                }

                XglUtility.AddOrReplaceEntities(this.drawBox, currentEnds);
                // Clearing the context after it is applied means the same ids are not removed
                // again on the next call.
                diy.CadManager.CadContext.Clear();
                selection?.Clear();
            }

            this.DrawBox_CadPropertyChanged(this, CadProperty.Conductors);
            this.DrawBox_CadPropertyChanged(this, CadProperty.Connections);
        }

        /// <summary>
        /// Colours every Xgl entity except shapes and spheres by the Enabled flag of its
        /// CadEntities record. The entity colour is set to DisabledColor, but enabled entities use
        /// byLayer, so that colour only shows on disabled ones. An entity with no record counts as
        /// enabled.
        /// </summary>
        private void ColourEntitiesByStatus()
        {
            if (this.drawBox == null) return;

            try
            {
                var main = this.drawBox.CADFrame.Model.Entities
                    .Where(d => d is IXglEntity && !(d is XglShape) && !(d is XglSphere))
                    .ToList();

                var cnd = diy.Project.ctx.CadEntities.Local.ToList();

                foreach (Entity it in main)
                {
                    IXglEntity ent = it as IXglEntity;
                    bool enabledD = cnd.FirstOrDefault(d => d.IdCad == ent.SourceID)?.Enabled ?? true;

                    it.Color = XglGlobalVars.DisabledColor;
                    it.ColorMethod = (enabledD) ? colorMethodType.byLayer : colorMethodType.byEntity;
                }
            }
            catch (Exception e)
            {
                VL.O(GDN.O(228964), e, (XV)null);
            }
        }

        /// <summary>
        /// Draws direction arrows on the arrows layer, or removes them when show is false. Enabled
        /// conductors fall into main (IDMain 0, not source), source (IDMain 0, source) and screened
        /// (IDMain equal to ID) groups. Those with ly_a at or above HFX.GN use their straight line,
        /// and the others use the segments of their XglCatenary entity. The paired
        /// base.RN()/base.VN() bracket the work.
        /// </summary>
        private void DrawArrows(bool show = true)
        {
            if (this.drawBox == null) return;
            /* Creation of the direction arrows */
            string layerNmeAls = XglCadLayers.Arrows.ToString();
            ModelDesign SO = this.drawBox.CADFrame.Model;
            List<XglCatenary> catenaries = SO.Entities.Where(d => d is XglCatenary).Cast<XglCatenary>().ToList();

            try
            {
                base.RN();
                if (show)
                {
                    List<Line> mainLines = new List<Line>();
                    List<Line> sourceLines = new List<Line>();
                    List<Line> screenedLines = new List<Line>();

                    var local = diy.Project.ctx.Conductors.Local;
                    // A screened record whose IDMain differs from its ID gets no arrow. For
                    // example, ID 12 with IDMain 10 is skipped, while ID 10 with IDMain 10 is in
                    // the screened group.
                    List<Conductors> upperMain = local.Where(d => d.IDMain == 0 && !d.source_type && d.ly_a >= HFX.GN && d.Enabled).ToList();
                    List<Conductors> upperSource = local.Where(d => d.IDMain == 0 && d.source_type && d.ly_a >= HFX.GN && d.Enabled).ToList();
                    List<Conductors> upperScreened = local.Where(d => d.IDMain == d.ID && d.ly_a >= HFX.GN && d.Enabled).ToList();
                    List<Conductors> lowerMain = local.Where(d => d.IDMain == 0 && !d.source_type && d.ly_a < HFX.GN && d.Enabled).ToList();
                    List<Conductors> lowerSource = local.Where(d => d.IDMain == 0 && d.source_type && d.ly_a < HFX.GN && d.Enabled).ToList();
                    List<Conductors> lowerScreened = local.Where(d => d.IDMain == d.ID && d.ly_a < HFX.GN && d.Enabled).ToList();
                    List<CadLayers> layers = diy.Project.ctx.CadLayers.Local.ToList();

                    // A line is coloured from its layer, or white when the layer is missing. It is
                    // only kept when the layer exists and is visible, which is why
                    // DrawBox_ChangeLayer redraws the arrows.
                    void AddConductorLines(List<Conductors> cnds, List<Line> target)
                    {
                        foreach (Conductors con in cnds)
                        {
                            Line line = YSN.UN(YSN.O(con, false), !diy.Settings.NN);
                            CadLayers layer = layers.SingleOrDefault(d => d.ID == con.IDLayer.Value);
                            line.Color = layer != null ? ColorText.AN(layer.Color) : Color.White;
                            line.Color = con.Enabled ? line.Color : XglGlobalVars.DisabledColor;
                            if (layer != null && layer.Visible)
                                target.Add(line);
                        }
                    }

                    // For conductors below the HFX.GN level, the arrows follow the drawn catenary,
                    // found by SourceID equal to IdCad. A conductor without a catenary contributes
                    // no lines.
                    void AddCatenaryLines(List<Conductors> cnds, List<Line> target)
                    {
                        foreach (Conductors con in cnds)
                        {
                            CadLayers layer = layers.SingleOrDefault(d => d.ID == con.IDLayer.Value);
                            Color color = layer != null ? ColorText.AN(layer.Color) : Color.White;
                            color = con.Enabled ? color : XglGlobalVars.DisabledColor;
                            XglCatenary catenary = catenaries.FirstOrDefault(d => d.SourceID == con.IdCad);
                            List<Line> lines = (catenary == null ? null : YSN.O((LinearPath)catenary, false)) ?? new List<Line>();
                            lines.ForEach(l => l.Color = color);
                            if (layer != null && layer.Visible)
                                target.AddRange(lines);
                        }
                    }

                    AddConductorLines(upperMain, mainLines);
                    AddConductorLines(upperSource, sourceLines);
                    AddConductorLines(upperScreened, screenedLines);
                    AddCatenaryLines(lowerMain, mainLines);
                    AddCatenaryLines(lowerSource, sourceLines);
                    AddCatenaryLines(lowerScreened, screenedLines);

                    double arrowSize = this.drawBox.Parameters.Scaling.ArrowScale;
                    // Arrow size is ArrowScale times the base size, converted when the project is
                    // imperial. For example, ArrowScale 2 gives arrows twice the base size.
                    arrowSize *= ImperialConversion.XN(XglGlobalVars.XglArrowBaseSize, !diy.Settings.NN);

                    XglArrows mainArrows = new XglArrows(mainLines) { ArrowStyle = ArrowStyle.ArrowDefault };
                    XglArrows sourceArrows = new XglArrows(sourceLines) { ArrowStyle = ArrowStyle.ArrowSource };
                    XglArrows screenedArrows = new XglArrows(screenedLines) { ArrowStyle = ArrowStyle.ArrowScreened };
                    mainArrows.BuildArrows(layerNmeAls, arrowSize, 1d);
                    sourceArrows.BuildArrows(layerNmeAls, arrowSize, 1d);
                    screenedArrows.BuildArrows(layerNmeAls, arrowSize, 1d);

                    // The arrows layer is created locked and transparent the first time, so the
                    // arrows cannot be picked or edited.
                    if (!SO.Layers.Any(d => d.Name == layerNmeAls))
                    {
                        SO.Layers.Add(new Layer(layerNmeAls, Color.Transparent) { Locked = true });
                    }

                    // Clones are added, so the model holds its own meshes and does not share them
                    // with the XglArrows builders.
                    mainArrows.Arrows.ForEach(arrow => SO.Entities.Add((Mesh)arrow.Clone()));
                    sourceArrows.Arrows.ForEach(arrow => SO.Entities.Add((Mesh)arrow.Clone()));
                    screenedArrows.Arrows.ForEach(arrow => SO.Entities.Add((Mesh)arrow.Clone()));

                    SO.Entities.Regen(new RegenOptions());
                    SO.Layers.FirstOrDefault(d => d.Name == layerNmeAls).Visible = true;
                    this.drawBox.UpdateLayerGrid();
                    SO.Invalidate();
                }
                else
                {
                    // Hiding removes every entity on the arrows layer and hides the layer if it
                    // exists.
                    XglUtility.RemoveLayerEntities(this.drawBox, layerNmeAls);
                    if (SO.Layers.Any(d => d.Name == layerNmeAls))
                    {
                        SO.Layers.FirstOrDefault(d => d.Name == layerNmeAls).Visible = false;
                    }
                    this.drawBox.CADFrame.Model.Entities.Regen(new RegenOptions());
                    this.drawBox.UpdateLayerGrid();
                    SO.Invalidate();
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(229047), ex, (XV)null);
            }
            finally
            {
                base.VN();
            }
        }

        /// <summary>
        /// Answers the draw box's request for fragmentation levels. The inner join leaves out
        /// layers with no options record and lists a layer once per options record it has.
        /// </summary>
        private void DrawBox_AskLayerOptions(object sender, out List<LayersOptions> options)
        {
            options = diy.Project.ctx.CadLayers
                .Join(diy.Project.ctx.CadLayersOptions,
                      layer => layer.ID,
                      option => option.IDLayer,
                      (layer, option) => new LayersOptions
                      {
                          ID = layer.ID,
                          Name = layer.Name,
                          FragmLevel = (Level)option.FragmLev
                      })
                .ToList();
        }

        /// <summary>
        /// Reacts to a parameter change in the draw box. Parameters are saved first for every
        /// property, then only the affected part of the drawing is rebuilt. cadGrid is rebound at
        /// the end so it shows values changed in code. Exceptions go to VL.O with the GDN.O(229152)
        /// text.
        /// </summary>
        private void DrawBox_CadPropertyChanged(object sender, CadProperty property)
        {
            try
            {
                this.SaveCadParameters();
                switch (property)
                {
                    case CadProperty.BackColor:
                        XGSLab.Properties.Settings.Default.BackColorCAD = ColorText.O(this.drawBox.Parameters.BackColor);
                        break;
                    case CadProperty.Symbols:
                        // Symbols are reloaded, every XglSymbol in the model is replaced with
                        // PlacedSymbols, and the model is redrawn.
                        diy.CadManager.XN(CadDataKind.EN);
                        XglUtility.RemoveEntitiesType<XglSymbol>(this.drawBox);
                        this.drawBox.CADFrame.Model.Entities.AddRange(diy.CadManager.PlacedSymbols);
                        this.drawBox.CADFrame.Model.Invalidate();
                        break;
                    case CadProperty.Conductors:
                    case CadProperty.ShowArrows:
                        // Existing arrows are removed before being drawn again. Without this, each
                        // change would add a second copy of every arrow mesh.
                        if (this.drawBox.Parameters.ShowArrows)
                        {
                            this.DrawArrows(false);
                        }
                        this.DrawArrows(this.drawBox.Parameters.ShowArrows);
                        break;
                    case CadProperty.Connections:
                        // Junction spheres are swapped wholesale for the CAD manager's collapsed
                        // spheres rather than updated one by one.
                        XglUtility.RemoveEntitiesType<XglSphere>(this.drawBox);
                        this.drawBox.CADFrame.Model.Entities.AddRange(diy.CadManager.CollapsedSpheres);
                        this.drawBox.CADFrame.Model.Invalidate();
                        break;
                    case CadProperty.ShowRullers:
                    case CadProperty.GridSize:
                        // A snap of 0 makes YSN.O(diy) run before the grid call, and the same zero
                        // test is passed to that call.
                        if (this.drawBox.Parameters.Snap == 0f)
                        {
                            YSN.O(diy);
                        }
                        YSN.O(this.drawBox, diy, this.drawBox.Parameters.Snap == 0f);
                        this.drawBox.CADFrame.Model.Invalidate();
                        break;
                    case CadProperty.EditMode:
                        // Entering an edit mode while busy brings the CAD-parameters panel to the
                        // front.
                        if (!this.drawBox.IsIdle)
                        {
                            this.ShowPanel(false);
                        }
                        break;
                    case CadProperty.SelectedView:
                        diy.Properties.Graphics.SelectedView = this.drawBox.Parameters.SelectedView;
                        break;
                    case CadProperty.AutoOrtho:
                        this.drawBox.CADFrame.Model.Maker.Input.AutoOrtho = this.drawBox.Parameters.AutoOrtho;
                        break;
                    case CadProperty.SnapToGrid:
                        this.drawBox.CADFrame.Model.Maker.Input.SnapToGrid = this.drawBox.Parameters.SnapToGrid;
                        break;
                }
                // Setting null before Parameters forces the grid to rebind, because reassigning
                // the same object would not refresh rows changed outside the grid.
                this.cadGrid.SelectedObject = null;
                this.cadGrid.SelectedObject = this.drawBox.Parameters;
                this.cadGrid.Invalidate();
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(229152), ex, (XV)null);
            }
        }

        private bool DrawBox_ValidateDeletion(object sender, List<Entity> entities, bool confirm)
        {
            return this.ConfirmEntitiesChange(entities);
        }

        /// <summary>
        /// Decides whether the draw box may add, modify or delete the given entities. Empty input,
        /// a conductor added to or modified on the Calculation layer, a refused confirmation, or a
        /// first entity that is not IXglEntity all fail. A layer without a CadLayers record skips
        /// the remaining checks and passes. Some branches return at once; others set valid to false
        /// and keep checking, so more than one message can appear.
        /// </summary>
        private bool DrawBox_ValidateEntities(object sender, List<Entity> entities, ObjectOperations operation, Entity target)
        {
            bool valid = true;
            if (entities == null || !entities.Any())
            {
                return false;
            }

            // Only Add is restricted. An add is still allowed when it starts with a connection or
            // symbol, or when IsIsolatedModule is true.
            bool allowed = operation != ObjectOperations.Add;
            allowed |= entities[0] is XglConnection || entities[0] is XglSymbol || this.IsIsolatedModule();

            // Deletes never count as touching conductors, so deleting on the Calculation layer is
            // not blocked by this rule.
            bool hasConductors = entities.Any(d => !(d is XglConnection) && !(d is XglSphere));
            hasConductors &= !(operation == ObjectOperations.Delete);

            string firstLayer = entities.First().LayerName;
            if (firstLayer == XglCadLayers.Calculation.ToString() & hasConductors)
            {
                VL.AN(((MainApplication)diy).O.O(GDN.O(229237)));
                return false;
            }
            if (!this.ConfirmEntitiesChange(entities))
            {
                return false;
            }
            if (!(entities[0] is IXglEntity))
            {
                return false;
            }

            string layerName = entities[0].LayerName;
            CadLayers layer = diy.Project.ctx.CadLayers.FirstOrDefault(d => d.Name == layerName);
            if (layer != null)
            {
                if (operation == ObjectOperations.Add)
                {
                    int parentId = entities.Count > 0 ? (entities[0] as IXglEntity).ParentID : 0;
                    if (entities.Count == 1)
                    {
                        // A single dropped symbol must have no parent, must land on a target
                        // entity and must not be on a background layer. Its LinkedIdCad is taken
                        // from the target's SourceID, and EditSymbol decides the result.
                        if (entities[0] is XglSymbol symbol)
                        {
                            if (parentId != 0)
                            {
                                VL.AN(((MainApplication)diy).O.O(GDN.O(229260)));
                                return false;
                            }
                            if (target == null)
                            {
                                VL.AN(((MainApplication)diy).O.O(GDN.O(229283)));
                                return false;
                            }
                            if (layer.Background)
                            {
                                VL.AN(((MainApplication)diy).O.O(GDN.O(229306)));
                                return false;
                            }
                            symbol.LinkedIdCad = (target as IXglEntity).SourceID;
                            return this.EditSymbol(symbol);
                        }
                        if (entities[0] is XglConnection connection)
                        {
                            return this.ValidateConnection(connection, operation);
                        }
                    }
                    // A plain add outside the allowed cases is refused when it has no parent and
                    // is on a non-background layer.
                    if (!allowed && parentId == 0 && !layer.Background)
                    {
                        VL.AN(((MainApplication)diy).O.O(GDN.O(229329)));
                        valid = false;
                    }
                    // Insulated and insulated-screened conductor types only accept straight
                    // elements, so rectangles, circles, arcs and catenaries are refused.
                    if (diy.CadManager.CondType == CondType.Insulated || diy.CadManager.CondType == CondType.InsulatedScreened)
                    {
                        if (entities.Any(d => d is XglRectangle || d is XglCircle || d is XglArc || d is XglCatenary))
                        {
                            VL.NN(((MainApplication)diy).O.O(GDN.O(229352)));
                            valid = false;
                        }
                    }
                }
                else if (operation == ObjectOperations.Modify)
                {
                    // Joining entities requires that they are all insulated or all regular, which
                    // CheckConductorTypes checks.
                    if (this.drawBox.Status == OperationStatus.JoiningEntities)
                    {
                        if (entities.Count <= 0)
                        {
                            return false;
                        }
                        return this.CheckConductorTypes(entities);
                    }
                    // Connection and symbol checks come before the ChangingLayer test, so a layer
                    // change on a connection is judged by ValidateConnection, and one on a symbol
                    // is always refused.
                    if (entities.First() is XglConnection connection)
                    {
                        valid = this.ValidateConnection(connection, operation);
                    }
                    else if (entities.First() is XglSymbol)
                    {
                        valid = false;
                    }
                    else if (this.drawBox.Status == OperationStatus.ChangingLayer)
                    {
                        return this.CheckLayerChange(entities);
                    }
                }
                else if (operation == ObjectOperations.Delete)
                {
                    // Deleting a sphere is turned into deleting its connection line. The line
                    // replaces the sphere in the caller's list. For example, [sphere with LinkedID
                    // 5, line] becomes [connection line with SourceID 5, line]. A sphere without a
                    // line makes the deletion invalid.
                    if (entities.Any(d => d is XglSphere))
                    {
                        int index = 0;
                        // The loop runs over a copy because writing to the list through its
                        // indexer changes its version, and enumerating the list itself would then
                        // throw.
                        foreach (Entity entt in entities.ToList())
                        {
                            if (entt is XglSphere sphere)
                            {
                                Entity linked = diy.CadManager.ConnectionLines.FirstOrDefault(d => (d as IXglEntity).SourceID == sphere.LinkedID);
                                if (linked != null)
                                {
                                    entities[index] = linked;
                                }
                                else
                                {
                                    valid = false;
                                }
                            }
                            index++;
                        }
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// Passes each added, deleted or modified layer to the CAD manager. On an exception, the
        /// manager's errors are shown if there are any; otherwise the failure goes unreported.
        /// </summary>
        private void DrawBox_ChangeTableLayer(object sender, List<LayerEx> layers, ObjectOperations operation)
        {
            try
            {
                switch (operation)
                {
                    case ObjectOperations.Add:
                        foreach (LayerEx layer in layers)
                            diy.CadManager.XN(layer, true);
                        break;
                    case ObjectOperations.Delete:
                        foreach (LayerEx layer in layers)
                            diy.CadManager.JN(layer, true);
                        break;
                    case ObjectOperations.Modify:
                        foreach (LayerEx layer in layers)
                            diy.CadManager.FN(layer, true);
                        break;
                }
            }
            catch (Exception)
            {
                if (diy.CadManager.Errors.Count > 0)
                {
                    VL.NN(string.Join(Environment.NewLine, diy.CadManager.Errors));
                }
            }
        }

        /// <summary>
        /// Applies an accepted change to the CAD manager. CadStatus follows the box's status while
        /// the change runs and is set back to Idle afterwards. If errors were recorded they are
        /// shown; otherwise the recorded removals are applied through
        /// RemoveSelectedEntitiesFromCad. A pending symbol update is passed on, and its result
        /// reported, after the change.
        /// </summary>
        private void DrawBox_ChangeEntities(object sender, List<Entity> entities, ObjectOperations operation)
        {
            try
            {
                // Casting the first entity makes an empty list or a non-Xgl entity throw straight
                // into the catch block, before anything reaches the CAD manager.
                _ = (IXglEntity)entities[0];
                base.RN();
                diy.CadManager.XN(diy);
                diy.CadManager.CadStatus = this.drawBox.Status;
                switch (operation)
                {
                    case ObjectOperations.Add:
                        foreach (Entity entt in entities)
                            diy.CadManager.XN(entt, true, false);
                        break;
                    case ObjectOperations.Modify:
                        foreach (Entity entt in entities)
                            diy.CadManager.FN(entt, true, false);
                        break;
                    case ObjectOperations.Delete:
                        // Turning off Entity Framework's automatic change detection stops it from
                        // scanning every tracked entity on each delete. finally turns it back on
                        // even when a delete throws.
                        diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                        foreach (Entity entt in entities)
                            diy.CadManager.kyy(entt, false);
                        diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                        break;
                }
                diy.CadManager.CadStatus = OperationStatus.Idle;
                CN();
                if (this.pendingSymbolUpdate)
                {
                    // Only runs when EditSymbol flagged a pending update. The flag is passed by
                    // ref, so the call can reset it.
                    if (diy.CadManager.XN(ref this.pendingSymbolUpdate))
                    {
                        VL.O(((MainApplication)diy).O.O(GDN.O(229375)));
                    }
                }
                if (diy.CadManager.Errors.Count > 0)
                {
                    base.VN();
                    VL.NN(string.Join(Environment.NewLine, diy.CadManager.Errors));
                }
                else
                {
                    this.RemoveSelectedEntitiesFromCad();
                }
                this.drawBox.CADFrame.Model.Invalidate();
            }
            catch
            {
                if (diy.CadManager.Errors.Count > 0)
                {
                    VL.NN(string.Join(Environment.NewLine, diy.CadManager.Errors));
                }
            }
            finally
            {
                diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                base.VN();
            }
        }

        private void DrawBox_ChangeCustomView(object sender, XglCustomView view, ObjectOperations operation)
        {
            diy.CadManager.XN(view, this.drawBox, operation);
        }

        /// <summary>
        /// Handles draw-box toolbar buttons by their item name. If the name does not parse, button
        /// holds default(DrawBoxButtons). base.VN() runs after the switch even when an exception
        /// was swallowed, but not when sender is null.
        /// </summary>
        private void DrawBox_ButtonClick(object sender, ItemClickEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            try
            {
                Enum.TryParse(e.Item.Name, out DrawBoxButtons button);
                switch (button)
                {
                    case DrawBoxButtons.expDrawing:
                        if (this.drawBox.CADFrame.Model.Entities.Count > 0)
                        {
                            YSN.O(diy, this.drawBox.CADFrame.Model, false);
                        }
                        break;
                    case DrawBoxButtons.rldDrawing:
                        // Clearing IN makes VN() take the three-kind reload path and skip the
                        // button setup done for the IN path.
                        diy.CadManager.IN = false;
                        this.VN();
                        break;
                    case DrawBoxButtons.clsFigure:
                        this.ShowCadParameters();
                        break;
                    case DrawBoxButtons.finshShape:
                        this.RemoveUnusedLayers();
                        break;
                }
            }
            catch (Exception)
            {
            }
            base.VN();
        }

        /// <summary>
        /// Stores the layer's name, colour and visibility in the project through UFX.JN. Arrows are
        /// redrawn while they are shown, because arrow lines are only built for visible layers.
        /// </summary>
        private void DrawBox_ChangeLayer(object sender, EventArgs e)
        {
            if (sender is Layer layer)
            {
                UFX.JN(diy.Project.ctx, layer.Name, ColorText.O(layer.Color), layer.Visible, true);
            }
            if (this.drawBox.Parameters.ShowArrows)
            {
                this.DrawBox_CadPropertyChanged(this, CadProperty.Conductors);
            }
        }

        /// <summary>
        /// Makes both dock panels and grids visible and binds cadGrid to the box's parameters. The
        /// grids get their localised titles and the dock panels take those titles too. The element
        /// grid keeps property order unsorted.
        /// </summary>
        private void ShowCadParameters()
        {
            if (this.drawBox == null)
            {
                return;
            }
            this.propDockPanel.Visibility = DockVisibility.Visible;
            this.cadDockPanel.Visibility = DockVisibility.Visible;
            this.cadGrid.Visible = true;
            this.cadGrid.SelectedObject = this.drawBox?.Parameters;
            this.cadGrid.Text = ((MainApplication)diy).O.O(GDN.O(229398));
            this.cadGrid.Rows[GDN.O(228674)].Expanded = true;
            this.elementGrid.Visible = true;
            this.elementGrid.Text = ((MainApplication)diy).O.O(GDN.O(229453));
            this.elementGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.cadDockPanel.Text = this.cadGrid.Text;
            this.propDockPanel.Text = this.elementGrid.Text;
        }

        /// <summary>
        /// Checks that the entities are all insulated conductors or all regular conductors
        /// </summary>
        private bool CheckConductorTypes(List<Entity> entities)
        {
            // IdCondType 5 or 6 counts as insulated. Entities without a record are ignored. For
            // example, types 5 and 1 together clear both flags and fail with a message, while an
            // empty or unmatched list passes. An exception goes to VL.O and returns false.
            try
            {
                bool allRegular = true;
                bool allInsulated = true;
                foreach (Entity entt in entities)
                {
                    if (entt is IXglEntity ent)
                    {
                        Conductors cnd = diy.Project.ctx.Conductors.FirstOrDefault(d => d.IdCad == ent.SourceID);
                        if (cnd != null)
                        {
                            bool insulated = cnd.IdCondType == 5 || cnd.IdCondType == 6;
                            allInsulated &= insulated;
                            allRegular &= !insulated;
                        }
                    }
                }
                bool result = allRegular | allInsulated;
                if (!result)
                {
                    VL.AN(((MainApplication)diy).O.O(GDN.O(229514)));
                }
                return result;
            }
            catch (Exception ex)
            {
                VL.O(ex);
                return false;
            }
        }

        /// <summary>
        /// Checks that the entities can be moved to the layer of the first entity
        /// </summary>
        private bool CheckLayerChange(List<Entity> entities)
        {
            // The first entity's current layer is the target. Each entity's stored
            // CadEntities.LayerName is compared with it. An entity with no CadEntities record
            // fails at once. Symbols, shapes, meshes and connections skip the layer rules.
            try
            {
                string[] layerNames = Enum.GetNames(typeof(XglCadLayers));
                ObservableCollection<CadLayers> layers = diy.Project.ctx.CadLayers.Local;
                ObservableCollection<Conductors> cnds = diy.Project.ctx.Conductors.Local;
                ObservableCollection<CadEntities> cadEntities = diy.Project.ctx.CadEntities.Local;
                foreach (Entity entt in entities)
                {
                    // A system layer is any XglCadLayers name other than Default. An entity that
                    // is on such a layer and whose stored layer differs from the target is
                    // refused.
                    bool isSystemLayer = layerNames.Any(d => d == entt.LayerName);
                    isSystemLayer &= entt.LayerName != XglCadLayers.Default.ToString();
                    if (entt is IXglEntity ent)
                    {
                        CadLayers layer = layers.FirstOrDefault(d => d.Name == entt.LayerName);
                        int sourceId = ent.SourceID;
                        CadEntities cadEntity = cadEntities.FirstOrDefault(d => d.IdCad == sourceId);
                        if (cadEntity == null)
                        {
                            VL.AN(((MainApplication)diy).O.O(GDN.O(229537), new object[] { sourceId }));
                            return false;
                        }
                        if (!(entt is XglSymbol || entt is XglShape || entt is XglMesh || entt is XglConnection))
                        {
                            Conductors cnd = cnds.FirstOrDefault(d => d.IdCad == cadEntity.IdCad);
                            // A conductor may not move to a background layer, and an element
                            // without a conductor may not move to a conductor layer. Either case
                            // is refused with one message.
                            bool conductorToBackground = cnd != null && layer.Background;
                            bool elementToConductors = cnd == null && !layer.Background;
                            if (cadEntity.LayerName != entities[0].LayerName)
                            {
                                if (isSystemLayer)
                                {
                                    VL.AN(((MainApplication)diy).O.O(GDN.O(229237)));
                                    return false;
                                }
                                if (conductorToBackground | elementToConductors)
                                {
                                    VL.AN(((MainApplication)diy).O.O(GDN.O(229560)));
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                VL.O(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true without asking for an empty list, a list starting with a Lec symbol, or
        /// entities whose known layers are all background layers. Otherwise, and when entities is
        /// null, BVN.kwu decides. Names with no CadLayers record are dropped by the join, so if
        /// none match, All over the empty result is true.
        /// </summary>
        private bool ConfirmEntitiesChange(List<Entity> entities = null)
        {
            if (entities != null)
            {
                if (!entities.Any())
                {
                    return true;
                }
                if (entities.First() is XglSymbol symbol && symbol.SymbolType == SymbolType.Lec)
                {
                    return true;
                }
                if (entities.Count > 0)
                {
                    var layers = diy.Project.ctx.CadLayers;
                    if (entities.Select(d => d.LayerName).ToList()
                        .Join(layers, name => name, layer => layer.Name, (name, layer) => layer)
                        .ToList()
                        .All(layer => layer.Background))
                    {
                        return true;
                    }
                }
            }
            return BVN.kwu(diy);
        }

        /// <summary>
        /// Checks a dropped symbol and runs its editor. In Notifying or a later status, non-Lec
        /// symbols need BVN.kwu; in earlier states the status becomes Editing. The symbol is
        /// refused on a source conductor, or when the same type already sits at that end.
        /// pendingSymbolUpdate is set from the dialog's end flag, and the symbol is labelled when
        /// the edit is accepted. Any exception goes to VL.O and returns false.
        /// </summary>
        private bool EditSymbol(XglSymbol symbol)
        {
            try
            {
                if (diy.Status.Value >= XGSLabStatusEnum.Notifying)
                {
                    if (symbol.SymbolType != SymbolType.Lec && !BVN.kwu(diy))
                    {
                        return false;
                    }
                }
                else
                {
                    diy.Status.Value = XGSLabStatusEnum.Editing;
                }

                ConductorSymbols cndSymbol = diy.CadManager.XN(symbol, 0);
                if (cndSymbol == null)
                {
                    return false;
                }
                List<Entity> symbols = diy.CadManager.PlacedSymbols;
                // A ConductorSymbols record that points to a missing conductor throws, which the
                // catch turns into a false result.
                Conductors conductor = diy.Project.ctx.Conductors.FirstOrDefault(d => d.ID == cndSymbol.IdCond);
                if (conductor == null)
                {
                    throw new Exception(((MainApplication)diy).O.O(GDN.O(229583), new object[] { cndSymbol.IdCond }));
                }
                if (conductor.source_type)
                {
                    VL.AN(((MainApplication)diy).O.O(GDN.O(229606)));
                    MainWindow.Messages.O(MessageKind.Warning, HFX.HF, ((MainApplication)diy).O.O(GDN.O(229606)), true);
                    return false;
                }
                foreach (XglSymbol other in symbols.Cast<XglSymbol>())
                {
                    // A symbol of the same type on the same conductor is refused at the same end,
                    // or at any end when dv_N is 1. For example, with dv_N 1 and an El already at
                    // the end, another El at the start is refused.
                    if (symbol.LinkedIdCond == other.LinkedIdCond & symbol.SymbolType == other.SymbolType & (symbol.Anchor == other.Anchor || conductor.dv_N == 1))
                    {
                        return false;
                    }
                    // A different symbol type at the same end of the same conductor needs the user
                    // to agree through VL.O. The check runs once per clashing symbol already
                    // placed.
                    if (symbol.Anchor == other.Anchor && symbol.LinkedIdCond == other.LinkedIdCond)
                    {
                        if (!VL.O(((MainApplication)diy).O.O(GDN.O(229629)), ""))
                        {
                            return false;
                        }
                    }
                }

                bool anchor = YSN.O(cndSymbol);
                bool accepted = false;
                // Reset before the dialog, so only the dialog shown here can leave it set.
                this.pendingSymbolUpdate = false;
                switch (symbol.SymbolType)
                {
                    case SymbolType.Lpc:
                        LW lpc = new LW(diy, conductor, anchor);
                        lpc.ShowDialog();
                        accepted = lpc.DialogResult == DialogResult.OK;
                        if ((lpc.RN == !anchor) & accepted)
                            this.pendingSymbolUpdate = true;
                        break;
                    case SymbolType.Lec:
                        // Lec opens no dialog. The end becomes anchor OR single. For example, with
                        // anchor false and dv_N 1, the end is true; applied (true) equals !anchor
                        // (true), so an update is left pending.
                        bool single = conductor.dv_N == 1;
                        bool applied = false;
                        if (YSN.O(diy, conductor, anchor | single))
                        {
                            this.RN(conductor, anchor | single);
                            applied = anchor | single;
                            accepted = true;
                        }
                        else
                        {
                            accepted = false;
                        }
                        if ((applied == !anchor) & accepted)
                            this.pendingSymbolUpdate = true;
                        break;
                    case SymbolType.El:
                        EW el = new EW(diy, conductor, anchor, true);
                        el.ShowDialog();
                        accepted = el.DialogResult == DialogResult.OK;
                        if ((el.IsStart == !anchor) & accepted)
                            this.pendingSymbolUpdate = true;
                        break;
                    case SymbolType.Gm:
                        EW gm = new EW(diy, conductor, anchor, false);
                        gm.ShowDialog();
                        accepted = gm.DialogResult == DialogResult.OK;
                        if ((gm.IsStart == !anchor) & accepted)
                            this.pendingSymbolUpdate = true;
                        break;
                    case SymbolType.Cpc:
                        JW cpc = new JW(diy, conductor, anchor);
                        cpc.ShowDialog();
                        accepted = cpc.DialogResult == DialogResult.OK;
                        if ((cpc.IsStart == !anchor) & accepted)
                            this.pendingSymbolUpdate = true;
                        break;
                    case SymbolType.Yaps:
                        CW yaps = new CW(diy, conductor, anchor, true);
                        yaps.ShowDialog();
                        accepted = yaps.DialogResult == DialogResult.OK;
                        if ((yaps.IsSendingEnd == !anchor) & accepted)
                            this.pendingSymbolUpdate = true;
                        break;
                    case SymbolType.Yap:
                        CW yap = new CW(diy, conductor, anchor, false);
                        yap.ShowDialog();
                        accepted = yap.DialogResult == DialogResult.OK;
                        if ((yap.IsSendingEnd == !anchor) & accepted)
                            this.pendingSymbolUpdate = true;
                        break;
                    case SymbolType.Merge:
                        OK merge = new OK(diy, conductor, anchor);
                        merge.Dispose();
                        accepted = merge.DialogResult == DialogResult.OK;
                        if ((merge.IsStart == !anchor) & accepted)
                            this.pendingSymbolUpdate = true;
                        break;
                    // ConfiCC leaves accepted false, so the drop is refused and no label is set.
                    case SymbolType.ConfiCC:
                        break;
                }
                if (accepted)
                {
                    // An accepted symbol is labelled with SiteS when anchor is true and SiteE
                    // otherwise, drawn against the CAD background colour from the settings.
                    string label = anchor ? conductor.SiteS : conductor.SiteE;
                    Color backColor = ColorText.NN(XGSLab.Properties.Settings.Default.BackColorCAD);
                    symbol.SetLabel(label, backColor);
                }
                return accepted;
            }
            catch (Exception ex)
            {
                VL.O(ex);
                return false;
            }
        }

        /// <summary>
        /// Parses the unit setting to get the metric flag. In Notifying or a later status, BVN.kwu
        /// must return true, and the status then becomes Editing. Add and Modify are passed to
        /// RN(connection, operation, metric). Any other operation gives false.
        /// </summary>
        private bool ValidateConnection(XglConnection connection, ObjectOperations operation)
        {
            bool metric = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN) == ProjectUnits.Metric;
            bool valid = false;
            try
            {
                if (diy.Status.Value >= XGSLabStatusEnum.Notifying)
                {
                    if (!BVN.kwu(diy))
                    {
                        return false;
                    }
                    diy.Status.Value = XGSLabStatusEnum.Editing;
                }
                if (operation == ObjectOperations.Add || operation == ObjectOperations.Modify)
                {
                    valid = this.RN(connection, operation, metric);
                }
                return valid;
            }
            catch (Exception ex)
            {
                VL.O(ex);
                return false;
            }
        }

        /// <summary>
        /// True when the project record from YB.krx has a non-zero IdCond, or the module is
        /// Processing or Curing. ValidateEntities uses it to allow plain adds.
        /// </summary>
        private bool IsIsolatedModule()
        {
            return YB.krx(diy).IdCond != 0
                || diy.Module == XGSLabModule.Processing
                || diy.Module == XGSLabModule.Curing;
        }

        /// <summary>
        /// Removes the layers without entities that are not system layers
        /// </summary>
        private void RemoveUnusedLayers()
        {
            // A layer is unused when no model entity is on it and its name is not a XglCadLayers
            // name. For example, layers {Default, A, B} with entities only on A leave B. Layers
            // are removed from the model only after the CAD manager accepts the list. The drawing
            // then reloads with IN set, and the removed names are listed through VL.O.
            if (this.drawBox == null)
            {
                return;
            }
            try
            {
                base.RN();
                ModelDesign model = this.drawBox.CADFrame.Model;
                List<string> unused = model.Layers.Select(d => d.Name).ToList();
                List<string> systemLayers = Enum.GetNames(typeof(XglCadLayers)).ToList();
                List<string> usedLayers = model.Entities.Select(d => d.LayerName).Distinct().ToList();
                List<string> keep = unused.Join(usedLayers, name => name, name => name, (name, used) => name).ToList();
                keep.AddRange(systemLayers);
                foreach (string name in keep.Distinct().ToList())
                {
                    unused.Remove(name);
                }
                // The early return still runs the finally block, so base.VN() always follows
                // base.RN().
                if (!unused.Any())
                {
                    return;
                }
                List<string> removed = new List<string>();
                if (diy.CadManager.XN(unused))
                {
                    foreach (Layer layer in model.Layers.ToList())
                    {
                        if (unused.Any(d => d == layer.Name))
                        {
                            removed.Add(layer.Name);
                            model.Layers.Remove(layer);
                        }
                    }
                }
                diy.CadManager.IN = true;
                this.VN();
                if (removed.Any())
                {
                    string message = ((MainApplication)diy).O.O(GDN.O(229675), new object[] { removed.Count }) + GDN.O(34165);
                    removed.ForEach(name => message = message + GDN.O(5212) + name + GDN.O(34165));
                    VL.O(message);
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(229698), ex, (XV)null);
            }
            finally
            {
                base.VN();
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the timer, dock manager and context menu,
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a right-hand tabbed dock with the element and CAD property grids, and
        /// eight context-menu items in their display order. mnuEditConnections starts hidden. The
        /// Load and FormClosing handlers are wired here.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EJN));
            refreshTimer = new System.Windows.Forms.Timer(components);
            cadGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            elementGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            dockManager = new DevExpress.XtraBars.Docking.DockManager(components);
            dockContainer = new DevExpress.XtraBars.Docking.DockPanel();
            propDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            propGridContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            cadDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            cadGridContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            mnuTurnOn = new System.Windows.Forms.ToolStripMenuItem();
            mnuTurnOff = new System.Windows.Forms.ToolStripMenuItem();
            mnuEditConductors = new System.Windows.Forms.ToolStripMenuItem();
            mnuValidateConductors = new System.Windows.Forms.ToolStripMenuItem();
            mnuFilterConductors = new System.Windows.Forms.ToolStripMenuItem();
            mnuEditConnections = new System.Windows.Forms.ToolStripMenuItem();
            mnuAutoConnect = new System.Windows.Forms.ToolStripMenuItem();
            mnuRemoveConductors = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(cadGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(elementGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dockManager)).BeginInit();
            dockContainer.SuspendLayout();
            propDockPanel.SuspendLayout();
            propGridContainer.SuspendLayout();
            cadDockPanel.SuspendLayout();
            cadGridContainer.SuspendLayout();
            contextMenu.SuspendLayout();
            SuspendLayout();
            refreshTimer.Enabled = true;
            refreshTimer.Interval = 250;
            cadGrid.Cursor = System.Windows.Forms.Cursors.Default;
            cadGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            cadGrid.Location = new System.Drawing.Point(0, 0);
            cadGrid.Name = GDN.O(229776);
            cadGrid.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            cadGrid.Size = new System.Drawing.Size(191, 675);
            cadGrid.TabIndex = 0;
            elementGrid.Cursor = System.Windows.Forms.Cursors.Default;
            elementGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            elementGrid.Location = new System.Drawing.Point(0, 0);
            elementGrid.Name = GDN.O(229809);
            elementGrid.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            elementGrid.Size = new System.Drawing.Size(191, 675);
            elementGrid.TabIndex = 0;
            dockManager.Form = this;
            dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            dockContainer});
            dockManager.TopZIndexControls.AddRange(new string[] {
            GDN.O(42606),
            GDN.O(42675),
            GDN.O(42764),
            GDN.O(179387),
            GDN.O(179448),
            GDN.O(42825),
            GDN.O(42910),
            GDN.O(179513),
            GDN.O(179614),
            GDN.O(229832),
            GDN.O(229901),
            GDN.O(230026)});
            dockContainer.ActiveChild = cadDockPanel;
            dockContainer.Controls.Add(propDockPanel);
            dockContainer.Controls.Add(cadDockPanel);
            dockContainer.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            dockContainer.ID = new System.Guid(GDN.O(230127));
            dockContainer.Location = new System.Drawing.Point(935, 0);
            dockContainer.Name = GDN.O(179772);
            dockContainer.OriginalSize = new System.Drawing.Size(200, 200);
            dockContainer.Size = new System.Drawing.Size(200, 729);
            dockContainer.Tabbed = true;
            dockContainer.TabStop = false;
            dockContainer.Text = GDN.O(179772);
            propDockPanel.Controls.Add(propGridContainer);
            propDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            propDockPanel.FloatVertical = true;
            propDockPanel.ID = new System.Guid(GDN.O(230200));
            propDockPanel.Location = new System.Drawing.Point(5, 23);
            propDockPanel.Name = GDN.O(230273);
            propDockPanel.OriginalSize = new System.Drawing.Size(188, 666);
            propDockPanel.Size = new System.Drawing.Size(191, 675);
            propDockPanel.Text = GDN.O(230273);
            propGridContainer.Controls.Add(elementGrid);
            propGridContainer.Location = new System.Drawing.Point(0, 0);
            propGridContainer.Name = GDN.O(230290);
            propGridContainer.Size = new System.Drawing.Size(191, 675);
            propGridContainer.TabIndex = 0;
            cadDockPanel.Controls.Add(cadGridContainer);
            cadDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            cadDockPanel.ID = new System.Guid(GDN.O(230321));
            cadDockPanel.Location = new System.Drawing.Point(5, 23);
            cadDockPanel.Name = GDN.O(230394);
            cadDockPanel.OriginalSize = new System.Drawing.Size(188, 666);
            cadDockPanel.Size = new System.Drawing.Size(191, 675);
            cadDockPanel.Text = GDN.O(230394);
            cadGridContainer.Controls.Add(cadGrid);
            cadGridContainer.Location = new System.Drawing.Point(0, 0);
            cadGridContainer.Name = GDN.O(230409);
            cadGridContainer.Size = new System.Drawing.Size(191, 675);
            cadGridContainer.TabIndex = 0;
            contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuTurnOn,
            mnuTurnOff,
            mnuEditConductors,
            mnuValidateConductors,
            mnuFilterConductors,
            mnuEditConnections,
            mnuAutoConnect,
            mnuRemoveConductors});
            contextMenu.Name = GDN.O(39911);
            contextMenu.Size = new System.Drawing.Size(182, 212);
            mnuTurnOn.Image = OZ.Light_bulb_16x16;
            mnuTurnOn.Name = GDN.O(230438);
            mnuTurnOn.Size = new System.Drawing.Size(181, 26);
            mnuTurnOn.Text = GDN.O(230477);
            mnuTurnOn.Click += new System.EventHandler(this.TurnOn_Click);
            mnuTurnOff.Image = OZ.Light_bulb_off_16x16;
            mnuTurnOff.Name = GDN.O(230490);
            mnuTurnOff.Size = new System.Drawing.Size(181, 26);
            mnuTurnOff.Text = GDN.O(230531);
            mnuTurnOff.Click += new System.EventHandler(this.TurnOff_Click);
            mnuEditConductors.Image = OZ.Edit_16x16;
            mnuEditConductors.Name = GDN.O(230546);
            mnuEditConductors.Size = new System.Drawing.Size(181, 26);
            mnuEditConductors.Text = GDN.O(230579);
            mnuEditConductors.Click += new System.EventHandler(this.EditConductors_Click);
            mnuValidateConductors.Image = OZ.conn_check16x16;
            mnuValidateConductors.Name = GDN.O(230620);
            mnuValidateConductors.Size = new System.Drawing.Size(181, 26);
            mnuValidateConductors.Text = GDN.O(230657);
            mnuValidateConductors.Click += new System.EventHandler(this.ValidateConductors_Click);
            mnuFilterConductors.Image = OZ.AddConn2;
            mnuFilterConductors.Name = GDN.O(230690);
            mnuFilterConductors.Size = new System.Drawing.Size(181, 26);
            mnuFilterConductors.Text = GDN.O(230723);
            mnuFilterConductors.Click += new System.EventHandler(this.FilterConductors_Click);
            mnuEditConnections.Image = OZ.EditConn2;
            mnuEditConnections.Name = GDN.O(230752);
            mnuEditConnections.Size = new System.Drawing.Size(181, 26);
            mnuEditConnections.Text = GDN.O(230787);
            mnuEditConnections.Visible = false;
            mnuEditConnections.Click += new System.EventHandler(this.EditConnections_Click);
            mnuAutoConnect.Image = OZ.AutoConnect;
            mnuAutoConnect.Name = GDN.O(230818);
            mnuAutoConnect.Size = new System.Drawing.Size(181, 26);
            mnuAutoConnect.Text = GDN.O(230847);
            mnuAutoConnect.Click += new System.EventHandler(this.AutoConnect_Click);
            mnuRemoveConductors.Image = OZ.ArrItem_16x16;
            mnuRemoveConductors.Name = GDN.O(230878);
            mnuRemoveConductors.Size = new System.Drawing.Size(181, 26);
            mnuRemoveConductors.Text = GDN.O(175651);
            mnuRemoveConductors.Click += new System.EventHandler(this.RemoveConductors_Click);
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseForeColor = true;
            ClientSize = new System.Drawing.Size(1135, 729);
            Controls.Add(dockContainer);
            IconOptions.Icon = (System.Drawing.Icon)(resources.GetObject(GDN.O(230919)));
            Name = GDN.O(230974);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(cadGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(elementGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dockManager)).EndInit();
            dockContainer.ResumeLayout(false);
            propDockPanel.ResumeLayout(false);
            propGridContainer.ResumeLayout(false);
            cadDockPanel.ResumeLayout(false);
            cadGridContainer.ResumeLayout(false);
            contextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Removes every selection entry that shares this entity's SourceID. An argument that is
        /// not IXglEntity uses 1, and entries that are not IXglEntity compare as 0. selection only
        /// ever holds IXglEntity entries.
        /// </summary>
        private void RemoveFromSelection(Entity entity)
        {
            int removedId = (entity as IXglEntity)?.SourceID ?? 1;
            selection.RemoveAll(d => ((d as IXglEntity)?.SourceID ?? 0) == removedId);
        }

        /// <summary>
        /// Groups the screened conductors that share the same main conductor
        /// </summary>
        /// <param name="pConds">conductor select from Cad</param>
        /// <returns>Groups with more than one conductor</returns>
        internal static List<List<Conductors>> GroupSharedConductors(List<Conductors> pConds)
        {
            // Only screened records (IDMain above zero) are grouped, by IdCond, and only groups
            // with more than one member are kept. For example, three records with IdCond 7 and one
            // with IdCond 9 give a single group of three.
            var retCondsList = new List<List<Conductors>>();
            foreach (var grp in pConds.Where(d => d.IDMain > 0).GroupBy(c => c.IdCond).ToList())
            {
                if (grp.Count() > 1)
                    retCondsList.Add(grp.ToList());
            }
            return retCondsList;
        }

        // The design window's own steps its symbol and connection checks call.

        /// <summary>Applies a Lec symbol's edit to the conductor at the given end (after YSN.O(IApplication, Conductors, bool) allows it).</summary>
        private void RN(Conductors conductor, bool start)
        {
            // What a Lec edit changes on the conductor is in no file.
            throw new NotSupportedException("EJN.RN(Conductors, bool): the Lec edit is in no file.");
        }

        /// <summary>Whether a drawn or changed connection is valid (ValidateConnection, for Add and Modify).</summary>
        private bool RN(XglConnection connection, ObjectOperations operation, bool metric)
        {
            // The connection's validity rule is in no file.
            throw new NotSupportedException("EJN.RN(XglConnection, ObjectOperations, bool): the connection check is in no file.");
        }

        /// <summary>
        /// Menu groups for ShowMenuItems: O shows nothing, AN shows the connection and on/off
        /// items, NN shows the conductor items, and XN shows the filter item. Validate and
        /// auto-connect follow the selection size for NN and XN.
        /// </summary>
        public enum PXN : int {
            O = 0,
            AN = 1,
            NN = 2,
            XN = 3,
        }
    }
}
