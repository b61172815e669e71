/*
 * A polyline approximating a hanging chain between two points, built once from the parameter a.
 * CatenaryVertices works in the plane through both points that contains the world Z axis. Newton
 * iteration on Fa and its derivative Fpa finds x0, the horizontal position of the lowest point.
 * The offset y0 then makes the curve pass through the start, and eleven points are sampled. The
 * four identifiers and a travel as text through CustomDataDescription and the surrogate, as for
 * the other entities.
 */
using System;
using System.Collections.Generic;
using System.Text;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;

namespace XglCadLibrary.Entities
{
    public class XglCatenary : LinearPath, IXglEntity
    {
        private int _id, _sourceId, _parentId, _groupId;
        /// <summary>
        /// Holds a, exposed as A; changing it later does not rebuild the vertices.
        /// </summary>
        private double _depth;
        
        const int _divisionNum = 10;

        public XglCatenary(Point3D start, Point3D end, double a, int id = 0)
            : base(CatenaryVertices(start, end, a))
        {
            ID = id;
            _depth = a;
        }

        /// <summary>
        /// Stores a fixed constant as a instead of reading one from the line, then scales the
        /// copied points; scaling leaves that stored value alone.
        /// </summary>
        public XglCatenary(LinearPath line, double scale = 1d, int id = 0) : base(line, false)
        {
            ID = id;
            _depth = 10000000;
            Scale(scale);
        }

        public XglCatenary(XglCatenarySurrogate surrogate) : base(surrogate)
        {
        }
        
        #region IXglEntity Members

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public int SourceID
        {
            get { return _sourceId; }
            set { _sourceId = value; }
        }
        public int ParentID
        {
            get { return _parentId; }
            set { _parentId = value; }
        }
        public int GroupID
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        public double A
        {
            get
            {
                return _depth;
            }
            set
            {
                _depth = value;
            }
        }

        /// <summary>
        /// The catenary parameter under the name the editor reads it by.
        /// </summary>
        public double CatenaryParameter => A;

        /// <summary>
        /// CAD Object Dump
        /// </summary>
        public string CustomDataDescription
        {
            get
            {
                return Dump();
            }
            set
            {
                Load(value);
            }
        }

        /// <summary>
        /// Dump CAD object 
        /// </summary>
        public string Dump()
        {
            // Five lines: the four identifiers and then a, written with the invariant culture so
            // that 2.5 always appears as "2.5".
            StringBuilder str = new StringBuilder();
            str.AppendLine(this.ID.ToString());
            str.AppendLine(this.SourceID.ToString());
            str.AppendLine(this.ParentID.ToString());
            str.AppendLine(this.GroupID.ToString());
            str.AppendLine(this._depth.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return str.ToString();
        }

        /// <summary>
        /// Load CAD object
        /// </summary>
        /// <param name="str"></param>
        public void Load(string str)
        {
            if (str == null)
                return;
            // Needs five lines; a four-line text like the arc or circle writes raises
            // IndexOutOfRangeException at strings[4].
            var strings = str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            ID = int.Parse(strings[0]);
            SourceID = int.Parse(strings[1]);
            ParentID = int.Parse(strings[2]);
            GroupID = int.Parse(strings[3]);
            _depth = double.Parse(strings[4], System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #region Public
        public static List<Point3D> CatenaryVertices(Point3D start, Point3D end, double a)
        {
            List<Point3D> vertices = new List<Point3D>();
            
            try
            {
                // Points closer than 0.001 produce an empty list.
                if (start.DistanceTo(end) > 0.001)
                {
                    Plane pln = new Plane(start, new Vector3D(start, end), Vector3D.AxisZ);

                    Point2D s = pln.Project(start);
                    Point2D e = pln.Project(end);

                    // x0 solves Fa = 0 starting from 0. For ends at equal height 0 and 10 apart,
                    // Fa vanishes at x = 5, which puts the lowest point at mid-span.
                    double x0 = Bisection(0.0d, s.X, s.Y, e.X, e.Y, a);
                    // Chosen so that x = s.X yields y = s.Y; because x0 satisfies Fa, x = e.X then
                    // yields e.Y.
                    double y0 = s.Y - a * Math.Cosh((s.X - x0) / a);

                    // With _divisionNum at 10, a span of 10 gives steps of 1 and eleven points
                    // from start to end.
                    double xreg = (e.X - s.X) / _divisionNum;

                    //Draw catenary

                    for (int i = 0; i < _divisionNum + 1; i++)
                    {
                        double x = s.X + i * xreg;
                        double y = y0 + a * Math.Cosh((x - x0) / a);
                        vertices.Add(pln.PointAt(x, y));
                    }
                }
            }
            catch (Exception)
            {
            }
            // An exception inside the try returns the points collected so far, possibly none.
            return vertices;
        }
        #endregion Public

        #region Private
        /// <summary>
        /// Zero when the y0 implied by the first point equals the y0 implied by the second.
        /// </summary>
        private static double Fa(double x, double xa, double ya, double xb, double yb, double a)
        {
            return a * Math.Cosh((xa - x) / a) - a * Math.Cosh((xb - x) / a) - ya + yb;
        }

        /// <summary>
        /// Derivative of Fa with respect to x, used as the slope in each Newton update.
        /// </summary>
        private static double Fpa(double x, double xa, double ya, double xb, double yb, double a)
        {
            return -Math.Sinh((xa - x) / a) + Math.Sinh((xb - x) / a);
        }
        /// <summary>
        /// Each pass applies the Newton update xs − Fa/Fpa. It stops once |Fa| is at most 1e-7 or
        /// after 100 updates, and returns the last estimate either way.
        /// </summary>
        private static double Bisection(double x0, double xa, double ya, double xb, double yb, double a)
        {
            // define algorithm parameter
            double atol = 1E-7;
            int nmax = 100;

            // define initial guess
            double xs = x0;

            int n = 1;
            while (Math.Abs(Fa(xs, xa, ya, xb, yb, a)) > atol && n <= nmax)
            {
                xs = xs - Fa(xs, xa, ya, xb, yb, a) / Fpa(xs, xa, ya, xb, yb, a);
                n += 1;
            }

            return xs;
        }
        #endregion Private

        public override object Clone()
        {
            // The LinearPath copy constructor resets a to its fixed constant, so the initializer
            // restores A as well as the identifiers.
            return new XglCatenary(this)
            {
                ID = ID,
                SourceID = SourceID,
                ParentID = ParentID,
                GroupID = GroupID,
                A = _depth
            };
        }
        
        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglCatenarySurrogate(this);
        }
    }

    public class XglCatenarySurrogate : LinearPathSurrogate
    {
        public string CustomDataDescription;

        public XglCatenarySurrogate(XglCatenary cat) : base(cat)
        { }

        protected override Entity ConvertToObject()
        {
            Entity entity = new XglCatenary(this);

            CopyDataToObject(entity);

            return entity;
        }

        protected override void CopyDataToObject(Entity entity)
        {
            if (entity is XglCatenary cat)
            {
                cat.CustomDataDescription = CustomDataDescription;
            }

            base.CopyDataToObject(entity);
        }

        protected override void CopyDataFromObject(Entity entity)
        {
            if (entity is XglCatenary cat)
            {
                CustomDataDescription = cat.CustomDataDescription;
            }

            base.CopyDataFromObject(entity);
        }
    }
}
