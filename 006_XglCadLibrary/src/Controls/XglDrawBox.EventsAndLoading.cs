/*
 * Handles the drawing box's runtime events and its model loading. It draws the info cartels and
 * the legend stacked on screen. It turns undo, redo and push actions into ValueAdded
 * notifications. It reacts to selection changes, mouse moves and clicks by picking entities under
 * the cursor and passing them to the control's callbacks. It also merges layers and entities from
 * an XglCadVariables into the model. Nearly every method works on CADFrame.Model. MouseMoveEvent
 * stores the georeferenced cursor point in op, and the click handler later reads op.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XGSLabGlobals;
using XglCadLibrary.Classes.Layers;
using XglCadLibrary.Entities;
using XglCadLibrary.Helper;
using Entity = devDept.Eyeshot.Entities.Entity;
using Layer = devDept.Eyeshot.Layer;
using LayerCollection = devDept.Eyeshot.LayerKeyedCollection;
using Point = System.Drawing.Point;
using Point3D = devDept.Geometry.Point3D;
using Vector3D = devDept.Geometry.Vector3D;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using System.Windows.Forms;
using devDept.Eyeshot;

namespace XglCadLibrary.Controls
{
    public partial class XglDrawBox : XtraUserControl
    {
        /// <summary>
        /// Desenha as cartelas e a legenda, uma abaixo da outra, na ordem definida
        /// </summary>
        /// <param name="g"></param>
        public void DrawLegend(Graphics g)
        {
            // Drawing starts at (10,10) in GDI coordinates. Each placed item moves down by the
            // height of the item placed before it, so height stays 0 for the first one.
            Point p = new Point(10, 10);
            int height = 0;
            // Slots 0 to 3 are tried in order, and an info whose Order matches a slot takes it
            // before the legend. Example: infos with Order 0 and 2 and Legend.Order 1 draw as
            // info, legend, info, each one below the previous. Orders outside 0 to 3 are never
            // drawn.
            for (int i = 0; i < 4; i++)
            {
                XglInfo local = Infos.FirstOrDefault(v => v.Order == i);
                if (local != null)
                {
                    p.Y += height;
                    local.GdiPosition = p;
                    local.Drawing(g, false);
                    // height keeps only the height of the item just drawn, so an empty slot leaves
                    // no gap.
                    height = local.GetHeight();
                }
                else if (Legend.Order == i)
                {
                    p.Y += height;
                    Legend.GdiPosition = p;
                    Legend.Drawing(g);
                    height = Legend.GetHeight();
                }
            }
        }
        /// <summary>
        /// oy and oz are enabled according to sender.CanUndo and CanRedo. The action is then
        /// reported through ValueAdded with the operation matching its direction: undoing an add
        /// reports Removed, and undoing a modify brings back the originals and drops the
        /// replacements.
        /// </summary>
        private void UndoRedoEvents(UndoRedoManager sender, UndoRedoAction action, UndoRedoManager.UndoRedoType type)
        {
            oy.Enabled = sender.CanUndo;
            oz.Enabled = sender.CanRedo;

            if (type == UndoRedoManager.UndoRedoType.Undo)
            {
                var aa = action as AddEntityAction;
                if (aa != null)
                {
                    ValueAdded(aa.entity, ObjectOperations.Removed, null);
                    return;
                }

                var ai = action as AddEntitiesAction;
                if (ai != null)
                {
                    ValueAdded(ai.EntitiesList, ObjectOperations.Removed, null);
                    return;
                }

                if (action is ModifyEntityAction)
                {
                    // Before the originals return, each one's ParentID becomes the SourceID of the
                    // first replacement, or 0 when ToAddList is empty. Every entry of ToRemoveList
                    // must implement IXglEntity, because the foreach cast throws otherwise.
                    foreach (IXglEntity x in (action as ModifyEntityAction).ToRemoveList)
                        x.ParentID = (action as ModifyEntityAction).ToAddList.Count > 0 ? ((action as ModifyEntityAction).ToAddList[0] as IXglEntity).SourceID : 0;

                    // The restored originals are announced as Added before the replacements are
                    // announced as Removed.
                    ValueAdded((action as ModifyEntityAction).ToRemoveList, ObjectOperations.Added, null);
                    ValueAdded((action as ModifyEntityAction).ToAddList, ObjectOperations.Removed, null);
                    return;
                }

            }
            else if
                (type == UndoRedoManager.UndoRedoType.Redo)
            {
                if (action is AddEntityAction)
                {
                    // Redoing a single add reports that entity as Added again.
                    ValueAdded(action.entity, ObjectOperations.Added, null);
                    return;
                }
                if (action is ModifyEntityAction)
                {
                    // A redone modify is the mirror of its undo: replacements are reported Added
                    // first, then originals Removed.
                    ValueAdded((action as ModifyEntityAction).ToAddList, ObjectOperations.Added, null);
                    ValueAdded((action as ModifyEntityAction).ToRemoveList, ObjectOperations.Removed, null);
                    return;
                }
            }
            else if
                (type == UndoRedoManager.UndoRedoType.Push)
            {
                // When a modify is first pushed, every new IXglEntity gets as ParentID the
                // SourceID of the first replaced entity, or 0 if nothing was replaced. All
                // replacements therefore point back to one original.
                if (action is ModifyEntityAction)
                {
                    foreach (Entity entity in (action as ModifyEntityAction).ToAddList)
                    {
                        if (entity is IXglEntity)
                            (entity as IXglEntity).ParentID = (action as ModifyEntityAction).ToRemoveList.Count > 0 ? ((action as ModifyEntityAction).ToRemoveList[0] as IXglEntity).SourceID : 0;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after an entity-making command. With added true, the entities get fresh IDs, are
        /// linked to the selection and are reported Added. Otherwise they are reported Modified
        /// against the current selection.
        /// </summary>
        private void Entities(List<Entity> entities, bool added)
        {
            // The selection is read before any change. It serves as the parent source for new
            // entities and as the prior state for modified ones.
            List<Entity> selected = CADFrame.Model.GetSelected();
            if (added)
            {
                // Each IXglEntity in the list draws its own ID from GetNewID, in list order.
                for (int s = 0; s < entities.Count; s++)
                {
                    if (entities[s] is IXglEntity)
                        (entities[s] as IXglEntity).ID = GetNewID();
                }

                // Parents are paired by position only when both counts are equal: entities[i]
                // takes the SourceID of selected[i]. With 3 new entities and 2 selected, no
                // ParentID is set.
                if (entities.Count == selected.Count)
                {
                    for (int i = 0; i < entities.Count; i++)
                    {
                        if (entities[i] is IXglEntity)
                        {
                            if (selected[i] is IXglEntity)
                                (entities[i] as IXglEntity).ParentID = (selected[i] as IXglEntity).SourceID;
                        }
                    }
                }

                // Connections and symbols attached to the new entities are updated before
                // listeners hear of the add. No prior selection is passed.
                UpdateAttachments<XglConnection>(entities, null);
                UpdateAttachments<XglSymbol>(entities, null);
                ValueAdded(entities, ObjectOperations.Added, null);
            }
            else
            {
                // For a modify, the same selection goes as the prior state to both attachment
                // updates and to ValueAdded.
                UpdateAttachments<XglConnection>(entities, selected);
                UpdateAttachments<XglSymbol>(entities, selected);
                ValueAdded(entities, ObjectOperations.Modified, selected);
            }
        }

        /// <summary>
        /// The modified flag is ignored. The list is always validated as a Modified operation, and
        /// Validating's result is returned.
        /// </summary>
        private bool Maker(object sender, List<Entity> e, bool modified)
        {
            return Validating(sender, e, ObjectOperations.Modified, null, null);
        }

        private bool MakerFinish(Maker command)
        {
            // The finished command's Status is kept on the control and shown as ov's caption. The
            // method always returns true.
            Status = command.Status;
            ov.Caption = Status.ToString();
            ov.Refresh();
            return true;
        }
        private void MakerCancel(Maker command)
        {
            // A cancelled command sets Status back to Idle and refreshes ov with that text.
            Status = OperationStatus.Idle;
            ov.Caption = Status.ToString();
            ov.Refresh();
        }
        private void Entity_BeforeRegenEvent(Entity entity, Entity attachment)
        {
            // FixingEntityCopy runs only when both the regenerated entity and its attachment are
            // IXglEntity. Other pairs are left untouched.
            if (entity is IXglEntity && attachment is IXglEntity)
            {
                FixingEntityCopy(entity, attachment);
            }
        }

        public void OnSelectionNotify(List<Entity> selected, List<Entity> unselected)
        {
            // Both lists are passed on to nj when it is set. Otherwise nothing happens.
            nj?.Invoke(this, selected, unselected);
        }
        public void SelectionReset()
        {
            // Two empty lists are sent, which reports that nothing is picked.
            OnSelectionNotify(new List<Entity>(), new List<Entity>());
        }
        /// <summary>
        /// Works only when nj is set and the change is not empty. A pure selection saves the work
        /// layer and updates color variables from the new entities. A pure unselection restores the
        /// work layer and shows it in the layer control. Mixed changes skip both steps but are
        /// still forwarded. The method always returns true.
        /// </summary>
        private bool OnSelectionChanged(SelectionController sender)
        {
            if (nj != null)
            {
                if (sender.SelectionChangedEntities.Count != 0 || sender.UnselectionChangedEntities.Count != 0)
                {
                    if (sender.SelectionChangedEntities.Count > 0)
                    {
                        if (sender.UnselectionChangedEntities.Count == 0)
                        {
                            Parameters.SaveWorkLayer(CADFrame.Model);

                            UpdateColorVariables(sender.SelectionChangedEntities);
                        }
                    }
                    if (sender.SelectionChangedEntities.Count == 0)
                    {
                        if (sender.UnselectionChangedEntities.Count > 0)
                        {
                            Parameters.RestoreWorkLayer(CADFrame.Model);

                            // When no layer has the WorkLayer name, wkLayer is null and that null
                            // reaches SetLayerInControl.
                            Layer wkLayer = CADFrame.Model.Layers.FirstOrDefault(l => l.Name == Parameters.WorkLayer);
                            SetLayerInControl(wkLayer);
                        }
                    }
                    OnSelectionNotify(sender.SelectionChangedEntities, sender.UnselectionChangedEntities);
                }
            }
            return true;
        }

        protected bool MouseMoveEvent(ModelViewport vp, Point3D pt, MouseEvent e, bool changeVp)
        {
            // Any exception from formatting or picking is caught and dropped, so the method
            // returns true on every mouse move.
            try
            {
                // Example: model point (5,5,0) with GeorefTranslation (1000,2000,0) becomes
                // (1005,2005,0). That value is shown in ow and kept in op for the click handler.
                Point3D transPt = pt + GeorefTranslation;
                this.op = transPt;
                ow.Caption = string.Format(XglNames.XYZ_POS8, ((Point2D)transPt).X, ((Point2D)transPt).Y, transPt.Z);

                // Hover picking always runs in Viewer mode, but in Design mode only while the edit
                // controller's action is active. It also needs nl or nk to be set.
                if ((ViewMode == ViewMode.Design && CADFrame.Model.ActionMode == EditController.EditActionType) || ViewMode == ViewMode.Viewer)
                {
                    if (nl != null || nk != null)
                    {
                        // When ok is set, the nearest triangle of ok under the cursor gives a
                        // vertex index and a point for nk. A miss resets the selection instead.
                        if (ok != null)
                        {
                            CADFrame.Model.FindClosestTriangle(ok, e.Location, out Point3D pickedpPoint, out int ppVertex);
                            if (pickedpPoint != null && ppVertex > -1)
                            {
                                nk?.Invoke(this, new List<(int, Point3D)>() { (ppVertex, pickedpPoint) });
                            }
                            else
                            {
                                SelectionReset();
                            }
                        }
                        else
                        {
                            // Without ok, the entity under the cursor goes to nl with the
                            // model-space point, found by subtracting GeorefTranslation again. An
                            // entity that is not Xgl, or empty space, resets the selection.
                            int idx = ((Workspace)CADFrame.Model).GetEntityUnderMouseCursor(e.Location, true);
                            if (idx != -1 && ((Workspace)CADFrame.Model).Entities[idx] is IXglEntity)
                            {
                                nl?.Invoke(this, new List<Entity>() { ((Workspace)CADFrame.Model).Entities[idx] }, transPt - GeorefTranslation);
                            }
                            else
                            {
                                SelectionReset();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return true;
        }

        /// <summary>
        /// Single and double clicks share OnMouseClick, and e.Clicks tells them apart.
        /// </summary>
        private void DrawBox_MouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);

        }
        private void DrawBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);

        }

        /// <summary>
        /// Left clicks in Design mode while making, or in Viewer mode, go to UpdateSelection on one
        /// click or to OnSelectionChanged on two. A single right click goes to
        /// BoxRightButtonRelease. A pending capture is handled last, whatever the button.
        /// </summary>
        private void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if ((ViewMode == ViewMode.Design && isInMakingMode) || ViewMode == ViewMode.Viewer)
                {
                    if (ViewMode == ViewMode.Design)
                    {
                        // In Design mode, a hit with something already selected passes only the
                        // Xgl entities of that earlier selection, and nothing if none of them
                        // qualify. Every other case passes an empty list.
                        bool validPrevios = CADFrame.Model.Edit.Selection.SelectedEntities.Count > 0;
                        int idx = ((Workspace)CADFrame.Model).GetEntityUnderMouseCursor(e.Location, true);
                        List<Entity> previous = CADFrame.Model.GetSelected();
                        if (idx != -1 && validPrevios)
                        {
                            List<Entity> previousSelection = CADFrame.Model.Edit.Selection.SelectedEntities.Where(en => en is IXglEntity).ToList();
                            if (previousSelection.Count > 0)
                            {
                                if (e.Clicks == 1)
                                    UpdateSelection(previousSelection, e);
                                else if (e.Clicks == 2)
                                    OnSelectionChanged(previousSelection, e);
                            }
                        }
                        else
                        {
                            List<Entity> selected = new List<Entity>() { };
                            if (e.Clicks == 1)
                                UpdateSelection(selected, e);
                            else if (e.Clicks == 2)
                                OnSelectionChanged(selected, e);
                        }
                    }
                    else if (ViewMode == ViewMode.Viewer)
                    {
                        // In Viewer mode a clicked Xgl entity is passed alone. A hit on any other
                        // entity does nothing, and a click on empty space passes an empty list.
                        int idx = ((Workspace)CADFrame.Model).GetEntityUnderMouseCursor(e.Location, true);
                        if (idx != -1)
                        {
                            Entity entity = ((Workspace)CADFrame.Model).Entities[idx];
                            if (entity is IXglEntity)
                            {
                                if (e.Clicks == 1)
                                    UpdateSelection(new List<Entity>() { entity }, e);
                                else if (e.Clicks == 2)
                                    OnSelectionChanged(new List<Entity>() { entity }, e);
                            }
                        }
                        else
                        {
                            if (e.Clicks == 1)
                                UpdateSelection(new List<Entity>() { }, e);
                            else if (e.Clicks == 2)
                                OnSelectionChanged(new List<Entity>() { }, e);
                        }
                    }
                }
            }

            if (e.Button == MouseButtons.Right)
            {
                if (e.Clicks == 1)
                    BoxRightButtonRelease(e);
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (ViewMode == ViewMode.Viewer)
                {
                    // OnMouseLeftClick is skipped while a capture is pending, so the capture click
                    // does not also count as a normal click.
                    if (!GEarthCaptureXY)
                    {
                        if (e.Clicks == 1) // single click
                        {
                            // op already holds the georeferenced point, as coordinate capture
                            // reports it.
                            OnMouseLeftClick?.Invoke(this, new List<Point3D>() { op });
                        }
                    }
                }
            }

            // A capture is used once: op is handed to nn and the flag is cleared, so later clicks
            // act normally again.
            if (GEarthCaptureXY)
            {
                nn?.Invoke(this, op);
                GEarthCaptureXY = false;
            }
        }

        /// <summary>
        /// Extrai todas as linhas de um Entity (Spline ou PolyLine)
        /// </summary>
        ///<param name="en">Entidade Spline ou PolyLine</param>
        ///<returns>Lista de nós que contém Start e End do segmento em Model</returns>
        private List<TalsaFen.ModelGl.Node> GetPolysegments(Entity en)
        {
            // EntityLines does the splitting, and its node list is returned unchanged.
            EntityLines entityLines = new EntityLines(en);
            return entityLines.Get();
        }

        public void UpdateTips()
        {
            // The tip is looked up under the action-bar name joined with the current Status text.
            // When ol is null the tip is empty.
            string tip = ol == null ? "" : ol.RetString(XglNames.XGL_CURRENT_ACTION_BAR_NAME + Status.ToString());
            uq.Caption = tip;
        }

        public void CmdZoomExtent()
        {
            // The view is fitted to the whole model and then repainted.
            CADFrame.Model.ZoomFit();
            CADFrame.Model.Invalidate();
        }

        public void ForceRepaint()
        {
            CADFrame.Model.Invalidate();
        }

        public void SaveFile(string filename)
        {
            // Writes geometry and tessellation with ExtFileSerializer, the same serializer type
            // LoadFile reads with.
            ExtFileSerializer serializer = new ExtFileSerializer();
            CADFrame.Model.SaveFile(filename, null, devDept.Serialization.contentType.GeometryAndTessellation, serializer);
        }
        public void LoadFile(string filename)
        {
            ExtFileSerializer serializer = new ExtFileSerializer();
            // A file that does not exist is skipped with no error, and the model stays as it was.
            if (File.Exists(filename))
            {
                CADFrame.Model.OpenFile(filename, null, serializer);
            }
        }

        private void FocusCameraTo(Point3D point3d, double zoom = 25, double yaw = 45, double pitch = 20, double roll = 15)
        {
            // A null point leaves the camera alone. The defaults are zoom 25, yaw 45, pitch 20 and
            // roll 15.
            if (point3d == null)
                return;
            CADFrame.Model?.FocusCamera(point3d, zoom, yaw, pitch, roll);
        }

        public void FocusCamera(XglCustomView customView)
        {
            // A null view is ignored. Otherwise all five stored camera values are applied at once.
            if (customView == null)
                return;
            CADFrame.Model?.FocusCamera(customView.FocusPoint, customView.Zoom, customView.Yaw, customView.Pitch, customView.Roll);
        }

        public void FocusCamera(List<Entity> entities)
        {
            var model = CADFrame.Model;
            // Nothing happens when there is no model. Otherwise only the given entities are fitted
            // into view.
            if (model == null) 
                return;
            model.ZoomFit(entities, false);
            model.Invalidate();
        }

        public void CalcAreaZoomFit(string zoomedLayerFit)
        {
            var model = CADFrame.Model;
            // View np is applied first, then the camera fits the entities whose LayerName equals
            // zoomedLayerFit. A layer with no entities gives ZoomFit an empty list.
            model?.SetView(np, false, false, 10, false);
            CADFrame.Model?.Invalidate();
            
            var zoomedList = CADFrame.Model.Entities.Where(l => l.LayerName == zoomedLayerFit).ToList();
            if(model != null)
                model?.ZoomFit(zoomedList, false);
            
            CADFrame.Model?.Invalidate();
        }

        public void SetStdSelectionParams()
        {
            // Standard look: yellow for both dynamic and fixed selection, at normal line weight.
            SelectionSettings selection = CADFrame.Model.Selection;
            selection.ColorDynamic = Color.FromArgb(Color.Yellow.A, Color.Yellow);
            selection.Color = Color.FromArgb(Color.Yellow.A, Color.Yellow);
            selection.LineWeightScaleFactor = 1f;
            CADFrame.Model.Invalidate();
        }
        public void SetBoldSelectionParams()
        {
            // Bold look: green for dynamic highlight, blue for selected, and lines drawn five
            // times thicker.
            SelectionSettings selection = CADFrame.Model.Selection;
            selection.ColorDynamic = Color.FromArgb(Color.Green.A, Color.Green);
            selection.Color = Color.FromArgb(Color.Blue.A, Color.Blue);
            selection.LineWeightScaleFactor = 5f;
            CADFrame.Model.Invalidate();
        }

        public void EnableInfos(bool enable = true)
        {
            // After vb's value is set, Infos_EditValueChanged is called directly with a null
            // sender, so the infos react at once.
            vb.EditValue = enable;
            Infos_EditValueChanged(null, EventArgs.Empty);
        }
        /// <summary>
        /// Loads layers and then entities from cadvars. With clear on, the model is emptied and
        /// AddNewLayers runs on its layers. With fit on, the view fits everything. Errors is reset
        /// and then gets CreateCAD's warning or an exception message, and either case returns
        /// false.
        /// </summary>
        public bool LoadEntitiesToBox(XglCadVariables cadvars, bool fit, bool clear = true)
        {
            if (clear)
                CADFrame.Model.Clear();

            WorkingDir = cadvars.WorkingDir;
            bool success = true;
            try
            {
                Errors.Clear();
                //layers
                List<Layer> layers = new List<Layer>();
                // A LayerEx with ID above 0 is cloned. Any other layer is rebuilt as a plain Layer
                // with its name, color, visibility and lock.
                foreach (var layer in cadvars.Layers)
                {
                    if (layer is LayerEx && (layer as LayerEx).ID > 0)
                        layers.Add((layer as LayerEx).Clone() as LayerEx);
                    else
                    {
                        layers.Add(new Layer(layer.Name, layer.Color, layer.Visible) { Locked = layer.Locked });
                    }
                }
                
                if (clear)
                    CADFrame.Model.Clear();

                WorkingDir = cadvars.WorkingDir;
                //Importa lista de layers para o control
                if (cadvars.Layers != null)
                {
                    // The cadvars layers themselves are merged into the model by name through
                    // AddLayers.
                    AddLayers(cadvars.Layers); // restante das layers que faltam mesclar (compatibilidade com outras versões)
                }
                if (clear)
                    AddNewLayers(CADFrame.Model.Layers);
                //Carrega entidades.

                if (!CreateCAD(cadvars, out string warning))
                {
                    // When CreateCAD fails, its warning is recorded, but fitting and repaint still
                    // happen before false is returned.
                    Errors.Add(warning);
                    success = false;
                }

                if (fit)
                {
                    CADFrame.Model.ZoomFit();
                }
                CADFrame.Model.Invalidate();
                return success;
            }
            catch (Exception ex)
            {
                // An exception skips fitting and repaint, and only its message is kept.
                Errors.Add(ex.Message);
                return false;
            }
        }
        public void Clear()
        {
            // Clearing is a reload of empty variables with clear on and no fit. The result is not
            // used.
            bool ok = LoadEntitiesToBox(new XglCadVariables() { }, false, true);
        }
        /// <summary>
        /// Merges layers into the model by name. New names are added, and existing ones get color,
        /// line type, weight, visibility and lock from the incoming layer. An empty list changes
        /// nothing.
        /// </summary>
        private void AddLayers(List<Layer> ls)
        {
            if (ls.Count == 0)
                return;

            var Layers = CADFrame.Model.Layers;
            // When the model and ls both contain a visible layer, index 0 of the model's layers is
            // replaced by the first visible layer of ls before the merge.
            Layer newSelectedLayer = ls.FirstOrDefault(l => l.Visible == true);
            if (Layers.Any(l => l.Visible == true) && newSelectedLayer != null)
                Layers[0] = newSelectedLayer;
            foreach (var item in ls)
            {
                if (!Layers.Contains(item.Name))
                    Layers.Add(item);
                else
                {
                    Layer lay = Layers.FirstOrDefault(l => l.Name == item.Name);
                    if (lay != null)
                    {
                        lay.Color = item.Color;
                        lay.LineTypeName = item.LineTypeName;
                        lay.LineWeight = item.LineWeight;
                        lay.Visible = item.Visible;
                        lay.Locked = item.Locked;
                    }
                }
            }
        }
    }


}
