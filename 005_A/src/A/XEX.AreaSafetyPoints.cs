using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Position of sub-point (xStep, yStep) of cell [row, column], for AreaSafetyDrawing's sub-point scans.
        /// The offsets inside the cell are the ones AreaSafetyDrawing's bilinear evaluation uses (x = xStep·VN /
        /// subdivisions along the length, y = yStep·IN / subdivisions along the width, from the cell
        /// corner), turned to world axes as WorkBench.GetX/GetY (and XEX.GridPoints) do: length at the
        /// heading EN, width at EN + π/2. z is the corner's height. Example: heading 0, VN 2,
        /// subdivisions 4, xStep 1 gives the corner's x + 0.5.
        /// </summary>
        public static void O(out double x, out double y, out double z, double[,] xArray, double[,] yArray, double[,] zArray, int row, int column, int xStep, int yStep, int subdivisions, TCX area)
        {
            double u = xStep * area.VN / subdivisions;
            double v = yStep * area.IN / subdivisions;
            x = xArray[row, column] + v * Math.Cos(area.EN + Math.PI / 2) + u * Math.Cos(area.EN);
            y = yArray[row, column] + v * Math.Sin(area.EN + Math.PI / 2) + u * Math.Sin(area.EN);
            z = zArray[row, column];
        }

        /// <summary>
        /// One sub-point of the step map (AreaSafetyDrawing's third scan), as the readable
        /// WorkBench.RefreshEFieldMaxValue does it: limits by position on a zone boundary, else by
        /// the cell's zone or the first entry; the value is the cell's bilinear fit at the
        /// sub-point (offsets as AreaSafetyDrawing's own evaluation: VN and IN per subdivision), handed to the
        /// point grid in the standard (safety) and voltage views. Returns previous unchanged.
        /// </summary>
        public static int O(FD_AC_TSV study, TCX area, List<Limits> limitsList, ColorCode option, BilinearPatch coefficients, int subdivisions, int row, int column, int xStep, int yStep, int previous, int unusedA, int unusedB, bool byPosition, bool byZone, bool up = false, PointRGB_Value points = null)
        {
            Limits limits;
            AdmissibleVoltages thresholds;
            O(out double x, out double y, out double z, study.Xarray, study.Yarray, study.Zarray, row, column, xStep, yStep, subdivisions, area);
            LLX position = new LLX(x, y, z);
            if (byPosition)
            {
                limits = O(limitsList, x, y);
                thresholds = O(limits, area.jy);
            }
            else
            {
                limits = byZone ? limitsList.SingleOrDefault((Limits l) => l.IDZone == study.IdZone[row, column]) : limitsList[0];
                thresholds = O(limits, area.jy);
            }
            double u = xStep * area.VN / subdivisions;
            double v = yStep * area.IN / subdivisions;
            double value = coefficients.dAinter + coefficients.dBinter * u + coefficients.dCinter * v + coefficients.dDinter * u * v;
            if ((option == ColorCode.SafetyLimits || option == ColorCode.Voltage) && points != null)
            {
                O(points, area, position, value, xStep, yStep, subdivisions);
            }
            return previous;
        }

        /// <summary>
        /// One sub-point of the touch map (AreaSafetyDrawing's second scan), as the readable WorkBench.RefreshMField
        /// does it: a GPR source found at the point rebuilds the coefficients from its value; with
        /// the saturation check (jx) a point farther than offset from every conductor is saturated
        /// and not drawn; otherwise the touch value (coefficient set 1 for selection 1, set 0 for
        /// selection 2) is drawn as class 10/8 against the touch threshold in the safety view, or as
        /// the value in the voltage view. The twin leaves xStep and yStep unchanged, so they are
        /// handed back as received (yStep arrives as yStep - 1).
        /// </summary>
        public static void O(FD_AC_TSV study, TCX area, List<Limits> limitsList, ColorCode option, List<GPRItems> gprList, SortedList<double, double> spectrum, URX corner00, URX corner10, URX corner01, URX corner11, Standard standard, Complex value, List<BilinearPatch> coefficients, double percentage, bool byPosition, int subdivisions, int row, int column, out int xStep, out int yStep, int xIn, int yInLess1, List<double> values, double offset, bool byGroup, out bool saturated, bool byZone, List<JLX> linesA, List<JLX> linesB, List<JLX> linesC, List<JLX> linesD, PointRGB_Value points = null)
        {
            xStep = xIn;
            yStep = yInLess1 + 1;
            saturated = false;
            int classCode;
            bool isSaturated = false;
            bool gprSource = false;
            double touch = 0d;
            GPRItems gprItem = null;
            O(out double x, out double y, out double z, study.Xarray, study.Yarray, study.Zarray, row, column, xStep, yStep, subdivisions, area);
            LLX position = new LLX(x, y, z);
            Limits limits;
            AdmissibleVoltages thresholds;
            if (byPosition)
            {
                limits = O(limitsList, x, y);
                thresholds = O(limits, area.jy);
            }
            else
            {
                limits = byZone ? limitsList.SingleOrDefault((Limits l) => l.IDZone == study.IdZone[row, column]) : limitsList[0];
                thresholds = O(limits, area.jy);
            }
            if (area.jw)
            {
                gprSource = O(ref value, ref gprItem, x, y, z, gprList, percentage);
                coefficients = O(spectrum, study.FieldArray, value, value, value, value, standard, area, corner00, corner10, corner01, corner11, row, column);
            }
            {
                if (area.jx && !gprSource)
                {
                    // 1e+09 stands for "no line checked", so an empty group never stops saturation.
                    double distanceA = 1e+09;
                    double distanceB = 1e+09;
                    double distanceC = 1e+09;
                    double distanceD = 1e+09;
                    if (byGroup)
                    {
                        foreach (JLX line in linesA)
                        {
                            distanceA = NN(line.Start.X, line.Start.Y, line.End.X, line.End.Y, x, y);
                            if (distanceA < offset) break;
                        }
                        foreach (JLX line in linesB)
                        {
                            distanceB = NN(line.Start.X, line.Start.Y, line.End.X, line.End.Y, x, y);
                            if (distanceB < offset) break;
                        }
                        foreach (JLX line in linesC)
                        {
                            distanceC = NN(line.Start.X, line.Start.Y, line.End.X, line.End.Y, x, y);
                            if (distanceC < offset) break;
                        }
                        foreach (JLX line in linesD)
                        {
                            distanceD = NN(line.Start.X, line.Start.Y, line.End.X, line.End.Y, x, y);
                            if (distanceD < offset) break;
                        }
                    }
                    else
                    {
                        int index = 0;
                        do
                        {
                            if (linesA.Count > index) distanceA = NN(linesA[index].Start.X, linesA[index].Start.Y, linesA[index].End.X, linesA[index].End.Y, x, y);
                            if (linesB.Count > index) distanceB = NN(linesB[index].Start.X, linesB[index].Start.Y, linesB[index].End.X, linesB[index].End.Y, x, y);
                            if (linesC.Count > index) distanceC = NN(linesC[index].Start.X, linesC[index].Start.Y, linesC[index].End.X, linesC[index].End.Y, x, y);
                            if (linesD.Count > index) distanceD = NN(linesD[index].Start.X, linesD[index].Start.Y, linesD[index].End.X, linesD[index].End.Y, x, y);
                            index++;
                            if (!(Math.Min(distanceA, Math.Min(distanceB, Math.Min(distanceC, distanceD))) > offset)) break;
                        }
                        while (index < Math.Max(linesA.Count, Math.Max(linesB.Count, Math.Max(linesC.Count, linesD.Count))));
                    }
                    if (Math.Min(distanceA, Math.Min(distanceB, Math.Min(distanceC, distanceD))) > offset)
                    {
                        isSaturated = true;
                        saturated = true;
                    }
                }
                if (!isSaturated)
                {
                    double u = xStep * area.VN / subdivisions;
                    double v = yStep * area.IN / subdivisions;
                    double first = coefficients[0].dAinter + coefficients[0].dBinter * u + coefficients[0].dCinter * v + coefficients[0].dDinter * u * v;
                    double second = coefficients[1].dAinter + coefficients[1].dBinter * u + coefficients[1].dCinter * v + coefficients[1].dDinter * u * v;
                    if (limitsList[0].LimitsSelection == 1) touch = second;
                    if (limitsList[0].LimitsSelection == 2) touch = first;
                    // The running range is kept only while the saturation check is on.
                    if (area.jx)
                    {
                        study.VtMax = Math.Max(touch, study.VtMax);
                        study.VtMin = Math.Min(touch, study.VtMin);
                    }
                }
            }
            if (!isSaturated)
            {
                if (option == ColorCode.SafetyLimits)
                {
                    classCode = (touch >= thresholds.O) ? 10 : 8;
                    if (points != null)
                    {
                        O(points, area, position, classCode, xStep, yStep, subdivisions);
                    }
                }
                if (option == ColorCode.Voltage && points != null)
                {
                    O(points, area, position, touch, xStep, yStep, subdivisions);
                }
            }
        }

        /// <summary>
        /// The conductors and segments near cell [row, column], for AreaSafetyDrawing's conductor-grid branch (jx
        /// with cells at least as wide as the offset). No file holds its rule (WorkBench only takes
        /// the four lists as given), so it throws.
        /// </summary>
        public static void O(int row, int column, out List<JLX> conductorsA, out List<JLX> conductorsB, out List<JLX> conductorsC, out List<JLX> conductorsD, out List<RC> segmentsA, out List<RC> segmentsB, out List<RC> segmentsC, List<JLX> conductors)
        {
            throw new NotSupportedException("AreaSafetyDrawing cell conductors: the rule that picks a cell's conductors is in no file.");
        }
    }
}
