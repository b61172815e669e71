// Stand-in for devDept Eyeshot (devDept.Eyeshot.Entities): entity geometry is real math; drawing is a no-op.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Geometry;
using devDept.Graphics;
using devDept.Serialization;

namespace devDept.Eyeshot.Entities
{
    public enum colorMethodType { byLayer, byEntity, byParent }

    public abstract class Entity : ICloneable, IDisposable
    {
        public Color Color = Color.Black;
        public colorMethodType ColorMethod = colorMethodType.byLayer;
        public string LayerName = "Default";
        public object EntityData;
        public bool Visible = true;
        public bool Selectable = true;
        public float LineWeight = 1;
        public colorMethodType LineWeightMethod = colorMethodType.byLayer;
        public string LineTypeName;
        public colorMethodType LineTypeMethod = colorMethodType.byLayer;
        public float LineTypeScale = 1;
        public int BlankId = -1;
        /// <summary>What the next regeneration has to redo.</summary>
        public regenType RegenMode { get; set; }
        public bool Selected { get; set; }
        public Point3D BoxMin { get; protected set; }
        public Point3D BoxMax { get; protected set; }
        /// <summary>The entity's points (end points, vertices or tessellation, by entity kind).</summary>
        public virtual Point3D[] Vertices { get; set; } = new Point3D[0];

        protected Entity() { }

        /// <summary>Points that bound the entity; the bounding box is computed from them.</summary>
        protected internal virtual IEnumerable<Point3D> ExtentPoints() { return Vertices; }

        /// <summary>Copy of another entity (same kind): common data and deep-copied geometry.</summary>
        protected Entity(Entity another) { CopyFrom(another); }

        /// <summary>Member-wise copy with the geometry copied deeply.</summary>
        public virtual object Clone()
        {
            var e = (Entity)MemberwiseClone();
            e.CopyFrom(this);
            return e;
        }
        protected void CopyFrom(Entity a)
        {
            Color = a.Color; ColorMethod = a.ColorMethod; LayerName = a.LayerName; EntityData = a.EntityData;
            Visible = a.Visible; Selectable = a.Selectable; LineWeight = a.LineWeight; LineWeightMethod = a.LineWeightMethod;
            LineTypeName = a.LineTypeName; LineTypeMethod = a.LineTypeMethod; LineTypeScale = a.LineTypeScale; BlankId = a.BlankId;
            Vertices = a.Vertices?.Select(p => p == null ? null : (Point3D)p.Clone()).ToArray();
            BoxMin = (Point3D)a.BoxMin?.Clone();
            BoxMax = (Point3D)a.BoxMax?.Clone();
            CopyGeometryFrom(a);
        }
        /// <summary>Deep-copies reference-type geometry beyond Vertices (planes, sub-entities).</summary>
        protected virtual void CopyGeometryFrom(Entity source) { }

        public virtual void TransformBy(Transformation transform)
        {
            if (Vertices != null)
                for (int i = 0; i < Vertices.Length; i++) if (Vertices[i] != null) Vertices[i].TransformBy(transform);
            UpdateBoundingBox();
        }
        public void Translate(double dx, double dy, double dz = 0) { TransformBy(new Translation(dx, dy, dz)); }
        public void Translate(Vector3D v) { TransformBy(new Translation(v)); }
        public void Rotate(double angleInRadians, Vector3D axis) { TransformBy(new Rotation(angleInRadians, axis)); }
        public void Rotate(double angleInRadians, Vector3D axis, Point3D center) { TransformBy(new Rotation(angleInRadians, axis, center)); }
        public void Rotate(double angleInRadians, Point3D axisStart, Point3D axisEnd) { TransformBy(new Rotation(angleInRadians, new Vector3D(axisStart, axisEnd), axisStart)); }
        public void Scale(double factor) { TransformBy(new Scaling(factor)); }
        public void Scale(double sx, double sy, double sz) { TransformBy(new Scaling(sx, sy, sz)); }
        public void Scale(Point3D center, double factor) { TransformBy(new Scaling(center, factor)); }
        public void Scale(Point3D center, double sx, double sy, double sz) { TransformBy(new Scaling(center, sx, sy, sz)); }

        /// <summary>
        /// In this stub Regen only refreshes the derived points and the bounding box, while
        /// Eyeshot's Regen also regenerates the entity's display data for the viewport.
        /// </summary>
        public virtual void Regen(RegenParams data) { UpdateBoundingBox(); }
        public void Regen(double chordalErr) { Regen(new RegenParams(chordalErr)); }
        /// <summary>
        /// Compile and Dispose have empty bodies in this stub, while Eyeshot's Compile prepares the
        /// entity's graphics data for drawing and its Dispose releases that data.
        /// </summary>
        public virtual void Compile(CompileParams data) { }
        public virtual void Dispose() { }

        /// <summary>Refreshes derived geometry (curve tessellation) and the bounding box.</summary>
        public void UpdateBoundingBox() { RefreshTessellation(); ComputeBox(); }
        /// <summary>The bounding box only (derived geometry is left as it is).</summary>
        protected void UpdateBoundingBox(RegenParams data) { ComputeBox(); }
        /// <summary>Recomputes points derived from the exact geometry (curves keep their tessellation in Vertices).</summary>
        protected virtual void RefreshTessellation() { }
        void ComputeBox()
        {
            double[] min = { double.MaxValue, double.MaxValue, double.MaxValue }, max = { double.MinValue, double.MinValue, double.MinValue };
            bool any = false;
            foreach (var p in ExtentPoints())
            {
                if (p == null) continue;
                any = true;
                for (int i = 0; i < 3; i++) { min[i] = Math.Min(min[i], p[i]); max[i] = Math.Max(max[i], p[i]); }
            }
            if (!any) { BoxMin = null; BoxMax = null; return; }
            BoxMin = new Point3D(min); BoxMax = new Point3D(max);
        }

        /// <summary>
        /// In this stub ConvertToSurrogate always returns null, while Eyeshot returns a surrogate
        /// of the entity that its serialization writes.
        /// </summary>
        public virtual EntitySurrogate ConvertToSurrogate() { return null; }

        /// <summary>
        /// The drawing, rendering and shader methods have empty bodies in this stub, so nothing is
        /// ever drawn, while Eyeshot draws the entity in its viewport through them.
        /// </summary>
        protected virtual void Draw(DrawParams data) { }
        protected virtual void DrawSelected(DrawParams data) { }
        protected virtual void DrawEdges(DrawParams data) { }
        protected virtual void DrawEntity(RenderContextBase context, object myParams) { }
        protected virtual void Render(RenderParams data) { }
        protected virtual void SetShader(DrawParams data) { }
    }

    /// <summary>An interval of parameters.</summary>
    public class Interval
    {
        public Interval(double min, double max) { t0 = min; t1 = max; }
        public double t0, t1;
        public double Min { get { return t0; } set { t0 = value; } }
        public double Max { get { return t1; } set { t1 = value; } }
        public double Mid { get { return (Min + Max) / 2; } }
        public double Length { get { return Max - Min; } }
    }

    public static class CurveExtensions
    {
        /// <summary>Point at a parameter of the curve's domain.</summary>
        public static Point3D PointAt(this ICurve curve, double t) { return curve.PointAt(t); }
    }

    public interface ICurve
    {
        Point3D StartPoint { get; }
        Point3D EndPoint { get; }
        Interval Domain { get; }
        Vector3D StartTangent { get; }
        Vector3D EndTangent { get; }
        bool IsClosed { get; }
        double Length();
        Point3D PointAt(double t);
        Vector3D TangentAt(double t);
        bool Project(Point3D p, out double t);
        bool ClosestPointTo(Point3D p, out double t);
        Point3D[] IntersectWith(ICurve other, double tol, bool sort);
        bool IsPlanar(double tol, ref Plane plane);
        ICurve[] Offset(double amount, Vector3D planeNormal, bool extendToCorners);
        bool SplitAt(double t, out ICurve first, out ICurve second);
        bool SplitBy(IList<Point3D> points, out ICurve[] pieces);
        LinearPath ConvertToLinearPath(double chordalErr);
        LinearPath ConvertToLinearPath(double chordalErr, double angularTol);
        Point3D[] GetPointsByLength(double length);
        void Reverse();
    }

    /// <summary>Shared curve behaviour over a parameter domain; subclasses give the geometry.</summary>
    public abstract class CurveEntity : Entity, ICurve
    {
        protected CurveEntity() { }
        protected CurveEntity(Entity another) : base(another) { }
        public abstract Interval Domain { get; }
        /// <summary>Point at a parameter of the domain; outside the assembly it is reached through
        /// ICurve or the PointAt extension, so that the one public PointAt is the factor form.</summary>
        protected internal abstract Point3D PointAt(double t);
        Point3D ICurve.PointAt(double t) { return PointAt(t); }
        /// <summary>Point at a factor t from 0 (start) to 1 (end) along the whole curve.</summary>
        public bool PointAt(double t, out Point3D point) { point = PointAt(Domain.Min + t * Domain.Length); return point != null; }
        public abstract Vector3D TangentAt(double t);
        public abstract double Length();
        public abstract void Reverse();
        /// <summary>The piece of the curve between two parameters (t0 &lt; t1).</summary>
        internal abstract ICurve SubCurve(double t0, double t1);
        /// <summary>Straight segments and circular arcs making up the curve.</summary>
        internal abstract IEnumerable<CurvePart> Parts();
        /// <summary>Parameter of a point on the curve.</summary>
        internal abstract double ParamOf(Point3D p);

        public virtual Point3D StartPoint { get { return PointAt(Domain.Min); } }
        public virtual Point3D EndPoint { get { return PointAt(Domain.Max); } }
        public Vector3D StartTangent { get { return TangentAt(Domain.Min); } }
        public Vector3D EndTangent { get { return TangentAt(Domain.Max); } }
        public virtual bool IsClosed { get { return Point3D.Distance(StartPoint, EndPoint) < 1e-9; } }

        public bool ClosestPointTo(Point3D p, out double t)
        {
            Point3D best = null; double bd = double.MaxValue;
            foreach (var part in Parts())
            {
                var c = part.Closest(p);
                double d = Point3D.Distance(c, p);
                if (d < bd) { bd = d; best = c; }
            }
            t = best == null ? Domain.Min : ParamOf(best);
            return best != null;
        }
        /// <summary>Foot of the perpendicular from p; false when it falls outside the curve.</summary>
        public bool Project(Point3D p, out double t)
        {
            foreach (var part in Parts())
            {
                if (part.ProjectInside(p, out var q)) { t = ParamOf(q); return true; }
            }
            t = Domain.Min;
            return false;
        }
        public Point3D[] IntersectWith(ICurve other, double tol, bool sort) { return CurveMath.Intersect(this, other, tol, sort); }
        public bool IsPlanar(double tol, ref Plane plane) { return CurveMath.IsPlanar(Parts().SelectMany(q => q.Samples()).ToList(), tol, ref plane); }
        public ICurve[] Offset(double amount, Vector3D planeNormal, bool extendToCorners) { return CurveMath.Offset(this, amount, planeNormal); }
        public bool SplitAt(double t, out ICurve first, out ICurve second)
        {
            first = second = null;
            if (t <= Domain.Min + 1e-12 || t >= Domain.Max - 1e-12) return false;
            first = SubCurve(Domain.Min, t); second = SubCurve(t, Domain.Max);
            return true;
        }
        public bool SplitBy(IList<Point3D> points, out ICurve[] pieces)
        {
            var ts = points.Select(ParamOf).Where(t => t > Domain.Min + 1e-9 && t < Domain.Max - 1e-9).Distinct().OrderBy(t => t).ToList();
            if (ts.Count == 0) { pieces = new ICurve[] { this }; return false; }
            var list = new List<ICurve>();
            double prev = Domain.Min;
            foreach (var t in ts) { list.Add(SubCurve(prev, t)); prev = t; }
            list.Add(SubCurve(prev, Domain.Max));
            pieces = list.ToArray();
            return true;
        }
        public LinearPath ConvertToLinearPath(double chordalErr, double angularTol) { return ConvertToLinearPath(chordalErr); }
        public LinearPath ConvertToLinearPath(double chordalErr)
        {
            var pts = CurveMath.Tessellate(this, chordalErr);
            return new LinearPath(pts) { Color = Color, ColorMethod = ColorMethod, LayerName = LayerName };
        }
        /// <summary>Points along the curve every 'length' of arc length (ends included).</summary>
        public Point3D[] GetPointsByLength(double length)
        {
            double total = Length();
            int n = length > 0 ? Math.Max(1, (int)Math.Ceiling(total / length)) : 1;
            var d = Domain;
            return Enumerable.Range(0, n + 1).Select(i => PointAt(d.Min + d.Length * i / n)).ToArray();
        }
        public Point3D[] IntersectWith(ICurve other) { return IntersectWith(other, 0, true); }
    }

    public class Line : CurveEntity, ICurve
    {
        public Line(Point3D start, Point3D end) { Vertices = new[] { start, end }; UpdateBoundingBox(); }
        public Line(double x1, double y1, double x2, double y2) : this(new Point3D(x1, y1), new Point3D(x2, y2)) { }
        public Line(double x1, double y1, double z1, double x2, double y2, double z2) : this(new Point3D(x1, y1, z1), new Point3D(x2, y2, z2)) { }
        public Line(Line another) : this(another, false) { }
        protected Line(Line another, bool flag) : base(another) { }
        public Line(LineSurrogate s) : this(s.StartPoint, s.EndPoint) { s.CopyCommonTo(this); }
        public Line(Segment3D s) : this((Point3D)s.P0.Clone(), (Point3D)s.P1.Clone()) { }
        public new Point3D StartPoint { get { return Vertices[0]; } set { Vertices[0] = value; UpdateBoundingBox(); } }
        public new Point3D EndPoint { get { return Vertices[1]; } set { Vertices[1] = value; UpdateBoundingBox(); } }
        public void SetStartPoint(Point3D p) { Vertices[0] = p; UpdateBoundingBox(); }
        public void SetEndPoint(Point3D p) { Vertices[1] = p; UpdateBoundingBox(); }
        public Point3D MidPoint { get { return Point3D.MidPoint(StartPoint, EndPoint); } }
        public Vector3D Direction { get { var v = new Vector3D(StartPoint, EndPoint); v.Normalize(); return v; } }
        public override double Length() { return Point3D.Distance(StartPoint, EndPoint); }
        /// <summary>The parameter is the distance from the start point.</summary>
        public override Interval Domain { get { return new Interval(0, Length()); } }
        protected internal override Point3D PointAt(double t) { double l = Length(); return l == 0 ? (Point3D)StartPoint.Clone() : StartPoint + (t / l) * (EndPoint - StartPoint); }
        public override Vector3D TangentAt(double t) { return Direction; }
        public override bool IsClosed { get { return false; } }
        public override void Reverse() { Array.Reverse(Vertices); }
        internal override ICurve SubCurve(double t0, double t1) { var l = (Line)Clone(); l.Vertices = new[] { PointAt(t0), PointAt(t1) }; l.UpdateBoundingBox(); return l; }
        internal override IEnumerable<CurvePart> Parts() { yield return CurvePart.Segment(StartPoint, EndPoint); }
        internal override double ParamOf(Point3D p) { return Vector3D.Dot(p - StartPoint, Direction); }
        /// <summary>A line lies in any plane through it: the plane is made from the line and, when it is not parallel to it, the given plane's normal.</summary>
        public bool InPlane(ref Plane plane, double tol)
        {
            var d = EndPoint - StartPoint;
            if (d.Length <= tol) return false;
            Vector3D n = plane != null ? plane.AxisZ : Vector3D.AxisZ;
            if (Vector3D.Cross(d, n).Length <= tol * d.Length)
                n = Math.Abs(d.Z) < 0.9 * d.Length ? Vector3D.AxisZ : Vector3D.AxisX;
            var y = Vector3D.Cross(n, d);
            plane = new Plane(StartPoint, d, y);
            return true;
        }
    }

    public class LinearPath : CurveEntity
    {
        public LinearPath(params Point3D[] vertices) { Vertices = vertices ?? new Point3D[0]; UpdateBoundingBox(); }
        public LinearPath(IList<Point3D> vertices) : this(vertices.ToArray()) { }
        public LinearPath(LinearPath another) : this(another, false) { }
        protected LinearPath(LinearPath another, bool flag) : base(another) { }
        public LinearPath(LinearPathSurrogate s) : this(s.Vertices ?? new Point3D[0]) { s.CopyCommonTo(this); }
        public LinearPath(double width, double height) : this(new Point3D(0, 0), new Point3D(width, 0), new Point3D(width, height), new Point3D(0, height), new Point3D(0, 0)) { }
        public LinearPath(Point3D corner, double width, double height) : this(corner, corner + new Vector3D(width, 0, 0), corner + new Vector3D(width, height, 0), corner + new Vector3D(0, height, 0), (Point3D)corner.Clone()) { }
        public override Point3D StartPoint { get { return Vertices.Length > 0 ? Vertices[0] : null; } }
        public override Point3D EndPoint { get { return Vertices.Length > 0 ? Vertices[Vertices.Length - 1] : null; } }
        public override bool IsClosed { get { return Vertices.Length > 2 && Point3D.Distance(Vertices[0], Vertices[Vertices.Length - 1]) < 1e-9; } }
        public override double Length()
        {
            double l = 0;
            for (int i = 1; i < Vertices.Length; i++) l += Point3D.Distance(Vertices[i - 1], Vertices[i]);
            return l;
        }
        /// <summary>The parameter is the arc length from the first vertex.</summary>
        public override Interval Domain { get { return new Interval(0, Length()); } }
        int SegmentAt(double t, out double local)
        {
            double acc = 0;
            for (int i = 1; i < Vertices.Length; i++)
            {
                double l = Point3D.Distance(Vertices[i - 1], Vertices[i]);
                if (t <= acc + l || i == Vertices.Length - 1) { local = t - acc; return i - 1; }
                acc += l;
            }
            local = 0; return 0;
        }
        protected internal override Point3D PointAt(double t)
        {
            if (Vertices.Length < 2) return Vertices.Length == 1 ? (Point3D)Vertices[0].Clone() : null;
            int i = SegmentAt(t, out double local);
            double l = Point3D.Distance(Vertices[i], Vertices[i + 1]);
            return l == 0 ? (Point3D)Vertices[i].Clone() : Vertices[i] + (local / l) * (Vertices[i + 1] - Vertices[i]);
        }
        public override Vector3D TangentAt(double t)
        {
            if (Vertices.Length < 2) return null;
            int i = SegmentAt(t, out _);
            var v = Vertices[i + 1] - Vertices[i]; v.Normalize(); return v;
        }
        public override void Reverse() { Array.Reverse(Vertices); }
        internal override ICurve SubCurve(double t0, double t1)
        {
            var pts = new List<Point3D> { PointAt(t0) };
            double acc = 0;
            for (int i = 1; i < Vertices.Length; i++)
            {
                acc += Point3D.Distance(Vertices[i - 1], Vertices[i]);
                if (acc > t0 + 1e-12 && acc < t1 - 1e-12) pts.Add((Point3D)Vertices[i].Clone());
            }
            pts.Add(PointAt(t1));
            var lp = (LinearPath)Clone(); lp.Vertices = pts.ToArray(); lp.UpdateBoundingBox();
            return lp;
        }
        internal override IEnumerable<CurvePart> Parts()
        {
            for (int i = 1; i < Vertices.Length; i++) yield return CurvePart.Segment(Vertices[i - 1], Vertices[i]);
        }
        internal override double ParamOf(Point3D p)
        {
            double acc = 0, best = double.MaxValue, bt = 0;
            for (int i = 1; i < Vertices.Length; i++)
            {
                var seg = new Segment3D(Vertices[i - 1], Vertices[i]);
                double l = seg.Length, u = Math.Max(0, Math.Min(1, seg.Project(p)));
                double d = Point3D.Distance(seg.PointAt(u), p);
                if (d < best) { best = d; bt = acc + u * l; }
                acc += l;
            }
            return bt;
        }
    }

    /// <summary>An entity lying in a plane.</summary>
    public abstract class PlanarEntity : CurveEntity
    {
        protected PlanarEntity() { }
        protected PlanarEntity(Entity another) : base(another) { }
        public Plane Plane { get; set; } = Plane.XY;
        protected override void CopyGeometryFrom(Entity source) { Plane = (Plane)((PlanarEntity)source).Plane.Clone(); }
        public override void TransformBy(Transformation t) { Plane.TransformBy(t); base.TransformBy(t); }
    }

    public class Circle : PlanarEntity
    {
        public Point3D Center { get { return Plane.Origin; } set { Plane.Origin = value; } }
        public double Radius { get; set; }
        public double Diameter { get { return 2 * Radius; } set { Radius = value / 2; } }
        public Circle(Point3D center, double radius) : this(Plane.XY, center, radius) { }
        public Circle(double x, double y, double z, double radius) : this(new Point3D(x, y, z), radius) { }
        public Circle(Plane plane, Point3D center, double radius)
        {
            Plane = new Plane(center, plane.AxisX, plane.AxisY);
            Radius = radius;
            UpdateBoundingBox();
        }
        public Circle(Circle another) : this(another, false) { }
        protected Circle(Circle another, bool flag) : base(another) { Radius = another.Radius; }
        public Circle(CircleSurrogate s) : this(s.Plane, s.Plane.Origin, s.Radius) { s.CopyCommonTo(this); }
        public Circle(Plane plane, double radius) : this(plane, plane.Origin, radius) { }
        /// <summary>Circle through three points.</summary>
        public Circle(Point3D p1, Point3D p2, Point3D p3)
        {
            CurveMath.CircleThrough(p1, p2, p3, out var plane, out double r);
            Plane = plane; Radius = r;
            UpdateBoundingBox();
        }
        protected override void RefreshTessellation() { if (Plane != null) Vertices = CurveMath.Tessellate(this, Radius * 0.002).ToArray(); }
        protected internal override IEnumerable<Point3D> ExtentPoints() { return CurveMath.ArcExtremes(this); }
        public override double Length() { return Radius * Domain.Length; }
        /// <summary>The parameter is the angle (radians) in the circle's plane.</summary>
        public override Interval Domain { get { return new Interval(0, 2 * Math.PI); } }
        protected internal override Point3D PointAt(double t) { return Plane.Origin + Radius * Math.Cos(t) * Plane.AxisX + Radius * Math.Sin(t) * Plane.AxisY; }
        public override Vector3D TangentAt(double t) { var v = -Math.Sin(t) * Plane.AxisX + Math.Cos(t) * Plane.AxisY; v.Normalize(); return v; }
        public override bool IsClosed { get { return true; } }
        public bool IsPointInside(Point3D p) { return Point3D.Distance(Plane.ProjectPoint(p), Center) < Radius; }
        public override void Reverse() { Plane.Flip(); }
        public override void TransformBy(Transformation t)
        {
            var rim = t * PointAt(0);
            Plane.TransformBy(t);
            Radius = Point3D.Distance(Plane.Origin, rim);
            UpdateBoundingBox();
        }
        internal override ICurve SubCurve(double t0, double t1) { return new Arc(Plane, Center, Radius, t0, t1) { Color = Color, ColorMethod = ColorMethod, LayerName = LayerName }; }
        internal override IEnumerable<CurvePart> Parts() { yield return CurvePart.ArcOf(Plane, Radius, Domain.Min, Domain.Max); }
        internal override double ParamOf(Point3D p)
        {
            var q = Plane.Project(p);
            double a = Math.Atan2(q.Y, q.X);
            var d = Domain;
            while (a < d.Min - 1e-9) a += 2 * Math.PI;
            while (a > d.Max + 1e-9 && a - 2 * Math.PI >= d.Min - 1e-9) a -= 2 * Math.PI;
            return a;
        }
    }

    public class Arc : Circle
    {
        public double StartAngle, EndAngle;
        public Arc(Point3D center, double radius, double startAngle, double endAngle) : this(Plane.XY, center, radius, startAngle, endAngle) { }
        public Arc(Plane plane, Point3D center, double radius, double startAngle, double endAngle) : base(plane, center, radius)
        {
            StartAngle = startAngle; EndAngle = endAngle;
            while (EndAngle < StartAngle) EndAngle += 2 * Math.PI;
            UpdateBoundingBox();
        }
        /// <summary>Arc through three points (the flag is accepted for its signature; the middle point fixes the side).</summary>
        public Arc(Point3D first, Point3D second, Point3D third, bool flag = false) : base(Plane.XY, Point3D.Origin, 0)
        {
            CurveMath.CircleThrough(first, second, third, out var plane, out double r);
            Plane = plane; Radius = r;
            double s = ParamAngle(first), m = ParamAngle(second), e = ParamAngle(third);
            while (m < s) m += 2 * Math.PI;
            while (e < s) e += 2 * Math.PI;
            if (m > e) { Plane.Flip(); s = ParamAngle(first); e = ParamAngle(third); while (e < s) e += 2 * Math.PI; }
            StartAngle = s; EndAngle = e;
            UpdateBoundingBox();
        }
        /// <summary>Arc in a plane from center, start and end points given in plane coordinates (counter-clockwise).</summary>
        public Arc(Plane plane, Point2D center, Point2D start, Point2D end) : base(plane, plane.PointAt(center), Point2D.Distance(center, start))
        {
            StartAngle = Math.Atan2(start.Y - center.Y, start.X - center.X);
            EndAngle = Math.Atan2(end.Y - center.Y, end.X - center.X);
            while (EndAngle <= StartAngle) EndAngle += 2 * Math.PI;
            UpdateBoundingBox();
        }
        /// <summary>Arc with center, start and end points (counter-clockwise about the plane normal).</summary>
        public Arc(Plane plane, Point3D center, Point3D start, Point3D end) : this(plane, plane.Project(center), plane.Project(start), plane.Project(end)) { }
        /// <summary>Arc with center, start and end points: counter-clockwise in the XY plane through the center when the points share
        /// their Z, otherwise in the plane of the three points (then less than half a turn).</summary>
        public Arc(Point3D center, Point3D start, Point3D end) : this(PlaneOf(center, start, end), center, start, end) { }
        static Plane PlaneOf(Point3D c, Point3D s, Point3D e)
        {
            if (Math.Abs(c.Z - s.Z) < 1e-12 && Math.Abs(c.Z - e.Z) < 1e-12) return new Plane(c, Vector3D.AxisX, Vector3D.AxisY);
            var n = Vector3D.Cross(s - c, e - c);
            return n.Length < 1e-12 ? new Plane(c, Vector3D.AxisX, Vector3D.AxisY) : new Plane(c, s - c, Vector3D.Cross(n, s - c));
        }
        public Arc(Arc another) : this(another, false) { }
        protected Arc(Arc another, bool flag) : base(another, flag) { StartAngle = another.StartAngle; EndAngle = another.EndAngle; }
        public Arc(ArcSurrogate s) : this(s.Plane, s.Plane.Origin, s.Radius, s.StartAngle, s.EndAngle) { s.CopyCommonTo(this); }
        double ParamAngle(Point3D p) { var q = Plane.Project(p); return Math.Atan2(q.Y, q.X); }
        public Interval Angle { get { return Domain; } }
        public double AngleInRadians { get { return EndAngle - StartAngle; } }
        public double AngleInDegrees { get { return AngleInRadians * 180 / Math.PI; } }
        public Point3D MidPoint { get { return PointAt((StartAngle + EndAngle) / 2); } }
        public override Interval Domain { get { return new Interval(StartAngle, EndAngle); } }
        public override bool IsClosed { get { return false; } }
        public override void Reverse()
        {
            Plane.Flip();
            double s = -EndAngle, e = -StartAngle;
            StartAngle = s; EndAngle = e;
        }
        public override void TransformBy(Transformation t)
        {
            var s = t * StartPoint; var e = t * EndPoint;
            base.TransformBy(t);
            StartAngle = ParamAngle(s); EndAngle = ParamAngle(e);
            while (EndAngle <= StartAngle) EndAngle += 2 * Math.PI;
            UpdateBoundingBox();
        }
    }

    public class Ellipse : PlanarEntity
    {
        public Point3D Center { get { return Plane.Origin; } set { Plane.Origin = value; } }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        public Ellipse(Plane plane, Point3D center, double radiusX, double radiusY)
        {
            Plane = new Plane(center, plane.AxisX, plane.AxisY); RadiusX = radiusX; RadiusY = radiusY;
            UpdateBoundingBox();
        }
        protected override void RefreshTessellation() { if (Plane != null) Vertices = CurveMath.Tessellate(this, Math.Max(RadiusX, RadiusY) * 0.002).ToArray(); }
        public override Interval Domain { get { return new Interval(0, 2 * Math.PI); } }
        protected internal override Point3D PointAt(double t) { return Plane.Origin + RadiusX * Math.Cos(t) * Plane.AxisX + RadiusY * Math.Sin(t) * Plane.AxisY; }
        public override Vector3D TangentAt(double t) { var v = -RadiusX * Math.Sin(t) * Plane.AxisX + RadiusY * Math.Cos(t) * Plane.AxisY; v.Normalize(); return v; }
        public override double Length() { return CurveMath.NumericLength(this); }
        public override void Reverse() { Plane.Flip(); }
        public override void TransformBy(Transformation t)
        {
            var rx = t * PointAt(0); var ry = t * PointAt(Math.PI / 2);
            Plane.TransformBy(t);
            RadiusX = Point3D.Distance(Plane.Origin, rx); RadiusY = Point3D.Distance(Plane.Origin, ry);
            UpdateBoundingBox();
        }
        internal override ICurve SubCurve(double t0, double t1) { return new EllipticalArc(Plane, Center, RadiusX, RadiusY, t0, t1); }
        internal override IEnumerable<CurvePart> Parts() { return CurveMath.PolylineParts(this); }
        internal override double ParamOf(Point3D p)
        {
            var q = Plane.Project(p);
            double a = Math.Atan2(q.Y / RadiusY, q.X / RadiusX);
            var d = Domain;
            while (a < d.Min - 1e-9) a += 2 * Math.PI;
            return a;
        }
    }

    public class EllipticalArc : Ellipse
    {
        public double StartParam, EndParam;
        public EllipticalArc(Plane plane, Point3D center, double radiusX, double radiusY, double startParam, double endParam) : base(plane, center, radiusX, radiusY)
        {
            StartParam = startParam; EndParam = endParam;
            while (EndParam <= StartParam) EndParam += 2 * Math.PI;
            UpdateBoundingBox();
        }
        /// <summary>Elliptical arc from start to end point, counter-clockwise (or clockwise when 'flip').</summary>
        public EllipticalArc(Plane plane, Point3D center, double radiusX, double radiusY, Point3D start, Point3D end, bool flip) : base(plane, center, radiusX, radiusY)
        {
            if (flip) { var tmp = start; start = end; end = tmp; }
            StartParam = ParamOf(start); EndParam = ParamOf(end);
            while (EndParam <= StartParam) EndParam += 2 * Math.PI;
            UpdateBoundingBox();
        }
        public override Interval Domain { get { return new Interval(StartParam, EndParam); } }
        public override bool IsClosed { get { return false; } }
        public override void Reverse() { Plane.Flip(); double s = -EndParam, e = -StartParam; StartParam = s; EndParam = e; }
    }

    public class IndexTriangle
    {
        public int V1, V2, V3;
        public IndexTriangle(int v1, int v2, int v3) { V1 = v1; V2 = v2; V3 = v3; }
    }

    /// <summary>A triangle of a smooth mesh (its normals are averaged at the shared vertices).</summary>
    public class SmoothTriangle : IndexTriangle
    {
        public SmoothTriangle(int v1, int v2, int v3) : base(v1, v2, v3) { }
    }

    /// <summary>A triangle with its own normal indices.</summary>
    public class RichTriangle : IndexTriangle
    {
        public int N1, N2, N3;
        public RichTriangle(int v1, int v2, int v3, int n1, int n2, int n3) : base(v1, v2, v3) { N1 = n1; N2 = n2; N3 = n3; }
    }
}
