namespace A
{
    public static class MMX
    {
        /// <summary>Distance between (x1, y1, z1) and (x2, y2, z2).</summary>
        public static double CalculateLength(double x1, double y1, double z1, double x2, double y2, double z2) =>
            FieldGeometry.O(x1, y1, z1, x2, y2, z2);
    }
}
