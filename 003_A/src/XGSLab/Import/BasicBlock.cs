using devDept.Geometry;

namespace XGSLab
{
    /// <summary>A block read from a CAD file: where it was inserted.</summary>
    public class BasicBlock
    {
        public Point3D InsertionPt { get; set; }
    }
}
