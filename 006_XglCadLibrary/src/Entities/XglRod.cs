/*
 * Defines a line entity with four integer ids and a Height, plus the surrogate that serializes it.
 * The extra values travel as one newline-separated text block: Dump writes them in a fixed order,
 * Load reads them back in that same order, and CustomDataDescription wraps both.
 * XglRodSurrogate.CopyDataFromObject reads that block from a rod. ConvertToObject builds a new
 * XglRod from the base line data and then writes the block back, so Load restores the fields.
 */
using System;
using System.Linq;
using System.Text;

using devDept.Eyeshot.Entities;
using devDept.Graphics;
using devDept.Geometry;
using devDept.Serialization;

namespace XglCadLibrary.Entities
{
    public class XglRod : Line, IXglEntity
    {
        #region Feilds
        private int id;
        private int sourceID;
        private int parentID;
        private int groupID;
        private double height;
        #endregion

        #region Constructor  
        /// <summary>
        /// The end point is start moved h along the Z axis; for example, start (1,2,0) with h 5
        /// gives end (1,2,5) and Height 5.
        /// </summary>
        public XglRod(Point3D start, double h, int id = 0) : base(start, start + Vector3D.AxisZ * h)
        {
            ID = id;
            Height = h;
        }

        /// <summary>
        /// Height is left at 0 here and is not computed from the two points.
        /// </summary>
        public XglRod(Point3D start, Point3D end, int id = 0) : base(start, end)
        {
            ID = id;
        }

        /// <summary>
        /// Height is read before Scale runs, so it holds the length of the line as passed in.
        /// </summary>
        public XglRod(Line line, double scale = 1.0, int id = 0) : base(line)
        {
            ID = id;
            Height = line.Length();
            Scale(scale);
        }

        /// <summary>
        /// Only base Line data comes from the surrogate; the ids and Height are set afterwards by
        /// XglRodSurrogate.CopyDataToObject.
        /// </summary>
        public XglRod(XglRodSurrogate surrogate) : base(surrogate)
        {
        }
        #endregion

        #region Properties
        public int ID { get => id; set => id = value; }
        public int SourceID { get => sourceID; set => sourceID = value; }
        public int ParentID { get => parentID; set => parentID = value; }
        public int GroupID { get => groupID; set => groupID = value; }
        public double Height { get => height; set => height = value; }
        #endregion

        #region Read/Write in .csv file
        /// <summary>
        /// Return the description line.
        /// </summary>
        /// <returns></returns>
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
        /// Returns a string with the meaning of all the lines of the record in the file.
        /// </summary>
        /// <returns></returns>
        public string Dump()
        {
            StringBuilder str = new StringBuilder();

            // One value per line, in the order Load indexes them; AppendLine ends every line with
            // Environment.NewLine.
            str.AppendLine(ID.ToString());
            str.AppendLine(SourceID.ToString());
            str.AppendLine(ParentID.ToString());
            str.AppendLine(GroupID.ToString());
            // Invariant culture keeps '.' as the decimal separator, matching the parse in Load
            // regardless of machine locale.
            str.AppendLine(Height.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return str.ToString();
        }

        /// <summary>
        /// Takes a string with the object data and writes them to the object.
        /// </summary>
        /// <param name="str"></param>
        public void Load(string str)
        {
            // A null description leaves every field unchanged.
            if (str == null)
                return;
            // Splitting on the same separator AppendLine wrote yields a trailing empty element;
            // for example, ID 7 and Height 2.5 give six entries, and index 5 is ignored.
            string[] data = str.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            ID = int.Parse(data[0]);
            SourceID = int.Parse(data[1]);
            ParentID = int.Parse(data[2]);
            GroupID = int.Parse(data[3]);
            Height = double.Parse(data[4], System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region Methods
        public override object Clone()
        {
            // The initializer runs after the copy constructor, so the clone carries the same ids
            // and Height.
            return new XglRod(this)
            {
                ID = this.ID,
                SourceID = this.SourceID,
                ParentID = this.ParentID,
                GroupID = this.GroupID,
                Height = this.height
            };
        }

        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglRodSurrogate(this);
        }
        #endregion
    }

    public class XglRodSurrogate : LineSurrogate
    {
        #region Fields
        public string CustomDataDescription;
        #endregion

        #region Constructors
        public XglRodSurrogate(XglRod rod) : base(rod)
        {
        }
        #endregion

        #region Methods

        protected override Entity ConvertToObject()
        {
            // The rod is created first and then filled, because XglRod(surrogate) sets only the
            // base line data.
            devDept.Eyeshot.Entities.Entity entity = new XglRod(this);
            CopyDataToObject(entity);
            return entity;
        }

        /// <summary>
        /// Copies data from this surrogate object to a different entity.
        /// </summary>
        /// <param name="entity"></param>
        protected override void CopyDataToObject(Entity entity)
        {
            XglRod dp = entity as XglRod;

            // An entity that is not an XglRod skips the custom text but still receives the base
            // line data.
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
            XglRod dp = entity as XglRod;

            if (dp != null)
            {
                CustomDataDescription = dp.CustomDataDescription;
            }

            base.CopyDataFromObject(entity);

        }
        #endregion
    }
}
