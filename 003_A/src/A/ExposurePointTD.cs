using System.Collections.Generic;
using System.Numerics;
using XGSLab.Classes.Calculation;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// The exposure line the TSV region load rebuilds from its stored region (the same thirteen
    /// arguments as the other line loads' ClsLineGeometry).
    /// </summary>
    public class ExposurePointTD : ClsLineGeometry
    {
        public ExposurePointTD(double x, double y, double z, double alfa, double start, double length, double step,
            int count, string name, Complex value, bool greaterThan, bool reverseColors, bool isHorzDwgLine)
            : base(x, y, z, alfa, start, length, step, count, name, value, greaterThan, reverseColors, isHorzDwgLine)
        {
        }
    }

    /// <summary>The TSV region load's time axis (ClsCalcs.CalcCntSamples under the name it calls).</summary>
    public static class CalculationComputingUtils
    {
        public static void GetTMaxSamples(IApplication project, List<TimeSample> samples, TDParameter parameter, ref double maxTime, ref int count) =>
            ClsCalcs.CalcCntSamples(project, samples, parameter, ref maxTime, ref count);
    }

    /// <summary>The time-domain exposure along the TSV region line (ACDC module).</summary>
    public static class CalculationSupport
    {
        /// <summary>Computes the exposure integrals along the line and stores them: the rule is in no file.</summary>
        public static void ExecuteExposurePointTDCalcIntegralListAndSaveBand(IApplication project, ExposurePointTD line)
        {
            throw new System.NotSupportedException("CalculationSupport.ExecuteExposurePointTDCalcIntegralListAndSaveBand: the exposure integral rule is in no file");
        }
    }
}
