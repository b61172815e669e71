/*
 * Holds shared static helpers for a project: evenly spaced sequences, coordinate text, grid column
 * colours, reference values for GPR injections, boundary impedances folded into the impedance
 * matrices, result lists and field-propagation factors. The GPR entry points find the injection by
 * number, check it against the active module, then build a message through the message overloads;
 * matching overloads build the complex reference value. The impedance reduction calls the
 * frequency-scaling helper for each conductor's start and end impedance, then rescales the
 * matrices in place. Several methods read or fill lists held on project.Results and write site
 * names back onto elements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using devDept.Geometry;
using DevExpress.XtraGrid.Views.BandedGrid;
using XGSLab;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;

namespace A
{
    public static partial class BVN
    {
        #region Feilder
        /// <summary>
        /// Static, so one list is shared by every caller for the life of the process; it starts
        /// empty.
        /// </summary>
        private static List<LibMaterials> libMaterials = new List<LibMaterials>();

        private static List<LibConductors> libConductors = new List<LibConductors>();

        private static List<LibLines> libLines = new List<LibLines>();

        private static List<LibCables> libCables = new List<LibCables>();
        #endregion

        /// <summary>
        /// Returns a sequence of values rangining from <see cref="start"/> to <see cref="stop"/>, inclusive, equally spaced by <see cref="numSteps"/>
        /// </summary>
        /// <param name="start">The value of the first member of the sequence</param>
        /// <param name="stop">The value of the last member of the sequence</param>
        /// <param name="numSteps">How many elements the sequence will contain</param>
        /// <returns>A collection whose first element equals <see cref="start"/>, and the last equals <see cref="stop"/>, with <see cref="numSteps"/> elements</returns>
        public static IEnumerable<Double> O(Double start, Double stop, Int32 numSteps)
        {
            // Builds numSteps values with step = (stop - start) / (numSteps - 1). Example: start
            // 0, stop 1, numSteps 5 gives step 0.25 and yields 0, 0.25, 0.5, 0.75, 1. If stop is
            // below start, the step is negative and the values descend.
            double first = start;
            Int32 intervals = numSteps - 1;
            // With fewer than two steps there is no interval to divide by, so numSteps of 0 or 1
            // throws; the check runs at call time, before the sequence is enumerated.
            if (intervals < 1)
            {
                throw new ArgumentOutOfRangeException(GDN.O(302549), GDN.O(302576));
            }
            Double step = (stop - first) / intervals;
            // Values are computed lazily as first + i * step, so rounding can leave the last value
            // a hair away from stop.
            return Enumerable.Range(0, intervals + 1).Select(i => first + i * step);
        }
        /// <summary>
        /// Returns the text when the condition is true and an empty string otherwise.
        /// </summary>
        public static string O(Boolean condition, string text)
        {
            return (!condition ? "" : text);
        }


        /// <summary>
        /// The three coordinates are formatted with the same format string, each trimmed and joined
        /// by the same separator string.
        /// </summary>
        public static string O(LLX point)
        {
            return ("" + point.X.ToString(GDN.O(91032)).Trim() + GDN.O(302661) + point.Y.ToString(GDN.O(91032)).Trim() + GDN.O(302661) + point.Z.ToString(GDN.O(91032)).Trim()).Trim();
        }

        public static string O(Point3D P)
        {
            // Same layout as the overload above, but with a different format string.
            return ("" + P.X.ToString(GDN.O(6002)).Trim() + GDN.O(302661) + P.Y.ToString(GDN.O(6002)).Trim() + GDN.O(302661) + P.Z.ToString(GDN.O(6002)).Trim()).Trim();
        }

        /// <summary>
        /// Every call first resets the cell to white and applies the edit flag, so it also turns a
        /// previously editable column back to read-only. Editable columns (readOnly false) get pale
        /// yellow (255,255,192) on both gradient colours.
        /// </summary>
        public static void O(BandedGridColumn column, bool readOnly = true)
        {

            // UseBackColor must be on, or the grid ignores the BackColor values set below.
            column.AppearanceCell.Options.UseBackColor = true;
            column.AppearanceCell.BackColor = Color.FromArgb(255, 255, 255);
            column.AppearanceCell.BackColor2 = Color.FromArgb(255, 255, 255);
            column.OptionsColumn.AllowEdit = !readOnly;
            if (readOnly != true)
            {
                column.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                column.AppearanceCell.BackColor2 = Color.FromArgb(255, 255, 192);
            }
        }

        /// <summary>
        /// Both values follow the same rule independently and are returned as [first, second].
        /// Before the fixed cutoff date a value is minus its target. From that date on it is actual
        /// minus target, but only when the actual is nonzero and days is at least 30; otherwise it
        /// is 0. Example: after the cutoff, target1 5, actual1 7 and days 40 give 2; with days 20
        /// the result is 0.
        /// </summary>
        public static double[] O(DateTime date, int days, double target1 = 0.0, double target2 = 0.0, double actual1 = 0.0, double actual2 = 0.0)
        {
            double PotComp1 = 0.0;
            if (date < new DateTime(2024, 06, 26))
            {
                PotComp1 = -target1;
            }
            else if (actual1 != 0.0 && days >= 30)
            {
                PotComp1 = actual1 - target1;
            }

            double PotComp2 = 0.0;
            if (date < new DateTime(2024, 06, 26))
            {
                PotComp2 = -target2;
            }
            else if (actual2 != 0.0 && days >= 30)
            {
                PotComp2 = actual2 - target2;

            }
            return [PotComp1, PotComp2];
        }

        #region Project
        #region only in project

        /// <summary>
        /// Set data
        /// </summary>
        /// <param name="project"></param>
        /// <param name="idx"></param>
        /// <param name="pt"></param>
        public static void O(this IApplication project, int idx, Point3D pt)
        {
            // SingleOrDefault gives null when no zone has this idx and throws if more than one
            // does.
            SoilZoneItems soilZoneItem = YB.ksm(project).SingleOrDefault(sz => sz.idx == idx);
            if (pt != null)
            {
                // Coordinates are rounded to 3 decimals; nothing changes when pt is null or no
                // zone matched.
                if (soilZoneItem != null) { soilZoneItem.X = Math.Round(pt.X, 3); soilZoneItem.Y = Math.Round(pt.Y, 3); }
            }

            // This call and the refresh run in every case, even when nothing changed; the refresh
            // then receives null if no zone matched.
            VQN.NN(project);
            MainWindow.DetailPanel.SoilMZGrpRefresh(soilZoneItem);
        }


        /// <summary>
        /// Filter based on activated check boxes
        /// </summary>
        /// <param name="project"></param>
        /// <param name="ppr"></param>
        /// <returns></returns>
        public static List<PpvAc> O (this IApplication project, XGSLabGlobals.Enums.EnumPPRes ppr)
        {
            List <string> list = [];

            // A null project gives null, not an empty list.
            if (project == null) return null;

            // Only Transferred, Magnetic and Electric fill the key list. The other values leave it
            // empty, so the join below returns an empty list for them.
            switch(ppr) 
            {
                case XGSLabGlobals.Enums.EnumPPRes.Transferred:
                    list = [.. project.PostPro.ResMultiAcTSV.Keys];
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.Magnetic:
                    list = [.. project.PostPro.ResMultiAcMF.Keys];
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.Electric:
                    list = [.. project.PostPro.ResMultiAcEF.Keys];
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.Potential:
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.ResistiveResultant:
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.InductiveResultant:
                    break;
            }

            List<PpvAc> ListppvAc = YB.ksy(project, "", (int)ppr);

            // Keeps only items whose Calc matches ppr. The join then
            // keeps the items whose Key exists in the chosen result set.
            return ListppvAc.Where(pv => pv.Calc == (int)ppr).ToList().Join(
                   list,
                   gah => gah.Key,
                   gpr => gpr,
                   (gah, gpr) => gah).ToList();
        }

        #endregion
        #endregion
        #region Results 
        public static AcPicVariable O(this CalcRegion region, double YX = 0d, double ZX = 0d)
        {
            // The two optional values default to 0 when the caller omits them.
            return new AcPicVariable(region, YX, ZX);
        }

        public static LcPicVariable O(this CalcRegion region)
        {
            // The region's Type is cast to EnumPPRes to produce the key; origin, both angles,
            // length and step are copied across unchanged.
            return new LcPicVariable
            {
                Key = EnumConverter.ToACParamsType((EnumPPRes)region.Type),
                Xo = region.X,
                Yo = region.Y,
                Zo = region.Z,
                Alfa = region.Alfa,
                Beta = region.Beta,
                Len = region.Lenght,
                Step = region.StepL
            };
        }
        #endregion

        #region Events per component
        #region GPR 
        /// <summary>
        /// Update GPR values for GPR's selected from list GPRs, using same RefVal
        /// </summary>
        /// <param name="project"></param>
        /// <param name="gPR"></param>
        /// <param name="GPRs"></param>
        /// <param name="RefValAcTV"></param>
        /// <param name="ActSVRes"></param>
        /// <returns></returns>
        public static string O(this IApplication project, ref GPRItems gPR, List<GPRItems> GPRs, ORX RefValAcTV, EnumACTSVRes ActSVRes = EnumACTSVRes.Old)
        {
            // Unpacks the settings object, so the rest of the method mirrors the overload that
            // takes these values separately.
            var RefVal = RefValAcTV.RefValAcTV;
            var NumInjection = RefValAcTV.NumInjectionRef;
            var isAllElements = RefValAcTV.IsAllElements;
            var IsAllPoints = RefValAcTV.IsAllPoints;
            var message = "";

            if (GPRs != null)
            {
                // gPR is set through ref to the single GPR whose Number equals the reference
                // injection number, or to null. SingleOrDefault throws if two GPRs share that
                // number.
                gPR = GPRs.SingleOrDefault(g => g.Number == NumInjection);
            }
            else
            {
                gPR = null;
            }

            // With the Old setting all module checks are skipped and only the message is built.
            if (ActSVRes != EnumACTSVRes.Old)
            {
                switch (project.Module)
                {
                    case XGSLabModule.Transferred:
                        // With no GPR found, RefVal equal to 1e09 and the all-elements option off,
                        // the message is shown and an empty string is returned at once. The
                        // Magnetic and Electric cases also require the all-points option to be
                        // off.
                        if (gPR == null && RefVal == 1e09 && !isAllElements)
                        {
                            VL.AN(((MainApplication)project).O.O(GDN.O(37484)));
                            return message;
                        }
                        break;

                    case XGSLabModule.Magnetic:
                        if (gPR == null &&  RefVal == 1e09 && !isAllElements && !IsAllPoints)
                        {
                            VL.AN(((MainApplication)project).O.O(GDN.O(29088)));
                            return message;
                        }
                        break;

                    case XGSLabModule.Electric:
                        if (gPR == null && RefVal  == 1e09 && !isAllElements && !IsAllPoints)
                        {
                            VL.AN(((MainApplication)project).O.O(GDN.O(29088)));
                            return message;
                        }
                        break;

                    // For Potential, a missing GPR only shows the message and the method carries
                    // on. A found GPR has its V replaced from row project.om, column 1 of the
                    // result of BVN.O(gPR, project), and the caller sees this change through ref.
                    case XGSLabModule.Potential:
                        if (gPR == null)
                        {
                            VL.AN(((MainApplication)project).O.O(GDN.O(29088)));
                        }
                        else gPR.V = BVN.O(gPR, project)[project.om, 1];
                        break;
                }
            }

            // The text returned comes from the message overload, using the same reference value
            // and flags.
            message = BVN.O(project, gPR, RefVal, isAllElements, IsAllPoints);
            return message;
        }

        public static string O(IApplication project, ref GPRItems gPR, List<GPRItems> GPRs, Complex RefVal, int NumInjection, bool isAllElements, bool IsAllPoints, EnumACTSVRes ActSVRes = EnumACTSVRes.Old)
        {
            // Follows the same steps as the overload above, with the reference value, injection
            // number and flags passed separately; a change to either overload needs the same
            // change in the other.
            string message = "";

            if (GPRs != null)
            {
                gPR = GPRs.SingleOrDefault(g => g.Number == NumInjection);
            }
            else
            {
                gPR = null;
            }

            if (ActSVRes != EnumACTSVRes.Old)
            {
                switch (project.Module)
                {
                    case XGSLabModule.Transferred:
                        // RefVal is Complex, so the comparison converts 1e09 to a complex number.
                        // It is true only for a real part of exactly 1e09 and an imaginary part of
                        // 0.
                        if (gPR == null && RefVal == 1e09 && !isAllElements)
                        {
                            VL.AN(((MainApplication)project).O.O(GDN.O(37484)));
                            return message;
                        }
                        break;

                    case XGSLabModule.Magnetic:
                        if (gPR == null && RefVal == 1e09 && !isAllElements && !IsAllPoints)
                        {
                            VL.AN(((MainApplication)project).O.O(GDN.O(29088)));
                            return message;
                        }
                        break;

                    case XGSLabModule.Electric:
                        if (gPR == null && RefVal == 1e09 && !isAllElements && !IsAllPoints)
                        {
                            VL.AN(((MainApplication)project).O.O(GDN.O(29088)));
                            return message;
                        }
                        break;

                    case XGSLabModule.Potential:
                        if (gPR == null)
                        {
                            VL.AN(((MainApplication)project).O.O(GDN.O(29088)));
                        }
                        else gPR.V = BVN.O(gPR, project)[project.om, 1];
                        break;
                }
            }

            message = BVN.O(project, gPR, RefVal, isAllElements, IsAllPoints);
            return message;
        }

        /// <summary>
        /// Change ref.value based on induced or E0 or HO
        /// </summary>
        /// <param name="project"></param>
        /// <param name="gPR"></param>
        /// <param name="RefVal"></param>
        /// <param name="isAllElements"></param>
        /// <param name="IsAllPoints"></param>
        /// <returns></returns>
        public static string O(IApplication project, GPRItems gPR, Complex RefVal, bool isAllElements, bool IsAllPoints)
        {
            // The rules apply in order, and later ones override earlier ones. A found GPR with
            // RefVal 1e09 gives its alias through XL.FN; any other RefVal gives a fixed text. The
            // all-elements flag replaces that text, and the all-points flag replaces everything.
            // With no GPR, RefVal 1e09 and both flags off, the result stays empty.
            var message = "";
            if (gPR != null && RefVal == 1e09)
            {
                message = XL.FN(gPR.Alias);
            }
            else if (RefVal != 1e09)
            {
                message = ((MainApplication)project).O.O(GDN.O(233068));
            }

            if (isAllElements) message = ((MainApplication)project).O.O(GDN.O(95438));
            if (IsAllPoints) message = ((MainApplication)project).O.O(GDN.O(302666));

            return message;
        }

        /// <summary>
        /// Change ref.value based on induced or E0 or HO
        /// </summary>
        /// <param name="project"></param>
        /// <param name="gPR"></param>
        /// <param name="RefValAcTV"></param>
        /// <returns></returns>
        public static string O(IApplication project, GPRItems gPR, ORX RefValAcTV)
        {
            // Applies the same rules as the overload above, reading the values from the settings
            // object.
            var RefVal = RefValAcTV.RefValAcTV;
            var isAllElements = RefValAcTV.IsAllElements;
            var IsAllPoints = RefValAcTV.IsAllPoints;
            var message = "";
            if (gPR != null && RefVal == 1e09)
            {
                message = XL.FN(gPR.Alias);
            }
            else if (RefVal != 1e09)
            {
                message = ((MainApplication)project).O.O(GDN.O(233068));
            }

            if (isAllElements) message = ((MainApplication)project).O.O(GDN.O(95438));
            if (IsAllPoints) message = ((MainApplication)project).O.O(GDN.O(302666));
            return message;
        }

        public static Complex O(GPRItems gPR, ORX RefValAcTV)
        {
            // With a GPR and RefVal 1e09, the result uses V as magnitude and XL.AN(PhiV) as the
            // angle in the cosine and sine parts; any other RefVal is returned as is. Either flag
            // forces zero, and no GPR with RefVal 1e09 also gives zero. Example: V 100 with
            // XL.AN(PhiV) returning 0 gives 100 + 0i.
            var RefVal = RefValAcTV.RefValAcTV;
            var isAllElements = RefValAcTV.IsAllElements;
            var IsAllPoints = RefValAcTV.IsAllPoints;

            var result = new Complex();

            if (gPR != null && RefVal == 1e09)
            {
                result = new Complex(gPR.V * Math.Cos(XL.AN(gPR.PhiV)), gPR.V * Math.Sin(XL.AN(gPR.PhiV)));
            }
            else if (RefVal != 1e09)
            {
                result = RefVal;
            }

            if (isAllElements) result = 0;
            if (IsAllPoints) result = 0;
            return result;
        }

        /// <summary>
        /// Change ref.value based on induced or E0 or HO
        /// </summary>
        /// <param name="gPR"></param>
        /// <param name="RefVal"></param>
        /// <param name="isAllElements"></param>
        /// <param name="IsAllPoints"></param>
        /// <returns></returns>
        public static Complex O(GPRItems gPR, Complex RefVal, bool isAllElements, bool IsAllPoints)
        {
            // Applies the same rules as the overload above, with the values passed separately.
            var result = new Complex();

            if (gPR != null && RefVal == 1e09)
            {
                result = new Complex(gPR.V * Math.Cos(XL.AN(gPR.PhiV)), gPR.V * Math.Sin(XL.AN(gPR.PhiV)));
            }
            else if (RefVal != 1e09)
            {
                result = RefVal;
            }

            if (isAllElements) result = 0;
            if (IsAllPoints) result = 0;
            return result;
        }
        #endregion



        /// <summary>
        /// Find the item with the same index and direction, counting the items visited.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="target"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static TextBoxDistrib O(List<TextBoxDistrib> items, TextBoxDistrib target, ref int position)
        {
            // position is incremented before the test, so it counts every item visited, including
            // the match. Starting from 0 with the match third in the list, position ends at 3.
            // With no match it grows by the list length and null is returned. Only Idx and InOut
            // are compared.
            TextBoxDistrib result = null;
            foreach (TextBoxDistrib textBoxDistrib in items)
            {
                position++;
                if (textBoxDistrib.Idx == target.Idx && textBoxDistrib.InOut == target.InOut)
                {
                    result = textBoxDistrib; break;
                }
            }
            return result;
        }
        #region Import data
        public static void O(IApplication project)
        {
            // Load fills the context's Local collection from the database, so the count below sees
            // the stored rows.
            project.Project.ctx.ImportData.Load();

            if (project.Project.ctx.ImportData.Local.Count == 0) // Take care first time must read directly from database using "Load" statement
            {
                // The three calls below run, in this order, only when no import rows are stored.
                List<GSAImportData> importData = NYN.O(project.Project);

                NYN.kzl(project.Project); BVN.O(project, importData); YB.O(project, false);
            }
        }
        #endregion
        #region Messages
        /// <summary>
        /// Create ZItems table for results currents in elements in each conductor
        /// </summary>
        /// <param name="item"></param>
        /// <param name="cn"></param>
        /// <param name="project"></param>
        /// <param name="ZT"></param>
        /// <param name="eLS"></param>
        public static void O(ElementEx item, Conductors cn, IApplication project, EnumZTyp ZT, string eLS)
        {
            // The results list is created on first use, so the Add calls below always have a
            // target.
            if (project.Results.geg == null) project.Results.geg = new List<ZItems>() { };

            string siteName;
            // A site name already on the element wins; otherwise one is derived and written back
            // to the element, so later calls reuse it.
            if (item.SiteName != "") siteName = item.SiteName;
            else
            {
                // With eLS equal to GDN.O(5338) and a blank start site, the name is the conductor
                // idx followed by eLS; GDN.O(5341) does the same with the end site. Otherwise
                // GDN.O(5341) takes SiteE and every other eLS takes SiteS. Example: idx 12 with a
                // blank start site gives "12" followed by the eLS text.
                if ((cn.SiteS == "" || cn.SiteS == null) && eLS == GDN.O(5338))
                {
                    siteName = cn.idx.ToString() + eLS;
                }
                else if ((cn.SiteE == "" || cn.SiteE == null) && eLS == GDN.O(5341))
                {
                    siteName = cn.idx.ToString() + eLS;
                }
                else siteName = eLS == GDN.O(5341) ? cn.SiteE : cn.SiteS;

                item.SiteName = siteName;
            }

            // The row is placed at the element's midpoint, averaging start and end for each axis.
            double XX = (item.ly_xs + item.ly_xe) / 2;
            double YY = (item.ly_ys + item.ly_ye) / 2;
            double ZZ = (item.ly_zs + item.ly_ze) / 2;

            // Zs rows take the el_Zes or el_Zee fields and false as the last argument. Zts rows
            // take the el_Zets or el_Zete fields with el_Z0s or el_Z0e. Any other ZT, or an eLS
            // that matches neither text, adds no row.
            if (ZT == XGSLabGlobals.Enums.EnumZTyp.Zs)
            {
                if (eLS == GDN.O(5338))
                    project.Results.geg.Add(ZItems.Create(item.idx, item.C, siteName, ZT.ToString(), item.Tag, XX, YY, ZZ, cn.el_Zes_Re, cn.el_Zes_Im, cn.el_VthLs, false));
                else if (eLS == GDN.O(5341))
                    project.Results.geg.Add(ZItems.Create(item.idx, item.C, siteName, ZT.ToString(), item.Tag, XX, YY, ZZ, cn.el_Zee_Re, cn.el_Zee_Im, cn.el_VthLe, false));
            }
            else if (ZT == XGSLabGlobals.Enums.EnumZTyp.Zts)
            {
                if (eLS == GDN.O(5338))
                    project.Results.geg.Add(ZItems.Create(item.idx, item.C, siteName, ZT.ToString(), item.Tag, XX, YY, ZZ, cn.el_Zets_Re, cn.el_Zets_Im, cn.el_VthTs, cn.el_Z0s));
                else if (eLS == GDN.O(5341))
                    project.Results.geg.Add(ZItems.Create(item.idx, item.C, siteName, ZT.ToString(), item.Tag, XX, YY, ZZ, cn.el_Zete_Re, cn.el_Zete_Im, cn.el_VthTe, cn.el_Z0e));
            }
        }
        #endregion
        #endregion

        #region Zone calc
        public static double O(double frequency, double refFrequency, double reactance, double minFrequency)
        {
            // Scales a reactance to the working frequency. A positive value grows as X·f/fref,
            // capped at 1e7; a negative value becomes X·fref/f, floored at -1e7. Example: X 2,
            // fref 50, f 100 gives 4, and X -2 gives -1. At or below minFrequency a positive X
            // gives 0 and a negative X gives -1e7. A zero X or zero refFrequency gives 0.
            double result = 0;
            if (refFrequency != 0)
            {
                if (reactance > 0)
                {
                    if (frequency > minFrequency)
                    {
                        result = Math.Min(reactance * (frequency / refFrequency), 10000000.0);
                    }
                    else result = 0;
                }
                else if (reactance < 0)
                {
                    if (frequency > minFrequency)
                    {
                        result = Math.Max(reactance * (refFrequency / frequency), -10000000.0);
                    }
                    else result = -10000000.0;
                }
                else result = 0;
            }
            return result;
        }
        #endregion
        public static void O(int elementCount, int pointCount, int lineCount, double minFrequency, double frequency, double refFrequency, ref ComplexMatrix zMatrix, ref ComplexMatrix cMatrix, ref ComplexMatrix uMatrix, ref ComplexMatrix rMatrix, ref ComplexMatrix vMatrix, List<Conductors> conductors, List<ElementEx> elements, List<SPDItem> spds, IApplication project)
        {
            Complex Complex = new Complex(0.0, 0.0);
            Complex Complex2 = new Complex(0.0, 0.0);

            // iCurr walks the element numbering. Conductors are taken in list order, and each
            // conductor's dv_N elements are treated as consecutive. Its start element is matrix
            // index iCurr+1 and, after adding dv_N, its end element is index iCurr. Example: a
            // first conductor with dv_N 3 uses index 1 for its start and 3 for its end, and the
            // next conductor starts at 4.
            int iCurr = 0;

            foreach (Conductors lesCond in conductors)
            {
                // A start impedance with an infinite real or imaginary part is skipped, but iCurr
                // still advances below.
                if (lesCond.el_Zets_Re != double.PositiveInfinity)
                {
                    if (lesCond.el_Zets_Im != double.PositiveInfinity)
                    {
                        List<ElementEx> elementExs = elements.Where(el => el.SiteName == lesCond.SiteS).ToList<ElementEx>();
                        // The real part is used as is; the imaginary part is rescaled to the
                        // working frequency by the reactance helper.
                        Complex = new Complex(lesCond.el_Zets_Re, (BVN.O(frequency, refFrequency, lesCond.el_Zets_Im, minFrequency)));

                        var res = spds.SingleOrDefault(b => b.Name == lesCond.SiteS);
                        // A device named after this site that has not triggered replaces the
                        // impedance with the real value HFX.IX. SingleOrDefault throws if two
                        // devices share the name.
                        if (res != null && !res.Triggered) Complex = new Complex(HFX.IX, 0);

                        // Puts the impedance Z in parallel with the element's self term Zd. Each
                        // off-diagonal entry in its row and column, each entry in its cMatrix and
                        // rMatrix column, and each entry in its uMatrix and vMatrix row is
                        // multiplied by Z/(Z+Zd).
                        if (Complex.Magnitude != double.PositiveInfinity)
                        {
                            for (int i = 1; i <= elementCount; i++)
                            {
                                if (i != iCurr + 1)
                                {
                                    zMatrix[i, iCurr + 1] = zMatrix[i, iCurr + 1] * Complex / (Complex + zMatrix[iCurr + 1, iCurr + 1]);
                                    zMatrix[iCurr + 1, i] = zMatrix[iCurr + 1, i] * Complex / (Complex + zMatrix[iCurr + 1, iCurr + 1]);
                                }
                            }
                            for (int j = 1; j <= pointCount; j++)
                            {
                                cMatrix[j, iCurr + 1] = cMatrix[j, iCurr + 1] * Complex / (Complex + zMatrix[iCurr + 1, iCurr + 1]);
                                uMatrix[iCurr + 1, j] = uMatrix[iCurr + 1, j] * Complex / (Complex + zMatrix[iCurr + 1, iCurr + 1]);
                            }
                            for (int k = 1; k <= lineCount; k++)
                            {
                                rMatrix[k, iCurr + 1] = rMatrix[k, iCurr + 1] * Complex / (Complex + zMatrix[iCurr + 1, iCurr + 1]);
                                vMatrix[iCurr + 1, k] = vMatrix[iCurr + 1, k] * Complex / (Complex + zMatrix[iCurr + 1, iCurr + 1]);
                            }
                            // The diagonal is updated last because every factor above reads the
                            // old Zd; updating it earlier would change the factor partway through.
                            // Example: Zd 2 and Z 2 give a new diagonal of 1 and an off-diagonal
                            // factor of 0.5.
                            zMatrix[iCurr + 1, iCurr + 1] = zMatrix[iCurr + 1, iCurr + 1] * Complex / (zMatrix[iCurr + 1, iCurr + 1] + Complex);

                        }

                        // elements is 0-based, so elements[iCurr] is matrix index iCurr+1. A blank
                        // site is labelled with the conductor idx followed by GDN.O(5338).
                        if (lesCond.SiteS == "" || lesCond.SiteS == null)
                        {
                            elements[iCurr].SiteName = lesCond.idx + GDN.O(5338);
                        }
                        else
                        {
                            elements[iCurr].SiteName = lesCond.SiteS;
                        }
                    }
                }

                // Moves to the conductor's last element; from here, matrix index iCurr is its end
                // element.
                iCurr = iCurr + lesCond.dv_N;

                // The end side repeats the same steps, using the end impedance and SiteE.
                if (lesCond.el_Zete_Re != double.PositiveInfinity)
                {
                    if (lesCond.el_Zete_Im != double.PositiveInfinity)
                    {
                        List<ElementEx> elementExs2 = elements.Where(el => el.SiteName == lesCond.SiteE).ToList<ElementEx>();
                        Complex2 = new Complex(lesCond.el_Zete_Re, (BVN.O(frequency, refFrequency, lesCond.el_Zete_Im, minFrequency)));

                        var res = spds.SingleOrDefault(b => b.Name == lesCond.SiteE);
                        if (res != null && !res.Triggered) Complex2 = new Complex(HFX.IX, 0);

                        if (Complex2.Magnitude != double.PositiveInfinity)
                        {
                            for (int l = 1; l <= elementCount; l++)
                            {
                                if (l != iCurr)
                                {
                                    zMatrix[l, iCurr] = zMatrix[l, iCurr] * Complex2 / (Complex2 + zMatrix[iCurr, iCurr]);
                                    zMatrix[iCurr, l] = zMatrix[iCurr, l] * Complex2 / (Complex2 + zMatrix[iCurr, iCurr]);
                                }
                            }
                            for (int m = 1; m <= pointCount; m++)
                            {
                                cMatrix[m, iCurr] = cMatrix[m, iCurr] * Complex2 / (Complex2 + zMatrix[iCurr, iCurr]);
                                uMatrix[iCurr, m] = uMatrix[iCurr, m] * Complex2 / (Complex2 + zMatrix[iCurr, iCurr]);
                            }
                            for (int n = 1; n <= lineCount; n++)
                            {
                                rMatrix[n, iCurr] = rMatrix[n, iCurr] * Complex2 / (Complex2 + zMatrix[iCurr, iCurr]);
                                vMatrix[iCurr, n] = vMatrix[iCurr, n] * Complex2 / (Complex2 + zMatrix[iCurr, iCurr]);
                            }
                            zMatrix[iCurr, iCurr] = zMatrix[iCurr, iCurr] * Complex2 / (zMatrix[iCurr, iCurr] + Complex2);
                        }

                        if (lesCond.SiteE == "" || lesCond.SiteE == null)
                        {
                            // elements[iCurr - 1] is the 0-based element for matrix index iCurr.
                            elements[iCurr - 1].SiteName = lesCond.idx + GDN.O(5341);
                        }
                        else
                        {
                            elements[iCurr - 1].SiteName = lesCond.SiteE;
                        }
                    }
                }
            }
        }
        #region Results potelectmag
        /// <summary>
        /// Obj elem to Meas
        /// </summary>
        /// <param name="project"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        public static List<CellPortResult> O(IApplication project, XGSLabModule module)
        {
            // Returns null, not an empty list, when there are no stored results or the list is
            // empty. Otherwise it gives one CellPortResult per item, in the same order, pairing
            // real and imaginary parts into current and voltage, and P with Q into one complex
            // value.
            List<CellPortResult> mUXS = null;
            if (project.Results.gei != null)
            {
                if (project.Results.gei.Count > 0)
                {
                    mUXS = new List<CellPortResult>();
                    foreach (NETSResItem ni in project.Results.gei)
                    {
                        mUXS.Add(new CellPortResult(ni.CellNum, ni.PortNum, ni.Phase, ni.CablePart, ni.InOut,
                            ni.CellTag, ni.CellName, new Complex(ni.I_Re, ni.I_Im),
                            new Complex(ni.U_Re, ni.U_Im),
                       new Complex(ni.P, ni.Q)));
                    }
                }
            }
            return mUXS;
        }
        #endregion

        #region calc resulting matrix Yts multy-Ac
        public static ComplexMatrix O(int rows, int cols, int rowOffset, int colOffset, double[,] values, double[,] factors, ComplexMatrix matrix)
        {
            // Each off-diagonal entry (i,j) is multiplied in place by the factors at rows
            // i+rowOffset and j+colOffset and by the mean of the two values at those rows, all
            // from column 1. The diagonal is untouched. Example: factors 2 and 3 with values 4 and
            // 6 multiply the entry by 2·3·5 = 30. values and factors need rows up to
            // rows+rowOffset and cols+colOffset; the matrix passed in is changed and returned.
            for (int i = 1; i <= rows; i++)
            {
                for (int j = 1; j <= cols; j++)
                {
                    if (i != j)
                    {
                        matrix[i, j] = matrix[i, j] * factors[i + rowOffset, 1] * factors[j + colOffset, 1] * (values[i + rowOffset, 1] + values[j + colOffset, 1]) / 2;
                    }
                }
            }
            return matrix;
        }
        #endregion

        #region formulas for events
        //s(z) = e(−γ(z))
        public static Complex AN(Complex gamma, double distance)
        {
            // Gives e^(−gamma·distance); a distance of 0 gives 1.
            return Complex.Exp(-gamma * distance);
        }
        public static Complex O(HUX propagation, double reference, double distance, double depth)
        {
            // Multiplies three factors: an exponential of propagation.O times minus
            // FieldGeometry.XN(reference, propagation.O, 0, 0) times the absolute depth; the ratio
            // reference/distance; and exp(−propagation.AN·distance). A distance of 0 divides by
            // zero.
            return Complex.Exp(propagation.O * (-FieldGeometry.XN(reference, propagation.O, 0, 0)) * Math.Abs(depth)) * (reference / distance) * Complex.Exp(-propagation.AN * distance);
        }

        public static Complex AN(HUX propagation, double reference, double distance, double depth)
        {
            // Same expression as the overload above, but depth keeps its sign, so a negative depth
            // flips the first exponent. XN below is term for term the same as this method.
            return Complex.Exp(propagation.O * (-FieldGeometry.XN(reference, propagation.O, 0, 0)) * depth) * (reference / distance) * Complex.Exp(-propagation.AN * distance);
        }

        public static Complex XN(HUX propagation, double reference, double distance, double depth)
        {
            return Complex.Exp(propagation.O * (-FieldGeometry.XN(reference, propagation.O, 0, 0)) * depth) * (reference / distance) * Complex.Exp(-propagation.AN * distance);
        }


        public static SoilZoneItems O(IApplication project, List<SoilZoneItems> zones, double x, double y)
        {
            // Starts from a new empty SoilZoneItems, which is returned when zones is empty or no
            // value from FieldGeometry.O falls below HFX.QN. Both points are passed at height 0.
            SoilZoneItems result = new SoilZoneItems();
            double minDistance = HFX.QN;
            foreach (SoilZoneItems item in zones)
            {
                double distance = FieldGeometry.O(x, y, 0.0, item.X, item.Y, 0.0);
                // The strict comparison keeps the first zone in list order when two give the same
                // value.
                if (distance < minDistance)
                {
                    minDistance = distance;
                    result = item;
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Colours a results column by its scale code (GPRForm passes the injected current IN): light
        /// green unless the code is exactly 1, white then. As Expressions.SetColor (another build's
        /// copy, not built) does.
        /// </summary>
        public static void O(DevExpress.XtraGrid.Columns.GridColumn gcol, double code)
        {
            if (code != 1)
                gcol.AppearanceCell.BackColor = Color.LightGreen;
            else
                gcol.AppearanceCell.BackColor = Color.White;
        }

        /// <summary>
        /// Whether a change of the project may go ahead (the windows abandon their save unless this
        /// approves). The readable XGSLab.Utilities.BVN.ChangeState, which forwards here.
        /// </summary>
        public static bool kwu(IApplication ig)
        {
            // Status is lifted to ReadyToCalculate if below it. Past CalculationCompleted the user
            // must confirm; on confirmation the status goes back to ReadyToCalculate, the stored
            // results are cleared and the calculation is marked unsaved. Declining returns false
            // and leaves the results as they are. (The other version appended two texts to the
            // question, FUx.sno6 and FUx.Vno6, that no file holds.)
            if (ig.Status.O < XGSLabStatusEnum.ReadyToCalculate)
                ig.Status.O = XGSLabStatusEnum.ReadyToCalculate;
            if (ig.Status.O >= XGSLabStatusEnum.CalculationCompleted)
            {
                bool status = VL.O(ig.LH.O(GDN.O(5583)), "");
                if (status)
                {
                    ig.Status.O = XGSLabStatusEnum.ReadyToCalculate;
                    ig.Storage.FN(true, true);

                    ig.Calc.CalcSaved = false;
                }
                return status;
            }
            // Any status below CalculationCompleted approves without asking, including one that
            // was just lifted.
            return true;
        }

        /// <summary>
        /// The volume shown in the results: the one YB.krs builds from the project's variables (as
        /// EFExtensions.CVVDefault does), or from the variables row the caller has already read.
        /// </summary>
        public static ValvoZa.Classes.Graphic.VolumeVisualization kxd(IApplication app, ProjectVariable variables = null)
        {
            return variables == null ? YB.krs(app) : new ValvoZa.Classes.Graphic.VolumeVisualization(variables);
        }

        /// <summary>
        /// The reset after the touch/step limits were marked not applied (the soil-model switches
        /// clear AreTSVLimitsApplied, then call this): the project panel's touch/step box follows
        /// the cleared flag and the touch/step limits box is switched off, as the readable
        /// XGSLab.Utilities.BVN.FixBodyBetaOptions does after clearing the same flag.
        /// </summary>
        public static void JN(IApplication ig)
        {
            // The null-conditional call makes both lines do nothing when no detail panel exists.
            MainWindow.DetailPanel?.ActivateGroupBox(XGSLab.Controls.AreaBoxesTSV.TouchAndStepVoltages, ig.AreTSVLimitsApplied);
            MainWindow.DetailPanel?.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.TouchAndStep, false);
        }
    }
}
