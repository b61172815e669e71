using System;

namespace PRIROBEXLibrary.Elaboration
{
    public static class ClsNumericalSupport
    {
        /// <summary>
        /// Checks the layout of up to three equal circles of diameter <paramref name="d"/> whose
        /// centres lie at polar positions (r, angle in radians): true when no two of the first
        /// <paramref name="n"/> circles overlap.
        /// </summary>
        public static bool circlesInterlocking(double d, double r1, double a1, double r2, double a2, double r3, double a3, int n)
        {
            var r = new[] { r1, r2, r3 };
            var a = new[] { a1, a2, a3 };
            int count = Math.Min(Math.Max(n, 0), 3);
            for (int i = 0; i < count; i++)
                for (int j = i + 1; j < count; j++)
                {
                    double dx = r[i] * Math.Cos(a[i]) - r[j] * Math.Cos(a[j]);
                    double dy = r[i] * Math.Sin(a[i]) - r[j] * Math.Sin(a[j]);
                    if (Math.Sqrt(dx * dx + dy * dy) < d)
                        return false;
                }
            return true;
        }
    }

    public static class AngleExtensions
    {
        /// <summary>Degrees to radians.</summary>
        public static double DegreeToRadiant(this double degrees) => degrees * Math.PI / 180.0;
    }
}
