/*
 * Checks the points an XglCatenary places between its two ends. It also checks that data copied
 * through CustomDataDescription sets ID, GroupID and A on another catenary.
 */
using System;
using devDept.Geometry;
using XglCadLibrary.Entities;
using Xunit;

namespace Tests.Part006
{
    public class CatenaryTests
    {
        [Fact]
        public void CatenaryHangsBetweenItsEnds()
        {
            // The third and fourth arguments come back as A and ID, as the second test shows with
            // 2.5 and 3.
            var cat = new XglCatenary(new Point3D(0, 0, 10), new Point3D(50, 0, 10), 20, 7);

            // There are eleven vertices, so index 5 is the midpoint.
            Assert.Equal(11, cat.Vertices.Length);
            Assert.True(cat.Vertices[0].DistanceTo(new Point3D(0, 0, 10)) < 1e-6);
            Assert.True(cat.Vertices[10].DistanceTo(new Point3D(50, 0, 10)) < 1e-6);
            // Ends at the same height: the low point is midway, a*(cosh(25/a)-1) below them.
            Assert.Equal(10 - 20 * (Math.Cosh(25.0 / 20) - 1), cat.Vertices[5].Z, 6);
            Assert.Equal(25, cat.Vertices[5].X, 6);
        }

        [Fact]
        public void CatenaryDataSurvivesDumpAndLoad()
        {
            var cat = new XglCatenary(new Point3D(0, 0, 0), new Point3D(10, 0, 0), 2.5, 3) { GroupID = 4 };
            // Made with different arguments, so the checks below can only pass if the assignment
            // overwrites ID, GroupID and A.
            var copy = new XglCatenary(new Point3D(0, 0, 0), new Point3D(10, 0, 0), 1);

            copy.CustomDataDescription = cat.CustomDataDescription;

            Assert.Equal(3, copy.ID);
            Assert.Equal(4, copy.GroupID);
            Assert.Equal(2.5, copy.A);
        }
    }
}
