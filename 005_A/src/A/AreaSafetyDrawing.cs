/*
 * Builds tiled colour data for three grid maps: a combined safety map of the touch and step
 * values, a touch-voltage map and a step-voltage map. Each method first fills per-node value
 * arrays for the whole FieldArray and records their ranges on O. It then walks the interior cells,
 * skipping one extra ring when the cell sizes are small. A cell that resolves to one class or band
 * becomes a single tile. Otherwise the cell is sampled on a (subdivisions+1) by (subdivisions+1)
 * sub-grid and each sample is added to one shared PointRGB_Value, which ends up in O.GdiAsTiles.
 */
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
    /// <summary>
    /// Map builder on top of ChartBase; its three public overloads of O each rebuild O.GdiAsTiles
    /// from the supplied FD_AC_TSV.
    /// </summary>
    public class AreaSafetyDrawing : ChartBase
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, because a fresh instance replaces
        /// a missing argument.
        /// </summary>
        private VolumeVisualization volumeVisualization;

        /// <summary>
        /// The settings go straight to ChartBase; AN is optional and is replaced by a new
        /// VolumeVisualization when it is null.
        /// </summary>
        public AreaSafetyDrawing(ChartSettings O, VolumeVisualization AN = null) : base(O)
        {
            volumeVisualization = AN ?? new VolumeVisualization();
        }

        /// <summary>
        /// Safety-limit map. The per-node touch values (when neither jx nor jw is set) and the step
        /// values come first. For each interior cell it then decides either one uniform tile or
        /// per-sample classes 8, 9, 10 or 3, and records a code per cell in O.SafeArea. It updates
        /// VtMax, VtMin, VsMax and VsMin and both maximum positions on O. PN is replaced by the
        /// step-value array so the caller receives it. An exception stops the whole map, and only a
        /// message carrying ex.Message is reported.
        /// </summary>
        public void O(FD_AC_TSV O, List<Complex> AN, List<JLX> NN, List<SoilZonePoint> XN, TCX FN, List<Limits> JN, SortedList<double, double> EN, double CN, Complex UN, GPRItems RN, List<GPRItems> VN, List<URX> IN, ref double QN, Standard BN, ref double[,] PN, ORX GN)
        {
            // Filled by reference in each cell evaluation and compared with stepClass afterwards
            // to pick the value stored in O.SafeArea.
            int safeAreaCode = 0;
            int stepClass = 0;
            bool isGprPoint = false;
            bool isZoneBoundary = false;
            double[] touchRange = new double[2];
            List<RC> segmentsA = new List<RC>();
            List<RC> segmentsB = new List<RC>();
            List<RC> segmentsC = new List<RC>();
            Complex[,] cornerPotentials;
            double[,] touchVoltages;
            double[] stepRange = new double[2];
            // Saved before VtMin is reset to the sentinel below, so the cell evaluation receives
            // the minimum held on entry rather than 1e9.
            double previousVtMin = O.VtMin;
            int subdivisions = 0;
            int xStep;
            int yStep;
            int pointClass = 0;
            int cellResult;
            int rows;
            int columns;
            int margin;
            double pointX = 0.0;
            double pointY = 0.0;
            double pointZ = 0.0;
            LLX point;
            double secondValue;
            double firstValue;
            double touchVoltage = 0.0;
            double stepVoltage = 0.0;
            AdmissibleVoltages thresholds;
            double[] vtMaxPosition = new double[2];
            double[] vsMaxPosition = new double[2];
            // Sentinels that any real sample replaces. If jw is set and jx is clear, neither the
            // range call nor the per-sample update runs, and they stay at these values.
            O.VtMax = -1000000000.0;
            O.VtMin = 1000000000.0;
            bool tileDrawn = false;
            bool farFromConductors = false;
            List<BilinearPatch> interpolation = new List<BilinearPatch>();
            BilinearPatch stepInterpolation = new BilinearPatch(0.0, 0.0, 0.0, 0.0);
            URX zone;
            URX zoneRight;
            URX zoneUp;
            URX zoneDiagonal;
            Limits limits;
            Complex[] cellPotentials = new Complex[4];
            List<JLX> conductorsA = new List<JLX>();
            List<JLX> conductorsB = new List<JLX>();
            List<JLX> conductorsC = new List<JLX>();
            List<JLX> conductorsD = new List<JLX>();
            List<JLX> previousConductorsC = new List<JLX>();
            List<JLX> previousConductorsD = new List<JLX>();
            double distanceA = 0.0;
            double distanceB = 0.0;
            double distanceC = 0.0;
            double distanceD = 0.0;
            // Half the diagonal of a cell compared with CN. With FN.VN 3 and FN.IN 4 the diagonal
            // is 5, half is 2.5, so CN 2 selects the conductor-grid path and CN 3 does not.
            bool useConductorGrid = Math.Sqrt(Math.Pow(FN.VN, 2.0) + Math.Pow(FN.IN, 2.0)) / 2.0 >= CN;
            Complex potentialA = default(Complex);
            Complex potentialB = default(Complex);
            bool flagA = false;
            bool flagB = false;
            PointRGB_Value tile = new PointRGB_Value();
            PointRGB_Value tiles = new PointRGB_Value();
            double[] cornerValues = new double[4];
            try
            {
                // Both arrays match FieldArray in size. The corners of cell (row, column) are read
                // at row or row+1 and column or column+1.
                touchVoltages = new double[O.FieldArray.GetLength(0), O.FieldArray.GetLength(1)];
                cornerPotentials = new Complex[O.FieldArray.GetLength(0), O.FieldArray.GetLength(1)];
                // Full-size step array only when both cell sizes reach 0.5. Otherwise it is two
                // smaller in each dimension. For example, a 12 by 12 FieldArray gives a 10 by 10
                // PN. This matches the extra ring skipped through margin below.
                if (FN.VN >= 0.5 && FN.IN >= 0.5)
                {
                    PN = new double[O.FieldArray.GetLength(0), O.FieldArray.GetLength(1)];
                }
                else
                {
                    PN = new double[O.FieldArray.GetLength(0) - 2, O.FieldArray.GetLength(1) - 2];
                }
                XEX.O(XN);
                subdivisions = XEX.O(Math.Max(FN.VN, FN.IN), FN);
                // The range call returns {max, min}, which become VtMax and VtMin. It also fills
                // touchVoltages and vtMaxPosition by reference.
                if (!FN.jx && !FN.jw)
                {
                    touchRange = XEX.O(ref touchVoltages, ref vtMaxPosition, O.IdZone, EN, O.FieldArray, O.Xarray, O.Yarray, FN, UN, BN, JN, IN);
                    O.VtMax = touchRange[0];
                    O.VtMin = touchRange[1];
                }
                // This path fills touchVoltages and cornerPotentials by reference. Those corner
                // potentials feed the last interpolation branch inside the loop.
                if (FN.jx && useConductorGrid)
                {
                    XEX.O(O, ref touchVoltages, ref cornerPotentials, ref segmentsA, EN, AN, FN, BN, JN, IN, NN, CN);
                }
                // Same {max, min} pattern as the touch range: PN and vsMaxPosition are filled, and
                // VsMax and VsMin come from the returned pair.
                stepRange = XEX.O(ref PN, ref vsMaxPosition, O.IdZone, EN, O.FieldArray, O.Xarray, O.Yarray, FN, BN, JN, IN);
                O.VsMax = stepRange[0];
                O.VsMin = stepRange[1];
                limits = JN[0];
                // Default thresholds from the first Limits entry. They are used when the
                // zone-specific lookups below do not replace them.
                thresholds = XEX.O(limits, FN.jy);
                // Minus two keeps the row+1 and column+1 corner reads inside FieldArray.
                rows = O.FieldArray.GetLength(0) - 2;
                columns = O.FieldArray.GetLength(1) - 2;
                // With FieldArray 12 by 12, rows and columns are 10. A margin of 0 runs rows 1 to
                // 9, and a margin of 1 runs rows 2 to 8.
                margin = ((FN.VN >= 0.5 && FN.IN >= 0.5) ? 0 : 1);
                for (int row = 1 + margin; row < rows - margin; row++)
                {
                    for (int column = 1 + margin; column < columns - margin; column++)
                    {
                        tile = new PointRGB_Value();
                        tileDrawn = false;
                        isZoneBoundary = XEX.O(O.IdZone, row, column);
                        // With several zones, each of the four corners gets its own zone by
                        // IdZone. SingleOrDefault throws when two entries share an ID, and the
                        // catch turns that into the reported message.
                        if (IN.Count() > 1)
                        {
                            zone = IN.SingleOrDefault((URX zoneItem) => zoneItem.ZoneID == O.IdZone[row, column]);
                            zoneRight = IN.SingleOrDefault((URX zoneItem) => zoneItem.ZoneID == O.IdZone[row + 1, column]);
                            zoneUp = IN.SingleOrDefault((URX zoneItem) => zoneItem.ZoneID == O.IdZone[row, column + 1]);
                            zoneDiagonal = IN.SingleOrDefault((URX zoneItem) => zoneItem.ZoneID == O.IdZone[row + 1, column + 1]);
                            limits = JN.SingleOrDefault((Limits limitItem) => limitItem.IDZone == O.IdZone[row, column]);
                        }
                        else
                        {
                            // A single zone serves all four corners, and the first Limits entry
                            // applies everywhere.
                            zone = IN[0];
                            zoneRight = zone;
                            zoneUp = zone;
                            zoneDiagonal = zone;
                            limits = JN[0];
                        }
                        // Bilinear patch over the cell's four step values, evaluated at every
                        // sample below.
                        stepInterpolation = XEX.O(PN, row, column, FN.VN, FN.IN);
                        safeAreaCode = 0;
                        if (IN.Count() > 1)
                        {
                            limits = JN.SingleOrDefault((Limits limitItem) => limitItem.IDZone == O.IdZone[row, column]);
                            thresholds = XEX.O(limits, FN.jy);
                        }
                        // Per-cell evaluation with a band size of 1.0 and a band count of 1. It
                        // returns -2 to skip the cell entirely and -1 when the cell is not
                        // resolved as a whole. By reference it also fills cellPotentials, the four
                        // conductor lists, the potentials and flags, safeAreaCode and
                        // cornerValues.
                        cellResult = XEX.O(FN, O, AN, EN, JN, VN, BN, thresholds, A.ColorCode.SafetyLimits, NN, IN, 1.0, ref vtMaxPosition, touchVoltages, ref cellPotentials, ref conductorsA, ref conductorsB, ref conductorsC, ref conductorsD, QN, margin, row, column, rows, columns, 1, CN, useConductorGrid, ref potentialA, ref potentialB, ref flagA, ref flagB, previousConductorsC, previousConductorsD, ref safeAreaCode, ref cornerValues, previousVtMin);
                        // Kept before the lists may be replaced by the out call further down, so
                        // the next cell's evaluation receives this cell's lists.
                        previousConductorsC = conductorsC;
                        previousConductorsD = conductorsD;
                        // Slot order follows LimitsSelection. With 1 the touch patch sits in slot
                        // 1, and with 2 it sits in slot 0; the other slot is a zero patch. The
                        // per-sample code reads the matching slot, so the two choices must change
                        // together.
                        if (!FN.jw && !FN.jx)
                        {
                            interpolation.Clear();
                            if (limits.LimitsSelection == 1)
                            {
                                interpolation.Add(new BilinearPatch(0.0, 0.0, 0.0, 0.0));
                                interpolation.Add(XEX.AN(touchVoltages, row, column, FN.VN, FN.IN));
                            }
                            if (limits.LimitsSelection == 2)
                            {
                                interpolation.Add(XEX.AN(touchVoltages, row, column, FN.VN, FN.IN));
                                interpolation.Add(new BilinearPatch(0.0, 0.0, 0.0, 0.0));
                            }
                        }
                        else if (FN.jw || (FN.jx && !useConductorGrid))
                        {
                            // Patches from the four cellPotentials returned by the cell evaluation
                            // and from each corner's zone.
                            interpolation = XEX.O(EN, O.FieldArray, cellPotentials[0], cellPotentials[1], cellPotentials[2], cellPotentials[3], BN, FN, zone, zoneRight, zoneUp, zoneDiagonal, row, column);
                        }
                        else
                        {
                            // Conductor-grid case: patches from the precomputed corner potentials
                            // at the cell's four grid corners.
                            interpolation = XEX.O(EN, O.FieldArray, cornerPotentials[row, column], cornerPotentials[row + 1, column], cornerPotentials[row, column + 1], cornerPotentials[row + 1, column + 1], BN, FN, zone, zoneRight, zoneUp, zoneDiagonal, row, column);
                        }
                        // Uniform tiles are considered only for cells that do not straddle a zone
                        // boundary. Boundary cells always go to per-sample classification.
                        if (!isZoneBoundary)
                        {
                            if (IN.Count() > 1)
                            {
                                limits = JN.SingleOrDefault((Limits limitItem) => limitItem.IDZone == O.IdZone[row, column]);
                            }
                            else
                            {
                                limits = JN[0];
                            }
                            thresholds = XEX.O(limits, FN.jy);
                            stepClass = -1;
                            int stepResult = XEX.O(thresholds, A.ColorCode.SafetyLimits, 1.0, 1.0, PN, row, column, rows, columns, 1, ref stepClass);
                            // A result of -1 from either test, or -2 from the cell test, means the
                            // cell cannot be drawn as one tile.
                            if (cellResult != -2 && cellResult != -1 && stepResult != -1)
                            {
                                // Cell results 8 or 10 with step result 8 give one tile coloured
                                // with the cell result on all four corners.
                                if (cellResult == 8 || cellResult == 10)
                                {
                                    if (stepResult == 8)
                                    {
                                        tileDrawn = true;
                                        tile = XEX.O(O.Xarray, O.Yarray, O.Zarray, FN, A.ColorCode.SafetyLimits, false, ha, cellResult, 1, row, column, new double[4] { cellResult, cellResult, cellResult, cellResult });
                                        tiles.Points.AddRange(tile.Points);
                                        tiles.Values.AddRange(tile.Values);
                                    }
                                }
                                // Step result 9 alone is enough for a uniform tile, whatever the
                                // cell result is.
                                if (stepResult == 9)
                                {
                                    tileDrawn = true;
                                    tile = XEX.O(O.Xarray, O.Yarray, O.Zarray, FN, A.ColorCode.SafetyLimits, false, ha, stepResult, 1, row, column, new double[4] { stepResult, stepResult, stepResult, stepResult });
                                    tiles.Points.AddRange(tile.Points);
                                    tiles.Values.AddRange(tile.Values);
                                }
                            }
                        }
                        // Allocated on first use with the Xarray dimensions and reused on later
                        // calls.
                        if (O.SafeArea == null)
                        {
                            O.SafeArea = new int[O.Xarray.GetLength(0), O.Xarray.GetLength(1)];
                        }
                        // The cell's own code 8 or 10 is kept only when the step class is 10. In
                        // every other case the step class is stored.
                        if ((safeAreaCode == 8 || safeAreaCode == 10) && stepClass == 10)
                        {
                            O.SafeArea[row, column] = safeAreaCode;
                        }
                        else
                        {
                            O.SafeArea[row, column] = stepClass;
                        }
                        // Cells with result -2 produce nothing. Otherwise, cells without a uniform
                        // tile are sampled point by point.
                        if (!tileDrawn && cellResult != -2)
                        {
                            // Refills the four conductor lists and the segment lists for this
                            // cell, replacing those set by the cell evaluation.
                            if (FN.jx && useConductorGrid)
                            {
                                XEX.O(row, column, out conductorsA, out conductorsB, out conductorsC, out conductorsD, out segmentsA, out segmentsB, out segmentsC, NN);
                            }
                            // At xStep 0 the x offset is 0, and at xStep equal to subdivisions it
                            // is FN.VN. Both cell edges are sampled, giving subdivisions+1 samples
                            // per axis.
                            for (xStep = 0; xStep <= subdivisions; xStep++)
                            {
                                for (yStep = 0; yStep <= subdivisions; yStep++)
                                {
                                    tile = new PointRGB_Value();
                                    // Reset for each sample so an empty conductor list leaves its
                                    // distance at 1e9.
                                    distanceA = 1000000000.0;
                                    distanceB = 1000000000.0;
                                    distanceC = 1000000000.0;
                                    distanceD = 1000000000.0;
                                    XEX.O(out pointX, out pointY, out pointZ, O.Xarray, O.Yarray, O.Zarray, row, column, xStep, yStep, subdivisions, FN);
                                    point = new LLX(pointX, pointY, pointZ);
                                    // With jw, the sample point updates UN and RN by reference and
                                    // sets isGprPoint. The patches are then rebuilt with UN at all
                                    // four corners.
                                    if (FN.jw)
                                    {
                                        isGprPoint = XEX.O(ref UN, ref RN, pointX, pointY, pointZ, VN, QN);
                                        interpolation = XEX.O(EN, O.FieldArray, UN, UN, UN, UN, BN, FN, zone, zoneRight, zoneUp, zoneDiagonal, row, column);
                                    }
                                    // Outside the jw path, isGprPoint keeps its initial false.
                                    if (!isGprPoint)
                                    {
                                        // farFromConductors is set only under jx. Otherwise it
                                        // keeps its initial false and every sample is classified.
                                        if (FN.jx)
                                        {
                                            // Each list is scanned until one conductor lies within
                                            // CN of the point. The distance left is either that
                                            // one or the last conductor's.
                                            if (useConductorGrid)
                                            {
                                                foreach (JLX conductor in conductorsA)
                                                {
                                                    distanceA = XEX.NN(conductor.Start.X, conductor.Start.Y, conductor.End.X, conductor.End.Y, pointX, pointY);
                                                    if (distanceA < CN)
                                                    {
                                                        break;
                                                    }
                                                }
                                                foreach (JLX conductor in conductorsB)
                                                {
                                                    distanceB = XEX.NN(conductor.Start.X, conductor.Start.Y, conductor.End.X, conductor.End.Y, pointX, pointY);
                                                    if (distanceB < CN)
                                                    {
                                                        break;
                                                    }
                                                }
                                                foreach (JLX conductor in conductorsC)
                                                {
                                                    distanceC = XEX.NN(conductor.Start.X, conductor.Start.Y, conductor.End.X, conductor.End.Y, pointX, pointY);
                                                    if (distanceC < CN)
                                                    {
                                                        break;
                                                    }
                                                }
                                                foreach (JLX conductor in conductorsD)
                                                {
                                                    distanceD = XEX.NN(conductor.Start.X, conductor.Start.Y, conductor.End.X, conductor.End.Y, pointX, pointY);
                                                    if (distanceD < CN)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Walks the four lists in step, one index at a time.
                                                // It stops as soon as any current distance is no
                                                // more than CN, or when the longest list is
                                                // exhausted.
                                                int index = 0;
                                                do
                                                {
                                                    if (conductorsA.Count > index)
                                                    {
                                                        distanceA = XEX.NN(conductorsA[index].Start.X, conductorsA[index].Start.Y, conductorsA[index].End.X, conductorsA[index].End.Y, pointX, pointY);
                                                    }
                                                    if (conductorsB.Count > index)
                                                    {
                                                        distanceB = XEX.NN(conductorsB[index].Start.X, conductorsB[index].Start.Y, conductorsB[index].End.X, conductorsB[index].End.Y, pointX, pointY);
                                                    }
                                                    if (conductorsC.Count > index)
                                                    {
                                                        distanceC = XEX.NN(conductorsC[index].Start.X, conductorsC[index].Start.Y, conductorsC[index].End.X, conductorsC[index].End.Y, pointX, pointY);
                                                    }
                                                    if (conductorsD.Count > index)
                                                    {
                                                        distanceD = XEX.NN(conductorsD[index].Start.X, conductorsD[index].Start.Y, conductorsD[index].End.X, conductorsD[index].End.Y, pointX, pointY);
                                                    }
                                                    index++;
                                                    // The break fires once the smallest of the four
                                                    // distances is CN or less.
                                                    if (!(Math.Min(distanceA, Math.Min(distanceB, Math.Min(distanceC, distanceD))) > CN))
                                                    {
                                                        break;
                                                    }
                                                }
                                                while (index < Math.Max(conductorsA.Count, Math.Max(conductorsB.Count, Math.Max(conductorsC.Count, conductorsD.Count))));
                                            }
                                            // A sample with every distance above CN (including all
                                            // lists empty, where each stays 1e9) is not drawn.
                                            if (Math.Min(distanceA, Math.Min(distanceB, Math.Min(distanceC, distanceD))) > CN)
                                            {
                                                farFromConductors = true;
                                            }
                                            else
                                            {
                                                farFromConductors = false;
                                            }
                                        }
                                        // The three bilinear forms evaluate A + B·u + C·v + D·u·v.
                                        // Here u = xStep·FN.VN/subdivisions and v =
                                        // yStep·FN.IN/subdivisions are the offsets of the sample
                                        // inside the cell.
                                        if (!farFromConductors)
                                        {
                                            firstValue = interpolation[0].dAinter + interpolation[0].dBinter * xStep * FN.VN / subdivisions + interpolation[0].dCinter * yStep * FN.IN / subdivisions + interpolation[0].dDinter * (xStep * FN.VN / subdivisions) * (yStep * FN.IN / subdivisions);
                                            secondValue = interpolation[1].dAinter + interpolation[1].dBinter * xStep * FN.VN / subdivisions + interpolation[1].dCinter * yStep * FN.IN / subdivisions + interpolation[1].dDinter * (xStep * FN.VN / subdivisions) * (yStep * FN.IN / subdivisions);
                                            stepVoltage = stepInterpolation.dAinter + stepInterpolation.dBinter * xStep * FN.VN / subdivisions + stepInterpolation.dCinter * yStep * FN.IN / subdivisions + stepInterpolation.dDinter * (xStep * FN.VN / subdivisions) * (yStep * FN.IN / subdivisions);
                                            thresholds = XEX.O(limits, FN.jy);
                                            // Picks the slot that holds the touch patch, matching
                                            // the slot order chosen when the patches were built.
                                            if (limits.LimitsSelection == 1)
                                            {
                                                touchVoltage = secondValue;
                                            }
                                            if (limits.LimitsSelection == 2)
                                            {
                                                touchVoltage = firstValue;
                                            }
                                        }
                                    }
                                    // Boundary cells look up limits at the sample's own
                                    // coordinates, so each sample uses the zone it lies in.
                                    if (!farFromConductors)
                                    {
                                        if (isZoneBoundary)
                                        {
                                            limits = XEX.O(JN, pointX, pointY);
                                            thresholds = XEX.O(limits, FN.jy);
                                        }
                                        else
                                        {
                                            if (IN.Count() > 1)
                                            {
                                                limits = JN.SingleOrDefault((Limits limitItem) => limitItem.IDZone == O.IdZone[row, column]);
                                            }
                                            else
                                            {
                                                limits = JN[0];
                                            }
                                            thresholds = XEX.O(limits, FN.jy);
                                        }
                                        // Under jx the touch extremes come from the samples
                                        // themselves, and the maximum's position is the sample's x
                                        // and y.
                                        if (FN.jx)
                                        {
                                            if (touchVoltage > O.VtMax)
                                            {
                                                vtMaxPosition[0] = pointX;
                                                vtMaxPosition[1] = pointY;
                                                O.VtMax = touchVoltage;
                                            }
                                            O.VtMin = Math.Min(touchVoltage, O.VtMin);
                                        }
                                        // The later tests override the earlier ones. Step at or
                                        // above thresholds.AN gives 9 whatever the touch value.
                                        // Touch above thresholds.O with step below AN gives 10.
                                        // Touch at or below O with step below AN gives 8.
                                        if (touchVoltage <= thresholds.O)
                                        {
                                            pointClass = 8;
                                        }
                                        if (stepVoltage >= thresholds.AN)
                                        {
                                            pointClass = 9;
                                        }
                                        if (touchVoltage > thresholds.O && stepVoltage < thresholds.AN)
                                        {
                                            pointClass = 10;
                                        }
                                        // A GPR sample is class 3 regardless of the touch and step
                                        // comparisons.
                                        if (isGprPoint)
                                        {
                                            pointClass = 3;
                                        }
                                        // Adds this sample's point and class to the shared tile
                                        // collection.
                                        XEX.O(tiles, FN, point, pointClass, xStep, yStep, subdivisions);
                                    }
                                }
                            }
                        }
                    }
                }
                // Replaces any earlier tiles on O with the ones built in this call.
                O.GdiAsTiles = tiles;
                // Under jx, an empty tile collection triggers a separate report.
                if (FN.jx)
                {
                    if (!O.GdiAsTiles.Points.Any())
                    {
                        A.VL.AN(ha.O.O(SIX.O(8652)));
                    }
                }
                // Copies the recorded maximum positions onto O, whether they came from the range
                // calls or from per-sample updates.
                O.VtMaxPosition.X = vtMaxPosition[0];
                O.VtMaxPosition.Y = vtMaxPosition[1];
                O.VsMaxPosition.X = vsMaxPosition[0];
                O.VsMaxPosition.Y = vsMaxPosition[1];
            }
            catch (Exception ex)
            {
                // Any exception ends the whole map. Only a message with ex.Message is reported,
                // and O keeps whatever was assigned before the throw.
                A.VL.NN(SIX.O(8675) + ex.Message);
            }
        }

        /// <summary>
        /// Touch-voltage map in BN colour bands. The band size comes from the touch range already
        /// on O, or from the freshly computed range when that yields zero. Non-boundary cells
        /// resolved by the cell evaluation become single tiles. Every other cell, except those with
        /// result -2, is handed to a per-sample helper that appends to the shared tiles. The node
        /// values are kept in O.TouchVoltages.
        /// </summary>
        public void O(FD_AC_TSV O, List<Complex> AN, List<JLX> NN, List<SoilZonePoint> XN, TCX FN, List<Limits> JN, SortedList<double, double> EN, double CN, Complex UN, List<GPRItems> RN, List<URX> VN, ref double IN, Standard QN, int BN, List<double> PN, ColorCode GN)
        {
            bool isZoneBoundary = false;
            // PN is a value parameter, so this new list is seen only inside this method and the
            // helpers it is passed to.
            if (GN == A.ColorCode.Voltage || GN == A.ColorCode.Steps || GN == A.ColorCode.SafetyLimits)
            {
                PN = new List<double>();
            }
            // GPR colouring uses no bands, which also keeps stepSize at zero.
            if (GN == A.ColorCode.GPR)
            {
                BN = 0;
            }
            // Read before VtMax and VtMin are reset below, so the band size reflects the range
            // left on O by an earlier run. For example, 120 and 20 with BN 5 give bands of 20.
            double maxValue = O.VtMax;
            double minValue = O.VtMin;
            double stepSize = 0.0;
            if (BN > 0)
            {
                stepSize = (maxValue - minValue) / BN;
            }
            int subdivisions = 0;
            int xStep;
            int yStep;
            int rows;
            int columns;
            int cellResult = 0;
            int margin;
            Complex[,] fieldArray = O.FieldArray;
            List<BilinearPatch> interpolation = new List<BilinearPatch>();
            // Sentinels so the first sample or range replaces them.
            O.VtMax = double.MinValue;
            O.VtMin = double.MaxValue;
            Limits limits;
            AdmissibleVoltages thresholds;
            bool tileDrawn = false;
            int[,] idZone = O.IdZone;
            List<RC> segmentsA = new List<RC>();
            List<RC> segmentsB = new List<RC>();
            List<RC> segmentsC = new List<RC>();
            double[,] touchVoltages = new double[O.FieldArray.GetLength(0), O.FieldArray.GetLength(1)];
            Complex[,] cornerPotentials = new Complex[O.FieldArray.GetLength(0), O.FieldArray.GetLength(1)];
            double[] vtMaxPosition = new double[2];
            bool continueScan = true;
            URX zone;
            URX zoneRight;
            URX zoneUp;
            URX zoneDiagonal;
            Complex[] cellPotentials = new Complex[4];
            bool useConductorGrid = Math.Sqrt(Math.Pow(FN.VN, 2.0) + Math.Pow(FN.IN, 2.0)) / 2.0 >= CN;
            List<JLX> conductorsA = new List<JLX>();
            List<JLX> conductorsB = new List<JLX>();
            List<JLX> conductorsC = new List<JLX>();
            List<JLX> conductorsD = new List<JLX>();
            List<JLX> previousConductorsC = new List<JLX>();
            List<JLX> previousConductorsD = new List<JLX>();
            Complex potentialA = default(Complex);
            Complex potentialB = default(Complex);
            bool flagA = false;
            bool flagB = false;
            PointRGB_Value tile = new PointRGB_Value();
            PointRGB_Value tiles = new PointRGB_Value();
            double[] cornerValues = new double[4];
            try
            {
                XEX.O(XN);
                // When the range left on O gave no band size, the newly computed touch range is
                // used instead.
                if (!FN.jx && !FN.jw)
                {
                    double[] touchRange = XEX.O(ref touchVoltages, ref vtMaxPosition, idZone, EN, fieldArray, O.Xarray, O.Yarray, FN, UN, QN, JN, VN);
                    O.VtMax = touchRange[0];
                    O.VtMin = touchRange[1];
                    if (stepSize == 0.0)
                    {
                        maxValue = touchRange[0];
                        minValue = touchRange[1];
                        if (BN > 0)
                        {
                            stepSize = (maxValue - minValue) / BN;
                        }
                    }
                }
                if (FN.jx && useConductorGrid)
                {
                    XEX.O(O, ref touchVoltages, ref cornerPotentials, ref segmentsA, EN, AN, FN, QN, JN, VN, NN, CN);
                }
                // Stored even when neither range path ran, in which case the array holds its
                // default zeros.
                O.TouchVoltages = touchVoltages;
                subdivisions = XEX.O(Math.Max(FN.VN, FN.IN), FN);
                limits = JN[0];
                thresholds = XEX.O(limits, FN.jy);
                rows = fieldArray.GetLength(0) - 2;
                columns = fieldArray.GetLength(1) - 2;
                // Same margin rule as the safety map: one extra ring is skipped when either cell
                // size is below 0.5.
                margin = ((FN.VN >= 0.5 && FN.IN >= 0.5) ? 0 : 1);
                for (int row = 1 + margin; row < rows - margin; row++)
                {
                    for (int column = 1 + margin; column < columns - margin; column++)
                    {
                        tile = new PointRGB_Value();
                        tileDrawn = false;
                        isZoneBoundary = XEX.O(idZone, row, column);
                        // Per-corner zone lookup when there are several zones; SingleOrDefault
                        // throws on a duplicate ZoneID.
                        if (VN.Count() > 1)
                        {
                            zone = VN.SingleOrDefault((URX zoneItem) => zoneItem.ZoneID == O.IdZone[row, column]);
                            zoneRight = VN.SingleOrDefault((URX zoneItem) => zoneItem.ZoneID == O.IdZone[row + 1, column]);
                            zoneUp = VN.SingleOrDefault((URX zoneItem) => zoneItem.ZoneID == O.IdZone[row, column + 1]);
                            zoneDiagonal = VN.SingleOrDefault((URX zoneItem) => zoneItem.ZoneID == O.IdZone[row + 1, column + 1]);
                        }
                        else
                        {
                            zone = VN[0];
                            zoneRight = zone;
                            zoneUp = zone;
                            zoneDiagonal = zone;
                        }
                        // Boundary cells skip the cell evaluation and go straight to per-sample
                        // drawing.
                        if (!isZoneBoundary)
                        {
                            if (VN.Count() > 1)
                            {
                                limits = JN.SingleOrDefault((Limits limitItem) => limitItem.IDZone == O.IdZone[row, column]);
                            }
                            else
                            {
                                limits = JN[0];
                            }
                            thresholds = XEX.O(limits, FN.jy);
                            int safeAreaCode = 0;
                            // The band size, the band count and minValue are passed here, in
                            // contrast to the fixed 1.0 and 1 of the safety map.
                            cellResult = XEX.O(FN, O, AN, EN, JN, RN, QN, thresholds, GN, NN, VN, stepSize, ref vtMaxPosition, touchVoltages, ref cellPotentials, ref conductorsA, ref conductorsB, ref conductorsC, ref conductorsD, IN, margin, row, column, rows, columns, BN, CN, useConductorGrid, ref potentialA, ref potentialB, ref flagA, ref flagB, previousConductorsC, previousConductorsD, ref safeAreaCode, ref cornerValues, minValue);
                            // Saved so the next cell's evaluation receives this cell's lists,
                            // before the out call below can replace them.
                            previousConductorsC = conductorsC;
                            previousConductorsD = conductorsD;
                            // Same patch selection as in the safety map. Here the patches are
                            // handed to the per-sample helper rather than evaluated inline.
                            if (!FN.jw && !FN.jx)
                            {
                                interpolation.Clear();
                                if (limits.LimitsSelection == 1)
                                {
                                    interpolation.Add(new BilinearPatch(0.0, 0.0, 0.0, 0.0));
                                    interpolation.Add(XEX.AN(touchVoltages, row, column, FN.VN, FN.IN));
                                }
                                if (limits.LimitsSelection == 2)
                                {
                                    interpolation.Add(XEX.AN(touchVoltages, row, column, FN.VN, FN.IN));
                                    interpolation.Add(new BilinearPatch(0.0, 0.0, 0.0, 0.0));
                                }
                            }
                            else if (FN.jw || (FN.jx && !useConductorGrid))
                            {
                                interpolation = XEX.O(EN, O.FieldArray, cellPotentials[0], cellPotentials[1], cellPotentials[2], cellPotentials[3], QN, FN, zone, zoneRight, zoneUp, zoneDiagonal, row, column);
                            }
                            else
                            {
                                interpolation = XEX.O(EN, O.FieldArray, cornerPotentials[row, column], cornerPotentials[row + 1, column], cornerPotentials[row, column + 1], cornerPotentials[row + 1, column + 1], QN, FN, zone, zoneRight, zoneUp, zoneDiagonal, row, column);
                            }
                            // Any result other than -1 or -2 draws the whole cell as one tile.
                            if (cellResult != -2 && cellResult != -1)
                            {
                                tileDrawn = true;
                                // For the safety colouring all corners take the cell's class.
                                // Other colourings use the per-corner values returned by the
                                // evaluation.
                                if (GN == A.ColorCode.SafetyLimits)
                                {
                                    cornerValues = new double[4] { cellResult, cellResult, cellResult, cellResult };
                                }
                                tile = XEX.O(O.Xarray, O.Yarray, O.Zarray, FN, GN, false, ha, cellResult, BN, row, column, cornerValues);
                                tiles.Points.AddRange(tile.Points);
                                tiles.Values.AddRange(tile.Values);
                            }
                        }
                        // For boundary cells cellResult is not recomputed, so the value left from
                        // the previous cell decides this test.
                        if (!tileDrawn && cellResult != -2)
                        {
                            if (FN.jx && useConductorGrid)
                            {
                                XEX.O(row, column, out conductorsA, out conductorsB, out conductorsC, out conductorsD, out segmentsA, out segmentsB, out segmentsC, NN);
                            }
                            // The helper receives the loop counters and yStep - 1, and writes
                            // xStep and yStep back through out. What it writes controls how the
                            // two loops advance.
                            for (xStep = 0; xStep <= subdivisions; xStep++)
                            {
                                for (yStep = 0; yStep <= subdivisions; yStep++)
                                {
                                    XEX.O(O, FN, JN, GN, RN, EN, zone, zoneRight, zoneUp, zoneDiagonal, QN, UN, interpolation, IN, isZoneBoundary, subdivisions, row, column, out xStep, out yStep, xStep, yStep - 1, PN, CN, useConductorGrid, out continueScan, VN.Count() > 1, conductorsA, conductorsB, conductorsC, conductorsD, tiles);
                                }
                            }
                        }
                    }
                }
                // Replaces any earlier tiles on O. An empty result triggers a separate report.
                O.GdiAsTiles = tiles;
                if (!O.GdiAsTiles.Points.Any())
                {
                    A.VL.AN(ha.O.O(SIX.O(8652)));
                }
            }
            catch (Exception ex)
            {
                // An exception ends the map, and only a message with ex.Message is reported.
                A.VL.NN(SIX.O(8738) + ex.Message);
            }
        }

        /// <summary>
        /// Step-voltage map in UN colour bands. It fills the step-value array IN for the whole grid
        /// and stores it on O, then sets the band size from VsMax and VsMin or from the new range.
        /// For each interior cell it either emits one classified tile or samples the cell's
        /// bilinear patch point by point. The per-sample helper's result is fed back into it as
        /// tileResult.
        /// </summary>
        public void O(FD_AC_TSV O, List<SoilZonePoint> AN, TCX NN, List<Limits> XN, SortedList<double, double> FN, List<URX> JN, ref double EN, Standard CN, int UN, List<double> RN, ColorCode VN, ref double[,] IN)
        {
            if (VN == A.ColorCode.Voltage || VN == A.ColorCode.Steps || VN == A.ColorCode.SafetyLimits)
            {
                RN = new List<double>();
            }
            // GPR colouring uses no bands, so stepSize stays zero.
            if (VN == A.ColorCode.GPR)
            {
                UN = 0;
            }
            // Uses the step range stored on O by an earlier run. For example, VsMax 50, VsMin 10
            // and UN 4 give bands of 10.
            double maxValue = O.VsMax;
            double minValue = O.VsMin;
            double stepSize = 0.0;
            if (UN > 0)
            {
                stepSize = (maxValue - minValue) / UN;
            }
            int tileResult = 0;
            int xStep;
            int yStep;
            int subdivisions = 0;
            int margin;
            double[] vsMaxPosition = new double[2];
            int rows;
            int columns;
            bool isZoneBoundary;
            bool tileDrawn = false;
            BilinearPatch interpolation = new BilinearPatch(0.0, 0.0, 0.0, 0.0);
            // Allocated at full FieldArray size and handed back to the caller through ref.
            IN = new double[O.FieldArray.GetLength(0), O.FieldArray.GetLength(1)];
            Limits limits;
            PointRGB_Value tile = new PointRGB_Value();
            PointRGB_Value tiles = new PointRGB_Value();
            try
            {
                XEX.O(AN);
                // Fills IN and vsMaxPosition. The returned pair is {max, min}, and it is used here
                // only when the stored range gave a zero band size.
                double[] stepRange = XEX.O(ref IN, ref vsMaxPosition, O.IdZone, FN, O.FieldArray, O.Xarray, O.Yarray, NN, CN, XN, JN);
                // The same array object is stored on O and returned through IN.
                O.StepVoltages = IN;
                if (stepSize == 0.0)
                {
                    maxValue = stepRange[0];
                    minValue = stepRange[1];
                    if (UN > 0)
                    {
                        stepSize = (maxValue - minValue) / UN;
                    }
                }
                subdivisions = XEX.O(Math.Max(NN.VN, NN.IN), NN);
                rows = O.FieldArray.GetLength(0) - 2;
                columns = O.FieldArray.GetLength(1) - 2;
                // One extra ring is skipped when either cell size is below 0.5, as in the other
                // maps.
                margin = ((NN.VN >= 0.5 && NN.IN >= 0.5) ? 0 : 1);
                for (int row = 1 + margin; row < rows - margin; row++)
                {
                    for (int column = 1 + margin; column < columns - margin; column++)
                    {
                        tile = new PointRGB_Value();
                        tileDrawn = false;
                        // A boundary cell is never drawn as one tile; it goes straight to
                        // per-point sampling.
                        isZoneBoundary = XEX.O(O.IdZone, row, column);
                        // Patch over the cell's four step values, built before the boundary test
                        // so the sampling loop can use it either way.
                        interpolation = XEX.O(IN, row, column, NN.VN, NN.IN);
                        // With several zones the limits come from the cell's own zone, otherwise
                        // from the first entry.
                        if (!isZoneBoundary)
                        {
                            if (JN.Count() > 1)
                            {
                                limits = XN.SingleOrDefault((Limits limitItem) => limitItem.IDZone == O.IdZone[row, column]);
                            }
                            else
                            {
                                limits = XN[0];
                            }
                            AdmissibleVoltages thresholds = XEX.O(limits, NN.jy);
                            int stepClass = -1;
                            // stepClass starts at -1 for each cell. The return value decides
                            // whether the cell is drawn whole.
                            int classResult = XEX.O(thresholds, VN, stepSize, minValue, IN, row, column, rows, columns, UN, ref stepClass);
                            // Any result other than -1 gives a uniform tile with that class on all
                            // four corners.
                            if (classResult != -1)
                            {
                                tileDrawn = true;
                                tile = XEX.O(O.Xarray, O.Yarray, O.Zarray, NN, VN, false, ha, classResult, UN, row, column, new double[4] { classResult, classResult, classResult, classResult });
                                tiles.Points.AddRange(tile.Points);
                                tiles.Values.AddRange(tile.Values);
                            }
                        }
                        // Uniform cells are finished. Only the remaining cells are sampled.
                        if (tileDrawn)
                        {
                            continue;
                        }
                        // subdivisions+1 samples per axis, covering both edges of the cell.
                        for (xStep = 0; xStep <= subdivisions; xStep++)
                        {
                            for (yStep = 0; yStep <= subdivisions; yStep++)
                            {
                                // Each call appends to the shared tiles. Its return value is
                                // passed back in as tileResult on the next call, so results carry
                                // from one sample to the next across cells.
                                tileResult = XEX.O(O, NN, XN, VN, interpolation, subdivisions, row, column, xStep, yStep, tileResult, 0, -1, isZoneBoundary, JN.Count() > 1, true, tiles);
                            }
                        }
                    }
                }
                // Replaces any earlier tiles on O and reports separately when none were produced.
                O.GdiAsTiles = tiles;
                if (!O.GdiAsTiles.Points.Any())
                {
                    A.VL.AN(ha.O.O(SIX.O(8652)));
                }
            }
            catch (Exception ex)
            {
                // An exception ends the map, with only a message carrying ex.Message reported. IN
                // and O.StepVoltages keep whatever was assigned before the throw.
                A.VL.NN(SIX.O(8787) + ex.Message);
            }
        }
    }
}
