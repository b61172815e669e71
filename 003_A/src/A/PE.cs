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
        /// A force factor shown in imperial units when the project is not metric (MMN's and BVN.13's
        /// force arrows, NBN's force tooltip, each called with 1). The force unit and its factor are
        /// in no file, so it is not supported.
        /// </summary>
        public static float CN(float value)
        {
            throw new System.NotSupportedException("PE.CN: the imperial force unit is in no file.");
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
    }
}
