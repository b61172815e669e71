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

        /// <summary>
        /// A legend value as shown: on a logarithmic scale the stored value is its base-10
        /// logarithm and is shown as 10 to that power (EPN does Pow(10, value) for UF.LOGARITHMIC);
        /// otherwise it is shown as it is (JBN's legend ranges).
        /// </summary>
        public static double AN(double value, bool logarithmic)
        {
            return logarithmic ? System.Math.Pow(10.0, value) : value;
        }

        /// <summary>Radians to degrees (the inverse of AN; callers turn grid angles and phases back into degrees).</summary>
        public static double O(double radians)
        {
            return radians * 180.0 / System.Math.PI;
        }

        /// <summary>
        /// The size of a value (its absolute value): callers take peaks of values by it, widen a
        /// range by 1% of the larger size of its ends, and add height spans with it.
        /// </summary>
        public static double XN(double value)
        {
            return System.Math.Abs(value);
        }

        /// <summary>
        /// A phase in degrees goes through this before it is printed (BEX's and CEX's source
        /// legends, JBN's reference line: XL.NN(XL.O(phase))); what it does to the angle is shown
        /// nowhere, so it is not supported.
        /// </summary>
        public static double NN(double degrees)
        {
            throw new System.NotSupportedException("XL.NN: the files don't show what is done to the phase angle.");
        }

        /// <summary>
        /// The number part of a distribution text box line goes through this with 15 before its type
        /// is appended (XEX.ZoneOutlines); whether it pads, cuts or formats the text to 15 is shown nowhere, so
        /// it is not supported.
        /// </summary>
        public static string AN(string text, int width)
        {
            throw new System.NotSupportedException("XL.AN(string, int): what is done to the text is shown nowhere.");
        }

        /// <summary>
        /// A shown legend value back to the stored scale (IBN's exponential labels turn a label value
        /// back into the exponent before mapping it to a height): the inverse of AN(value,
        /// logarithmic), the base-10 logarithm on a logarithmic scale, else the value as it is.
        /// </summary>
        public static double O(double value, bool logarithmic)
        {
            return logarithmic ? System.Math.Log10(value) : value;
        }
    }
}
