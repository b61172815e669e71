namespace A
{
    /// <summary>A direction vector (X, Y, Z) with the length it was taken from.</summary>
    public class DirectionVector
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double Length { get; set; }

        public DirectionVector()
        {
        }

        public DirectionVector(double x, double y, double z, double length)
        {
            X = x;
            Y = y;
            Z = z;
            Length = length;
        }
    }
}
