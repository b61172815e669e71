/*
 * Wraps an Eyeshot linear path, a polyline through a list of points, so it carries four integer
 * identifiers that survive cloning and serialization. Dump turns the identifiers into
 * newline-separated text and Load parses that text back; CustomDataDescription exposes it.
 * XglLinearPathSurrogate reads this text when the drawing is stored. When the drawing is rebuilt,
 * the surrogate constructs a new path from its own data and assigns the text, which restores the
 * identifiers.
 */
using devDept.Eyeshot.Entities;
using devDept.Eyeshot;
using System;
using System.Collections.Generic;
using System.Text;
using devDept.Geometry;
using devDept.Serialization;

namespace XglCadLibrary.Entities
{
    /// <summary>
    /// Xgl Linear path
    /// </summary>
    public class XglLinearPath : LinearPath, IXglEntity
    {
        #region FIELDS

        /// <summary>
        /// These identifiers exist only on this entity; the point geometry is held by the
        /// LinearPath base.
        /// </summary>
        private int _ID;
        private int _SourceID;
        private int _ParentID;
        private int _GroupID;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Xgl Linear path
        /// </summary>
        /// <param name="pts"></param>
        public XglLinearPath(List<Point3D> pts, int id = 0) : base(pts)
        {
            ID = id;
        }

        /// <summary>
        /// Xgl Linear path
        /// </summary>
        /// <param name="lpath"></param>
        public XglLinearPath(LinearPath lpath, double scale = 1, int id = 0) : base(lpath, false)
        {
            ID = id;
            // Scaling runs after the base copy; the default factor of 1 leaves the copied path at
            // its size.
            this.Scale(scale);
        }

        /// <summary>
        /// Xgl Linear path surrogate
        /// </summary>
        /// <param name="surrogate"></param>
        public XglLinearPath(XglLinearPathSurrogate surrogate) : base(surrogate)
        {

        }

        #endregion

        #region IXGLENTITY

        /// <summary>
        /// Set/get the id
        /// </summary>
        public int ID { get => _ID; set => _ID = value; }

        /// <summary>
        /// Set/get the sourceid
        /// </summary>
        public int SourceID { get => _SourceID; set => _SourceID = value; }

        /// <summary>
        /// Set/get the parentid
        /// </summary>
        public int ParentID { get => _ParentID; set => _ParentID = value; }

        /// <summary>
        /// Set/get the groupid
        /// </summary>
        public int GroupID { get => _GroupID; set => _GroupID = value; }

        /// <summary>
        /// Set/get the custom data
        /// </summary>
        public string CustomDataDescription
        {
            // Recomputed on every read, so the text never lags behind the identifier properties.
            get { return Dump(); }
            set { Load(value); }
        }

        /// <summary>
        /// Dump this object to a string
        /// </summary>
        /// <returns></returns>
        public string Dump()
        {
            StringBuilder str = new StringBuilder();
            // The order ID, SourceID, ParentID, GroupID must stay the same as in Load, which reads
            // by position.
            str.AppendLine(ID.ToString());
            str.AppendLine(SourceID.ToString());
            str.AppendLine(ParentID.ToString());
            str.AppendLine(GroupID.ToString());
            return str.ToString();
        }

        public void Load(string str)
        {
            if (str == null)
                return;
            // Each value sits in its own element, and the final newline leaves an empty trailing
            // element. Fewer than four elements throws on indexing, and a non-numeric element
            // throws in int.Parse.
            string[] obj = str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            ID = int.Parse(obj[0]);
            SourceID = int.Parse(obj[1]);
            ParentID = int.Parse(obj[2]);
            GroupID = int.Parse(obj[3]);
        }

        /// <summary>
        /// Clone the entity
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The copy constructor runs with scale 1 and ID 0, then the initializer sets the four
            // identifiers and also assigns this path's EntityData to the copy.
            return new XglLinearPath(this)
            {
                ID = this.ID,
                SourceID = this.SourceID,
                ParentID = this.ParentID,
                GroupID = this.GroupID,
                EntityData = this.EntityData,
            };
        }

        /// <summary>
        /// Convert to surrogate
        /// </summary>
        /// <returns></returns>
        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglLinearPathSurrogate(this);
        }

        #endregion
    }

    /// <summary>
    /// Pairs the base linear path surrogate data with the identifier text so both are stored
    /// together.
    /// </summary>
    public class XglLinearPathSurrogate : LinearPathSurrogate
    {
        #region FIELDS

        public string CustomDataDescription;

        #endregion

        #region CONSTRUCTORS

        public XglLinearPathSurrogate(XglLinearPath line) : base(line)
        {

        }

        #endregion

        #region METHODS

        protected override Entity ConvertToObject()
        {
            // The surrogate constructor restores only the geometry, so CopyDataToObject runs next
            // to set the identifiers and the remaining base data.
            Entity entity = new XglLinearPath(this);
            CopyDataToObject(entity);
            return entity;
        }

        protected override void CopyDataToObject(Entity entity)
        {
            XglLinearPath line = entity as XglLinearPath;
            if (line != null)
            {
                // Assigning runs Load on the new path; a null string returns at once and leaves
                // every identifier at 0.
                line.CustomDataDescription = CustomDataDescription;
            }
            base.CopyDataToObject(entity);
        }

        protected override void CopyDataFromObject(Entity entity)
        {
            XglLinearPath line = entity as XglLinearPath;
            if (line != null)
            {
                // The getter runs Dump, so the stored text holds the identifiers as they are at
                // save time.
                CustomDataDescription = line.CustomDataDescription;
            }
            base.CopyDataFromObject(entity);
        }

        #endregion

    }

}
