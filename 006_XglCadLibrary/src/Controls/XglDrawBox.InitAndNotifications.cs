/*
 * Connects this drawing control to its embedded CAD frame and dispatches the frame's and
 * parameters' events. Initialize creates the parameters, model design and markers, docks the
 * frame, subscribes handlers to model, undo-redo, selection and parameter events, and then applies
 * view mode, colors, toolbars and hardware acceleration. Parameter changes go through
 * DrawBox_PropertyChanged, which refreshes labels, the selected view or the mode caption and
 * re-raises OnCadPropertyChanged. Entity edits pass through ValueAdded and Validating, which
 * regenerate entities and copy identifiers before invoking the subscribed delegates.
 * HandleLegendVisibility, ShowSoilModelInfos and TextScaleHasChanged share the last applied text
 * scale kept in no.
 */
using DevExpress.Utils;
using PRIROBEXLibrary;
using System;
using System.Linq;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Controls;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System.Windows.Forms;
using XglCadLibrary.Entities;
using System.Drawing;
using XglCadLibrary.Helper;
using System.Collections.Generic;
using DevExpress.Utils.Extensions;
using XGSLabGlobals.Enums;
using XglCadLibrary.Utility;
using DevExpress.XtraEditors.Controls;
using XGSLabGlobals.Components;

namespace XglCadLibrary.Controls
{
    /// <summary>
    /// Represents the interface components that controls the drawing area and all
    /// related events.
    /// </summary>
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private members
        /// <summary>
        /// Hides the tooltip next to the cursor.
        /// </summary>
        /// <param name="sender">Object generating the event.</param>
        /// <param name="e">Arguments.</param>
        private void HideMousePosTooltip(object sender, EventArgs e)
        {
            // The try/finally makes sure the shared hint controller us hides its hint even if
            // building the tooltip throws.
            try
            {
                var toolTip = new ToolTipItem() { Text = "" };
                var superTopTip = new SuperToolTip();
                superTopTip.Items.Add(toolTip);
                new ToolTipControlInfo(Control.MousePosition, "").SuperTip = superTopTip;
            }
            finally
            {
                this.us.HideHint();
            }
        }

        /// <summary>
        /// Sets the basic configuration of this control.
        /// </summary>
        /// <param name="viewMode">Gets or sets the view mode.</param>
        /// <param name="backColor">Gets or sets the back color.</param>
        /// <param name="transparency">Gets or sets the grid transparency.</param>
        /// <param name="rotationStep">Gets or sets the snap the rotation.</param>
        private void Initialize(ViewMode viewMode, Color backColor, double transparency = 0d, double rotationStep = 5d)
        {
            // Parameters are created first because the handlers attached below and later steps
            // such as ShowGrid and the snap logic read them. RotationStep is 5 unless the caller
            // passes another value.
            Parameters = new XglDrawBoxParameters(this)
            { RotationStep = rotationStep };
            var modeldesign = new XglModelDesign(this);
            // UpdateModeCaption is subscribed to the model design's notifications and then called
            // once, so the caption reflects the starting state before any notification arrives.
            modeldesign.OnNotifyInfos += this.UpdateModeCaption;
            this.UpdateModeCaption();

            this.CADFrame = new ModelDesignControl(modeldesign, false);
            Markers = new XglDynamicMarkers(this);

            // before set as dock property
            this.sx.Controls.Add(this.CADFrame);
            this.CADFrame.Dock = DockStyle.Fill;
            // Registers the default symbols font as a text style on the model so that symbol text
            // can use it.
            var loaded = this.CADFrame.Model.AddTextStyle(XglGlobalVars.DefaultSymbolsFont);
            // The handlers are attached before layers, view mode and colors are set, so the
            // setters below can already reach them.
            this.CADFrame.Model.OnMouseMove3D += MouseMoveEvent;
            this.CADFrame.Model.UndoRedo.OnUndoRedoAfterAction += this.OnModelUndoRedoAfterAction;
            this.CADFrame.Model.OnDrawOverlay += this.OnDrawOverlay;
            this.CADFrame.Model.OnEditEntity += this.Entity_BeforeRegenEvent;
            this.CADFrame.Model.OnGetExtSnapNodes += this.GetPolysegments;
            this.CADFrame.Model.OnAfterTransformation += this.Entities;
            this.CADFrame.Model.OnBeforeTransformation += this.Maker;
            this.CADFrame.Model.OnStartMaker += this.MakerFinish;
            this.CADFrame.Model.OnRemoveMaker += this.MakerCancel;
            this.CADFrame.Model.OnModelKeyDown += this.ProcessKeyDownEvents;
            this.CADFrame.Model.MouseClick += this.DrawBox_MouseClick;
            this.CADFrame.Model.MouseDoubleClick += this.DrawBox_MouseDoubleClick;
            this.CADFrame.Model.Maker.Input.Selection.OnSelectionChanged += this.OnSelectionChanged;
            // Both the parameters and their Scaling child report through DrawBox_PropertyChanged,
            // so scale changes use the same switch as the other properties.
            this.Parameters.PropertyChanged += this.DrawBox_PropertyChanged;
            this.Parameters.Scaling.PropertyChanged += this.DrawBox_PropertyChanged;
            // If the BackColor setter raises PropertyChanged, its case calls UpdateLayerColor, so
            // the layers are initialized before that assignment.
            this.InitLayers();
            this.ViewMode = viewMode;
            this.Parameters.BackColor = backColor;
            // Transparency arrives as a fraction and is stored as a percentage rounded to three
            // decimals, e.g. 0.25 becomes 25 and 0.123456 becomes 12.346.
            this.Parameters.Transparency = Math.Round(transparency * 100, 3);
            XglGlobalVars.Initialize();
            // Every toolbar in os is shown only when XglCommonOptions.IsAdministratorRoot is true
            // and hidden otherwise.
            this.os.Bars.ForEach(f => f.Visible = XglCommonOptions.IsAdministratorRoot);
            this.ru.Checked = this.ViewMode == ViewMode.Cad;
            this.InitializeViews();
            // EnhancedGraphics has three states. Null turns off both forcing and asking for
            // hardware acceleration. True keeps acceleration on and sets a minimum framerate of
            // 20. False keeps acceleration on with a minimum framerate of 0.
            this.CADFrame.Model.ForceHardwareAcceleration = true;
            this.CADFrame.Model.AskForHardwareAcceleration = true;
            this.CADFrame.Model.MinimumFramerate = 0;
            if (this.EnhancedGraphics == null)
            {
                this.CADFrame.Model.ForceHardwareAcceleration = false;
                this.CADFrame.Model.AskForHardwareAcceleration = false;
            }
            else if (this.EnhancedGraphics.Value)
            {
                this.CADFrame.Model.MinimumFramerate = 20;
            }

            // The control starts idle, with the arrows and grid toggles off. Turning the grid off
            // through SetBarEditState also runs Grid_EditValueChanged.
            this.Status = OperationStatus.OpIdle;
            this.ov.Caption = Labels.TXT_Idle;
            this.SetBarEditState(CadProperty.ShowArrows, false);
            this.SetBarEditState(CadProperty.ShowGrid, false);
        }

        /// <summary>
        /// Occurs when the undo-redo system is executed.
        /// </summary>
        /// <param name="sender">Object generating the event.</param>
        private void OnModelUndoRedoAfterAction(UndoRedoManager sender, UndoRedoAction action, UndoRedoManager.UndoRedoType type)
        {
            // Reads the active viewport grid's actual and configured bounds. Each value falls back
            // to the origin when the frame, model, viewport or grid is null.
            var max = this.CADFrame?.Model?.ActiveViewport?.Grid?.ActualMax ?? Point2D.Origin;
            var min = this.CADFrame?.Model?.ActiveViewport?.Grid?.ActualMin ?? Point2D.Origin;
            var max2 = this.CADFrame?.Model?.ActiveViewport?.Grid?.Max ?? Point2D.Origin;
            var min2 = this.CADFrame?.Model?.ActiveViewport?.Grid?.Min ?? Point2D.Origin;
        }

        /// <summary>
        /// Shows the mesh grid points in the drawbox.
        /// </summary>
        /// <param name="p1">Min point.</param>
        /// <param name="p2">Max point.</param>
        /// <param name="z">Z coordinate.</param>
        /// <param name="snap">Gets or sets the snap value in m.</param>
        public void ShowGrid(Point2D p1, Point2D p2, double z, double snap, Color color)
        {
            // The snap grid is created on the first call and reused by later calls.
            this.oj ??= new XglSnapGrid(this.CADFrame.Model);
            // A caller's snap is adopted only while Parameters.Snap is still zero. For example,
            // with Snap 0 a call with 0.5 sets 0.5, and a later call with 1.0 keeps 0.5.
            if (this.Parameters.Snap == 0)
                this.Parameters.Snap = (float)snap;
            this.oj.Color = color;
            this.oj.Min = p1;
            this.oj.Max = p2;
            this.oj.Z = z;
            this.oj.Step = this.Parameters.Snap;
            this.oj.AutoSize = true;
            // Visibility follows Parameters.ShowGrid, so the grid is fully configured even when it
            // stays hidden.
            this.oj.Show(this.Parameters.ShowGrid);
        }

        /// <summary>
        /// Refreshes the language resources of this control.
        /// </summary>
        public void RefreshLanguage()
        {
            // Each call is null-conditional, so when ol is absent the language resources stay as
            // they are.
            this.ol?.SelectLanguage(this);
            this.ol?.ChangeTips(this.os);
            this.ol?.ChangeResources(this.os);
        }

        /// <summary>
        /// Places the work plane horizontally at height value, with its normal along +Z.
        /// </summary>
        internal void ChangeWorkPlane(double value) => this.CADFrame.Model.WorkPlane = new Plane(new Point3D(0, 0, value), Vector3D.AxisZ);

        /// <summary>
        /// Sets the toolbar position
        /// </summary>
        /// <param name="left">True to left, otherwise right.</param>
        public void SetToolbarLeft(bool left) => this.CADFrame.Model.Viewports[0].ToolBar.Position = left ? devDept.Eyeshot.Control.ToolBar.positionType.Left : devDept.Eyeshot.Control.ToolBar.positionType.Right;

        /// <summary>
        /// Copies entity data to new instances.
        /// </summary>
        /// <param name="newEntity">New entity.</param>
        /// <param name="baseEntity">Base entity.</param>
        internal void FixingEntityCopy(Entity newEntity, Entity baseEntity)
        {
            // Identifiers are copied only when both entities are non-null and implement
            // IXglEntity; otherwise nothing changes. Copying ID, SourceID, ParentID and GroupID
            // lets a modified copy keep the identity of the entity it replaces.
            if (newEntity != null && baseEntity != null
                && newEntity is IXglEntity o && baseEntity is IXglEntity z)
            {
                o.ID = z.ID;
                o.SourceID = z.SourceID;
                o.ParentID = z.ParentID;
                o.GroupID = z.GroupID;
            }
        }

        /// <summary>
        /// Del all distance dimensions from model.
        /// <para>Remove todas as cotas de distância do modelo.</para>
        /// </summary>
        public void DelAllDistanceDimension()
        {
            // Matches by substring, so any layer whose name contains the Dimensions layer name
            // qualifies. The list is materialized first so that entities are not removed while the
            // collection is being enumerated.
            var dimsToRemove = this.CADFrame.Model.Entities.Where(w => w.LayerName.Contains(XglCadLayers.Dimensions.ToString())).ToList();
            for (int k = 0; k < dimsToRemove.Count; k++)
            {
                var removed = this.CADFrame.Model.Entities.Remove(dimsToRemove[k]);
            }
            // The model is redrawn only when at least one dimension was found.
            if (dimsToRemove.Count > 0)
                this.CADFrame.Model.Invalidate();

        }

        /// <summary>
        /// Sets the current(active) colormesh.
        /// </summary>
        /// <param name="current">New colormesh.</param>
        public void SetCurrentColormesh(IFace current) => this.ok = current;

        /// <summary>
        /// Sets the text that is displayed next to the mouse pointer
        /// <para>Define o texto que é exibido próximo ao ponteiro do mouse.</para>
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="timeout">Timeout in millis seconds. Default is 5000.</param>
        public void SetMousePosTooltip(string text, int timeout = 5000)
        {
            // The hint is anchored at the cursor position at the moment of the call.
            var toolTipInfo = new ToolTipControlInfo(Control.MousePosition, "");

            void Hide() => this.HideMousePosTooltip();
            try
            {
                var toolTip = new ToolTipItem() { Text = text };
                var superTopTip = new SuperToolTip();
                superTopTip.Items.Add(toolTip);
                toolTipInfo.SuperTip = superTopTip;
            }
            finally
            {
                // An empty string hides the current hint instead of showing an empty one. Any
                // other text is shown.
                if (text != "")
                {
                    // AutoPopDelay is set on the shared controller, so the timeout also stays in
                    // effect for later hints shown through us.
                    this.us.AutoPopDelay = timeout;
                    this.us.ShowHint(toolTipInfo);
                }
                else
                {
                    Hide();
                }
            }
        }

        /// <summary>
        /// Hides the tooltip next to the cursor.
        /// </summary>
        private void HideMousePosTooltip() => this.us.HideHint();

        /// <summary>
        /// When no handler is attached to nh, the method does nothing, so the regeneration and
        /// identifier copy are skipped as well.
        /// </summary>
        internal void ValueAdded(Entity entity, ObjectOperations Operation, Entity oldEntity = null)
        {
            if (this.nh != null)
            {
                if (Operation == ObjectOperations.Modified && entity is ICurve)
                {
                    // Only modified curves are regenerated here, with a tolerance of 0.01, before
                    // listeners receive them.
                    entity.Regen(new RegenParams(0.01, this.CADFrame.Model));
                }
                // Keeps the replaced entity's identifiers on the modified one. FixingEntityCopy
                // ignores a null oldEntity.
                if (Operation == ObjectOperations.Modified)
                    this.FixingEntityCopy(entity, oldEntity);
                // The single entity is wrapped in a one-element list to match the delegate's list
                // signature.
                this.nh?.Invoke(this, [entity], Operation);
            }
        }

        internal void ValueAdded(List<Entity> entities, ObjectOperations Operation, List<Entity> oldEntities = null)
        {
            if (this.nh != null)
            {
                if (Operation == ObjectOperations.Modified)
                {
                    // Unlike the single-entity overload, every modified entity is regenerated
                    // here, whatever its type.
                    for (int k = 0; k < entities.Count; k++)
                        entities[k].Regen(new RegenParams(0.01, this.CADFrame.Model));
                }
                if (Operation == ObjectOperations.Modified && oldEntities != null)
                {
                    // Identifiers are copied pairwise by index only when both lists have the same
                    // length. If the counts differ, copying is skipped but listeners are still
                    // notified.
                    if (entities.Count() == oldEntities.Count())
                    {
                        for (int k = 0; k < entities.Count(); k++)
                            this.FixingEntityCopy(entities[k], oldEntities[k]);
                    }
                }
                this.nh?.Invoke(this, entities, Operation);
            }
        }

        /// <summary>
        /// Returns false when no validator ni is attached; otherwise it returns the validator's
        /// verdict.
        /// </summary>
        internal bool Validating(object pipelineInstance, List<Entity> entities, ObjectOperations operation, Entity newValue = null, Entity oldValue = null)
        {
            bool result = false;
            if (this.ni != null)
            {
                // Both new and modified entities are regenerated before validation, so the
                // validator sees current geometry.
                if (operation == ObjectOperations.Modified || operation == ObjectOperations.New)
                {
                    for (int k = 0; k < entities.Count; k++)
                    {
                        entities[k].Regen(new RegenParams(0.01, this.CADFrame.Model));
                        // When oldValue is given, every entity in the list receives that same
                        // entity's identifiers.
                        if (operation == ObjectOperations.Modified && oldValue != null)
                            this.FixingEntityCopy(entities[k], oldValue);
                        else
                        if (operation == ObjectOperations.Modified)
                            this.FixingEntityCopy(entities[k], entities[k]);
                    }
                }
                // The validator receives pipelineInstance as its sender, not this control.
                if (this.ni != null)
                    result = this.ni(pipelineInstance, entities, operation, newValue);
            }
            return result;
        }

        /// <summary>
        /// The single-entity form returns false without a validator. It copies identifiers only for
        /// a modified entity with an oldValue.
        /// </summary>
        internal bool Validating(Entity entity, ObjectOperations operation, Entity newValue = null, Entity oldValue = null)
        {
            bool result = false;
            if (this.ni != null)
            {
                if (operation == ObjectOperations.Modified || operation == ObjectOperations.New)
                {
                    entity.Regen(new RegenParams(0.01, this.CADFrame.Model));
                    if (operation == ObjectOperations.Modified && oldValue != null)
                        this.FixingEntityCopy(entity, oldValue);
                }
                // Here the control itself is passed as the sender, with the entity wrapped in a
                // one-element list.
                result = this.ni(this, [entity], operation, newValue);
            }
            return result;
        }

        internal void LayerChanged(Layer layer)
        {
            // All entities are regenerated before OnChangeLayer is raised, with the layer as
            // sender.
            this.CADFrame.Model.Entities.Regen(null);
            this.OnChangeLayer?.Invoke(layer, EventArgs.Empty);
        }

        /// <summary>
        /// Accepts every layer change, returning true for any layer and property.
        /// </summary>
        internal bool Validating(Layer layer, LayerProperty property)
        {
            return true;
        }

        /// <summary>
        /// Fires a widows control mouse event when the mouse button is release.
        /// </summary>
        /// <param name="e">Arguments.</param>
        internal void BoxRightButtonRelease(MouseEventArgs e) => this.OnMouseRightClick?.Invoke(this, e);

        /// <summary>
        /// Event trigged when any entity was clicked.
        /// </summary>
        /// <param name="entities">Entities.</param>
        /// <param name="e">Arguments.</param>
        internal void BoxLeftEntityClick(List<Entity> entities, MouseEventArgs e) => this.OnLeftClickEntity?.Invoke(this, entities, e);

        /// <summary>
        /// Sets the working layer from the given entities when all of them share the same layer.
        /// </summary>
        /// <param name="entities">Entities.</param>
        private void BoxLeftEntityClick(List<Entity> entities)
        {
            // Returns at once when the layer editor sz holds no Layer. An empty list leaves the
            // working layer unchanged.
            var sl = true;
            if (this.sz.EditValue is not Layer layer)
                return;
            var layerName = layer.Name;
            if (entities.Count > 0)
            {
                layerName = entities[0].LayerName;
                // A single entity always sets its layer. With several entities, one that differs
                // stops the scan, e.g. layers A, A select A, while A, B leave the layer unchanged.
                if (entities.Count > 1)
                {
                    foreach (var entity in entities)
                    {
                        if (entity.LayerName != layerName)
                        {
                            sl = false;
                            break;
                        }
                    }
                }
                if (sl)
                {
                    // Passes on whatever layer the lookup finds, which is null when no model layer
                    // has that name.
                    var entityLayer = this.CADFrame.Model.Layers.FirstOrDefault(w => w.Name == layerName);
                    SetLayerInControl(entityLayer);
                }
            }
        }

        /// <summary>
        /// Event triggered when any entity was double-clicked.
        /// </summary>
        /// <param name="entities">Entities.</param>
        /// <param name="e">Arguments.</param>
        internal void BoxLeftEntityDoubleClick(List<Entity> entities, MouseEventArgs e) => this.OnLeftDoubleClickEntity?.Invoke(this, entities, e);

        public void SetBarEditState(CadProperty property, bool turnOn = false)
        {
            // The grid and infos toggles also call their change handlers directly so the view
            // updates at once. The arrows toggle only sets its value. Any other property is
            // ignored.
            switch (property)
            {
                case CadProperty.ShowGrid:
                    this.un.EditValue = turnOn;
                    this.Grid_EditValueChanged(this, EventArgs.Empty);
                    break;
                case CadProperty.ShowArrows:
                    this.uk.EditValue = turnOn;
                    break;
                case CadProperty.ShowInfos:
                    this.vb.EditValue = turnOn;
                    this.Infos_EditValueChanged(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Property value changed event for the embales <see cref="XglDrawBoxParameters"/>.
        /// </summary>
        /// <param name="sender">Object generating the event.</param>
        /// <param name="property">Changed property.</param>
        public void DrawBox_PropertyChanged(object sender, CadProperty property)
        {
            switch (property)
            {
                // A background change recolors layers, notifies listeners and sets om, so the next
                // HandleLegendVisibility recolors the labels for contrast.
                case CadProperty.BackColor:
                    new XglDrawBoxActions(this).UpdateLayerColor(this.Parameters.BackColor);
                    this.OnCadPropertyChanged?.Invoke(this, property);
                    this.om = true;
                    break;
                case CadProperty.ShowInfos:
                    this.HandleLegendVisibility();
                    this.ShowSoilModelInfos();
                    break;
                case CadProperty.LayerColor:
                    this.HandleLegendVisibility();
                    break;
                // The view editor pg is updated only when its item list ph has entries; the view
                // itself always changes.
                case CadProperty.SelectedView:
                    if (this.ph.Items.Any())
                        this.pg.EditValue = this.Parameters.SelectedView;
                    this.ChangeSelectedView(this.Parameters.SelectedView);
                    this.OnCadPropertyChanged?.Invoke(this, property);
                    break;
                // These cases fall through to a shared block. Only TextScale rescales labels, and
                // each of them notifies listeners and refreshes the mode caption.
                case CadProperty.ArrowScale:
                case CadProperty.SymbolScale:
                case CadProperty.SphereScale:
                case CadProperty.ShowGrid:
                case CadProperty.Transparency:
                case CadProperty.ShowArrows:
                case CadProperty.Snap:
                
                case CadProperty.TextScale:
                    if (property == CadProperty.TextScale)
                        this.TextScaleHasChanged();
                    this.OnCadPropertyChanged?.Invoke(this, property);
                    this.UpdateModeCaption();
                    break;
                // Snap-to-grid and auto-ortho use the event-handler overload of UpdateModeCaption
                // before notifying listeners.
                case CadProperty.SnapToGrid:
                case CadProperty.AutoOrtho:
                    this.UpdateModeCaption(this, EventArgs.Empty);
                    this.OnCadPropertyChanged?.Invoke(this, property);
                    break;
                // Any property without its own case only triggers a redraw.
                default:
                    this.CADFrame.Model.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Shows the symbol labels, considering the view mode and the back color.
        /// </summary>
        private void HandleLegendVisibility()
        {
            // nq caches the symbol label entities this method has added to the model. It is
            // created on the first call.
            var targetLayer = this.CADFrame.Model.Entities;
            var needLayer = this.nq == null;
            if (needLayer)
                this.nq = new List<Entity>();

            // In Viewer mode, labels of all symbols are added only when the cache was just
            // created; later calls keep the existing labels.
            if (this.ViewMode == ViewMode.Viewer && needLayer)
            {
                var infos = targetLayer.Where(w => (w is XglSymbol s )).ToList();
                foreach (var w in infos)
                {
                    var v = w as XglSymbol;
                    targetLayer.Add(v.Label);
                    this.nq.Add(v.Label);
                }
            }
            // In Cad mode, the cached labels are removed and only the labels of visible symbols
            // are added again, so the cache is rebuilt on each call.
            if (this.ViewMode == ViewMode.Cad)
            {
                this.nq.ForEach(w => targetLayer.Remove(w));
                var labels = targetLayer.Where(w => (w is XglSymbol s) && s.Visible).ToList();
                this.nq.Clear();
                foreach (var w in labels)
                {
                    var v = w as XglSymbol;
                    targetLayer.Add(v.Label);
                    this.nq.Add(v.Label);
                }
            }

            // Each cached label's visibility is decided by Where_InfosView on the model's
            // entities.
            this.nq?.ForEach(w => w.Visible = this.CADFrame.Model.Entities.Where_InfosView(w));

            // om is used once. A dark background gives white labels and a light one black labels,
            // e.g. black background gives white text.
            if (this.om)
            {
                // fundo de tela está customizado
                this.om = false;
                var backNow = this.Parameters.BackColor;
                var labelColor = backNow.IsDarkColor() ? Color.White : Color.Black;
                this.nq?.ForEach(w => w.Color = labelColor);
            }
            // Undoes the previous scale no and then applies the current TextScale. For example,
            // with no 2 and TextScale 3, the factors 0.5 then 3 give 3 relative to the unscaled
            // text.
            foreach (var w in this.nq)
            {
                if (w is Text text)
                {
                    text.Scale(text.InsertionPoint, 1.0 / this.no);
                    text.Scale(text.InsertionPoint, this.Parameters.Scaling.TextScale);
                }
            }
            this.CADFrame.Model.Entities.Regen(null);
            this.CADFrame.Model.Invalidate();
        }

        /// <summary>
        /// Shows the SoilModel infos symbols, considering data analysis.
        /// </summary>
        /// <param name="forceReload">
        /// True to force reload all symbols, otherwise, uses the cached symbols.
        /// </param>
        public void ShowSoilModelInfos(bool forceReload = false)
        {
            // Get all Entities in the current model.
            var targetLayer = this.CADFrame.Model.Entities;

            // If there is no blocks layers inside of sketch draw or the force reload is
            // true, so try to get all blocks.
            if ((this.nr == null) | forceReload)
            {
                // Instance the array.
                this.nr = [];

                // Gets the infos symbols
                var infos = targetLayer.Where(w => w.LayerName.Contains(XglCadLayers.SymbolsLabels.ToString())).ToList();

                // The cache is filled only on the first call or on a forced reload, so later
                // symbols are not picked up otherwise.
                this.nr.AddRange(infos);
            }
            foreach (var w in this.nr)
            {
                // A label stays visible when there is no squared source map, when it is not
                // colored by layer, or when its color is a key in the map. For example, a by-layer
                // label whose color is missing from the map is hidden.
                w.Visible = this.Parameters.SoilModelSourceSquared == null ||
                    w.ColorMethod != colorMethodType.byLayer ||
                    this.Parameters.SoilModelSourceSquared.ContainsKey(w.Color);
            }
            foreach (var w in this.nr)
            {
                // Uses the same reset-and-apply scaling as HandleLegendVisibility, dividing by the
                // old scale no first.
                if (w is Text text)
                {
                    text.Scale(text.InsertionPoint, 1.0 / this.no);
                    text.Scale(text.InsertionPoint, this.Parameters.Scaling.TextScale);
                }
            }
            this.CADFrame.Model.Entities.Regen(null);
            this.CADFrame.Model.Invalidate();
        }

        /// <summary>
        /// Process the labels visibility.
        /// </summary>
        private void TextScaleHasChanged()
        {
            // Both rescales must run while no still holds the old scale. Updating no first would
            // make the 1/no and TextScale factors cancel, leaving the text unscaled.
            this.ShowSoilModelInfos();
            this.HandleLegendVisibility();
            this.no = this.Parameters.Scaling.TextScale;
        }

        /// <summary>
        /// Process the escape, del and return key for model.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Arguments.</param>
        private void ProcessKeyDownEvents(object sender, KeyEventArgs e)
        {
            // Escape runs the actions' escape behaviour and marks the key handled so the model
            // does not process it further.
            if (e.KeyCode == Keys.Escape)
            {
                new XglDrawBoxActions(this).Escape();
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                // Delete runs the actions' Delete with false.
                new XglDrawBoxActions(this).Delete(false);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                // Return raises OnLeftDoubleClickEntity for the current selection with null mouse
                // arguments, and only when something is selected. Other keys are left unhandled.
                var selected = this.CADFrame.Model.GetSelected();
                if (selected != null)
                {
                    if (selected.Count > 0)
                        this.OnLeftDoubleClickEntity?.Invoke(this, selected, null);
                }
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Event triggered when the on screen is draw.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">Arguments.</param>
        private void OnDrawOverlay(object sender, DrawSceneParams e)
        {
            if (this.Parameters.ShowVertical)
            {

                // The view counts as top-down when the camera normal lies along +Z: the cross
                // product is near zero and the dot product near one. A bottom view gives a dot
                // product near -1 and is excluded.
                var vw = new Vector3D(0, 0, 1);
                var normal = e.Viewport.Camera.ViewNormal;
                var cross = Vector3D.Cross(vw, normal);
                var dot = Vector3D.Dot(vw, normal);
                if (cross.Length < 0.0000001 && dot >= 0.999999999999)
                {
                    var baseColor = e.RenderContext.CurrentWireColor;
                    // Rods are joined with the visible layers by name, so rods on hidden layers
                    // get no marker.
                    var rods = this.CADFrame.Model.Entities.Where(w => w is XglRod).ToList();
                    var layers = this.CADFrame.Model.Layers.Where(w => w.Visible).ToList();
                    var rodshow = rods.Join(layers,
                        k => k.LayerName,
                        k => k.Name,
                        (j, k) => j).ToList();
                    foreach (var w in rodshow)
                    {
                        // The marker uses the layer color unless the rod has its own color method,
                        // in which case the rod's color is used.
                        var color = this.CADFrame.Model.Layers[w.LayerName].Color;
                        if (w.ColorMethod != colorMethodType.byLayer)
                            color = w.Color;
                        e.RenderContext.SetColorWireframe(color);
                        // Draws an X at each rod's start point in the current viewport.
                        DrawRenderContext.DrawX(this.CADFrame.Model, e.Viewport as ModelViewport, e.RenderContext, ((XglRod)(w)).StartPoint);
                    }
                    // Restores the wireframe color, so drawing after the markers is unaffected.
                    e.RenderContext.SetColorWireframe(baseColor);
                }



            }
            // The legend is drawn on every overlay pass, whether or not ShowVertical is set.
            this.ShowLegend(e.RenderContext);
        }

        /// <summary>
        /// Shows the info object association to <see cref="Infos"/> property.
        /// </summary>
        /// <param name="renderContext">Render context.</param>
        private void ShowLegend(RenderContextBase renderContext)
        {
            // Nothing is drawn when there is no legend or it is hidden.
            if (this.Legend == null || !this.Legend.Visible) return;
            // Infos that do not process UI are drawn first, with true passed. Dynamic buffers are
            // then cleared, the legend is drawn, and the UI-processing infos are drawn last, on
            // top.
            this.Infos.Where(w => !w.ProcessUI).ToList().ForEach(f => f.OpenGlDrawing(renderContext, true));
            renderContext.ClearDynamicBuffers();
            this.Legend.Drawing(renderContext);
            this.Infos.Where(w => w.ProcessUI).ToList().ForEach(f => f.OpenGlDrawing(renderContext));
        }

        #endregion
    }
}
