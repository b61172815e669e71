namespace A
{
    /// <summary>Conversion of lengths between metres (SI) and feet.</summary>
    public static class PECommons
    {
        const double MetersPerFoot = 0.3048;

        /// <summary>A length given in feet (when <paramref name="imperial"/>) in metres; otherwise unchanged.</summary>
        public static double To_SI_Units(double value, bool imperial) => imperial ? value * MetersPerFoot : value;

        /// <summary>A length in metres given in feet (when <paramref name="imperial"/>); otherwise unchanged.</summary>
        public static double From_SI_Units(double value, bool imperial) => imperial ? value / MetersPerFoot : value;
    }
}
