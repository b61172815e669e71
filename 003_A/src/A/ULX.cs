namespace A
{
    /// <summary>A point of a volume result at one time step: time T and position X, Y, Z.</summary>
    public class ULX
    {
        public double T { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }
}
