namespace A
{
    /// <summary>A direction vector (X, Y, Z) with the length it was taken from.</summary>
    public class CLX
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double Length { get; set; }

        public CLX()
        {
        }

        public CLX(double x, double y, double z, double length)
        {
            X = x;
            Y = y;
            Z = z;
            Length = length;
        }
    }
}
