/*
 * An Eyeshot arc that also carries four integer identifiers and is tessellated into a point count
 * taken from XglUtility.CircleDivisions. Constructors set ID, compute the division count and
 * regenerate. For saving, the surrogate reads CustomDataDescription, which Dump builds from the
 * identifiers. On loading, ConvertToObject builds the arc from the surrogate and CopyDataToObject
 * assigns the text back, which Load parses.
 */
using System;
using System.Text;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;

namespace XglCadLibrary.Entities
{
    public class XglArc : Arc, IXglEntity
    {
        /// <summary>
        /// Segment count for Regen; on the surrogate path it stays 0 until Regen computes it.
        /// </summary>
        private int _divisionNum;
        private int _id, _sourceId, _parentId, _groupId;
        public XglArc(Point3D p1, Point3D p2, Point3D p3, int id = 0) : base(p1, p2, p3, false)
        {
            ID = id;

            AdjustDivision();
            Regen(new devDept.Eyeshot.RegenParams(0.001, null));
        }

        public XglArc(Plane arcPlane, Point2D center, Point2D start, Point2D end, int id = 0) : base(arcPlane, center, start, end)
        {
            ID = id;

            AdjustDivision();
            Regen(new devDept.Eyeshot.RegenParams(0.001, null));
        }

        /// <summary>
        /// Scale runs before AdjustDivision so that the division count follows the scaled radius.
        /// </summary>
        public XglArc(devDept.Eyeshot.Entities.Arc arc, double scale = 1d, int id = 0) : base(arc, false)
        {
            ID = id;
            Scale(scale);

            AdjustDivision();
            Regen(new devDept.Eyeshot.RegenParams(0.001, null));
        }

        /// <summary>
        /// Sets no identifiers; they arrive afterwards through CopyDataToObject.
        /// </summary>
        public XglArc(XglArcSurrogate surrogate) : base(surrogate)
        { }

        #region Private    
        private void AdjustDivision()
        {
            _divisionNum = XglUtility.CircleDivisions(Radius, AngleInDegrees);
        }
        #endregion Private
        
        # region IXglEntity implementation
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
        #endregion IXglEntity org

        /// <summary>
        /// Builds divisions + 1 vertices spaced evenly in parameter from Angle.t0, each a
        /// PointTangent holding its tangent. For a π/2 sweep and 3 divisions the parameters are t0,
        /// t0 + π/6, t0 + π/3 and t0 + π/2, so both ends are included.
        /// </summary>
        public override void Regen(devDept.Eyeshot.RegenParams data)
        {
            if (_divisionNum == 0)
                AdjustDivision();
            this.Vertices = new Point3D[_divisionNum + 1];

            for (int i = 0; i < _divisionNum + 1; i++)
            {
                var parameter = Angle.t0 + i * AngleInRadians / _divisionNum;

                Point3D p = PointAt(parameter);
                Vector3D tan = TangentAt(parameter);

                this.Vertices[i] = new PointTangent(p.X, p.Y, p.Z, tan.X, tan.Y, tan.Z);
            }

            UpdateBoundingBox(data);
            // this entity has a cached array of points in world coordinates that must be updated when blocks are regenerated
            RegenMode |= regenType.TransformationTangentsColorsAndBoundary;
        }

        /// <summary>
        /// Get segmentation - point array
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public Point3D[] Segmentation(int n)
		{
			// For a length of 10 and n = 4 the step is 2.5; n = 0 gives an infinite step in double
			// arithmetic rather than an exception.
			double step = Length() / n;
            return GetPointsByLength(step);
		}

        public override object Clone()
        {
			// The copy constructor leaves ID at 0, so the initializer copies all four identifiers
			// afterwards.
			return new XglArc(this, 1d)
            {
                ID = ID,
                SourceID = SourceID,
                ParentID = ParentID,
                GroupID = GroupID
            };
        }
        
        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglArcSurrogate(this);
        }
        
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
            // Writes ID, SourceID, ParentID and GroupID, each followed by Environment.NewLine;
            // identifiers 5, 0, 2, 0 give four lines plus a trailing newline.
            StringBuilder str = new StringBuilder();
            str.AppendLine(this.ID.ToString());
            str.AppendLine(this.SourceID.ToString());
            str.AppendLine(this.ParentID.ToString());
            str.AppendLine(this.GroupID.ToString());
            return str.ToString();
        }

        /// <summary>
        /// Load CAD object
        /// </summary>
        /// <param name="str"></param>
        public void Load(string str)
        {
            // Null text leaves the current identifiers unchanged.
            if (str == null)
                return;
            // The trailing newline yields an empty fifth entry that is ignored. Fewer than four
            // lines raise IndexOutOfRangeException, and non-numeric text raises FormatException.
            var strings = str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            ID = int.Parse(strings[0]);
            SourceID = int.Parse(strings[1]);
            ParentID = int.Parse(strings[2]);
            GroupID = int.Parse(strings[3]);
        }
    }

    public class XglArcSurrogate : ArcSurrogate
    {
        /// <summary>
        /// Public field registered as member 1 in ExtFileSerializer.FillModel; it carries the Dump
        /// text between save and load.
        /// </summary>
        public string CustomDataDescription;

        public XglArcSurrogate(XglArc arc) : base(arc)
        { }

        protected override Entity ConvertToObject()
        {
            Entity entity = new XglArc(this);

            CopyDataToObject(entity);

            return entity;
        }

        protected override void CopyDataToObject(Entity entity)
        {
            // Only an XglArc receives the text; any other entity goes straight to the base copy.
            if (entity is XglArc s)
            {
                s.CustomDataDescription = CustomDataDescription;
            }

            base.CopyDataToObject(entity);
        }

        protected override void CopyDataFromObject(Entity entity)
        {
            if (entity is XglArc s)
            {
                CustomDataDescription = s.CustomDataDescription;
            }

            base.CopyDataFromObject(entity);
        }
    }
}
