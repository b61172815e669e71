using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Threading.Tasks;
using A;
using ValvoZa.Classes.Graphic;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part005
{
    public class ChartGeometryTests
    {
        // A calculation line drawn on the charts starts at its start point: x 3, y 4, 10 m along +x.
        [Fact]
        public void CalculationLineStartsAtItsStartPoint()
        {
            var line = XEX.O(new WUX(3, 4, 0, 0, 0, 10, 1, 0, "", Complex.Zero, true, false, false));

            Assert.Equal(3.0, line.Start.X, 9);
            Assert.Equal(4.0, line.Start.Y, 9);
            Assert.Equal(13.0, line.End.X, 9);
            Assert.Equal(4.0, line.End.Y, 9);
        }

        // Two soil zone seeds at x = -1 and x = 1: the zone outline between them is the line x = 0,
        // across the whole 10 m x 10 m volume.
        [Fact]
        public void ZoneOutlineIsTheBisectorOfTwoSeeds()
        {
            var seeds = new List<SoilZonePoint> { new SoilZonePoint(1, "a", -1, 0, false), new SoilZonePoint(2, "b", 1, 0, false) };
            var volume = new VolumeVisualization { xd1 = -5, xd2 = 5, yd1 = -5, yd2 = 5, zd1 = -1, zd2 = 1 };

            var bisectors = XEX.O(seeds);
            var outline = XEX.O(seeds, bisectors[0], volume, new PlotArea(0, 0, 100, 100), 0.001);

            Assert.Single(bisectors);
            Assert.Equal(0.0, outline.Start.X, 6);
            Assert.Equal(0.0, outline.End.X, 6);
            Assert.Equal(-5.0, outline.Start.Y, 6);
            Assert.Equal(5.0, outline.End.Y, 6);
        }

        // An area map cell read from the grid (value 5, 7 at [0, 0]) for point i = 2 of 5 along a
        // 10 m area: 4 m further along the area heading, here +y (turned 90 degrees).
        [Fact]
        public void GridCellPointFollowsTheAreaHeading()
        {
            var area = new TCX("area", 0, 0, 0, 0, 0, Math.PI / 2, 0, 10, 4, 2, 2, 0, "", Complex.Zero, false, false, false);
            double x = 0, y = 0, z = 0;

            XEX.O(ref x, ref y, ref z, new double[,] { { 5 } }, new double[,] { { 7 } }, new double[,] { { 1 } }, 0, 0, 2, 0, 5.0, area);

            Assert.Equal(5.0, x, 9);
            Assert.Equal(11.0, y, 9);
            Assert.Equal(1.0, z, 9);
        }

        // A log grid asked for an X minimum below zero starts at 0.1, as for a minimum of 0, and
        // is drawn.
        [Fact]
        public void LogGridWithNegativeXMinimumStartsAtOneTenth()
        {
            double logMaxX = 0, logMinX = 0, logStartY = 0, scaleX = 0, scaleY = 0;
            var palette = new Color[30];
            for (int i = 0; i < palette.Length; i++) palette[i] = Color.Black;
            var bitmap = new Bitmap(400, 300);
            var graphics = Graphics.FromImage(bitmap);
            var font = new Font(FontFamily.GenericSansSerif, 8);

            var draw = Task.Run(() => XEX.O(100, -5, 1000, 1, ref logMaxX, ref logMinX, ref logStartY, "x", "y", 400, 300, 1, 10, 10, ref scaleX, ref scaleY, font, font, null, new PlotArea(0, 0, 400, 300), graphics, palette, false));

            Assert.True(draw.Wait(TimeSpan.FromSeconds(20)));
            graphics.Dispose(); bitmap.Dispose(); font.Dispose();
            Assert.Equal(-1.0, logMinX, 9);
            Assert.Equal(400 / 3.0, scaleX, 6);
        }

        // A chart area of 10 x 10 pixels against a 1000 x 500 chart scales the shared caption fonts
        // by 0.01: every size falls below 1 point and is kept at 1 point.
        [Fact]
        public void CaptionFontsKeepOnePointInATinyChartArea()
        {
            var fex = new ChartSettings(new Translator(typeof(Translator).Assembly, "none", ""), new Color[16], new Color[16], new Color[16], 0, 100, 100, 96, 8,
                EnumSoilLayers.OneLayer, EnumSoilZones.OneZone, 0, "", "", "", 0, null, null, null, null, null, null, PRIROBEXLibrary.Enums.ProjectUnits.Metric);
            Font[] kept = { ChartBase.hh, ChartBase.hi, ChartBase.hj, ChartBase.hd };
            try
            {
                Assert.Equal(0.01, new ChartBase(fex).O(new PlotArea(0, 0, 10, 10), 1000, 500), 9);
                Assert.Equal(1f, ChartBase.hh.Size);
                Assert.Equal(1f, ChartBase.hd.Size);
            }
            finally
            {
                ChartBase.hh = kept[0]; ChartBase.hi = kept[1]; ChartBase.hj = kept[2]; ChartBase.hd = kept[3];
            }
        }

        // A soil resistivity chart with the model curve asked for while the resistivity curve has
        // no layers yet is still drawn to its frame.
        [Fact]
        public void SoilChartWithModelCurveAndNoLayersIsDrawn()
        {
            var colors = new Color[30];
            for (int i = 0; i < colors.Length; i++) colors[i] = Color.Gray;
            using (var bitmap = new Bitmap(400, 300))
            using (var font = new Font(FontFamily.GenericSansSerif, 8))
            {
                XEX.O(0, 0, 100, 50, 0, 0, 300, 400, 0, ApparentResistivityQuadrature.NN, ApparentResistivityQuadrature.O, ApparentResistivityQuadrature.AN, "x", "y", false, 5, 5, true, EnumSoilLayers.OneLayer, font, font, colors, bitmap, new PlotArea(0, 0, 399, 299), null, new List<SoilLayer>(), null);

                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(0, 150).ToArgb());
            }
        }

        // A two-layer soil (100 ohm m, 2 m thick, over 50 ohm m) on the horizontal (log) layout,
        // with 100 as its largest resistivity: the axis runs from 30 (0.6 x 50) to 120 (20 %
        // headroom), widened by the grid's 10 % each way, so the solid red curve of the top layer
        // lies at row 58 of the 300-pixel area, not next to the top.
        [Fact]
        public void SoilChartKeepsHeadroomAboveTheLargestResistivity()
        {
            var colors = new Color[30];
            for (int i = 0; i < colors.Length; i++) colors[i] = Color.Gray;
            var layers = new List<SoilLayer> { new SoilLayer { rho = 100, h = 2, z = 2 }, new SoilLayer { rho = 50, z = double.PositiveInfinity } };
            using (var logo = new Bitmap(10, 10))
            using (var bitmap = new Bitmap(400, 300))
            using (var legend = new Bitmap(300, 800))
            {
                var chart = new SoilChart(new ChartSettings(new Translator(typeof(Translator).Assembly, "none", ""), colors, colors, colors, 0, 400, 300, 96, 8,
                    EnumSoilLayers.Multi, EnumSoilZones.OneZone, 0, "", "", "", 0, logo, null, null, null, null, null, PRIROBEXLibrary.Enums.ProjectUnits.Metric));
                chart.O(bitmap, legend, layers, new List<ResistivityMeasurement>(), null, XGSLabModule.GSA, EnumSoilLayers.Multi, new PlotArea(0, 0, 400, 300), 100, 10, true,
                    0, 300, 400, double.NaN, ApparentResistivityQuadrature.NN, ApparentResistivityQuadrature.O, ApparentResistivityQuadrature.AN);

                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(100, 58).ToArgb());
            }
        }
    }
}
