/*
 * Configures an XglSnapGrid, shows it on the active viewport, and checks the settings carried over
 * to the viewport grid and origin symbol. It then hides the grid, which also hides the origin
 * symbol, and checks that a Step changed before hiding does not reach the viewport.
 */
using System.Drawing;
using devDept.Geometry;
using TalsaFen.ModelGl;
using XglCadLibrary;
using Xunit;

namespace Tests.Part006
{
    public class SnapGridTests
    {
        [Fact]
        public void SnapGridShowsOnTheViewportAndHidesWithItsOrigin()
        {
            var md = new ModelDesign(false);
            var grid = new XglSnapGrid(md) { Color = Color.LightGreen, Step = 2.5, Min = new Point2D(-10, -5), Max = new Point2D(40, 30), Z = 3 };

            grid.Show();

            var g = md.ActiveViewport.Grid;
            Assert.True(g.Visible);
            Assert.True(md.ActiveViewport.OriginSymbol.Visible);
            Assert.Equal(2.5, g.Step);
            // LightGreen is (144, 238, 144), and each channel times 0.8 gives 115.2 and 190.4,
            // which become the expected 115 and 190.
            Assert.Equal(Color.FromArgb(255, 115, 190, 115), g.MajorLineColor);
            Assert.Equal((40.0, 30.0), (g.Max.X, g.Max.Y));
            Assert.Equal(new Point3D(0, 0, 3), g.Plane.Origin);

            grid.Step = 7;
            grid.Show(false);
            Assert.False(g.Visible);
            Assert.False(md.ActiveViewport.OriginSymbol.Visible);
            Assert.Equal(2.5, g.Step);
        }
    }
}
