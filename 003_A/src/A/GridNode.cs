namespace A
{
    /// <summary>
    /// A node of a result grid at a row and column: its plane position (X, Y) and the value there
    /// (Scalar).
    /// </summary>
    public class GridNode
    {
        public double X;
        public double Y;
        public double Scalar;

        public GridNode(int row, int column, double x, double y, double scalar)
        {
            X = x;
            Y = y;
            Scalar = scalar;
        }
    }

    /// <summary>A grid node that also carries a status flag (the shield status of the point).</summary>
    public class DSN : GridNode
    {
        public uint Flag;

        public DSN(int row, int column, double x, double y, double scalar, uint flag) : base(row, column, x, y, scalar)
        {
            Flag = flag;
        }
    }
}
