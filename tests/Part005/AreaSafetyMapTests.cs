using System.Collections.Generic;
using System.Numerics;
using A;
using ValvoZa.Classes.Support;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part005
{
    public class AreaSafetyMapTests
    {
        // A 4 x 4 area map of 1 m cells whose surface potential rises 1 V per row, under a
        // reference (ground potential rise) of 10 V, rated by field magnitude: row r touches
        // 10 - r V (the extremes come from the inner rows 1 and 2); every inner cell steps 1 V
        // over 1 m.
        private static FD_AC_TSV Map()
        {
            var map = new FD_AC_TSV { FieldArray = new Complex[4, 4], IdZone = new int[4, 4], Xarray = new double[4, 4], Yarray = new double[4, 4] };
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                {
                    map.FieldArray[r, c] = r;
                    map.Xarray[r, c] = r;
                    map.Yarray[r, c] = c;
                }
            return map;
        }

        private static readonly TCX Area = new TCX("area", 0, 0, 0, 0, 0, 0, 0, 3, 3, 1, 1, 0, "", Complex.Zero, false, false, false);
        private static readonly List<Limits> ByMagnitude = new List<Limits> { new Limits { LimitsSelection = 2 } };
        private static readonly List<URX> OneZone = new List<URX> { new URX(0, Complex.Zero, Complex.Zero, Complex.Zero, Complex.Zero) };

        [Fact]
        public void TouchVoltageIsTheReferenceLessTheSurfacePotential()
        {
            var map = Map();

            map.NN(EnumACTSVRes.touch, new SortedList<double, double>(), Area, 10, Standard.Custom, ByMagnitude, OneZone);

            Assert.Equal(10.0, map.TouchVoltages[0, 0], 9);
            Assert.Equal(9.0, map.TouchVoltages[1, 1], 9);
            Assert.Equal(8.0, map.TouchVoltages[2, 2], 9);
            Assert.Equal(9.0, map.VtMax, 9);
            Assert.Equal(8.0, map.VtMin, 9);
        }

        [Fact]
        public void StepVoltageIsTheLargestDifferenceOverOneMetre()
        {
            var map = Map();

            map.NN(EnumACTSVRes.step, new SortedList<double, double>(), Area, 10, Standard.Custom, ByMagnitude, OneZone);

            Assert.Equal(1.0, map.StepVoltages[1, 2], 9);
            Assert.Equal(1.0, map.VsMax, 9);
            Assert.Equal(1.0, map.VsMin, 9);
        }
    }
}
