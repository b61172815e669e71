namespace A
{
    /// <summary>
    /// Comparisons of doubles within an absolute tolerance, as the map settings (PlotBase) check their
    /// filter limits against the field limits.
    /// </summary>
    public static class DoubleToleranceExtensions
    {
        /// <summary>value is at least other, less the tolerance.</summary>
        public static bool CN(this double value, double other, double tolerance) => value >= other - tolerance;

        /// <summary>value is at most other, plus the tolerance.</summary>
        public static bool EN(this double value, double other, double tolerance) => value <= other + tolerance;

        /// <summary>value equals other within the tolerance.</summary>
        public static bool JN(this double value, double other, double tolerance) => System.Math.Abs(value - other) <= tolerance;
    }
}
