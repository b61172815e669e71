/*
 * Builds result distributions for the MainWindow form, plots them in graph windows, creates new
 * projects from a save dialog, and sets up the CAD manager and the project detail panel. The
 * plotting method O runs an MMN calculation for the chosen graph view and graph type, then stops
 * and reports if that calculation logged errors. Otherwise it draws the results through CEX into
 * two bitmaps and hands them to ShowGraph, either in a new GraphForm with profile or forces data
 * or, when a precalculated container FN is given, as finished bitmaps only. GX creates, loads and
 * opens a project, then calls OX to prepare the shared CadManager, and all of these methods share
 * state through moApp. The panel's button events reach NN through CommandName, which turns a click
 * into a command key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using PRIROBEXLibrary.Enums;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using XglCadLibrary.Controls;
using Properties = XGSLab.Properties;

namespace A
{
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Calculates a result distribution and plots it in a graphics view.
        /// </summary>
        /// <param name="O">Graphic view to plot</param>
        /// <param name="AN">Graph type to plot</param>
        /// <param name="NN">A list of distributions of each component</param>
        /// <param name="XN">Cursor index</param>
        /// <param name="FN">Precalculated graph distribution container. If null the graph panel is built in this method</param>
        /// <param name="JN">True to plot the modulus</param>
        /// <param name="EN">True to plot the real part</param>
        /// <param name="CN">True to plot the imaginary part</param>
        /// <param name="UN">Graph view container</param>
        /// <param name="RN">Components to plot for electromagnetic forces</param>
        public void O(string O,  ResultsGraphType AN, List<TextBoxDistrib> NN, int XN, DistribPicVariable FN, bool JN = false, bool EN = false, bool CN = false, GraphForm UN = null, CRX RN = null)
        {
            // Everything runs inside one try, so any exception from the calculation, a map lookup,
            // enum parsing or drawing ends in the catch at the bottom. That catch reports the
            // exception through Messages and does not rethrow it.
            try
            {
                // Get the array of nodes
                List<int> arrIdx = new List<int>();

                // Declarations
                MMN ltc = new MMN(moApp);
                PlotArea d;
                Bitmap e, f;
                double i, k;
                string s;
                Distributions le;

                // Electromagnetic forces are calculated per component from a flag list, while
                // every other graph type is calculated with the three modulus, real and imaginary
                // switches.
                if (AN.Equals(ResultsGraphType.EMagnForces))
                {
                    // The shared forces container is created lazily with one slot per element in
                    // OnElements. An existing container is reused as it is and is not resized
                    // here.
                    if (null == moApp.PostPro.ResEMaF)
                        moApp.PostPro.ResEMaF = new FD_MF_EF_Forces(moApp.OnElements.Count);

                    // When the caller gives no component set, a default CRX is built from the four
                    // field part names, in this order: module, real, imaginary, magnetic phase.
                    if (null == RN)
                    {
                        List<string> parts = new List<string>();
                        parts.Add(FieldPart.Module.ToString());
                        parts.Add(FieldPart.Real.ToString());
                        parts.Add(FieldPart.Imag.ToString());
                        parts.Add(FieldPart.MagneticPhase.ToString());
                        RN = new CRX(parts);
                    }
                    // The graph view is looked up by the name O. The flags are passed exactly as
                    // they are now, because the fallback that fills all-false flags from the
                    // stored results runs only later and so does not change this calculation.
                    ltc.O(AJX.GraphViewMap[O], AN, FN, RN.ComponentPlotFlag);
                }
                else // Others calculation
                    ltc.O(AJX.GraphViewMap[O], AN, FN, JN, EN, CN);

                // Any calculation error stops the method before any bitmap or window is created.
                // Each error is forwarded on its own, and when Messages is null the errors are
                // dropped without a trace.
                if (ltc.Errors.Count > 0)
                {
                    if (null != Messages)
                        foreach (MessageEntry error in ltc.Errors)
                            Messages.O(error);
                    return;
                }

                foreach (JLX line in ltc.Lines)
                {
                    // Each plotted line is mapped back to the element whose Tag equals the line's
                    // tag (fd: MMN makes each line with its element's Tag). This expects exactly one
                    // match per tag: a duplicate makes SingleOrDefault throw, and the catch below
                    // reports it as a plot error.
                    arrIdx.Add(moApp.OnElements.SingleOrDefault(element => element.Tag == line.fd).IDRef);
                }

                // Enum.Parse throws when the stored unit setting is not a ProjectUnits name, so a
                // bad setting sends control to the catch and nothing is plotted.
                ProjectUnits at_ = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.FN);

                // The chart bitmap e is one pixel larger than the plot area in each direction. For
                // example, ImpHeight 600 and XN 400 give a 600 by 400 plot area drawn into a 601
                // by 401 bitmap.
                d = new PlotArea(0, 0, this.moApp.Settings.ImpHeight, this.moApp.Settings.XN);
                e = new Bitmap(this.moApp.Settings.ImpHeight + 1, moApp.Settings.XN + 1);
                f = new Bitmap(HFX.UN, HFX.CN + 1); // for GIF animations
                // i and k keep the value 0 and are used only as ShowGraph's first argument and as
                // SetProfileData's k argument.
                i = 0;
                k = 0;
                s = "";

                Pen lj = new Pen(Color.Blue);
                lj.DashStyle = (System.Drawing.Drawing2D.DashStyle)moApp.Settings.VN;

                // The distribution type is chosen once from the graph type and shared by every
                // case of the switch below.
                le = AJX.GraphDistMap[AN]; // Set type of distribution

                if (AN.Equals(ResultsGraphType.EMagnForces))
                {
                    // The stored force component choices replace the flags only when all four are
                    // off. A partial selection, such as only flag 1 on, is kept as it is. Indices
                    // 0 to 3 are read, so the list must hold at least four entries.
                    if( !RN.ComponentPlotFlag[0]
                        && !RN.ComponentPlotFlag[1]
                        && !RN.ComponentPlotFlag[2]
                        && !RN.ComponentPlotFlag[3] )
                    {
                        RN.ComponentPlotFlag[0] = moApp.EMagnForcesResults.Fmod2Plot;
                        RN.ComponentPlotFlag[1] = moApp.EMagnForcesResults.Fx2Plot;
                        RN.ComponentPlotFlag[2] = moApp.EMagnForcesResults.Fy2Plot;
                        RN.ComponentPlotFlag[3] = moApp.EMagnForcesResults.Fz2Plot;
                    }
                    ((CRX)ltc.EMaF).ComponentPlotFlag.Clear();
                    foreach (bool flag in RN.ComponentPlotFlag)
                        ((CRX)ltc.EMaF).ComponentPlotFlag.Add(flag);

                }
                else
                {
                    // Only when none of the three parts was requested are the project's stored
                    // modulus, real and imaginary choices used. Any explicit selection overrides
                    // all three stored values.
                    if (!JN && !EN && !CN)
                    {
                        JN = moApp.GResults.Modulus;
                        EN = moApp.GResults.Real;
                        CN = moApp.GResults.Imaginary;
                    }
                }

                // Every case builds chart values, but it draws only when the view name O equals
                // HFX.GJ. For other views the calculation result is not drawn, and a graph type
                // with no case here draws nothing either.
                switch (AN)
                {
                    case ResultsGraphType.CAbsorptionCurrent:
                        {
                            // Combines the calculated value arrays with the GResults bounds: the
                            // overall maximum and minimum, their real counterparts, and the line
                            // maximum and minimum.
                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);
                            
                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.CAbsorptionCurrent);
                                // The window caption is the current time, formatted with the
                                // pattern string from GDN.O(5105). Every case does this the same
                                // way.
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                // CEX draws onto the new window's drawing surface and fills e with
                                // the chart and f with the second image. The call uses the
                                // GResults limits and the display settings.
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);
                                // Without a precalculated container, the chart is shown in this
                                // window along with its profile data. With one, only the finished
                                // bitmaps are shown, in a separate window made by O(Bitmap,
                                // Bitmap, EnumerationGraph).
                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.CAbsorptionCurrent);
                                    // The as-cast yields null when the window's panel is not a
                                    // UKN, and that null is passed on to SetProfileData unchecked.
                                    UKN panel = UN.dwx as UKN;
                                    // The last text argument is the profile title from GDN, and
                                    // its key differs between graph types.
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList, ltc.ConductorIdx,
                                        ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues, ltc.ImaginaryValues, NN, ltc.ZoneNames,
                                        GDN.O(29138), moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.CAbsorptionCurrent);
                            }
                        }
                        break;
                    case ResultsGraphType.IflGroundingSystem:
                        {

                            // Follows the same steps as the absorption current case, differing
                            // only in the graph type and the profile title key 29149.
                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);

                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.IflGroundingSystem);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);
                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.IflGroundingSystem);
                                    UKN panel = UN.dwx as UKN;
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList, ltc.ConductorIdx,
                                        ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues, ltc.ImaginaryValues, NN, ltc.ZoneNames,
                                        GDN.O(29149), moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.IflGroundingSystem);
                            }
                        }
                        break;
                    case ResultsGraphType.PotentialDifferenceTouch :
                        {
                            // Follows the same steps, using the touch difference graph type and
                            // title key 29162.
                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);

                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.PotentialDifferenceTouch);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);
                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.PotentialDifferenceTouch);
                                    UKN panel = UN.dwx as UKN;
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList, ltc.ConductorIdx,
                                        ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues, ltc.ImaginaryValues, NN, ltc.ZoneNames,
                                        GDN.O(29162), moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.PotentialDifferenceTouch);
                            }
                        }
                        break;
                    case ResultsGraphType.PotentialDifferenceStep:
                        {
                            // Follows the same steps, using the step difference graph type and
                            // title key 29169.
                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);

                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.PotentialDifferenceStep);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);
                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.PotentialDifferenceStep);
                                    UKN panel = UN.dwx as UKN;
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList, ltc.ConductorIdx,
                                        ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues, ltc.ImaginaryValues, NN, ltc.ZoneNames,
                                        GDN.O(29169), moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.PotentialDifferenceStep);
                            }
                        }
                        break;
                    case ResultsGraphType.PotentialGridStep:
                        {
                            // Follows the same steps, using the grid step graph type and title key
                            // 29176.
                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);

                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.PotentialGridStep);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);
                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.PotentialGridStep);
                                    UKN panel = UN.dwx as UKN;
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList, ltc.ConductorIdx,
                                        ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues, ltc.ImaginaryValues, NN, ltc.ZoneNames,
                                        GDN.O(29176), moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.PotentialGridStep);
                            }
                        }
                        break;
                    case ResultsGraphType.PotentialGridTouch:
                        {
                            // Follows the same steps, using the grid touch graph type and title
                            // key 29162, the same key as the touch difference case.
                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);

                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.PotentialGridTouch);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);
                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.PotentialGridTouch);
                                    UKN panel = UN.dwx as UKN;
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList, ltc.ConductorIdx,
                                        ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues, ltc.ImaginaryValues, NN, ltc.ZoneNames,
                                        GDN.O(29162), moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.PotentialGridTouch);
                            }
                        }
                        break;
                    case ResultsGraphType.EMagnForces:
                        {
                            // Uses the constructor overload that takes the forces container
                            // ltc.EMaF, with bounds from EMagnForcesResults instead of GResults.
                            DistributionChartValues values = new DistributionChartValues(ltc.EMaF, moApp.EMagnForcesResults.Max, moApp.EMagnForcesResults.Min, moApp.EMagnForcesResults.MaxR, moApp.EMagnForcesResults.MinR, moApp.EMagnForcesResults.LineMax, moApp.EMagnForcesResults.LineMin);

                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.EMagnForces);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                double zero = 0;
                                // zero fills the two slots that other cases fill with SmallHoli
                                // and ReachDist. The extra false and RN arguments pass the
                                // component selection on to the drawing.
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.EMagnForcesResults.Limit1, moApp.EMagnForcesResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, zero, zero, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f, false, RN);

                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.EMagnForces);
                                    UKN panel = UN.dwx as UKN;
                                    // The forces panel gets the whole calculator and the forces
                                    // results, rather than the separate profile lists that
                                    // SetProfileData takes.
                                    UN.SetForcesData(panel, ltc, moApp.EMagnForcesResults, k, moApp.Settings.QN, NN, moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.EMagnForces);
                            }
                        }
                        break;
                    case ResultsGraphType.Potential:
                        {
                            // Follows the same steps, using the potential graph type and title key
                            // 29149.
                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);

                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.Potential);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);

                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.Potential);
                                    UKN panel = UN.dwx as UKN;
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList, ltc.ConductorIdx,
                                        ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues, ltc.ImaginaryValues, NN, ltc.ZoneNames,
                                        GDN.O(29149), moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.Potential);
                            }
                        }
                        break;
                    case ResultsGraphType.PotentialGround:
                        {
                            // Follows the same steps, using the ground potential graph type and
                            // title key 29162.
                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);

                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.PotentialGround);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);

                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.PotentialGround);
                                    UKN panel = UN.dwx as UKN;
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList, ltc.ConductorIdx,
                                        ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues, ltc.ImaginaryValues, NN, ltc.ZoneNames,
                                        GDN.O(29162), moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.PotentialGround);
                            }
                        }
                        break;
                    case ResultsGraphType.Ep:
                        {


                            DistributionChartValues values = new DistributionChartValues(ltc.Values, ltc.RealValues, ltc.ImaginaryValues, moApp.GResults.Max, moApp.GResults.Min, moApp.GResults.MaxR, moApp.GResults.MinR, moApp.GResults.LineMax, moApp.GResults.LineMin);
                            if (O == HFX.GJ)
                            {
                                UN = new GraphForm(moApp, EnumerationGraph.Ep);
                                UN.Text = DateTime.Now.ToString(GDN.O(5105));
                                new CEX(UN.dwx.ftu).O(ltc.Ltot, le, ltc.Lines, NN, values, d, JN, EN, CN, moApp.GResults.Limit1, moApp.GResults.Limit2, ltc.GPRItems, ltc.ZItems, Properties.Settings.Default.ShowSymb, Properties.Settings.Default.ShowDistribMaxMin, Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, moApp.GResults.SmallHoli, moApp.GResults.ReachDist, moApp.Settings.JN, arrIdx, moApp.Settings.EN, "", e, f);
                                if (null == FN)
                                {
                                    this.ShowGraph(i, ref e, ref f, UN, EnumerationGraph.Ep);
                                    UKN panel = UN.dwx as UKN;
                                    // This case passes s as the profile title instead of a GDN
                                    // text, and s keeps the value it was given before the switch.
                                    UN.SetProfileData(panel, k, JN, EN, CN, moApp.GResults, moApp.Settings.QN, ltc.Ltot, ltc.TagList,
                                        ltc.ConductorIdx, ltc.Lines, ltc.DistanceList, ltc.Values, ltc.RealValues,
                                        ltc.ImaginaryValues, NN, ltc.ZoneNames, s, moApp.Settings.O);
                                }
                                else
                                    this.O(e, f, EnumerationGraph.Ep);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // When Messages is null, the exception is swallowed and leaves no report.
                if (null != Messages)
                    Messages.O(MessageKind.ERROR, GDN.O(29187), ex.Message, false);
            }
        }

        /// <summary>
        /// Creates a new project from a save dialog, then loads and opens it, records it in the
        /// history and registry, and resets the panels and toolbar for it. A cancelled dialog
        /// changes nothing.
        /// </summary>
        public void GX()
        {
            try
            {
                // The filter and default extension come from GDN texts. RestoreDirectory keeps the
                // dialog from changing the process's current directory.
                SaveFileDialog dialog = new SaveFileDialog() { Filter = GDN.O(29228), FilterIndex = 1, DefaultExt = GDN.O(29321), RestoreDirectory = true };
                string path = moApp.Registry.LastPrjPath;
                dialog.InitialDirectory = path;
                // When the remembered folder no longer exists, the dialog starts in the current
                // project's documents folder instead.
                if (!Directory.Exists(path))
                    dialog.InitialDirectory = moApp.Project.DocumentsFolder;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Every path after the dialog goes through the finally block, so the WaitCursor.AN
                    // call there is always made after this call, even on early return or error.
                    A.WaitCursor.O();
                    // The chosen folder is saved to the registry before the project is created, so
                    // it stays remembered even if the load below fails.
                    moApp.Registry.LastPrjPath = Path.GetDirectoryName(dialog.FileName);
                    moApp.Registry.Save();

                    moApp.Project.DocumentsFolder = Path.GetDirectoryName(dialog.FileName);
                    // The project must be created before LoadProject reads it. If loading fails
                    // the method returns, skipping OpenProject and every later step except the
                    // finally block.
                    moApp.Project.CreateProject(dialog.FileName);

                    if (!moApp.Project.LoadProject(dialog.FileName, false, true))
                        return;

                    moApp.Project.OpenProject(true);

                    // Add to history files
                    moApp.HistoryFiles.Add(moApp.Project.DatabasePath + GDN.O(29334) + moApp.Project.ProjectName);
					moApp.HistoryFiles.Save();
					TX();
					
                    // Save the path after the save op
                    moApp.Registry.LastPrjPath = Path.GetDirectoryName(moApp.Project.DatabasePath);
                    moApp.Registry.Save();

                    // Update the title
                    UpdateProjectCaption();
                    // Only a project with a non-empty name gets the success message and the reset
                    // below.
                    if (moApp.Project.ProjectName != "") // Imported projects
                    {
                        Messages.O(MessageKind.SUCCESS, HFX.UF, GDN.O(29337) + moApp.Project.ProjectName, false);
                        // The status is set so that the grid counts as not calculated, and the
                        // soil resistivity and permittivity values fetched through YB.ksg are set
                        // to 0.
                        moApp.Status.Value = XGSLabStatusEnum.GRID_NOT_CALCULATED;
                        XGSLabData.db.SoilParameter soilpar = YB.ksg(moApp);
                        soilpar.rhoe_lf = 0;
                        soilpar.epsre_hf = 0;
                        soilpar.rho1_lf = 0;
                        soilpar.rho2_lf = 0;
                        // The project variables fetched through YB.krx get the gap flag set and
                        // the insulated connection flag cleared.
                        XGSLabData.db.ProjectVariable projvar = YB.krx(moApp);
                        projvar.od_GapFlag = true;
                        projvar.od_InsulatedConnection = false;
                    }

                    // The CAD manager is prepared only after the project is open, followed by the
                    // toolbar and panel updates for the project's module.
                    OX();
                    // Toolbar management
                    bool bITRC = O(moApp.Module);
                    O(PanelPages.Waveform);
                    // Resets the detail panel's fragment level to 3 and selects page ael before
                    // the final IN call.
                    DetailPanel.DefaultFragLevel(3);
                    ady.SelectedPage = ael;

                    IN();
                }
                return;
            }
            catch (Exception ex)
            {
                // Any failure, including one from creating or loading the project, is passed to
                // VL.NN as a GDN text followed by the exception message, and the method then
                // returns.
                A.VL.NN(GDN.O(29362) + ex.Message);
                return;
            }
            finally
            {
                // This runs after a normal end, an early return or a caught error alike, and also
                // after a cancelled dialog.
                WaitCursor.AN();
            }
        }

        /// <summary>
        /// Creates the shared CadManager the first time it is needed, and then runs its EN and XN
        /// steps on every call.
        /// </summary>
        private void OX()
        {
            // Handler O is subscribed only when the manager is created, so calling OX again does
            // not attach it a second time.
            if (null == moApp.CadManager)
            {
                moApp.CadManager = new CadManager(moApp, true);
                ((KL)moApp.CadManager).O += new WL(O);
            }
            moApp.CadManager.EN();
            bool result = moApp.CadManager.XN(moApp);
        }
        /// <summary>
        /// Calls the eight UFX methods on the project context, each with true, and then calls YB.O.
        /// If any call throws, the rest are skipped and the exception is logged through VL.O with a
        /// GDN text.
        /// </summary>
        private void ZX()
        {
            try
            {
                UFX.AN(moApp.Project.ctx, true);
                UFX.NN(moApp.Project.ctx, true);
                UFX.XN(moApp.Project.ctx, true);
                UFX.JN(moApp.Project.ctx, true);
                UFX.EN(moApp.Project.ctx, true);
                UFX.CN(moApp.Project.ctx, true);
                UFX.UN(moApp.Project.ctx, true);
                UFX.FN(moApp.Project.ctx, true);

                YB.O(moApp);
            }
            catch (Exception ex)
            {
                A.VL.O(GDN.O(29385), ex);
            }
        }
        /// <summary>
        /// For the induced current module, the soil calculation model is forced to 0.
        /// </summary>
        private void O(SoilParameter soilParameter, XGSLabModule module)
        {
            if (XGSLabModule.INDUCED_CURRENT == module)
                soilParameter.CalcModel = 0;
            else
            {
                if (soilParameter.CalcModel == 0)
                    soilParameter.CalcModel = 0;
            }
        }

        /// <summary>
        /// Creates the detail panel only once. Its three handlers are attached only at creation, so
        /// repeated calls cannot subscribe them twice.
        /// </summary>
        private void SX()
        {
            if (DetailPanel == null)
            {
                DetailPanel = new ProjectPanelControlEx();
                DetailPanel.Top = 0;
                // The panel starts at a left offset of -400 and a top offset of 0 in its
                // container.
                DetailPanel.Left = -400;
                DetailPanel.OnClickButton += RN;
                DetailPanel.OnClickButtonXgl += VN;
                DetailPanel.OnTextInput += IN;
            }
        }
        /// <summary>
        /// Finds the drawing windows for the graph type named by the caption, brings the last one
        /// found to the front and zooms it to fit its visible layer.
        /// </summary>
        private void AN(string caption)
        {
            EnumerationGraph graphType = kub(caption);
            // Documents are matched by the title that the graph properties store for the graph
            // type resolved by kub.
            List<XglDrawBox> list = ((OJX)DocumentsHelper).O<XglDrawBox>(moApp.Properties.Graphics.GraphTitles[graphType]);
            // A null or empty result means no window is open for this graph, and nothing happens.
            if (list?.Any() != true) return;

            // Only the last matching window is used. A null entry there is tolerated by the null
            // checks before the zoom call.
            XglDrawBox graph = list.Last();
            graph?.BringToFront();
            if (graph == null) return;

            // Fits the zoom to the visible layer, whose key is the enum value's name.
            graph.CalcAreaZoomFit(XglAreaLayers.VISIBLE.ToString());
        }

        /// <summary>
        /// Shows finished chart bitmaps (the graph and its legend) when the distribution was worked
        /// out before (O's FN given, "only the finished bitmaps are shown"): a new graph window of the
        /// type, captioned with the time as O's own windows, gets them through ShowGraph, as MainWindow.XR
        /// shows saved charts (a GraphForm of the type, DisplayImage).
        /// </summary>
        private void O(Bitmap graph, Bitmap legend, EnumerationGraph graphType)
        {
            GraphForm form = new GraphForm(moApp, graphType);
            form.Text = DateTime.Now.ToString(GDN.O(5105));
            // Passes 0.0 as the first argument, the same value that the main plotting method
            // passes through i.
            this.ShowGraph(0.0, ref graph, ref legend, form, graphType);
        }

        /// <summary>
        /// The project panel's button clicks (OnClickButton; the designer's item age): the command
        /// key is the clicked button's or item's name, which NN dispatches (NN is called from
        /// nowhere else; the panel's text input handler IN also goes by the sender's name).
        /// </summary>
        private void RN(object sender, EventArgs e)
        {
            // The key can be null when the click carries no item and the sender is not a Control,
            // and NN receives it as null.
            NN(CommandName(sender, e));
        }

        /// <summary>
        /// The panel's drawing (Xgl) button clicks (OnClickButtonXgl; the designer's item afv): the
        /// same command keys (the panel sends a debug button to either event by module), dispatched
        /// by NN. What the Xgl event adds to the dispatch is in no file.
        /// </summary>
        private void VN(object sender, EventArgs e)
        {
            // Builds the key the same way as RN, so a button gives the same key whichever of the
            // two events raised it.
            NN(CommandName(sender, e));
        }

        /// <summary>
        /// Resolves a click to a command name: an ItemClickEventArgs with an item gives the item's
        /// Name, ahead of any sender. Otherwise a Control sender gives its own Name, and anything
        /// else gives null.
        /// </summary>
        private static string CommandName(object sender, EventArgs e)
        {
            DevExpress.XtraBars.ItemClickEventArgs itemClick = e as DevExpress.XtraBars.ItemClickEventArgs;
            if (itemClick != null && itemClick.Item != null)
            {
                return itemClick.Item.Name;
            }
            Control control = sender as Control;
            return control != null ? control.Name : null;
        }
    }
}
