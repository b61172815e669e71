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
    }
}
