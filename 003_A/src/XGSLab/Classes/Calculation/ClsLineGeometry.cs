using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;

namespace XGSLab.Classes.Calculation
{
    /// <summary>
    /// A calculation line as the line results rebuild it from their stored settings: start point,
    /// direction, length and step, with the drawing options the callers pass. The MF/TSV line loads
    /// build it as ClsLineGeometry, the EF line load as MyLineArrow, the EF/MF region loads as
    /// CalcRegionLine/PreProZoneWindow (same arguments in the same order).
    /// </summary>
    public class ClsLineGeometry
    {
        public ClsLineGeometry(double x, double y, double z, double alfa, double start, double length, double step,
            int count, string name, Complex value, bool greaterThan, bool reverseColors, bool isHorzDwgLine)
        {
            X = x;
            Y = y;
            Z = z;
            Alfa = alfa;
            Start = start;
            Length = length;
            Step = step;
            Count = count;
            Name = name;
            Value = value;
            GreaterThan = greaterThan;
            ReverseColors = reverseColors;
            IsHorzDwgLine = isHorzDwgLine;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Alfa { get; }
        public double Start { get; }
        public double Length { get; }
        public double Step { get; }
        public int Count { get; }
        public string Name { get; }
        public Complex Value { get; }
        public bool GreaterThan { get; }
        public bool ReverseColors { get; }
        public bool IsHorzDwgLine { get; }
    }

    /// <summary>The line calculations the time-domain line loads run (Safety module).</summary>
    public static class ClsLineCalcs
    {
        /// <summary>The magnetic field along a line: its formula is in no file.</summary>
        public static void calcLineMagnetic(A.IApplication module, ClsLineGeometry line)
        {
            throw new NotSupportedException("ClsLineCalcs.calcLineMagnetic: the line magnetic field calculation is in no file");
        }

        /// <summary>The touch safety voltage along a line: its formula is in no file.</summary>
        public static void calcLineTouchSafetyVoltage(A.IApplication module, ClsLineGeometry line)
        {
            throw new NotSupportedException("ClsLineCalcs.calcLineTouchSafetyVoltage: the line touch safety voltage calculation is in no file");
        }
    }

    /// <summary>Time-axis helpers of the line loads.</summary>
    public static class ClsCalcs
    {
        /// <summary>
        /// The time span and sample count of the time axis from the time samples and the TD
        /// parameters (every loader then spreads the count evenly over the span). The end time is
        /// shown elsewhere (MainWindow.OpenProject, EPN: the largest sample time for model -1, tc otherwise), the
        /// sample count is in no file, so the rule is not written.
        /// </summary>
        public static void CalcCntSamples(A.IApplication module, List<TimeSample> samples, TDParameter parameter, ref double timeIni, ref int cntSamples)
        {
            throw new NotSupportedException("ClsCalcs.CalcCntSamples: the rule for the time axis sample count is in no file");
        }
    }

    /// <summary>The EF line load's time axis (ClsCalcs.CalcCntSamples under the name it calls).</summary>
    internal static class MyCalculationProject
    {
        public static void CreateTimeContinuum(A.IApplication project, List<TimeSample> samples, TDParameter parameter, ref double span, ref int count) =>
            ClsCalcs.CalcCntSamples(project, samples, parameter, ref span, ref count);
    }

    /// <summary>The EF line post-processing drawing.</summary>
    public static class FrmEFLinePostPro
    {
        /// <summary>Draws the revolution of the EF line (time-domain module): the drawing rule is in no file.</summary>
        public static void DrawRevolution(A.IApplication project, ClsLineGeometry line)
        {
            throw new NotSupportedException("FrmEFLinePostPro.DrawRevolution: the EF line revolution drawing is in no file");
        }
    }

    /// <summary>The EF region's time-domain results (Filter_EF_3D module).</summary>
    public static class RISmanager
    {
        /// <summary>The EF region line's time-domain evaluation: its rule is in no file.</summary>
        public static void EA_OI_EF(A.IApplication project, ClsLineGeometry line)
        {
            throw new NotSupportedException("RISmanager.EA_OI_EF: the EF region time-domain evaluation is in no file");
        }
    }

    /// <summary>Frequency-to-time conversion of the MF region's vector results (Substation module).</summary>
    public static class TimeStepsFromFreqDomain
    {
        /// <summary>Converts the MF region's vector results to the time domain: the rule is in no file.</summary>
        public static void FromFDtoTDVectorResults(A.IApplication project, ClsLineGeometry zone)
        {
            throw new NotSupportedException("TimeStepsFromFreqDomain.FromFDtoTDVectorResults: the MF region frequency-to-time conversion is in no file");
        }
    }
}

namespace XGSLab.Classes.Calculation.PostPro.NEW
{
    /// <summary>The EF region load's time axis (ClsCalcs.CalcCntSamples under the name it calls).</summary>
    internal static class PostProHelper
    {
        public static void GetTimeData(A.IApplication project, List<TimeSample> samples, TDParameter parameter, ref double span, ref int count) =>
            ClsCalcs.CalcCntSamples(project, samples, parameter, ref span, ref count);
    }

    /// <summary>The MF region load's time axis (ClsCalcs.CalcCntSamples under the name it calls).</summary>
    internal static class Utils
    {
        public static void GetNumOfNewSamples(A.IApplication project, List<TimeSample> samples, TDParameter parameter, ref double span, ref int count) =>
            ClsCalcs.CalcCntSamples(project, samples, parameter, ref span, ref count);
    }
}
