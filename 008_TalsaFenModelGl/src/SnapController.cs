/*
 * Tracks snap candidates around the mouse cursor and picks the node the cursor should lock onto.
 * MousePositionCheck rebuilds NearSnapPoints from entities inside a 40-pixel box around the
 * cursor. It keeps candidates whose entity ids are hit again and drops the rest, then adds snap
 * points for newly hit entities, block-reference contents, intersections and orthogonal
 * intersections from LastPoint. It then refills snapNode with candidates within 8 pixels of the
 * cursor, or with a grid point when grid snapping is on and nothing was close. Draw renders the
 * current nodes; SnapNode peeks at the first node and GetSnapNode consumes it.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace TalsaFen.ModelGl
{
    #region Snap parameters

    public class SnapController : BaseController
    {
        #region private properties

        private bool auto;
        private bool lockAuto;
        /// <summary>
        /// Candidates kept between calls to MousePositionCheck, each pairing an entity id with that
        /// entity's snap points.
        /// </summary>
        private List<CanSnapElem> nearSnapPoints;
        private bool snapToGrid;
        /// <summary>
        /// When not null, the start of the segment from the cursor that SnapOrthoNodes intersects
        /// with curves; null skips the ortho step.
        /// </summary>
        private Point3D lastPoint;
        /// <summary>
        /// Nodes the cursor is currently over, with no two equal by Equals; index 0 is what
        /// SnapNode and GetSnapNode return.
        /// </summary>
        private List<Node> snapNode = new List<Node>();
        private bool autoIntersect = true;
        private bool orthoIntersect = true;
        /// <summary>
        /// Grid spacing used by NormalizeNode; it must be non-zero, since a zero step turns the
        /// rounded coordinates into NaN.
        /// </summary>
        private float gridStep = 10;

        #endregion

        #region constructor

        public SnapController(ModelDesign md) :    // constructor call base constructor
                  base (md)
        {
            Init();
        }

        private void Init()
        {
            // The list must exist before MousePositionCheck runs, because that method iterates it
            // without a null check.
            NearSnapPoints = new List<CanSnapElem>();
            Enable = true;
            Auto = false;
            LockAuto = false;
            AutoIntersect = true;
            OrthoIntersect = true;
            Clear();
        }

        #endregion

        #region Manage node

        /// <summary>
        /// /clear controller
        /// </summary>
        public void Clear()
        {
            snapNode.Clear();
        }

        /// <summary>
        /// Always on or one shot
        /// </summary>
        public bool Auto
        {
            get { return auto; }
            set { auto = value; }
        }

        public bool AutoIntersect
        {
            get { return autoIntersect; }
            set { autoIntersect = value; }
        }

        public bool OrthoIntersect
        {
            get { return orthoIntersect; }
            set { orthoIntersect = value; }
        }

        /// <summary>
        /// Blocca l'autosnap sull'entità
        /// </summary>
        internal bool LockAuto
        {
            get { return lockAuto; }
            set { lockAuto = value; }
        }

        private List<CanSnapElem> NearSnapPoints
        {
            get { return nearSnapPoints; }
            set { nearSnapPoints = value; }
        }

        public bool SnapToGrid
        {
            get { return snapToGrid; }
            set { snapToGrid = value; }
        }

        public float SnapGridStep
        {
            get { return gridStep; }
            set { gridStep = value; }
        }

        public Point3D LastPoint
        {
            get { return lastPoint; }
            set { lastPoint = value; }
        }

        #endregion

        #region Node

        /// <summary>
        /// Returns the first node without removing it, or null when the list is empty.
        /// </summary>
        public Node SnapNode
        {
            get
            {
                if (!ExistSnap()) return null;

                return snapNode[0];
            }
        }

        public bool ExistSnap()
        {
            return snapNode.Count > 0;
        }

        private void SetNode(Node n)
        {
            if (n is Node)
            {
                // Equals decides duplicates, so the first of several equal nodes is the one kept.
                if (snapNode.Any(x => x.Equals(n))) return;

                snapNode.Add(n);
            }
        }


        /// <summary>
        /// Removes and returns the first node, so repeated calls walk the list and then return null
        /// until MousePositionCheck refills it.
        /// </summary>
        public Node GetSnapNode()
        {
            Node last = null;

            if (ExistSnap())
            {
                last = snapNode[0];
                snapNode.RemoveAt(0);
            }

            return last;
        }
        #endregion

        #region snap point

        /// <summary>
        /// Adds to the given ids each circle crossing the active viewport whose interior contains
        /// the cursor, projected onto that circle's plane. A cursor well inside a circle thus still
        /// picks it, far from its outline. Ids already present are not repeated.
        /// </summary>
        private int[] GetCircleEntities(System.Drawing.Point start, int[] entitiesId)
        {
            List<int> aux = new List<int>();
            aux.AddRange(entitiesId);

            devDept.Eyeshot.Control.Viewport vp = Model.ActiveViewport;
            // The rectangle spans the whole active viewport, so every visible circle is tested,
            // not only those near the cursor.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(vp.Location.X, vp.Location.Y, vp.Size.Width, vp.Size.Height);
            int[] id;
            ((Workspace)Model).GetCrossingEntities(rect, true, out id, true);

            foreach (var i in id)
            {
                if (((Workspace)Model).Entities[i] is Circle)
                {
                    Circle c = ((Workspace)Model).Entities[i] as Circle;
                    Point3D p;
                    bool b = ((Workspace)Model).ScreenToPlane(start, c.Plane, out p);
                    if (b)
                    {
                        if (c.IsPointInside(p))
                        {
                            if (!aux.Contains(i))
                                aux.Add(i);
                        }
                    }
                }
            }

            return aux.ToArray();
        }

        private void NormalizeNode(Node n)
        {
            if (SnapToGrid)
            {
                // X and Y round to the nearest multiple of the step, and Z is left alone. With
                // step 10, X 23.4 gives round(2.34)=2, so 20, and Y 17 gives 20. Math.Round sends
                // midpoints to even, so 25 also becomes 20.
                float x = (float)Math.Round(n.X / SnapGridStep) * SnapGridStep;
                float y = (float)Math.Round(n.Y / SnapGridStep) * SnapGridStep;
                n.X = x;
                n.Y = y;
            }

        }

        /// <summary>
        /// Projects the cursor onto a default Plane and snaps it to the grid with Z forced to 0.
        /// Returns null when the grid is off or the projection gives no point.
        /// </summary>
        private Node GetSnapNodeToGrid(ModelViewport vp, System.Drawing.Point pos)
        {
            if (!SnapToGrid) return null;

            bool b = vp.ScreenToPlane(pos, new Plane(), out Point3D p);
            if (p == null)
                return null;

            Node n = new Node(new Point3D(p.X, p.Y, 0));
            NormalizeNode(n);

            return n;
        }

        /// <summary>
        /// With the grid off, the entity snap point is returned as is; otherwise the nearer of it
        /// and the grid point to the projected cursor wins. Example: cursor (12,0), snap (15,0),
        /// step 10 gives grid (10,0); distances 3 and 2, so the grid node is returned.
        /// </summary>
        private Node getSnapNodeBetween(ModelViewport vp, System.Drawing.Point pos, Node snap)
        {
            if (!SnapToGrid && snap != null) return snap;

            vp.ScreenToPlane(pos, new Plane(), out Point3D p);
            if (p == null)
                return snap;

            Node current = new Node(p);
            Node f = GetSnapNodeToGrid(vp, pos);
            double dist1 = current.DistanceTo(snap);
            double dist2 = current.DistanceTo(f);

            return dist1 < dist2 ? snap : f;
        }

        public void MousePositionCheck(ModelViewport vp, System.Drawing.Point pos)
        {
            int[] circlesId;
            int[] ent2id = null;

            // A 40x40 pixel box centred on the cursor bounds every entity query below.
            Rectangle rect = new Rectangle(pos.X - 20, pos.Y - 20, 40, 40);

            // Clears the keep flag; only candidates hit again in this call set it back, and the
            // rest are removed further down.
            foreach (var can in NearSnapPoints)
            {
                can.existNew = false;
            }

            var sel = ((Workspace)Model).GetCrossingEntities(rect, false, out circlesId, true);
            // Crossing entities plus circles that contain the cursor.
            circlesId = GetCircleEntities(pos, circlesId);

            // Copy taken before matched ids are overwritten with -1, so the intersection steps
            // still see every hit entity.
            int[] ent1 = (int[])circlesId.Clone();

            // Ids that already have a candidate mark it kept and are blanked to -1 so the add step
            // skips them.
            for (int index = 0; index < circlesId.Length; index++)
            {
                int n = NearSnapPoints.FindIndex(x => x.Id == circlesId[index]);
                if (n >= 0)
                {
                    circlesId[index] = -1;
                    NearSnapPoints[n].existNew = true;
                }
            }

            // When the box hits exactly one block reference, its inner entities are picked with
            // deep assembly selection. Their snap points are moved into world position by the
            // block's transformation. These candidates use id 0 and are marked kept, so the
            // removal pass of this call leaves them.
            if (sel.Length == 1 && sel[0].Item is BlockReference)
            {
                var bRef = sel[0].Item as BlockReference;

                var assemblySelMode = this.Model.AssemblySelectionMode;
                this.Model.AssemblySelectionMode = Workspace.assemblySelectionType.PickDeep;
                var enclosedEnts = ((Workspace)Model).GetCrossingEntities(rect, true, out var IDs_entities,true);
                // Restores the previous selection mode right after the deep query, so other picks
                // keep their usual behaviour.
                this.Model.AssemblySelectionMode = assemblySelMode;

                foreach (var enclosedEnt in enclosedEnts)
                {
                    if (enclosedEnt.Item is Entity entity)
                    {
                        CanSnapElem cs = new CanSnapElem(0);
                        SnapNodes(entity, ref cs.SnapPoints);
                        cs.existNew = true;

                        foreach (var n in cs.SnapPoints)
                        {
                            n.TransformBy(bRef.Transformation);
                        }

                        NearSnapPoints.Add(cs);
                    }
                }
            }

            // Enclosed entities only refresh the keep flag of existing candidates; nothing new is
            // added from them.
            var ent = ((Workspace)Model).GetEnclosedEntities(rect, true, ref ent2id, false);

            // update exist element
            for (int index = 0; index < ent2id.Length; index++)
            {
                int n = NearSnapPoints.FindIndex(x => x.Id == ent2id[index]);
                if (n >= 0)
                {
                    ent2id[index] = -1;
                    NearSnapPoints[n].existNew = true;
                }
            }

            // remove not existing elements
            for (int n = NearSnapPoints.Count - 1; n >= 0; n--)
            {
                if (!NearSnapPoints[n].existNew)
                {
                    NearSnapPoints.RemoveAt(n);
                }
            }

            // add new element
            foreach (var i in circlesId)
            {
                // -1 marks an id already covered by a kept candidate.
                if (i >= 0)
                {
                    var n = new CanSnapElem(i);
                    SnapNodes(i, ref n.SnapPoints);
                    NearSnapPoints.Add(n);
                }
            }

            // Intersection candidates use id -1 and are left unmarked, so the next call's removal
            // pass drops them and they are rebuilt each time. This five-argument overload hands
            // the projected cursor to IntersectionSnap.OrthoSnapPoints.
            if (AutoIntersect)
            {
                var n = new CanSnapElem(-1);
                bool b = vp.ScreenToPlane(pos, new Plane(), out Point3D screenPosition);
                SnapNodes(vp, ent1, rect, screenPosition, ref n.SnapPoints);
                if (n.SnapPoints.Count > 0)
                    NearSnapPoints.Add(n);
            }

            if (OrthoIntersect)
            {
                if (LastPoint != null)
                {
                    var n = new CanSnapElem(-1);
                    bool b = vp.ScreenToPlane(pos, new Plane(), out Point3D screenPosition);
                    SnapOrthoNodes(vp, ent1, rect, LastPoint, screenPosition, ref n.SnapPoints);
                    if (n.SnapPoints.Count > 0)
                        NearSnapPoints.Add(n);
                }
            }

            #region update node

            // snapNode is rebuilt from scratch. Each candidate contributes at most its first point
            // within 8 pixels, passed through getSnapNodeBetween.
            Clear();
            bool isAddNode = false;
            foreach (var can in NearSnapPoints)
            {
                foreach (var s in can.SnapPoints)
                {
                    // IsOver gets the cursor relative to the viewport with Y measured up from its
                    // bottom edge. For example, a viewport at (0,0) of height 600 turns cursor Y
                    // 100 into 500.
                    if (s.IsOver(vp, pos.X - vp.Location.X, vp.Size.Height + vp.Location.Y - pos.Y, 8))
                    {
                        var f = getSnapNodeBetween(vp, pos, s);
                        SetNode(f);
                        isAddNode = true;
                        break;
                    }
                }
            }

            // The grid point is used only when no entity point was close enough.
            if (!isAddNode)
            {
                Node node = GetSnapNodeToGrid(vp, pos);

                if (node != null)
                {
                    SetNode(node);
                }
            }
            #endregion
        }

        /// <summary>
        /// return the control Nodes in to entities
        /// </summary>
        /// <param name="id"></param>
        /// <param name="static_points"></param>
        private void SnapNodes(int id, ref List<Node> static_points)
        {
            // Appends the entity's snap points when EntitySnap supplies a handler, then the
            // model's extra nodes for it, keeping what the list already holds.
            Entity d = ((Workspace)Model).Entities[id];
            EntitySnap snap = d != null ? EntitySnap.NewEntitySnap(d) : null;
            snap?.SnapPoints(ref static_points);
            static_points.AddRange(Model.callGetExtSnapNodes(d));
        }

        private void SnapNodes(Entity entity, ref List<Node> static_points)
        {
            var snap = entity != null ? EntitySnap.NewEntitySnap(entity) : null;
            snap?.SnapPoints(ref static_points);
            static_points.AddRange(Model.callGetExtSnapNodes(entity));
        }

        /// <summary>
        /// Find the intersecton beetwen entities
        /// </summary>
        /// <param name="vp"></param>
        /// <param name="entityIndex"></param>
        /// <param name="selection"></param>
        /// <param name="points"></param>
        private void SnapNodes(ModelViewport vp, int[] entityIndex, Rectangle selection, ref List<Node> points)
        {
            // Lets IntersectionSnap add the intersection points it finds among the given entities
            // inside the box.
            IntersectionSnap snap = new IntersectionSnap(vp, entityIndex, selection);
            snap.SnapPoints(ref points);
        }


        private void SnapNodes(ModelViewport vp, int[] entityIndex, Rectangle selection, Point3D screenPosition, ref List<Node> points)
        {
            IntersectionSnap snap = new IntersectionSnap(vp, entityIndex, selection);
            snap.OrthoSnapPoints(screenPosition, ref points);
        }

        /// <summary>
        /// Intersects each hit curve with the segment from the cursor point to start, keeping hits
        /// that project inside the selection box. A hit is tagged OrthoIntersection when the
        /// curve's tangent is nearly perpendicular to the segment, otherwise Intersection. The test
        /// is a cosine below 0.002, about 0.11 degrees off square.
        /// </summary>
        private void SnapOrthoNodes(ModelViewport vp, int[] entityIndex, Rectangle selection, Point3D start, Point3D end, ref List<Node> points)
        {
            List<ICurve> curves = new List<ICurve>();
            foreach (int e in entityIndex)
            {
                if (Model.Entities[e] is ICurve c)
                    curves.Add(c);
            }

            Vector3D angleVector3D = new Vector3D(end, start);
            angleVector3D = Normalize(angleVector3D);
            foreach (var curve in curves)
            {
                // Curves whose start equals their end, such as full circles, are skipped.
                if (curve.StartPoint.Equals(curve.EndPoint)) continue;

                // Both ends take the curve start's Z, so the segment lies at that curve's height.
                start.Z = end.Z = curve.StartPoint.Z;
                Line orthoLine = new Line(end, start);
                Point3D[] intersections = curve.IntersectWith(orthoLine, 0, true);
                foreach (var intersection in intersections)
                {
                    Point2D screen = vp.WorldToViewportScreen(intersection);
                    // The screen Y is flipped against the viewport height before the box test,
                    // since the box uses top-down Y.
                    if (selection.Contains((int)screen.X, vp.Size.Height - (int)screen.Y))
                    {
                        Vector3D tangent = GetTangent(curve, intersection);
                        tangent = Normalize(tangent);
                        double dot = Vector3D.Dot(angleVector3D, tangent);
                        const double delta = 0.002;
                        bool isValid = Math.Abs(dot) < delta;
                        points.Add(new Node(intersection) { Shape = isValid ? NodeShape.OrthoIntersection : NodeShape.Intersection });
                    }
                }
            }
        }

        private Vector3D Normalize(Vector3D vector)
        {
            var l = vector.Length;
            // A zero-length vector is returned unchanged; a zero tangent then gives a dot of 0 and
            // the hit is tagged orthogonal.
            return l == 0 ? vector : new Vector3D(vector.X / l, vector.Y / l, vector.Z / l);
        }

        /// <summary>
        /// Approximates the tangent by stepping the curve parameter forward by 1e-6 from the point.
        /// Line, Arc and LinearPath are handled directly; other curves use their closest point
        /// parameter, and throw only when that cannot be found.
        /// </summary>
        private Vector3D GetTangent(ICurve curve, Point3D p)
        {
            if (curve is Line line)
            {
                var t = GetPointLineParameter(line, p);
                var t2 = line.PointAt(t + 0.000001);
                return new Vector3D(p, t2);
            }

            if (curve is Arc arc)
            {
                var t = GetPointArcParameter(arc, p);
                var t2 = arc.PointAt(t + 0.000001);
                return new Vector3D(p, t2);
            }

            if (curve is LinearPath path)
            {
                double distMin = double.MaxValue;
                Line resultLine = new Line(path.Vertices[1], path.Vertices[0]);
                // Picks the path segment nearest p; the path needs at least two vertices.
                for (int i = 0; i < path.Vertices.Count() - 1; i++)
                {
                    Line l = new Line(path.Vertices[i], path.Vertices[i + 1]);
                    l.ClosestPointTo(p, out double dist);
                    if (dist < distMin)
                    {
                        distMin = dist;
                        resultLine = l;
                    }
                }
                var t = GetPointLineParameter(resultLine, p);
                var t2 = resultLine.PointAt(t + 0.000001);
                return new Vector3D(p, t2);
            }

            if (curve.ClosestPointTo(p, out double tc))
            {
                var t2 = curve.PointAt(tc + 0.000001);
                return new Vector3D(p, t2);
            }

            throw new NotImplementedException("Errore imprevisto sulla tangen di un util::arc");
        }

        /// <summary>
        /// Projects p onto the line, giving 0 at the start and 1 at the end. Example: start (0,0),
        /// end (10,0) and p (4,3) give 40/100 = 0.4.
        /// </summary>
        private double GetPointLineParameter(Line line, Point3D p)
        {
            Vector3D vector = new Vector3D(line.StartPoint, line.EndPoint);
            Vector3D v1 = new Vector3D(line.StartPoint, p);
            return Vector3D.Dot(v1, vector) / (Vector3D.Dot(vector, vector));
        }

        /// <summary>
        /// Divides the angle from the start radius to p by the arc's amplitude; both come from
        /// acos, so both lie in 0..π. Example: start at 0°, end at 90° and p at 45° give 0.5.
        /// </summary>
        private double GetPointArcParameter(Arc arc, Point3D p)
        {
            Vector3D v2 = new Vector3D(arc.Center, p);
            Vector3D v1 = new Vector3D(arc.Center, arc.StartPoint);
            double dot = Vector3D.Dot(v2, v1);
            double l = v2.Length * v1.Length;
            double acos = Math.Acos(dot / l);
            double amp = ArcAmplitude(arc);
            return acos / amp;
        }

        /// <summary>
        /// Unsigned angle between the radii to start and end, in the range 0..π.
        /// </summary>
        private double ArcAmplitude(Arc arc)
        {
            Vector3D v1 = new Vector3D(arc.Center, arc.StartPoint);
            Vector3D v2 = new Vector3D(arc.Center, arc.EndPoint);
            double dSc = Vector3D.Dot(v1, v2);
            double l = v1.Length * v2.Length;

            return Math.Acos(dSc / l);
        }
        #endregion

        #region draw
        /// <summary>
        /// A candidate group: Id is the entity index, -1 for intersection groups and 0 for
        /// block-reference contents. existNew is the keep flag that MousePositionCheck clears and
        /// sets again for each hit.
        /// </summary>
        public class CanSnapElem
        {
            public int Id;
            public List<Node> SnapPoints = new List<Node>();
            public bool existNew = false;

            public CanSnapElem(int id)
            {
                this.Id = id;
            }
        }


        /// <summary>
        /// Draws only the first OrthoIntersection node in red, else the first Triangle, else the
        /// first Square. Only when none of these exists are all nodes drawn in the contrast colour.
        /// An XOR screen box of size 10 then frames SnapNode.
        /// </summary>
        public void Draw(ModelViewport viewport, RenderContextBase renderContext)
        {
            // White on a dark top background colour, black on a light one.
            Color main = Tools.IsDarkColor(Model.ActiveViewport.Background.TopColor) ? Color.White : Color.Black;
            Node ortoN = this.snapNode.FirstOrDefault(x => x.Shape == NodeShape.OrthoIntersection);
            Node interN = this.snapNode.FirstOrDefault(x => x.Shape == NodeShape.Triangle);
            Node intersecN = this.snapNode.FirstOrDefault(x => x.Shape == NodeShape.Square);

            // colore dell'elemento che sta aggano il cursore
            if (ortoN is Node)
            {
                ortoN.Color = Color.Red;
                ortoN.Draw(viewport, renderContext);
            }
            else if (interN is Node)
            {
                interN.Color = Color.Red;
                interN.Draw(viewport, renderContext);
            }
            else if (intersecN is Node)
            {
                intersecN.Color = Color.Red;
                intersecN.Draw(viewport, renderContext);
            }
            else
            {
                foreach (var n in this.snapNode)
                {
                    n.Color = main;
                    n.Draw(viewport, renderContext);
                }
            }

            // disegna il quadrato di selezione dell'elemento
            if (ExistSnap())
            {
                renderContext.EnableXOR(true);

                Point3D[] box = DrawRenderContext.DrawPtScreenBox(SnapNode, renderContext, viewport, 10);

                renderContext.EnableXOR(false);
            }
        }
        #endregion
    }
    #endregion
}
