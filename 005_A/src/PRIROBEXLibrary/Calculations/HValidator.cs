using System;

namespace PRIROBEXLibrary.Calculations
{
    /// <summary>Geometry checks of conductor bundles.</summary>
    public static class HValidator
    {
        /// <summary>
        /// Whether n sub-conductors of diameter d, centred at the polar positions (r1, a1), (r2, a2),
        /// (r3, a3) (angles in radians), keep clear of each other: every two centres at least d apart.
        /// </summary>
        public static bool O(double d, double r1, double a1, double r2, double a2, double r3, double a3, int n)
        {
            double[] r = { r1, r2, r3 }, a = { a1, a2, a3 };
            for (int i = 0; i < n && i < 3; i++)
                for (int j = i + 1; j < n && j < 3; j++)
                {
                    double dx = r[i] * Math.Cos(a[i]) - r[j] * Math.Cos(a[j]);
                    double dy = r[i] * Math.Sin(a[i]) - r[j] * Math.Sin(a[j]);
                    if (Math.Sqrt(dx * dx + dy * dy) < d) return false;
                }
            return true;
        }
    }
}
