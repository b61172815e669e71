#region Using directives
using System;
using XGSLabData.db;
#endregion
namespace ValvoZa.Classes.Graphic
{
    /// <summary>
    /// Axis-aligned soil volume given by two corners plus an optional third point and a rotation
    /// angle.
    /// </summary>
    [Serializable()]
    public class VolumeVisualization
    {
        #region Public Fields
        /// <summary>
        /// Coordinates of the first point
        /// </summary>
        public double xd1;
        public double yd1;
        public double zd1;

        /// <summary>
        /// Coordinates of the second point
        /// </summary>
        public double xd2;
        public double yd2;
        public double zd2;

        /// <summary>
        /// Coordinates of the third point
        /// </summary>
        public double xd3;
        public double yd3;
        public double zd3;

        /// <summary>
        /// XYZ rotation angle
        /// </summary>
        public double alfa;
        #endregion

        #region Constructors
        public VolumeVisualization()
        {
        }

        /// <summary>
        /// Volume visualization cuboid dimentions.
        /// </summary>
        /// <param name="obj">Project variables holding the two corners, in m or ft</param>
        /// <param name="alfa">X,Y,Z rotation angle</param>
        public VolumeVisualization(ProjectVariable obj, double alfa = 0)
        {
            // The z values are passed crosswise, so z2 becomes the first corner and z1 the second.
            // The third point is always zero.
            this.Build(obj.ly_vv_x1, obj.ly_vv_y1, obj.ly_vv_z2, obj.ly_vv_x2, obj.ly_vv_y2, obj.ly_vv_z1, 0, 0, 0, alfa);
        }

        public VolumeVisualization(double p1X, double p1Y, double p1Z,
            double p2X, double p2Y, double p2Z, double alfa)
        {
            // The third point is zeroed here too, so only the two corners and the angle carry
            // data.
            this.Build(p1X, p1Y, p1Z, p2X, p2Y, p2Z, 0, 0, 0, alfa);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Volume visualization cuboid dimentions.
        /// </summary>
        /// <param name="p1X">In m or ft. Corner 1</param>
        /// <param name="p1Y">In m or ft. Corner 1</param>
        /// <param name="p1Z">In m or ft. Corner 1</param>
        /// <param name="p2X">In m or ft. Corner 2</param>
        /// <param name="p2Y">In m or ft. Corner 2</param>
        /// <param name="p2Z">In m or ft. Corner 2</param>
        /// <param name="p3X">In m or ft. Corner 3</param>
        /// <param name="p3Y">In m or ft. Corner 3</param>
        /// <param name="p3Z">In m or ft. Corner 3</param>
        /// <param name="alfa">X,Y,Z rotation angle</param>
        private void Build(double p1X, double p1Y, double p1Z, double p2X, double p2Y, double p2Z, double p3X = 0, double p3Y = 0, double p3Z = 0, double alfa = 0)
        {
            this.xd1 = p1X;
            this.yd1 = p1Y;
            this.zd1 = p1Z;
            this.xd2 = p2X;
            this.yd2 = p2Y;
            this.zd2 = p2Z;
            this.xd3 = p3X;
            this.yd3 = p3Y;
            this.zd3 = p3Z;
            this.alfa = alfa;
        }
        #endregion
    }
}
