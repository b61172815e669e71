/*
 * Wraps an Eyeshot line so it carries four integer identifiers, and lets those identifiers travel
 * with the drawing when it is serialized. Dump packs them into newline-separated text, Load
 * unpacks them, and CustomDataDescription exposes that text. When the drawing is stored,
 * XglLineSurrogate reads the text from the line. When the drawing is rebuilt, the surrogate
 * constructs a new XglLine and writes the text back, which parses it into the identifiers again.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;
using System;
using System.Text;

namespace XglCadLibrary.Entities
{
    /// <summary>
    /// Xgl line
    /// </summary>
    public class XglLine : Line, IXglEntity
    {
        #region FIELDS

        /// <summary>
        /// These identifiers live only on this entity. Clone copies them and the surrogate text
        /// carries them, while the line geometry goes through the base class constructors and
        /// LineSurrogate.
        /// </summary>
        private int _ID;
        private int _SourceID;
        private int _ParentID;
        private int _GroupID;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Xgl Line
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public XglLine(Point3D start, Point3D end, int id = 0) : base(start, end)
        {
            ID = id;
        }

        /// <summary>
        /// Xgl Line
        /// </summary>
        /// <param name="line"></param>
        public XglLine(Line line, double scale = 1, int id = 0) : base(line, false)
        {
            ID = id;
            // Applied after the base copy, so the default scale of 1 keeps the copied geometry at
            // its size.
            this.Scale(scale);
        }

        /// <summary>
        /// Xgl Line surrogate
        /// </summary>
        /// <param name="surrogate"></param>
        public XglLine(XglLineSurrogate surrogate) : base(surrogate)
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
            // Built fresh on each read, so the text always matches the current identifiers.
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
            // Written one per line in the same order Load reads them; AppendLine ends each one
            // with Environment.NewLine.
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
            // Splitting on the separator AppendLine wrote gives the four values plus an empty
            // trailing element. Text with fewer than four lines makes the indexing throw, and a
            // non-numeric line, including an empty string, makes int.Parse throw.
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
            // Uses the copy constructor with its defaults (scale 1, ID 0), then the initializer
            // overwrites all four identifiers with this entity's values.
            return new XglLine(this)
            {
                ID = this.ID,
                SourceID = this.SourceID,
                ParentID = this.ParentID,
                GroupID = this.GroupID
            };
        }

        /// <summary>
        /// Convert to surrogate
        /// </summary>
        /// <returns></returns>
        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglLineSurrogate(this);
        }

        #endregion
    }

    /// <summary>
    /// Stores the identifier text next to the base line surrogate data so it is saved and restored
    /// with the geometry.
    /// </summary>
    public class XglLineSurrogate : LineSurrogate
    {
        #region FIELDS

        public string CustomDataDescription;       

        #endregion

        #region CONSTRUCTORS

        public XglLineSurrogate(XglLine line) : base(line)
        {

        }

        #endregion

        #region METHODS

        protected override Entity ConvertToObject()
        {
            // The constructor takes the geometry from the surrogate but sets no identifiers, so
            // CopyDataToObject must run afterwards to restore them and the base entity data.
            Entity entity = new XglLine(this);
            CopyDataToObject(entity);
            return entity;
        }

        protected override void CopyDataToObject(Entity entity)
        {
            XglLine line = entity as XglLine;
            if (line != null)
            {
                line.CustomDataDescription = CustomDataDescription;
            }
            base.CopyDataToObject(entity);
        }

        protected override void CopyDataFromObject(Entity entity)
        {
            XglLine line = entity as XglLine;
            if (line != null)
            {
                // Reading the property runs Dump, capturing the identifiers as they are at the
                // moment the surrogate is filled.
                CustomDataDescription = line.CustomDataDescription;
            }
            base.CopyDataFromObject(entity);
        }

        #endregion

    }

}
