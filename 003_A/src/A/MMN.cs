/*
 * Turns per-element solver results into plot series along a path of conductors. TouchGraph picks
 * and orders the active elements for the requested view and filters them by conductor range and
 * tag. For each shown element it appends one entry to the parallel lists (value, real and
 * imaginary part, cumulative distance, tag, conductor, zone) and one JLX line; each rejected
 * element goes to NotShownLines. The first overload covers the quantities set up in GResults, and
 * the second covers force components set up in EMagnForcesResults, written into the three ERX
 * series. Both read and write settings on the shared IApplication (px, py, component flags,
 * conductor range, tags, limits), so one call can change what the next call sees. Failures go to
 * Errors instead of being thrown, and the result lists are only ever appended to, so a second call
 * on the same instance adds to the first call's entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

using PRIROBEXLibrary.Enums;
using PRIROBEXLibrary.Classes;
using ValvoZa.Classes.Support;
using XGSLabData.db;
using XGSLab;
using XGSLab.Forms;
using XGSLab.Classes;
using System.Data;
using XGSLabGlobals.Enums;

namespace A
{
    public class MMN
    {
        /// <summary>
        /// Keeps the application and creates the three force series, each with four named
        /// components. The force loop in the second TouchGraph walks component position i of these
        /// series and reads the result arrays at the same position i, so the component count set
        /// here must not exceed the number of component arrays in the force results.
        /// </summary>
        public MMN(IApplication sintcadLab)
        {
            this.sintcadLab = sintcadLab;

            EMaF = new ERX<float>(new List<string> {GDN.O(128400), GDN.O(316550), GDN.O(316563), GDN.O(316576)});
            EMagnF2Arrows_MAX = new ERX<float>(new List<string> {GDN.O(320627), GDN.O(320642), GDN.O(320659), GDN.O(320676)});
            EMagnF2Arrows_MIN = new ERX<float>(new List<string> {GDN.O(320693), GDN.O(320712), GDN.O(320729), GDN.O(320746)});
        }

        /// <summary>
        /// Single source of settings, results, elements and conductors. TouchGraph also writes to
        /// it: px and py, GResults and EMagnForcesResults keep whatever this class sets, and later
        /// calls read those values back.
        /// </summary>
        private readonly IApplication sintcadLab;

		private List<ValvoZa.Classes.Support.TextBoxDistrib> textBoxs = new List<ValvoZa.Classes.Support.TextBoxDistrib>();
        public List<ValvoZa.Classes.Support.TextBoxDistrib> TextBoxs
        {
            get { return textBoxs; }
            set { textBoxs = value; }
        }

		/// <summary>
		/// TagList, DistanceList, ConductorIdx, ZoneNames and Lines each receive exactly one entry
		/// per shown element, in plot order, so index k in any of them describes the same element.
		/// The distribution graphs keep Values, RealValues and ImaginaryValues in step with them
		/// too.
		/// </summary>
		private List<String> tagList = new List<String>();
        public List<String> TagList
        {
            get { return tagList; }
            set { tagList = value; }
        }

        /// <summary>
        /// Holds the cumulative length at the end of each shown element, not its start. Lengths of
        /// 2 and 3 give entries 2 and 5. In the imperial branch each length first passes through
        /// ImperialConversion.XN.
        /// </summary>
        private List<Double> distanceList = new List<Double>();
        public List<Double> DistanceList
        {
            get { return distanceList; }
            set { distanceList = value; }
        }

        /// <summary>
        /// Holds the magnitude of the plotted quantity per shown element; RealValues and
        /// ImaginaryValues hold its two parts. For VTHROWN the parts are always 0 while the
        /// magnitude is the largest neighbour voltage difference. The force graph adds nothing to
        /// any of these three lists.
        /// </summary>
        private List<Double> values = new List<Double>();
        public List<Double> Values
        {
            get { return values; }
            set { values = value; }
        }

        private List<Double> realValues = new List<Double>();
        public List<Double> RealValues
        {
            get { return realValues; }
            set { realValues = value; }
        }

        private List<Double> imaginaryValues = new List<Double>();
        public List<Double> ImaginaryValues
        {
            get { return imaginaryValues; }
            set { imaginaryValues = value; }
        }


        /// <summary>
        /// Holds force per unit length, one inner list per component and one value per shown
        /// element in each. It is the only result collection that the force graph clears before
        /// filling, so it never carries values from an earlier call.
        /// </summary>
        private ERX<Single> eMaF;
        public ERX<Single> EMaF
        {
            get { return eMaF; }
            set { eMaF = value; }
        }

        /// <summary>
        /// Same layout as EMaF, filled from the arrow results. In the EasyEMagn module only EMaF
        /// gets values (zeros), so these two series can end up shorter than EMaF.
        /// </summary>
        private ERX<Single> eMagnF2Arrows_Max;
        public ERX<Single> EMagnF2Arrows_MAX
        {
            get { return eMagnF2Arrows_Max; }
            set { eMagnF2Arrows_Max = value; }
        }

        private ERX<Single> eMagnF2Arrows_Min;
        public ERX<Single> EMagnF2Arrows_MIN
        {
            get { return eMagnF2Arrows_Min; }
            set { eMagnF2Arrows_Min = value; }
        }


        /// <summary>
        /// Holds one JLX per shown element, in plot order, with geometry, tag, indices and for most
        /// graphs the unit and the plotted complex value. The field-in-surface and touch-potential
        /// graphs add lines without LabelUnit or Value.
        /// </summary>
        private List<JLX> lines = new List<JLX>();
        public List<JLX> Lines
        {
            get { return lines; }
            set { lines = value; }
        }
        /// <summary>
        /// Holds elements that are skipped by the conductor range or tag filter, or that belong to
        /// segments left out of the surface graphs. They carry geometry only, with no value.
        /// </summary>
        private List<JLX> notShownLines = new List<JLX>();
        public List<JLX> NotShownLines
        {
            get { return notShownLines; }
            set { notShownLines = value; }
        }

        private List<JLX> vectorFieldLinesMAX = new List<JLX>();
        public List<JLX> VectorFieldLinesMAX
        {
            get { return vectorFieldLinesMAX; }
            set { vectorFieldLinesMAX = value; }
        }

        private List<JLX> vectorFieldLinesMIN = new List<JLX>();
        public List<JLX> VectorFieldLinesMIN
        {
            get { return vectorFieldLinesMIN; }
            set { vectorFieldLinesMIN = value; }
        }

        /// <summary>
        /// Null until a TouchGraph call assigns it. The first overload then uses it for tag lookup,
        /// chain ordering and the default ToConductor count.
        /// </summary>
        private List<Conductors> onConductors;
        public List<Conductors> OnConductors
        {
            get { return onConductors; }
            set { onConductors = value; }
        }
        private List<Conductors> offConductors;
        public List<Conductors> OffConductors
        {
            get { return offConductors; }
            set { offConductors = value; }
        }

        /// <summary>
        /// Replaced on every TouchGraph call with whatever BVN.kwy returns for the application.
        /// </summary>
        private List<JLX> backLines;
        public List<JLX> BackLines
        {
            get { return backLines; }
            set { backLines = value; }
        }

        public List<GPRItems> GPRItems
        {
            get
            {
                // Each ?. step and the ?? fallback make this return an empty list, not null, when
                // the application, its Results or gef is missing.
                return sintcadLab?.Results?.gef ?? new List<GPRItems>();
            }
        }

        public List<ZItems> ZItems
        {
            get
            {
                // For the module value tested here, the getter returns an empty list without
                // reading results. Otherwise it falls back to an empty list when Results or geg is
                // null.
                if (sintcadLab.Module == XGSLabGlobals.Enums.XGSLabModule.SGhtR15aC180Re17Pl23) { return new List<ZItems>(); }
                return sintcadLab?.Results?.geg ?? new List<ZItems>();
            }
        }

        /// <summary>
        /// Both TouchGraph overloads report problems here: errors for an unbuilt chain, no lines or
        /// a caught exception, and warnings for unknown tags. The list is never cleared by this
        /// class.
        /// </summary>
        public List<MessageEntry> Errors { get; set; } = new List<MessageEntry>();

        /// <summary>
        /// Holds the conductor index C of each shown element, parallel with DistanceList.
        /// </summary>
        private List<int> conductorIdx = new List<int>();
        public List<int> ConductorIdx
        {
            get { return conductorIdx; }
            set { conductorIdx = value; }
        }
        /// <summary>
        /// Holds the name of the soil zone whose IDZone matches the element, parallel with
        /// DistanceList.
        /// </summary>
        private List<String> zoneNames = new List<String>();
        public List<String> ZoneNames
        {
            get { return zoneNames; }
            set { zoneNames = value; }
        }
        /// <summary>
        /// Each TouchGraph call appends one empty string, so repeated calls make the list grow.
        /// </summary>
        private List<String> legLabels = new List<String>();
        public List<String> LegLabels
        {
            get { return legLabels; }
            set { legLabels = value; }
        }

        /// <summary>
        /// Replaced on each call with BVN.O applied to the soil zone items read at the start of
        /// that call.
        /// </summary>
        private List<SoilZonePoint> zone = new List<SoilZonePoint>();
        public List<SoilZonePoint> Zone
        {
            get { return zone; }
            set { zone = value; }
        }

        /// <summary>
        /// Built from the active conductors and their connection records. The off list comes from
        /// the off conductors in the first overload and from every conductor in the project context
        /// in the second.
        /// </summary>
        private List<JLX> virtLines = new List<JLX>();
        public List<JLX> VirtLines
        {
            get { return virtLines; }
            set { virtLines = value; }
        }
        private List<JLX> offVirtLines = new List<JLX>();
        public List<JLX> OffVirtLines
        {
            get { return offVirtLines; }
            set { offVirtLines = value; }
        }

        /// <summary>
        /// Both screened-conductor lists are reset to new empty lists by each TouchGraph call and
        /// are not filled in this class.
        /// </summary>
        private List<JLX> onScreenedCond = new List<JLX>();
        public List<JLX> OnScreenedCond
        {
            get { return onScreenedCond; }
            set { onScreenedCond = value; }
        }
        private List<JLX> offScreenedCond = new List<JLX>();
        public List<JLX> OffScreenedCond
        {
            get { return offScreenedCond; }
            set { offScreenedCond = value; }
        }
        /// <summary>
        /// Running length used to fill DistanceList. Most graph types reset it to 0 before their
        /// loop; the surface graphs reset it only when a segment has infinite admittance.
        /// </summary>
        private double ltot = 0;
        public double Ltot
        {
            get { return ltot; }
            set { ltot = value; }
        }
        /// <summary>
        /// Set before each element loop so that every JLX created in that loop copies the same
        /// unit.
        /// </summary>
        private String labelUnit = "";
        public String LabelUnit
        {
            get { return labelUnit; }
            set { labelUnit = value; }
        }

        /// <summary>
        /// Distribution graph for GResults quantities. It builds the ordered element list, settles
        /// which of the magnitude (X), real (F) and imaginary (J) views are active, applies the
        /// distVar overrides, then fills the series for the case chosen by rgt. It ends by checking
        /// that at least one line was produced.
        /// </summary>
        public void TouchGraph(GraphView graphView, ResultsGraphType rgt, DistribPicVariable distVar = null, Boolean XOption = false, Boolean FOption = false, Boolean JOption = false)
        {
            try
            {
                // The wait cursor is shown for the whole computation; the finally block below
                // restores it on every exit.
                WaitCursor.O();
                // The unit setting is stored as a string. A value that is not a ProjectUnits name
                // makes Enum.Parse throw, which the catch turns into an error entry. Every "Pu ==
                // 0" test below keeps stored lengths for the enum's zero member and converts them
                // for any other member.
                ProjectUnits Pu = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), sintcadLab.Settings.FN);
                PpvAc MaxFreq = YB.ksx(sintcadLab, "", -1);

                double d = 0;
                double dd = 0;
                double zRe = 0;
                double zIm = 0;
                Complex z = new Complex(0,0);

                var o = new List<ChainConductor>();

                List<ElementEx> ordered;
                var bl = new List<Segments>();
                var fullorderedConduct = new List<ElementEx>();
                var orderedConduct = new List<ElementEx>();
                var pasos = new List<Segments>();
                var levels = new List<Segments>();

                // Zone items are used for both the Zone property and each element's zone name.
                // Soil data is used only by the touch-potential branch.
                List<SoilZoneItems> tmpZoneItems = YB.ksm(sintcadLab);
                SoilParameter tmpSoilData = YB.ksg(sintcadLab);

                //saque check de los que no estan activados
                OnConductors = YB.ksq(sintcadLab);
                OffConductors = YB.kta(sintcadLab);

                // Active elements sorted by IDElectrode. This is the base order for the Z and X
                // views and the source of all per-segment selections below.
                ordered = sintcadLab.OnElements.OrderBy(x => x.IDElectrode).ToList();

                // BackLines and the virtual-line lists are rebuilt from scratch on every call,
                // independent of rgt.
                this.BackLines = BVN.kwy(sintcadLab);

                //Lineas virutales 
                var onConductorLinesDB = YB.kss(sintcadLab);
                var offConductorLinesDB = YB.ktc(sintcadLab);
                this.VirtLines = BVN.O(OnConductors, onConductorLinesDB);
                this.OffVirtLines = BVN.O(OffConductors, offConductorLinesDB);
                this.OnScreenedCond = new List<JLX>();
                this.OffScreenedCond = new List<JLX>();
                //Fin Lineas virtuales

                this.LegLabels.Add("");
                String myUnit = "";

                // Copies each active conductor's Tag onto the elements whose C equals that
                // conductor's idx. Elements without a matching conductor keep their own Tag. The
                // elements are the same objects held by OnElements, so the copy persists after the
                // call.
                foreach(var e in ordered)
                {
                    var aux = OnConductors.FirstOrDefault(x => x.idx == e.C);
                    if (aux != null)
                    {
                        e.Tag = aux.Tag;
                    }
                }

                // Z and X keep IDElectrode order and Y chooses chain or idx order. Any other view
                // leaves orderedConduct empty, so no line is plotted and the empty-lines error
                // below is reported.
                if(graphView == GraphView.Z || graphView == GraphView.X)
                {
                    orderedConduct = ordered;
                }
                else if (graphView == GraphView.Y)
                {
                    if ( distVar != null)
                    {
                        // The distVar flags can only switch px to Consecutive and py to -1. They
                        // are written to the application and are never switched back here, so they
                        // stay in force for later calls.
                        if (distVar.Consecutive) { sintcadLab.px = OrderType.Consecutive; }
                        if (distVar.Invert) { sintcadLab.py = -1; }
                    }

                    if(sintcadLab.px == OrderType.Consecutive)
                    {
                        // BVN.O chains the active conductors, sorted by midpoint x and then
                        // midpoint y, into an ordered walk of segments, each with a Direction. A
                        // null result means no chain could be built.
                        o = BVN.O(sintcadLab, OnConductors.OrderBy(x => (x.ly_Xe + x.ly_Xs) / 2)
                                    .ThenBy(x => (x.ly_Ye + x.ly_Ys) / 2)
                                    .ToList(), true);

                        if (o != null)
                        {                            
                            // Forward walk (py == 1). A segment with Direction 1 adds its elements
                            // in IDElectrode order. Any other Direction adds them in descending
                            // idx with their current negated, so the plotted current follows the
                            // walk.
                            if (sintcadLab.py == 1)
                            { 
                                for(int i=0; i < o.Count; i++)
                                {
                                    if (o[i].Direction == 1)
                                    {
                                        foreach (var el in ordered.Where(x => x.S == o[i].Segment.idx).ToList())
                                        {
                                            orderedConduct.Add(el);
                                        }
                                    }
                                    else
                                    {
                                        foreach (var el in ordered.Where(x => x.S == o[i].Segment.idx).OrderByDescending(x => x.idx).ToList())
                                        {
                                            // Negating a clone leaves the shared element in
                                            // OnElements unchanged. A current of 3+4i on a
                                            // reversed segment is plotted as -3-4i, and the
                                            // magnitude stays 5.
                                            var clo = el.Clone() as ElementEx;
                                            clo.el_I_Re = -clo.el_I_Re;
                                            clo.el_I_Im = -clo.el_I_Im;
                                            orderedConduct.Add(clo);
                                        }
                                    }
                                }                                                                      
                            }
                            else
                            {
                                // Backward walk (py != 1), taking chain entries from last to
                                // first. Direction -1 segments add negated clones in IDElectrode
                                // order; other segments add the original elements in descending
                                // idx.
                                for (int i = o.Count-1; i >= 0; i--)
                                {
                                    if (o[i].Direction == -1)
                                    {
                                        foreach (var el in ordered.Where(x => x.S == o[i].Segment.idx).ToList())
                                        {
                                            var clo = el.Clone() as ElementEx;
                                            clo.el_I_Re = -clo.el_I_Re;
                                            clo.el_I_Im = -clo.el_I_Im;
                                            orderedConduct.Add(clo);
                                        }
                                    }
                                    else
                                    {
                                        foreach (var el in ordered.Where(x => x.S == o[i].Segment.idx).OrderByDescending(x => x.idx).ToList())
                                        {                                            
                                            orderedConduct.Add(el);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no chain, the error is recorded and the method returns before
                            // any series is filled; the finally block still restores the cursor.
                            Errors.Add(new MessageEntry(MessageKind.Err, GDN.O(320267), ((MainApplication)sintcadLab).O.O(GDN.O(303721))));
                            return;
                        }
                    }
                    else
                    {
                          
                        // Without consecutive ordering, py == 1 keeps IDElectrode order and any
                        // other py reverses the whole list by idx.
                        if (sintcadLab.py == 1)
                        {
                            orderedConduct = ordered;
                        }
                        else
                        {
                            orderedConduct = ordered.OrderByDescending(x => x.idx).ToList();
                        }
                    }
                }

                // When the caller passes no flag, the three view flags come from the stored
                // GResults settings.
                if (!XOption && !FOption && !JOption) 
                {
                    XOption = sintcadLab.GResults.Modulus;
                    FOption = sintcadLab.GResults.Real;
                    JOption = sintcadLab.GResults.Imaginary;
                }

                if (distVar != null)
                {
                    List<String> alltags = new List<String>();
                    string[] tags = new string[0];
                    Boolean allTags = true;

                    XOption = distVar.Magnitude;
                    FOption = distVar.Real;
                    JOption = distVar.Imaginary;

                    // Only one view survives unless Dim is HFX.GJ. No flag set gives magnitude;
                    // magnitude with real or imaginary keeps magnitude only; real with imaginary
                    // keeps real only. All three set falls into the magnitude branch. For example,
                    // Real and Imaginary with another Dim plots only Real.
                    if (!XOption && !FOption && !JOption)
                    {
                        XOption = true;
                    }
                    else if ((XOption && FOption) || (XOption && JOption))
                    {
                        if(distVar.Dim != HFX.GJ)
                        {
                            XOption = true;
                            FOption = false;
                            JOption = false;
                        }
                    }
                    else if (FOption && JOption)
                    {
                        if (distVar.Dim != HFX.GJ)
                        {
                            XOption = false;
                            FOption = true;
                            JOption = false;
                        }
                    }
                    
                    // The normalised flags are stored back, so the next call with no flags and no
                    // distVar reuses them.
                    sintcadLab.GResults.Modulus = XOption;
                    sintcadLab.GResults.Real = FOption;
                    sintcadLab.GResults.Imaginary = JOption;

                    // A null or zero FromCond resets the lower bound to 1. A nonzero FromCond is
                    // not copied by this method, so GResults.FromConductor keeps its earlier
                    // value.
                    if (distVar.FromCond == null || distVar.FromCond == 0)
                    {
                        sintcadLab.GResults.FromConductor = 1;
                    }

                    // A null or zero ToCond sets the upper bound to the number of active
                    // conductors, so with FromConductor 1 the range covers conductors 1 through
                    // that count.
                    if (distVar.ToCond == null || distVar.ToCond == 0)
                    {
                        sintcadLab.GResults.ToConductor = OnConductors.Count();
                    } 
                    
                    var tags2 = OnConductors.Select(x => x.Tag)
                                            .Distinct().ToList();
                    alltags = tags2.ToList();
                    if (distVar.TagFilter != null)
                    {
                        // Tags are separated by '|'. A null filter keeps the empty array, which
                        // selects all tags below.
                        tags = distVar.TagFilter.Split('|');
                    }
                    if (tags.Length == 0)
                    {
                        sintcadLab.GResults.Tag = alltags;
                    }
                    else
                    {
                        // The stored tag list is cleared and only filter tags that exist among the
                        // active conductors are added; each unknown tag adds a warning. With
                        // conductor tags {A, B} and the filter "A|Q", the list becomes [A] with
                        // one warning for Q.
                        sintcadLab.GResults.Tag.Clear();
                        for(int i = 0; i < tags.Length; i++)
                        {
                            if (alltags.Contains(tags[i]))
                            {
                                allTags = false;
                                sintcadLab.GResults.Tag.Add(tags[i]);
                            }
                            else
                            {
                                Errors.Add(new MessageEntry(MessageKind.Wrn, ErrorScheduling.ResTagNotFound.ToString(), tags[i]));
                            }
                        }
                        // If no filter tag matched, the stored list, left empty by Clear, is
                        // replaced with all conductor tags, so an all-unknown filter plots every
                        // tag rather than nothing.
                        if (allTags == true)
                        {
                            sintcadLab.GResults.Tag = alltags;
                        }

                    }

                    // A null or zero limit is stored as 0, and any other value is stored as given.
                    // The same rule applies to Limit2.
                    if (distVar.Limit1 == null || distVar.Limit1 == 0)
                    {
                        sintcadLab.GResults.Limit1 = 0;
                    }
                    else
                    {
                        sintcadLab.GResults.Limit1 = (double)(distVar.Limit1);
                    }

                    if (distVar.Limit2 == null || distVar.Limit2 == 0)
                    {
                        sintcadLab.GResults.Limit2 = 0;
                    }
                    else
                    {
                        sintcadLab.GResults.Limit2 = (double)(distVar.Limit2);
                    }

                    // Runs with the application and rgt after all distVar settings are stored, so
                    // it sees the updated GResults values.
                    BVN.O(sintcadLab, rgt, false, false);
                }

                // Rebuilt from the zone items read at the top of this call.
                Zone = BVN.O(tmpZoneItems);

                switch (rgt)
                {
                    case ResultsGraphType.ELECTRIC_FIELD:
                        myUnit = (Pu == 0) ? GDN.O(29138) : GDN.O(320330);
                        this.LabelUnit = myUnit;
                        this.Ltot = 0;
                        foreach (ElementEx memberHE in orderedConduct)
                        {
                            // An element is shown only if its conductor C lies in the inclusive
                            // range From..To and its tag is in the selected list or is null. Every
                            // other element goes to NotShownLines. The same test is repeated in
                            // each graph case below.
                            if (memberHE.C >= sintcadLab.GResults.FromConductor &&
                                memberHE.C <= sintcadLab.GResults.ToConductor &&
                               (sintcadLab.GResults.Tag.Contains(memberHE.Tag) || memberHE.Tag == null))
                            {
                                // z is the value BVN.O derives from the element's el_Zt parts. It
                                // is subtracted from el_J before dividing by length.
                                z = BVN.O(memberHE, sintcadLab, memberHE.el_Zt_Re, memberHE.el_Zt_Im);

                                d = (Pu == 0) ? memberHE.dv_l : ImperialConversion.XN(memberHE.dv_l, true);
                                // The value per unit length is |el_J - z| / d. With el_J = 7+4i, z
                                // = 4+0i and d = 2, the difference is 3+4i with magnitude 5, so
                                // Values gets 2.5, RealValues 1.5 and ImaginaryValues 2.
                                Values.Add(Math.Sqrt(Math.Pow(memberHE.el_J_Re - z.Real, 2) + Math.Pow(memberHE.el_J_Im - z.Imaginary, 2)) / d);
                                RealValues.Add((memberHE.el_J_Re - z.Real) / d);
                                ImaginaryValues.Add((memberHE.el_J_Im - z.Imaginary) / d);
                                Lines.Add(new JLX(memberHE.ly_xs, memberHE.ly_ys, memberHE.ly_zs, memberHE.ly_xe, memberHE.ly_ye, 
                                    memberHE.ly_ze, memberHE.cs_d_m, memberHE.cs_deq_m, memberHE.Tag, memberHE.C, memberHE.CMain, 
                                    memberHE.S, memberHE.S_Source, memberHE.IDElectrode, memberHE.idx, 0) 
                                    { 
                                        LabelUnit = LabelUnit, Value = new Complex(RealValues.Last(), ImaginaryValues.Last())
                                    });

                                // Ltot accumulates the converted length of shown elements only, so
                                // skipped elements add no distance to the plot axis.
                                this.Ltot += d;
                                DistanceList.Add(this.Ltot);
                                TagList.Add(memberHE.Tag);
                                ConductorIdx.Add(memberHE.C);
                                // SingleOrDefault throws if two zone items share the IDZone. If no
                                // item matches, reading name on null throws. In both cases the
                                // catch records the exception message as an error.
                                ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == memberHE.IDZone).name);
                            }
                            else
                            {
                                // Skipped elements keep their geometry so they can still be drawn,
                                // but they get no value, distance or tag entry.
                                NotShownLines.Add(new JLX(memberHE.ly_xs, memberHE.ly_ys, memberHE.ly_zs, memberHE.ly_xe, 
                                    memberHE.ly_ye, memberHE.ly_ze, memberHE.cs_d_m, memberHE.cs_deq_m, memberHE.Tag, 
                                    memberHE.C, memberHE.CMain, memberHE.S, memberHE.S_Source, memberHE.IDElectrode, memberHE.idx, 0));
                            }
                        }
                        break;

                    case ResultsGraphType.MAGNETIC_FIELD:
                        myUnit = (Pu == 0) ? GDN.O(29149) : GDN.O(320343);
                        this.LabelUnit = myUnit;
                        this.Ltot = 0;
                        foreach (ElementEx Memberlepas in orderedConduct)
                        {
                            if (Memberlepas.C >= sintcadLab.GResults.FromConductor &&
                                Memberlepas.C <= sintcadLab.GResults.ToConductor &&
                                (sintcadLab.GResults.Tag.Contains(Memberlepas.Tag) || Memberlepas.Tag == null))
                            {
                                z = BVN.O(Memberlepas, sintcadLab, Memberlepas.el_Zt_Re, Memberlepas.el_Zt_Im);

                                d = (Pu == 0) ? Memberlepas.dv_l : ImperialConversion.XN(Memberlepas.dv_l, true);
                                // dd is the element diameter cs_d_m, converted like d when units
                                // are not the zero member.
                                dd = (Pu == 0) ? Memberlepas.cs_d_m : ImperialConversion.XN(Memberlepas.cs_d_m, true);
                                // The divisor is d·dd·π. With d = 2 and dd = 0.5 it equals π, so a
                                // difference of magnitude 5 gives about 1.59.
                                Values.Add(Math.Sqrt(Math.Pow(Memberlepas.el_J_Re - z.Real, 2) + Math.Pow(Memberlepas.el_J_Im - z.Imaginary, 2)) / (d * dd * Math.PI));
                                RealValues.Add((Memberlepas.el_J_Re - z.Real) / (d * dd * Math.PI));
                                ImaginaryValues.Add((Memberlepas.el_J_Im - z.Imaginary) / (d * dd * Math.PI));
                                Lines.Add(new JLX(Memberlepas.ly_xs, Memberlepas.ly_ys, Memberlepas.ly_zs, 
                                    Memberlepas.ly_xe, Memberlepas.ly_ye, Memberlepas.ly_ze, Memberlepas.cs_d_m, 
                                    Memberlepas.cs_deq_m, Memberlepas.Tag, Memberlepas.C, Memberlepas.CMain, 
                                    Memberlepas.S, Memberlepas.S_Source, Memberlepas.IDElectrode, Memberlepas.idx, 0)
                                    {
                                        LabelUnit = LabelUnit, Value = new Complex(RealValues.Last(), ImaginaryValues.Last())
                                    });

                                this.Ltot += d;
                                DistanceList.Add(this.Ltot);
                                TagList.Add(Memberlepas.Tag);
                                ConductorIdx.Add(Memberlepas.C);
                                ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == Memberlepas.IDZone).name);
                            }
                            else
                            {
                                NotShownLines.Add(new JLX(Memberlepas.ly_xs, Memberlepas.ly_ys, Memberlepas.ly_zs, 
                                    Memberlepas.ly_xe, Memberlepas.ly_ye, Memberlepas.ly_ze, Memberlepas.cs_d_m, 
                                    Memberlepas.cs_deq_m, Memberlepas.Tag, Memberlepas.C, 
                                    Memberlepas.CMain, Memberlepas.S, Memberlepas.S_Source, Memberlepas.IDElectrode, Memberlepas.idx, 0));
                            }
                        }
                        break;
                    case ResultsGraphType.SSP:
                        this.LabelUnit = GDN.O(29162);
                        this.Ltot = 0;

                        foreach (ElementEx memberHE in orderedConduct)
                        {
                            if (memberHE.C >= sintcadLab.GResults.FromConductor && 
                                memberHE.C <= sintcadLab.GResults.ToConductor && 
                                (sintcadLab.GResults.Tag.Contains(memberHE.Tag) || memberHE.Tag == null))
                            {
                                d = (Pu == 0) ? memberHE.dv_l : ImperialConversion.XN(memberHE.dv_l, true);
                                // Potential is plotted as is, not divided by length. Its magnitude
                                // is √(Re² + Im²), so 3 and 4 give 5.
                                Values.Add(Math.Sqrt(Math.Pow(memberHE.el_V_Re, 2) + Math.Pow(memberHE.el_V_Im, 2)));
                                RealValues.Add(memberHE.el_V_Re);
                                ImaginaryValues.Add(memberHE.el_V_Im);
                                Lines.Add(new JLX(memberHE.ly_xs, memberHE.ly_ys, memberHE.ly_zs, memberHE.ly_xe, memberHE.ly_ye, 
                                    memberHE.ly_ze, memberHE.cs_d_m, memberHE.cs_deq_m, memberHE.Tag, memberHE.C, memberHE.CMain, 
                                    memberHE.S, memberHE.S_Source, memberHE.IDElectrode, memberHE.idx, 0)
                                    {
                                        LabelUnit = LabelUnit, Value = new Complex(memberHE.el_V_Re, memberHE.el_V_Im)
                                    });

                                this.Ltot += d;
                                DistanceList.Add(this.Ltot);
                                TagList.Add(memberHE.Tag);
                                ConductorIdx.Add(memberHE.C);
                                ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == memberHE.IDZone).name);
                            }
                            else
                            {
                                NotShownLines.Add(new JLX(memberHE.ly_xs, memberHE.ly_ys, memberHE.ly_zs, 
                                    memberHE.ly_xe, memberHE.ly_ye, memberHE.ly_ze, memberHE.cs_d_m, 
                                    memberHE.cs_deq_m, memberHE.Tag, memberHE.C, 
                                    memberHE.CMain, memberHE.S, memberHE.S_Source, memberHE.IDElectrode, 
                                    memberHE.idx, 0));
                            }
                        }
                        break;
                    case ResultsGraphType.VTHROWN:
                        this.LabelUnit = GDN.O(29162);
                        this.Ltot = 0;
                        // For each shown element i, the plotted value is the largest voltage
                        // difference to any other shown element t within reach. This compares
                        // every pair, so the work grows with the square of the element count.
                        for (int i = 0; i < orderedConduct.Count(); i++)
                        {
                            if (orderedConduct[i].C >= sintcadLab.GResults.FromConductor &&
                                orderedConduct[i].C <= sintcadLab.GResults.ToConductor &&
                               (sintcadLab.GResults.Tag.Contains(orderedConduct[i].Tag) || orderedConduct[i].Tag == null))
                            {
                                var VPunto = new LLX(orderedConduct[i].ly_xs, orderedConduct[i].ly_ys, orderedConduct[i].ly_zs);
                                var VPuntoAux = new LLX(orderedConduct[i].ly_xe, orderedConduct[i].ly_ye, orderedConduct[i].ly_ze);

                                // Vmax starts at negative infinity. A shown element with no other
                                // shown element in reach therefore adds negative infinity to
                                // Values.
                                Double Vmax = Double.NegativeInfinity;
                                for (int t = 0; t < orderedConduct.Count; t++)
                                {
                                    if (i != t && orderedConduct[t].C >= sintcadLab.GResults.FromConductor &&
                                orderedConduct[t].C <= sintcadLab.GResults.ToConductor &&
                               (sintcadLab.GResults.Tag.Contains(orderedConduct[t].Tag) || orderedConduct[t].Tag == null))
                                    {
                                        var VPuntoR = new LLX(orderedConduct[t].ly_xs, orderedConduct[t].ly_ys, orderedConduct[t].ly_zs);
                                        var VPuntoRAux = new LLX(orderedConduct[t].ly_xe, orderedConduct[t].ly_ye, orderedConduct[t].ly_ze);

                                        // Element t counts as in reach unless the XEX.UN distance
                                        // between the two segments exceeds ReachDist plus half of
                                        // each diameter. With ReachDist 1 and diameters 0.02, the
                                        // limit is 1.02. Because the test is written as "not
                                        // greater than", a NaN distance also counts as in reach.
                                        if (!(XEX.UN(VPunto, VPuntoAux, VPuntoR, VPuntoRAux) > sintcadLab.GResults.ReachDist + 0.5 * orderedConduct[i].cs_d_m + 0.5 * orderedConduct[t].cs_d_m))
                                        {
                                            Vmax = Math.Max(Math.Sqrt(Math.Pow(orderedConduct[t].el_V_Re - orderedConduct[i].el_V_Re, 2) + Math.Pow(orderedConduct[t].el_V_Im - orderedConduct[i].el_V_Im, 2)), Vmax);
                                        }
                                    }
                                }


                                d = (Pu == 0) ? orderedConduct[i].dv_l : ImperialConversion.XN(orderedConduct[i].dv_l, true);
                                // The real and imaginary series get 0, while the JLX still carries
                                // the element's own potential as its Value.
                                Values.Add(Vmax);
                                RealValues.Add(0);
                                ImaginaryValues.Add(0);
                                Lines.Add(new JLX(orderedConduct[i].ly_xs, orderedConduct[i].ly_ys, orderedConduct[i].ly_zs, orderedConduct[i].ly_xe, orderedConduct[i].ly_ye,
                                    orderedConduct[i].ly_ze, orderedConduct[i].cs_d_m, orderedConduct[i].cs_deq_m, orderedConduct[i].Tag, orderedConduct[i].C, orderedConduct[i].CMain,
                                    orderedConduct[i].S, orderedConduct[i].S_Source, orderedConduct[i].IDElectrode, orderedConduct[i].idx, 0)
                                    {
                                        LabelUnit = LabelUnit, Value = new Complex(orderedConduct[i].el_V_Re, orderedConduct[i].el_V_Im)
                                    });

                                this.Ltot += d;
                                DistanceList.Add(this.Ltot);
                                TagList.Add(orderedConduct[i].Tag);
                                ConductorIdx.Add(orderedConduct[i].C);
                                ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == orderedConduct[i].IDZone).name);
                            }
                            else
                            {
                                NotShownLines.Add(new JLX(orderedConduct[i].ly_xs, orderedConduct[i].ly_ys, orderedConduct[i].ly_zs,
                                    orderedConduct[i].ly_xe, orderedConduct[i].ly_ye, orderedConduct[i].ly_ze, orderedConduct[i].cs_d_m,
                                    orderedConduct[i].cs_deq_m, orderedConduct[i].Tag, orderedConduct[i].C,
                                    orderedConduct[i].CMain, orderedConduct[i].S, orderedConduct[i].S_Source, orderedConduct[i].IDElectrode,
                                    orderedConduct[i].idx, 0));
                            }
                        }
                        break;
                    case ResultsGraphType.THROWN_CURRENT:
                        this.LabelUnit = GDN.O(29169);
                        this.Ltot = 0;
                        foreach (ElementEx memberInt in orderedConduct)
                        {
                            if (memberInt.C >= sintcadLab.GResults.FromConductor && 
                                memberInt.C <= sintcadLab.GResults.ToConductor && 
                                (sintcadLab.GResults.Tag.Contains(memberInt.Tag) || memberInt.Tag == null))
                            {
                                d = (Pu == 0) ? memberInt.dv_l : ImperialConversion.XN(memberInt.dv_l, true);
                                // Current magnitude is plotted as is. On a Y chain walk the
                                // negated clones make the real and imaginary parts change sign,
                                // while the magnitude stays the same.
                                Values.Add(Math.Sqrt(Math.Pow(memberInt.el_I_Re, 2) + Math.Pow(memberInt.el_I_Im, 2)));
                                RealValues.Add(memberInt.el_I_Re);
                                ImaginaryValues.Add(memberInt.el_I_Im);
                                Lines.Add(new JLX(memberInt.ly_xs, memberInt.ly_ys, memberInt.ly_zs, memberInt.ly_xe, memberInt.ly_ye, 
                                    memberInt.ly_ze, memberInt.cs_d_m, memberInt.cs_deq_m, memberInt.Tag, memberInt.C, memberInt.CMain, 
                                    memberInt.S, memberInt.S_Source, memberInt.IDElectrode, memberInt.idx, 0)
                                    {
                                        LabelUnit = LabelUnit, Value = new Complex(memberInt.el_I_Re, memberInt.el_I_Im)
                                    });

                                this.Ltot += d;
                                DistanceList.Add(this.Ltot);
                                TagList.Add(memberInt.Tag);
                                ConductorIdx.Add(memberInt.C);
                                ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == memberInt.IDZone).name);
                            }
                            else
                            {
                                NotShownLines.Add(new JLX(memberInt.ly_xs, memberInt.ly_ys, memberInt.ly_zs, memberInt.ly_xe, 
                                    memberInt.ly_ye, memberInt.ly_ze, memberInt.cs_d_m, memberInt.cs_deq_m, memberInt.Tag, 
                                    memberInt.C, memberInt.CMain, memberInt.S, memberInt.S_Source, memberInt.IDElectrode, memberInt.idx, 0));
                            }
                        }
                        break;
                    case ResultsGraphType.LEAKAGE_CURRENT:
                        myUnit = (Pu == 0) ? GDN.O(29176) : GDN.O(320358);
                        this.LabelUnit = myUnit;
                        this.Ltot = 0;
                        foreach (ElementEx memberLeak in orderedConduct)
                        {
                            if (memberLeak.C >= sintcadLab.GResults.FromConductor && 
                                memberLeak.C <= sintcadLab.GResults.ToConductor && 
                                (sintcadLab.GResults.Tag.Contains(memberLeak.Tag) || memberLeak.Tag == null))
                            {
                                d = (Pu == 0) ? memberLeak.dv_l : ImperialConversion.XN(memberLeak.dv_l, true);
                                // Leakage per unit length is |el_E| / d, and each part is divided
                                // the same way. el_E = 6+8i with d = 5 gives 2, 1.2 and 1.6.
                                Values.Add(Math.Sqrt(Math.Pow(memberLeak.el_E_Re, 2) + Math.Pow(memberLeak.el_E_Im, 2)) / d);
                                RealValues.Add(memberLeak.el_E_Re / d);
                                ImaginaryValues.Add(memberLeak.el_E_Im / d);
                                Lines.Add(new JLX(memberLeak.ly_xs, memberLeak.ly_ys, memberLeak.ly_zs, memberLeak.ly_xe, memberLeak.ly_ye, 
                                    memberLeak.ly_ze, memberLeak.cs_d_m, memberLeak.cs_deq_m, memberLeak.Tag, memberLeak.C, memberLeak.CMain, 
                                    memberLeak.S, memberLeak.S_Source, memberLeak.IDElectrode, memberLeak.idx, 0)
                                    {
                                        LabelUnit = LabelUnit, Value = new Complex(RealValues.Last(), ImaginaryValues.Last())
                                    });

                                this.Ltot += d;
                                DistanceList.Add(this.Ltot);
                                TagList.Add(memberLeak.Tag);
                                ConductorIdx.Add(memberLeak.C);
                                ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == memberLeak.IDZone).name);
                            }
                            else
                            {
                                NotShownLines.Add(new JLX(memberLeak.ly_xs, memberLeak.ly_ys, memberLeak.ly_zs, memberLeak.ly_xe, 
                                    memberLeak.ly_ye, memberLeak.ly_ze, memberLeak.cs_d_m, memberLeak.cs_deq_m, memberLeak.Tag, 
                                    memberLeak.C, memberLeak.CMain, memberLeak.S, memberLeak.S_Source, memberLeak.IDElectrode, memberLeak.idx, 0));
                            }
                        }
                        break;
                    case ResultsGraphType.ELECTRIC_FIELD_IN_SURFACE:
                    case ResultsGraphType.TOUCH_POTENTIAL:
                        {
                            if (rgt == ResultsGraphType.ELECTRIC_FIELD_IN_SURFACE)
                                this.LabelUnit = GDN.O(29162);
                            else if (rgt == ResultsGraphType.TOUCH_POTENTIAL)
                                this.LabelUnit = GDN.O(29149);

                            // SmallHoli is read in millimetres and turned into metres, so 5
                            // becomes 0.005.
                            var depth = sintcadLab.GResults.SmallHoli;
                            depth *= 0.001; // smHoli en mm -> en depth m
                            var Ej = new Complex(0, 0);
                            var rho = new Complex(0, 0);

                            // The conductor set for these two graphs comes from the project
                            // context filtered by enabled state and the GResults conductor range.
                            // Tags are applied per segment below, not per element.
                            var conductors = sintcadLab.Project.ctx.Conductors.Local.Where(CheckIfEnabledOrInTagAndC).ToList();

                            List<Segments> segments = YB.ksr(sintcadLab);
                            List<Segments> allSegs = new List<Segments>();
                            // Collects every segment that belongs to one of the selected
                            // conductors, matched by conductor ID.
                            foreach (var memberC in conductors)
                            {
                                allSegs.AddRange(segments.Where(x => x.C == memberC.ID));
                            }

                            List<Segments> onSegs = new List<Segments>();
                            // onSegs is filled only for a non-empty tag. An empty tag gets an
                            // empty list, so it adds nothing to pasos.
                            foreach (var memberJ in sintcadLab.GResults.Tag)
                            {
                                if(memberJ != "")
                                {
                                    onSegs = allSegs.Where(x => x.Tag == memberJ).ToList();
                                }                                
                                else
                                {
                                    onSegs = new List<Segments>();
                                }
                                
                                foreach(var seg in onSegs)
                                {
                                    pasos.Add(seg);
                                }
                            }

                            // Segments of selected conductors whose tag was not chosen become
                            // levels. Their elements are listed as not shown at the end of this
                            // case.
                            foreach(var segno in allSegs)
                            {
                                if (!pasos.Contains(segno))
                                {
                                    levels.Add(segno);
                                }
                            }
                            
                            
                            // Only the Y view with consecutive ordering follows the chain order in
                            // o, forward or backward by py. Segments missing from pasos are
                            // dropped. Every other view keeps pasos order.
                            if (graphView == GraphView.Y) {                 
                                if (sintcadLab.px == OrderType.Consecutive)
                                {
                                    if (sintcadLab.py == 1)
                                    {                                        
                                        for (int i = 0; i < o.Count; i++)
                                        {
                                            // SingleOrDefault throws if pasos holds the same
                                            // segment twice, which happens when a tag appears
                                            // twice in the selected tag list.
                                            var sg = pasos.SingleOrDefault(x => x.idx == o[i].Segment.idx);
                                            if (sg != null)
                                            {
                                                bl.Add(sg);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = o.Count - 1; i >= 0; i--)
                                        {
                                            var sg = pasos.SingleOrDefault(x => x.idx == o[i].Segment.idx);
                                            if (sg != null)
                                            {
                                                bl.Add(sg);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    bl = pasos;
                                }
                            }
                            else
                            {
                                bl = pasos;
                            }


                            foreach (var memberS in bl)
                            {
                                // Ys is the segment admittance that divides each element's value
                                // below.
                                Complex Ys = new Complex(memberS.el_yc_Re, memberS.el_yc_Im);
                                if (o.Count > 0)
                                {
                                    // The product is -1 when the segment's orientation and the
                                    // walk direction disagree, and then its elements are taken in
                                    // descending idx. If o has no entry for memberS.idx,
                                    // SingleOrDefault returns null and reading Direction throws.
                                    // The catch block then reports that.
                                    if (o.SingleOrDefault(x => x.Segment.idx == memberS.idx).Direction * sintcadLab.py == -1)
                                    {
                                        fullorderedConduct = sintcadLab.OnElements.OrderByDescending(x => x.idx).Where(x => x.S == memberS.idx).ToList();
                                    }
                                    else
                                    {
                                        fullorderedConduct = sintcadLab.OnElements.OrderBy(x => x.idx).Where(x => x.S == memberS.idx).ToList();
                                    }
                                }
                                else
                                {
                                    fullorderedConduct = sintcadLab.OnElements.OrderBy(x => x.idx).Where(x => x.S == memberS.idx).ToList();
                                }

                                

                                // When either part of Ys is positive infinity, every element of
                                // the segment is plotted as zero and gets no unit or Value on its
                                // JLX. NaN or negative infinity does not take this path.
                                if (Ys.Real == double.PositiveInfinity || Ys.Imaginary == double.PositiveInfinity)
                                {
                                    rho = new Complex(0, 0);
                                    
                                    // The distance resets to 0 at this segment, so DistanceList
                                    // starts over here and the following segments continue from
                                    // this segment's total.
                                    this.Ltot = 0;
                                    foreach (var memberHE in fullorderedConduct)
                                    {
                                        d = (Pu == 0) ? memberHE.dv_l : ImperialConversion.XN(memberHE.dv_l, true);
                                        Values.Add(Complex.Abs(rho));
                                        RealValues.Add(rho.Real);
                                        ImaginaryValues.Add(rho.Imaginary);
                                        Lines.Add(new JLX(memberHE.ly_xs, memberHE.ly_ys, memberHE.ly_zs, memberHE.ly_xe, 
                                            memberHE.ly_ye, memberHE.ly_ze, memberHE.cs_d_m, memberHE.cs_deq_m, 
                                            memberHE.Tag, memberHE.C, memberHE.CMain, memberHE.S, memberHE.S_Source, 
                                            memberHE.IDElectrode, memberHE.idx, 0));

                                        this.Ltot += d;
                                        DistanceList.Add(this.Ltot);
                                        TagList.Add(memberHE.Tag);
                                        ConductorIdx.Add(memberHE.C);
                                        ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == memberHE.IDZone).name);
                                    }
                                    continue;
                                }

                                // The soil layer data is fetched again for each segment that
                                // reaches this point. It is used only by the touch-potential
                                // formula.
                                var soilLais = YB.ksh(sintcadLab);

                                foreach (var memberHE in fullorderedConduct)
                                {
                                    z = new Complex(0, 0);
                                    // The correction z uses the segment's Zets parts for se 1 or 2
                                    // and its Zete parts for se -1. Any other se value leaves z at
                                    // 0.
                                    if (memberHE.se == 1 || memberHE.se == 2)
                                    {
                                        z = BVN.O(memberHE, sintcadLab, memberS.el_Zets_Re, memberS.el_Zets_Im);
                                    }
                                    else if (memberHE.se == -1)
                                    {
                                        z = BVN.O(memberHE, sintcadLab, memberS.el_Zete_Re, memberS.el_Zete_Im);
                                    }
                                    // rho is (el_J - z) divided by the stored length dv_l and then
                                    // by Ys. This uses the raw length, not the converted d used
                                    // for distances.
                                    rho = new Complex((memberHE.el_J_Re - z.Real), (memberHE.el_J_Im - z.Imaginary)) / memberHE.dv_l / Ys;

                                    if (rgt == ResultsGraphType.TOUCH_POTENTIAL)
                                    {
                                        Ej = BVN.O(sintcadLab, tmpSoilData, memberHE, soilLais, tmpZoneItems);
                                        // For touch potential, rho is scaled by a fixed factor and
                                        // divided by Ej times the depth in metres. Ej comes from
                                        // the soil data, layers and zones for this element.
                                        rho = (2.5464790894703255 * rho) / (Ej * depth);
                                        Values.Add(Complex.Abs(rho));
                                        RealValues.Add(rho.Real);
                                        ImaginaryValues.Add(rho.Imaginary);
                                    }
                                    else
                                    {
                                        Values.Add(Complex.Abs(rho));
                                        RealValues.Add(rho.Real);
                                        ImaginaryValues.Add(rho.Imaginary);
                                    }

                                    Lines.Add(new JLX(memberHE.ly_xs, memberHE.ly_ys, memberHE.ly_zs, memberHE.ly_xe, memberHE.ly_ye, 
                                        memberHE.ly_ze, memberHE.cs_d_m, memberHE.cs_deq_m, memberHE.Tag, memberHE.C, memberHE.CMain, 
                                        memberHE.S, memberHE.S_Source, memberHE.IDElectrode, memberHE.idx, 0));

                                    // Each element adds its converted length to the shared running
                                    // total, so the distance stays continuous across segments
                                    // after any reset above.
                                    this.Ltot += (Pu == 0) ? memberHE.dv_l : ImperialConversion.XN(memberHE.dv_l, true);
                                    DistanceList.Add(this.Ltot);
                                    TagList.Add(memberHE.Tag);
                                    ConductorIdx.Add(memberHE.C);
                                    ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == memberHE.IDZone).name);
                                }
                            }


                            // Elements of every level segment are added to NotShownLines in idx
                            // order so that they can still be drawn.
                            foreach (var pas in levels) 
                            { 
                                var orderedHE_inPaso = sintcadLab.OnElements.OrderBy(x => x.idx).Where(x => x.S == pas.idx).ToList();
                                foreach (var memberHE in orderedHE_inPaso)
                                {
                                    NotShownLines.Add(new JLX(memberHE.ly_xs, memberHE.ly_ys, memberHE.ly_zs, memberHE.ly_xe,
                                            memberHE.ly_ye, memberHE.ly_ze, memberHE.cs_d_m, memberHE.cs_deq_m, memberHE.Tag, 
                                            memberHE.C, memberHE.CMain, memberHE.S, memberHE.S_Source, memberHE.IDElectrode, memberHE.idx, 0));
                                }
                            }
                            break;
                        }

                    case ResultsGraphType.ZVECTOR:
                        // The unit is chosen by the view flags in order, and a later true flag
                        // overwrites an earlier one. After the normalisation above at most one is
                        // usually set, but if all three are set, the imaginary unit wins.
                        if (XOption) {
                            myUnit = (Pu == 0) ? GDN.O(304123) : GDN.O(320371);
                        }
                        if (FOption) {
                            myUnit = (Pu == 0) ? GDN.O(320399) : GDN.O(320386);
                        }
                        if (JOption) {
                            myUnit = (Pu == 0) ? GDN.O(320427) : GDN.O(320410);
                        }
                        this.LabelUnit = myUnit;
                        this.Ltot = 0;
                        foreach (ElementEx memberZ in orderedConduct)
                        {
                            if (memberZ.C >= sintcadLab.GResults.FromConductor && 
                                memberZ.C <= sintcadLab.GResults.ToConductor && 
                                (sintcadLab.GResults.Tag.Contains(memberZ.Tag) || memberZ.Tag == null))
                            {
                                zRe = 0; zIm = 0;
                                // zRe and zIm are the parts of el_Z minus el_Zl for this element.
                                zRe = memberZ.el_Z_Re - memberZ.el_Zl_Re;
                                zIm = memberZ.el_Z_Im - memberZ.el_Zl_Im;
                                // This repeats the condition of the enclosing if, so it is always
                                // true when reached.
                                if (memberZ.C >= sintcadLab.GResults.FromConductor && memberZ.C <= sintcadLab.GResults.ToConductor &&
                                    (sintcadLab.GResults.Tag.Contains(memberZ.Tag) || memberZ.Tag == null))
                                {
                                    d = (Pu == 0) ? memberZ.dv_l : ImperialConversion.XN(memberZ.dv_l, true);
                                
                                    // Each part is |I|² times the matching part of (Z - Zl),
                                    // divided by length. With I = 3+4i (|I|² = 25), zRe = 2 and d
                                    // = 5, x_Plot is 10.
                                    double x_Plot = (Math.Pow(memberZ.el_I_Re, 2) + Math.Pow(memberZ.el_I_Im, 2)) * zRe / d;
                                    double y_Plot = (Math.Pow(memberZ.el_I_Re, 2) + Math.Pow(memberZ.el_I_Im, 2)) * zIm / d;

                                    RealValues.Add(x_Plot);
                                    ImaginaryValues.Add(y_Plot);
                                    Values.Add(Math.Sqrt(Math.Pow(x_Plot, 2) + Math.Pow(y_Plot, 2)));

                                    Lines.Add(new JLX(memberZ.ly_xs, memberZ.ly_ys, memberZ.ly_zs, memberZ.ly_xe, memberZ.ly_ye,
                                        memberZ.ly_ze, memberZ.cs_d_m, memberZ.cs_deq_m, memberZ.Tag, memberZ.C, memberZ.CMain,
                                        memberZ.S, memberZ.S_Source, memberZ.IDElectrode, memberZ.idx, 0)
                                        {
                                            LabelUnit = LabelUnit, Value = new Complex(x_Plot, y_Plot)
                                        });                                

                                    this.Ltot += d;
                                    DistanceList.Add(this.Ltot);
                                    TagList.Add(memberZ.Tag);
                                    ConductorIdx.Add(memberZ.C);
                                    ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == memberZ.IDZone).name);
                                }
                            }
                            else
                            {
                                NotShownLines.Add(new JLX(memberZ.ly_xs, memberZ.ly_ys, memberZ.ly_zs, memberZ.ly_xe, memberZ.ly_ye,
                                    memberZ.ly_ze, memberZ.cs_d_m, memberZ.cs_deq_m, memberZ.Tag, memberZ.C, memberZ.CMain,
                                    memberZ.S, memberZ.S_Source, memberZ.IDElectrode, memberZ.idx, 0));
                            }
                        }
                        break;
                }
                // No shown element at all, because of an empty view, filters or a chain, is
                // reported as an error; the lists stay empty.
                if (this.Lines.Count == 0)
                {
                    Errors.Add(new MessageEntry(MessageKind.Err, GDN.O(320442), ((MainApplication)sintcadLab).O.O(GDN.O(320507))));
                }
                return;
            }
            catch(Exception ex)
            {
                // Any exception stops filling where it happened. Entries already appended stay in
                // the lists, and only the message is kept as an error.
                Errors.Add(new MessageEntry(MessageKind.Err, GDN.O(320267), ex.Message));
            }
            finally
            {
                // The WaitCursor.AN call pairs with the WaitCursor.O call at the start and runs on every exit,
                // including the early return.
                WaitCursor.AN();
            }
        }


        /************************************************************************************************
        *****************************************GRAFICA FUERZASEMAGNETICAS********************************
        *************************************************************************************************/
        public void TouchGraph(GraphView graphView, ResultsGraphType rgt, DistribPicVariable distVar = null, List<Boolean> Options = null)
        {

            // Force graph for EMagnForcesResults. Ordering and distVar handling follow the first
            // overload, with its own sort keys for the Z and X views and four component flags in
            // Options. Unlike the first overload it sets no wait cursor and has no finally block.
            try
            {
                // Unit parsing works as in the first overload, and a bad setting ends in the catch
                // below.
                ProjectUnits Pu = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), sintcadLab.Settings.FN);

                PpvAc flist = YB.ksx(sintcadLab, "", -1);

                Double d = 0;

                var o = new List<ChainConductor>();

                List<ElementEx> ordered;
                var orderedConduct = new List<ElementEx>();


                SoilParameter tmpSoilData = YB.ksg(sintcadLab);
                List<SoilZoneItems> tmpZoneItems = YB.ksm(sintcadLab);

                //saque check de los que no estan activados
                OnConductors = YB.ksq(sintcadLab);
                OffConductors = YB.kta(sintcadLab);


                ordered = sintcadLab.OnElements.OrderBy(x => x.IDElectrode).ToList();

                this.BackLines = BVN.kwy(sintcadLab);
                //Lineas virutales 
                List<Connections> onConductorLinesDB = YB.kss(sintcadLab);
                List<Connections> offConductorLinesDB = YB.ktc(sintcadLab);
                this.VirtLines = BVN.O(OnConductors, onConductorLinesDB);
                // The off virtual lines are built from every conductor in the project context, not
                // from OffConductors as in the first overload.
                this.OffVirtLines = BVN.O(sintcadLab.Project.ctx.Conductors.Local.ToList(), offConductorLinesDB);
                this.OnScreenedCond = new List<JLX>();
                this.OffScreenedCond = new List<JLX>();
                //Fin Lineas virtuales


                this.LegLabels.Add("");
                String myUnit = "";


                if (graphView == GraphView.Z)
                {
                    // The Z view sorts by midpoint x + y - z. An element with midpoint (2, 3, -1)
                    // gets key 6 and comes before one with key 7.
                    orderedConduct = ordered.OrderBy(x => (x.ly_xe + x.ly_xs) / 2 + (x.ly_ye + x.ly_ys) / 2 - (x.ly_ze + x.ly_zs) / 2).ToList();
                }
                else if (graphView == GraphView.X)
                {
                    // The X view sorts by midpoint x + y + z, largest first. Midpoint (2, 3, -1)
                    // gets key 4.
                    orderedConduct = ordered.OrderByDescending(x => (x.ly_xe + x.ly_xs) / 2 + (x.ly_ye + x.ly_ys) / 2 + (x.ly_ze + x.ly_zs) / 2).ToList();
                }
                else if (graphView == GraphView.Y)
                {
                    if (distVar != null)
                    {
                        if (distVar.Consecutive) { sintcadLab.px = OrderType.Consecutive; }
                        if (distVar.Invert) { sintcadLab.py = -1; }
                    }

                    // The chain walk and the negated clones work exactly as in the first overload.
                    // Only the error message on a null chain differs.
                    if (sintcadLab.px == OrderType.Consecutive)
                    {
                        o = BVN.O(sintcadLab, OnConductors.OrderBy(x => (x.ly_Xe + x.ly_Xs) / 2)
                                    .ThenBy(x => (x.ly_Ye + x.ly_Ys) / 2)
                                    .ToList(), true);

                        if (o != null)
                        {
                            if (sintcadLab.py == 1)
                            {
                                for (int i = 0; i < o.Count; i++)
                                {
                                    if (o[i].Direction == 1)
                                    {
                                        foreach (var el in ordered.Where(x => x.S == o[i].Segment.idx).ToList())
                                        {
                                            orderedConduct.Add(el);
                                        }
                                    }
                                    else
                                    {
                                        foreach (var el in ordered.Where(x => x.S == o[i].Segment.idx).OrderByDescending(x => x.idx).ToList())
                                        {
                                            var clo = el.Clone() as ElementEx;
                                            clo.el_I_Re = -clo.el_I_Re;
                                            clo.el_I_Im = -clo.el_I_Im;
                                            orderedConduct.Add(clo);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int i = o.Count - 1; i >= 0; i--)
                                {
                                    if (o[i].Direction == -1)
                                    {
                                        foreach (var el in ordered.Where(x => x.S == o[i].Segment.idx).ToList())
                                        {
                                            var clo = el.Clone() as ElementEx;
                                            clo.el_I_Re = -clo.el_I_Re;
                                            clo.el_I_Im = -clo.el_I_Im;
                                            orderedConduct.Add(clo);
                                        }
                                    }
                                    else
                                    {
                                        foreach (var el in ordered.Where(x => x.S == o[i].Segment.idx).OrderByDescending(x => x.idx).ToList())
                                        {
                                            orderedConduct.Add(el);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Errors.Add(new MessageEntry(MessageKind.Err, GDN.O(320530), ((MainApplication)sintcadLab).O.O(GDN.O(303721))));
                            return;
                        }
                    }
                    else
                    {

                        if (sintcadLab.py == 1)
                        {
                            orderedConduct = ordered;
                        }
                        else
                        {
                            orderedConduct = ordered.OrderByDescending(x => x.idx).ToList();
                        }
                    }
                }


                // Options must hold at least four entries; a null or shorter list throws and the
                // catch reports it. Only when all four are false are they loaded from the stored
                // force settings. The list is changed in place, so the caller sees the new flags.
                if (!Options[0])
                {
                    if (!Options[1] && !Options[2])
                    {
                        if (!Options[3])
                        {
                            Options[0] = sintcadLab.EMagnForcesResults.Fmod2Plot;
                            Options[1] = sintcadLab.EMagnForcesResults.Fx2Plot;
                            Options[2] = sintcadLab.EMagnForcesResults.Fy2Plot;
                            Options[3] = sintcadLab.EMagnForcesResults.Fz2Plot;
                        }
                    }
                }

                if (distVar != null)
                {
                    List<String> alltags = new List<String>();
                    string[] tags = new string[0];
                    Boolean allTags = true;

                    // When distVar is given, its four flags replace whatever the caller passed or
                    // the defaults loaded above.
                    Options[0] = distVar.Fmod;
                    Options[1] = distVar.Fx;
                    Options[2] = distVar.Fy;
                    Options[3] = distVar.Fz;

                    if (!Options[0])
                    {
                        if (!Options[1])
                        {
                            if (!Options[2])
                            {
                                if (!Options[3])
                                {
                                    Options[0] = true;
                                }
                            }
                        }
                    }

                    // Unless Dim is HFX.GJ, any mix of two or more flags collapses to the modulus
                    // alone. Fmod with Fy, or Fx with Fz, both end as Fmod only, whereas the first
                    // overload keeps the real part for real plus imaginary. A single flag stays as
                    // set.
                    if ((Options[0] && Options[1]) || (Options[0] && Options[2]) || (Options[0] && Options[3]))
                    {
                        if(distVar.Dim != HFX.GJ)
                        {
                            Options[0] = true;
                            Options[1] = false;
                            Options[2] = false;
                            Options[3] = false;
                        }
                    }
                    else if ((Options[1] && Options[2]) || (Options[1] && Options[3]) || (Options[2] && Options[3]))
                    {
                        if (distVar.Dim != HFX.GJ)
                        {
                            Options[0] = true;
                            Options[1] = false;
                            Options[2] = false;
                            Options[3] = false;
                        }
                    }
                    

                    // The flags are stored back in EMagnForcesResults. The range, tag and limit
                    // rules below match the first overload but write to the force settings.
                    sintcadLab.EMagnForcesResults.Fmod2Plot = Options[0];
                    sintcadLab.EMagnForcesResults.Fx2Plot = Options[1];
                    sintcadLab.EMagnForcesResults.Fy2Plot = Options[2];
                    sintcadLab.EMagnForcesResults.Fz2Plot = Options[3];

                    if (distVar.FromCond == null || distVar.FromCond == 0)
                    {
                        sintcadLab.EMagnForcesResults.FromConductor = 1;
                    }

                    if (distVar.ToCond == null || distVar.ToCond == 0)
                    {
                        sintcadLab.EMagnForcesResults.ToConductor = OnConductors.Count();
                    }

                    var tags2 = OnConductors.Select(x => x.Tag)
                                            .Distinct().ToList();
                    alltags = tags2.ToList();
                    if (distVar.TagFilter != null)
                    {
                        tags = distVar.TagFilter.Split('|');
                    }
                    if (tags.Length == 0)
                    {
                        sintcadLab.EMagnForcesResults.Tag = alltags;
                    }
                    else
                    {
                        sintcadLab.EMagnForcesResults.Tag.Clear();
                        for (int i = 0; i < tags.Length; i++)
                        {
                            if (alltags.Contains(tags[i]))
                            {
                                allTags = false;
                                sintcadLab.EMagnForcesResults.Tag.Add(tags[i]);
                            }
                            else
                            {
                                Errors.Add(new MessageEntry(MessageKind.Wrn, ErrorScheduling.ResTagNotFound.ToString(), tags[i]));
                            }
                        }
                        if (allTags == true)
                        {
                            sintcadLab.EMagnForcesResults.Tag = alltags;
                        }

                    }

                    if (distVar.Limit1 == null || distVar.Limit1 == 0)
                    {
                        sintcadLab.EMagnForcesResults.Limit1 = 0;
                    }
                    else
                    {
                        sintcadLab.EMagnForcesResults.Limit1 = (double)(distVar.Limit1);
                    }

                    if (distVar.Limit2 == null || distVar.Limit2 == 0)
                    {
                        sintcadLab.EMagnForcesResults.Limit2 = 0;
                    }
                    else
                    {
                        sintcadLab.EMagnForcesResults.Limit2 = (double)(distVar.Limit2);
                    }

                    BVN.O(sintcadLab, rgt, false, false);
                }

                Zone = BVN.O(tmpZoneItems);

                // Any rgt other than EMAGNFORCES adds no line, so the empty-lines check reports an
                // error.
                if (rgt == ResultsGraphType.EMAGNFORCES)
                {
                    myUnit = (Pu == 0) ? GDN.O(129700) : GDN.O(182562);
                    this.LabelUnit = myUnit;
                    // The force series are handled by EMaF.Clear() and the MAX and MIN calls before
                    // the loop. The plain result lists above are not touched here.
                    EMaF.Clear();
                    EMagnF2Arrows_MAX.Clear();
                    EMagnF2Arrows_MIN.Clear();
                    this.Ltot = 0;

                    foreach (var memberF in orderedConduct)
                    {
                        if (memberF.C >= sintcadLab.EMagnForcesResults.FromConductor &&
                                memberF.C <= sintcadLab.EMagnForcesResults.ToConductor &&
                                (sintcadLab.EMagnForcesResults.Tag.Contains(memberF.Tag) ||
                                memberF.Tag == null))
                        {
                            d = (Pu == 0) ? memberF.dv_l : ImperialConversion.XN(memberF.dv_l, true);


                            // Force values are divided by (float)memberF.dv_l, so they are per
                            // unit of the stored length. Only the factor depends on the unit
                            // setting.
                            float myFactor = 1f;
                            // In metric units the factor stays 1. Otherwise it is ImperialConversion.CN applied to
                            // 1, which scales every force value pushed below.
                            myFactor = (Pu == 0) ? myFactor : ImperialConversion.CN(myFactor);

                            // In the EasyEMagn module each EMaF component gets 0 for the element,
                            // and the MAX and MIN series get nothing.
                            if (sintcadLab.Module == XGSLabGlobals.Enums.XGSLabModule.EasyEMagn)
                            {
                                foreach (List<float> list in EMaF.Values) { list.Add(0f); }
                            }
                            else
                            {
                                // Finds the element's position in the force results by its idx.
                                // The same position is read in all three result sets.
                                int idx_ElemFrc = sintcadLab.PostPro.ResEMaF.ElemIdx.IndexOf(memberF.idx);

                                // Each component appends factor × summed force ÷ length. A sum of
                                // 12 on an element with dv_l 4 and factor 1 appends 3.
                                for (int i = 0; i < EMaF.Values.Count(); i++) { EMaF.Values[i].Add(myFactor * sintcadLab.PostPro.ResEMaF.EMagnForcesSum.Values[i][idx_ElemFrc] / (float)memberF.dv_l); }
                                for (int i = 0; i < EMagnF2Arrows_MAX.Values.Count(); i++) { EMagnF2Arrows_MAX.Values[i].Add(myFactor * sintcadLab.PostPro.ResEMaF.EMagnForces4Arrows_MAX.Values[i][idx_ElemFrc] / (float)memberF.dv_l); }
                                for (int i = 0; i < EMagnF2Arrows_MIN.Values.Count(); i++) { EMagnF2Arrows_MIN.Values[i].Add(myFactor * sintcadLab.PostPro.ResEMaF.EMagnForces4Arrows_MIN.Values[i][idx_ElemFrc] / (float)memberF.dv_l); }
                            }


                            // The capacity list is replaced at once by the last value of each EMaF
                            // component, which is the force just appended for this element.
                            List<Single> forceItem = new List<float>(((CRX)EMaF).ComponentsCount);
                            forceItem = EMaF.Values.Select(x => x.Last()).ToList();

                            // Each force line carries the unit and the per-component forces of its
                            // element; no complex Value is set.
                            Lines.Add(new JLX(memberF.ly_xs, memberF.ly_ys, memberF.ly_zs, memberF.ly_xe, memberF.ly_ye,
                                memberF.ly_ze, memberF.cs_d_m, memberF.cs_deq_m, memberF.Tag, memberF.C, memberF.CMain,
                                memberF.S, memberF.S_Source, memberF.IDElectrode, memberF.idx, 0)
                                { LabelUnit = LabelUnit, Force = forceItem });
                            
                            this.Ltot += d;
                            DistanceList.Add(this.Ltot);
                            TagList.Add(memberF.Tag);
                            ConductorIdx.Add(memberF.C);
                            ZoneNames.Add(tmpZoneItems.SingleOrDefault(x => x.IDZone == memberF.IDZone).name);
                        }
                        else
                        {
                            NotShownLines.Add(new JLX(memberF.ly_xs, memberF.ly_ys, memberF.ly_zs, memberF.ly_xe, memberF.ly_ye,
                                memberF.ly_ze, memberF.cs_d_m, memberF.cs_deq_m, memberF.Tag, memberF.C, memberF.CMain,
                                memberF.S, memberF.S_Source, memberF.IDElectrode, memberF.idx, 0));

                        }
                    }
                } //fin if grafico de F

                // As in the first overload, no shown element means an error entry.
                if (this.Lines.Count == 0)
                {
                    Errors.Add(new MessageEntry(MessageKind.Err, GDN.O(320442), ((MainApplication)sintcadLab).O.O(GDN.O(320507))));
                }
                return;

            }
            catch (Exception ex)
            {
                // Exceptions are reported with this overload's own message key. No cursor is
                // restored here because none was set.
                Errors.Add(new MessageEntry(MessageKind.Err, GDN.O(320530), ex.Message));
            }
        }

        /************************************************************************************************
        *****************************************FIN GRAFICA FUERZASEMAGNETICAS****************************
        *************************************************************************************************/

        private Boolean CheckIfEnabledOrInTagAndC(Conductors c)
        {
            // Returns true only for an enabled conductor whose idx lies in the inclusive GResults
            // range From..To. Tags are not checked here; the surface graphs apply them per
            // segment.
            if (c.Enabled)
            {
                if (c.idx >= sintcadLab.GResults.FromConductor)
                {
                    if (c.idx <= sintcadLab.GResults.ToConductor)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// TouchGraph under the name the result windows call it by (RPN, MainWindow.Distribution), with the same
        /// parameters: the distribution graph, or the force graph with its component flags.
        /// </summary>
        public void O(GraphView graphView, ResultsGraphType rgt, DistribPicVariable distVar = null, Boolean XOption = false, Boolean FOption = false, Boolean JOption = false)
            => TouchGraph(graphView, rgt, distVar, XOption, FOption, JOption);

        /// <summary>
        /// Forwards to the force overload. distVar has no default here, so a call passing a
        /// List&lt;Boolean&gt; must also pass distVar, even as null.
        /// </summary>
        public void O(GraphView graphView, ResultsGraphType rgt, DistribPicVariable distVar, List<Boolean> Options)
            => TouchGraph(graphView, rgt, distVar, Options);
        /// <summary>
        /// Builds the vector field lines of the largest forces (VectorFieldLinesMAX) at the given arrow
        /// scale (EPN, when the force results ask for the vector field). How the arrows are built from the
        /// force components is in no file.
        /// </summary>
        public void NN(double scale)
        {
            throw new NotSupportedException("MMN.NN(double): the vector field arrows of the largest forces are in no file");
        }

        /// <summary>
        /// Builds the vector field lines of the smallest forces (VectorFieldLinesMIN) at the given arrow
        /// scale (EPN). How the arrows are built is in no file.
        /// </summary>
        public void XN(double scale)
        {
            throw new NotSupportedException("MMN.XN(double): the vector field arrows of the smallest forces are in no file");
        }
    }

}
