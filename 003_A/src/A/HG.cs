/*
 * Splits each conductor's segments into chains of numbered elements, then gives every element its
 * impedances and end terms, for either the "On" set (OnElements, Lines.On3D) or the "Off" set
 * (OffElements, Lines.Off3D). The two public entry points that take two lists clear their target
 * collection, run the mesh builder (the overload ending in a bool) and then the impedance pass
 * (the overload taking an SPD list and a double), in that order. The impedance pass finds elements
 * by the segment, conductor and element numbers that the mesh builder wrote. Both passes also
 * write back to the Conductors and Segments entities of ffh.Project.ctx, changing element counts,
 * sources and end impedances. Two smaller overloads remove a conductor's segments or its already
 * built elements, and the overloads that have a try block hand exceptions to this.XN(exception)
 * instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace A
{
    /// <summary>
    /// Every method works on state reached through ffh: the project context, the module, the soil
    /// model, and the element and line collections. The class holds no fields of its own between
    /// calls.
    /// </summary>
    public class HG : YIN
    {
        public HG(IApplication O) : base(O)
        {
        }

        /// <summary>
        /// Full rebuild of the On set for the given conductors into AN; Sockets projects are left
        /// untouched. The order matters: OnElements is cleared before the mesh builder runs, and
        /// the mesh builder must finish before the impedance pass reads element numbers. BVN.O
        /// builds the SPD list for the impedance pass from the freshly built AN and O, and the
        /// frequency argument is the project variable's od_Fq.
        /// </summary>
        public void XN(List<XGSLabData.db.Conductors> O, List<XGSLab.ElementEx> AN)
        {
            if (this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.Sockets)
            {
                return;
            }
            this.ffh.Lines.On3D?.Clear();
            // Both counters are raised before any other work, so they change even when a later
            // step ends in an exception inside one of the passes.
            this.ffh.Properties.Counters[XGSLabGlobals.Enums.CounterEnum.BoundaryLine]++;
            this.ffh.Properties.Counters[XGSLabGlobals.Enums.CounterEnum.BoundaryACDC]++;
            // Both lookups are taken before OnElements is cleared. The connection list is used
            // only at the end, to refresh the node set.
            XGSLabData.db.ProjectVariable projectVariable = YB.krx(this.ffh);
            List<XGSLabData.db.Connections> list = YB.kss(this.ffh);
            // The mesh builder appends to AN and renumbers only what is already in it. Only
            // OnElements is emptied here, so old entries in AN stay unless AN is that same list.
            this.ffh.OnElements.Clear();
            // true selects the On behaviour of the mesh builder: in the uniform-soil and
            // cosh-curve paths, refCounter is reseeded from the largest IDRef in OnElements.
            XN(O, AN, true);
            // The SPD items come from BVN.O(AN, O). An item that matches an element and has
            // Triggered false replaces that end's added impedance with HFX.IX.
            XN(O, AN, BVN.O(AN, O), projectVariable.od_Fq);
            // The detail panel is refreshed only when the scheduler is off. A null DetailPanel is
            // skipped by the null-conditional call.
            if (!this.ffh.Properties.Scheduler.On)
            {
                MainWindow.DetailPanel?.RefreshDataElements();
            }
            // The node set is created on first use and then refreshed with the connections read
            // before the rebuild.
            if (this.ffh.Nodes == null)
            {
                this.ffh.Nodes = new FQN(this.ffh);
            }
            this.ffh.Nodes.XN(list);
            BVN.NN(this.ffh);
        }

        /// <summary>
        /// Rebuild of the Off set. This method does not test for Sockets itself, because both
        /// passes return early for Sockets. It does not touch the counters or the node set, and it
        /// calls BVN.NN before the rebuild instead of after. It passes an empty SPD list, so no end
        /// impedance is ever swapped for HFX.IX.
        /// </summary>
        public void FN(List<XGSLabData.db.Conductors> O, List<XGSLab.ElementEx> AN)
        {
            List<JLX> list = this.ffh.Lines.Off3D;
            // Off3D is created lazily, which is why this uses a null-conditional clear. The
            // removal overload creates it with Lines.O(null, null, null).
            list?.Clear();
            XGSLabData.db.ProjectVariable projectVariable = YB.krx(this.ffh);
            // BVN.NN runs here before OffElements is cleared, while the On rebuild calls it as its
            // last step.
            BVN.NN(this.ffh);
            this.ffh.OffElements.Clear();
            VL.RN(GDN.O(5272));
            // false stops refCounter from being reseeded from OnElements in the uniform-soil and
            // cosh-curve paths. There it keeps counting from its value in earlier segments of the
            // same call, starting at 0.
            XN(O, AN, false);
            XN(O, AN, new List<XGSLab.Classes.SPDItem>(), projectVariable.od_Fq);
        }

        /// <summary>
        /// Deletes from the context every segment whose C equals the ID of one of the given
        /// conductors, then calls YB.O(ffh, false). With an empty list it returns before YB.O is
        /// reached.
        /// </summary>
        public void XN(List<XGSLabData.db.Conductors> O)
        {
            base.XN(1);
            try
            {
                // The segment snapshot is taken before any removal, so the loop can remove from
                // ctx.Segments while it walks the list.
                List<XGSLabData.db.Segments> list = this.ffh.Project.ctx.Segments.ToList();
                if (!O.Any())
                {
                    return;
                }
                foreach (XGSLabData.db.Conductors conductor in O)
                {
                    foreach (XGSLabData.db.Segments segment in list.Where(p => p.C == conductor.ID).OrderBy(p => p.idx).ToList())
                    {
                        this.ffh.Project.ctx.Segments.Remove(segment);
                    }
                }
                YB.O(this.ffh, false);
            }
            catch (System.Exception exception)
            {
                this.XN(exception);
            }
        }

        /// <summary>
        /// Removes from the On set (AN true) or the Off set (AN false) every element and every 3D
        /// line item whose C equals a given conductor's idx. This is the number InitElement stores
        /// in ElementEx.C. Here matching is by idx, while segment removal above matches by ID.
        /// </summary>
        public void XN(List<XGSLabData.db.Conductors> O, bool AN = true)
        {
            base.XN(1);
            try
            {
                List<XGSLab.ElementEx> list = new List<XGSLab.ElementEx>();
                List<JLX> list2 = new List<JLX>();
                List<JLX> list3 = new List<JLX>();
                if (AN)
                {
                    // The line lists are created before use, so this works before any rebuild has
                    // run. On lines are initialised from BVN.kxb(ffh), and Off lines with three
                    // nulls.
                    if (this.ffh.Lines.On3D == null)
                    {
                        this.ffh.Lines.O(BVN.kxb(this.ffh));
                    }
                    list = this.ffh.OnElements;
                    list2 = this.ffh.Lines.On3D;
                    list3 = this.ffh.Lines.OnCondScr3D;
                }
                else
                {
                    if (this.ffh.Lines.Off3D == null)
                    {
                        this.ffh.Lines.O(null, null, null);
                    }
                    list = this.ffh.OffElements;
                    list2 = this.ffh.Lines.Off3D;
                    list3 = this.ffh.Lines.OffCondScr3D;
                }
                List<JLX> list4 = new List<JLX>();
                List<JLX> list5 = new List<JLX>();
                List<XGSLabData.db.Segments> list6 = this.ffh.Project.ctx.Segments.ToList();
                if (O.Any())
                {
                    foreach (XGSLabData.db.Conductors conductor in O)
                    {
                        // Each match set is turned into a list with ToList before removal, because
                        // removing from a list while a Where over it is still being enumerated
                        // would throw.
                        List<XGSLab.ElementEx> box = list.Where(p => p.C == conductor.idx).ToList();
                        list4 = list2.Where(p => p.C == conductor.idx).ToList();
                        list5 = list3.Where(p => p.C == conductor.idx).ToList();
                        foreach (XGSLab.ElementEx element in box)
                        {
                            list.Remove(element);
                        }
                        foreach (JLX item in list4)
                        {
                            list2.Remove(item);
                        }
                        foreach (JLX item in list5)
                        {
                            list3.Remove(item);
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                this.XN(exception);
            }
        }

        /// <summary>
        /// Mesh builder. It first normalises the conductors and segments for the current module and
        /// drops conductors that have no segment. It then walks each remaining conductor's segments
        /// in idx order and appends elements to AN. A segment becomes dv_N elements along a
        /// straight line, a straight line split at soil-layer boundaries, or a cosh curve, and the
        /// segment's and conductor's dv_N are rewritten to the count actually made. NN only decides
        /// whether refCounter is reseeded from OnElements in the uniform-soil and cosh-curve paths.
        /// </summary>
        public void XN(List<XGSLabData.db.Conductors> O, List<XGSLab.ElementEx> AN, bool NN = true)
        {
            base.XN(1);
            try
            {
                if (!O.Any())
                {
                    return;
                }
                if (this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.Sockets)
                {
                    return;
                }
                // elementCount starts at the largest idx already in AN and is the offset for new
                // element numbers. It is not reset after the renumbering below. Example: existing
                // idx values 3, 7 and 9 are renumbered 1, 2 and 3, yet the first new element still
                // gets idx 10.
                int elementCount = 0;
                if (AN.Count<XGSLab.ElementEx>() > 0)
                {
                    elementCount = AN.Max((XGSLab.ElementEx p) => p.idx);
                }
                // counter renumbers the existing elements. refCounter numbers the IDRef of source
                // ends and is shared with ApplyBoundary by ref. crossings and divisions come from
                // the layer-boundary test, and partCount and partEnd walk the parts of a segment
                // split at boundaries.
                int counter = 0;
                int lastConductorIdx = -1;
                int sourceFlag = 0;
                int refCounter = 0;
                int divisions = 0;
                int partEnd = 0;
                int crossings = 0;
                int partCount = 0;
                // These two values limit the boundary-split mesh. If its longest element is more
                // than 10 times its shortest, the parts are divided again with a target length of
                // at least 10 times the shortest and at least 20 times (Dm1 + 2·Tc)/1000.
                int maxLengthRatio = 10;
                int minLengthFactor = 20;
                // error drives the Newton loop for cosh-curve segments. It is set back to 1E+10
                // before each segment, so that loop always runs at least once.
                double error = 1E+10;
                bool flag = false;
                // soilLayers feeds the boundary test and the interpolated split points; only the
                // multi-layer straight path reads it.
                List<XGSLabData.db.SoilLayerItems> soilLayers = YB.ksh(this.ffh);
                List<LLX> points = new List<LLX>();
                List<int> mainIds = new List<int>();
                List<int> partCounts = new List<int>();
                List<int> removedIds = new List<int>();
                List<double> partLengths = new List<double>();
                List<double> elementLengths = new List<double>();
                LLX step = new LLX();
                // The library tables come from Local, the entities already tracked by the context,
                // and are reused for every LinkProperties built below.
                List<XGSLabData.db.LibConductors> libConductors = this.ffh.Project.ctx.LibConductors.Local.ToList();
                List<XGSLabData.db.LibSC> libSC = this.ffh.Project.ctx.LibSC.Local.ToList();
                List<XGSLabData.db.LibLines> libLines = this.ffh.Project.ctx.LibLines.Local.ToList();
                List<XGSLabData.db.LibCables> libCables = this.ffh.Project.ctx.LibCables.Local.ToList();
                List<XGSLabData.db.LibMaterials> libMaterials = this.ffh.Project.ctx.LibMaterials.Local.ToList();
                XGSLabData.Classes.Support.LinkProperties linkProperties = null;
                // allSegments also comes from Local, so tracked segments are included. It also
                // gains any default segment created below.
                List<XGSLabData.db.Segments> allSegments = this.ffh.Project.ctx.Segments.Local.ToList();
                List<XGSLabData.db.Segments> segments = new List<XGSLabData.db.Segments>();
                List<XGSLabData.db.Conductors> allConductors = new List<XGSLabData.db.Conductors>();
                // Grounding: every source, end voltage and end impedance on each conductor and its
                // segments is zeroed. Zets and Zete become positive infinity, the k factors 1, and
                // ly_a HFX.GN, which sends every segment down the straight-line path. dv_N is
                // raised to at least 1.
                if (this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.Grounding)
                {
                    for (int i = 0; i < O.Count<XGSLabData.db.Conductors>(); i++)
                    {
                        O[i].source_type = false;
                        O[i].ly_a = (double)HFX.GN;
                        O[i].el_Ees_Re = 0.0;
                        O[i].el_Ees_Im = 0.0;
                        O[i].el_Eee_Re = 0.0;
                        O[i].el_Eee_Im = 0.0;
                        O[i].el_Zes_Re = 0.0;
                        O[i].el_Zes_Im = 0.0;
                        O[i].el_VthLs = 0.0;
                        O[i].el_Zee_Re = 0.0;
                        O[i].el_Zee_Im = 0.0;
                        O[i].el_VthLe = 0.0;
                        O[i].el_zi_Re = 0.0;
                        O[i].el_zi_Im = 0.0;
                        O[i].el_Zs_Re = 0.0;
                        O[i].el_Zs_Im = 0.0;
                        O[i].el_Ze_Re = 0.0;
                        O[i].el_Ze_Im = 0.0;
                        O[i].el_Zets_Re = double.PositiveInfinity;
                        O[i].el_Zets_Im = double.PositiveInfinity;
                        O[i].el_VthTs = 0.0;
                        O[i].el_Zete_Re = double.PositiveInfinity;
                        O[i].el_Zete_Im = double.PositiveInfinity;
                        O[i].el_VthTe = 0.0;
                        O[i].el_ksr = 1.0;
                        O[i].el_ksi = 1.0;
                        O[i].el_kui = 1.0;
                        O[i].el_kur = 1.0;
                        O[i].el_J_Re_source = 0.0;
                        O[i].el_J_Im_source = 0.0;
                        O[i].el_I_Re_source = 0.0;
                        O[i].el_I_Im_source = 0.0;
                        O[i].dv_N = System.Math.Max(1, O[i].dv_N);
                        // Segments are matched on C equal to the conductor's ID, the database key,
                        // while the elements built later store conductor.idx instead.
                        segments = allSegments.Where(p => p.C == O[i].ID).OrderBy(p => p.idx).ToList();
                        foreach (XGSLabData.db.Segments current in segments)
                        {
                            current.source_type = false;
                            current.ly_a = (double)HFX.GN;
                            current.el_Ees_Re = 0.0;
                            current.el_Ees_Im = 0.0;
                            current.el_Eee_Re = 0.0;
                            current.el_Eee_Im = 0.0;
                            current.el_Zes_Re = 0.0;
                            current.el_Zes_Im = 0.0;
                            current.el_VthLs = 0.0;
                            current.el_Zee_Re = 0.0;
                            current.el_Zee_Im = 0.0;
                            current.el_VthLe = 0.0;
                            current.el_zi_Re = 0.0;
                            current.el_zi_Im = 0.0;
                            current.el_Zs_Re = 0.0;
                            current.el_Zs_Im = 0.0;
                            current.el_Ze_Re = 0.0;
                            current.el_Ze_Im = 0.0;
                            current.el_Zets_Re = double.PositiveInfinity;
                            current.el_Zets_Im = double.PositiveInfinity;
                            current.el_VthTs = 0.0;
                            current.el_Zete_Re = double.PositiveInfinity;
                            current.el_Zete_Im = double.PositiveInfinity;
                            current.el_VthTe = 0.0;
                            current.el_ksr = 1.0;
                            current.el_ksi = 1.0;
                            current.el_kui = 1.0;
                            current.el_kur = 1.0;
                            current.el_J_Re_source = 0.0;
                            current.el_J_Im_source = 0.0;
                            current.el_I_Re_source = 0.0;
                            current.el_I_Im_source = 0.0;
                            current.dv_N = System.Math.Max(1, current.dv_N);
                        }
                        // A conductor with no segment is removed from O and its ID is kept. i--
                        // makes the loop revisit the same index, which now holds the next
                        // conductor. Example: O = [A, B, C] with B empty; B goes at i = 1, i
                        // becomes 0, and the loop's increment brings it back to 1, which is now C.
                        if (segments.Count == 0)
                        {
                            removedIds.Add(O[i].ID);
                            O.Remove(O[i]);
                            i--;
                        }
                    }
                    // After the loop, this.XN() runs and the collected IDs go to CadManager.JN. A
                    // false result is reported through XL.O, and removedIds is then emptied.
                    this.XN();
                    if (!this.ffh.CadManager.JN(removedIds, true, false, true))
                    {
                        XL.O(this.ffh.CadManager.Errors, ""); // XN read as a value: the manager's error list (CadManager.Errors), as QJN shows it
                    }
                    removedIds.Clear();
                }
                else if (this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.Lightning || this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.EMField)
                {
                    for (int i = 0; i < O.Count<XGSLabData.db.Conductors>(); i++)
                    {
                        O[i].source_type = false;
                        O[i].ly_a = (double)HFX.GN;
                        O[i].el_ksr = 1.0;
                        O[i].el_ksi = 1.0;
                        O[i].el_kui = 1.0;
                        O[i].el_kur = 1.0;
                        O[i].el_V_Re_source = 0.0;
                        O[i].el_V_Im_source = 0.0;
                        O[i].el_J_Re_source = 0.0;
                        O[i].el_J_Im_source = 0.0;
                        O[i].el_I_Re_source = 0.0;
                        O[i].el_I_Im_source = 0.0;
                        O[i].dv_N = System.Math.Max(1, O[i].dv_N);
                        segments = allSegments.Where(p => p.C == O[i].ID).OrderBy(p => p.idx).ToList();
                        foreach (XGSLabData.db.Segments current2 in segments)
                        {
                            if (this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.EMField)
                            {
                                current2.ly_a = (double)HFX.GN;
                            }
                            current2.source_type = false;
                            current2.el_ksr = 1.0;
                            current2.el_ksi = 1.0;
                            current2.el_kui = 1.0;
                            current2.el_kur = 1.0;
                            current2.el_V_Re_source = 0.0;
                            current2.el_V_Im_source = 0.0;
                            current2.el_J_Re_source = 0.0;
                            current2.el_J_Im_source = 0.0;
                            current2.el_I_Re_source = 0.0;
                            current2.el_I_Im_source = 0.0;
                            current2.dv_N = System.Math.Max(1, current2.dv_N);
                        }
                        // The conductor's dv_N becomes the sum over its segments. Example: segment
                        // counts 0, 3 and 5 are first raised to 1, 3 and 5, so the conductor gets
                        // 9.
                        if (segments.Count > 0)
                        {
                            O[i].dv_N = segments.Sum((XGSLabData.db.Segments p) => p.dv_N);
                        }
                        if (segments.Count == 0)
                        {
                            removedIds.Add(O[i].ID);
                            O.Remove(O[i]);
                            i--;
                        }
                    }
                    this.XN();
                    if (!this.ffh.CadManager.JN(removedIds, true, false, true))
                    {
                        XL.O(this.ffh.CadManager.Errors, ""); // XN read as a value: the manager's error list (CadManager.Errors), as QJN shows it
                    }
                    removedIds.Clear();
                }
                else if (this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.FEMField)
                {
                    for (int i = 0; i < O.Count<XGSLabData.db.Conductors>(); i++)
                    {
                        if (O[i].el_V_Re_source != 0.0 || O[i].el_V_Im_source != 0.0 || O[i].el_I_Re_source != 0.0 || O[i].el_I_Im_source != 0.0 || O[i].el_J_Re_source != 0.0 || O[i].el_J_Im_source != 0.0)
                        {
                            Fragmentation.ResetConductorEl(O[i], true, true);
                        }
                        else
                        {
                            O[i].source_type = false;
                        }
                        // A voltage source and a J source are not kept on the same item. J is
                        // zeroed and flag is set, so a single warning is shown after the loop.
                        if (O[i].el_V_Re_source != 0.0 || O[i].el_V_Im_source != 0.0)
                        {
                            if (O[i].el_J_Re_source != 0.0 || O[i].el_J_Im_source != 0.0)
                            {
                                O[i].el_J_Re_source = 0.0;
                                O[i].el_J_Im_source = 0.0;
                                flag = true;
                            }
                        }
                        // ly_a is clamped to the range 1 to 1e6. Example: 0.2 becomes 1, and 5e6
                        // becomes 1e6.
                        if (O[i].ly_a > 1000000.0)
                        {
                            O[i].ly_a = 1000000.0;
                        }
                        if (O[i].ly_a < 1.0)
                        {
                            O[i].ly_a = 1.0;
                        }
                        // Inclination test: Asin(|ly_Ze − ly_Zs| / ly_L) is passed through XL.O,
                        // and a result above 60 sets the conductor's ly_a to the upper bound 1e6.
                        // Segments are only clamped and do not get this test.
                        if (XL.O(System.Math.Asin(System.Math.Abs(O[i].ly_Ze - O[i].ly_Zs) / O[i].ly_L)) > 60.0)
                        {
                            O[i].ly_a = 1000000.0;
                        }
                        segments = allSegments.Where(p => p.C == O[i].ID).OrderBy(p => p.idx).ToList();
                        foreach (XGSLabData.db.Segments current3 in segments)
                        {
                            if (current3.el_V_Re_source != 0.0 || current3.el_V_Im_source != 0.0 || current3.el_I_Re_source != 0.0 || current3.el_I_Im_source != 0.0 || current3.el_J_Re_source != 0.0 || current3.el_J_Im_source != 0.0)
                            {
                                Fragmentation.ResetConductorEl(current3, true, true);
                            }
                            else
                            {
                                current3.source_type = false;
                            }
                            if (current3.el_V_Re_source != 0.0 || current3.el_V_Im_source != 0.0)
                            {
                                if (current3.el_J_Re_source != 0.0 || current3.el_J_Im_source != 0.0)
                                {
                                    current3.el_J_Re_source = 0.0;
                                    current3.el_J_Im_source = 0.0;
                                    flag = true;
                                }
                            }
                            if (current3.ly_a > 1000000.0)
                            {
                                current3.ly_a = 1000000.0;
                            }
                            if (current3.ly_a < 1.0)
                            {
                                current3.ly_a = 1.0;
                            }
                            current3.dv_N = System.Math.Max(1, current3.dv_N);
                        }
                        if (segments.Count > 0)
                        {
                            O[i].dv_N = segments.Sum((XGSLabData.db.Segments p) => p.dv_N);
                        }
                        if (segments.Count == 0)
                        {
                            removedIds.Add(O[i].ID);
                            O.Remove(O[i]);
                            i--;
                        }
                    }
                    this.XN();
                    if (!this.ffh.CadManager.JN(removedIds, true, false, true))
                    {
                        XL.O(this.ffh.CadManager.Errors, ""); // XN read as a value: the manager's error list (CadManager.Errors), as QJN shows it
                    }
                    removedIds.Clear();
                    // The warning is raised once per call, however many items had their J source
                    // zeroed.
                    if (flag)
                    {
                        MainWindow.Messages.O(MessageKind.Warning, HFX.TF, ((MainApplication)this.ffh).O.O(GDN.O(5315)), false);
                    }
                }
                else if (this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.EHVHarmonics || this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.Sockets)
                {
                    for (int i = 0; i < O.Count<XGSLabData.db.Conductors>(); i++)
                    {
                        if (O[i].source_type)
                        {
                            O[i].E = 1;
                        }
                        if (!O[i].source_type)
                        {
                            O[i].E = 2;
                        }
                        // ResetConductorEl receives the item's own source_type as its third
                        // argument. The J source is zeroed afterwards in either case.
                        Fragmentation.ResetConductorEl(O[i], true, O[i].source_type);
                        O[i].el_J_Re_source = 0.0;
                        O[i].el_J_Im_source = 0.0;
                        if (O[i].ly_a > 1000000.0)
                        {
                            O[i].ly_a = 1000000.0;
                        }
                        if (O[i].ly_a < 1.0)
                        {
                            O[i].ly_a = 1.0;
                        }
                        if (XL.O(System.Math.Asin(System.Math.Abs(O[i].ly_Ze - O[i].ly_Zs) / O[i].ly_L)) > 60.0)
                        {
                            O[i].ly_a = 1000000.0;
                        }
                        segments = allSegments.Where(p => p.C == O[i].ID).OrderBy(p => p.idx).ToList();
                        foreach (XGSLabData.db.Segments current4 in segments)
                        {
                            current4.E = O[i].E;
                            Fragmentation.ResetConductorEl(current4, true, current4.source_type);
                            current4.el_J_Re_source = 0.0;
                            current4.el_J_Im_source = 0.0;
                            // A segment ly_a outside 1 to 1e6 is replaced by the conductor's
                            // value, which is already clamped and possibly raised by the
                            // inclination test, instead of being clamped on its own.
                            if (current4.ly_a > 1000000.0 || current4.ly_a < 1.0)
                            {
                                current4.ly_a = O[i].ly_a;
                            }
                            current4.dv_N = System.Math.Max(1, current4.dv_N);
                        }
                        if (segments.Count > 0)
                        {
                            O[i].dv_N = segments.Sum((XGSLabData.db.Segments p) => p.dv_N);
                        }
                        if (segments.Count == 0)
                        {
                            removedIds.Add(O[i].ID);
                            O.Remove(O[i]);
                            i--;
                        }
                    }
                    this.XN();
                    if (!this.ffh.CadManager.JN(removedIds, true, false, true))
                    {
                        XL.O(this.ffh.CadManager.Errors, ""); // XN read as a value: the manager's error list (CadManager.Errors), as QJN shows it
                    }
                    removedIds.Clear();
                }
                // Read again after the module step. It is used to find the members of each cable
                // group by IDMain.
                allConductors = this.ffh.Project.ctx.Conductors.Local.ToList();
                // Existing elements are renumbered 1 to n in list order before new ones are
                // appended.
                if (elementCount > 0)
                {
                    foreach (XGSLab.ElementEx existing in AN)
                    {
                        counter++;
                        existing.idx = counter;
                    }
                }
                // The count is fixed here, after conductors without segments were dropped from O.
                int conductorCount = O.Count;
                partCount = 0;
                for (int i = 0; i < conductorCount; i++)
                {
                    XGSLabData.db.Conductors conductor = O[i];
                    // A conductor with IDMain 0 stands alone. Otherwise mainIds lists, in
                    // ascending order, the IDs of all conductors sharing its IDMain. The first is
                    // treated as CABLEPART with index 0, and every other as SCREENEDCABLE with its
                    // position as index. Example: IDs 5, 8 and 12 share an IDMain; 5 is the cable
                    // part, 8 gets index 1, and 12 gets index 2.
                    if (conductor.IDMain == 0)
                    {
                        linkProperties = new XGSLabData.Classes.Support.LinkProperties(conductor.IdCondType, conductor.IdCond, libConductors, libCables, libLines, libSC, libMaterials, "", 0);
                    }
                    else
                    {
                        mainIds = allConductors.Where(p => p.IDMain == conductor.IDMain).OrderBy(p => p.ID).Select(p => p.ID).ToList();
                        if (mainIds.IndexOf(conductor.ID) == 0)
                        {
                            linkProperties = new XGSLabData.Classes.Support.LinkProperties(conductor.IdCondType, conductor.IdCond, libConductors, libCables, libLines, libSC, libMaterials, XGSLabGlobals.Enums.CablePart.CABLEPART.ToString(), 0);
                        }
                        else
                        {
                            linkProperties = new XGSLabData.Classes.Support.LinkProperties(conductor.IdCondType, conductor.IdCond, libConductors, libCables, libLines, libSC, libMaterials, XGSLabGlobals.Enums.CablePart.SCREENEDCABLE.ToString(), mainIds.IndexOf(conductor.ID));
                        }
                    }
                    segments = allSegments.Where(p => p.C == conductor.ID).OrderBy(p => p.idx).ToList();
                    // A conductor with no segment gets one from UFX.O(ctx, conductor, true). It is
                    // added to allSegments too, so later lookups in this call see it.
                    if (segments.Count == 0)
                    {
                        segments.Add(UFX.O(this.ffh.Project.ctx, conductor, true));
                        allSegments.Add(segments[0]);
                    }
                    for (int j = 0; j < segments.Count<XGSLabData.db.Segments>(); j++)
                    {
                        XGSLabData.db.Segments segment = segments[j];
                        // previous is reset for each segment, so each segment's first element
                        // starts at the segment's own start point.
                        XGSLab.ElementEx previous = null;
                        // Position flags for ApplyBoundary. Only the first element of the first
                        // segment and the last element of the last segment carry conductor end
                        // data, and a single segment is both first and last.
                        bool isFirstSegment;
                        bool isLastSegment;
                        if (segments.Count<XGSLabData.db.Segments>() == 1)
                        {
                            isFirstSegment = true;
                            isLastSegment = true;
                        }
                        else if (j == 0)
                        {
                            isFirstSegment = true;
                            isLastSegment = false;
                        }
                        else if (j == segments.Count<XGSLabData.db.Segments>() - 1)
                        {
                            isFirstSegment = false;
                            isLastSegment = true;
                        }
                        else
                        {
                            isFirstSegment = false;
                            isLastSegment = false;
                        }
                        elementLengths.Clear();
                        crossings = 0;
                        sourceFlag = 0;
                        // For a source segment, the element length may not fall below
                        // HFX.CX·Dm1·0.001, so dv_N is lowered to fit. Example: ly_L 10, dv_N 100
                        // and a minimum of 0.5 give 0.1 < 0.5, so dv_N becomes Truncate(10 / 0.5)
                        // = 20. The Max keeps at least one element when the segment is shorter
                        // than the minimum.
                        if (segment.source_type)
                        {
                            sourceFlag = 1;
                            if (segment.ly_L / segment.dv_N < HFX.CX * linkProperties.Dm1 * 0.001)
                            {
                                segment.dv_N = System.Math.Max(1, (int)System.Math.Truncate(segment.ly_L / (HFX.CX * linkProperties.Dm1 * 0.001)));
                            }
                        }
                        error = 1E+10;
                        // ly_a equal to HFX.GN selects a straight segment, and a value below
                        // HFX.GN selects the cosh curve further down. With a value above HFX.GN
                        // neither branch runs, and the segment adds no elements.
                        if (segment.ly_a == HFX.GN)
                        {
                            // LayeredSoil1D zones: the straight segment is cut into dv_N equal
                            // steps. refCounter is reseeded from AN's largest IDRef whatever NN
                            // is.
                            if (this.ffh.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.LayeredSoil1D)
                            {
                                step.X = (segment.ly_Xe - segment.ly_Xs) / segment.dv_N;
                                step.Y = (segment.ly_Ye - segment.ly_Ys) / segment.dv_N;
                                step.Z = (segment.ly_Ze - segment.ly_Zs) / segment.dv_N;
                                if (AN.Count > 0)
                                {
                                    refCounter = AN.Max((XGSLab.ElementEx p) => p.IDRef);
                                }
                                // Every path builds an element in the same order: identity, end
                                // mark, coordinates, diameter and coating, length, then
                                // ApplyBoundary. ApplyBoundary needs dv_l already set because it
                                // multiplies the J source by it.
                                for (int d = 1; d <= segment.dv_N; d++)
                                {
                                    XGSLab.ElementEx element = new XGSLab.ElementEx();
                                    element = InitElement(element, segment, conductor, sourceFlag, elementCount, d);
                                    element = SetSourceEnd(element, previous, segment, this.ffh.Module, d);
                                    element = SetCoordinates(element, previous, segment, step.X, step.Y, step.Z);
                                    element.cs_d_m = linkProperties.Dm1 / 1000.0;
                                    element.cs_tc_m = GetCoatingThickness(conductor, linkProperties, mainIds);
                                    element.dv_l = segment.ly_L / segment.dv_N;
                                    element = ApplyBoundary(element, conductor, this.ffh.Module, lastConductorIdx, ref refCounter, isFirstSegment, isLastSegment, d == 1, d == segment.dv_N);
                                    AN.Add(element);
                                    previous = element;
                                }
                                // elementCount advances by the number just made, so the next
                                // segment's idx values follow on. ffh.rj is updated to match after
                                // each segment.
                                elementCount += segment.dv_N;
                                this.ffh.rj = elementCount;
                            }
                            else
                            {
                                // Uniform soil uses the same equal division. With NN true,
                                // refCounter restarts from the largest IDRef in OnElements.
                                if (this.ffh.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Uniform)
                                {
                                    step.X = (segment.ly_Xe - segment.ly_Xs) / segment.dv_N;
                                    step.Y = (segment.ly_Ye - segment.ly_Ys) / segment.dv_N;
                                    step.Z = (segment.ly_Ze - segment.ly_Zs) / segment.dv_N;
                                    if (AN.Count > 0 && NN)
                                    {
                                        refCounter = this.ffh.OnElements.Max((XGSLab.ElementEx p) => p.IDRef);
                                    }
                                    for (int d = 1; d <= segment.dv_N; d++)
                                    {
                                        XGSLab.ElementEx element = new XGSLab.ElementEx();
                                        element = InitElement(element, segment, conductor, sourceFlag, elementCount, d);
                                        element = SetSourceEnd(element, previous, segment, this.ffh.Module, d);
                                        element = SetCoordinates(element, previous, segment, step.X, step.Y, step.Z);
                                        element.cs_d_m = linkProperties.Dm1 / 1000.0;
                                        element.cs_tc_m = GetCoatingThickness(conductor, linkProperties, mainIds);
                                        element.dv_l = segment.ly_L / segment.dv_N;
                                        element = ApplyBoundary(element, conductor, this.ffh.Module, lastConductorIdx, ref refCounter, isFirstSegment, isLastSegment, d == 1, d == segment.dv_N);
                                        AN.Add(element);
                                        previous = element;
                                    }
                                    elementCount += segment.dv_N;
                                    this.ffh.rj = elementCount;
                                }
                                // More than one soil layer: BVN.O returns through ref crossings
                                // the number of layer boundaries the segment crosses, using its z
                                // range, Dm1/1000 and Tc/1000. When it returns true, the segment
                                // is split at those boundaries.
                                if (this.ffh.SoilModelLayer > XGSLabGlobals.Enums.EnumSoilLayers.Uniform)
                                {
                                    double zMax = System.Math.Max(segment.ly_Zs, segment.ly_Ze);
                                    double zMin = System.Math.Min(segment.ly_Zs, segment.ly_Ze);
                                    if (BVN.O(this.ffh, soilLayers, ref crossings, zMax, zMin, linkProperties.Dm1 / 1000.0, linkProperties.Tc / 1000.0, true))
                                    {
                                        // Each part between boundaries gets at least one element:
                                        // divisions = max(crossings + 1, dv_N), and dv_N is raised
                                        // to match. Example: 2 crossings with dv_N 1 give 3.
                                        divisions = System.Math.Max(crossings + 1, segment.dv_N);
                                        points.Clear();
                                        partCounts = new List<int>();
                                        partLengths = new List<double>();
                                        double partLength = 0.0;
                                        if (segment.dv_N != divisions)
                                        {
                                            segment.dv_N = System.Math.Max(1, divisions);
                                        }
                                        // targetLength starts as an even share of the whole length
                                        // and is rebalanced after each part below.
                                        double targetLength = segment.ly_L / segment.dv_N;
                                        points.Add(new LLX(segment.ly_Xs, segment.ly_Ys, segment.ly_Zs));
                                        // The split points come from the first layer whose z
                                        // passes the margin test below, plus the next crossings −
                                        // 1 layers in list order, read as soilLayers[n] from n =
                                        // layer.idx − 1. The segment start is placed before them.
                                        foreach (XGSLabData.db.SoilLayerItems layer in soilLayers)
                                        {
                                            if (zMax > layer.z || zMin > layer.z)
                                            {
                                                // A boundary counts only if its z lies inside the
                                                // segment's z range shrunk by margin at both ends.
                                                // margin is the larger of HFX.CX·Dm1·0.001 and
                                                // HFX.RX·(Dm1 + 2·Tc)·0.001. Example: range 0 to 5
                                                // with margin 0.1; a layer at z 2 gives 2.9 · (−1.9)
                                                // ≤ 0 and splits, while one at z 0.05 gives 4.85 ·
                                                // 0.05 > 0 and does not.
                                                double margin = System.Math.Max(HFX.CX * linkProperties.Dm1 * 0.001, HFX.RX * (linkProperties.Dm1 + 2.0 * linkProperties.Tc) * 0.001);
                                                if ((zMax - margin - layer.z) * (zMin + margin - layer.z) <= 0.0)
                                                {
                                                    for (int n = layer.idx - 1; n < crossings + layer.idx - 1; n++)
                                                    {
                                                        LLX point = new LLX();
                                                        // X and Y are placed at the fraction (z −
                                                        // ly_Zs)/(ly_Ze − ly_Zs) of the way from start to
                                                        // end, so each point lies on the segment at that
                                                        // layer's z.
                                                        point.X = segment.ly_Xs + (soilLayers[n].z - segment.ly_Zs) * (segment.ly_Xe - segment.ly_Xs) / (segment.ly_Ze - segment.ly_Zs);
                                                        point.Y = segment.ly_Ys + (soilLayers[n].z - segment.ly_Zs) * (segment.ly_Ye - segment.ly_Ys) / (segment.ly_Ze - segment.ly_Zs);
                                                        point.Z = soilLayers[n].z;
                                                        points.Add(point);
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        // After the end point is added, sorting by Z puts the
                                        // boundary points between start and end in travel order.
                                        // The sort is ascending when the segment's z rises or
                                        // stays level within 0.0001, and descending otherwise.
                                        points.Add(new LLX(segment.ly_Xe, segment.ly_Ye, segment.ly_Ze));
                                        if (segment.ly_Zs <= segment.ly_Ze + 0.0001)
                                        {
                                            points = points.OrderBy(p => p.Z).ToList();
                                        }
                                        else
                                        {
                                            points = points.OrderByDescending(p => p.Z).ToList();
                                        }
                                        double remainingLength = segment.ly_L;
                                        int remainingDivisions = segment.dv_N;
                                        // Each part gets Round(partLength / targetLength)
                                        // elements, at least 1, and the target is recomputed from
                                        // what is left. Example: ly_L 10, dv_N 5, one crossing
                                        // splitting the segment 3 + 7. The target is 2, so part 1
                                        // gets Round(1.5) = 2, since Math.Round rounds halves to
                                        // even. That leaves 7 over 3 divisions, a target of 2.33,
                                        // so part 2 gets 3: five elements of 1.5 and 2.33.
                                        for (int n = 1; n <= crossings + 1; n++)
                                        {
                                            partLength = FieldGeometry.O(points[n - 1].X, points[n - 1].Y, points[n - 1].Z, points[n].X, points[n].Y, points[n].Z);
                                            partLengths.Add(partLength);
                                            partCount = System.Math.Max(1, (int)System.Math.Round(partLength / targetLength, 0));
                                            partCounts.Add(partCount);
                                            // elementLengths keeps each part's element length for
                                            // the ratio check, and divisions keeps the running
                                            // total of partCounts.
                                            elementLengths.Add(partLength / partCount);
                                            divisions = partCounts.Sum();
                                            remainingLength -= partLength;
                                            remainingDivisions -= partCount;
                                            if (remainingDivisions > 0)
                                            {
                                                targetLength = remainingLength / remainingDivisions;
                                            }
                                        }
                                        segment.dv_N = System.Math.Max(1, divisions);
                                        // Redivision when element lengths differ by more than
                                        // maxLengthRatio. Example: parts 0.05 and 9.95 with dv_N
                                        // 10 give elements of 0.05 and about 1.11, a ratio of 22.
                                        // With Dm1 10 and Tc 0 the target becomes max(10 · 0.05,
                                        // 20 · 10 / 1000) = 0.5, and Ceiling gives 1 + 20 = 21
                                        // elements.
                                        if (elementLengths.Max() / elementLengths.Min() > maxLengthRatio)
                                        {
                                            targetLength = System.Math.Max(maxLengthRatio * elementLengths.Min(), minLengthFactor * (linkProperties.Dm1 + 2.0 * linkProperties.Tc) / 1000.0);
                                            partCounts.Clear();
                                            elementLengths.Clear();
                                            for (int n = 0; n < partLengths.Count; n++)
                                            {
                                                partCount = (int)System.Math.Ceiling(partLengths[n] / targetLength);
                                                partCounts.Add(partCount);
                                                elementLengths.Add(partLength / partCount);
                                            }
                                            divisions = partCounts.Sum();
                                            segment.dv_N = System.Math.Max(1, divisions);
                                        }
                                        if (AN.Count > 0)
                                        {
                                            refCounter = AN.Max((XGSLab.ElementEx p) => p.IDRef);
                                        }
                                        // part and partEnd walk partCounts as d rises; partEnd is
                                        // the running total, so once d passes it the next part is
                                        // used. Example: counts [2, 3] give part 0 for d = 1 and
                                        // 2, and part 1 for d = 3 to 5.
                                        int part = 0;
                                        partEnd = partCounts[part];
                                        for (int d = 1; d <= divisions; d++)
                                        {
                                            XGSLab.ElementEx element = new XGSLab.ElementEx();
                                            element = InitElement(element, segment, conductor, sourceFlag, elementCount, d);
                                            element = SetSourceEnd(element, previous, segment, this.ffh.Module, d);
                                            if (d > partEnd)
                                            {
                                                part++;
                                                partEnd += partCounts[part];
                                            }
                                            // Each step is the current part's span divided by that
                                            // part's count. Elements are equal within a part but
                                            // can differ between parts.
                                            step.X = (points[part + 1].X - points[part].X) / partCounts[part];
                                            step.Y = (points[part + 1].Y - points[part].Y) / partCounts[part];
                                            step.Z = (points[part + 1].Z - points[part].Z) / partCounts[part];
                                            element = SetCoordinates(element, previous, segment, step.X, step.Y, step.Z);
                                            element.dv_l = partLengths[part] / partCounts[part];
                                            element.cs_d_m = linkProperties.Dm1 / 1000.0;
                                            element.cs_tc_m = GetCoatingThickness(conductor, linkProperties, mainIds);
                                            // d == segment.dv_N marks the last element, because
                                            // dv_N was set to divisions above.
                                            element = ApplyBoundary(element, conductor, this.ffh.Module, lastConductorIdx, ref refCounter, isFirstSegment, isLastSegment, d == 1, d == segment.dv_N);
                                            AN.Add(element);
                                            previous = element;
                                        }
                                    }
                                    else
                                    {
                                        // No boundary is crossed, so the segment is divided
                                        // equally as in uniform soil, but refCounter is always
                                        // reseeded from AN.
                                        divisions = segment.dv_N;
                                        step.X = (segment.ly_Xe - segment.ly_Xs) / divisions;
                                        step.Y = (segment.ly_Ye - segment.ly_Ys) / divisions;
                                        step.Z = (segment.ly_Ze - segment.ly_Zs) / divisions;
                                        if (AN.Count > 0)
                                        {
                                            refCounter = AN.Max((XGSLab.ElementEx p) => p.IDRef);
                                        }
                                        for (int d = 1; d <= divisions; d++)
                                        {
                                            XGSLab.ElementEx element = new XGSLab.ElementEx();
                                            element = InitElement(element, segment, conductor, sourceFlag, elementCount, d);
                                            element = SetSourceEnd(element, previous, segment, this.ffh.Module, d);
                                            element = SetCoordinates(element, previous, segment, step.X, step.Y, step.Z);
                                            element.cs_d_m = linkProperties.Dm1 / 1000.0;
                                            element.cs_tc_m = GetCoatingThickness(conductor, linkProperties, mainIds);
                                            element.dv_l = segment.ly_L / divisions;
                                            element = ApplyBoundary(element, conductor, this.ffh.Module, lastConductorIdx, ref refCounter, isFirstSegment, isLastSegment, d == 1, d == segment.dv_N);
                                            AN.Add(element);
                                            previous = element;
                                        }
                                    }
                                    // divisions holds the count that whichever branch ran actually
                                    // made.
                                    elementCount += divisions;
                                    this.ffh.rj = elementCount;
                                }
                            }
                        }
                        else if (segment.ly_a < HFX.GN)
                        {
                            // Cosh-curve segment with parameter a = ly_a. Newton's method solves
                            // Ze − Zs = a·cosh(g/a) − a·cosh((h − g)/a) for g, the horizontal
                            // distance from the start to the curve's vertex, where h is the
                            // horizontal span and g starts at h/2. The loop stops once the
                            // relative change is at most HFX.TN. Example: with Zs equal to Ze, the
                            // first step already gives g = h/2 and an error of 0.
                            double horizontalDistance = System.Math.Sqrt(System.Math.Pow(segment.ly_Xe - segment.ly_Xs, 2.0) + System.Math.Pow(segment.ly_Ye - segment.ly_Ys, 2.0));
                            double guess = horizontalDistance / 2.0;
                            while (error > HFX.TN)
                            {
                                double next = guess - (-segment.ly_Zs + segment.ly_Ze - segment.ly_a * System.Math.Cosh(guess / segment.ly_a) + segment.ly_a * System.Math.Cosh((horizontalDistance - guess) / segment.ly_a)) / (-System.Math.Sinh(guess / segment.ly_a) - System.Math.Sinh((horizontalDistance - guess) / segment.ly_a));
                                error = System.Math.Abs((next - guess) / guess);
                                guess = next;
                            }
                            double lowestPointX = guess;
                            // zOffset makes the curve z(s) = −(a·cosh((s − g)/a) + zOffset) equal
                            // Zs at s = 0. By the root above it also equals Ze at s = h, and z is
                            // largest at s = g.
                            double zOffset = -segment.ly_Zs - segment.ly_a * System.Math.Cosh(lowestPointX / segment.ly_a);
                            // Only x and y advance in equal steps. SetCoordinates gets dz = 0, and
                            // each element's end z is then replaced by the curve value at its
                            // horizontal distance from the segment start. Each start is the
                            // previous end, so the chain follows the curve.
                            step.X = (segment.ly_Xe - segment.ly_Xs) / segment.dv_N;
                            step.Y = (segment.ly_Ye - segment.ly_Ys) / segment.dv_N;
                            step.Z = 0.0;
                            if (AN.Count > 0 && NN)
                            {
                                refCounter = this.ffh.OnElements.Max((XGSLab.ElementEx p) => p.IDRef);
                            }
                            for (int d = 1; d <= segment.dv_N; d++)
                            {
                                XGSLab.ElementEx element = new XGSLab.ElementEx();
                                element = InitElement(element, segment, conductor, sourceFlag, elementCount, d);
                                element = SetSourceEnd(element, previous, segment, this.ffh.Module, d);
                                element = SetCoordinates(element, previous, segment, step.X, step.Y, step.Z);
                                double distance = System.Math.Sqrt(System.Math.Pow(element.ly_xe - segment.ly_Xs, 2.0) + System.Math.Pow(element.ly_ye - segment.ly_Ys, 2.0));
                                element.ly_ze = -(segment.ly_a * System.Math.Cosh((distance - lowestPointX) / segment.ly_a) + zOffset);
                                element.cs_d_m = linkProperties.Dm1 / 1000.0;
                                element.cs_tc_m = GetCoatingThickness(conductor, linkProperties, mainIds);
                                // dv_l is the 3D chord between the element's own end points, not
                                // ly_L / dv_N, because equal horizontal steps give unequal lengths
                                // along the curve.
                                element.dv_l = FieldGeometry.O(element.ly_xs, element.ly_ys, element.ly_zs, element.ly_xe, element.ly_ye, element.ly_ze);
                                element = ApplyBoundary(element, conductor, this.ffh.Module, lastConductorIdx, ref refCounter, isFirstSegment, isLastSegment, d == 1, d == segment.dv_N);
                                AN.Add(element);
                                previous = element;
                            }
                            elementCount += segment.dv_N;
                            this.ffh.rj = elementCount;
                        }
                    }
                    // The conductor's dv_N is the sum of its segments' final counts, including any
                    // raised by the boundary split or lowered for source segments.
                    if (segments.Count > 0)
                    {
                        conductor.dv_N = segments.Sum((XGSLabData.db.Segments p) => p.dv_N);
                    }
                }
                this.XN();
                base.XN(1);
            }
            catch (System.Exception exception)
            {
                this.XN(exception);
            }
        }

        /// <summary>
        /// Impedance pass over the elements the mesh builder made. For each conductor it visits the
        /// segments whose C is the conductor's ID and whose Enabled matches the conductor's. It
        /// computes per-length conductor, coating and soil terms from LinkProperties and the soil
        /// model, writing each element's el_Z and the segment's and conductor's zi and yc. A second
        /// loop adds the segment end impedances Zes and Zee where se marks an end, and a last step
        /// computes the end impedance when el_Z0s or el_Z0e is set.
        /// </summary>
        public void XN(List<XGSLabData.db.Conductors> O, List<XGSLab.ElementEx> AN, List<XGSLab.Classes.SPDItem> NN, double XN)
        {
            if (this.ffh.Module == XGSLabGlobals.Enums.XGSLabModule.Sockets)
            {
                return;
            }
            try
            {
                List<int> list = new List<int>();
                double num = 0.0;
                XGSLabData.db.SoilParameter soilBase = YB.ksg(this.ffh);
                List<XGSLabData.db.LibConductors> list2 = new List<XGSLabData.db.LibConductors>();
                list2 = this.ffh.Project.ctx.LibConductors.Local.ToList();
                List<XGSLabData.db.LibLines> list3 = new List<XGSLabData.db.LibLines>();
                list3 = this.ffh.Project.ctx.LibLines.Local.ToList();
                List<XGSLabData.db.LibCables> list4 = new List<XGSLabData.db.LibCables>();
                list4 = this.ffh.Project.ctx.LibCables.Local.ToList();
                List<XGSLabData.db.LibSC> list5 = new List<XGSLabData.db.LibSC>();
                list5 = this.ffh.Project.ctx.LibSC.Local.ToList();
                XGSLabData.db.SoilParameter p2 = new XGSLabData.db.SoilParameter();
                List<XGSLabData.db.LibMaterials> list6 = this.ffh.Project.ctx.LibMaterials.Local.ToList();
                List<XGSLabData.db.Conductors> list7 = new List<XGSLabData.db.Conductors>();
                list7 = this.ffh.Project.ctx.Conductors.Local.ToList();
                // omega is 2π·ffh.VN. wave is the complex square root of
                // nk.O·omega·HFX.ZX·nk.O·omega·HFX.OX, computed once and used by every element
                // whose midpoint z is negative.
                double omega = 6.283185307179586 * this.ffh.VN;
                double equivalentDiameter = 0.0;
                XGSLabData.db.SoilZoneItems soilZoneItems = new XGSLabData.db.SoilZoneItems();
                System.Numerics.Complex admittance = System.Numerics.Complex.Zero;
                System.Numerics.Complex internalImpedance = System.Numerics.Complex.Zero;
                System.Numerics.Complex propagation = System.Numerics.Complex.Zero;
                System.Numerics.Complex extraImpedance = System.Numerics.Complex.Zero;
                List<XGSLabData.db.SoilZoneItems> list8 = YB.ksm(this.ffh);
                List<XGSLabData.db.SoilLayerItems> list9 = YB.ksh(this.ffh);
                XGSLabData.Classes.Support.LinkProperties linkProperties = null;
                List<XGSLabData.db.Segments> list10 = this.ffh.Project.ctx.Segments.Local.ToList();
                System.Numerics.Complex wave = System.Numerics.Complex.Sqrt(this.ffh.nk.O * omega * HFX.ZX * this.ffh.nk.O * omega * HFX.OX);
                XGSLab.Classes.SPDItem sPDItem;
                foreach (XGSLabData.db.Conductors conductor in O)
                {
                    linkProperties = null;
                    XGSLabData.db.Conductors mainConductor = null;
                    List<XGSLab.ElementEx> list12 = new List<XGSLab.ElementEx>();
                    for (int i = 0; i < list10.Count<XGSLabData.db.Segments>(); i++)
                    {
                        XGSLabData.db.Segments segment = list10[i];
                        // Both the conductor ID and the Enabled state must match; segments whose
                        // Enabled differs from the conductor's get no impedances here.
                        if (segment.C == conductor.ID && segment.Enabled == conductor.Enabled)
                        {
                            // A standalone conductor takes its properties from the segment's
                            // IdCondType and IdCond, and a grouped one from the conductor's. The
                            // group is taken from O only, ordered by ID, and the first member is
                            // CABLEPART as in the mesh builder.
                            if (conductor.IDMain == 0)
                            {
                                linkProperties = new XGSLabData.Classes.Support.LinkProperties(segment.IdCondType, segment.IdCond, list2, list4, list3, list5, list6, "", 0);
                            }
                            else
                            {
                                list = O.Where(p => p.IDMain == conductor.IDMain).OrderBy(p => p.ID).Select(p => p.ID).ToList();
                                if (list.IndexOf(conductor.ID) == 0)
                                {
                                    linkProperties = new XGSLabData.Classes.Support.LinkProperties(conductor.IdCondType, conductor.IdCond, list2, list4, list3, list5, list6, XGSLabGlobals.Enums.CablePart.CABLEPART.ToString(), 0);
                                }
                                else
                                {
                                    linkProperties = new XGSLabData.Classes.Support.LinkProperties(conductor.IdCondType, conductor.IdCond, list2, list4, list3, list5, list6, XGSLabGlobals.Enums.CablePart.SCREENEDCABLE.ToString(), list.IndexOf(conductor.ID));
                                }
                            }
                            // Per segment: the equivalent diameter DbEq/1000, the value num from
                            // UG.O(VN, Rho1, Mur1, ffh) that the soil calls take, and the
                            // admittance from UG.AN. The admittance is multiplied by Nb before
                            // being stored on the segment.
                            equivalentDiameter = linkProperties.DbEq / 1000.0;
                            num = UG.O(this.ffh.VN, linkProperties.Rho1, linkProperties.Mur1, this.ffh);
                            admittance = UG.AN(this.ffh, linkProperties.Dm1, linkProperties.Tc, linkProperties.RhoC, linkProperties.EpsrC);
                            segment.el_yc_Re = admittance.Real * linkProperties.Nb;
                            segment.el_yc_Im = admittance.Imaginary * linkProperties.Nb;
                            System.Numerics.Complex conductorImpedance = UG.O(linkProperties, this.ffh);
                            // The coating term is divided by Nb, while the admittance above is
                            // multiplied by it.
                            System.Numerics.Complex coatingImpedance = UG.O(this.ffh, linkProperties.Dm1, linkProperties.Tc) / (System.Numerics.Complex)linkProperties.Nb;
                            // Elements are matched on S and CMain, which InitElement copied from
                            // segment.idx and conductor.IDMain.
                            List<XGSLab.ElementEx> list13 = AN.Where(p => p.S == segment.idx && p.CMain == segment.CMain).ToList();
                            foreach (XGSLab.ElementEx current3 in list13)
                            {
                                // Outside LayeredSoil1D every element takes the first soil zone.
                                // Inside it, the zone is found at the element's xy midpoint, and
                                // that zone's effective rho and epsr are copied into p2, which is
                                // then passed instead of soilBase.
                                if (this.ffh.SoilModelZone != XGSLabGlobals.Enums.EnumSoilZones.LayeredSoil1D)
                                {
                                    soilZoneItems = list8[0];
                                    current3.IDZone = soilZoneItems.IDZone;
                                }
                                else
                                {
                                    double num21 = (current3.ly_xs + current3.ly_xe) / 2.0;
                                    double num22 = (current3.ly_ys + current3.ly_ye) / 2.0;
                                    soilZoneItems = BVN.O(this.ffh, list8, num21, num22);
                                    p2.SoilModelLayer = 1;
                                    p2.SoilModelZone = 2;
                                    p2.rhoe_eff = soilZoneItems.Rhoe_eff;
                                    p2.epsre_eff = soilZoneItems.Epsre_eff;
                                    current3.IDZone = soilZoneItems.IDZone;
                                }
                                double num23 = (current3.ly_ze + current3.ly_zs) / 2.0;
                                current3.cs_deq_m = equivalentDiameter;
                                System.Numerics.Complex groundImpedance = System.Numerics.Complex.Zero;
                                // The midpoint z selects the soil call. z ≥ 0 uses the UG.O
                                // overload taking num and z. A negative z first computes the
                                // propagation term, then calls the overload taking wave,
                                // propagation and |z|. The same calls with the last argument false
                                // give mutualImpedance below.
                                if (num23 >= 0.0)
                                {
                                    if (this.ffh.SoilModelZone != XGSLabGlobals.Enums.EnumSoilZones.LayeredSoil1D)
                                    {
                                        groundImpedance = UG.O(this.ffh, list9, current3, soilBase, num, num23, true);
                                    }
                                    else
                                    {
                                        groundImpedance = UG.O(this.ffh, list9, current3, p2, num, num23, true);
                                    }
                                }
                                else if (this.ffh.SoilModelZone != XGSLabGlobals.Enums.EnumSoilZones.LayeredSoil1D)
                                {
                                    propagation = UG.O(soilBase, list9, this.ffh.VN, this.ffh.nk.O, HFX.OX, HFX.ZX, HFX.TX);
                                    groundImpedance = UG.O(wave, propagation, this.ffh, linkProperties.Nb, current3, soilBase, list9, System.Math.Abs(num23), this.ffh.VN, num, true);
                                }
                                else
                                {
                                    propagation = UG.O(p2, list9, this.ffh.VN, this.ffh.nk.O, HFX.OX, HFX.ZX, HFX.TX);
                                    groundImpedance = UG.O(wave, propagation, this.ffh, linkProperties.Nb, current3, p2, list9, System.Math.Abs(num23), this.ffh.VN, num, true);
                                }
                                System.Numerics.Complex mutualImpedance = System.Numerics.Complex.Zero;
                                // mutualImpedance is computed only for a group's main conductor,
                                // whose IDMain equals its own ID. For every other conductor it
                                // stays zero.
                                if (conductor.IDMain != 0 && conductor.IDMain == conductor.ID)
                                {
                                    if (num23 >= 0.0)
                                    {
                                        if (this.ffh.SoilModelZone != XGSLabGlobals.Enums.EnumSoilZones.LayeredSoil1D)
                                        {
                                            mutualImpedance = UG.O(this.ffh, list9, current3, soilBase, num, num23, false);
                                        }
                                        else
                                        {
                                            mutualImpedance = UG.O(this.ffh, list9, current3, p2, num, num23, false);
                                        }
                                    }
                                    else if (this.ffh.SoilModelZone != XGSLabGlobals.Enums.EnumSoilZones.LayeredSoil1D)
                                    {
                                        propagation = UG.O(soilBase, list9, this.ffh.VN, this.ffh.nk.O, HFX.OX, HFX.ZX, HFX.TX);
                                        mutualImpedance = UG.O(wave, propagation, this.ffh, linkProperties.Nb, current3, soilBase, list9, System.Math.Abs(num23), this.ffh.VN, num, false);
                                    }
                                    else
                                    {
                                        propagation = UG.O(p2, list9, this.ffh.VN, this.ffh.nk.O, HFX.OX, HFX.ZX, HFX.TX);
                                        mutualImpedance = UG.O(wave, propagation, this.ffh, linkProperties.Nb, current3, p2, list9, System.Math.Abs(num23), this.ffh.VN, num, false);
                                    }
                                }
                                // A grouped conductor pairs its elements with the main conductor's
                                // by position. The element's position among its own conductor's
                                // elements, ordered by idx, picks the main conductor's element at
                                // the same position. Example: main elements idx 1–4 and screened
                                // elements idx 5–8; element 6 is at position 1 and pairs with idx
                                // 2. The main conductor's elements pair with themselves.
                                if (conductor.IDMain != 0)
                                {
                                    mainConductor = list7.SingleOrDefault((XGSLabData.db.Conductors x) => x.ID == current3.CMain);
                                    list12 = AN.Where(p => p.C == mainConductor.idx).OrderBy(p => p.idx).ToList();
                                    int num24;
                                    if (conductor.IDMain == conductor.ID)
                                    {
                                        num24 = list12.FindIndex((XGSLab.ElementEx p) => p.idx == current3.idx);
                                    }
                                    else
                                    {
                                        num24 = AN.Where(p => p.C == conductor.idx).OrderBy(p => p.idx).ToList().FindIndex((XGSLab.ElementEx p) => p.idx == current3.idx);
                                    }
                                    current3.iId_main_screened_elemental = list12[num24].idx;
                                }
                                // Unpaired and self-paired elements get Z = (conductor + coating +
                                // ground)·dv_l. They also store Z_ext_screened, the same sum
                                // without the conductor term, and Z_ext_screened_for_Mvs, which
                                // uses the mutual term in place of the ground term, for the
                                // screened elements paired with them.
                                if (current3.iId_main_screened_elemental == 0 || current3.iId_main_screened_elemental == current3.idx)
                                {
                                    internalImpedance = conductorImpedance + coatingImpedance + groundImpedance;
                                    System.Numerics.Complex complex27 = internalImpedance * current3.dv_l;
                                    current3.el_Z_Re = complex27.Real;
                                    current3.el_Z_Im = complex27.Imaginary;
                                    current3.Z_ext_screened = (coatingImpedance + groundImpedance) * current3.dv_l;
                                    current3.Z_ext_screened_for_Mvs = (coatingImpedance + mutualImpedance) * current3.dv_l;
                                }
                                else
                                {
                                    XGSLab.ElementEx element = AN.SingleOrDefault(p => p.idx == current3.iId_main_screened_elemental);
                                    double rc = linkProperties.Rc / 1000.0;
                                    if (mainConductor == null)
                                    {
                                        mainConductor = conductor;
                                    }
                                    XGSLabData.Classes.Support.LinkProperties cableProperties = new XGSLabData.Classes.Support.LinkProperties(conductor.IdCondType, conductor.IdCond, list2, list4, list3, list5, list6, XGSLabGlobals.Enums.CablePart.CABLEPART.ToString(), 0);
                                    // Example: Dm1 50, Tm 5 and Rc 10 give num25 = 0.04, rc = 0.01
                                    // and num26 = (0.0016 − 0.0004)/0.04 = 0.03. The logarithm
                                    // bracket below is then ln(0.03 / cs_d_m) + ln(0.05 / 0.04).
                                    double num25 = (cableProperties.Dm1 - 2.0 * cableProperties.Tm) / 1000.0;
                                    double num26 = (System.Math.Pow(num25, 2.0) - 4.0 * System.Math.Pow(rc, 2.0)) / num25;
                                    System.Numerics.Complex complex28 = new System.Numerics.Complex(current3.dv_l, 0.0) * this.ffh.nk.O * HFX.ZX * cableProperties.Mur1 * this.ffh.VN * (System.Math.Log(num26 / current3.cs_d_m) + System.Math.Log((num25 + 2.0 * cableProperties.Tm / 1000.0) / num25));
                                    current3.el_Z_Re = element.Z_ext_screened.Real + complex28.Real + conductorImpedance.Real * current3.dv_l;
                                    current3.el_Z_Im = element.Z_ext_screened.Imaginary + complex28.Imaginary + conductorImpedance.Imaginary * current3.dv_l;
                                    // internalImpedance is turned back into a per-length value, Z
                                    // / dv_l, so the segment zi written next holds per-length
                                    // values in both branches.
                                    internalImpedance = new System.Numerics.Complex(current3.el_Z_Re, current3.el_Z_Im) / current3.dv_l;
                                }
                            }
                            // The segment's zi is the value from its last element; the conductor's
                            // zi later comes from the last matched segment.
                            segment.el_zi_Re = internalImpedance.Real;
                            segment.el_zi_Im = internalImpedance.Imaginary;
                        }
                    }
                    // Second loop over the same segments, run after every element of this
                    // conductor has its base Z.
                    for (int i = 0; i < list10.Count<XGSLabData.db.Segments>(); i++)
                    {
                        XGSLabData.db.Segments segment = list10[i];
                        if (segment.C == conductor.ID && segment.Enabled == conductor.Enabled)
                        {
                            foreach (XGSLab.ElementEx current4 in AN.Where(p => p.S == segment.idx && p.CMain == segment.CMain).ToList())
                            {
                                // The SPD item for this element has the same conductor idx and
                                // element idx, and a Type equal to the Connection name.
                                // SingleOrDefault throws if two items match, which ends the pass
                                // in the catch.
                                sPDItem = NN.SingleOrDefault((XGSLab.Classes.SPDItem p) => p.IDConductor == conductor.idx && p.IDElement == current4.idx && p.Type == XGSLabGlobals.Enums.EnumZTyp.Connection.ToString());
                                // se from SetSourceEnd: 1 marks a segment's first element, −1 its
                                // last, and 2 a single-element segment, which gets both the start
                                // and the end addition. Grounding elements keep se 0 and get
                                // neither.
                                if (current4.se == 1 || current4.se == 2)
                                {
                                    // The imaginary part of Zes goes through BVN.O with VN, XN and
                                    // HFX.TX. An SPD item that has not triggered replaces the
                                    // whole addition with HFX.IX as a real value. The element's
                                    // running Z after the addition is copied to the segment's Zs.
                                    extraImpedance = new System.Numerics.Complex(segment.el_Zes_Re, BVN.O(this.ffh.VN, XN, segment.el_Zes_Im, HFX.TX));
                                    if (sPDItem != null && !sPDItem.Triggered)
                                    {
                                        extraImpedance = new System.Numerics.Complex(HFX.IX, 0.0);
                                    }
                                    current4.el_Z_Re += extraImpedance.Real;
                                    current4.el_Z_Im += extraImpedance.Imaginary;
                                    segment.el_Zs_Re = current4.el_Z_Re;
                                    segment.el_Zs_Im = current4.el_Z_Im;
                                }
                                // The end works the same way with Zee, and the total is copied to
                                // the segment's Ze. For se 2 that total already includes the start
                                // addition.
                                if (current4.se == -1 || current4.se == 2)
                                {
                                    extraImpedance = new System.Numerics.Complex(segment.el_Zee_Re, BVN.O(this.ffh.VN, XN, segment.el_Zee_Im, HFX.TX));
                                    if (sPDItem != null && !sPDItem.Triggered)
                                    {
                                        extraImpedance = new System.Numerics.Complex(HFX.IX, 0.0);
                                    }
                                    current4.el_Z_Re += extraImpedance.Real;
                                    current4.el_Z_Im += extraImpedance.Imaginary;
                                    segment.el_Ze_Re = current4.el_Z_Re;
                                    segment.el_Ze_Im = current4.el_Z_Im;
                                }
                            }
                        }
                    }
                    // linkProperties stays null when no segment matched, and the conductor's
                    // values are then left as they were. Otherwise the conductor takes the
                    // admittance and zi of its last matched segment and element.
                    if (linkProperties != null)
                    {
                        conductor.el_yc_Re = admittance.Real * linkProperties.Nb;
                        conductor.el_yc_Im = admittance.Imaginary * linkProperties.Nb;
                        conductor.el_zi_Re = internalImpedance.Real;
                        conductor.el_zi_Im = internalImpedance.Imaginary;
                    }
                    // The end impedance is UG.O(…)[0] at the first or last element and segment.
                    // When both flags are set, segments and element2 end on the last ones, so a
                    // single value computed there goes to the conductor's start and end fields and
                    // to the last segment.
                    if (conductor.el_Z0s || conductor.el_Z0e)
                    {
                        List<XGSLabData.db.Segments> list14 = list10.Where(p => p.C == conductor.ID).OrderBy(p => p.idx).ToList();
                        List<XGSLab.ElementEx> list15 = AN.Where(p => p.C == conductor.idx).ToList();
                        XGSLab.ElementEx element2 = new XGSLab.ElementEx();
                        XGSLabData.db.Segments segments = new XGSLabData.db.Segments();
                        if (conductor.el_Z0s)
                        {
                            segments = list14.First<XGSLabData.db.Segments>();
                            element2 = list15.First<XGSLab.ElementEx>();
                        }
                        if (conductor.el_Z0e)
                        {
                            segments = list14.Last<XGSLabData.db.Segments>();
                            element2 = list15.Last<XGSLab.ElementEx>();
                        }
                        System.Numerics.Complex complex29 = UG.O(this.ffh, list9, linkProperties, element2, soilBase, list8)[0];
                        if (conductor.el_Z0s)
                        {
                            conductor.el_Zets_Re = complex29.Real;
                            conductor.el_Zets_Im = complex29.Imaginary;
                            segments.el_Zets_Re = complex29.Real;
                            segments.el_Zets_Im = complex29.Imaginary;
                        }
                        if (conductor.el_Z0e)
                        {
                            // With a single element the start and end coincide, so the end value
                            // goes into the Zets fields instead of Zete. Conductor and segment are
                            // tested separately, each by its own dv_N.
                            if (conductor.dv_N == 1)
                            {
                                conductor.el_Zets_Re = complex29.Real;
                                conductor.el_Zets_Im = complex29.Imaginary;
                            }
                            else
                            {
                                conductor.el_Zete_Re = complex29.Real;
                                conductor.el_Zete_Im = complex29.Imaginary;
                            }
                            if (segments.dv_N == 1)
                            {
                                segments.el_Zets_Re = complex29.Real;
                                segments.el_Zets_Im = complex29.Imaginary;
                            }
                            else
                            {
                                segments.el_Zete_Re = complex29.Real;
                                segments.el_Zete_Im = complex29.Imaginary;
                            }
                        }
                    }
                }
                this.XN();
            }
            catch (System.Exception exception)
            {
                this.XN(exception);
            }
        }

        /// <summary>
        /// Fills the identity fields of a new element. idx = offset + index, where offset is
        /// elementCount before this segment and index is the 1-based d, so numbers run on from
        /// segment to segment. Example: offset 12 and dv_N 3 give 13, 14 and 15. C and CMain hold
        /// conductor.idx and conductor.IDMain, which the removal overload and the impedance pass
        /// match on.
        /// </summary>
        private XGSLab.ElementEx InitElement(XGSLab.ElementEx element, XGSLabData.db.Segments segment, XGSLabData.db.Conductors conductor, int sourceFlag, int offset, int index)
        {
            element.IDProject = this.ffh.Project.IDProject;
            element.IDElectrode = segment.E;
            element.Tag = conductor.Tag;
            element.CMain = conductor.IDMain;
            element.C = conductor.idx;
            element.S = segment.idx;
            element.S_Source = sourceFlag;
            element.ShieldCondType = conductor.ShieldCondType;
            // w is 0 only when Vertical is false.
            element.w = ((segment.Vertical != false) ? 1 : 0);
            element.idx = offset + index;
            // Enabled is read through .Value, so a segment whose Enabled has no value throws here.
            element.Enabled = segment.Enabled.Value;
            return element;
        }

        /// <summary>
        /// Marks where an element sits in its segment through se: 1 for the first of several, 2 for
        /// the only one, −1 for the last, 0 otherwise. In Grounding every element keeps 0. Example:
        /// dv_N 3 gives 1, 0, −1, and dv_N 1 gives 2. The impedance pass reads these marks to add
        /// Zes and Zee.
        /// </summary>
        private XGSLab.ElementEx SetSourceEnd(XGSLab.ElementEx element, XGSLab.ElementEx previous, XGSLabData.db.Segments segment, XGSLabGlobals.Enums.XGSLabModule module, int index)
        {
            element.se = 0;
            if (module != XGSLabGlobals.Enums.XGSLabModule.Grounding)
            {
                if (previous == null && index < segment.dv_N)
                {
                    element.se = 1;
                }
                else if (previous == null && index == segment.dv_N)
                {
                    element.se = 2;
                }
                else if (index == 1 && index < segment.dv_N)
                {
                    element.se = 1;
                }
                else if (index == 1 && index == segment.dv_N)
                {
                    element.se = 2;
                }
                else if (index == segment.dv_N)
                {
                    element.se = -1;
                }
                else if (index == 0)
                {
                    element.se = 0;
                    previous.se = 0;
                }
                else
                {
                    element.se = 0;
                }
            }
            return element;
        }

        /// <summary>
        /// Chains elements end to end. The start is the previous element's end, or the segment
        /// start for the first element, and the end is the start plus the step. After dv_N steps
        /// the chain reaches the segment end, within floating-point rounding.
        /// </summary>
        private XGSLab.ElementEx SetCoordinates(XGSLab.ElementEx element, XGSLab.ElementEx previous, XGSLabData.db.Segments segment, double dx, double dy, double dz)
        {
            if (previous == null)
            {
                element.ly_xs = segment.ly_Xs;
                element.ly_ys = segment.ly_Ys;
                element.ly_zs = segment.ly_Zs;
            }
            else
            {
                element.ly_xs = previous.ly_xe;
                element.ly_ys = previous.ly_ye;
                element.ly_zs = previous.ly_ze;
            }
            element.ly_xe = element.ly_xs + dx;
            element.ly_ye = element.ly_ys + dy;
            element.ly_ze = element.ly_zs + dz;
            return element;
        }

        /// <summary>
        /// Puts conductor end data on the first element of the first segment and the last element
        /// of the last segment. It then copies the conductor's factors and sources onto every
        /// element. It returns the same element; on an exception it passes a GDN.O string and the
        /// exception to VL.O and returns the element as far as it was filled.
        /// </summary>
        private XGSLab.ElementEx ApplyBoundary(XGSLab.ElementEx element, XGSLabData.db.Conductors conductor, XGSLabGlobals.Enums.XGSLabModule module, int lastConductorIdx, ref int refCounter, bool isFirstSegment, bool isLastSegment, bool isFirstElement, bool isLastElement)
        {
            try
            {
                // Start end: a nonzero Zes becomes the element's el_Z. An empty SiteS is filled
                // with conductor.idx followed by the GDN.O(5338) string, written back to the
                // conductor, and followed by this.XN(). With Zes zero, el_Z is set to 0. Because
                // of the else-if, a single-element conductor gets only the start data here.
                if (isFirstSegment && isFirstElement)
                {
                    if (conductor.el_Zes_Re != 0.0 || conductor.el_Zes_Im != 0.0)
                    {
                        element.el_Z_Re = conductor.el_Zes_Re;
                        element.el_Z_Im = conductor.el_Zes_Im;
                        if (conductor.SiteS == "" || conductor.SiteS == null)
                        {
                            element.SiteName = conductor.idx.ToString() + GDN.O(5338);
                            conductor.SiteS = element.SiteName;
                            this.XN();
                        }
                        else
                        {
                            element.SiteName = conductor.SiteS;
                        }
                    }
                    else
                    {
                        element.el_Z_Re = 0.0;
                        element.el_Z_Im = 0.0;
                        if (conductor.SiteS == "" || conductor.SiteS == null)
                        {
                            element.SiteName = "";
                        }
                        else
                        {
                            element.SiteName = conductor.SiteS;
                        }
                    }
                }
                else if (isLastSegment && isLastElement)
                {
                    if (conductor.el_Zee_Re != 0.0 || conductor.el_Zee_Im != 0.0)
                    {
                        element.el_Z_Re = conductor.el_Zee_Re;
                        element.el_Z_Im = conductor.el_Zee_Im;
                        if (conductor.SiteE == "" || conductor.SiteE == null)
                        {
                            element.SiteName = conductor.idx.ToString() + GDN.O(5341);
                            conductor.SiteE = element.SiteName;
                            this.XN();
                        }
                        else
                        {
                            element.SiteName = conductor.SiteE;
                        }
                    }
                    else
                    {
                        element.el_Z_Re = 0.0;
                        element.el_Z_Im = 0.0;
                        if (conductor.SiteE == "" || conductor.SiteE == null)
                        {
                            element.SiteName = "";
                        }
                        else
                        {
                            element.SiteName = conductor.SiteE;
                        }
                    }
                }
                // Outside Grounding, each end carries at most one source, picked in this order: a
                // nonzero Ee, else a nonzero Je, else the el_refStart or el_refEnd flag, which
                // sets both parts of Je to 1E-09. Each of these ends takes the next IDRef from
                // refCounter. Ends without a source get Ee and Je of 0.
                if (module != XGSLabGlobals.Enums.XGSLabModule.Grounding)
                {
                    element.el_Ee_Re = 0.0;
                    element.el_Ee_Im = 0.0;
                    element.el_Je_Re = 0.0;
                    element.el_Je_Im = 0.0;
                    if (isFirstSegment && isFirstElement)
                    {
                        if (conductor.el_Ees_Re != 0.0 || conductor.el_Ees_Im != 0.0)
                        {
                            element.el_Ee_Re = conductor.el_Ees_Re;
                            element.el_Ee_Im = conductor.el_Ees_Im;
                            if (conductor.SiteS == "" || conductor.SiteS == null)
                            {
                                element.SiteName = conductor.idx.ToString() + GDN.O(5338);
                            }
                            else
                            {
                                element.SiteName = conductor.SiteS;
                            }
                            // refCounter is passed by ref, so the increment carries on to later
                            // elements. Example: refCounter 4 on entry gives this element IDRef 5
                            // and leaves 5 in the caller.
                            element.IDRef = ++refCounter;
                        }
                        else if (conductor.el_Jes_Re != 0.0 || conductor.el_Jes_Im != 0.0)
                        {
                            element.el_Je_Re = conductor.el_Jes_Re;
                            element.el_Je_Im = conductor.el_Jes_Im;
                            if (conductor.SiteS == "" || conductor.SiteS == null)
                            {
                                element.SiteName = conductor.idx.ToString() + GDN.O(5338);
                            }
                            else
                            {
                                element.SiteName = conductor.SiteS;
                            }
                            element.IDRef = ++refCounter;
                        }
                        else if (conductor.el_refStart)
                        {
                            element.el_Je_Re = 1E-09;
                            element.el_Je_Im = 1E-09;
                            if (conductor.SiteS == "" || conductor.SiteS == null)
                            {
                                element.SiteName = conductor.idx.ToString() + GDN.O(5338);
                            }
                            else
                            {
                                element.SiteName = conductor.SiteS;
                            }
                            element.IDRef = ++refCounter;
                        }
                        else
                        {
                            element.el_Je_Re = 0.0;
                            element.el_Je_Im = 0.0;
                            if (conductor.SiteS == "" || conductor.SiteS == null)
                            {
                                element.SiteName = "";
                            }
                            else
                            {
                                element.SiteName = conductor.SiteS;
                            }
                            element.el_Ee_Re = 0.0;
                            element.el_Ee_Im = 0.0;
                        }
                    }
                    else if (isLastSegment && isLastElement)
                    {
                        if (conductor.el_Eee_Re != 0.0 || conductor.el_Eee_Im != 0.0)
                        {
                            element.el_Ee_Re = conductor.el_Eee_Re;
                            element.el_Ee_Im = conductor.el_Eee_Im;
                            if (conductor.SiteE == "" || conductor.SiteE == null)
                            {
                                element.SiteName = conductor.idx.ToString() + GDN.O(5341);
                            }
                            else
                            {
                                element.SiteName = conductor.SiteE;
                            }
                            element.IDRef = ++refCounter;
                        }
                        else if (conductor.el_Jee_Re != 0.0 || conductor.el_Jee_Im != 0.0)
                        {
                            element.el_Je_Re = conductor.el_Jee_Re;
                            element.el_Je_Im = conductor.el_Jee_Im;
                            if (conductor.SiteE == "" || conductor.SiteE == null)
                            {
                                element.SiteName = conductor.idx.ToString() + GDN.O(5341);
                            }
                            else
                            {
                                element.SiteName = conductor.SiteE;
                            }
                            element.IDRef = ++refCounter;
                        }
                        else if (conductor.el_refEnd)
                        {
                            element.el_Je_Re = 1E-09;
                            element.el_Je_Im = 1E-09;
                            if (conductor.SiteE == "" || conductor.SiteE == null)
                            {
                                element.SiteName = conductor.idx.ToString() + GDN.O(5341);
                            }
                            else
                            {
                                element.SiteName = conductor.SiteE;
                            }
                            element.IDRef = ++refCounter;
                        }
                        else
                        {
                            element.el_Je_Re = 0.0;
                            element.el_Je_Im = 0.0;
                            if (conductor.SiteE == "" || conductor.SiteE == null)
                            {
                                element.SiteName = "";
                            }
                            else
                            {
                                element.SiteName = conductor.SiteE;
                            }
                            element.el_Ee_Re = 0.0;
                            element.el_Ee_Im = 0.0;
                        }
                    }
                }
                else if (isFirstSegment && isFirstElement && conductor.idx != lastConductorIdx)
                {
                    lastConductorIdx = conductor.idx;
                    element.el_Je_Re = conductor.el_Jes_Re + conductor.el_Jee_Re;
                    element.el_Je_Im = conductor.el_Jes_Im + conductor.el_Jee_Im;
                }
                element.el_dKsr = conductor.el_ksr;
                element.el_dKur = conductor.el_kur;
                element.el_dKsi = conductor.el_ksi;
                element.el_dKui = conductor.el_kui;
                element.el_V_Re = conductor.el_V_Re_source;
                element.el_V_Im = conductor.el_V_Im_source;
                element.el_J_Re = conductor.el_J_Re_source * element.dv_l;
                element.el_J_Im = conductor.el_J_Im_source * element.dv_l;
                element.el_I_Re = conductor.el_I_Re_source;
                element.el_I_Im = conductor.el_I_Im_source;
                return element;
            }
            catch (System.Exception exception)
            {
                VL.O(GDN.O(5344), exception, null);
                return element;
            }
        }

        /// <summary>
        /// Coating thickness is Tc/1000 for a standalone conductor and for the first, CABLEPART
        /// member of a group. Other group members get 0, as does a grouped conductor whose mainIds
        /// is empty. Example: mainIds [5, 8, 12] gives conductor 5 Tc/1000, and 8 and 12 get 0.
        /// </summary>
        private double GetCoatingThickness(XGSLabData.db.Conductors conductor, XGSLabData.Classes.Support.LinkProperties linkProperties, List<int> mainIds)
        {
            double result = 0.0;
            if (conductor.IDMain != 0)
            {
                if (mainIds.Count<int>() > 0)
                {
                    if (mainIds.IndexOf(conductor.ID) == 0)
                    {
                        result = linkProperties.Tc / 1000.0;
                    }
                    else
                    {
                        result = 0.0;
                    }
                }
            }
            else
            {
                result = linkProperties.Tc / 1000.0;
            }
            return result;
        }
    }
}
