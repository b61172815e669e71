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
    }
}
