namespace XL3MathCs
{
    /// <summary>A vector of post-processing results.</summary>
    public class PPVector
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
