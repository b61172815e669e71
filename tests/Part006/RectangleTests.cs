/*
 * Checks how an XglRectangle built from a closed five-point outline tells points inside it from
 * points outside.
 */
using devDept.Geometry;
using XglCadLibrary.Entities;
using Xunit;

namespace Tests.Part006
{
    public class RectangleTests
    {
        [Fact]
        public void RectangleTellsPointsInsideFromOutside()
        {
            var rect = new XglRectangle(new[] { new Point3D(1, 1, 0), new Point3D(5, 1, 0), new Point3D(5, 3, 0),
                                                new Point3D(1, 3, 0), new Point3D(1, 1, 0) });

            Assert.True(rect.IsPointInside(new Point3D(3, 2, 0)));
            // This point has the same X and Y as the one above but a Z of 7, so the test expects Z
            // to be ignored.
            Assert.True(rect.IsPointInside(new Point3D(3, 2, 7)));
            Assert.False(rect.IsPointInside(new Point3D(6, 2, 0)));
            Assert.False(rect.IsPointInside(new Point3D(3, 0.5, 0)));
        }
    }
}
