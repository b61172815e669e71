using devDept.Geometry;

namespace A
{
    /// <summary>
    /// A mesh vertex of ScalarMesh: a point carrying its value (a double, or a (value, flag)
    /// tuple when the grid nodes are flagged).
    /// </summary>
    public class VBN : Point3D
    {
        public object Value { get; set; }

        public VBN(Point3D point, double value) : base(point.X, point.Y, point.Z)
        {
            Value = value;
        }

        public VBN(double x, double y, double z, double value) : base(x, y, z)
        {
            Value = value;
        }

        public VBN(double x, double y, double z, (double, uint) flaggedValue) : base(x, y, z)
        {
            Value = flaggedValue;
        }
    }
}
