// Stand-in for devDept Eyeshot (devDept.Eyeshot.Control): a plain Windows Forms control keeping the model and its view; it draws nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;

namespace devDept.Eyeshot.Control
{
    /// <summary>
    /// Imitates the CAD library's workspace control as a plain Windows Forms control that keeps
    /// entities, layers, blocks and viewports and works out picking and camera changes with its own
    /// screen projection. Nothing is ever rendered. Camera changes run through the workspace's
    /// MoveCamera, which raises CameraMoveBegin, CameraMoveEnd and then CameraChanged around each
    /// change.
    /// </summary>
    public class CameraMoveEventArgs : EventArgs
    {
        public CameraMoveEventArgs(Viewport viewport) { Viewport = viewport; }
        public Viewport Viewport { get; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IList<SelectedItem> added, IList<SelectedItem> removed) { AddedItems = added; RemovedItems = removed; }
        public IList<SelectedItem> AddedItems { get; }
        public IList<SelectedItem> RemovedItems { get; }
    }

    /// <summary>The viewports of a workspace; Add returns the new index.</summary>
    public class ViewportList : List<Viewport>
    {
        readonly Workspace owner;
        public ViewportList(Workspace owner) { this.owner = owner; }
        /// <summary>Adds the viewport to the workspace; returns its index.</summary>
        public new int Add(Viewport v) { if (v.Owner == null) v.Owner = owner; base.Add(v); return Count - 1; }
    }

    public interface IWorkspace
    {
        EntityList Entities { get; }
        BlockKeyedCollection Blocks { get; }
        LayerKeyedCollection Layers { get; }
    }

    public class Workspace : UserControl, IWorkspace
    {
        public delegate void CameraMoveEventHandler(object sender, CameraMoveEventArgs e);
        public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
        public enum assemblySelectionType { Leaf, Branch, PickDeep }

        /// <summary>The CAD library's licence unlock (its trial and expiry). No licence is present
        /// here, so it always refuses.</summary>
        public static void UnLock(string serial = null, bool force = false)
        {
            throw new InvalidOperationException("No licence for the CAD library is present.");
        }

        public Workspace()
        {
            Viewports = new ViewportList(this);
            Entities.Owner = this; TempEntities.Owner = this;
            CurrentBlock = new Block("RootBlock");
        }

        public EntityList Entities { get; } = new EntityList();
        public EntityList TempEntities { get; } = new EntityList();
        public LayerKeyedCollection Layers { get; } = new LayerKeyedCollection { new Layer("Default") };
        public BlockKeyedCollection Blocks { get; } = new BlockKeyedCollection();
        public TextStyleKeyedCollection TextStyles { get; } = new TextStyleKeyedCollection { new TextStyle("Default", "Arial", fontStyle.Regular, 1) };
        public LineTypeKeyedCollection LineTypes { get; } = new LineTypeKeyedCollection();
        public MaterialKeyedCollection Materials { get; } = new MaterialKeyedCollection();
        public Block CurrentBlock { get; set; }
        public ViewportList Viewports { get; }
        public int ActiveViewportIndex { get; set; }
        /// <summary>The viewport worked in; a workspace with none gets a default one.</summary>
        public Viewport ActiveViewport
        {
            get
            {
                if (Viewports.Count == 0) Viewports.Add(new Viewport(this));
                return Viewports[Math.Max(0, Math.Min(ActiveViewportIndex, Viewports.Count - 1))];
            }
        }
        public actionType ActionMode { get; set; }
        public selectionFilterType SelectionFilterMode { get; set; }
        public assemblySelectionType AssemblySelectionMode { get; set; }
        public viewportLayoutType LayoutMode { get; set; }
        public double ChordalErr { get; set; } = 0.1;
        public bool ForceHardwareAcceleration { get; set; }
        public bool AskForHardwareAcceleration { get; set; }
        public int MinimumFramerate { get; set; }
        public int PickBoxSize { get; set; } = 5;
        public int ViewportsGap { get; set; } = 4;
        public Point MouseLocation { get; set; }
        public rendererType Renderer { get; set; }
        public DisplayModeSettings Rendered { get; } = new DisplayModeSettings();
        public DisplayModeSettings Shaded { get; } = new DisplayModeSettings();
        public DisplayModeSettings Wireframe { get; } = new DisplayModeSettings();
        public SelectionSettings Selection { get; } = new SelectionSettings();
        /// <summary>The render context: plain, every drawing call is a no-op.</summary>
        public RenderContextBase RenderContext { get; } = new RenderContextBase();
        public ProgressBarSettings ProgressBar { get; } = new ProgressBarSettings();

        public event CameraMoveEventHandler CameraMoveBegin;
        public event CameraMoveEventHandler CameraChanged;
        public event CameraMoveEventHandler CameraMoveEnd;
        public event SelectionChangedEventHandler SelectionChanged;
        public event WorkUnit.WorkCompletedEventHandler WorkCompleted;
        public event WorkUnit.WorkFailedEventHandler WorkFailed;
        public event WorkUnit.WorkCancelledEventHandler WorkCancelled;
        public event WorkUnit.ProgressChangedEventHandler ProgressChanged;

        /// <summary>Runs a camera change of the viewport between CameraMoveBegin and CameraMoveEnd (then CameraChanged).</summary>
        internal void MoveCamera(Viewport vp, Action change)
        {
            var e = new CameraMoveEventArgs(vp);
            OnCameraMoveBegin(this, e);
            change();
            OnCameraMoveEnd(this, e);
            CameraChanged?.Invoke(this, e);
            Invalidate();
        }
        protected virtual void OnCameraMoveBegin(object sender, CameraMoveEventArgs e) { CameraMoveBegin?.Invoke(sender, e); }
        protected virtual void OnCameraMoveEnd(object sender, CameraMoveEventArgs e) { CameraMoveEnd?.Invoke(sender, e); }
        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e) { SelectionChanged?.Invoke(this, e); }
        protected virtual void OnWorkCompleted(WorkCompletedEventArgs e) { WorkCompleted?.Invoke(this, e); }

        /// <summary>Runs the work unit now; raises WorkCompleted, or WorkFailed when it throws.</summary>
        public void StartWork(WorkUnit workUnit)
        {
            // In this stub the work unit runs at once on the caller's thread, whereas the
            // library's StartWork runs it in the background and returns straight away. So
            // WorkCompleted or WorkFailed has already been raised when this call returns. With no
            // WorkFailed handler, the exception reaches the caller.
            workUnit.ProgressChanged += (s, e) => ProgressChanged?.Invoke(this, e);
            try { workUnit.DoWork(); }
            catch (Exception ex)
            {
                if (WorkFailed == null) throw;
                WorkFailed(this, new WorkUnit.WorkFailedEventArgs(workUnit, ex));
                return;
            }
            workUnit.WorkCompletedCallback(this);
            OnWorkCompleted(new WorkCompletedEventArgs(workUnit));
        }
        /// <summary>
        /// Always false in this stub, because work never outlives the StartWork call that ran it.
        /// For the same reason CancelWork has an empty body and cancels nothing.
        /// </summary>
        public bool IsBusy { get { return false; } }
        public void CancelWork() { }

        /// <summary>Selects the entity at the index and raises SelectionChanged.</summary>
        public void SetSelection(int index, bool selected)
        {
            var e = Entities[index];
            if (e.Selected == selected) return;
            e.Selected = selected;
            var item = new List<SelectedItem> { new SelectedItem(e) };
            OnSelectionChanged(selected ? new SelectionChangedEventArgs(item, new List<SelectedItem>()) : new SelectionChangedEventArgs(new List<SelectedItem>(), item));
        }
        // ---- selection by the mouse, as the action mode asks ----
        Point? boxStart;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsBoxAction(ActionMode)) boxStart = e.Location;
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            var mode = ActionMode;
            if (IsBoxAction(mode) && boxStart.HasValue && boxStart.Value != e.Location)
            {
                var a = boxStart.Value; var b = e.Location;
                var rect = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
                bool enclosed = mode == actionType.SelectionBoxEnclosed;
                var ids = enclosed ? GetEnclosedEntities(rect) : GetCrossingIds(rect);
                SelectIds(ids, mode != actionType.DeselectByBox);
            }
            else if (mode == actionType.SelectByPick || mode == actionType.SelectVisibleByPick || mode == actionType.DeselectByPick || IsBoxAction(mode))
            {
                int i = GetEntityUnderMouseCursor(e.Location);
                if (i >= 0) SelectIds(new[] { i }, mode != actionType.DeselectByPick && mode != actionType.DeselectByBox);
            }
            boxStart = null;
        }
        static bool IsBoxAction(actionType m) { return m == actionType.SelectByBox || m == actionType.SelectVisibleByBox || m == actionType.DeselectByBox || m == actionType.SelectionBox || m == actionType.SelectionBoxEnclosed; }
        int[] GetCrossingIds(Rectangle rect) { GetCrossingEntities(rect, true, out int[] ids, true); return ids; }
        /// <summary>Entities lying wholly inside the screen rectangle (ids by reference).</summary>
        public SelectedItem[] GetEnclosedEntities(Rectangle rect, bool visibleOnly, ref int[] ids, bool firstLevel)
        {
            ids = GetEnclosedEntities(rect, visibleOnly);
            return ids.Select(i => new SelectedItem(Entities[i])).ToArray();
        }
        /// <summary>Visible entities lying wholly inside the screen rectangle.</summary>
        public int[] GetEnclosedEntities(Rectangle rect, bool visibleOnly = true)
        {
            var vp = ActiveViewport; var list = new List<int>();
            for (int i = 0; i < Entities.Count; i++)
            {
                var e = Entities[i];
                if (visibleOnly && !e.Visible) continue;
                var pts = ScreenPolyline(vp, e);
                if (pts.Count > 0 && pts.All(p => p.X >= rect.Left && p.X <= rect.Right && p.Y >= rect.Top && p.Y <= rect.Bottom)) list.Add(i);
            }
            return list.ToArray();
        }
        void SelectIds(IEnumerable<int> ids, bool select)
        {
            var changed = new List<SelectedItem>();
            foreach (var i in ids)
            {
                var e = Entities[i];
                if (e.Selected == select || (select && !e.Selectable)) continue;
                e.Selected = select; changed.Add(new SelectedItem(e));
            }
            if (changed.Count > 0) OnSelectionChanged(select ? new SelectionChangedEventArgs(changed, new List<SelectedItem>()) : new SelectionChangedEventArgs(new List<SelectedItem>(), changed));
        }

        public void ClearSelection()
        {
            var removed = Entities.Where(e => e.Selected).Select(e => new SelectedItem(e)).ToList();
            Entities.ClearSelection();
            if (removed.Count > 0) OnSelectionChanged(new SelectionChangedEventArgs(new List<SelectedItem>(), removed));
        }

        // ---- view: all go to the active viewport; nothing is drawn ----
        public void ZoomFit() { ActiveViewport.ZoomFit(); }
        /// <summary>
        /// includeLabels is ignored in this stub. The overload below also ignores selected and
        /// marginPercent, so it fits exactly the given entities with no margin.
        /// </summary>
        public void ZoomFit(bool includeLabels) { ActiveViewport.ZoomFit(); }
        public void ZoomFit(IList<Entity> entities, bool selected, int marginPercent = 0) { ActiveViewport.ZoomFit(entities); }
        public virtual void ZoomWindow(Point p1, Point p2) { ActiveViewport.ZoomWindow(p1, p2); }
        /// <summary>
        /// mousePos and animate are ignored in this stub, so the camera changes at once. The zoom
        /// factor is scaled by 1.1 for each 120 units of dy; for example, dy = 240 multiplies it by
        /// 1.21.
        /// </summary>
        public virtual void ZoomCamera(Point mousePos, int dy, bool animate) { var vp = ActiveViewport; MoveCamera(vp, () => vp.Camera.ZoomFactor *= Math.Pow(1.1, dy / 120.0)); }
        public void SetView(viewType view) { ActiveViewport.SetView(view); }
        public void SetView(viewType view, bool zoomFit, bool animate) { ActiveViewport.SetView(view); if (zoomFit) ZoomFit(); }
        /// <summary>Looks along -direction (the direction points to the viewer).</summary>
        public void SetView(Vector3D direction, bool zoomFit, double marginPercent, bool animate)
        {
            var n = (Vector3D)direction.Clone(); n.Normalize();
            if (n.IsZero) return;
            var vp = ActiveViewport; var cam = vp.Camera;
            MoveCamera(vp, () => { cam.ViewNormal = n; cam.UpVector = Math.Abs(n.Z) > 0.99 ? Vector3D.AxisY : Vector3D.AxisZ; });
            if (zoomFit) ZoomFit();
        }
        /// <summary>
        /// keepTarget is dropped in this stub, and the view is set as in the overload above.
        /// </summary>
        public void SetView(Vector3D direction, bool zoomFit, bool keepTarget, double marginPercent, bool animate) { SetView(direction, zoomFit, marginPercent, animate); }
        public void SetView(Quaternion rotation, Point3D target, double distance, double zoomFactor, bool animate = false)
        {
            var vp = ActiveViewport; var cam = vp.Camera;
            MoveCamera(vp, () => { cam.Rotation = rotation; cam.Target = (Point3D)target.Clone(); cam.Distance = distance; cam.ZoomFactor = zoomFactor; });
        }
        public void Invalidate(bool redraw) { Invalidate(); }
        public virtual void UpdateViewportsSizeAndLocation()
        {
            // a single viewport fills the control; layouts of several are sized by their owner
            if (Viewports != null && Viewports.Count == 1) { Viewports[0].Size = ClientSize; Viewports[0].Location = Point.Empty; }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (Viewports != null) UpdateViewportsSizeAndLocation(); }
        /// <summary>
        /// These three have empty bodies in this stub. No back buffer is painted, no buffers are
        /// swapped and nothing is copied to the clipboard.
        /// </summary>
        public void PaintBackBuffer() { }
        public void SwapBuffers() { }
        public void CopyToClipboardRaster() { }
        /// <summary>
        /// In this stub the bitmap is blank rather than a rendering of the scene. Its size is the
        /// control's size times scale, at least 1×1; for example, a 400×300 control at scale 0.5
        /// gives 200×150.
        /// </summary>
        public Bitmap RenderToBitmap(double scale) { return new Bitmap(Math.Max(1, (int)(Width * scale)), Math.Max(1, (int)(Height * scale))); }
        /// <summary>Writes the text; returns its size measured with the font.</summary>
        public Size DrawText(int x, int y, string text, Font font, Color color, Color backColor, ContentAlignment align) { return TextRenderer.MeasureText(text ?? "", font); }
        /// <summary>
        /// In this stub neither DrawText overload draws anything. They only return the text's
        /// measured size, and a null text is measured as empty.
        /// </summary>
        public Size DrawText(int x, int y, string text, Font font, Color color, ContentAlignment align) { return TextRenderer.MeasureText(text ?? "", font); }
        /// <summary>
        /// Draws nothing in this stub.
        /// </summary>
        public void DrawImage(int x, int y, Image image) { }

        protected virtual void DrawOverlay(DrawSceneParams data) { }
        protected virtual void DrawViewport(DrawSceneParams myParams) { }

        public int GetViewportUnderMouse(Point mousePos)
        {
            for (int i = 0; i < Viewports.Count; i++) if (new Rectangle(Viewports[i].Location, Viewports[i].Size).Contains(mousePos)) return i;
            return Viewports.Count > 0 ? 0 : -1;
        }
        public Point3D WorldToScreen(Point3D p) { return ActiveViewport.WorldToScreen(p); }
        public Point3D[] ScreenToWorld(IList<Point> points) { return ActiveViewport.ScreenToWorld(points); }
        public bool ScreenToPlane(Point mousePos, Plane plane, out Point3D point) { return ActiveViewport.ScreenToPlane(mousePos, plane, out point); }

        /// <summary>Index of the visible entity nearest the mouse within the pick box, or -1.</summary>
        public int GetEntityUnderMouseCursor(Point mousePos, bool firstOnly = true)
        {
            // firstOnly is ignored in this stub. Hits come from each entity's projected outline
            // crossing the pick box, not from the rendered image.
            var hits = GetCrossingEntities(new Rectangle(mousePos.X - PickBoxSize / 2, mousePos.Y - PickBoxSize / 2, PickBoxSize, PickBoxSize), true, out int[] ids, true);
            return ids.Length > 0 ? ids[0] : -1;
        }
        /// <summary>Visible entities whose screen-projected geometry crosses the rectangle (screen pixels, y down).</summary>
        public SelectedItem[] GetCrossingEntities(Rectangle rect, bool visibleOnly, out int[] ids, bool firstLevel)
        {
            var vp = ActiveViewport; var list = new List<int>();
            var r = new RectangleF(rect.X, rect.Y, Math.Max(rect.Width, 1), Math.Max(rect.Height, 1));
            for (int i = 0; i < Entities.Count; i++)
            {
                var e = Entities[i];
                if (visibleOnly && !e.Visible) continue;
                var pts = ScreenPolyline(vp, e);
                if (pts.Count == 1 ? r.Contains(pts[0]) : Enumerable.Range(1, pts.Count - 1).Any(k => SegmentCrossesRect(pts[k - 1], pts[k], r))) list.Add(i);
            }
            ids = list.ToArray();
            return list.Select(i => new SelectedItem(Entities[i])).ToArray();
        }
        static List<PointF> ScreenPolyline(Viewport vp, Entity e)
        {
            IEnumerable<Point3D> pts = e is CurveEntity c ? (IEnumerable<Point3D>)c.ConvertToLinearPath(0.01).Vertices : e.ExtentPoints();
            return pts.Where(p => p != null).Select(p => { var s = vp.WorldToScreen(p); return new PointF((float)s.X, (float)(vp.ScreenHeight - s.Y)); }).ToList();
        }
        static bool SegmentCrossesRect(PointF a, PointF b, RectangleF r)
        {
            if (r.Contains(a) || r.Contains(b)) return true;
            var c = new[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
            for (int i = 0; i < 4; i++) if (Cross(a, b, c[i], c[(i + 1) % 4])) return true;
            return false;
        }
        static bool Cross(PointF p1, PointF p2, PointF q1, PointF q2)
        {
            double d1 = Orient(q1, q2, p1), d2 = Orient(q1, q2, p2), d3 = Orient(p1, p2, q1), d4 = Orient(p1, p2, q2);
            return d1 * d2 <= 0 && d3 * d4 <= 0;
        }
        static double Orient(PointF a, PointF b, PointF c) { return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X); }

        /// <summary>Makes the viewports ready: a workspace with none gets a default one; the others are sized.</summary>
        public void InitializeViewports()
        {
            if (Viewports.Count == 0) Viewports.Add(new Viewport(this));
            UpdateViewportsSizeAndLocation();
        }

        /// <summary>Triangle of the mesh under the screen pixel (nearest to the viewer): the point hit and the triangle vertex
        /// nearest to it; vertex -1 when no triangle is hit.</summary>
        public void FindClosestTriangle(IFace face, Point mousePos, out Point3D point, out int vertex)
        {
            point = null; vertex = -1;
            if (!(face is Mesh m)) return;
            var vp = ActiveViewport; double bestDepth = double.MinValue;
            double mx = mousePos.X, my = vp.ScreenHeight - mousePos.Y;
            foreach (var t in m.Triangles)
            {
                int[] idx = { t.V1, t.V2, t.V3 };
                var s = idx.Select(i => vp.WorldToScreen(m.Vertices[i])).ToArray();
                double den = (s[1].Y - s[2].Y) * (s[0].X - s[2].X) + (s[2].X - s[1].X) * (s[0].Y - s[2].Y);
                if (Math.Abs(den) < 1e-12) continue;
                double a = ((s[1].Y - s[2].Y) * (mx - s[2].X) + (s[2].X - s[1].X) * (my - s[2].Y)) / den;
                double b = ((s[2].Y - s[0].Y) * (mx - s[2].X) + (s[0].X - s[2].X) * (my - s[2].Y)) / den;
                double c = 1 - a - b;
                if (a < 0 || b < 0 || c < 0) continue;
                double depth = a * s[0].Z + b * s[1].Z + c * s[2].Z;
                if (depth <= bestDepth) continue;
                bestDepth = depth;
                var v = idx.Select(i => m.Vertices[i]).ToArray();
                point = new Point3D(a * v[0].X + b * v[1].X + c * v[2].X, a * v[0].Y + b * v[1].Y + c * v[2].Y, a * v[0].Z + b * v[1].Z + c * v[2].Z);
                double[] w = { a, b, c };
                vertex = idx[Array.IndexOf(w, w.Max())];
            }
        }

        /// <summary>Recomputes the bounding boxes of the entities.</summary>
        public void UpdateBoundingBox() { foreach (var e in Entities) e.UpdateBoundingBox(); }
        /// <summary>Bounding box of the visible entities.</summary>
        public void GetBoundingBox(out Point3D boxMin, out Point3D boxMax) { Entities.GetBoundingBox(out boxMin, out boxMax); }
        public virtual void Clear() { Entities.Clear(); TempEntities.Clear(); Blocks.Clear(); }
    }

    public class Design : Workspace
    {
        public Design() { }
        /// <summary>Saves the model through the serializer (not available here: the native format has no writer).</summary>
        /// <summary>Copies the entities (cloned), layers, blocks, text styles and line types into another workspace.</summary>
        public void CopyTo(Workspace other, bool includeViews = false)
        {
            foreach (var l in Layers) if (!other.Layers.Contains(l.Name)) other.Layers.Add(l);
            foreach (var b in Blocks) if (!other.Blocks.Contains(b.Name)) other.Blocks.Add((Block)b.Clone());
            foreach (var s in TextStyles) if (!other.TextStyles.Contains(s.Name)) other.TextStyles.Add(s);
            foreach (var t in LineTypes) if (!other.LineTypes.Contains(t.Name)) other.LineTypes.Add(t);
            other.Entities.AddRange(Entities.Select(e => (Entity)e.Clone()));
        }
        /// <summary>Opens a file of the native format (not available here: the native format has no reader).</summary>
        public void OpenFile(string fileName, object password = null, object serializer = null)
        {
            throw new NotSupportedException("The native CAD file format cannot be read here: " + fileName);
        }
        public void SaveFile(string fileName, object tag, devDept.Serialization.contentType content, devDept.Serialization.FileSerializer serializer)
        {
            // Always throws in this stub, so no file is written and the tag, content and
            // serializer arguments are never read.
            throw new NotSupportedException("The native CAD file format cannot be written here: " + fileName);
        }
    }

    public enum projectionType { Perspective, Parallel }

    /// <summary>The view: looks at Target along -ViewNormal, Up on screen; ZoomFactor is pixels per unit.</summary>
    public class Camera
    {
        public Point3D Target { get; set; } = Point3D.Origin;
        public double Distance { get; set; } = 100;
        public Vector3D ViewNormal { get; set; } = Vector3D.AxisZ;
        public Vector3D UpVector { get; set; } = Vector3D.AxisY;
        public double ZoomFactor { get; set; } = 1;
        public projectionType ProjectionMode { get; set; } = projectionType.Parallel;
        public Quaternion Rotation { get; set; } = new Quaternion();
        public Point3D Location { get { return Target + Distance * ViewNormal; } }
        internal Vector3D Right { get { var r = Vector3D.Cross(UpVector, ViewNormal); r.Normalize(); return r; } }
        internal Vector3D Up { get { var u = Vector3D.Cross(ViewNormal, Right); u.Normalize(); return u; } }
        internal Camera Copy() { return new Camera { Target = (Point3D)Target.Clone(), Distance = Distance, ViewNormal = (Vector3D)ViewNormal.Clone(), UpVector = (Vector3D)UpVector.Clone(), ZoomFactor = ZoomFactor, ProjectionMode = ProjectionMode }; }
    }

    public class ToolBarButton
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class ToolBar
    {
        public enum positionType { Left, Right, HorizontalTopLeft, HorizontalTopCenter, HorizontalTopRight, VerticalMiddleLeft, VerticalMiddleRight }
        public positionType Position { get; set; }
        public bool Visible { get; set; } = true;
        public List<ToolBarButton> Buttons { get; } = new List<ToolBarButton>();
        internal Rectangle Bounds { get; set; }
        public bool Contains(Point p) { return Visible && Bounds.Contains(p); }
    }

    public class Viewport
    {
        public Viewport() { }
        public Viewport(Workspace owner) { Owner = owner; }
        public Viewport(Viewport another) { Owner = another.Owner; Camera = another.Camera.Copy(); Size = another.Size; Location = another.Location; }
        public Workspace Owner { get; internal set; }
        public Camera Camera { get; set; } = new Camera();
        Size size = new Size(800, 600);
        /// <summary>Pixel size (the owner's client area when it is the only viewport).</summary>
        public Size Size { get { return Owner != null && Owner.Width > 0 && Owner.Viewports.Count == 1 && Owner.Viewports[0] == this ? Owner.ClientSize : size; } set { size = value; } }
        public Point Location { get; set; }
        public viewType InitialView { get; set; } = viewType.Top;
        public displayType DisplayMode { get; set; }
        public ViewCubeIcon ViewCubeIcon { get; set; } = new ViewCubeIcon();
        public CoordinateSystemIcon CoordinateSystemIcon { get; set; } = new CoordinateSystemIcon();
        public OriginSymbol OriginSymbol { get; set; } = new OriginSymbol();
        public Grid Grid { get; set; } = new Grid();
        public BackgroundSettings Background { get; set; } = new BackgroundSettings();
        public ToolBar[] ToolBars { get; } = { new ToolBar() };
        public ToolBar ToolBar { get { return ToolBars[0]; } }
        public MouseSettings Pan { get; } = new MouseSettings();
        public MouseSettings Rotate { get; } = new MouseSettings();
        public MouseSettings Zoom { get; } = new MouseSettings();

        public void Invalidate() { Owner?.Invalidate(); }
        protected virtual void PreDrawOverlay(DrawSceneParams myParams) { }
        protected virtual void DrawBackground(RenderContextBase context, bool reflection, float reflectionIntensity, Color parentColor, Transformation pickMatrix) { }

        /// <summary>Height of the workspace the screen coordinates refer to.</summary>
        internal int ScreenHeight { get { return Owner != null && Owner.ClientSize.Height > 0 ? Owner.ClientSize.Height : Location.Y + Size.Height; } }

        /// <summary>World point to screen (workspace pixels): x right, y up from the workspace bottom, z toward the viewer.</summary>
        public Point3D WorldToScreen(Point3D p)
        {
            var c = Camera; var d = p - c.Target; double s = c.ZoomFactor;
            double sx = s * Vector3D.Dot(d, c.Right) + Size.Width / 2.0, sy = s * Vector3D.Dot(d, c.Up) + Size.Height / 2.0;
            double yDown = Location.Y + (Size.Height - sy);
            return new Point3D(Location.X + sx, ScreenHeight - yDown, Vector3D.Dot(d, c.ViewNormal));
        }
        public Point3D WorldToScreen(double x, double y, double z) { return WorldToScreen(new Point3D(x, y, z)); }
        /// <summary>Screen pixel (workspace, y down) to the world point on the plane through the target facing the viewer.</summary>
        public Point3D ScreenToWorld(Point p)
        {
            var c = Camera; double s = c.ZoomFactor;
            double lx = p.X - Location.X, ly = p.Y - Location.Y;
            double x = (lx - Size.Width / 2.0) / s, y = ((Size.Height - ly) - Size.Height / 2.0) / s;
            return c.Target + x * c.Right + y * c.Up;
        }
        public Point3D[] ScreenToWorld(IList<Point> points) { return points.Select(ScreenToWorld).ToArray(); }
        /// <summary>Points of the plane under the screen pixels (null where the plane is seen edge-on).</summary>
        public Point3D[] ScreenToPlane(IList<Point> points, Plane plane) { return points.Select(p => ScreenToPlane(p, plane, out var q) ? q : null).ToArray(); }
        /// <summary>Point of the plane under the screen pixel (along the view direction); false when the plane is seen edge-on.</summary>
        public bool ScreenToPlane(Point mousePos, Plane plane, out Point3D point)
        {
            point = null;
            var o = ScreenToWorld(mousePos); var dir = Camera.ViewNormal;
            double den = Vector3D.Dot(plane.AxisZ, dir);
            if (Math.Abs(den) < 1e-12) return false;
            double t = Vector3D.Dot(plane.AxisZ, plane.Origin - o) / den;
            point = o + t * dir;
            return true;
        }
        public Point ScreenToViewport(Point p) { return new Point(p.X - Location.X, p.Y - Location.Y); }
        public Point ViewportToScreen(Point p) { return new Point(p.X + Location.X, p.Y + Location.Y); }
        public Rectangle GetBounds() { return new Rectangle(Location, Size); }

        void Move(Action change) { if (Owner != null) Owner.MoveCamera(this, change); else change(); }
        public void SetView(viewType view) { Move(() => SetViewCore(view)); }
        void SetViewCore(viewType view)
        {
            var c = Camera;
            switch (view)
            {
                case viewType.Bottom: c.ViewNormal = Vector3D.AxisMinusZ; c.UpVector = Vector3D.AxisY; break;
                case viewType.Front: c.ViewNormal = Vector3D.AxisMinusY; c.UpVector = Vector3D.AxisZ; break;
                case viewType.Rear: c.ViewNormal = Vector3D.AxisY; c.UpVector = Vector3D.AxisZ; break;
                case viewType.Left: c.ViewNormal = Vector3D.AxisMinusX; c.UpVector = Vector3D.AxisZ; break;
                case viewType.Right: c.ViewNormal = Vector3D.AxisX; c.UpVector = Vector3D.AxisZ; break;
                case viewType.Isometric: { var n = new Vector3D(1, -1, 1); n.Normalize(); c.ViewNormal = n; c.UpVector = Vector3D.AxisZ; break; }
                default: c.ViewNormal = Vector3D.AxisZ; c.UpVector = Vector3D.AxisY; break;
            }
        }
        /// <summary>Turns the view direction about the axis through the target.</summary>
        public void RotateCamera(Vector3D axis, double angleDegrees, bool animate)
        {
            var r = new Rotation(angleDegrees * Math.PI / 180, axis);
            // animate is ignored in this stub, and here and in SetView the camera turns at once,
            // with no animation.
            Move(() => { Camera.ViewNormal = r * Camera.ViewNormal; Camera.UpVector = r * Camera.UpVector; });
        }
        public void ZoomFit() { ZoomFit(Owner?.Entities); }
        /// <summary>Centres the entities and scales them to fill the viewport.</summary>
        public void ZoomFit(IList<Entity> entities)
        {
            if (entities == null || entities.Count == 0) return;
            new EntityList(entities).GetBoundingBox(out var min, out var max);
            if (min == null) return;
            var mid = Point3D.MidPoint(min, max);
            double w = 0, h = 0;
            foreach (var p in Corners(min, max)) { var d = p - mid; w = Math.Max(w, 2 * Math.Abs(Vector3D.Dot(d, Camera.Right))); h = Math.Max(h, 2 * Math.Abs(Vector3D.Dot(d, Camera.Up))); }
            double zw = w > 0 ? Size.Width / w : double.MaxValue, zh = h > 0 ? Size.Height / h : double.MaxValue;
            double z = Math.Min(zw, zh);
            Move(() => { Camera.Target = mid; if (z < double.MaxValue) Camera.ZoomFactor = z; });
        }
        static IEnumerable<Point3D> Corners(Point3D a, Point3D b)
        {
            for (int i = 0; i < 8; i++) yield return new Point3D((i & 1) != 0 ? b.X : a.X, (i & 2) != 0 ? b.Y : a.Y, (i & 4) != 0 ? b.Z : a.Z);
        }
        /// <summary>Shows the screen rectangle between the two pixels over the whole viewport.</summary>
        public void ZoomWindow(Point p1, Point p2)
        {
            var a = ScreenToWorld(p1); var b = ScreenToWorld(p2);
            double w = Math.Abs(p2.X - p1.X), h = Math.Abs(p2.Y - p1.Y);
            Move(() => { Camera.Target = Point3D.MidPoint(a, b); if (w > 0 && h > 0) Camera.ZoomFactor *= Math.Min(Size.Width / w, Size.Height / h); });
        }
    }

    public class MouseSettings
    {
        public MouseButton MouseButton { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class MouseButton
    {
        public MouseButton(mouseButtonsZPR button, modifierKeys keys) { Button = button; ModifierKeys = keys; }
        public mouseButtonsZPR Button { get; }
        public modifierKeys ModifierKeys { get; }
    }

    public class DisplayModeSettings
    {
        public bool ShowEdges { get; set; } = true;
        public bool ShowInternalWires { get; set; }
        public shadowType ShadowMode { get; set; }
        public silhouettesDrawingType SilhouettesDrawingMode { get; set; }
    }

    public class SelectionSettings
    {
        public Color Color { get; set; } = Color.Yellow;
        public Color ColorDynamic { get; set; } = Color.Orange;
        public float LineWeightScaleFactor { get; set; } = 1;
    }

    public class CoordinateSystemIcon
    {
        public bool Visible { get; set; } = true;
        public bool Lighting { get; set; }
        public Color ArrowColorX { get; set; }
        public Color ArrowColorY { get; set; }
        public Color ArrowColorZ { get; set; }
        public Color LabelColorX { get; set; }
        public Color LabelColorY { get; set; }
        public Color LabelColorZ { get; set; }
        public coordinateSystemPositionType Position { get; set; }
    }

    public class OriginSymbol : CoordinateSystemIcon
    {
        public originSymbolStyleType StyleMode { get; set; }
        public int Size { get; set; } = 10;
        public string LabelOrigin { get; set; } = "O";
    }

    public class Grid
    {
        public bool Visible { get; set; } = true;
        public bool Lighting { get; set; }
        public double Step { get; set; } = 10;
        public Point2D Min { get; set; } = new Point2D(-100, -100);
        public Point2D Max { get; set; } = new Point2D(100, 100);
        public Point2D ActualMin { get { return Min; } }
        public Point2D ActualMax { get { return Max; } }
        public Color MajorLineColor { get; set; } = Color.Gray;
        public Color LineColor { get; set; } = Color.LightGray;
        public Color BorderColor { get; set; } = Color.Gray;
        public int MajorLinesEvery { get; set; } = 10;
        public bool AutoSize { get; set; }
        public Plane Plane { get; set; } = Plane.XY;
        public Color MinorLineColor { get; set; } = Color.LightGray;
    }

}
