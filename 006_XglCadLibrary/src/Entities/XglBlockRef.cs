/*
 * Wraps an Eyeshot BlockReference so it carries the same four integer identifiers as the other
 * library entities, kept in plain fields with no text conversion.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace XglCadLibrary.Entities
{                                                                               
	public class XglBlockRef : BlockReference, IXglEntity
	{
        private int _id, _sourceId, _parentId, _groupId;

		/// <summary>
		/// The single scale is applied to all three axes, and the rotation is given in radians.
		/// </summary>
		public XglBlockRef(string name, Point3D insPoint, double scale = 1d, double rotationAngleInRadians = 0d, int id = 0) : base(insPoint, name, scale, scale, scale, rotationAngleInRadians)
		{
            // BlockReference is scalable by default
            ID = id;
		}

		/// <summary>
		/// A copy starts with all four identifiers at 0.
		/// </summary>
		public XglBlockRef(BlockReference blk) : base(blk, false)
		{
            ID = 0;
		}		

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
    }
}
