using System;
using System.Collections.Generic;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Controls the selection of entities within a 3D model using Eyeshot's Workspace.
    /// </summary>
    public class SelectionController : BaseController
    {
        /// <summary>
        /// Handles the SelectionChanged event for the model's workspace.
        /// </summary>
        private Workspace.SelectionChangedEventHandler HandleEvent;

        /// <summary>
        /// Event triggered when the selection changes within the model.
        /// </summary>
        public event SelectionChanged OnSelectionChanged;

        /// <summary>
        /// List of entities that are currently selected.
        /// </summary>
        public List<Entity> SelectionChangedEntities { get; protected set; }

        /// <summary>
        /// List of vertices that are currently selected.
        /// </summary>
        public List<Point3D> SelectionChangedVertices { get; protected set; }

        /// <summary>
        /// List of edges that are currently selected.
        /// </summary>
        public List<Brep.Edge> SelectionChangedEdges { get; protected set; }

        /// <summary>
        /// List of faces that are currently selected.
        /// </summary>
        public List<object> SelectionChangedFaces { get; protected set; }

        /// <summary>
        /// List of entities that have lost their selection.
        /// </summary>
        public List<Entity> UnselectionChangedEntities { get; protected set; }

        /// <summary>
        /// List of vertices that have lost their selection.
        /// </summary>
        public List<Point3D> UnselectionChangedVertices { get; protected set; }

        /// <summary>
        /// List of edges that have lost their selection.
        /// </summary>
        public List<Brep.Edge> UnselectionChangedEdges { get; protected set; }

        /// <summary>
        /// List of faces that have lost their selection.
        /// </summary>
        public List<object> UnselectionChangedFaces { get; protected set; }

        /// <summary>
        /// Boolean flag to control whether selection change notifications should be processed.
        /// </summary>
        protected bool LockNotifications;

        /// <summary>
        /// Returns a list of all currently selected entities in the model.
        /// </summary>
        public List<Entity> SelectedEntities
        {
            // Taken fresh from the model on every read; it reflects the live selection, not the
            // change lists.
            get { return Model.GetSelected(); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionController"/> class.
        /// </summary>
        /// <param name="md">The ModelDesign associated with this controller.</param>
        public SelectionController(ModelDesign md) : base(md)
        {
            // Lists are created before the event subscription, so the handler never sees null
            // lists.
            SelectionControllerInit();
        }

        /// <summary>
        /// Finalizer for the <see cref="SelectionController"/> class. Cleans up resources when the instance is destroyed.
        /// </summary>
        ~SelectionController()
        {
            // Unsubscribe from events
            Model.SelectionChanged -= HandleEvent;

            // Clear selection data
            SelectionChangedEntities.Clear();
            // Clearing lists owned only by this instance frees nothing extra, since they are
            // collected along with it.
            SelectionChangedVertices.Clear();
            SelectionChangedEdges.Clear();
            SelectionChangedFaces.Clear();
            UnselectionChangedEntities.Clear();
            UnselectionChangedVertices.Clear();
            UnselectionChangedEdges.Clear();
            UnselectionChangedFaces.Clear();
        }

        /// <summary>
        /// Initializes the selection controller and sets up event handling for selection changes.
        /// </summary>
        private void SelectionControllerInit()
        {
            SelectionChangedEntities = new List<Entity>();
            SelectionChangedVertices = new List<Point3D>();
            SelectionChangedEdges = new List<Brep.Edge>();
            SelectionChangedFaces = new List<object>();

            UnselectionChangedEntities = new List<Entity>();
            UnselectionChangedVertices = new List<Point3D>();
            UnselectionChangedEdges = new List<Brep.Edge>();
            UnselectionChangedFaces = new List<object>();

            // Subscribe to the model's SelectionChanged event
            HandleEvent = new Workspace.SelectionChangedEventHandler(ModelLayout_SelectionChanged);
            // The handler is kept in a field so the same delegate instance can be removed later in
            // the finalizer.
            Model.SelectionChanged += HandleEvent;
        }

        /// <summary>
        /// Clears the selection and resets all lists of selected items.
        /// </summary>
        public void Clear()
        {
            Model.Entities.ClearSelection();
            // The change lists are emptied after the model selection is cleared, so they stay
            // empty even if clearing raised a change event that refilled them.
            ClearSelectionChanged();
        }

        /// <summary>
        /// Clears the lists of changed selected and unselected items.
        /// </summary>
        protected void ClearSelectionChanged()
        {
            SelectionChangedEntities.Clear();
            SelectionChangedVertices.Clear();
            SelectionChangedEdges.Clear();
            SelectionChangedFaces.Clear();

            UnselectionChangedEntities.Clear();
            UnselectionChangedVertices.Clear();
            UnselectionChangedEdges.Clear();
            UnselectionChangedFaces.Clear();
        }

        /// <summary>
        /// Sets the selection state for the specified entities.
        /// </summary>
        /// <param name="selected">List of entities to be selected.</param>
        /// <param name="unselected">List of entities to be unselected.</param>
        public void SetSelection(List<Entity> selected, List<Entity> unselected)
        {
            // Only the entity lists are reset here; vertex, edge and face lists from an earlier
            // workspace event stay as they were.
            SelectionChangedEntities.Clear();
            // Both lists must be non-null; an entity that appears in both ends up unselected,
            // because unselection runs second.
            for (int i = 0; i < selected.Count; i++)
            {
                // Setting Selected directly does not raise the workspace SelectionChanged event as
                // far as this class handles it, so observers learn of the change only through the
                // notification below.
                selected[i].Selected = true;
                SelectionChangedEntities.Add(selected[i]);
            }

            UnselectionChangedEntities.Clear();
            for (int i = 0; i < unselected.Count; i++)
            {
                unselected[i].Selected = false;
                UnselectionChangedEntities.Add(unselected[i]);
            }

            // Notify all subscribers about the selection change
            if (!NotifySelectionChanged())
            {
                // Rejection clears every selected entity in the model, not just the ones passed
                // in, and the changed lists keep their contents afterwards.
                Model.Entities.ClearSelection();
            }
        }

        /// <summary>
        /// Event handler for the SelectionChanged event in the model's workspace.
        /// </summary>
        protected virtual void ModelLayout_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each event replaces the previous change record, so the lists only ever hold the
            // latest change and never accumulate.
            ClearSelectionChanged();

            for (int i = 0; i < e.AddedItems.Count;)
            {
                var item = e.AddedItems[i];
                if (item is SelectedFace)
                {
                    var faceItem = (SelectedFace)item;
                    var entityItem = faceItem.Item;
                    if (entityItem is Mesh)
                    {
                        var meshItem = (Mesh)entityItem;
                        // Faces from Mesh, Brep and Solid all go into one List of object, so
                        // readers must test the element type themselves.
                        SelectionChangedFaces.Add(meshItem.Faces[faceItem.Index]);
                    }
                    else if (entityItem is Brep)
                    {
                        var brepItem = (Brep)entityItem;
                        if (faceItem.ShellIndex == 0)
                        {
                            SelectionChangedFaces.Add(brepItem.Faces[faceItem.Index]);
                        }
                        else
                        {
                            // ShellIndex 0 means the outer shell; shell n maps to Inners[n - 1],
                            // so ShellIndex 2 reads Inners[1][Index].
                            SelectionChangedFaces.Add(brepItem.Inners[faceItem.ShellIndex - 1][faceItem.Index]);
                        }
                    }
                    else if (entityItem is Solid)
                    {
                        var solidItem = (Solid)entityItem;
                        SelectionChangedFaces.Add(solidItem.Faces[faceItem.Index]);
                    }
                }
                else if (item is SelectedEdge)
                {
                    var edgeItem = (SelectedEdge)item;
                    var entityItem = edgeItem.Item;
                    if (entityItem is Brep)
                    {
                        var brepItem = (Brep)entityItem;
                        // Only Brep edges are recorded; edge picks on other entity types are
                        // dropped.
                        SelectionChangedEdges.Add(brepItem.Edges[edgeItem.Index]);
                    }
                }
                else if (item is SelectedVertex)
                {
                    var vertexItem = (SelectedVertex)item;
                    var entityItem = vertexItem.Item;
                    if (entityItem is Brep)
                    {
                        var brepItem = (Brep)entityItem;
                        // Only Brep vertices are recorded; vertex picks on other entity types are
                        // dropped without notice.
                        SelectionChangedVertices.Add(((Entity)brepItem).Vertices[vertexItem.Index]);
                    }
                }
                else
                {
                    // Whole-entity picks land here, and so does any subitem type not handled
                    // above; its Item is cast to Entity, which throws if it is not one.
                    SelectionChangedEntities.Add((Entity)e.AddedItems[i].Item);
                }
                i++;
            }

            for (int i = 0; i < e.RemovedItems.Count;)
            {
                var item = e.RemovedItems[i];
                if (item is SelectedFace)
                {
                    var faceItem = (SelectedFace)item;
                    var entityItem = faceItem.Item;
                    if (entityItem is Mesh)
                    {
                        var meshItem = (Mesh)entityItem;
                        UnselectionChangedFaces.Add(meshItem.Faces[faceItem.Index]);
                    }
                    else if (entityItem is Brep)
                    {
                        var brepItem = (Brep)entityItem;
                        if (faceItem.ShellIndex == 0)
                        {
                            UnselectionChangedFaces.Add(brepItem.Faces[faceItem.Index]);
                        }
                        else
                        {
                            // Same shell mapping as for added faces: ShellIndex n maps to Inners[n
                            // - 1].
                            UnselectionChangedFaces.Add(brepItem.Inners[faceItem.ShellIndex - 1][faceItem.Index]);
                        }
                    }
                    else if (entityItem is Solid)
                    {
                        var solidItem = (Solid)entityItem;
                        UnselectionChangedFaces.Add(solidItem.Faces[faceItem.Index]);
                    }
                }
                else if (item is SelectedEdge)
                {
                    var edgeItem = (SelectedEdge)item;
                    var entityItem = edgeItem.Item;
                    if (entityItem is Brep)
                    {
                        var brepItem = (Brep)entityItem;
                        UnselectionChangedEdges.Add(brepItem.Edges[edgeItem.Index]);
                    }
                }
                else if (item is SelectedVertex)
                {
                    var vertexItem = (SelectedVertex)item;
                    var entityItem = vertexItem.Item;
                    if (entityItem is Brep)
                    {
                        var brepItem = (Brep)entityItem;
                        UnselectionChangedVertices.Add(((Entity)brepItem).Vertices[vertexItem.Index]);
                    }
                }
                else
                {
                    // Same fallthrough as for added items: any unmatched item type is treated as a
                    // whole entity.
                    UnselectionChangedEntities.Add((Entity)e.RemovedItems[i].Item);
                }
                i++;
            }

            // Notify all subscribers about the selection change
            if (!NotifySelectionChanged())
            {
                // A rejected user pick wipes the whole model selection; the changed and unchanged
                // lists still describe the rejected change.
                Model.Entities.ClearSelection();
            }
        }

        /// <summary>
        /// Notifies all observers about the selection change.
        /// </summary>
        protected bool NotifySelectionChanged()
        {
            bool success = true;
            // With no subscribers or with LockNotifications set, the result is true, so a
            // selection change is never rolled back in either case.
            if (OnSelectionChanged != null && !LockNotifications)
            {
                var observers = OnSelectionChanged.GetInvocationList();
                for (int i = 0; i < observers.Length; i++)
                {
                    // Short-circuit: once one observer returns false, the rest are never called,
                    // so listeners late in the invocation list can miss a change that an earlier
                    // one rejected.
                    success = success && ((SelectionChanged)observers[i])(this);
                }
            }
            return success;
        }
    }
}
