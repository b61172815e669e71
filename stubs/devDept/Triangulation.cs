// Stand-in for devDept Eyeshot (devDept.Eyeshot.Triangulation): surface reconstruction is not available.
using System;

namespace devDept.Eyeshot.Triangulation
{
    /// <summary>Surface reconstruction from a point cloud (not computed here: yields an empty mesh).</summary>
    public class BallPivoting : WorkUnit
    {
        public BallPivoting(devDept.Eyeshot.Entities.PointCloud cloud, double radius = 0) { Cloud = cloud; Radius = radius; }
        /// <summary>Pivots balls of each of the given radii in turn.</summary>
        public BallPivoting(devDept.Eyeshot.Entities.PointCloud cloud, double[] radii) { Cloud = cloud; Radii = radii; }
        public double[] Radii { get; }
        public devDept.Eyeshot.Entities.PointCloud Cloud { get; }
        public double Radius { get; set; }
        public double MinAngle { get; set; }
        public devDept.Eyeshot.Entities.Mesh Result { get; private set; }
        /// <summary>Surface reconstruction is not available in this stand-in.</summary>
        protected override void Work() { throw new NotSupportedException("Ball-pivoting surface reconstruction is not available here."); }
    }
}
