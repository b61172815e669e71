using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// The point (x, y) turned about (centreX, centreY) by angle (radians), as BEX's symbols
        /// are turned: BEX.UN sets its side shapes off the bar at (sin(a ± 90°), cos(a ± 90°)), so
        /// an offset (1, 0) goes to (cos a, -sin a) and the bar's (0, 1) to (sin a, cos a).
        /// </summary>
        public static FLX agh(double centreX, double centreY, double x, double y, double angle)
        {
            double dx = x - centreX;
            double dy = y - centreY;
            return new FLX(centreX + dx * System.Math.Cos(angle) + dy * System.Math.Sin(angle), centreY - dx * System.Math.Sin(angle) + dy * System.Math.Cos(angle));
        }
    }
}
