// Stand-in for devDept Eyeshot (devDept.Eyeshot.Entities / devDept.Geometry): curve intersection, offset, fillet and chamfer, real math.
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace devDept.Eyeshot.Entities
{
    /// <summary>A straight segment or a circular arc of a curve.</summary>
    internal class CurvePart
    {
        public Point3D A, B;            // segment ends
        public Plane Plane; public double R, T0, T1;   // arc
        public bool IsArc { get { return Plane != null; } }
        public static CurvePart Segment(Point3D a, Point3D b) { return new CurvePart { A = a, B = b }; }
        public static CurvePart ArcOf(Plane plane, double r, double t0, double t1) { return new CurvePart { Plane = plane, R = r, T0 = t0, T1 = t1 }; }
        public Point3D ArcPoint(double t) { return Plane.Origin + R * Math.Cos(t) * Plane.AxisX + R * Math.Sin(t) * Plane.AxisY; }
        /// <summary>True when angle a (wrapped) lies in [T0, T1].</summary>
        public bool OnArc(double a, double tol = 1e-9)
        {
            while (a < T0 - tol) a += 2 * Math.PI;
            while (a > T1 + tol && a - 2 * Math.PI >= T0 - tol) a -= 2 * Math.PI;
            return a >= T0 - tol && a <= T1 + tol;
        }
        public double AngleOf(Point3D p) { var q = Plane.Project(p); return Math.Atan2(q.Y, q.X); }
        public Point3D Closest(Point3D p)
        {
            if (!IsArc) { var s = new Segment3D(A, B); return s.PointAt(Math.Max(0, Math.Min(1, s.Project(p)))); }
            double a = AngleOf(p);
            if (OnArc(a)) return ArcPoint(a);
            var p0 = ArcPoint(T0); var p1 = ArcPoint(T1);
            return Point3D.Distance(p0, p) <= Point3D.Distance(p1, p) ? p0 : p1;
        }
        public bool ProjectInside(Point3D p, out Point3D q)
        {
            if (!IsArc)
            {
                var s = new Segment3D(A, B); double u = s.Project(p);
                q = s.PointAt(u); return u >= -1e-9 && u <= 1 + 1e-9;
            }
            double a = AngleOf(p); q = ArcPoint(a);
            return OnArc(a);
        }
        public IEnumerable<Point3D> Samples()
        {
            if (!IsArc) { yield return A; yield return B; yield break; }
            for (int i = 0; i <= 8; i++) yield return ArcPoint(T0 + (T1 - T0) * i / 8);
        }
    }

    internal static class CurveMath
    {
        public static Point3D[] Intersect(ICurve c1, ICurve c2, double tol, bool sort)
        {
            var e1 = c1 as CurveEntity; var e2 = c2 as CurveEntity;
            if (e1 == null || e2 == null) return new Point3D[0];
            double eps = Math.Max(tol, 1e-8);
            var res = new List<Point3D>();
            foreach (var a in e1.Parts())
                foreach (var b in e2.Parts())
                    foreach (var p in IntersectParts(a, b, eps))
                        if (!res.Any(q => Point3D.Distance(q, p) <= eps * 10)) res.Add(p);
            if (sort) res = res.OrderBy(p => e1.ParamOf(p)).ToList();
            return res.ToArray();
        }

        static IEnumerable<Point3D> IntersectParts(CurvePart a, CurvePart b, double eps)
        {
            if (!a.IsArc && !b.IsArc) return SegSeg(a.A, a.B, b.A, b.B, eps);
            if (a.IsArc && !b.IsArc) return SegArc(b, a, eps);
            if (!a.IsArc && b.IsArc) return SegArc(a, b, eps);
            return ArcArc(a, b, eps);
        }

        static IEnumerable<Point3D> SegSeg(Point3D p1, Point3D p2, Point3D q1, Point3D q2, double eps)
        {
            var d1 = p2 - p1; var d2 = q2 - q1; var r = p1 - q1;
            double a = Vector3D.Dot(d1, d1), e = Vector3D.Dot(d2, d2), f = Vector3D.Dot(d2, r);
            double b = Vector3D.Dot(d1, d2), c = Vector3D.Dot(d1, r);
            double den = a * e - b * b;
            if (a == 0 || e == 0) yield break;
            if (Math.Abs(den) <= 1e-14 * a * e)
            {
                // parallel: report shared end points when collinear
                foreach (var p in new[] { p1, p2 }) { var s = new Segment3D(q1, q2); double u = s.Project(p); if (u >= -1e-9 && u <= 1 + 1e-9 && Point3D.Distance(s.PointAt(u), p) <= eps) yield return (Point3D)p.Clone(); }
                foreach (var p in new[] { q1, q2 }) { var s = new Segment3D(p1, p2); double u = s.Project(p); if (u > 1e-9 && u < 1 - 1e-9 && Point3D.Distance(s.PointAt(u), p) <= eps) yield return (Point3D)p.Clone(); }
                yield break;
            }
            double sP = (b * f - c * e) / den, tQ = (a * f - b * c) / den;
            double ts = eps / Math.Sqrt(a), tq = eps / Math.Sqrt(e);
            if (sP < -ts || sP > 1 + ts || tQ < -tq || tQ > 1 + tq) yield break;
            var pa = p1 + Math.Max(0, Math.Min(1, sP)) * d1; var pb = q1 + Math.Max(0, Math.Min(1, tQ)) * d2;
            if (Point3D.Distance(pa, pb) <= Math.Max(eps, 1e-7 * Math.Sqrt(a + e))) yield return pa;
        }

        static IEnumerable<Point3D> SegArc(CurvePart seg, CurvePart arc, double eps)
        {
            var pl = arc.Plane;
            double da = pl.DistanceTo(seg.A), db = pl.DistanceTo(seg.B);
            var cand = new List<Point3D>();
            if (Math.Abs(da) <= eps && Math.Abs(db) <= eps)
            {
                var a = pl.Project(seg.A); var b = pl.Project(seg.B);
                double dx = b.X - a.X, dy = b.Y - a.Y;
                double A = dx * dx + dy * dy, B = 2 * (a.X * dx + a.Y * dy), C = a.X * a.X + a.Y * a.Y - arc.R * arc.R;
                double disc = B * B - 4 * A * C;
                if (A == 0) yield break;
                if (disc < 0 && disc > -1e-9 * B * B) disc = 0;
                if (disc < 0) yield break;
                double sq = Math.Sqrt(disc);
                var ts = disc == 0 ? new[] { -B / (2 * A) } : new[] { (-B - sq) / (2 * A), (-B + sq) / (2 * A) };
                double tl = eps / Math.Sqrt(A);
                foreach (var t in ts) if (t >= -tl && t <= 1 + tl) cand.Add(seg.A + Math.Max(0, Math.Min(1, t)) * (seg.B - seg.A));
            }
            else if (Math.Sign(da) != Math.Sign(db) || Math.Abs(da) <= eps || Math.Abs(db) <= eps)
            {
                double t = da / (da - db);
                var p = seg.A + t * (seg.B - seg.A);
                if (Math.Abs(Point3D.Distance(pl.ProjectPoint(p), pl.Origin) - arc.R) <= eps) cand.Add(p);
            }
            foreach (var p in cand) if (arc.OnArc(arc.AngleOf(p), eps / Math.Max(arc.R, 1e-12))) yield return p;
        }

        static IEnumerable<Point3D> ArcArc(CurvePart a, CurvePart b, double eps)
        {
            if (Vector3D.Cross(a.Plane.AxisZ, b.Plane.AxisZ).Length > 1e-9 || Math.Abs(a.Plane.DistanceTo(b.Plane.Origin)) > eps) yield break;
            var c2 = a.Plane.Project(b.Plane.Origin);
            double d = Math.Sqrt(c2.X * c2.X + c2.Y * c2.Y);
            if (d < 1e-12 || d > a.R + b.R + eps || d < Math.Abs(a.R - b.R) - eps) yield break;
            double x = (d * d + a.R * a.R - b.R * b.R) / (2 * d);
            double h2 = a.R * a.R - x * x, h = h2 > 0 ? Math.Sqrt(h2) : 0;
            double ux = c2.X / d, uy = c2.Y / d;
            var pts = h == 0 ? new[] { new Point2D(x * ux, x * uy) } : new[] { new Point2D(x * ux - h * uy, x * uy + h * ux), new Point2D(x * ux + h * uy, x * uy - h * ux) };
            foreach (var q in pts)
            {
                var p = a.Plane.PointAt(q);
                if (a.OnArc(a.AngleOf(p), eps / a.R) && b.OnArc(b.AngleOf(p), eps / b.R)) yield return p;
            }
        }

        /// <summary>Points of the curve with chord error below chordalErr.</summary>
        public static List<Point3D> Tessellate(CurveEntity c, double chordalErr)
        {
            var res = new List<Point3D>();
            foreach (var part in c.Parts())
            {
                if (!part.IsArc) { if (res.Count == 0) res.Add((Point3D)part.A.Clone()); res.Add((Point3D)part.B.Clone()); continue; }
                double err = Math.Max(chordalErr, 1e-9 * Math.Max(part.R, 1));
                double step = part.R > err ? 2 * Math.Acos(1 - err / part.R) : Math.PI / 2;
                int n = Math.Max(2, Math.Min(4096, (int)Math.Ceiling((part.T1 - part.T0) / step)));
                for (int i = res.Count == 0 ? 0 : 1; i <= n; i++) res.Add(part.ArcPoint(part.T0 + (part.T1 - part.T0) * i / n));
            }
            return res;
        }

        /// <summary>Fine polyline of a curve without an analytic form (ellipses).</summary>
        public static IEnumerable<CurvePart> PolylineParts(CurveEntity c)
        {
            var d = c.Domain; int n = 256;
            Point3D prev = c.PointAt(d.Min);
            for (int i = 1; i <= n; i++) { var p = c.PointAt(d.Min + d.Length * i / n); yield return CurvePart.Segment(prev, p); prev = p; }
        }

        public static double NumericLength(CurveEntity c) { return PolylineParts(c).Sum(p => Point3D.Distance(p.A, p.B)); }

        /// <summary>End points and the axis-extreme points of an arc.</summary>
        public static IEnumerable<Point3D> ArcExtremes(Circle c)
        {
            var d = c.Domain;
            yield return c.PointAt(d.Min);
            yield return c.PointAt(d.Max);
            for (int axis = 0; axis < 3; axis++)
            {
                double a = c.Plane.AxisX[axis], b = c.Plane.AxisY[axis];
                if (a == 0 && b == 0) continue;
                double th = Math.Atan2(b, a);
                for (int k = -4; k <= 4; k++)
                {
                    double ang = th + k * Math.PI;
                    if (ang >= d.Min - 1e-12 && ang <= d.Max + 1e-12) yield return c.PointAt(ang);
                }
            }
        }

        public static void CircleThrough(Point3D first, Point3D second, Point3D third, out Plane plane, out double radius)
        {
            var pl = new Plane(first, second, third);
            Point2D a = pl.Project(first), b = pl.Project(second), c = pl.Project(third);
            double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
            if (Math.Abs(d) < 1e-14) throw new ArgumentException("The three points are collinear.");
            double ux = ((a.X * a.X + a.Y * a.Y) * (b.Y - c.Y) + (b.X * b.X + b.Y * b.Y) * (c.Y - a.Y) + (c.X * c.X + c.Y * c.Y) * (a.Y - b.Y)) / d;
            double uy = ((a.X * a.X + a.Y * a.Y) * (c.X - b.X) + (b.X * b.X + b.Y * b.Y) * (a.X - c.X) + (c.X * c.X + c.Y * c.Y) * (b.X - a.X)) / d;
            plane = new Plane(pl.PointAt(ux, uy), pl.AxisX, pl.AxisY);
            radius = Point3D.Distance(plane.Origin, first);
        }

        /// <summary>Best-fit plane check: all points within tol of the plane of the first three non-collinear points.</summary>
        public static bool IsPlanar(List<Point3D> pts, double tol, ref Plane plane)
        {
            Vector3D n = null; Point3D o = pts.FirstOrDefault();
            if (o == null) return false;
            for (int i = 1; i < pts.Count && n == null; i++)
                for (int j = i + 1; j < pts.Count; j++)
                {
                    var c = Vector3D.Cross(pts[i] - o, pts[j] - o);
                    if (c.Length > 1e-9) { n = c; break; }
                }
            if (n == null) return false;
            var pl = new Plane(o, n);
            if (pts.Any(p => Math.Abs(pl.DistanceTo(p)) > tol)) return false;
            if (plane == null || Vector3D.Cross(plane.AxisZ, pl.AxisZ).Length > 1e-9 || Math.Abs(plane.DistanceTo(o)) > tol) plane = pl;
            return true;
        }

        /// <summary>Offset in the plane with the given normal; the side is Cross(tangent, normal).</summary>
        public static ICurve[] Offset(CurveEntity c, double amount, Vector3D normal)
        {
            var n = (Vector3D)normal.Clone(); n.Normalize();
            if (c is Circle circle)
            {
                var side = Vector3D.Cross(circle.TangentAt(circle.Domain.Min), n);
                var outward = circle.PointAt(circle.Domain.Min) - circle.Center; outward.Normalize();
                double r = circle.Radius + Math.Sign(Vector3D.Dot(side, outward)) * amount;
                if (r <= 0) return new ICurve[0];
                var copy = (Circle)circle.Clone(); copy.Radius = r; copy.UpdateBoundingBox();
                return new ICurve[] { copy };
            }
            if (c is Line line)
            {
                var dir = Vector3D.Cross(line.Direction, n); dir.Normalize();
                var copy = (Line)line.Clone(); copy.TransformBy(new Translation(amount * dir));
                return new ICurve[] { copy };
            }
            if (c is LinearPath path)
            {
                var v = path.Vertices; int m = v.Length;
                if (m < 2) return new ICurve[0];
                var offs = new List<Point3D[]>();
                for (int i = 1; i < m; i++)
                {
                    var t = v[i] - v[i - 1]; t.Normalize();
                    var dir = Vector3D.Cross(t, n); dir.Normalize();
                    offs.Add(new[] { v[i - 1] + amount * dir, v[i] + amount * dir });
                }
                var pts = new List<Point3D> { offs[0][0] };
                for (int i = 1; i < offs.Count; i++) pts.Add(LineLine(offs[i - 1][0], offs[i - 1][1], offs[i][0], offs[i][1]) ?? offs[i][0]);
                pts.Add(offs[offs.Count - 1][1]);
                if (path.IsClosed && offs.Count > 1)
                {
                    var corner = LineLine(offs[offs.Count - 1][0], offs[offs.Count - 1][1], offs[0][0], offs[0][1]) ?? offs[0][0];
                    pts[0] = corner; pts[pts.Count - 1] = (Point3D)corner.Clone();
                }
                var copy = (LinearPath)path.Clone(); copy.Vertices = pts.ToArray(); copy.UpdateBoundingBox();
                return new ICurve[] { copy };
            }
            return new ICurve[0];
        }

        /// <summary>Intersection of two infinite lines (closest point on the first); null when parallel.</summary>
        public static Point3D LineLine(Point3D p1, Point3D p2, Point3D q1, Point3D q2)
        {
            var d1 = p2 - p1; var d2 = q2 - q1; var r = p1 - q1;
            double a = Vector3D.Dot(d1, d1), b = Vector3D.Dot(d1, d2), e = Vector3D.Dot(d2, d2), c = Vector3D.Dot(d1, r), f = Vector3D.Dot(d2, r);
            double den = a * e - b * b;
            if (Math.Abs(den) <= 1e-14 * Math.Max(a * e, 1e-300)) return null;
            double s = (b * f - c * e) / den;
            return p1 + s * d1;
        }
    }

    /// <summary>A clamped uniform B-spline curve (weights kept but not used: non-rational) on the domain [0, 1].</summary>
    public class Curve : CurveEntity
    {
        public Curve(int degree, IList<Point3D> controlPoints)
        {
            ControlPoints = controlPoints.Select(p => p as Point4D ?? new Point4D(p)).Select(p => (Point4D)p.Clone()).ToArray();
            Degree = Math.Max(1, Math.Min(degree, ControlPoints.Length - 1));
            UpdateBoundingBox();
        }
        public Curve(int degree, IList<Point4D> controlPoints) : this(degree, controlPoints.Cast<Point3D>().ToList()) { }
        public Curve(params Point3D[] controlPoints) : this(1, controlPoints) { }
        public Curve(Curve another) : base(another) { }
        protected override void CopyGeometryFrom(Entity source) { var c = (Curve)source; Degree = c.Degree; ControlPoints = c.ControlPoints.Select(p => (Point4D)p.Clone()).ToArray(); }
        public int Degree { get; private set; }
        public Point4D[] ControlPoints { get; private set; }
        protected override void RefreshTessellation() { if (ControlPoints != null) Vertices = CurveMath.Tessellate(this, 0.01).ToArray(); }
        protected internal override IEnumerable<Point3D> ExtentPoints() { return CurveMath.PolylineParts(this).SelectMany(p => new[] { p.A, p.B }); }
        public override Interval Domain { get { return new Interval(0, 1); } }
        double Knot(int i)
        {
            int n = ControlPoints.Length - 1, p = Degree, inner = n - p;
            if (i <= p) return 0;
            if (i > n) return 1;
            return (double)(i - p) / (inner + 1);
        }
        /// <summary>De Boor evaluation.</summary>
        protected internal override Point3D PointAt(double t)
        {
            int n = ControlPoints.Length - 1, p = Degree;
            t = Math.Max(0, Math.Min(1, t));
            int k = p;
            while (k < n && Knot(k + 1) <= t) k++;
            var d = Enumerable.Range(0, p + 1).Select(j => (Point3D)new Point3D(ControlPoints[j + k - p].X, ControlPoints[j + k - p].Y, ControlPoints[j + k - p].Z)).ToArray();
            for (int r = 1; r <= p; r++)
                for (int j = p; j >= r; j--)
                {
                    double den = Knot(j + 1 + k - r) - Knot(j + k - p);
                    double a = den == 0 ? 0 : (t - Knot(j + k - p)) / den;
                    d[j] = new Point3D((1 - a) * d[j - 1].X + a * d[j].X, (1 - a) * d[j - 1].Y + a * d[j].Y, (1 - a) * d[j - 1].Z + a * d[j].Z);
                }
            return d[p];
        }
        public override Vector3D TangentAt(double t)
        {
            double h = 1e-6, a = Math.Max(0, t - h), b = Math.Min(1, t + h);
            var v = PointAt(b) - PointAt(a); v.Normalize(); return v;
        }
        public override double Length() { return CurveMath.NumericLength(this); }
        public override bool IsClosed { get { return Point3D.Distance(StartPoint, EndPoint) < 1e-9; } }
        public override void Reverse() { Array.Reverse(ControlPoints); }
        public override void TransformBy(Transformation t)
        {
            foreach (var p in ControlPoints) { var q = t * p; p.X = q.X; p.Y = q.Y; p.Z = q.Z; }
            UpdateBoundingBox();
        }
        /// <summary>The piece between two parameters, as a polyline through points of the curve.</summary>
        internal override ICurve SubCurve(double t0, double t1)
        {
            int n = 64;
            return new LinearPath(Enumerable.Range(0, n + 1).Select(i => PointAt(t0 + (t1 - t0) * i / n)).ToArray()) { Color = Color, ColorMethod = ColorMethod, LayerName = LayerName };
        }
        internal override IEnumerable<CurvePart> Parts() { return CurveMath.PolylineParts(this); }
        internal override double ParamOf(Point3D p)
        {
            int n = 256; double bt = 0, bd = double.MaxValue;
            for (int i = 0; i < n; i++)
            {
                var s = new Segment3D(PointAt((double)i / n), PointAt((double)(i + 1) / n));
                double u = Math.Max(0, Math.Min(1, s.Project(p))), d = Point3D.Distance(s.PointAt(u), p);
                if (d < bd) { bd = d; bt = (i + u) / n; }
            }
            return bt;
        }

        /// <summary>Tangent arc of the given radius between two lines; optionally trims the lines to it.
        /// flip1/flip2 choose the side of each line the arc lies on (toward the other line's start when false).</summary>
        public static bool Fillet(ICurve first, ICurve second, double radius, bool flip1, bool flip2, bool trim1, bool trim2, out Arc fillet)
        {
            fillet = null;
            if (!(first is Line l1) || !(second is Line l2) || radius <= 0) return false;
            var x = CurveMath.LineLine(l1.StartPoint, l1.EndPoint, l2.StartPoint, l2.EndPoint);
            if (x == null) return false;
            var n = Vector3D.Cross(l1.EndPoint - l1.StartPoint, l2.EndPoint - l2.StartPoint);
            if (n.Length < 1e-12) return false;
            n.Normalize();
            // unit directions from the corner along each line, toward the part that is kept
            var u1 = Away(l1, x, flip1); var u2 = Away(l2, x, flip2);
            if (u1 == null || u2 == null) return false;
            double half = Vector3D.AngleBetween(u1, u2) / 2;
            if (half < 1e-9 || Math.PI / 2 - half < 1e-9) return false;
            double dist = radius / Math.Tan(half);
            var t1 = x + dist * u1; var t2 = x + dist * u2;
            if (!OnLine(l1, t1) || !OnLine(l2, t2)) return false;
            var bis = u1 + u2; bis.Normalize();
            var center = x + (radius / Math.Sin(half)) * bis;
            var plane = new Plane(center, n);
            var a = plane.Project(t1); var b = plane.Project(t2);
            double s = Math.Atan2(a.Y, a.X), e = Math.Atan2(b.Y, b.X);
            double sweep = e - s; while (sweep <= -Math.PI) sweep += 2 * Math.PI; while (sweep > Math.PI) sweep -= 2 * Math.PI;
            fillet = sweep >= 0 ? new Arc(plane, center, radius, s, s + sweep) : new Arc(plane, center, radius, e, e - sweep);
            if (trim1) Trim(l1, x, t1);
            if (trim2) Trim(l2, x, t2);
            return true;
        }

        /// <summary>Chamfer line cutting 'length' from each of two lines at their corner; optionally trims them.</summary>
        public static bool Chamfer(ICurve first, ICurve second, double length, bool flip1, bool flip2, bool trim1, bool trim2, out Line chamfer)
        {
            chamfer = null;
            if (!(first is Line l1) || !(second is Line l2) || length <= 0) return false;
            var x = CurveMath.LineLine(l1.StartPoint, l1.EndPoint, l2.StartPoint, l2.EndPoint);
            if (x == null) return false;
            var u1 = Away(l1, x, flip1); var u2 = Away(l2, x, flip2);
            if (u1 == null || u2 == null) return false;
            var t1 = x + length * u1; var t2 = x + length * u2;
            if (!OnLine(l1, t1) || !OnLine(l2, t2)) return false;
            chamfer = new Line(t1, t2);
            if (trim1) Trim(l1, x, t1);
            if (trim2) Trim(l2, x, t2);
            return true;
        }

        static Vector3D Away(Line l, Point3D corner, bool flip)
        {
            // the end farther from the corner gives the kept direction
            var far = Point3D.Distance(l.StartPoint, corner) >= Point3D.Distance(l.EndPoint, corner) ? l.StartPoint : l.EndPoint;
            var v = far - corner;
            if (v.Length < 1e-12) return null;
            v.Normalize();
            if (flip) v.Negate();
            return v;
        }
        static bool OnLine(Line l, Point3D p) { var s = new Segment3D(l.StartPoint, l.EndPoint); double u = s.Project(p); return u >= -1e-9 && u <= 1 + 1e-9; }
        /// <summary>Moves the line end nearer the corner to p.</summary>
        static void Trim(Line l, Point3D corner, Point3D p)
        {
            if (Point3D.Distance(l.StartPoint, corner) <= Point3D.Distance(l.EndPoint, corner)) l.Vertices[0] = p; else l.Vertices[1] = p;
            l.UpdateBoundingBox();
        }
    }
}

namespace devDept.Eyeshot.Entities
{
    /// <summary>Curves joined end to end; the parameter runs over the pieces' domains one after another.</summary>
    public class CompositeCurve : CurveEntity
    {
        public CompositeCurve(params ICurve[] curves) { CurveList = curves.ToList(); UpdateBoundingBox(); }
        public CompositeCurve(IEnumerable<ICurve> curves) : this(curves.ToArray()) { }
        public CompositeCurve(CompositeCurve another) : base(another) { }
        protected override void CopyGeometryFrom(Entity source) { CurveList = ((CompositeCurve)source).CurveList.Select(c => (ICurve)((Entity)c).Clone()).ToList(); }
        public List<ICurve> CurveList { get; private set; }
        protected override void RefreshTessellation() { if (CurveList != null) Vertices = CurveMath.Tessellate(this, 0.01).ToArray(); }
        protected internal override IEnumerable<Point3D> ExtentPoints() { return CurveList.OfType<Entity>().SelectMany(c => c.ExtentPoints()); }
        public Entity[] Explode() { return CurveList.Select(c => (Entity)((Entity)c).Clone()).ToArray(); }
        public override Interval Domain { get { return new Interval(0, CurveList.Sum(c => c.Domain.Length)); } }
        int Piece(double t, out double local)
        {
            double acc = 0;
            for (int i = 0; i < CurveList.Count; i++)
            {
                var d = CurveList[i].Domain;
                if (t <= acc + d.Length || i == CurveList.Count - 1) { local = d.Min + (t - acc); return i; }
                acc += d.Length;
            }
            local = 0; return 0;
        }
        protected internal override Point3D PointAt(double t) { int i = Piece(t, out var l); return CurveList[i].PointAt(l); }
        public override Vector3D TangentAt(double t) { int i = Piece(t, out var l); return CurveList[i].TangentAt(l); }
        public override double Length() { return CurveList.Sum(c => c.Length()); }
        public override void Reverse() { CurveList.Reverse(); foreach (var c in CurveList) c.Reverse(); }
        public override void TransformBy(Transformation t) { foreach (var c in CurveList.OfType<Entity>()) c.TransformBy(t); UpdateBoundingBox(); }
        internal override ICurve SubCurve(double t0, double t1)
        {
            int n = 64;
            return new LinearPath(Enumerable.Range(0, n + 1).Select(i => PointAt(t0 + (t1 - t0) * i / n)).ToArray()) { Color = Color, ColorMethod = ColorMethod, LayerName = LayerName };
        }
        internal override IEnumerable<CurvePart> Parts() { return CurveList.OfType<CurveEntity>().SelectMany(c => c.Parts()); }
        internal override double ParamOf(Point3D p)
        {
            double acc = 0, best = double.MaxValue, bt = 0;
            foreach (var c in CurveList.OfType<CurveEntity>())
            {
                c.ClosestPointTo(p, out double t);
                double d = Point3D.Distance(c.PointAt(t), p);
                if (d < best) { best = d; bt = acc + (t - c.Domain.Min); }
                acc += c.Domain.Length;
            }
            return bt;
        }
    }
}
