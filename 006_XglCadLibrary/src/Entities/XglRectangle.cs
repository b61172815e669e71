using System;
using System.Linq;
using System.Text;

using devDept.Graphics;
using devDept.Geometry;


using devDept.Eyeshot.Entities;
using devDept.Serialization;

namespace XglCadLibrary.Entities
{
    /// <summary>
    /// Closed rectangle path with identifiers that survive save and reload as newline-separated
    /// text.
    /// </summary>
    public class XglRectangle : LinearPath, IXglEntity
    {
        #region Fields
        private int id;
        private int sourceID;
        private int parentID;
        private int groupID;
        #endregion

        #region Constructor    
        public XglRectangle(Point3D[] pts, int id = 0) : base(pts)
        {
            this.ID = id;
        }

        /// <summary>
        /// The first vertex is repeated at the end to close the path, giving five points for four
        /// corners.
        /// </summary>
        public XglRectangle(Quad quad, int id = 0) : base(new Point3D[] { quad.Vertices[0], quad.Vertices[1], quad.Vertices[2], quad.Vertices[3], quad.Vertices[0] })
        {
            this.ID = id;
        }

        /// <summary>
        /// Leaves the identifiers at zero; ConvertToObject fills them afterwards through
        /// CustomDataDescription.
        /// </summary>
        public XglRectangle(XglRectangleSurrogate surrogate) : base(surrogate)
        {
        }

        /// <summary>
        /// Copies only the geometry; Clone sets the identifiers itself.
        /// </summary>
        public XglRectangle(XglRectangle rect) : base(rect)
        {
        }
        #endregion

        #region Properties
        public int ID { get => id; set => id = value; }
        public int SourceID { get => sourceID; set => sourceID = value; }
        public int ParentID { get => parentID; set => parentID = value; }
        public int GroupID { get => groupID; set => groupID = value; }
        #endregion

        #region Read/Write in .csv file
        /// <summary>
        /// Return the description line.
        /// </summary>
        /// <returns></returns>
        public string CustomDataDescription
        {
            // Built fresh on each read, so it always reflects the current identifier values.
            get
            {
                return Dump();
            }
            set
            {
                // Setting this parses the text and overwrites all four identifiers.
                Load(value);
            }
        }

        /// <summary>
        /// Returns a string with the meaning of all the lines of the record in the file.
        /// </summary>
        /// <returns></returns>
        public string Dump()
        {
            StringBuilder str = new StringBuilder();

            // Order is ID, SourceID, ParentID, GroupID, one per line; Load reads the same order,
            // so both must change together. For example, IDs 7, 1, 2, 3 give
            // "7\r\n1\r\n2\r\n3\r\n" on Windows.
            str.AppendLine(ID.ToString());
            str.AppendLine(SourceID.ToString());
            str.AppendLine(ParentID.ToString());
            str.AppendLine(GroupID.ToString());

            return str.ToString();
        }

        /// <summary>
        /// Takes a string with the object data and writes them to the object.
        /// </summary>
        /// <param name="str"></param>
        public void Load(string str)
        {
            // Splits on Environment.NewLine, matching AppendLine in Dump. A text with fewer than
            // four lines throws IndexOutOfRangeException, and a non-numeric line throws
            // FormatException.
            if (str == null)
                return;
            string[] data = str.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            ID = int.Parse(data[0]);
            SourceID = int.Parse(data[1]);
            ParentID = int.Parse(data[2]);
            GroupID = int.Parse(data[3]);
        }
        #endregion

        #region Methods
        public override object Clone()
        {
            return new XglRectangle(this)
            {
                ID = this.ID,
                SourceID = this.SourceID,
                ParentID = this.ParentID,
                GroupID = this.GroupID,
            };
        }

        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglRectangleSurrogate(this);
        }

        /// <summary>
        /// Projects the point onto the sides p1→p2 and p1→p4 and checks that both parameters lie in
        /// 0..1. Vertices 0, 1 and 3 must be adjacent corners with right angles between the sides.
        /// The point's distance from the plane is ignored, so a point above the rectangle still
        /// counts as inside. With p1=(0,0), p2=(4,0), p4=(0,2), the point (2,1) gives 0.5 and 0.5,
        /// so it is inside.
        /// </summary>
        public bool IsPointInside(Point3D point)
        {
            // Get the corners of the rectangle
            Point3D p1 = this.Vertices[0]; // Assuming 4 vertices for a rectangle
            Point3D p2 = this.Vertices[1];
            Point3D p3 = this.Vertices[2];
            Point3D p4 = this.Vertices[3];

            // Vectors representing the sides of the rectangle
            Vector3D vectorP1P2 = new Vector3D(p2.X - p1.X, p2.Y - p1.Y, p2.Z - p1.Z);
            Vector3D vectorP1P4 = new Vector3D(p4.X - p1.X, p4.Y - p1.Y, p4.Z - p1.Z);
            Vector3D vectorP1Point = new Vector3D(point.X - p1.X, point.Y - p1.Y, point.Z - p1.Z);

            // Dot products to check if point is within the rectangle
            double dot1 = Vector3D.Dot(vectorP1Point, vectorP1P2);
            double dot2 = Vector3D.Dot(vectorP1Point, vectorP1P4);
            double dot3 = Vector3D.Dot(vectorP1P2, vectorP1P2);
            double dot4 = Vector3D.Dot(vectorP1P4, vectorP1P4);

            // Normalize the dot products to get the parameters along the sides
            double param1 = dot1 / dot3;
            double param2 = dot2 / dot4;

            // Check if the point is within the rectangle
            if (param1 >= 0 && param1 <= 1 && param2 >= 0 && param2 <= 1)
            {
                return true;
            }

            return false;
        }
        #endregion
    }

    /// <summary>
    /// Carries the rectangle's identifier text alongside the base path data during serialization.
    /// </summary>
    public class XglRectangleSurrogate : LinearPathSurrogate
    {
        #region Fields
        public string CustomDataDescription;
        #endregion

        #region Constructors
        public XglRectangleSurrogate(XglRectangle rect) : base(rect)
        {
        }
        #endregion

        #region Methods

        protected override Entity ConvertToObject()
        {
            devDept.Eyeshot.Entities.Entity entity = new XglRectangle(this);
            CopyDataToObject(entity);
            return entity;
        }

        /// <summary>
        /// Copies data from this surrogate object to a different entity.
        /// </summary>
        /// <param name="entity"></param>
        protected override void CopyDataToObject(Entity entity)
        {
            XglRectangle dp = entity as XglRectangle;

            if (dp != null)
            {
                dp.CustomDataDescription = CustomDataDescription;
            }

            base.CopyDataToObject(entity);
        }

        /// <summary>
        /// Copies data from a different entity to this surrogate object.
        /// </summary>
        /// <param name="entity"></param>
        protected override void CopyDataFromObject(Entity entity)
        {
            XglRectangle dp = entity as XglRectangle;

            if (dp != null)
            {
                CustomDataDescription = dp.CustomDataDescription;
            }

            base.CopyDataFromObject(entity);

        }
        #endregion
    }
}
