/*
 * Computes how a current, potential or electromotive-force quantity varies along one line, cable
 * or hybrid cell at a single port, for plotting as a distribution. LoadPortDistribution picks the
 * port, loads the cell's matrices and per-section start and end results through
 * GetNetsCellMatrices, then steps span by span. At each span it builds a state vector of currents
 * and voltages and appends one modulus, real and imaginary value to the caller's lists. It also
 * appends plot segments, adds the cell length to a running total and widens or fixes the Y range
 * stored in moApp.NETSResults. Any failure returns false.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Linq = System.Linq.Enumerable;

namespace A {
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// Returns true once every span point is appended, and false on a port problem or any
        /// exception. The ref lists and totalLength are appended to or accumulated rather than
        /// reset, so a caller can chain several cells into one plot. maxY and minY must hold
        /// starting bounds, because they are only widened with Math.Max and Math.Min.
        /// </summary>
        public bool LoadPortDistribution(XGSLabData.db.NetsCell cell, XGSLab.Classes.ResultsNetsType resultType, bool autoScale, ref double maxY, ref double minY, ref List<double> modulusValues, ref List<double> realValues, ref List<double> imaginaryValues, ref double totalLength, ref List<JLX> segments) {
            try {
                // The project unit setting is parsed once here and picks between the raw cell
                // length and ImperialConversion.XN below; a setting that does not parse throws and
                // ends in the catch.
                PRIROBEXLibrary.Enums.ProjectUnits units = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), moApp.Settings.FN);
                Complex[,] sectionState = null;
                Complex[,] endState = null;
                Complex[,] startState = null;
                Complex[,] currents = null;
                Complex[,] voltages = null;
                double sign;
                int spanCount = 0;
                int port = 0;
                int portCount = 0;
                double spanLength = 0;
                bool multiplePorts = false;
                bool noPort = false;
                // Both matrices start as 1×1 placeholders and are replaced through ref by
                // GetNetsCellMatrices.
                Complex[,] shuntMatrix = new Complex[1, 1];
                Complex[,] seriesMatrix = new Complex[1, 1];
                Complex[,] shuntCurrents = null;
                Complex[,] product = null;
                int index;
                int conductorCount = 0;
                int startCount = 0;
                List<XGSLab.Classes.NETSResItem> startItems = new List<XGSLab.Classes.NETSResItem>();
                List<XGSLab.Classes.NETSResItem> endItems = new List<XGSLab.Classes.NETSResItem>();
                Complex[,] sectionMatrix = null;
                Complex[,] spanMatrix = null;
                int sectionCount = 1;
                int otherSpans = 0;
                int firstSpans = 0;
                int offset = 0;
                PTN calculator = new PTN(moApp);

                // A non-negative PortNum becomes the port. A negative one leaves port at 0, which
                // fails the 1..portCount check on the first plotted point unless a tag match below
                // sets it.
                if (moApp.NETSResults.PortNum >= 0) {
                    switch (moApp.NETSResults.PortNum) {
                        default:
                            port = moApp.NETSResults.PortNum;
                            break;
                    }
                }

                // When a port tag is set, it overrides PortNum. Ports whose Tag contains the tag
                // as a substring are collected, and exactly one match is needed. Linq.First throws
                // on a cell with no line, cable or hybrid record, and the catch turns that into
                // false.
                if (moApp.NETSResults.PortTag != null) {
                    switch ((CellType)cell.IDType) {
                        case CellType.Line: {
                                List<NetsLinePorts> linePorts = new List<NetsLinePorts>();
                                linePorts = Linq.ToList(Linq.OrderBy(Linq.First(cell.NetsLine).NetsLinePorts, c => c.Port));
                                linePorts = Linq.ToList(Linq.Where(linePorts, c => c.Tag.Contains(moApp.NETSResults.PortTag)));
                                // Zero matches set noPort and two or more set multiplePorts. Both
                                // cases are reported below without picking any port.
                                if (Linq.Count(linePorts) == 1) {
                                    port = linePorts[0].Port;
                                } else if (Linq.Count(linePorts) == 0) {
                                    noPort = true;
                                } else if (Linq.Count(linePorts) > 1) {
                                    multiplePorts = true;
                                }

                                break;
                            }
                        case CellType.Cable: {
                                List<NetsCablePorts> cablePorts = new List<NetsCablePorts>();
                                cablePorts = Linq.ToList(Linq.OrderBy(Linq.First(cell.NetsCable).NetsCablePorts, c => c.Port));
                                cablePorts = Linq.ToList(Linq.Where(cablePorts, c => c.Tag.Contains(moApp.NETSResults.PortTag)));
                                if (Linq.Count(cablePorts) == 1) {
                                    port = cablePorts[0].Port;
                                } else if (Linq.Count(cablePorts) == 0) {
                                    noPort = true;
                                } else if (Linq.Count(cablePorts) > 1) {
                                    multiplePorts = true;
                                }

                                break;
                            }
                        case CellType.Hybrid: {
                                List<NetsHybridPorts> hybridPorts = new List<NetsHybridPorts>();
                                hybridPorts = Linq.ToList(Linq.OrderBy(Linq.First(cell.NetsHybrid).NetsHybridPorts, c => c.Port));
                                hybridPorts = Linq.ToList(Linq.Where(hybridPorts, c => c.Tag.Contains(moApp.NETSResults.PortTag)));
                                if (Linq.Count(hybridPorts) == 1) {
                                    port = hybridPorts[0].Port;
                                } else if (Linq.Count(hybridPorts) == 0) {
                                    noPort = true;
                                } else if (Linq.Count(hybridPorts) > 1) {
                                    multiplePorts = true;
                                }

                                break;
                            }
                    }
                }

                // Both port errors return before GetNetsCellMatrices runs, so no values, segments
                // or length are added for this cell.
                if (noPort) {
                    A.VL.NN(((MainApplication)moApp).O.O(GDN.O(28910), cell.Name));
                    Messages.O(MessageKind.Information, HFX.WF, ((MainApplication)moApp).O.O(GDN.O(28910), cell.Name), false);
                    return false;
                }

                if (multiplePorts) {
                    A.VL.NN(((MainApplication)moApp).O.O(GDN.O(28933), moApp.NETSResults.PortTag, cell.Name));
                    Messages.O(MessageKind.Information, HFX.WF, ((MainApplication)moApp).O.O(GDN.O(28933), moApp.NETSResults.PortTag, cell.Name), false);
                    return false;
                }

                // Fills the start and end result items, ordered section by section, along with the
                // section, span, shunt and series matrices used in the propagation below.
                GetNetsCellMatrices(cell, resultType, ref endItems, ref startItems, ref sectionMatrix, ref spanMatrix, ref shuntMatrix, ref seriesMatrix);

                // Only a line with more than one section is split. calculator.XN returns the
                // section count and sets firstSpans and otherSpans. Cables, hybrids and
                // single-section lines keep sectionCount 1.
                if (cell.IDType == (int)CellType.Line) {
                    if (Linq.First(cell.NetsLine).NSection > 1) {
                        sectionCount = calculator.XN(sectionMatrix, Linq.First(cell.NetsLine), new List<string>(), ref otherSpans, ref firstSpans, false);
                    }
                }

                // Items are divided evenly among the sections. For example, 12 end items in 3
                // sections give conductorCount 4, with items 1–4 for section 1, items 5–8 for
                // section 2, and so on.
                startCount = Linq.Count(startItems) / sectionCount;
                conductorCount = Linq.Count(endItems) / sectionCount;

                // Each state vector has 2×conductorCount rows: currents in rows 1..n and voltages
                // after them. The loops below address rows 1 through 2×conductorCount and column 1
                // only.
                sectionState = ZC.O<Complex>(conductorCount * 2, true, 1);
                endState = ZC.O<Complex>(conductorCount * 2, true, 1);
                startState = ZC.O<Complex>(conductorCount * 2, true, 1);
                currents = ZC.O<Complex>(sectionState.GetLength(0) / 2, true, 1);
                voltages = ZC.O<Complex>(sectionState.GetLength(0) / 2, true, 1);
                shuntCurrents = ZC.O<Complex>(conductorCount, true, 1);
                product = ZC.O<Complex>(conductorCount, true, 1);

                if (cell.IDType == (int)CellType.Cable) {
                    spanCount = Linq.First(cell.NetsCable).Span;
                    // totalLength is accumulated, not assigned, while spanLength is the cell
                    // length divided by its Span count. For a length of 100 with Span 4,
                    // spanLength is 25.
                    totalLength = totalLength + (units == (PRIROBEXLibrary.Enums.ProjectUnits.Meter) ? Linq.First(cell.NetsCable).L : ImperialConversion.XN(Linq.First(cell.NetsCable).L, true));
                    spanLength = (units == (PRIROBEXLibrary.Enums.ProjectUnits.Meter) ? Linq.First(cell.NetsCable).L : ImperialConversion.XN(Linq.First(cell.NetsCable).L, true)) / spanCount;
                    portCount = Linq.Count(Linq.ToList(Linq.First(cell.NetsCable).NetsCablePorts));
                }

                if (cell.IDType == (int)CellType.Line) {
                    spanCount = Linq.First(cell.NetsLine).Span;
                    totalLength = totalLength + (units == (PRIROBEXLibrary.Enums.ProjectUnits.Meter) ? Linq.First(cell.NetsLine).L : ImperialConversion.XN(Linq.First(cell.NetsLine).L, true));
                    spanLength = (units == (PRIROBEXLibrary.Enums.ProjectUnits.Meter) ? Linq.First(cell.NetsLine).L : ImperialConversion.XN(Linq.First(cell.NetsLine).L, true)) / spanCount;
                    portCount = Linq.Count(Linq.ToList(Linq.First(cell.NetsLine).NetsLinePorts));
                }

                if (cell.IDType == (int)CellType.Hybrid) {
                    spanCount = Linq.First(cell.NetsHybrid).Span;
                    totalLength = totalLength + (units == (PRIROBEXLibrary.Enums.ProjectUnits.Meter) ? Linq.First(cell.NetsHybrid).L : ImperialConversion.XN(Linq.First(cell.NetsHybrid).L, true));
                    spanLength = (units == (PRIROBEXLibrary.Enums.ProjectUnits.Meter) ? Linq.First(cell.NetsHybrid).L : ImperialConversion.XN(Linq.First(cell.NetsHybrid).L, true)) / spanCount;
                    portCount = Linq.Count(Linq.ToList(Linq.First(cell.NetsHybrid).NetsHybridPorts));
                }

                // The loop is inclusive, so Span+1 segments are appended along the X axis starting
                // at 0. With spanLength 25 and Span 4, that gives five segments, the last running
                // from 100 to 125.
                for (int segment = 0; segment <= spanCount; segment++) {
                    segments.Add(new JLX(
                            new LLX(segment * spanLength      , 0, 0),
                            new LLX((segment + 1) * spanLength, 0, 0),
                            0, 0, cell.Name, cell.Tag, 0, 0, 0, 0, 0, false, false, false, false
                    ));
                }

                offset = 0;
                // For a multi-section line, the first section uses firstSpans and later sections
                // use otherSpans. With one section, spanCount stays the cell's Span value.
                for (int section = 1; section <= sectionCount; section++) {
                    if (sectionCount > 1 && section == 1) {
                        spanCount = firstSpans;
                    } else if (sectionCount > 1) {
                        spanCount = otherSpans;
                    }

                    // offset picks this section's block of items. Start voltages go below
                    // startCount and end voltages below conductorCount, so these loops expect both
                    // counts to be equal.
                    for (int row = 1; row <= conductorCount; row++) {
                        index = row + offset;
                        startState[row, 1] = new Complex(startItems[index - 1].I_Re, startItems[index - 1].I_Im);
                        startState[row + startCount, 1] = new Complex(startItems[index - 1].U_Re, startItems[index - 1].U_Im);
                        endState[row, 1] = new Complex(endItems[index - 1].I_Re, endItems[index - 1].I_Im);
                        endState[row + conductorCount, 1] = new Complex(endItems[index - 1].U_Re, endItems[index - 1].U_Im);
                        sectionState[row, 1] = new Complex(startItems[index - 1].I_Re, startItems[index - 1].I_Im);
                        sectionState[row + startCount, 1] = new Complex(startItems[index - 1].U_Re, startItems[index - 1].U_Im);
                    }
                    // The offset advances by the end-item count per section, and that same stride
                    // is used to index startItems.
                    offset += Linq.Count(endItems) / sectionCount;

                    // Span 0 keeps the start state that was just loaded. Span 1 applies
                    // sectionMatrix to the start state. Inner spans also combine in GC.JN of
                    // spanMatrix and span-1. The last span takes the end results directly.
                    for (int span = 0; span <= spanCount; span++) {
                        switch (span) {
                            case 1:
                                // When spanCount is 1, span 1 lands in this case rather than the
                                // span == spanCount branch, so its value comes from sectionMatrix
                                // instead of the end items.
                                sectionState = ComplexMatrixMath.AN(sectionMatrix, startState, 1);
                                break;

                            default:
                                if (span > 1 && span < spanCount) {
                                    sectionState = ComplexMatrixMath.AN(ComplexMatrixMath.AN(sectionMatrix, GC.JN(spanMatrix, span - 1), 1), startState, 1);
                                } else if (span == spanCount) {
                                    // Array.Copy treats both arrays as flat element sequences and
                                    // copies conductorCount*2 elements from the start of endState.
                                    Array.Copy(endState, sectionState, conductorCount * 2);
                                }
                                break;
                        }

                        // The state is still recomputed above, but a later section's span 0 adds
                        // no point. Only the first section plots a span-0 value.
                        if (section > 1 && span == 0) {
                            continue;
                        }

                        // For longitudinal current and electromotive force, shunt currents come
                        // from multiplying shuntMatrix by the voltage rows. On inner spans they
                        // are built from the propagated voltages, and on the last span from the
                        // end voltages. Both are added to the span's currents.
                        if (resultType == XGSLab.Classes.ResultsNetsType.Current_Long ||
                            resultType == XGSLab.Classes.ResultsNetsType.Electromotive_E) {
                            if (span > 0 && span < spanCount) {
                                for (int row = 1; row <= conductorCount; row++) {
                                    shuntCurrents[row, 1] = sectionState[row + startCount, 1];
                                }
                                shuntCurrents = ComplexMatrixMath.AN(shuntMatrix, shuntCurrents, 1);
                                for (int row = 1; row <= conductorCount; row++) {
                                    sectionState[row, 1] += shuntCurrents[row, 1];
                                }
                            } else if (span == spanCount) {
                                for (int row = 1; row <= conductorCount; row++) {
                                    shuntCurrents[row, 1] = endState[row + startCount, 1];
                                }
                                shuntCurrents = ComplexMatrixMath.AN(shuntMatrix, shuntCurrents, 1);
                                for (int row = 1; row <= conductorCount; row++) {
                                    sectionState[row, 1] += shuntCurrents[row, 1];
                                }
                            } else {
                                for (int row = 1; row <= conductorCount; row++) {
                                    shuntCurrents[row, 1] = startState[row + startCount, 1];
                                }
                                shuntCurrents = ComplexMatrixMath.AN(shuntMatrix, shuntCurrents, 1);
                            }
                        }

                        // Plain Current uses whatever shuntCurrents already holds at span 0. Only
                        // Current_Long and Electromotive_E recompute it above.
                        if (resultType == XGSLab.Classes.ResultsNetsType.Current || resultType == XGSLab.Classes.ResultsNetsType.Current_Long) {
                            if (span == 0) {
                                sign = 1;
                                for (int row = 1; row <= currents.GetLength(0); row++) {
                                    currents[row, 1] = startState[row, 1] - shuntCurrents[row, 1];
                                }
                            } else {
                                // Past span 0, the real and imaginary parts are negated but the
                                // modulus is not. For example, 3+4i at span 2 is plotted as
                                // modulus 5, real -3 and imaginary -4.
                                sign = -1;
                                for (int row = 1; row <= currents.GetLength(0); row++) {
                                    currents[row, 1] = sectionState[row, 1];
                                }
                            }

                            // The port is checked at every point but never changes, so an
                            // out-of-range port fails on the first point. It reports and returns
                            // false before any value has been appended.
                            if (port > 0 && port <= portCount) {
                                modulusValues.Add(currents[port, 1].Magnitude);
                                realValues.Add(sign * currents[port, 1].Real);
                                imaginaryValues.Add(sign * currents[port, 1].Imaginary);
                            } else {
                                A.VL.NN(((MainApplication)moApp).O.O(GDN.O(28956)));
                                Messages.O(MessageKind.Information, HFX.WF, ((MainApplication)moApp).O.O(GDN.O(28956)), false);
                                return false;
                            }
                        }

                        // Potential reads the voltage half of the propagated state with no sign
                        // change and no shunt correction.
                        if (resultType == XGSLab.Classes.ResultsNetsType.Potential) {
                            for (int row = 1; row <= voltages.GetLength(0); row++) {
                                voltages[row, 1] = sectionState[row + conductorCount, 1];
                            }

                            if (port > 0 && port <= portCount) {
                                modulusValues.Add(voltages[port, 1].Magnitude);
                                realValues.Add(voltages[port, 1].Real);
                                imaginaryValues.Add(voltages[port, 1].Imaginary);
                            } else {
                                A.VL.NN(((MainApplication)moApp).O.O(GDN.O(28956)));
                                Messages.O(MessageKind.Information, HFX.WF, ((MainApplication)moApp).O.O(GDN.O(28956)), false);
                                return false;
                            }
                        }

                        // Here the sign is applied by negating the currents themselves, so sign is
                        // not used for this result type.
                        if (resultType == XGSLab.Classes.ResultsNetsType.Electromotive_E) {
                            if (span == 0) {
                                sign = 1;
                                for (int row = 1; row <= currents.GetLength(0); row++) {
                                    currents[row, 1] = startState[row, 1] - shuntCurrents[row, 1];
                                }
                            } else {
                                sign = -1;
                                for (int row = 1; row <= currents.GetLength(0); row++) {
                                    currents[row, 1] = -sectionState[row, 1];
                                }
                            }

                            // The electromotive force is seriesMatrix times the current vector,
                            // and the port's row of that product is plotted.
                            product = ComplexMatrixMath.AN(seriesMatrix, currents, 1);

                            for (int row = 1; row <= voltages.GetLength(0); row++) {
                                voltages[row, 1] = product[row, 1];
                            }

                            if (port > 0 && port <= portCount) {
                                modulusValues.Add(voltages[port, 1].Magnitude);
                                realValues.Add(voltages[port, 1].Real);
                                imaginaryValues.Add(voltages[port, 1].Imaginary);
                            } else {
                                A.VL.NN(((MainApplication)moApp).O.O(GDN.O(28956)));
                                Messages.O(MessageKind.Information, HFX.WF, ((MainApplication)moApp).O.O(GDN.O(28956)), false);
                                return false;
                            }
                        }

                        // A fixed manual range, meaning autoScale is off and either stored bound
                        // is non-zero, skips the min/max tracking. The values themselves are still
                        // appended.
                        if (!autoScale) {
                            if (moApp.NETSResults.MaxRNets != 0)
                                continue;
                            if (moApp.NETSResults.MinRNets != 0)
                                continue;
                        }
                        // Only the components selected for display widen the range, each using the
                        // value just appended.
                        if (moApp.NETSResults.Modulus) {
                            maxY = Math.Max(Complex.Abs(Linq.Last(modulusValues)), maxY);
                            minY = Math.Min(Complex.Abs(Linq.Last(modulusValues)), minY);
                        }
                        if (moApp.NETSResults.Real) {
                            maxY = Math.Max(Linq.Last(realValues), maxY);
                            minY = Math.Min(Linq.Last(realValues), minY);
                        }
                        if (moApp.NETSResults.Imaginary) {
                            maxY = Math.Max(Linq.Last(imaginaryValues), maxY);
                            minY = Math.Min(Linq.Last(imaginaryValues), minY);
                        }
                    }
                }

                // The range is recomputed with autoScale on, or with autoScale off and both stored
                // bounds zero. In that second case the loop above also tracked maxY and minY.
                if (autoScale || (moApp.NETSResults.MaxRNets == 0 && moApp.NETSResults.MinRNets == 0)) {
                    if (resultType != XGSLab.Classes.ResultsNetsType.Electromotive_E) {
                        // A 5% margin is added on each side. For maxY 10 and minY 0, the stored
                        // range is -0.5 to 10.5, rounded to 2 decimals.
                        moApp.NETSResults.MaxRNets = (float)Math.Round(maxY + (maxY - minY) * 0.05, 2);
                        moApp.NETSResults.MinRNets = (float)Math.Round(minY - (maxY - minY) * 0.05, 2);
                    } else {
                        // Electromotive_E rounds to 5 decimals instead of 2. Rounding to 2 places
                        // would flatten ranges whose values sit far below 0.01.
                        moApp.NETSResults.MaxRNets = (float)Math.Round(maxY + (maxY - minY) * 0.05, 5);
                        moApp.NETSResults.MinRNets = (float)Math.Round(minY - (maxY - minY) * 0.05, 5);
                    }

                    // Runs only after new bounds are stored, so the detail panel shows the
                    // recomputed range.
                    DetailPanel.RefreshMaxrMinrDistrib();
                }

                return true;
            }
            catch {
                return false;
            }
        }
    }
}
