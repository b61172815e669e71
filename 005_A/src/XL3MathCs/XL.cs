namespace XL3MathCs
{
    /// <summary>Angle conversion of the post-processing lines (WrapperPPLines).</summary>
    public static class XL
    {
        /// <summary>Degrees to radians.</summary>
        public static double Rad(double degrees)
        {
            return degrees * System.Math.PI / 180.0;
        }
    }
}
