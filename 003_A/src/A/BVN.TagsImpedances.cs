/*
 * Converts polar values to rectangular ones, with fixed results for infinite and zero magnitudes,
 * and uses that conversion for the text of complex edits. The other methods work on a project's
 * conductors, segments, elements and network items. They collect threshold entries at a
 * conductor's first and last elements and compute impedances for flagged conductor ends. They also
 * enable or disable items by tag and report tags that matched nothing, and copy a tag to
 * everything that belongs to a conductor. Two more build two-column arrays for graphs and check
 * which structure points of a shield lie above a height computed per point.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using XGSLab;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public static partial class BVN
    {
        /// <summary>
        /// Writes the rectangular parts of a polar value into the ref arguments. An infinite
        /// magnitude is snapped to the nearest axis instead of going through FromPolarCoordinates.
        /// There, infinity times a zero sine or cosine would give NaN. Within ±π/4 the result is +∞
        /// real, at or beyond ±3π/4 it is −∞ real, and in between it is ±∞ imaginary. The bounds
        /// π/4 and 3π/4 fall to the real branches.
        /// </summary>
        public static void AN(double magnitude, double angle, ref double real, ref double imaginary)
        {
            if (magnitude == double.PositiveInfinity && angle >= -Math.PI / 4.0 && angle <= Math.PI / 4.0)
            {
                real = double.PositiveInfinity;
                imaginary = 0.0;
                return;
            }
            if (magnitude == double.PositiveInfinity && (angle <= -3.0 * Math.PI / 4.0 || angle >= 3.0 * Math.PI / 4.0))
            {
                real = double.NegativeInfinity;
                imaginary = 0.0;
                return;
            }
            if (magnitude == double.PositiveInfinity && angle > Math.PI / 4.0 && angle < 3.0 * Math.PI / 4.0)
            {
                real = 0.0;
                imaginary = double.PositiveInfinity;
                return;
            }
            if (magnitude == double.PositiveInfinity && angle > -3.0 * Math.PI / 4.0 && angle < -Math.PI / 4.0)
            {
                real = 0.0;
                imaginary = double.NegativeInfinity;
                return;
            }
            // A zero magnitude gives exactly zero whatever the angle, with no rounding noise from
            // the sine and cosine.
            if (magnitude == 0.0)
            {
                real = 0.0;
                imaginary = 0.0;
            }
            else
            {
                // Finite case: magnitude 2 and angle π/2 give a real part of about 1e-16 and an
                // imaginary part of 2.
                System.Numerics.Complex complex = System.Numerics.Complex.FromPolarCoordinates(magnitude, angle);
                real = complex.Real;
                imaginary = complex.Imaginary;
            }
        }

        /// <summary>
        /// Builds up to four SPDItem entries per conductor, one for each of its four thresholds
        /// that is above zero. The start thresholds (…s) go on the conductor's first element and
        /// the end ones (…e) on its last, typed Electrodo or Torre. A threshold of zero or below
        /// adds nothing.
        /// </summary>
        public static List<SPDItem> O(List<ElementEx> elements, List<Conductors> conductors)
        {
            List<ElementEx> list = new List<ElementEx>();
            List<SPDItem> list2 = new List<SPDItem>();
            foreach (Conductors item in conductors)
            {
                // Rebuilt for each conductor. First and Last follow the order of the input element
                // list, not any position along the conductor.
                list = (from x in elements
                        where x.C == item.idx // The conductor's elements, as HG picks a conductor's end elements (this schema's elements carry no type or library id)
                        select x).ToList();
                if (item.el_VthLs > 0.0)
                {
                    SPDItem item2 = new SPDItem(list.First().idx, item.idx, EnumZTyp.Electrodo.ToString(), item.el_VthLs, false);
                    list2.Add(item2);
                }
                if (item.el_VthLe > 0.0)
                {
                    SPDItem item3 = new SPDItem(list.Last().idx, item.idx, EnumZTyp.Electrodo.ToString(), item.el_VthLe, false);
                    list2.Add(item3);
                }
                if (item.el_VthTs > 0.0)
                {
                    SPDItem item4 = new SPDItem(list.First().idx, item.idx, EnumZTyp.Torre.ToString(), item.el_VthTs, false);
                    list2.Add(item4);
                }
                if (item.el_VthTe > 0.0)
                {
                    SPDItem item5 = new SPDItem(list.Last().idx, item.idx, EnumZTyp.Torre.ToString(), item.el_VthTe, false);
                    list2.Add(item5);
                }
            }
            return list2;
        }

        /// <summary>
        /// One row per abscissa value. Column 0 holds the abscissa as a complex number with no
        /// imaginary part. Column 1 holds the complex value for GraphR_X or the magnitude alone for
        /// GraphR_R. Any other graph value leaves every entry zero. The value lists used must be at
        /// least as long as the abscissa list.
        /// </summary>
        public static System.Numerics.Complex[,] O(EnumerationGraph graph, List<double> abscissa, List<double> magnitudes, List<double> realParts, List<double> imaginaryParts)
        {
            System.Numerics.Complex[,] array = new System.Numerics.Complex[abscissa.Count(), 2];
            if (graph == EnumerationGraph.GraphR_X)
            {
                for (int i = 0; i < abscissa.Count(); i++)
                {
                    // Example: abscissa [1,2], real parts [3,4] and imaginary parts [5,6] give the
                    // rows (1, 3+5i) and (2, 4+6i).
                    array[i, 0] = new System.Numerics.Complex(abscissa[i], 0.0);
                    array[i, 1] = new System.Numerics.Complex(realParts[i], imaginaryParts[i]);
                }
            }
            if (graph == EnumerationGraph.GraphR_R)
            {
                for (int j = 0; j < abscissa.Count(); j++)
                {
                    array[j, 0] = new System.Numerics.Complex(abscissa[j], 0.0);
                    array[j, 1] = new System.Numerics.Complex(magnitudes[j], 0.0);
                }
            }
            return array;
        }

        /// <summary>
        /// For each conductor flagged at its start (el_Z0s) or end (el_Z0e), finds the element on
        /// its first or last segment. It computes a value with UG.O and stores the first entry's
        /// real and imaginary parts on both the conductor and that segment. YB.O runs once after
        /// every conductor is done. A failure is logged and rethrown, so the caller still sees it.
        /// </summary>
        public static void RN(IApplication geometry)
        {
            try
            {
                List<Conductors> list = YB.ksq(geometry);
                List<Segments> list2 = YB.ksr(geometry);
                List<Segments> list3 = new List<Segments>();
                System.Numerics.Complex[] array = new System.Numerics.Complex[2];
                System.Numerics.Complex[] array2 = new System.Numerics.Complex[2];
                // Local reads only the library rows the Entity Framework context has already
                // loaded; it runs no database query.
                List<LibConductors> libConductors = geometry.Project.ctx.LibConductors.Local.ToList();
                List<LibLines> libLines = geometry.Project.ctx.LibLines.Local.ToList();
                List<LibCables> libCables = geometry.Project.ctx.LibCables.Local.ToList();
                List<LibSC> libSC = geometry.Project.ctx.LibSC.Local.ToList();
                List<LibMaterials> libMaterials = geometry.Project.ctx.LibMaterials.Local.ToList();
                List<SoilZoneItems> soilZones = YB.ksm(geometry);
                List<SoilLayerItems> soilLayers = YB.ksh(geometry);
                SoilParameter soilParameter = YB.ksg(geometry);
                foreach (Conductors item in list)
                {
                    // Links the conductor's type and id to the library lists, so UG.O can read the
                    // conductor's properties.
                    XGSLabData.Classes.Support.LinkProperties linkProperties = new XGSLabData.Classes.Support.LinkProperties(item.IdCondType, item.IdCond, libConductors, libCables, libLines, libSC, libMaterials, "", 0);
                    // Segments of this conductor, matched on both type and conductor index. Their
                    // order as returned by YB.ksr decides which one counts as the start and which
                    // as the end.
                    list3 = list2.Where((Segments x) => x.IdCondType == item.IdCondType && x.idxCond == item.idx).ToList();
                    if (item.el_Z0s)
                    {
                        // The element used is the first one whose jXn is the conductor's index and
                        // whose segmIdx is the start segment's id.
                        var (startSegment, startElement) = (list3.First(), geometry.OnElements.Where((ElementEx x) => x.jXn == item.idx && x.segmIdx == list3.First().IdSegment).ToList().First());
                        startSegment.el_Z0s = item.el_Z0s;
                        array = UG.O(geometry, soilLayers, linkProperties, startElement, soilParameter, soilZones);
                        item.el_Zets_Re = array[0].Real;
                        item.el_Zets_Im = array[0].Imaginary;
                        startSegment.el_Zets_Re = array[0].Real;
                        startSegment.el_Zets_Im = array[0].Imaginary;
                    }
                    if (item.el_Z0e)
                    {
                        var (endSegment, endElement) = (list3.Last(), geometry.OnElements.Where((ElementEx x) => x.jXn == item.idx && x.segmIdx == list3.Last().IdSegment).ToList().First());
                        endSegment.el_Z0e = item.el_Z0e;
                        array2 = UG.O(geometry, soilLayers, linkProperties, endElement, soilParameter, soilZones);
                        item.el_Zete_Re = array2[0].Real;
                        item.el_Zete_Im = array2[0].Imaginary;
                        endSegment.el_Zete_Re = array2[0].Real;
                        endSegment.el_Zete_Im = array2[0].Imaginary;
                    }
                }
                YB.O(geometry, false);
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304798), ex, null);
                throw;
            }
        }

        /// <summary>
        /// Sets Enabled on every conductor whose tag is in tags. It then recomputes every
        /// connection so that it is enabled exactly when both of its conductors are. The result is
        /// _True only when each entry of tags matched at least one conductor; otherwise unmatched
        /// tags are appended to missingTags, which must not be null.
        /// </summary>
        public static SchedParamStatus O(IApplication geometry, string[] tags, ref List<string> missingTags, bool enabled)
        {
            // Load pulls all conductors into Local first, so the tag match and the connection
            // lookups see every row and not just those loaded earlier.
            geometry.Project.ctx.Conductors.Load();
            SchedParamStatus schedParamStatus;
            List<Conductors> list = geometry.Project.ctx.Conductors.Local.ToList();
            List<Connections> list2 = geometry.Project.ctx.Connections.Local.ToList();
            List<string> list3 = new List<string>();
            foreach (Conductors item in list)
            {
                if (!tags.Contains(item.Tag))
                {
                    continue;
                }
                item.Enabled = enabled;
                if (!list3.Contains(item.Tag))
                {
                    list3.Add(item.Tag);
                }
            }
            // Covers all connections, not only those touching retagged conductors. The two checks
            // below are complementary, so each connection ends up set one way or the other.
            foreach (Connections item2 in list2)
            {
                Conductors conductors = list.SingleOrDefault((Conductors x) => x.idx == item2.idCond1);
                Conductors conductors2 = list.SingleOrDefault((Conductors x) => x.idx == item2.idCond2);
                if (!conductors.Enabled || !conductors2.Enabled)
                {
                    item2.Enabled = false;
                }
                if (conductors.Enabled && conductors2.Enabled)
                {
                    item2.Enabled = true;
                }
            }
            // Matched tags are kept once each. A repeated tag counts twice in tags.Length but once
            // in the matched list, so ["A","A"] with A found gives _False and adds nothing to
            // missingTags.
            if (list3.Count < tags.Length)
            {
                schedParamStatus = SchedParamStatus._False;
                for (int i = 0; i < tags.Length; i++)
                {
                    if (!list3.Contains(tags[i]))
                    {
                        missingTags.Add(tags[i]);
                    }
                }
            }
            else
            {
                schedParamStatus = SchedParamStatus._True;
            }
            return schedParamStatus;
        }

        /// <summary>
        /// Same tag scheme as the conductor version, applied to network cells and then buses. A tag
        /// found on either kind counts as matched. No connections are recomputed here.
        /// </summary>
        public static SchedParamStatus AN(IApplication geometry, string[] tags, ref List<string> missingTags, bool enabled)
        {
            List<NetsCell> list = YB.ksu(geometry);
            SchedParamStatus schedParamStatus;
            List<NetsBus> list2 = YB.ksv(geometry);
            List<string> list3 = new List<string>();
            foreach (NetsCell item in list)
            {
                if (tags.Contains(item.Tag))
                {
                    item.Enabled = enabled;
                    if (!list3.Contains(item.Tag))
                    {
                        list3.Add(item.Tag);
                    }
                }
            }
            foreach (NetsBus item2 in list2)
            {
                if (tags.Contains(item2.Tag))
                {
                    item2.Enabled = enabled;
                    if (!list3.Contains(item2.Tag))
                    {
                        list3.Add(item2.Tag);
                    }
                }
            }
            if (list3.Count < tags.Length)
            {
                schedParamStatus = SchedParamStatus._False;
                for (int i = 0; i < tags.Length; i++)
                {
                    if (!list3.Contains(tags[i]))
                    {
                        missingTags.Add(tags[i]);
                    }
                }
            }
            else
            {
                schedParamStatus = SchedParamStatus._True;
            }
            return schedParamStatus;
        }

        /// <summary>
        /// The element's complex value el_V divided by an impedance. An infinite resistance or
        /// reactance gives zero. Otherwise the element's conductor entry in the result list decides
        /// the divisor. If there is no entry or it is Triggered, the divisor is R + jX; if not, it
        /// is the real value HFX.IX.
        /// </summary>
        public static System.Numerics.Complex O(ElementEx element, IApplication geometry, double resistance, double reactance)
        {
            System.Numerics.Complex result = new System.Numerics.Complex(0.0, 0.0);
            if (resistance == double.PositiveInfinity || reactance == double.PositiveInfinity)
            {
                result = System.Numerics.Complex.Zero;
            }
            else
            {
                // SingleOrDefault throws if two conductor entries share this element's index, and
                // gives null when there is none.
                ZItems zItems = geometry.Results.geg.Where((ZItems x) => x.Element == EnumElemType.Conductor.ToString()).SingleOrDefault((ZItems x) => x.idxElement == element.idx);
                result = new System.Numerics.Complex(element.el_V_Re, element.el_V_Im);
                // Example: el_V = 10+0i, R = 5, X = 0 and no entry give 2+0i.
                result = ((zItems == null) ? (result / new System.Numerics.Complex(resistance, reactance)) : (zItems.Triggered ? (result / new System.Numerics.Complex(resistance, reactance)) : (result / new System.Numerics.Complex(HFX.IX, 0.0))));
            }
            return result;
        }

        /// <summary>
        /// Compares the absolute third coordinate of each row of PtStructureTot with the bound that
        /// XEX.O returns for that row. Rows above the bound are listed in NotProtectedPts.
        /// Protected becomes true only if no row exceeded its bound. An exception is logged and not
        /// rethrown, which leaves Protected unchanged and the list holding only the rows checked
        /// before the failure.
        /// </summary>
        public static void O(this ValvoZa.Classes.Support.AC_SHIELD shield, TCX context)
        {
            bool protected2 = true;
            try
            {
                shield.NotProtectedPts = new List<float[]>();
                float num = 0f;
                float[,] array = new float[shield.H1.GetLength(0), shield.H1.GetLength(1)];
                array = shield.H1;
                for (int i = 0; i < shield.PtStructureTot.GetLength(0); i++)
                {
                    // XEX.O gets H1 itself and the shield by ref, so it can change the shield
                    // during the loop.
                    num = XEX.O(context, ref shield, array, i);
                    // DiffMax is not reset here, so it keeps the largest excess over this run and
                    // any value it held before. Example: z = −12 and bound 10 give an excess of 2,
                    // which replaces a DiffMax of 1. The check already guarantees the new value is
                    // larger, so Max just takes it.
                    if (Math.Abs(shield.PtStructureTot[i, 2]) - num > shield.DiffMax)
                    {
                        shield.DiffMax = Math.Max(Math.Abs(shield.PtStructureTot[i, 2]) - num, shield.DiffMax);
                    }
                    if (Math.Abs(shield.PtStructureTot[i, 2]) > num)
                    {
                        protected2 = false;
                        shield.NotProtectedPts.Add(new float[3] { shield.PtStructureTot[i, 0], shield.PtStructureTot[i, 1], shield.PtStructureTot[i, 2] });
                    }
                }
                shield.Protected = protected2;
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304823), ex, null);
            }
        }

        /// <summary>
        /// Gives each conductor the trimmed tag. The same tag is copied to its segments from both
        /// YB.ksr and YB.ktb, to its elements (jXn) and, when results exist, to its result items.
        /// VQN.NN then runs once after every conductor is updated.
        /// </summary>
        public static void O(this List<Conductors> conductors, IApplication geometry, string tag)
        {
            List<Segments> list = YB.ksr(geometry).Concat(YB.ktb(geometry)).ToList();
            foreach (Conductors item in conductors)
            {
                item.Tag = tag.Trim();
                foreach (Segments item2 in list.Where((Segments x) => x.idxCond == item.idx).ToList())
                {
                    item2.Tag = tag.Trim();
                }
                foreach (ElementEx item3 in geometry.OnElements.Where((ElementEx x) => x.jXn == item.idx).ToList())
                {
                    item3.Tag = tag.Trim();
                }
                if (geometry.Results.gef != null)
                {
                    foreach (GPRItems item4 in geometry.Results.gef.Where((GPRItems x) => x.idCond == item.idx))
                    {
                        item4.Tag = tag.Trim();
                    }
                }
            }
            VQN.NN(geometry);
        }

        public static void VN(this IApplication geometry)
        {
            UFX.UN(geometry.Project.ctx);
        }

        public partial class IEN
        {
            public int jar;
            public int AN;
            public double jas;
            public double jat;
            public double NN;
            public double XN;
            public double FN;
            public double JN;
            public double EN;
            public double CN;
            public double UN;
            public int jau;
            public int jav;
            public int jaw;
            public int jax;
            public double IN;
            public System.Numerics.Complex jay;
            public System.Numerics.Complex jaz;
            public System.Numerics.Complex jba;
            public double QN;
            public double BN;
            public double PN;
            public System.Numerics.Complex jbb;
            public System.Numerics.Complex jbc;
            public System.Numerics.Complex jbd;
            public System.Numerics.Complex jbe;
            public System.Numerics.Complex jbf;
            public System.Numerics.Complex jbg;
            public System.Numerics.Complex jbh;
            public System.Numerics.Complex jbi;
            public System.Numerics.Complex jbj;
            public System.Numerics.Complex[,] jbk;
            public System.Numerics.Complex jbl;
            public System.Numerics.Complex jbm;
            public System.Numerics.Complex jbn;
            public System.Numerics.Complex GN;
            public System.Numerics.Complex ON;
            public System.Numerics.Complex ZN;
            public System.Numerics.Complex WN;
            public System.Numerics.Complex[,] jbo;
            public double RN = 1.0;
            public double VN = 1.0;

            /// <summary>
            /// Sets only jar, jax and AN. The other fields keep their defaults: zero, or null for
            /// the arrays, except RN and VN, which start at 1.0.
            /// </summary>
            public IEN(int jarValue, int jaxValue, int anValue)
            {
                jar = jarValue;
                jax = jaxValue;
                AN = anValue;
            }
        }

        /// <summary>
        /// An element's time-domain arrays of one result quantity (the graph: potential, field
        /// components ...) from its per-frequency results; index 1 holds the time samples (MainWindow.OpenProject's
        /// tower-foot export, EPN's 3D pick). Which result value each quantity reads and how the
        /// arrays are built is in no file.
        /// </summary>
        public static List<System.Numerics.Complex[,]> O(IApplication app, EnumerationGraph quantity, List<XGSLab.Classes.TDResItem> results, XGSLab.ElementEx element)
        {
            // The quantity-to-arrays rule is in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The complex value of a polar complex edit (FNN's polar format): the typed modulus (NN)
        /// and phase in degrees (FN), each taken from the stored value (re, im) when its part was
        /// not edited or does not read as a number (FNN's mixed-value text GDN.O(2)); the phase goes
        /// through XL.AN to radians, as OH does before FromPolarCoordinates.
        /// </summary>
        public static System.Numerics.Complex O(double re, double im, ComplexEdit edit)
        {
            // Example: stored 3+4i gives modulus 5. If only the phase text was edited, to 90, the
            // new value keeps modulus 5 with the typed phase. An infinite typed modulus goes
            // through AN's axis rules instead of yielding NaN parts.
            System.Numerics.Complex stored = new System.Numerics.Complex(re, im);
            double modulus = stored.Magnitude;
            double phase = XL.O(stored.Phase);
            if (edit.ModifiedRe && double.TryParse(edit.NN, out double typedModulus))
            {
                modulus = typedModulus;
            }
            if (edit.ModifiedIm && double.TryParse(edit.FN, out double typedPhase))
            {
                phase = typedPhase;
            }
            double real = 0.0, imaginary = 0.0;
            AN(modulus, XL.AN(phase), ref real, ref imaginary);
            return new System.Numerics.Complex(real, imaginary);
        }

        /// <summary>
        /// Turns a complex edit's rectangular texts into polar ones (FNN.ConvertToPolar): modulus in
        /// NN, phase in degrees in FN (as the program shows phases, e.g. CP). An edit whose parts
        /// do not both read as numbers (mixed selection) is left as it is.
        /// </summary>
        public static void O(IApplication app, ComplexEdit edit)
        {
            // Parsing and ToString use the current culture. Example: texts "3" and "4" become
            // modulus "5" and the phase of 3+4i as returned by XL.O.
            if (double.TryParse(edit.NN, out double re) && double.TryParse(edit.FN, out double im))
            {
                System.Numerics.Complex value = new System.Numerics.Complex(re, im);
                edit.NN = value.Magnitude.ToString();
                edit.FN = XL.O(value.Phase).ToString();
            }
        }

        /// <summary>
        /// Turns a complex edit's polar texts back into rectangular ones (FNN.ConvertToRectangular):
        /// the real part from the modulus and phase (degrees) when both read as numbers; the
        /// imaginary part is the value the caller carries from the selection (its comment: the
        /// edit gets the conductors' shared imaginary part, else the one kept from before).
        /// </summary>
        public static void O(ComplexEdit edit, double imaginary)
        {
            // When both texts parse, NN gets the real part. If either fails to parse, NN keeps its
            // text, but FN is still overwritten with the passed imaginary part.
            if (double.TryParse(edit.NN, out double modulus) && double.TryParse(edit.FN, out double phase))
            {
                double real = 0.0, im = 0.0;
                AN(modulus, XL.AN(phase), ref real, ref im);
                edit.NN = real.ToString();
            }
            edit.FN = imaginary.ToString();
        }
    }
}
