#region Using directives
using System;
#endregion
namespace ValvoZa.Classes.Graphic
{
    /// <summary>
    /// Axis-aligned plan area given by two corners (the flat counterpart of VolumeVisualization).
    /// </summary>
    [Serializable()]
    public class AreaVisualization
    {
        /// <summary>
        /// Coordinates of the first corner
        /// </summary>
        public double xd1;
        public double yd1;

        /// <summary>
        /// Coordinates of the second corner
        /// </summary>
        public double xd2;
        public double yd2;

        public AreaVisualization()
        {
        }

        /// <summary>
        /// Area visualization rectangle, corners in m or ft.
        /// </summary>
        public AreaVisualization(double p1X, double p1Y, double p2X, double p2Y)
        {
            this.xd1 = p1X;
            this.yd1 = p1Y;
            this.xd2 = p2X;
            this.yd2 = p2Y;
        }
    }
}
