using GlmNet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.Format;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes
{
    /// <summary>Wrapper class to store data about a 3d line defined by two vertexes using OpenGl rendering</summary>
    [Serializable]
    public class XglLine : XglDrawObject
    {
        #region " Fields "
        /// <summary>
        /// Both end points start as new vertices, so Ps and Pe are not null unless a caller sets
        /// them so.
        /// </summary>
        private XglVertex _ps = new XglVertex();
        private XglVertex _pe = new XglVertex();
        #endregion

        #region " Properties "
        /// <summary>Gets or sets the XglVertex start point</summary>
        [TypeConverter(typeof(VertexConverter))]
        [Description("Point Start")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Geometry")]
        public XglVertex Ps
        {
            get => _ps;
            // The setter stores a copy, so changing the vertex passed in afterwards doesn't move
            // the line; changing the vertex the getter returns does.
            set => _ps = new XglVertex(value);
        }
        /// <summary>Gets or sets the XglVertex end point</summary>
        [TypeConverter(typeof(VertexConverter))]
        [Description("Point End")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Geometry")]
        public XglVertex Pe
        {
            get => _pe;
            set => _pe = new XglVertex(value);
        }
        /// <summary>Gets or sets the Line group id</summary>
        [Browsable(true)]
        [Description("GroupId")]
        [ReadOnly(true)]
        [Category("General")]
        public int GroupId { get; set; }
        /// <summary>Gets or sets Line group order</summary>
        [Description("Group Order")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Category("General")]
        public int GroupOrder { get; set; }
        /// <summary>Gets the segment length</summary>
        [Description("Length")]
        [Browsable(true)]
        [Bindable(true)]
        [ReadOnly(true)]
        [Category("Geometry")]
        [TypeConverter(typeof(FormattedDoubleConverter))]
        [FormattedFloatFormatString("n3")]
        public double Length { get => XglHelper.Distance3D(Ps, Pe); }
        /// <summary>Get the segment angle on x</summary>
        [Description("Angle [Deg]")]
        [Browsable(true)]
        [Bindable(true)]
        [ReadOnly(true)]
        [Category("Geometry")]
        [TypeConverter(typeof(FormattedDoubleConverter))]
        [FormattedFloatFormatString("n3")]
        public double AngleX { get => XglHelper.Deg(GetXAngle()); }
        /// <summary>Get the segment angle on y</summary>
        [Description("Angle [Deg]")]
        [Browsable(true)]
        [Bindable(true)]
        [ReadOnly(true)]
        [Category("Geometry")]
        [TypeConverter(typeof(FormattedDoubleConverter))]
        [FormattedFloatFormatString("n3")]
        public double AngleY { get => XglHelper.Deg(GetYAngle()); }
        /// <summary>Get the segment angle on zX</summary>
        [Description("Angle [Deg]")]
        [Browsable(true)]
        [Bindable(true)]
        [ReadOnly(true)]
        [Category("Geometry")]
        [TypeConverter(typeof(FormattedDoubleConverter))]
        [FormattedFloatFormatString("n3")]
        public double AngleZ { get => XglHelper.Deg(GetZAngle()); }
        /// <summary>Gets or sets whether the end of the line is represente as an arrow or not</summary>
        [Browsable(false)]
        public bool EndArrow { get; set; }
        /// <summary>Gets or sets whether the start of the line is represente as an arrow or not</summary>
        [Browsable(false)]
        public bool StartArrow { get; set; }
        /// <summary>Gets or sets wheteher the line will cover an area</summary>
        [Browsable(false)]
        public bool Background { get; set; }
        /// <summary>Gets whether the line is a vertical one</summary>
        [Browsable(false)]
        public bool IsVertical {get => Ps.X == Pe.X && Ps.Y == Pe.Y && Ps.Z != Pe.Z; }
        #endregion

        #region " Occurs when parameter changed "
        /// <summary>
        /// This event is NonSerialized, so any handlers must be hooked up again after
        /// deserialization.
        /// </summary>
        [field: NonSerialized]
        public event ParamChanged OnParamChanged;
        #endregion

        #region " Constructors "
        /// <summary>
        /// Initializes XglLine class with no parameter
        /// </summary>
        public XglLine() { }
        /// <summary>
        /// Initializes XglLine class for a single identifier int
        /// </summary>
        /// <param name="id"></param>
        public XglLine(int id) : base(id) { }
        /// <summary>
        /// Initializes a new instance of XglLines class with start and end points coordinates
        /// </summary>
        /// <param name="xs">x coordinate of start point </param>
        /// <param name="ys">y coordinate of start point</param>
        /// <param name="zs">z coordinate of start point</param>
        /// <param name="xe">x coordinate of end point</param>
        /// <param name="ye">y coordinate of end point</param>
        /// <param name="ze">z coordinate of end point</param>
        public XglLine(float xs, float ys, float zs, float xe, float ye, float ze, bool incrementId = true)
        {
            // IncrementID comes from the base class; pass false to keep an ID you assign yourself.
            if (incrementId) { IncrementID(); }
            Ps = new XglVertex(xs, ys, zs);
            Pe = new XglVertex(xe, ye, ze);
        }
        /// <summary>
        /// Initializes a new instance of XglLine class with an assigned id and with start and end points coordinates
        /// </summary>
        /// <param name="id">The id of the line</param>
        /// <param name="xs">x coordinate of start point</param>
        /// <param name="ys">y coordinate of start point</param>
        /// <param name="zs">z coordinate of start point</param>
        /// <param name="xe">x coordinate of end point</param>
        /// <param name="ye">y coordinate of end point</param>
        /// <param name="ze">z coordinate of end point</param>
        public XglLine(int id, float xs, float ys, float zs, float xe, float ye, float ze) : base(id)
        {
            Ps = new XglVertex(xs, ys, zs);
            Pe = new XglVertex(xe, ye, ze);
        }
        public XglLine(int id, int sourceid, float xs, float ys, float zs, float xe, float ye, float ze) : base(id)
        {
            SourceID = sourceid;
            Ps = new XglVertex(xs, ys, zs);
            Pe = new XglVertex(xe, ye, ze);
        }
        /// <summary>
        /// Initializes a new instance of XglLine class with an assigned id and with start and end points coordinates expressed as a vertex
        /// </summary>
        /// <param name="ps">Start point of line segment</param>
        /// <param name="pe">End point of line segment</param>
        public XglLine(XglVertex ps, XglVertex pe, bool incrementId = true)
        {
            if (incrementId) { IncrementID(); }
            // These assignments go through the copying setters, so the line doesn't share the
            // caller's vertices.
            Ps = ps;
            Pe = pe;
        }
        public XglLine(XglPoint3D ps, XglPoint3D pe, bool incrementId = true)
        {
            if (incrementId) { IncrementID(); }
            Ps = new XglVertex(ps);
            Pe = new XglVertex(pe);
        }
        /// <summary>
        /// This constructor never calls IncrementID, unlike the XglVertex and XglPoint3D overloads.
        /// </summary>
        public XglLine(vec3 ps, vec3 pe)
        {
            Ps = new XglVertex(ps);
            Pe = new XglVertex(pe);
        }
        #endregion

        #region " Methods "
        protected override void OnChangeLayer()
        {
            // The end points take the layer colour at full alpha, and only after they are set, so
            // the null guard stops an early layer change from throwing.
            if (Ps == null || Pe == null) { return; }
            Ps.Color = new XglColor(_layer.Color, 1);
            Pe.Color = new XglColor(_layer.Color, 1);
            OnParamChanged?.Invoke(this, "Layer");
        }
        /// <summary>Inhibit vertex locking</summary>
        /// <param name="ps"></param>
        /// <param name="pe"></param>
        public void CloneVertex(XglVertex ps, XglVertex pe)
        {
            Ps = new XglVertex(ps);
            Pe = new XglVertex(pe);
        }
        /// <summary>
        /// Compare if other line is equal to this instance of class
        /// </summary>
        /// <param name="line">The Xgl class to be compared</param>
        /// <returns>True or false</returns>
        public bool Equals(XglLine line)
        {
            // A reversed line (Ps and Pe swapped) does not count as equal.
            return Ps.Equals(line.Ps) && Pe.Equals(line.Pe);
        }
        /// <summary>
        /// Gets the nearest point to the line
        /// </summary>
        /// <param name="pt">The vertex to be compared with</param>
        /// <returns>The Vertex</returns>
        public XglVertex GetNearestEnd(XglVertex pt)
        {
            double d1 = XglHelper.Distance3D(Ps, pt);
            double d2 = XglHelper.Distance3D(Pe, pt);

            // When both distances are equal, Pe is returned.
            return (d1 < d2) ? Ps : Pe;
        }
        /// <summary>
        /// Gets the fartherest point to the line
        /// </summary>
        /// <param name="pt">The vertex to be compared with</param>
        /// <returns>The Vertex</returns>
        public XglVertex GetFartherEnd(XglVertex pt)
        {
            double d1 = XglHelper.Distance3D(Ps, pt);
            double d2 = XglHelper.Distance3D(Pe, pt);

            // When both distances are equal, Pe is returned here as well, so both methods return
            // the same end.
            return (d1 > d2) ? Ps : Pe;
        }
        /// <summary> Gets the value of angle (in radians) between this line and positive X axis.
        /// Angle is measured from PerpendicularAxisX to LinearAxisY in the plane created by them.
        /// </summary>
        /// <returns>value of angle (in radians) between this line and positive X axis</returns>
        public float GetXAngle()
        {
            float dx = Pe.X - Ps.X;
            float dy = Pe.Y - Ps.Y;

            // Avoid to compute angle when dx and dy are both 0
            if (dx == 0 && dy == 0) { return 0; }

            double l = Length;
            return (float)Math.Atan2(dy, dx);
        }
        /// <summary> Gets the value of angle (in radians) between this line and positive Y axis.
        /// Angle is measured from PerpendicularAxisY to LinearAxisZ in the plane created by them.
        /// </summary>
        /// <returns>value of angle (in radians) between this line and positive Y axis</returns>
        public float GetYAngle()
        {
            float  dy = Pe.Y - Ps.Y;
            float  dz = Pe.Z - Ps.Z;

            // Avoid to compute angle when dy and dz are both 0
            if (dy == 0 && dz == 0) { return 0; }

            double l = Length;
            return (float)Math.Atan2(dz, dy);
        }
        /// <summary> Gets the value of angle (in radians) between this line and positive Z axis.
        /// Angle is measured from LinearAxisX to PerpendicularAxisZ in the plane created by them.
        /// </summary>
        /// <returns>value of angle (in radians) between this line and positive Z axis</returns>
        public float GetZAngle()
        {
            float dx = Pe.X - Ps.X;
            float  dz = Pe.Z - Ps.Z;

            // Avoid to compute angle when dx and dz are both 0
            if (dx == 0 && dz == 0) { return 0; }

            double l = Length;
            return (float)Math.Atan2(dz, dx);
        }
        /// <summary>Gets the slope of the line on the XY plane</summary>
        /// <returns></returns>
        public float Slope()
        {
            // Lines closer to vertical than 1e-5 in X return +infinity, whichever way they point
            // in Y.
            if (Math.Abs(Pe.X - Ps.X) < 0.00001)  return float.PositiveInfinity;
            return (float)(Pe.Y - Ps.Y) / (Pe.X - Ps.X);
        }
        /// <summary> Gets the y intercept (in cartesian coordinates as (0, YIntercept) </summary>
        /// <returns>y intercept (in cartesian coordinates as (0, YIntercept) </returns>
        public float YIntercept()
        {
            // There is no guard for vertical lines here, so equal X values divide by zero and give
            // infinity or NaN.
            return -1.0f * Ps.X * (Pe.Y - Ps.Y) / (Pe.X - Ps.X) + Ps.Y;
        }
        /// <summary>Compute intersection between two lines in a two dimension plane</summary>
        /// <param name="ln">a reference segment</param>
        /// <param name="res">the intersection point</param>
        /// <returns></returns>
        public bool Intersection2D(XglLine ln, out XglVertex res)
        {
            res = new XglVertex();
            float A1 = Pe.Y - Ps.Y;
            float B1 = Ps.X - Pe.X;
            float C1 = A1 * Ps.X + B1 * Ps.Y;

            // A null argument returns true with res left at a default vertex, so check ln before
            // trusting the result.
            if (ln == null) { return true; }

            float A2 = ln.Pe.Y - ln.Ps.Y;
            float B2 = ln.Ps.X - ln.Pe.X;
            float C2 = A2 * ln.Ps.X + B2 * ln.Ps.Y;

            // These are infinite lines in the form Ax+By=C, solved by Cramer's rule; a zero
            // determinant means parallel or coincident lines. The result may lie outside both
            // segments, and Z is copied from Ps.
            float delta = A1 * B2 - A2 * B1;

            if (delta == 0)
            {
                return false;
            }

            res.X = (B2 * C1 - B1 * C2) / delta;
            res.Y = (A1 * C2 - A2 * C1) / delta;
            res.Z = Ps.Z;

            return true;
        }

        /// <summary>Compute intersection between two lines in a tree dimension space</summary>
        /// <param name="ln">a reference line</param>
        /// <param name="res">the intersection point</param>
        /// <returns></returns>
        public bool Intersection3D(XglLine ln, out XglVertex res)
        {
            float z = Ps.Z;
            // When every end point has the same Z, the 2D path is used and returns the
            // intersection of the infinite lines, without the segment range check done below.
            if (Pe.Z.Equals(z) && ln.Ps.Z.Equals(z) && ln.Pe.Z.Equals(z))
            {
                return Intersection2D(ln, out res);
            }

            res = new XglVertex();
            vec3 x21 = Pe.Vec3() - Ps.Vec3();
            vec3 x43 = ln.Pe.Vec3() - ln.Ps.Vec3();
            vec3 x13 = ln.Ps.Vec3() - Ps.Vec3();
            // Lines that are not coplanar are rejected with an exact float zero test, so nearly
            // coplanar lines in 3D usually fail here.
            if (glm.dot(x13, glm.cross(x21, x43)) != 0) { return false; }

            // Parallel 3D lines have a zero cross product and give NaN here.
            float t1 = glm.dot(glm.cross(x13, x43), (glm.cross(x21, x43))) / XglHelper.norm2(glm.cross(x21, x43));
            float t2 = glm.dot(glm.cross(x13, x21), (glm.cross(x21, x43))) / XglHelper.norm2(glm.cross(x21, x43));
            vec3 v = Ps.Vec3() + x21 * new vec3(t1, t1, t1);
            res = new XglVertex(v);
            // Only this line's parameter is range-checked; the other line's parameter is not, so
            // the point can lie beyond ln. res is set even when false is returned.
            if (t1 >= 0 && t1 <= 1)
                return true;

            return false;
        }

        /// <summary>Gets the projection looking a fixed point on a segment</summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public XglVertex PointToLineProjection(XglVertex point)
        {
            vec3 v = Ps.Vec3();
            vec3 w = Pe.Vec3();
            vec3 p = point.Vec3();
            vec3 l2 = w - v;
            // The scalar projection of p - v onto the line direction. The result can fall outside
            // the segment, and a zero-length line gives NaN.
            float a = glm.dot(p - v, l2) / XglHelper.magnitude(l2);

            return new XglVertex( (glm.normalize(l2) * a) + v);
        }
        /// <summary>
        /// Verifies if a vertex is contained to in this line
        /// </summary>
        /// <param name="v">The vertex to check</param>
        /// <returns>True if vertex is contained otherwise false</returns>
        public bool Contains(XglPoint3D v)
        {
            if (v == null)
                throw new Exception("XglLine.Contains() error: no vertex is passed!");

            float distSeg = (float)Math.Sqrt(((Pe.X - Ps.X) * (Pe.X - Ps.X) + (Pe.Y - Ps.Y) * (Pe.Y - Ps.Y) + (Pe.Z - Ps.Z) * (Pe.Z - Ps.Z)));
            float distStart = (float)Math.Sqrt(((v.X - Ps.X) * (v.X - Ps.X) + (v.Y - Ps.Y) * (v.Y - Ps.Y) + (v.Z - Ps.Z) * (v.Z - Ps.Z)));
            float distEnd = (float)Math.Sqrt(((Pe.X - v.X) * (Pe.X - v.X) + (Pe.Y - v.Y) * (Pe.Y - v.Y) + (Pe.Z - v.Z) * (Pe.Z - v.Z)));

            // Rounding to three decimals sets the tolerance, so a point just off the line can
            // still count as contained; for example 5.0001 rounds to the same text as 5.000.
            return distSeg.ToString("0.000") == (distStart + distEnd).ToString("0.000");
        }

        public vec3 NormVector(bool n1 = true)
        {
            float dir = n1 ? 1 : -1;
            return new vec3()
            {
                [0] = dir * (Pe.Y - Ps.Y),
                [1] = -dir * (Pe.X - Ps.X),
                [2] = Ps.Z,
            };
        }

        /// <summary>Get MathPoint instance, or convert an instance of this class</summary>
        /// <returns></returns>
        public vec3 Vec3()
        {
            return new vec3()
            {
                [0] = Pe.X - Ps.X,
                [1] = Pe.Y - Ps.Y,
                [2] = Pe.Z - Ps.Z,
            };
        }

        public XglPoint3D Vector()
        {
            return new XglPoint3D( Pe.X - Ps.X, Pe.Y - Ps.Y, Pe.Z - Ps.Z);
        }

        public vec3 Middle => new vec3((Ps.X + Pe.X) / 2, (Ps.Y + Pe.Y) / 2, (Ps.Z + Pe.Z) / 2);

        /// <summary>Gets a string that is composed of id and the two vertices</summary>
        /// <returns></returns>
        public override string ToString() { return "IDLine = " + ID.ToString() + " " + Ps.ToString() + " - " + Pe.ToString(); }
        #endregion
    }
}
