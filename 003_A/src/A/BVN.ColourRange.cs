/*
 * Computes the value range for one kind of result graph and stores it on the project's result
 * objects. The main method picks the elements whose conductor number lies in the active range and
 * whose tag is selected. For each graph type it builds a geometry line (JLX) and a chart value for
 * each element, in matching order. It passes the lines and values to UG, which returns the
 * extremes by ref, and then to BEX, which returns the rounded bounds, before writing everything to
 * GResults and EMagnForcesResults. Under the FCEMC module it only adjusts the time-domain limits.
 * Two helpers flag the first changed entry between two bool lists and convert a complex pair to
 * magnitude and phase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using XGSLab;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes;
using ValvoZa.Classes.Graphic;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using PUX = A.DistributionChartValues; // the result rows these lists are filled with
using EleLinType = XGSLabGlobals.Enums.CondType; // The conductor types (IdCondType, read as TypeCnd)

namespace A
{
    public static partial class BVN
    {
        /// <summary>
        /// Runs in a fixed order: resolve the conductor range, filter elements by range and tag,
        /// build lines and values for graphType, then write the range fields. resetRange forces the
        /// range back to its default. checkComplex is used only by the magnetic-force chart.
        /// </summary>
        public static void O(IApplication context, ResultsGraphType graphType, bool resetRange = false, bool checkComplex = false)
        {
            try
            {
                // Passed unchanged to every BEX.O call.
                int decimalPlaces = 14;
                // The minimum and maximum start inverted. If no chart call updates them, for
                // example in the Clear branches, these sentinels are what gets written at the end.
                double min_Global = 1e9;
                double max_Global = -1e9;
                double minR_Global = 0.0;
                // Only the leakage and leakage-density charts receive this by ref, so EstMax is
                // written as 0.0 for every other graph type.
                double estimatedMax = 0.0;
                double maxR_Global = 0.0;
                System.Numerics.Complex soilValue;
                System.Numerics.Complex correction = new System.Numerics.Complex(0.0, 0.0);
                // The unit setting is stored as text and must parse to a ProjectUnits name; if it
                // doesn't, Enum.Parse throws and the catch block handles it.
                ProjectUnits length_Units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), context.Settings.FN);
                List<XGSLabData.db.Conductors> rangeConductors = new List<XGSLabData.db.Conductors>();
                List<XGSLabData.db.Conductors> taggedConductors = new List<XGSLabData.db.Conductors>();
                List<XGSLabData.db.Conductors> selectedConductors = new List<XGSLabData.db.Conductors>();
                List<JLX> lines = new List<JLX>();
                List<PUX> leakageValues = new List<PUX>();
                List<PUX> leakageDensityValues = new List<PUX>();
                List<PUX> potentialValues = new List<PUX>();
                List<PUX> touchValues = new List<PUX>();
                List<PUX> currentValues = new List<PUX>();
                List<PUX> electricFieldValues = new List<PUX>();
                List<PUX> lossValues = new List<PUX>();
                List<PUX> holidayValues = new List<PUX>();
                List<PUX> coatingValues = new List<PUX>();
                List<PUX> forceValues = new List<PUX>();
                List<ElementEx> elementsInRange = null;
                List<ElementEx> taggedElements = new List<ElementEx>();
                List<ElementEx> elements = new List<ElementEx>();
                List<ElementEx> conductorElements = new List<ElementEx>();
                List<SoilZoneItems> soilZones = YB.ksm(context);
                JLX lineMax = new JLX();
                JLX lineMin = new JLX();
                // Without a loaded project context there is nothing to measure, so the method
                // returns before any result field is touched.
                if (context.Project.ctx == null)
                {
                    return;
                }

                ProjectInfo projectInfo = YB.krv(context);
                SoilParameter soilParameter = YB.ksg(context);
                List<SoilLayerItems> soilLayers = YB.ksh(context);
                VolumeVisualization eyeshowtVol = YB.krs(context);
                // By default the conductor range comes from GResults; the magnetic-force graph
                // uses its own stored range instead.
                var F_Index = context.GResults.FromConductor;
                var T_Index = context.GResults.ToConductor;

                if (graphType == ResultsGraphType.MagneticForces)
                {
                    F_Index = context.EMagnForcesResults.FromConductor;
                    T_Index = context.EMagnForcesResults.ToConductor;
                }
                // A range of 0..0 means none has been set yet. The default is 1 up to the number
                // of grounding conductors, for example 1..12 when 12 conductors have TypeCnd
                // Grounding. It is written to both result objects so the two graphs stay in step.
                if ((F_Index == 0 && T_Index == 0) | resetRange)
                {
                    F_Index = 1; T_Index = context.Project.ctx.Conductors.Local.ToList().Where(X => X.TypeCnd == (int)EleLinType.Grounding).Count();
                    context.GResults.FromConductor = F_Index; context.GResults.ToConductor = T_Index;

                    context.EMagnForcesResults.FromConductor = F_Index; context.EMagnForcesResults.ToConductor = T_Index;
                }

                // Keeps only elements whose conductor number C lies in the inclusive range
                // F_Index..T_Index.
                elementsInRange = (from X in context.OnElements
                                   where X.C >= F_Index && X.C <= T_Index
                                   select X).ToList();

                // An element is kept once for each selected tag it matches. A duplicated tag in
                // the list therefore adds the element twice, and an element whose tag is not
                // listed is dropped.
                foreach (var tag in context.GResults.Tag)
                {
                    foreach (var element in (from X in elementsInRange where X.Tag == tag select X).ToList())
                    {
                        taggedElements.Add(element);
                    }
                }

                // The force graph discards the GResults tag selection and rebuilds the list from
                // its own tags, over the same range-filtered elements.
                if (graphType == ResultsGraphType.MagneticForces)
                {
                    taggedElements.Clear();
                    foreach (var tag in context.EMagnForcesResults.Tag)
                    {
                        foreach (var element in (from X in elementsInRange where X.Tag == tag select X).ToList())
                        {
                            taggedElements.Add(element);
                        }
                    }
                }

                // elements refers to the same list object as taggedElements; no copy is made.
                elements = taggedElements;

                // With nothing selected, a fixed -10..10 range is used. BEX is never called, so
                // MinR and MaxR stay 0.0.
                if (elements.Count == 0)
                {
                    min_Global = -10.0;
                    max_Global = 10.0;
                }
                else
                {
                    switch (graphType)
                    {
                        case ResultsGraphType.LeakageCurrent:
                            // Under FCEMC no per-element values are built; only the time-domain
                            // limits in the else branch change.
                            if (context.Module != XGSLabModule.FCEMC)
                            {
                                correction = new System.Numerics.Complex(0.0, 0.0);
                                foreach (ElementEx element in elements)
                                {
                                    // The correction from O(element, context, ...) is subtracted
                                    // from the element's J before its modulus is taken. For
                                    // example, J = 3+4i with a zero correction gives 5.
                                    correction = O(element, context, element.el_Zt_Re, element.el_Zt_Im);
                                    // Each line is added in the same pass as its value, so
                                    // lines[i] and leakageValues[i] always describe the same
                                    // element.
                                    lines.Add(new JLX(element.ly_xs, element.ly_ys, element.ly_zs, element.ly_xe, element.ly_ye, element.ly_ze, element.cs_d_m, element.cs_deq_m, element.Tag, element.C, element.CMain, element.S, 0, element.IDElectrode, element.idx, 0));
                                    soilValue = O(context, soilParameter, element, soilLayers, soilZones);
                                    leakageValues.Add(new DistributionChartValues(Math.Sqrt(Math.Pow(element.el_J_Re - correction.Real, 2.0) + Math.Pow(element.el_J_Im - correction.Imaginary, 2.0)), element.el_J_Re - correction.Real, element.el_J_Im - correction.Imaginary, element.cs_d_m, soilValue));
                                }

                                // This overload also receives estimatedMax and the length units,
                                // unlike the plain UG.O calls further down.
                                UG.O(lines, leakageValues, ref max_Global, ref min_Global, ref estimatedMax, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin, length_Units);
                                BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                            }
                            else
                            {
                                // The FCEMC branch sets MaxTD to tc. The user range MinRTD..MaxRTD
                                // is reset to 0..tc only when it is empty or inverted. For
                                // example, tc = 0.5 with MaxRTD = MinRTD = 0 gives 0..0.5, while
                                // 0.1..0.3 is kept.
                                TDParameter tDPara = YB.krw(context);
                                context.GResults.MaxTD = (float)tDPara.tc;
                                if (context.GResults.MaxRTD <= context.GResults.MinRTD)
                                {
                                    context.GResults.MaxRTD = (float)tDPara.tc;
                                    context.GResults.MinRTD = 0.0;
                                }
                            }

                            break;
                        case ResultsGraphType.LeakageCurrentDensity:
                            if (context.Module != XGSLabModule.FCEMC)
                            {
                                correction = new System.Numerics.Complex(0.0, 0.0);
                                foreach (ElementEx element in elements)
                                {
                                    // Same correction and modulus as the leakage chart; only the
                                    // UG method differs (AN instead of O).
                                    correction = O(element, context, element.el_Zt_Re, element.el_Zt_Im);
                                    lines.Add(new JLX(element.ly_xs, element.ly_ys, element.ly_zs, element.ly_xe, element.ly_ye, element.ly_ze, element.cs_d_m, element.cs_deq_m, element.Tag, element.C, element.CMain, element.S, 0, element.IDElectrode, element.idx, 0));
                                    soilValue = O(context, soilParameter, element, soilLayers, soilZones);
                                    leakageDensityValues.Add(new DistributionChartValues(Math.Sqrt(Math.Pow(element.el_J_Re - correction.Real, 2.0) + Math.Pow(element.el_J_Im - correction.Imaginary, 2.0)), element.el_J_Re - correction.Real, element.el_J_Im - correction.Imaginary, element.cs_d_m, soilValue));
                                }

                                UG.AN(lines, leakageDensityValues, ref max_Global, ref min_Global, ref estimatedMax, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin, length_Units);

                                BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                            }
                            else
                            {
                                TDParameter tDPara = YB.krw(context);
                                context.GResults.MaxTD = (float)tDPara.tc;
                                if (context.GResults.MaxRTD <= context.GResults.MinRTD)
                                {
                                    context.GResults.MaxRTD = (float)tDPara.tc;
                                    context.GResults.MinRTD = 0.0;
                                }
                            }

                            break;
                        case ResultsGraphType.Potential:
                            if (context.Module != XGSLabModule.FCEMC)
                            {
                                foreach (ElementEx element in elements)
                                {
                                    lines.Add(new JLX(element.ly_xs, element.ly_ys, element.ly_zs, element.ly_xe, element.ly_ye, element.ly_ze, element.cs_d_m, element.cs_deq_m, element.Tag, element.C, element.CMain, element.S, 0, element.IDElectrode, element.idx, 0));
                                    // Potential uses the raw V components with no correction and a
                                    // zero soil value.
                                    potentialValues.Add(new DistributionChartValues(Math.Sqrt(Math.Pow(element.el_V_Re, 2.0) + Math.Pow(element.el_V_Im, 2.0)), element.el_V_Re, element.el_V_Im, element.cs_d_m, System.Numerics.Complex.Zero));
                                }

                                UG.O(lines, potentialValues, ref max_Global, ref min_Global, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin);
                                BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                            }
                            else
                            {
                                TDParameter tDPara = YB.krw(context);
                                context.GResults.MaxTD = (float)tDPara.tc;
                                if (context.GResults.MaxRTD <= context.GResults.MinRTD)
                                {
                                    context.GResults.MaxRTD = (float)tDPara.tc;
                                    context.GResults.MinRTD = 0.0;
                                }
                            }

                            break;
                        case ResultsGraphType.Touch:
                            {
                                if (context.Module != XGSLabModule.FCEMC)
                                {
                                    // touched records whether at least one neighbour qualified. An
                                    // element with no neighbour in reach gets no line and no
                                    // value, so lines and touchValues stay aligned.
                                    bool touched = false;

                                    // Compares every ordered pair of elements, so the cost grows
                                    // with the square of the element count.
                                    for (var i = 0; i < elements.Count(); i++)
                                    {
                                        touched = false;
                                        var el = elements[i];
                                        var st1 = new LLX(el.ly_xs, el.ly_ys, el.ly_zs);
                                        var en1 = new LLX(el.ly_xe, el.ly_ye, el.ly_ze);
                                        // Starts at negative infinity so the first qualifying
                                        // neighbour always sets it.
                                        double maxTouch = double.NegativeInfinity;

                                        for (var j = 0; j < elements.Count(); j++)
                                        {
                                            if (i != j)
                                            {
                                                var el2 = elements[j];
                                                // The neighbour must again lie in the GResults range
                                                // and carry a selected tag, or have a null tag.
                                                if (el2.C >= context.GResults.FromConductor && el2.C <= context.GResults.ToConductor)
                                                {
                                                    if (context.GResults.Tag.Contains(el2.Tag) || el2.Tag == null)
                                                    {
                                                        var st2 = new LLX(el2.ly_xs, el2.ly_ys, el2.ly_zs);
                                                        var en2 = new LLX(el2.ly_xe, el2.ly_ye, el2.ly_ze);

                                                        // The reach is ReachDist plus half of each element's
                                                        // cs_d_m. For example, ReachDist 1.0 with diameters
                                                        // 0.02 and 0.01 gives a threshold of 1.015.
                                                        if (XEX.UN(st1, en1, st2, en2) <= context.GResults.ReachDist + .5 * el.cs_d_m + .5 * el2.cs_d_m)
                                                        {
                                                            // Keeps the largest modulus of the voltage
                                                            // difference. For example, V = 10+0i against 7+4i
                                                            // gives sqrt(9+16) = 5.
                                                            maxTouch = Math.Max(Math.Sqrt(Math.Pow(el2.el_V_Re - el.el_V_Re, 2.0) + Math.Pow(el2.el_V_Im - el.el_V_Im, 2.0)), maxTouch);
                                                            touched = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (touched)
                                        {
                                            lines.Add(new JLX(el.ly_xs, el.ly_ys, el.ly_zs, el.ly_xe, el.ly_ye, el.ly_ze, el.cs_d_m, el.cs_deq_m, el.Tag, el.C, el.CMain, el.S, 0, el.IDElectrode, el.idx, 0));
                                            // Only the modulus is meaningful here; the real and
                                            // imaginary parts are stored as 0.0.
                                            touchValues.Add(new DistributionChartValues(maxTouch, 0.0, 0.0, el.cs_d_m, System.Numerics.Complex.Zero));
                                        }
                                    }

                                    // Under FCEMC this case does nothing, and the final write is
                                    // skipped as well, so the stored range is left unchanged.
                                    UG.O(lines, touchValues, ref max_Global, ref min_Global, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin);
                                    BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                                }

                                break;
                            }
                        case ResultsGraphType.CurrentDensity:
                            if (context.Module != XGSLabModule.FCEMC)
                            {
                                // When projectInfo.Module is 1, GResults is cleared instead. The
                                // final block still writes the untouched sentinels 1e9 and -1e9
                                // with zero rounded bounds.
                                if (projectInfo.Module != 1)
                                {
                                    foreach (ElementEx element in elements)
                                    {
                                        lines.Add(new JLX(element.ly_xs, element.ly_ys, element.ly_zs, element.ly_xe, element.ly_ye, element.ly_ze, element.cs_d_m, element.cs_deq_m, element.Tag, element.C, element.CMain, element.S, 0, element.IDElectrode, element.idx, 0));
                                        currentValues.Add(new DistributionChartValues(Math.Sqrt(Math.Pow(element.el_I_Re, 2.0) + Math.Pow(element.el_I_Im, 2.0)), element.el_I_Re, element.el_I_Im, element.cs_d_m, System.Numerics.Complex.Zero));
                                    }

                                    UG.O(lines, currentValues, ref max_Global, ref min_Global, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin);
                                    BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                                }
                                else
                                {
                                    context.GResults.Clear();
                                }
                            }
                            else
                            {
                                TDParameter tDPara = YB.krw(context);
                                context.GResults.MaxTD = (float)tDPara.tc;
                                if (context.GResults.MaxRTD <= context.GResults.MinRTD)
                                {
                                    context.GResults.MaxRTD = (float)tDPara.tc;
                                    context.GResults.MinRTD = 0.0;
                                }
                            }

                            break;
                        case ResultsGraphType.ElectricField:
                            {
                                double dv_l = 0.0;
                                if (context.Module != XGSLabModule.FCEMC)
                                {
                                    if (projectInfo.Module != 1)
                                    {
                                        foreach (ElementEx el in elements)
                                        {
                                            dv_l = el.dv_l;
                                            // In imperial projects dv_l is first passed through
                                            // ImperialConversion.XN, so modulus, real and
                                            // imaginary parts are all divided by the converted
                                            // value.
                                            if (length_Units == ProjectUnits.Imperial)
                                            {
                                                dv_l = ImperialConversion.XN(dv_l, true);
                                            }

                                            lines.Add(new JLX(el.ly_xs, el.ly_ys, el.ly_zs, el.ly_xe, el.ly_ye, el.ly_ze, el.cs_d_m, el.cs_deq_m, el.Tag, el.C, el.CMain, el.S, 0, el.IDElectrode, el.idx, 0));
                                            // The field magnitude and its components are divided
                                            // by dv_l. Under floating-point rules, a dv_l of zero
                                            // yields infinite or NaN values rather than an
                                            // exception.
                                            electricFieldValues.Add(new DistributionChartValues(Math.Sqrt(Math.Pow(el.el_E_Re, 2.0) + Math.Pow(el.el_E_Im, 2.0)) / dv_l, el.el_E_Re / dv_l, el.el_E_Im / dv_l, el.cs_d_m, System.Numerics.Complex.Zero));
                                        }

                                        UG.O(lines, electricFieldValues, ref max_Global, ref min_Global, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin);
                                        BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                                    }
                                    else
                                    {
                                        context.GResults.Clear();
                                    }
                                }
                                else
                                {
                                    TDParameter tDPara = YB.krw(context);
                                    context.GResults.MaxTD = (float)tDPara.tc;
                                    if (context.GResults.MaxRTD <= context.GResults.MinRTD)
                                    {
                                        context.GResults.MaxRTD = (float)tDPara.tc;
                                        context.GResults.MinRTD = 0.0;
                                    }
                                }

                                break;
                            }
                        case ResultsGraphType.CoatingVoltage:
                        case ResultsGraphType.HolidayCurrentDensity:
                            {
                                // SmallHoli is multiplied by 0.001 before use; for example, 2
                                // becomes 0.002.
                                double smallHoliday = context.GResults.SmallHoli;
                                smallHoliday *= 0.001;
                                System.Numerics.Complex holidayDensity = new System.Numerics.Complex(0.0, 0.0);
                                System.Numerics.Complex coatingValue;
                                // Selects conductors by Conductor_Number against the same
                                // inclusive range that was applied to element C values.
                                rangeConductors = context.Project.ctx.Conductors.Local.Where(X => X.Conductor_Number >= F_Index && X.Conductor_Number <= T_Index).ToList();
                                // Tags are applied to conductors here rather than to elements, and
                                // a repeated tag adds its conductors again.
                                foreach (var tag in context.GResults.Tag)
                                {
                                    // An empty tag gets an empty list, so it adds nothing.
                                    if (tag != "")
                                    {
                                        taggedConductors = (from X in rangeConductors where X.Tag == tag select X).ToList();
                                    }
                                    else
                                    {
                                        taggedConductors = new List<XGSLabData.db.Conductors>();
                                    }

                                    foreach (XGSLabData.db.Conductors conductor in taggedConductors)
                                    {
                                        selectedConductors.Add(conductor);
                                    }
                                }

                                // This case has no FCEMC check; it runs under every module.
                                foreach (XGSLabData.db.Conductors conductor in selectedConductors)
                                {
                                    System.Numerics.Complex admittance = new System.Numerics.Complex(conductor.el_yc_Re, conductor.el_yc_Im);
                                    // Elements come straight from context.OnElements, ordered by
                                    // idx, so their values follow the order along the conductor.
                                    conductorElements = context.OnElements.OrderBy(X => X.idx).Where(X => X.C == conductor.Conductor_Number).ToList();
                                    // A positively infinite admittance component gives every
                                    // element of the conductor a zero value, without calling the
                                    // correction or soil helpers.
                                    if (admittance.Real == double.PositiveInfinity || admittance.Imaginary == double.PositiveInfinity)
                                    {
                                        coatingValue = new System.Numerics.Complex(0.0, 0.0);
                                        foreach (ElementEx element in conductorElements)
                                        {
                                            lines.Add(new JLX(element.ly_xs, element.ly_ys, element.ly_zs, element.ly_xe, element.ly_ye, element.ly_ze, element.cs_d_m, element.cs_deq_m, element.Tag, element.C, element.CMain, element.S, 0, element.IDElectrode, element.idx, 0));
                                            if (graphType == ResultsGraphType.HolidayCurrentDensity)
                                            {
                                                holidayValues.Add(new DistributionChartValues(System.Numerics.Complex.Abs(coatingValue), coatingValue.Real, coatingValue.Imaginary, element.cs_d_m, System.Numerics.Complex.Zero));
                                            }
                                            else
                                            {
                                                coatingValues.Add(new DistributionChartValues(System.Numerics.Complex.Abs(coatingValue), coatingValue.Real, coatingValue.Imaginary, element.cs_d_m, System.Numerics.Complex.Zero));
                                            }
                                        }

                                        // continue also skips the UG.O call for this conductor, so
                                        // its zero values reach UG only if a later conductor's
                                        // call includes them.
                                        continue;
                                    }

                                    foreach (ElementEx element in conductorElements)
                                    {
                                        // The correction is reset for each element. Elements whose
                                        // se is not 1, 2 or -1 use no correction.
                                        correction = new System.Numerics.Complex(0.0, 0.0);
                                        if (element.se == 1 || element.se == 2)
                                        {
                                            // se of 1 or 2 takes the conductor's Zets impedance,
                                            // and -1 takes its Zete impedance.
                                            correction = O(element, context, conductor.el_Zets_Re, conductor.el_Zets_Im);
                                        }
                                        else if (element.se == -1)
                                        {
                                            correction = O(element, context, conductor.el_Zete_Re, conductor.el_Zete_Im);
                                        }

                                        // Corrected J is divided by dv_l and then by the complex
                                        // admittance. For example, J - correction = 4+0i, dv_l = 2
                                        // and admittance = 2+0i give 1+0i.
                                        coatingValue = new System.Numerics.Complex(element.el_J_Re - correction.Real, element.el_J_Im - correction.Imaginary) / element.dv_l / admittance;
                                        lines.Add(new JLX(element.ly_xs, element.ly_ys, element.ly_zs, element.ly_xe, element.ly_ye, element.ly_ze, element.cs_d_m, element.cs_deq_m, element.Tag, element.C, element.CMain, element.S, 0, element.IDElectrode, element.idx, 0));
                                        if (graphType == ResultsGraphType.HolidayCurrentDensity)
                                        {
                                            soilValue = O(context, soilParameter, element, soilLayers, soilZones);
                                            // Divides by soilValue times the scaled small-holiday
                                            // value. For example, coatingValue 10, soilValue 100
                                            // and smallHoliday 0.002 give the fixed factor times
                                            // 50.
                                            holidayDensity = 2.5464790894703255 * coatingValue / (soilValue * smallHoliday);
                                            holidayValues.Add(new DistributionChartValues(holidayDensity.Magnitude, holidayDensity.Real, holidayDensity.Imaginary, element.cs_d_m, soilValue));
                                        }
                                        else
                                        {
                                            coatingValues.Add(new DistributionChartValues(System.Numerics.Complex.Abs(coatingValue), coatingValue.Real, coatingValue.Imaginary, element.cs_d_m, System.Numerics.Complex.Zero));
                                        }
                                    }

                                    // UG.O is called once per conductor with the lists accumulated
                                    // so far, so each call sees the lines and values of all
                                    // earlier conductors too.
                                    if (graphType == ResultsGraphType.HolidayCurrentDensity)
                                    {
                                        UG.O(lines, holidayValues, ref max_Global, ref min_Global, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin);
                                    }
                                    else
                                    {
                                        UG.O(lines, coatingValues, ref max_Global, ref min_Global, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin);
                                    }
                                }

                                // BEX runs once after all conductors. With no selected conductors
                                // it receives the 1e9 / -1e9 sentinels.
                                BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                                break;
                            }
                        case ResultsGraphType.Resistance:
                            {
                                double lossRe = 0.0;
                                double lossIm = 0.0;
                                // This case has no FCEMC check. When projectInfo.Module is 1 it
                                // clears GResults, as the current-density case does.
                                if (projectInfo.Module != 1)
                                {
                                    foreach (ElementEx element in elements)
                                    {
                                        double resistance = element.el_Z_Re;
                                        double reactance = element.el_Z_Im;
                                        // The Zl impedance is subtracted only when one of its
                                        // parts is positive; otherwise the full Z is used.
                                        if (element.el_Zl_Re > 0.0 || element.el_Zl_Im > 0.0)
                                        {
                                            resistance -= element.el_Zl_Re;
                                            reactance -= element.el_Zl_Im;
                                        }

                                        lines.Add(new JLX(element.ly_xs, element.ly_ys, element.ly_zs, element.ly_xe, element.ly_ye, element.ly_ze, element.cs_d_m, element.cs_deq_m, element.Tag, element.C, element.CMain, element.S, 0, element.IDElectrode, element.idx, 0));
                                        // Loss per unit length is |I|^2 times the resistance over
                                        // dv_l. For example, I = 3+4i gives |I|^2 = 25, and with
                                        // resistance 2 and dv_l 5 the real loss is 10.
                                        lossRe = (Math.Pow(element.el_I_Re, 2.0) + Math.Pow(element.el_I_Im, 2.0)) * resistance / element.dv_l;
                                        lossIm = (Math.Pow(element.el_I_Re, 2.0) + Math.Pow(element.el_I_Im, 2.0)) * reactance / element.dv_l;
                                        lossValues.Add(new DistributionChartValues(Math.Sqrt(Math.Pow(lossRe, 2.0) + Math.Pow(lossIm, 2.0)), lossRe, lossIm, element.cs_d_m, System.Numerics.Complex.Zero));
                                    }

                                    UG.O(lines, lossValues, ref max_Global, ref min_Global, context.GResults.Modulus, context.GResults.Real, context.GResults.Imaginary, ref lineMax, ref lineMin);
                                    BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                                }
                                else
                                {
                                    context.GResults.Clear();
                                }

                                break;
                            }
                        case ResultsGraphType.MagneticForces:
                            {
                                // Force values are built only under PrimitiveGrounding. FCEMC only
                                // adjusts the time-domain limits, and any other module leaves all
                                // values untouched.
                                if (context.Module == XGSLabModule.PrimitiveGrounding)
                                {
                                    int elementIndex;
                                    // One buffer is reused for every element and rebuilt into a
                                    // DistributionChartValues each pass. Without force results, the previous element's
                                    // values carry over, or zeros for the first element.
                                    float[] forces = new float[4];
                                    foreach (ElementEx el in elements)
                                    {
                                        lines.Add(new JLX(el.ly_xs, el.ly_ys, el.ly_zs, el.ly_xe, el.ly_ye, el.ly_ze, el.cs_d_m, el.cs_deq_m, el.Tag, el.C, el.CMain, el.S, 0, el.IDElectrode, el.idx, 0));

                                        float unitFactor = 1f;
                                        // Imperial projects scale the forces through ImperialConversion.CN.
                                        unitFactor = ((length_Units == ProjectUnits.International) ? unitFactor : ImperialConversion.CN(unitFactor));
                                        if (context.PostPro.ResEMaF != null)
                                        {
                                            // Finds the element's column in the force results by
                                            // its idx, not by its position in elements.
                                            elementIndex = context.PostPro.ResEMaF.ElemIdx.IndexOf(el.idx);
                                            for (int component = 0; component < forces.Length; component++)
                                            {
                                                // Each of the four components is scaled by
                                                // unitFactor and divided by the element's dv_l.
                                                forces[component] = unitFactor * context.PostPro.ResEMaF.EMagnForcesSum.Values[component][elementIndex] / (float)el.dv_l;
                                            }
                                        }

                                        forceValues.Add(new DistributionChartValues(forces));
                                    }

                                    // The flag order is modulus, x, y, z, matching the four force
                                    // components.
                                    List<bool> lists = new List<bool>(4)
                                    {
                                        context.EMagnForcesResults.Fmod2Plot,
                                        context.EMagnForcesResults.Fx2Plot,
                                        context.EMagnForcesResults.Fy2Plot,
                                        context.EMagnForcesResults.Fz2Plot
                                    };

                                    UG.O(lines, forceValues, ref max_Global, ref min_Global, lists, ref lineMax, ref lineMin, checkComplex);
                                    BEX.O(min_Global, max_Global, ref minR_Global, ref maxR_Global, decimalPlaces);
                                }
                                else if (context.Module == XGSLabModule.FCEMC)
                                {
                                    // Unlike the other FCEMC branches, only MaxRTD is reset here;
                                    // MinRTD is left as it is.
                                    TDParameter tDPara = YB.krw(context);
                                    context.EMagnForcesResults.MaxTD = (float)tDPara.tc;
                                    if (context.EMagnForcesResults.MaxRTD <= context.EMagnForcesResults.MinRTD)
                                    {
                                        context.EMagnForcesResults.MaxRTD = (float)tDPara.tc;
                                    }
                                }

                                break;
                            }
                    }
                }

                // Under FCEMC nothing is written here, so the ranges stored earlier remain.
                // Otherwise both result objects receive the same range, whatever the graph type.
                if (context.Module != XGSLabModule.FCEMC)
                {
                    context.GResults.Min = min_Global;
                    context.GResults.MinR = minR_Global;
                    context.GResults.Max = max_Global;
                    context.GResults.MaxR = maxR_Global;
                    context.GResults.EstMax = estimatedMax;
                    context.GResults.LineMax = lineMax;
                    context.GResults.LineMin = lineMin;
                    // EMagnForcesResults stores Min and Max as float, so they are narrowed from
                    // double here.
                    context.EMagnForcesResults.Min = (float)min_Global;
                    context.EMagnForcesResults.MinR = minR_Global;
                    context.EMagnForcesResults.Max = (float)max_Global;
                    context.EMagnForcesResults.MaxR = maxR_Global;
                    context.EMagnForcesResults.LineMax = lineMax;
                    context.EMagnForcesResults.LineMin = lineMin;
                }
            }
            catch (Exception ex)
            {
                // Any exception above ends the method here, and its message is appended to the
                // text from GDN.O(304753) before being passed to VL.NN. If the error came earlier,
                // the final write block never runs.
                VL.NN(GDN.O(304753) + ex.Message);
            }
        }

        /// <summary>
        /// Returns a list that is all false except possibly at the first index where current and
        /// previous differ; that entry is set to the negation of current. previous must be at least
        /// as long as current, and the result has previous.Count entries. For example, current
        /// [F,F,T] against previous [T,F,T] gives [T,F,F] with changed true. A change from false to
        /// true leaves the result all false, but changed is still true.
        /// </summary>
        public static System.Collections.Generic.List<bool> O(System.Collections.Generic.List<bool> current, System.Collections.Generic.List<bool> previous, out bool changed)
        {
            System.Collections.Generic.List<bool> result = new System.Collections.Generic.List<bool>(current.Count);
            // Fills the result with one false entry for each element of previous; the element
            // values themselves are ignored.
            using (System.Collections.Generic.List<bool>.Enumerator enumerator = previous.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    _ = enumerator.Current;
                    result.Add(item: false);
                }
            }
            // -10 marks "no difference found yet". Any real index is 0 or more, which the check
            // below relies on.
            var changedIndex = -10;
            changed = false;
            for (int i = 0; i < current.Count; i++)
            {
                if (current[i] != previous[i])
                {
                    changedIndex = i;
                }
                // The loop stops at the first difference, so later differences never affect the
                // result.
                if (changedIndex > -1)
                {
                    result[changedIndex] = !current[changedIndex];
                    changed = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Converts a real/imaginary pair into magnitude and phase, handling infinite parts before
        /// building a Complex. The checks run in a fixed order, so a pair with both parts infinite
        /// takes its phase from the real part. For example, (+inf, +inf) gives phase 0.
        /// </summary>
        public static void O(double real, double imaginary, ref double magnitude, ref double phase)
        {
            if (real == double.PositiveInfinity)
            {
                magnitude = double.PositiveInfinity;
                phase = 0.0;
                return;
            }

            // Negative infinite real gives infinite magnitude with phase pi.
            if (real == double.NegativeInfinity)
            {
                magnitude = double.PositiveInfinity;
                phase = Math.PI;
                return;
            }

            // An infinite imaginary part with a finite real part gives infinite magnitude and a
            // phase of pi/2 for positive infinity, or the fixed negative value below for negative
            // infinity.
            if (imaginary == double.PositiveInfinity)
            {
                magnitude = double.PositiveInfinity;
                phase = Math.PI / 2.0;
                return;
            }

            if (imaginary == double.NegativeInfinity)
            {
                magnitude = double.PositiveInfinity;
                phase = -1.5707963267948966;
                return;
            }

            // Exact zero returns magnitude 0 and phase 0 directly.
            if (real == 0.0 && imaginary == 0.0)
            {

                magnitude = 0.0; phase = 0.0;
                return;
            }

            // All other inputs, including NaN, go through System.Numerics.Complex. For example,
            // (3, 4) gives magnitude 5 and phase atan2(4, 3), about 0.927 radians.
            System.Numerics.Complex value = new System.Numerics.Complex(real, imaginary);

            magnitude = value.Magnitude;
            phase = value.Phase;
        }
    }
}
