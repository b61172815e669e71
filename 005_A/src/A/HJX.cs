using System;

namespace A
{
    /// <summary>Geometry helpers of the field calculations.</summary>
    public static partial class HJX
    {
        /// <summary>Distance between (x1, y1, z1) and (x2, y2, z2).</summary>
        public static double O(double x1, double y1, double z1, double x2, double y2, double z2) =>
            Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) + (z2 - z1) * (z2 - z1));

        /// <summary>Distance between two points (the name some callers use).</summary>
        public static double MagnitudBetweenPoints(double x1, double y1, double z1, double x2, double y2, double z2) =>
            O(x1, y1, z1, x2, y2, z2);

        /// <summary>
        /// The angle (radians) moved by whole turns into [center - π, center + π); a center of π
        /// gives [0, 2π).
        /// </summary>
        public static double AN(double angle, double center) => XL3MathCs.AngleHelper.Normalize(angle, center);
    }
}
