/*
 * Wraps Eyeshot ball-pivoting triangulation of a point cloud. A constructor turns a point list, a
 * flat x, y, z float array or an n-by-3 float array into PointCloud. A Triangulate overload then
 * runs BallPivoting on that cloud and stores the resulting Mesh in MeshedPoints and the run time
 * in ElapsedTime. The size-and-level overload derives a set of radii and hands it to the radii
 * overload, while progress events from the run are passed on to base.XN.
 */
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Triangulation;
using devDept.Geometry;

namespace A
{
    public class DZN : KL
    {
        private double elapsedTime;
        private PointCloud pointCloud;
        private Mesh meshedPoints;
        private BallPivoting ballPivoting;

        public DZN(List<Point3D> points)
        {
            PointCloud = new PointCloud(points);
        }

        /// <summary>
        /// Reads the array as consecutive x, y, z triples, so six floats give two points; a length
        /// that is not a multiple of three throws IndexOutOfRangeException on the incomplete last
        /// triple.
        /// </summary>
        public DZN(float[] coordinates)
        {
            var points = new List<Point3D>();
            points.Clear();
            for (int i = 0; i < coordinates.Length; i += 3)
            {
                points.Add(new Point3D(coordinates[i], coordinates[i + 1], coordinates[i + 2]));
            }
            PointCloud = new PointCloud(points);
        }

        /// <summary>
        /// Each row is one point and only columns 0 to 2 are read; extra columns are ignored, and
        /// fewer than three columns throw IndexOutOfRangeException.
        /// </summary>
        public DZN(float[,] coordinates)
        {
            var points = new List<Point3D>();
            points.Clear();
            for (int i = 0; i < coordinates.GetLength(0); i++)
            {
                points.Add(new Point3D(coordinates[i, 0], coordinates[i, 1], coordinates[i, 2]));
            }
            PointCloud = new PointCloud(points);
        }


        public double ElapsedTime
        {
            get => elapsedTime;
            private set => elapsedTime = value;
        }
        public PointCloud PointCloud
        {
            get => pointCloud;
            set => pointCloud = value;
        }
        /// <summary>
        /// Stays null until a Triangulate call has run DoWork, and each later call replaces it.
        /// </summary>
        public Mesh MeshedPoints
        {
            get => meshedPoints;
            private set => meshedPoints = value;
        }
        private BallPivoting BallPivoting
        {
            get => ballPivoting;
            set => ballPivoting = value;
        }

        /// <summary>
        /// A radius of zero or below uses the BallPivoting constructor that takes no radius.
        /// </summary>
        public void Triangulate(double radius = 0)
        {
            if (radius > 0) BallPivoting = new BallPivoting(PointCloud, radius);
            else BallPivoting = new BallPivoting(PointCloud);
            // 5.625 degrees converted to radians, about 0.098.
            BallPivoting.MinAngle = 5.625 / 180 * System.Math.PI;
            BallPivoting.ProgressChanged += this.OnProgressChanged;
            BallPivoting.DoWork();
            MeshedPoints = BallPivoting.Result;
            // ExecutionTime is divided by 1000, so a value of 2500 is stored as 2.5.
            ElapsedTime = BallPivoting.ExecutionTime / 1000d;
        }

        public void Triangulate(double[] radii)
        {
            // A null array falls back to the constructor that takes no radii.
            if (radii != null) BallPivoting = new BallPivoting(PointCloud, radii);
            else BallPivoting = new BallPivoting(PointCloud);
            BallPivoting.MinAngle = 5.625 / 180 * System.Math.PI;
            BallPivoting.ProgressChanged += this.OnProgressChanged;
            BallPivoting.DoWork();
            MeshedPoints = BallPivoting.Result;
            ElapsedTime = BallPivoting.ExecutionTime / 1000d;
        }

        /// <summary>
        /// Radii are fractions of size, chosen by level. For size 70 and level 1 they are 5, 6.36,
        /// 7.78, 10 and 17.5. Any level other than 0, 1 or 2 keeps the single radius size / 3.5,
        /// which is 20 for size 70.
        /// </summary>
        public void Triangulate(double size, int level = 0)
        {
            double[] radii = new[] { size / 3.5 };
            if (level == 0)
            {
                radii = new[] { size / 14, size / 11, size / 9, size / 8, size / 7, size / 4 };
            }
            else if (level == 1)
            {
                radii = new[] { size / 14, size / 11, size / 9, size / 7, size / 4 };
            }

            else if (level == 2)
            {
                radii = new[] { size / 25, size / 14, size / 10, size / 8 };
            }

            this.Triangulate(radii);
        }

        private void OnProgressChanged(object sender, devDept.WorkUnit.ProgressChangedEventArgs e)
        {
            base.XN(100, e.Progress, "");
        }
        /// <summary>Triangulate(size, level) under the name the shield map (EPN) calls it by with the strike distance and the fragmentation level.</summary>
        public void XN(double size, int level) => Triangulate(size, level);
    }
}
