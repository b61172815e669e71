using System;
using System.Numerics;
using A;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part005
{
    public class AreaGridTests
    {
        // The calculation points of an area map: a 4 m x 2 m area at (10, 20), 0.5 m deep, turned
        // 90 degrees, with 2 m and 1 m steps gives 3 x 3 points; its length then runs along +y.
        [Fact]
        public void GridPointsFollowTheAreaHeading()
        {
            var area = new TCX("area", 10, 20, 0, 0, 0.5, Math.PI / 2, 0, 4, 2, 2, 1, 0, "", Complex.Zero, false, false, false);

            var points = new ResultAreaFrame(area, true).GetGridPoints(false);

            Assert.Equal(9, points.Count);
            Assert.Equal(10.0, points[0].X, 9);
            Assert.Equal(20.0, points[0].Y, 9);
            Assert.Equal(-0.5, points[0].Z, 9);
            Assert.Equal(10.0, points[3].X, 9);
            Assert.Equal(22.0, points[3].Y, 9);
            Assert.Equal(9.0, points[1].X, 9);
            Assert.Equal(20.0, points[1].Y, 9);
        }

        // A line or area read from a record of a kind whose frame the record does not hold (exit
        // frame, second mirror, probe), in a project not in mm: nothing is read, so the frame stays
        // at the origin with no length.
        [Fact]
        public void LineOfAKindTheRecordHoldsNoFrameForStaysAtTheOrigin()
        {
            var line = new ResultLineFrame(new PpvLc(), EnumPPRes.EXIT_FRAME, false).ToLocalSystemBent();

            Assert.Equal(0.0, line.StartPoint.X, 9);
            Assert.Equal(0.0, line.EndPoint.X, 9);
        }

        [Fact]
        public void AreaOfAKindTheRecordHoldsNoFrameForStaysAtTheOrigin()
        {
            var rectangle = new ResultAreaFrame(new PpvAc(), EnumPPRes.SECOND_MIRROR, false).ToRectangle();

            Assert.Equal(0.0, rectangle.Vertices[0].X, 9);
            Assert.Equal(0.0, rectangle.Vertices[2].Y, 9);
        }
    }
}
