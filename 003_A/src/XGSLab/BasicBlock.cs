using devDept.Geometry;

namespace XGSLab
{
    /// <summary>A block read from a CAD file: where it was inserted and whether a conductor was matched to it.</summary>
    public class BasicBlock
    {
        public Point3D InsertionPt { get; set; }

        /// <summary>A conductor of the project was matched to the block; an unmatched one is reported to be erased.</summary>
        public bool bFoundRelation { get; set; }
    }
}
