namespace A
{
    /// <summary>
    /// Bilinear patch of one grid cell, z(x, y) = dAinter + dBinter x + dCinter y + dDinter x y,
    /// with x and y measured from the cell's first corner.
    /// </summary>
    public class BilinearPatch
    {
        public double dAinter;
        public double dBinter;
        public double dCinter;
        public double dDinter;

        public BilinearPatch(double a, double b, double c, double d)
        {
            dAinter = a;
            dBinter = b;
            dCinter = c;
            dDinter = d;
        }
    }
}
