using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using A;
using ValvoZa.Classes.Support;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part005
{
    public class AreaSafetyDrawingTests
    {
        // The area-map safety drawing as GraphForm makes it (new AreaSafetyDrawing on the graph's ChartSettings) and MainWindow.Graphs's Ust
        // run calls it: a 4 x 4 map of 1 m cells whose surface potential rises 1 V per row under a
        // 10 V reference, so touch falls from 9 V (row 1) to 8 V (row 2), steps are 1 V. With a
        // touch limit of 8.5 V and a step limit of 5 V the one scanned cell is mixed: its
        // sub-points near row 1 are unsafe (10) and those near row 2 safe (8).
        [Fact]
        public void UstRunClassesSubPointsAgainstTheTouchLimit()
        {
            var map = new FD_AC_TSV { FieldArray = new Complex[4, 4], IdZone = new int[4, 4], Xarray = new double[4, 4], Yarray = new double[4, 4], Zarray = new double[4, 4] };
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                {
                    map.FieldArray[r, c] = r;
                    map.Xarray[r, c] = r;
                    map.Yarray[r, c] = c;
                }
            var area = new TCX("area", 0, 0, 0, 0, 0, 0, 0, 3, 3, 1, 1, 0, "", Complex.Zero, false, false, false);
            var limits = new List<Limits> { new Limits { LimitsSelection = 2, el_Ustp = 8.5, el_Ussp = 5 } };
            var zones = new List<URX> { new URX(0, Complex.Zero, Complex.Zero, Complex.Zero, Complex.Zero) };
            var fex = new ChartSettings(new Translator(typeof(Translator).Assembly, "none", ""), new Color[16], new Color[16], new Color[16], 0, 100, 100, 96, 8,
                EnumSoilLayers.OneLayer, EnumSoilZones.OneZone, 0, "", "", "", 0, null, null, null, null, null, null, PRIROBEXLibrary.Enums.ProjectUnits.Metric);
            var drawing = new AreaSafetyDrawing(fex);
            double unused = 0;
            double[,] steps = new double[0, 0];

            drawing.O(map, new List<Complex>(), new List<JLX>(), new List<SoilZonePoint>(), area, limits, new SortedList<double, double>(), 0.5, new Complex(10, 0), null, new List<GPRItems>(), zones, ref unused, Standard.Custom, ref steps, new ORX());

            Assert.Equal(9.0, map.VtMax, 9);
            Assert.Equal(1.0, map.VsMax, 9);
            var points = map.GdiAsTiles.Points;
            var values = map.GdiAsTiles.Values;
            Assert.Contains(10.0, values);
            Assert.Contains(8.0, values);
            // The unsafe sub-points lie on the row-1 half of the cell (x from 1), the safe ones on the
            // row-2 half (touch reaches 8.5 V at x = 1.5); each point's tile spans 0.05 m around it.
            Assert.True(Enumerable.Range(0, values.Count).Where(i => values[i] == 10.0).Max(i => points[i].X) < 1.5);
            Assert.True(Enumerable.Range(0, values.Count).Where(i => values[i] == 8.0).Min(i => points[i].X) > 1.4);
        }
    }
}
