using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;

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

        public static double[] ProjectToSection(LLX point, VolumeVisualization visualization, double scale, GEX origin)
        {
            double[] NNN = new double[4];
            // NNN[0] and NNN[2] form the section view of X against Y. NNN[1] and NNN[3] both use
            // zd2 minus the point height. All four are clamped at zero, so points beyond the left
            // or top edge stick to the border.
            double YZd1Zd2OyZ = visualization.zd2 - visualization.zd1 + point.X - visualization.xd1;
            double XZd2mThisZ = visualization.zd2 - point.Z;
            double YZd1Zd2OyXY = visualization.zd2 - visualization.zd1 + point.Y - visualization.yd1;
            NNN[0] = Math.Max(origin.AN + scale * YZd1Zd2OyZ, 0);
            NNN[1] = Math.Max(origin.AN + scale * XZd2mThisZ, 0);
            NNN[2] = Math.Max(origin.NN - scale * YZd1Zd2OyXY, 0);
            NNN[3] = Math.Max(origin.NN - scale * XZd2mThisZ, 0);
            return NNN;
        }
    }
}
