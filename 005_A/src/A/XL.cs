namespace A
{
    /// <summary>Array helpers of the field calculations.</summary>
    public static partial class XL
    {
        /// <summary>Copies the values of source into target, from index 0.</summary>
        public static void O(double[] target, double[] source)
        {
            System.Array.Copy(source, target, source.Length);
        }

        /// <summary>Degrees to radians (callers pass phases and bearings in degrees to Math.Cos/Sin).</summary>
        public static double AN(double degrees)
        {
            return degrees * System.Math.PI / 180.0;
        }
    }
}
