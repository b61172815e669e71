// Stand-in for devDept Eyeshot (devDept.Geometry): points, vectors, planes and transformations, real math.
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;

namespace devDept.Geometry
{
    public enum linearUnitsType { Unitless, Inches, Feet, Miles, Millimeters, Centimeters, Meters, Kilometers, Microinches, Mils, Yards, Angstroms, Nanometers, Microns, Decimeters, Decameters, Hectometers, Gigameters, AstronomicalUnits, LightYears, Parsecs }

    /// <summary>Conversion factors between linear units.</summary>
    internal static class UnitScale
    {
        static double Meters(linearUnitsType u)
        {
            switch (u)
            {
                case linearUnitsType.Inches: return 0.0254;
                case linearUnitsType.Feet: return 0.3048;
                case linearUnitsType.Miles: return 1609.344;
                case linearUnitsType.Millimeters: return 0.001;
                case linearUnitsType.Centimeters: return 0.01;
                case linearUnitsType.Kilometers: return 1000;
                case linearUnitsType.Microinches: return 0.0254e-6;
                case linearUnitsType.Mils: return 0.0254e-3;
                case linearUnitsType.Yards: return 0.9144;
                case linearUnitsType.Angstroms: return 1e-10;
                case linearUnitsType.Nanometers: return 1e-9;
                case linearUnitsType.Microns: return 1e-6;
                case linearUnitsType.Decimeters: return 0.1;
                case linearUnitsType.Decameters: return 10;
                case linearUnitsType.Hectometers: return 100;
                case linearUnitsType.Gigameters: return 1e9;
                case linearUnitsType.AstronomicalUnits: return 1.495978707e11;
                case linearUnitsType.LightYears: return 9.4607304725808e15;
                case linearUnitsType.Parsecs: return 3.0856775814913673e16;
                default: return 1;
            }
        }
        /// <summary>Factor that turns a length in 'from' units into 'to' units (unitless counts as 1:1).</summary>
        public static double Factor(linearUnitsType from, linearUnitsType to)
        {
            if (from == linearUnitsType.Unitless || to == linearUnitsType.Unitless) return 1;
            return Meters(from) / Meters(to);
        }
    }

    /// <summary>A point with a weight (homogeneous coordinate).</summary>
    public class Point4D : Point3D
    {
        public double W = 1;
        public Point4D() { }
        public Point4D(double x, double y, double z, double w) : base(x, y, z) { W = w; }
        public Point4D(Point3D p, double w = 1) : base(p.X, p.Y, p.Z) { W = w; }
        public override object Clone() { return new Point4D(X, Y, Z, W); }
    }

    /// <summary>A point with the curve tangent there.</summary>
    public class PointTangent : Point3D
    {
        public Vector3D Tangent;
        public PointTangent(double x, double y, double z, double tx, double ty, double tz) : base(x, y, z) { Tangent = new Vector3D(tx, ty, tz); }
        public override object Clone() { return new PointTangent(X, Y, Z, Tangent.X, Tangent.Y, Tangent.Z); }
        public override void TransformBy(Transformation t) { base.TransformBy(t); Tangent = t * Tangent; }
    }

    /// <summary>A point with a colour.</summary>
    public class PointRGB : Point3D
    {
        public byte R, G, B;
        public PointRGB() { }
        public PointRGB(double x, double y, double z, byte r, byte g, byte b) : base(x, y, z) { R = r; G = g; B = b; }
        public PointRGB(double x, double y, double z, System.Drawing.Color c) : this(x, y, z, c.R, c.G, c.B) { }
        public override object Clone() { return new PointRGB(X, Y, Z, R, G, B); }
    }

    /// <summary>Plane equation a x + b y + c z + d = 0.</summary>
    public class PlaneEquation
    {
        public double A, B, C, D;
        public PlaneEquation(double a, double b, double c, double d) { A = a; B = b; C = c; D = d; }
        public static explicit operator Vector3D(PlaneEquation e) { return new Vector3D(e.A, e.B, e.C); }
    }

    public class Segment2D
    {
        public Point2D P0, P1;
        public Segment2D(Point2D p0, Point2D p1) { P0 = p0; P1 = p1; }
        public Segment2D(double x0, double y0, double x1, double y1) : this(new Point2D(x0, y0), new Point2D(x1, y1)) { }
        public double Length { get { return P0.DistanceTo(P1); } }
        /// <summary>Parameter t of the projection of p on the infinite line (P0 at 0, P1 at 1).</summary>
        public double Project(Point2D p)
        {
            double dx = P1.X - P0.X, dy = P1.Y - P0.Y, l2 = dx * dx + dy * dy;
            return l2 == 0 ? 0 : ((p.X - P0.X) * dx + (p.Y - P0.Y) * dy) / l2;
        }
        public Point2D PointAt(double t) { return new Point2D(P0.X + t * (P1.X - P0.X), P0.Y + t * (P1.Y - P0.Y)); }
        public Point2D ClosestPoint(Point2D p) { return PointAt(Math.Max(0, Math.Min(1, Project(p)))); }
    }

    public class Segment3D
    {
        public Point3D P0, P1;
        public Segment3D(Point3D p0, Point3D p1) { P0 = p0; P1 = p1; }
        public Segment3D(double x0, double y0, double z0, double x1, double y1, double z1) : this(new Point3D(x0, y0, z0), new Point3D(x1, y1, z1)) { }
        /// <summary>Parameter t of the projection of p on the infinite line (P0 at 0, P1 at 1).</summary>
        public double Project(Point3D p) { var d = P1 - P0; double l2 = Vector3D.Dot(d, d); return l2 == 0 ? 0 : Vector3D.Dot(p - P0, d) / l2; }
        public Point3D PointAt(double t) { return P0 + t * (P1 - P0); }
        /// <summary>Projection of p on the line through the segment.</summary>
        public Point3D ClosestPoint(Point3D p) { return PointAt(Project(p)); }
        public double Length { get { return Point3D.Distance(P0, P1); } }
        public Point3D MidPoint { get { return Point3D.MidPoint(P0, P1); } }
    }

    public class Point2D : ICloneable
    {
        public double X, Y;
        public double DistanceTo(Segment2D s) { return Point2D.Distance(this, s.ClosestPoint(this)); }
        public static Point2D operator +(Point2D a, Point2D b) { return new Point2D(a.X + b.X, a.Y + b.Y); }
        public Point2D() { }
        public Point2D(double x, double y) { X = x; Y = y; }
        public Point2D(Point2D p) { X = p.X; Y = p.Y; }
        public virtual object Clone() { return new Point2D(X, Y); }
        public double DistanceTo(Point2D p) { return Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y)); }
        public static double Distance(Point2D a, Point2D b) { return a.DistanceTo(b); }
        public static Point2D operator +(Point2D a, Vector2D v) { return new Point2D(a.X + v.X, a.Y + v.Y); }
        public static Point2D operator -(Point2D a, Vector2D v) { return new Point2D(a.X - v.X, a.Y - v.Y); }
        public static Vector2D operator -(Point2D a, Point2D b) { return new Vector2D(a.X - b.X, a.Y - b.Y); }
        public static Point2D Origin { get { return new Point2D(0, 0); } }
        public override string ToString() { return X + ", " + Y; }
    }

    public class Vector2D : ICloneable
    {
        public double X, Y;
        public static Vector2D Subtract(Point2D a, Point2D b) { return new Vector2D(a.X - b.X, a.Y - b.Y); }
        /// <summary>Angle from a to b, counter-clockwise positive, in (-pi, pi].</summary>
        public static double SignedAngleBetween(Vector2D a, Vector2D b) { return Math.Atan2(a.X * b.Y - a.Y * b.X, a.X * b.X + a.Y * b.Y); }
        public Vector2D() { }
        public Vector2D(double x, double y) { X = x; Y = y; }
        public Vector2D(Point2D from, Point2D to) { X = to.X - from.X; Y = to.Y - from.Y; }
        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }
        public bool Normalize() { double l = Length; if (l > 0) { X /= l; Y /= l; } return l > 0; }
        public virtual object Clone() { return new Vector2D(X, Y); }
        public static double Dot(Vector2D a, Vector2D b) { return a.X * b.X + a.Y * b.Y; }
        public static Vector2D operator *(double s, Vector2D v) { return new Vector2D(s * v.X, s * v.Y); }
        public static Vector2D operator *(Vector2D v, double s) { return new Vector2D(s * v.X, s * v.Y); }
        public static Vector2D operator +(Vector2D a, Vector2D b) { return new Vector2D(a.X + b.X, a.Y + b.Y); }
        public static Vector2D operator -(Vector2D a, Vector2D b) { return new Vector2D(a.X - b.X, a.Y - b.Y); }
        public static Vector2D operator -(Vector2D a) { return new Vector2D(-a.X, -a.Y); }
        public override string ToString() { return X + ", " + Y; }
    }

    public class Point3D : Point2D, IComparable<Point3D>
    {
        public double Z;
        public Vector3D AsVector { get { return new Vector3D(X, Y, Z); } }
        public static double DistanceSquared(Point3D a, Point3D b) { double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z; return dx * dx + dy * dy + dz * dz; }
        public Point3D ProjectTo(Segment3D s) { return s.ClosestPoint(this); }
        /// <summary>Distance to the nearest point of the segment.</summary>
        public double DistanceTo(Segment3D s) { var t = Math.Max(0, Math.Min(1, s.Project(this))); return Distance(this, s.PointAt(t)); }
        public Point3D() { }
        public Point3D(double x, double y) { X = x; Y = y; }
        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3D(Point3D p) { X = p.X; Y = p.Y; Z = p.Z; }
        public Point3D(double[] xyz) { X = xyz[0]; Y = xyz[1]; if (xyz.Length > 2) Z = xyz[2]; }
        public static Point3D Origin { get { return new Point3D(0, 0, 0); } }
        public override object Clone() { return new Point3D(X, Y, Z); }
        public double DistanceTo(Point3D p) { return Distance(this, p); }
        public static double Distance(Point3D a, Point3D b)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
        public static Point3D MidPoint(Point3D a, Point3D b) { return new Point3D((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2); }
        public virtual void TransformBy(Transformation t) { var p = t * this; X = p.X; Y = p.Y; Z = p.Z; }
        public bool Equals(Point3D p) { return !ReferenceEquals(p, null) && X == p.X && Y == p.Y && Z == p.Z; }
        public override bool Equals(object obj) { return Equals(obj as Point3D); }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 17); }
        public int CompareTo(Point3D o) { int c = X.CompareTo(o.X); if (c == 0) c = Y.CompareTo(o.Y); if (c == 0) c = Z.CompareTo(o.Z); return c; }
        public static Point3D operator +(Point3D a, Vector3D v) { return new Point3D(a.X + v.X, a.Y + v.Y, a.Z + v.Z); }
        public static Point3D operator -(Point3D a, Vector3D v) { return new Point3D(a.X - v.X, a.Y - v.Y, a.Z - v.Z); }
        public static Vector3D operator -(Point3D a, Point3D b) { return new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Point3D operator +(Point3D a, Point3D b) { return new Point3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Point3D operator *(Point3D a, double s) { return new Point3D(a.X * s, a.Y * s, a.Z * s); }
        public static Point3D operator *(double s, Point3D a) { return new Point3D(a.X * s, a.Y * s, a.Z * s); }
        public static Point3D operator /(Point3D a, double s) { return new Point3D(a.X / s, a.Y / s, a.Z / s); }
        public static Point3D operator -(Point3D a) { return new Point3D(-a.X, -a.Y, -a.Z); }
        public static bool operator ==(Point3D a, Point3D b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static bool operator !=(Point3D a, Point3D b) { return !(a == b); }
        public double this[int i]
        {
            get { return i == 0 ? X : i == 1 ? Y : Z; }
            set { if (i == 0) X = value; else if (i == 1) Y = value; else Z = value; }
        }
        public override string ToString() { return X + ", " + Y + ", " + Z; }
    }

    public class Vector3D : Vector2D
    {
        public double Z;
        public static Vector3D Subtract(Point3D a, Point3D b) { return new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        /// <summary>Angle of the projection on XY from the X axis (radians).</summary>
        public double AngleInXY { get { return Math.Atan2(Y, X); } }
        /// <summary>Elevation angle from the XY plane (radians).</summary>
        public double AngleFromXY { get { return Math.Atan2(Z, Math.Sqrt(X * X + Y * Y)); } }
        public static implicit operator Point3D(Vector3D v) { return new Point3D(v.X, v.Y, v.Z); }
        public Vector3D() { }
        public Vector3D(double x, double y) { X = x; Y = y; }
        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Vector3D(Point3D from, Point3D to) { X = to.X - from.X; Y = to.Y - from.Y; Z = to.Z - from.Z; }
        public static Vector3D AxisX { get { return new Vector3D(1, 0, 0); } }
        public static Vector3D AxisY { get { return new Vector3D(0, 1, 0); } }
        public static Vector3D AxisZ { get { return new Vector3D(0, 0, 1); } }
        public static Vector3D AxisMinusX { get { return new Vector3D(-1, 0, 0); } }
        public static Vector3D AxisMinusY { get { return new Vector3D(0, -1, 0); } }
        public static Vector3D AxisMinusZ { get { return new Vector3D(0, 0, -1); } }
        public new double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }
        public bool IsZero { get { return X == 0 && Y == 0 && Z == 0; } }
        public double this[int i] { get { return i == 0 ? X : i == 1 ? Y : Z; } }
        /// <summary>Makes the vector unit length; false when it is zero.</summary>
        public new bool Normalize() { double l = Length; if (l > 0) { X /= l; Y /= l; Z /= l; } return l > 0; }
        public void Negate() { X = -X; Y = -Y; Z = -Z; }
        public override object Clone() { return new Vector3D(X, Y, Z); }
        public void TransformBy(Transformation t) { var v = t * this; X = v.X; Y = v.Y; Z = v.Z; }
        public static double Dot(Vector3D a, Vector3D b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }
        public static Vector3D Cross(Vector3D a, Vector3D b) { return new Vector3D(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X); }
        public static double AngleBetween(Vector3D a, Vector3D b)
        {
            double d = a.Length * b.Length;
            if (d == 0) return 0;
            return Math.Acos(Math.Max(-1, Math.Min(1, Dot(a, b) / d)));
        }
        public static bool AreParallel(Vector3D a, Vector3D b) { return Cross(a, b).Length <= 1e-9 * Math.Max(1, a.Length * b.Length); }
        public static Vector3D operator *(double s, Vector3D v) { return new Vector3D(s * v.X, s * v.Y, s * v.Z); }
        public static Vector3D operator *(Vector3D v, double s) { return new Vector3D(s * v.X, s * v.Y, s * v.Z); }
        public static double operator *(Vector3D a, Vector3D b) { return Dot(a, b); }
        public static Vector3D operator /(Vector3D v, double s) { return new Vector3D(v.X / s, v.Y / s, v.Z / s); }
        public static Vector3D operator +(Vector3D a, Vector3D b) { return new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3D operator -(Vector3D a, Vector3D b) { return new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3D operator -(Vector3D a) { return new Vector3D(-a.X, -a.Y, -a.Z); }
        public override string ToString() { return X + ", " + Y + ", " + Z; }
    }

    /// <summary>A 4x4 affine matrix acting on column vectors: p' = M p.</summary>
    public class Transformation : ICloneable
    {
        internal double[,] M = new double[4, 4];
        public Transformation() { Identity(); }
        public Transformation(double[,] m) { Array.Copy(m, M, 16); }
        public Transformation(Point3D origin, Vector3D xAxis, Vector3D yAxis, Vector3D zAxis)
        {
            Identity();
            M[0, 0] = xAxis.X; M[1, 0] = xAxis.Y; M[2, 0] = xAxis.Z;
            M[0, 1] = yAxis.X; M[1, 1] = yAxis.Y; M[2, 1] = yAxis.Z;
            M[0, 2] = zAxis.X; M[1, 2] = zAxis.Y; M[2, 2] = zAxis.Z;
            M[0, 3] = origin.X; M[1, 3] = origin.Y; M[2, 3] = origin.Z;
        }
        public double this[int r, int c] { get { return M[r, c]; } set { M[r, c] = value; } }
        public void Scaling(double sx, double sy, double sz) { Identity(); M[0, 0] = sx; M[1, 1] = sy; M[2, 2] = sz; }
        /// <summary>Euler angles (X, then Y, then Z: R = Rz Ry Rx) of the rotation part; false if the matrix has no pure rotation.</summary>
        public bool GetRotationAngles(out double angleX, out double angleY, out double angleZ)
        {
            angleY = Math.Asin(Math.Max(-1, Math.Min(1, -M[2, 0])));
            if (Math.Abs(Math.Cos(angleY)) > 1e-12) { angleX = Math.Atan2(M[2, 1], M[2, 2]); angleZ = Math.Atan2(M[1, 0], M[0, 0]); }
            else { angleX = Math.Atan2(-M[1, 2], M[1, 1]); angleZ = 0; }
            double det = M[0, 0] * (M[1, 1] * M[2, 2] - M[1, 2] * M[2, 1]) - M[0, 1] * (M[1, 0] * M[2, 2] - M[1, 2] * M[2, 0]) + M[0, 2] * (M[1, 0] * M[2, 1] - M[1, 1] * M[2, 0]);
            return Math.Abs(det - 1) < 1e-6;
        }
        public void Identity()
        {
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) M[r, c] = r == c ? 1 : 0;
        }
        public bool IsIdentity()
        {
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) if (M[r, c] != (r == c ? 1 : 0)) return false;
            return true;
        }
        public virtual object Clone() { return new Transformation(M); }
        public double[,] Matrix { get { return (double[,])M.Clone(); } }
        public Point3D Apply(Point3D p) { return this * p; }
        public Vector3D Apply(Vector3D v) { return this * v; }
        public void Invert()
        {
            double[,] a = (double[,])M.Clone(), inv = new double[4, 4];
            for (int i = 0; i < 4; i++) inv[i, i] = 1;
            for (int c = 0; c < 4; c++)
            {
                int piv = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[piv, c])) piv = r;
                if (Math.Abs(a[piv, c]) < 1e-300) throw new InvalidOperationException("Singular matrix");
                for (int k = 0; k < 4; k++) { double t = a[c, k]; a[c, k] = a[piv, k]; a[piv, k] = t; t = inv[c, k]; inv[c, k] = inv[piv, k]; inv[piv, k] = t; }
                double d = a[c, c];
                for (int k = 0; k < 4; k++) { a[c, k] /= d; inv[c, k] /= d; }
                for (int r = 0; r < 4; r++)
                {
                    if (r == c) continue;
                    double f = a[r, c];
                    if (f == 0) continue;
                    for (int k = 0; k < 4; k++) { a[r, k] -= f * a[c, k]; inv[r, k] -= f * inv[c, k]; }
                }
            }
            M = inv;
        }
        /// <summary>Projection of points onto the plane along its normal (world coordinates): p - n (n . (p - origin)).</summary>
        public void PlanarProjection(Plane plane)
        {
            Identity();
            var n = (Vector3D)plane.AxisZ.Clone(); n.Normalize();
            double[] v = { n.X, n.Y, n.Z };
            double d = n.X * plane.Origin.X + n.Y * plane.Origin.Y + n.Z * plane.Origin.Z;
            for (int r = 0; r < 3; r++)
            {
                for (int c = 0; c < 3; c++) M[r, c] = (r == c ? 1 : 0) - v[r] * v[c];
                M[r, 3] = v[r] * d;
            }
        }
        public static Transformation operator *(Transformation a, Transformation b)
        {
            var r = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += a.M[i, k] * b.M[k, j];
                    r[i, j] = s;
                }
            return new Transformation(r);
        }
        public static Point3D operator *(Transformation t, Point3D p)
        {
            var m = t.M;
            double x = m[0, 0] * p.X + m[0, 1] * p.Y + m[0, 2] * p.Z + m[0, 3];
            double y = m[1, 0] * p.X + m[1, 1] * p.Y + m[1, 2] * p.Z + m[1, 3];
            double z = m[2, 0] * p.X + m[2, 1] * p.Y + m[2, 2] * p.Z + m[2, 3];
            double w = m[3, 0] * p.X + m[3, 1] * p.Y + m[3, 2] * p.Z + m[3, 3];
            if (w != 1 && w != 0) { x /= w; y /= w; z /= w; }
            return new Point3D(x, y, z);
        }
        public static Vector3D operator *(Transformation t, Vector3D v)
        {
            var m = t.M;
            return new Vector3D(m[0, 0] * v.X + m[0, 1] * v.Y + m[0, 2] * v.Z,
                                m[1, 0] * v.X + m[1, 1] * v.Y + m[1, 2] * v.Z,
                                m[2, 0] * v.X + m[2, 1] * v.Y + m[2, 2] * v.Z);
        }
    }

    public class Identity : Transformation { }

    public class Translation : Transformation
    {
        public Translation(double dx, double dy, double dz = 0) { M[0, 3] = dx; M[1, 3] = dy; M[2, 3] = dz; }
        public Translation(Vector3D v) : this(v.X, v.Y, v.Z) { }
        public Translation(Point3D from, Point3D to) : this(to.X - from.X, to.Y - from.Y, to.Z - from.Z) { }
    }

    public class Scaling : Transformation
    {
        public Scaling(double s) : this(s, s, s) { }
        public Scaling(double sx, double sy, double sz) { M[0, 0] = sx; M[1, 1] = sy; M[2, 2] = sz; }
        public Scaling(Point3D center, double s) : this(center, s, s, s) { }
        public Scaling(Point3D center, double sx, double sy, double sz)
        {
            M[0, 0] = sx; M[1, 1] = sy; M[2, 2] = sz;
            M[0, 3] = center.X * (1 - sx); M[1, 3] = center.Y * (1 - sy); M[2, 3] = center.Z * (1 - sz);
        }
    }

    /// <summary>Rotation by an angle (radians) about an axis through a point (Rodrigues).</summary>
    public class Rotation : Transformation
    {
        public Rotation() { }
        /// <summary>Rotation about the axis through two points.</summary>
        public Rotation(double angle, Point3D axisStart, Point3D axisEnd) : this(angle, new Vector3D(axisStart, axisEnd), axisStart) { }
        public Rotation(double angle, Vector3D axis) : this(angle, axis, Point3D.Origin) { }
        public Rotation(double angle, Vector3D axis, Point3D center)
        {
            var a = (Vector3D)axis.Clone(); a.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double x = a.X, y = a.Y, z = a.Z;
            M[0, 0] = t * x * x + c; M[0, 1] = t * x * y - s * z; M[0, 2] = t * x * z + s * y;
            M[1, 0] = t * x * y + s * z; M[1, 1] = t * y * y + c; M[1, 2] = t * y * z - s * x;
            M[2, 0] = t * x * z - s * y; M[2, 1] = t * y * z + s * x; M[2, 2] = t * z * z + c;
            for (int r = 0; r < 3; r++)
                M[r, 3] = center[r] - (M[r, 0] * center.X + M[r, 1] * center.Y + M[r, 2] * center.Z);
        }
    }

    public class Plane : ICloneable
    {
        public Point3D Origin;
        public Vector3D AxisX, AxisY, AxisZ;
        public Plane() : this(Point3D.Origin, Vector3D.AxisX, Vector3D.AxisY) { }
        public Plane(Point3D origin, Vector3D normal)
        {
            Origin = (Point3D)origin.Clone();
            AxisZ = (Vector3D)normal.Clone(); AxisZ.Normalize();
            var helper = Math.Abs(AxisZ.Z) >= 0.9 ? Vector3D.AxisY : Vector3D.AxisZ;
            AxisX = Vector3D.Cross(helper, AxisZ); AxisX.Normalize();
            AxisY = Vector3D.Cross(AxisZ, AxisX); AxisY.Normalize();
        }
        public Plane(Point3D origin, Vector3D xAxis, Vector3D yAxis)
        {
            Origin = (Point3D)origin.Clone();
            AxisX = (Vector3D)xAxis.Clone(); AxisX.Normalize();
            AxisZ = Vector3D.Cross(xAxis, yAxis); AxisZ.Normalize();
            AxisY = Vector3D.Cross(AxisZ, AxisX); AxisY.Normalize();
        }
        public Plane(Point3D p1, Point3D p2, Point3D p3) : this(p1, new Vector3D(p1, p2), new Vector3D(p1, p3)) { }
        public static Plane XY { get { return new Plane(Point3D.Origin, Vector3D.AxisX, Vector3D.AxisY); } }
        public static Plane YZ { get { return new Plane(Point3D.Origin, Vector3D.AxisY, Vector3D.AxisZ); } }
        public static Plane XZ { get { return new Plane(Point3D.Origin, Vector3D.AxisX, Vector3D.AxisMinusZ); } }
        public static Plane ZX { get { return new Plane(Point3D.Origin, Vector3D.AxisZ, Vector3D.AxisX); } }
        public static Plane ZY { get { return new Plane(Point3D.Origin, Vector3D.AxisZ, Vector3D.AxisY); } }
        public Vector3D Normal { get { return AxisZ; } }
        public double D { get { return -Vector3D.Dot(AxisZ, new Vector3D(Origin.X, Origin.Y, Origin.Z)); } }
        public object Clone() { return new Plane(Origin, AxisX, AxisY); }
        public double DistanceTo(Point3D p) { return Vector3D.Dot(AxisZ, p - Origin); }
        public Point3D ProjectPoint(Point3D p) { return p - DistanceTo(p) * AxisZ; }
        /// <summary>Plane coordinates of p.</summary>
        public Point2D Project(Point3D p) { var v = p - Origin; return new Point2D(Vector3D.Dot(v, AxisX), Vector3D.Dot(v, AxisY)); }
        internal Point2D Project2D(Point3D p) { return Project(p); }
        public void Project(Point3D p, ref double u, ref double v) { var q = Project(p); u = q.X; v = q.Y; }
        public PlaneEquation Equation { get { return new PlaneEquation(AxisZ.X, AxisZ.Y, AxisZ.Z, D); } }
        public Plane(Vector3D normal) : this(Point3D.Origin, normal) { }
        public Point3D PointAt(Point2D p) { return Origin + p.X * AxisX + p.Y * AxisY; }
        public Point3D PointAt(double u, double v) { return Origin + u * AxisX + v * AxisY; }
        public void TransformBy(Transformation t)
        {
            Origin = t * Origin; AxisX = t * AxisX; AxisY = t * AxisY;
            AxisX.Normalize(); AxisZ = Vector3D.Cross(AxisX, AxisY); AxisZ.Normalize();
            AxisY = Vector3D.Cross(AxisZ, AxisX);
        }
        public void Flip() { AxisZ.Negate(); AxisY.Negate(); }
    }
    public class Quaternion
    {
        public double X, Y, Z, W = 1;
        public Quaternion() { }
        public Quaternion(double x, double y, double z, double w) { X = x; Y = y; Z = z; W = w; }
        /// <summary>Rotation by Euler angles in radians: about X, then Y, then Z.</summary>
        public Quaternion(double angleX, double angleY, double angleZ)
        {
            double cx = Math.Cos(angleX / 2), sx = Math.Sin(angleX / 2), cy = Math.Cos(angleY / 2), sy = Math.Sin(angleY / 2), cz = Math.Cos(angleZ / 2), sz = Math.Sin(angleZ / 2);
            W = cx * cy * cz + sx * sy * sz; X = sx * cy * cz - cx * sy * sz; Y = cx * sy * cz + sx * cy * sz; Z = cx * cy * sz - sx * sy * cz;
        }
        /// <summary>Pitch (X), yaw (Y) and roll (Z) in degrees.</summary>
        public void ToEulerAngles(out double pitch, out double yaw, out double roll)
        {
            double sinr = 2 * (W * X + Y * Z), cosr = 1 - 2 * (X * X + Y * Y);
            pitch = Math.Atan2(sinr, cosr) * 180 / Math.PI;
            double sinp = 2 * (W * Y - Z * X);
            yaw = (Math.Abs(sinp) >= 1 ? Math.Sign(sinp) * Math.PI / 2 : Math.Asin(sinp)) * 180 / Math.PI;
            double siny = 2 * (W * Z + X * Y), cosy = 1 - 2 * (Y * Y + Z * Z);
            roll = Math.Atan2(siny, cosy) * 180 / Math.PI;
        }
    }


    public static class Utility
    {
        public static double DegToRad(double deg) { return deg * Math.PI / 180; }
        public static double RadToDeg(double rad) { return rad * 180 / Math.PI; }
        public static void Swap<T>(ref T a, ref T b) { var t = a; a = b; b = t; }

        public static Point3D[] Intersection(ICurve first, ICurve second) { return CurveMath.Intersect(first, second, 0, true); }
        public static Point3D[] Intersection(ICurve first, ICurve second, double tol, bool sort) { return CurveMath.Intersect(first, second, tol, sort); }

        /// <summary>Intersection of the infinite line through p0, p1 with the plane a x + b y + c z + d = 0.</summary>
        public static bool LinePlaneIntersection(Point3D p0, Point3D p1, PlaneEquation plane, out Point3D intersection)
        {
            intersection = null;
            var n = new Vector3D(plane.A, plane.B, plane.C);
            var d = p1 - p0;
            double den = Vector3D.Dot(n, d);
            if (Math.Abs(den) < 1e-14) return false;
            double t = -(Vector3D.Dot(n, p0.AsVector) + plane.D) / den;
            intersection = p0 + t * d;
            return true;
        }

        /// <summary>Lines from a point tangent to a circle (its plane), ending at the tangent points.</summary>
        public static Line[] GetLinesTangentToCircleFromPoint(Circle circle, Point3D point)
        {
            var pl = circle.Plane; var p = pl.Project(point);
            double d = Math.Sqrt(p.X * p.X + p.Y * p.Y), r = circle.Radius;
            if (d <= r) return new Line[0];
            double baseA = Math.Atan2(p.Y, p.X), da = Math.Acos(r / d);
            return new[] { baseA + da, baseA - da }.Select(a => new Line(pl.PointAt(p), circle.PointAt(a))).ToArray();
        }

        /// <summary>Common tangent lines of two coplanar circles (outer ones first), from tangent point to tangent point.</summary>
        public static Line[] GetLinesTangentToTwoCircles(Circle first, Circle second)
        {
            var pl = first.Plane; var c2 = pl.Project(second.Center);
            double r1 = first.Radius, dx = c2.X, dy = c2.Y, d2 = dx * dx + dy * dy, d = Math.Sqrt(d2);
            var res = new List<Line>();
            if (d < 1e-12) return res.ToArray();
            foreach (int s1 in new[] { 1, -1 })
            {
                double r2 = s1 * second.Radius, dr = r1 - r2;
                double h2 = d2 - dr * dr;
                if (h2 < 0) continue;
                double h = Math.Sqrt(h2);
                foreach (int s2 in new[] { 1, -1 })
                {
                    double nx = (dx * dr - s2 * dy * h) / d2, ny = (dy * dr + s2 * dx * h) / d2;
                    var a = pl.PointAt(r1 * nx, r1 * ny);
                    var b = pl.PointAt(c2.X + r2 * nx, c2.Y + r2 * ny);
                    res.Add(new Line(a, b));
                    if (h == 0) break;
                }
            }
            return res.ToArray();
        }

        /// <summary>Chains curves that share end points (within tol) into connected paths, each joined as one linear path.</summary>
        public static IEnumerable<ICurve> GetConnectedCurves(IList<ICurve> curves, double tol)
        {
            var left = curves.ToList(); var res = new List<ICurve>();
            while (left.Count > 0)
            {
                var chain = new List<Point3D>(((CurveEntity)left[0]).ConvertToLinearPath(tol).Vertices);
                left.RemoveAt(0);
                bool grown = true;
                while (grown)
                {
                    grown = false;
                    for (int i = 0; i < left.Count; i++)
                    {
                        var pts = ((CurveEntity)left[i]).ConvertToLinearPath(tol).Vertices.ToList();
                        if (Point3D.Distance(chain.Last(), pts.First()) <= tol) { chain.AddRange(pts.Skip(1)); }
                        else if (Point3D.Distance(chain.Last(), pts.Last()) <= tol) { pts.Reverse(); chain.AddRange(pts.Skip(1)); }
                        else if (Point3D.Distance(chain.First(), pts.Last()) <= tol) { chain.InsertRange(0, pts.Take(pts.Count - 1)); }
                        else if (Point3D.Distance(chain.First(), pts.First()) <= tol) { pts.Reverse(); chain.InsertRange(0, pts.Take(pts.Count - 1)); }
                        else continue;
                        left.RemoveAt(i); grown = true; break;
                    }
                }
                res.Add(new LinearPath(chain.ToArray()));
            }
            return res;
        }
    }
}
