namespace A
{
    /// <summary>A point in space.</summary>
    public class objPoint2
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
