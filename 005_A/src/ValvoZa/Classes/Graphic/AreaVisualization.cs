using System;

namespace ValvoZa.Classes.Graphic
{
    /// <summary>
    /// Plan area given by two corners (x1, y1) and (x2, y2), the 2D counterpart of VolumeVisualization.
    /// </summary>
    [Serializable()]
    public class AreaVisualization
    {
        public double xd1;
        public double yd1;
        public double xd2;
        public double yd2;

        public AreaVisualization()
        {
        }

        public AreaVisualization(double p1X, double p1Y, double p2X, double p2Y)
        {
            this.xd1 = p1X;
            this.yd1 = p1Y;
            this.xd2 = p2X;
            this.yd2 = p2Y;
        }
    }
}
