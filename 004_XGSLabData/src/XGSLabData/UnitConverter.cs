namespace XGSLabData
{
    /// <summary>
    /// Length unit conversion between feet and metres. The flag leaves the value as it is when
    /// true and converts it when false. Partial, so that other parts can add their conversions.
    /// </summary>
    public static partial class UnitConverter
    {
        public const double MetersPerFoot = 0.3048;

        public static double FeetToMeters(double value, bool keep)
        {
            return keep ? value : value * MetersPerFoot;
        }

        public static double MetersToFeet(double value, bool keep)
        {
            return keep ? value : value / MetersPerFoot;
        }
    }
}
