/*
 * An Eyeshot circle that also carries four integer identifiers and is tessellated into a point
 * count from XglUtility.CircleDivisions for a full 360-degree sweep. Constructors set ID, fix the
 * division count and regenerate. The surrogate constructor does neither, so Regen computes the
 * count on first use. Saving and loading pass the identifiers as CustomDataDescription text
 * through XglCircleSurrogate, in the same four-line format the arc uses.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;

namespace XglCadLibrary.Entities
{ 
    public class XglCircle : Circle, IXglEntity
    {
        #region Constructors
        /// <summary>
        /// Zero until AdjustDivision runs, which Regen checks for.
        /// </summary>
        private int _divisionNum;
        private int _id, _sourceId, _parentId, _groupId;

        public XglCircle(Plane pln, Point3D center, double r, int id = 0) : base(pln, center, r)
        {
            ID = id;
            AdjustDivision();
            Regen(new devDept.Eyeshot.RegenParams(0.001, null));
        }

        /// <summary>
        /// Scaling precedes AdjustDivision, so a radius of 2 scaled by 3 is divided as radius 6.
        /// </summary>
        public XglCircle(devDept.Eyeshot.Entities.Circle circle, double scale = 1d, int id = 0) : base(circle, false)
        {
            ID = id;
            Scale(scale);

            AdjustDivision();
            Regen(new devDept.Eyeshot.RegenParams(0.001, null));
        }

        /// <summary>
        /// Leaves ID and the division count at 0; CopyDataToObject fills in the identifiers
        /// afterwards.
        /// </summary>
        public XglCircle(XglCircleSurrogate surrogate) : base(surrogate)
        { }
        #endregion Constructors

        #region Private    
        private void AdjustDivision()
        {
            _divisionNum = XglUtility.CircleDivisions(Radius, 360);
        }
        #endregion Private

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
            // Each identifier ends with Environment.NewLine, which Load splits on.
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
            if (str == null)
                return;
            // Four integers are read. Missing lines raise IndexOutOfRangeException, and
            // non-numeric text raises FormatException.
            var strings = str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            ID = int.Parse(strings[0]);
            SourceID = int.Parse(strings[1]);
            ParentID = int.Parse(strings[2]);
            GroupID = int.Parse(strings[3]);
        }
        #endregion

        /// <summary>
        /// Parameters run from 0 to 2π in equal steps, so divisions + 1 vertices are produced and
        /// the last repeats the first, closing the loop.
        /// </summary>
        public override void Regen(devDept.Eyeshot.RegenParams data)
        {
            if (_divisionNum == 0)
                AdjustDivision();

            this.Vertices = new Point3D[_divisionNum + 1];

            for (int i = 0; i < _divisionNum + 1; i++)
            {
                // For 12 divisions the points come every 30 degrees.
                var parameter = i * 2 * Math.PI / _divisionNum;

                Point3D p = PointAt(parameter);
                Vector3D tan = TangentAt(parameter);

                // Each vertex keeps its tangent alongside its position.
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
			// Length is the circumference, so a radius of 1 with n = 4 gives a step of about
			// 1.571.
			double step = Length()/n;
			
            return GetPointsByLength(step);
        }

        public override object Clone()
        {
			// Copies through the scale constructor, which sets ID to 0, then restores all four
			// identifiers.
			return new XglCircle(this, 1d)
            {
                ID = ID,
                SourceID = SourceID,
                ParentID = ParentID,
                GroupID = GroupID
            };
        }
        
        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglCircleSurrogate(this);
        }
    }

    public class XglCircleSurrogate : CircleSurrogate
    {
        /// <summary>
        /// Member 1 in the serializer model; holds the Dump text between save and load.
        /// </summary>
        public string CustomDataDescription;

        public XglCircleSurrogate(XglCircle circle) : base(circle)
        { }

        protected override Entity ConvertToObject()
        {
            // The entity is constructed first, then receives the text through CopyDataToObject
            // before the base copy runs.
            Entity entity = new XglCircle(this);

            CopyDataToObject(entity);

            return entity;
        }

        protected override void CopyDataToObject(Entity entity)
        {
            if (entity is XglCircle s)
            {
                s.CustomDataDescription = CustomDataDescription;
            }

            base.CopyDataToObject(entity);
        }

        protected override void CopyDataFromObject(Entity entity)
        {
            // Reading CustomDataDescription calls Dump, so the surrogate stores the identifiers as
            // they stand at conversion time.
            if (entity is XglCircle s)
            {
                CustomDataDescription = s.CustomDataDescription;
            }

            base.CopyDataFromObject(entity);
        }
    }
}
