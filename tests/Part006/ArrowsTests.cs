/*
 * Builds XglArrows from coloured lines and checks which lines yield arrows, in which colours and
 * on which layer. It also checks the tip geometry after a second build.
 */
using System.Collections.Generic;
using System.Drawing;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary;
using Xunit;

namespace Tests.Part006
{
    public class ArrowsTests
    {
        [Fact]
        public void ArrowsAreBuiltForVectorsLongerThanAPixelInTheirLineColours()
        {
            // The blue line is 0.00005 long, so it is the one expected to be skipped, leaving red
            // and green.
            var lines = new List<Line>
            {
                new Line(new Point3D(0, 0, 0), new Point3D(5, 0, 0)) { Color = Color.Red },
                new Line(new Point3D(1, 1, 0), new Point3D(1, 1, 0.00005)) { Color = Color.Blue },
                new Line(new Point3D(0, 2, 0), new Point3D(0, 2, 3)) { Color = Color.Green },
            };
            var arrows = new XglArrows(lines);

            arrows.BuildArrows("Arrows");

            Assert.Equal(2, arrows.Arrows.Count);
            Assert.Equal(new[] { Color.Red, Color.Green }, arrows.ArrowsColors);
            Assert.All(arrows.Arrows, m => Assert.Equal("Arrows", m.LayerName));
            // The plain style draws only the tip: a cone from 4.6 (length less the rod, 4 x 5/50)
            // to the vector's end.
            arrows.Arrows[0].Regen(0.01);
            Assert.Equal(4.6, arrows.Arrows[0].BoxMin.X, 6);
            Assert.Equal(5, arrows.Arrows[0].BoxMax.X, 6);
        }

        [Fact]
        public void ArrowsBuiltASecondTimeKeepTheirLineLengths()
        {
            var arrows = new XglArrows(new List<Line> { new Line(new Point3D(0, 0, 0), new Point3D(5, 0, 0)) });

            arrows.BuildArrows("Arrows");
            // Building twice must not shorten the arrow: its tip still ends at the line's end, x =
            // 5.
            arrows.BuildArrows("Arrows");

            arrows.Arrows[0].Regen(0.01);
            Assert.Equal(5, arrows.Arrows[0].BoxMax.X, 6);
        }
    }
}
