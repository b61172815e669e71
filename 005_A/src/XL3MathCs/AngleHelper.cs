using System;

namespace XL3MathCs
{
    public static class AngleHelper
    {
        /// <summary>
        /// The angle (radians) moved by whole turns into [center - π, center + π); a center of π
        /// gives [0, 2π).
        /// </summary>
        public static double Normalize(double angle, double center) =>
            angle - 2.0 * Math.PI * Math.Floor((angle + Math.PI - center) / (2.0 * Math.PI));
    }
}
