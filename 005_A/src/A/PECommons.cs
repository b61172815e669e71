namespace A
{
    /// <summary>Conversion of lengths between metres (SI) and feet.</summary>
    public static class PECommons
    {
        /// <summary>A length given in feet (when <paramref name="imperial"/>) in metres; otherwise unchanged.</summary>
        public static double To_SI_Units(double value, bool imperial) => XGSLabData.UnitConverter.FeetToMeters(value, !imperial);

        /// <summary>A length in metres given in feet (when <paramref name="imperial"/>); otherwise unchanged.</summary>
        public static double From_SI_Units(double value, bool imperial) => XGSLabData.UnitConverter.MetersToFeet(value, !imperial);
    }
}
