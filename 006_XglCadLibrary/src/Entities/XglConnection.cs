using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Entities
{
    /// <summary>
    /// Xgl cad connection
    /// </summary>
    public class XglConnection : devDept.Eyeshot.Entities.Line, IXglEntity
    {
        #region FIELDS

        private bool _Enabled;
        private int _ID;
        private int _SourceID;
        private int _ParentID;
        private int _GroupID;
        private Tuple<int, int> _FromRef;
        private Tuple<int, int> _ToRef;        

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Xgl Connection
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public XglConnection(Point3D start, Point3D end, int id = 0) : base(start, end)
        {
            // Only ID is set here; SourceID, ParentID and GroupID stay 0 and FromRef and ToRef
            // stay null, so a new connection is not linked.
            ID = id;
        }

        /// <summary>
        /// Xgl Connection
        /// </summary>
        /// <param name="line"></param>
        public XglConnection(Line line, double scale = 1, int id = 0) : base(line, false)
        {
            ID = id;
            // The copy is scaled in place after the base copy, so a scale of 1 leaves the geometry
            // as copied.
            this.Scale(scale);
        }

        /// <summary>
        /// Xgl Connection surrogate
        /// </summary>
        /// <param name="surrogate"></param>
        public XglConnection(XglConnectionSurrogate surrogate) : base(surrogate)
        {

        }        

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Get wether the connection is collapsed
        /// </summary>
        public bool IsCollapsed
        {
            get
            {
                // A connection shorter than 0.0001 drawing units counts as collapsed, for example
                // two ends 0.00005 apart.
                return Length() < 0.0001;
            }
        }       

        /// <summary>
        /// Get wether the connection is linked
        /// </summary>
        public bool IsLinked => IsLinkedInternal();

        /// <summary>
        /// Set/get wether the entity is enabled
        /// </summary>
        public bool Enabled { get => _Enabled; set => _Enabled = value; }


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
        /// Set/get the from reference
        /// </summary>
        public Tuple<int, int> FromRef { get => _FromRef; set => _FromRef = value; }

        /// <summary>
        /// Set/get the to reference
        /// </summary>
        public Tuple<int, int> ToRef { get => _ToRef; set => _ToRef = value; }


        /// <summary>
        /// Set/get the custom data
        /// </summary>
        public string CustomDataDescription
        {
            // The custom data is rebuilt from the four identifiers and the two references on every
            // read, so it always reflects the current values.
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
            // The order written here must match the order Load reads back: ID, SourceID, ParentID,
            // GroupID, one per line, then FromRef and ToRef as "Item1 Item2" (an empty line when
            // missing).
            str.AppendLine(ID.ToString());
            str.AppendLine(SourceID.ToString());
            str.AppendLine(ParentID.ToString());
            str.AppendLine(GroupID.ToString());
            str.AppendLine(FromRef == null ? "" : FromRef.Item1 + " " + FromRef.Item2);
            str.AppendLine(ToRef == null ? "" : ToRef.Item1 + " " + ToRef.Item2);
            return str.ToString();
        }

        public void Load(string str)
        {
            // The split uses Environment.NewLine, the same separator AppendLine writes in Dump, so
            // text saved on a system with another line ending will not split.
            if (str == null)
                return;
            string[] elements = str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // int.Parse throws on null, empty or non-numeric lines, and fewer than four lines
            // throws an index error.
            ID = int.Parse(elements[0]);
            SourceID = int.Parse(elements[1]);
            ParentID = int.Parse(elements[2]);
            GroupID = int.Parse(elements[3]);
            // A reference is null when its line is empty or missing, as in text stored before the
            // references were written.
            Tuple<int, int> Ref(int i) => elements.Length > i && elements[i] != "" ? new Tuple<int, int>(int.Parse(elements[i].Split(' ')[0]), int.Parse(elements[i].Split(' ')[1])) : null;
            FromRef = Ref(4);
            ToRef = Ref(5);
        }

        /// <summary>
        /// Clone the entity
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // FromRef and ToRef are shared with the clone rather than rebuilt; tuples cannot be
            // changed, so the two stay independent.
            return new XglConnection(this)
            {
                ID = this.ID,
                SourceID = this.SourceID,
                ParentID = this.ParentID,
                GroupID = this.GroupID,
                FromRef = this.FromRef,
                ToRef = this.ToRef
            };
        }

        /// <summary>
        /// Convert to surrogate
        /// </summary>
        /// <returns></returns>
        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglConnectionSurrogate(this);
        }

        #endregion

        #region OVERRIDES

        /// <summary>
        /// Get wether the objects are equal
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            XglConnection p = obj as XglConnection;
            if ((object)p == null)
                return false;

            if (ReferenceEquals(this, p))
                return true;

            // A connection with either reference missing is never equal to any other connection,
            // so == on two distinct unlinked connections is false.
            if (FromRef == null || ToRef == null || p.FromRef == null || p.ToRef == null)
                return false;
            else if (StartPoint == p.StartPoint && EndPoint == p.EndPoint
                && FromRef.Equals(p.FromRef) && ToRef.Equals(p.ToRef))
                return true;
            else
                return false;
        }

        public static bool operator ==(XglConnection left, XglConnection right)
        {
            // The cast to object avoids calling this operator again, which would recurse without
            // end.
            if ((object)left == null)
                return (object)right == null;
            return left.Equals(right);
        }

        public static bool operator !=(XglConnection left, XglConnection right)
        {
            if ((object)left == null)
                return (object)right != null;
            return !left.Equals(right);
        }

        
        #endregion

        #region FUNCTIONS

        /// <summary>
        /// Get wether the connection is linked
        /// </summary>
        /// <returns></returns>
        private bool IsLinkedInternal()
        {
            // Linked means both references exist and their first items differ, for example (3,1)
            // to (5,2) is linked and (3,1) to (3,2) is not.
            return FromRef == null || ToRef == null ? false : FromRef.Item1 != ToRef.Item1;
        }

        public void Unlink()
        {
            // Clearing both references makes IsLinked false and makes Equals false against any
            // other connection.
            FromRef = null;
            ToRef = null;
        }
        #endregion
    }

    /// <summary>
    /// Carries the identifiers and references as one text block so they are stored along with the
    /// line geometry.
    /// </summary>
    public class XglConnectionSurrogate : LineSurrogate
    {
        #region FIELDS

        public string CustomDataDescription;        

        #endregion

        #region CONSTRUCTORS

        public XglConnectionSurrogate(XglConnection connection) : base(connection)
        {

        }

        #endregion

        #region METHODS

        protected override Entity ConvertToObject()
        {
            // The entity is built from the base line data first, then the custom data is applied
            // onto it.
            Entity entity = new XglConnection(this);
            CopyDataToObject(entity);
            return entity;
        }

        protected override void CopyDataToObject(Entity entity)
        {
            XglConnection line = entity as XglConnection;
            if (line != null)
            {
                // Setting this runs Load, so a null or malformed string throws here while a
                // drawing is being restored.
                line.CustomDataDescription = CustomDataDescription;
            }
            base.CopyDataToObject(entity);
        }

        protected override void CopyDataFromObject(Entity entity)
        {
            XglConnection line = entity as XglConnection;
            if (line != null)
            {
                // Reading this runs Dump, taking the identifiers and references as they are at the
                // time the drawing is stored.
                CustomDataDescription = line.CustomDataDescription;
            }
            base.CopyDataFromObject(entity);
        }

        #endregion

    }

}
