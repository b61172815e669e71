namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// X of the point offset by (along, across) from x in a grid turned by heading (radians):
        /// along runs on the heading, across at heading + 90°, as the grid edges of O(TCX) run.
        /// </summary>
        public static double JN(double x, double along, double across, double heading)
        {
            return x + along * System.Math.Cos(heading) - across * System.Math.Sin(heading);
        }

        /// <summary>Y of the same offset point (see JN).</summary>
        public static double EN(double y, double along, double across, double heading)
        {
            return y + along * System.Math.Sin(heading) + across * System.Math.Cos(heading);
        }
    }
}
