using XGSLabData;

namespace A
{
    /// <summary>
    /// Lengths for display: a value kept in metres is shown in feet when the flag asks for the
    /// imperial units, and left as it is otherwise.
    /// </summary>
    public static class PE
    {
        public static double XN(double value, bool displayInImperialForImperial = true)
        {
            return UnitConverter.MetersToFeet(value, !displayInImperialForImperial);
        }

        public static double O(double value, bool displayInImperial = true)
        {
            return XN(value, displayInImperial);
        }

        /// <summary>
        /// A value shown in imperial units when the project is not metric (BEX's value line, with a
        /// unit text other than the length's; JBN's hole size; DH.3's length factor). Which unit it
        /// converts is a hidden text, so it is not supported.
        /// </summary>
        public static double AN(double value)
        {
            throw new System.NotSupportedException("PE.AN: the unit converted is a hidden text.");
        }

        /// <summary>
        /// A length kept in metres, shown in feet when the flag asks for the imperial units (O under
        /// the name KZN.2's shape sizes and the post-processing's snap step use, with the same
        /// flag: convert, or the project is not metric).
        /// </summary>
        public static double AN(double value, bool displayInImperial)
        {
            return O(value, displayInImperial);
        }
    }
}
