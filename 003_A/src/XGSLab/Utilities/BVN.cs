/*
 * Builds new conductor and bus entities for the current project, works out segment counts, splits
 * or reverses conductors, and switches the project's reference standards. ToConductors and
 * ToNetsBus fill new entities from the application state and a ProjectVariable, and Publish then
 * calls PoReg on the conductors. GetMeshSeg sums the per-conductor counts from
 * SelectMeshCountPerLevel, which also stores each count in dv_Ntemp. The standard methods match a
 * display string with Contains, store an integer code in RefSelection or ProjectInfo, and several
 * finish with YB.O(ig, false).
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals.Enums;
using XGSLabData.db;
using PRIROBEXLibrary.Classes;
using devDept.CadSupport.DXFLibrary;
using devDept.CadSupport.FileManager;
using devDept.CadSupport.Dwg.Objects;
using ValvoZa.Classes;
using System.Collections;
using devDept.Geometry;
using System.Windows.Forms;
using System.Reflection;
using XGSLab.Properties;
using XGSLabData;
using XGSLab.Controls;
using devDept.Eyeshot.Control;
using static devDept.Graphics.Rendering.Shader;

namespace XGSLab.Utilities
{
    public static partial class BVN
    {
        #region Conductors Utils

        /// <summary>
        /// <br>Creates an empty conductor based in a ProjectVariable object (which is created from the database). It's the
        /// <br>basic conductor. You just have to assign the aerial coordinates of the conductor and the big part
        /// <br>is done</br>
        /// </br>
        /// </summary>
        /// <param name="pv">Variables from the database</param>
        /// <returns>Conductor Object</returns>
        public static List<Conductors> ToConductors(
            IApplication pv,
            double xs = 0, double ys = 0, double zs = 0, double xe = 10, double ye = 0, double ze = 0, bool isYStation = false,
            int idx = 0,
            ProjectVariable rv = null
        )
        {
            // lcnd collects one conductor per line reported by GetConductorLinesCount, and it is
            // the returned list.
            List<Conductors> lcnd = new List<Conductors>();
            int idp = 0;
            string tag = "";
            // Each conductor made in this call gets E = el + ncd, so the conductors from one call
            // have consecutive E values starting at pv.pt.
            int el = pv.pt;
            idp = pv.Project.IDProject;
            List<LibConductors> llcnd = pv.Project.ctx.LibConductors.Local.ToList();
            List<LibSC> llcs = pv.Project.ctx.LibSC.Local.ToList();
            List<Conductors> lem = new List<Conductors>();
            List<Conductors> bEl = YB.ksq(pv);
            double sumL = bEl.Sum(e => e.ly_L);
            int sumCt = bEl.Sum(e => (e.dv_Nref));

            // Without a caller-supplied ProjectVariable, the application's current one provides
            // the default properties, the conductor type and the library ID.
            if (rv == null)
            {
                rv = pv.GetProjectVariable();
            }
            int nCond = 0, startIdx = 0;
            // nCond and startIdx are outputs, and idx is passed through. When nCond is 0 the loop
            // does not run and an empty list is returned.
            pv.GetConductorLinesCount(rv, out nCond, out startIdx, idx);
            for (int ncd = 0; ncd < nCond; ncd++)
            {
                Conductors cond = new Conductors
                {
                    ly_L = FieldGeometry.O(xs, ys, zs, xe, ye, ze)
                };

                tag = pv.SelectConductorTag(nCond, ncd);
                // Only the POet module copies the ShieldType user setting into source_type. This
                // happens before AssignConductorDefaultProperties runs.
                if(pv.Module == XGSLabModule.POet)
                {
                    if(XGSLab.Properties.Settings.Default.ShieldType ==  true)
                        cond.source_type = true;
                    else
                        cond.source_type = false;
                }
                pv.AssignConductorDefaultProperties(rv, ref cond);
                // Math.Max turns a negative IdCondType from the ProjectVariable into 0.
                cond.IdCondType = Math.Max(rv.IdCondType, 0);
                cond.IdCond = rv.IdCond;
                // An IdCond of 0 means no library conductor was chosen, so the lowest ID in the
                // local library table is used.
                if (cond.IdCond == 0)
                {
                    cond.IdCond = llcnd.Min(c => c.ID);
                }

                // A Y-station conductor gets ShieldCondType 1 and any other conductor gets 0.
                // Every new conductor is placed on layer 1.
                if (isYStation)
                {
                    cond.ShieldCondType = 1;
                }
                else
                {
                    cond.ShieldCondType = 0;
                }
                cond.IDLayer = 1;


                if (pv.OnElements.Count > 0)
                    cond.dv_Nref = Math.Max(1, (int)(cond.ly_L / Math.Round((sumL / sumCt), 3)));
                else
                    cond.dv_Nref = Math.Max(1, (int)(cond.ly_L / pv.Properties.Gui.Fragmentation.Levels.SelectMinLevel().Horiz_L));
                // idx runs on from startIdx, so the conductors of one call get consecutive
                // indices.
                cond.idx = startIdx + ncd;
                cond.IDProject = idp;
                cond.E = el + ncd;
                cond.Tag = tag.Trim();
                cond.Enabled = true;
                cond.ly_Xs = xs;
                cond.ly_Ys = ys;
                cond.ly_Zs = zs;
                cond.ly_Xe = xe;
                cond.ly_Ye = ye;
                cond.ly_Ze = ze;
                cond.ly_a = (double)HFX.GN;
                // The el_ result fields start at zero, the four Zet fields at positive infinity,
                // the k factors at 1 and both ref flags at false. A new conductor therefore
                // carries no earlier results.
                cond.el_Jes_Re = 0;
                cond.el_Jes_Im = 0;
                cond.el_Jee_Re = 0;
                cond.el_Jee_Im = 0;
                cond.el_Ees_Re = 0;
                cond.el_Ees_Im = 0;
                cond.el_Eee_Re = 0;
                cond.el_Eee_Im = 0;
                cond.el_Zes_Re = 0;
                cond.el_Zes_Im = 0;
                cond.el_Zee_Re = 0;
                cond.el_Zee_Im = 0;
                cond.el_Zets_Re = double.PositiveInfinity;
                cond.el_Zets_Im = double.PositiveInfinity;
                cond.el_Zete_Re = double.PositiveInfinity;
                cond.el_Zete_Im = double.PositiveInfinity;
                cond.el_ksi = 1;
                cond.el_ksr = 1;
                cond.el_kui = 1;
                cond.el_kur = 1;
                cond.el_refStart = false;
                cond.el_refEnd = false;

                lcnd.Add(cond);
            }

            // The conductors are not yet added to the context; a caller passes the list to Publish
            // for that.
            return lcnd;
        }

        /// <summary>
        /// Allows to publish the entities in the Database (Temporarily in memory... to be saved)
        /// </summary>
        /// <param name="conductors"></param>
        public static void Publish(this List<Conductors> conductors)
        {
            // PoReg runs on each conductor in list order; an empty list does nothing.
            conductors.ForEach(c => c.PoReg());
        }

        /// <summary>
        /// Gets the sum of meshes in a list of conductors according to the level
        /// </summary>
        /// <param name="conductors"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static int GetMeshSeg(this List<Conductors> conductors, Level level)
        {
            VRX levelValues = new VRX(level);
            int count = 0;
            // NoRefine returns the sum of the current dv_N values and leaves dv_Ntemp untouched.
            // Every other level recomputes each conductor's count and writes it to dv_Ntemp as a
            // side effect.
            if (level != Level.NoRefine)
            {
                foreach (Conductors conductor in conductors)
                {
                    count += conductor.SelectMeshCountPerLevel(levelValues);
                }
            }
            else
            {
                count = conductors.Sum(c => c.dv_N);
            }
            return count;
        }

        /// <summary>
        /// Gets the mesh count for a specified conductor according to the level of refinement:
        /// If not vertical, it will work with Horiz_L..
        /// else, it will work with Vert_L
        /// </summary>
        /// <param name="conductor"></param>
        /// <param name="levelValues"></param>
        /// <returns></returns>
        public static int SelectMeshCountPerLevel(this Conductors conductor, VRX levelValues)
        {
            int count = 0;
            try
            {
                // A vertical conductor is measured against Vert_L and any other against Horiz_L.
                double segLength = conductor.Vertical ? levelValues.Vert_L : levelValues.Horiz_L;

                // Enlarging the length by 1% before Ceiling makes an exact multiple gain a
                // segment. For example, length 10 with segLength 2 gives ceil(5.05) = 6, not 5.
                // Math.Max keeps a zero-length conductor at one segment.
                count = Math.Max(1, (int)Math.Ceiling((conductor.ly_L * 1.01) / segLength));
                // Only dv_Ntemp is updated; dv_N and dv_Nref keep their values.
                conductor.dv_Ntemp = count;
            }
            catch (Exception ex)
            {
                // On any exception, the resource message and the exception are passed to VL.O and
                // 0 is returned, so GetMeshSeg adds nothing for this conductor.
                VL.O(SmartResources.String10622_String, ex, null);
            }

            return count;
        }


        #endregion

        #region Projector Utils
        /// <summary>
        /// Basic projector created in program instructions
        /// </summary>
        /// <returns></returns>
        public static NetsBus ToNetsBus(
            IApplication ig,
            double xs = 0, double ys = 0, double xe = 0, double ye = 0, int idx = 0,
            ProjectVariable pv = null
        )
        {
            int idp = 0;
            string tag = ig.pp;
            int el = ig.pt;
            idp = ig.Project.IDProject;
            if (pv == null)
            {
                pv = ig.GetProjectVariable();
            }

            // An idx of 0 asks for automatic numbering: one more than the highest Idx among buses
            // with the same start point, or 1 if there are none. For example, buses at (5,5) with
            // Idx 1 and 3 give 4. The coordinates are compared with exact double equality.
            if (idx == 0)
            {
                if (!ig.Project.ctx.NetsBus.Local.Where(bus => bus.Xs == xs && bus.Ys == ys).Any())
                    idx = 1;
                else
                {
                    idx = ig.Project.ctx.NetsBus.Local.Where(bus => bus.Xs == xs && bus.Ys == ys).Max(e => e.Idx) + 1;
                }
            }
            NetsBus netsBus = new NetsBus();
            if (tag == "")
            {
                tag = ig.LH.O(GDN.O(20502));
            }
            netsBus.Idx = idx;
            // Name is the text form of idx, so two buses with the same idx get the same Name.
            netsBus.Name = idx.ToString();
            netsBus.IDProject = idp;
            netsBus.Tag = tag.Trim();
            netsBus.Enabled = true;
            netsBus.Xs = xs;
            netsBus.Ys = ys;
            netsBus.Xe = xe;
            netsBus.Ye = ye;

            // Text Position
            if (Math.Abs(netsBus.Xs - netsBus.Xe) < ConstF.ZNo)
            {
                netsBus.Xt = netsBus.Xs + 1;
                netsBus.Yt = Math.Max(netsBus.Ys, netsBus.Ye) + 1;
            }
            else
            {
                netsBus.Xt = Math.Min(netsBus.Xs, netsBus.Xe) - 2;
                netsBus.Yt = netsBus.Ys + 2;
            }
            // L is taken in the plane, with both z values set to 0.
            netsBus.L = FieldGeometry.O(xs, ys, 0, xe, ye, 0);

            return netsBus;
        }

        #endregion



        #region Grill Utils

        /// <summary>
        /// Returns true as soon as some index ii other than k that is nonzero in row k of A (first
        /// pass) or of b (second pass) has a nonzero entry in column j of A or b; otherwise it
        /// returns false. The loops start at 1, so index 0 is never examined. For example, A[2,3] =
        /// 1 and b[3,5] = 1 give true for k = 2, j = 5. The first loop's bound comes from A's row
        /// count but indexes row k, so the matrices must be at least that wide.
        /// </summary>
        public static bool IsIsolated(int[,] A, int[,] b, int k, int j)
        {
            bool isol = false;

            for (int ii = 1; ii < A.GetLength(0); ii++)
            {
                if (A[k, ii] != 0)
                {
                    if (ii != k)
                    {
                        if ((A[ii, j] != 0) || (b[ii, j] != 0))
                        {
                            isol = true;
                            break;
                        }
                    }
                }
            }

            // The second pass over b runs only when the first pass over A found nothing.
            if (!isol)
            {
                for (int i = 1; i < b.GetLength(0); i++)
                {
                    if (b[k, i] != 0)
                    {
                        if (i != k)
                        {
                            if ((b[i, j] != 0) || (A[i, j] != 0))
                            {
                                isol = true;
                                break;
                            }
                        }
                    }
                }
            }
            return isol;
        }

        #endregion

        /// <summary>
        /// start = true writes the start point and false writes the end point; the other end is
        /// left unchanged.
        /// </summary>
        public static void AssignBackgroundCoord(Background bck, double x, double y, double z, bool start)
        {
            if (start)
            {
                bck.Xs = x;
                bck.Ys = y;
                bck.Zs = z;
            }
            else
            {
                bck.Xe = x;
                bck.Ye = y;
                bck.Ze = z;
            }
        }

        /// <summary>
        /// The check applies only when GetKeyStatus returns 2. In that case more than two
        /// conductors makes the method show and log the message and return false. Every other case
        /// returns true.
        /// </summary>
        public static bool IsTSUSTUSSActive(IApplication ig, int numCond)
        {
            if (ig.PrLic.GetKeyStatus() == 2)
            {
                if (numCond > 2)
                {
                    
                    string message = ig.LH.O(GDN.O(5662));
                    UL.GuiL(ig.LH.O(GDN.O(5662)));
                    VL.O(StatusLogLevel.Warning, message, "");
                    return false;
                }
            }
            return true;
        }

        /// <summary>The project's change gate; its body is A.BVN.kwu, the name the windows call.</summary>
        public static bool ChangeState(IApplication ig) => A.BVN.kwu(ig);


        /// <summary>
        /// meshLen is the original segment length. Both halves are re-divided by it with Ceiling,
        /// so their segments are no longer than before. For example, length 10 with dv_N 4 gives
        /// meshLen 2.5, and each half of length 5 gets 2 segments. With dv_N 3, each half gets
        /// ceil(1.5) = 2, giving 4 in total.
        /// </summary>
        public static Conductors cloneConductor(Conductors con, int id, IApplication ig)
        {
            Conductors condTemp;

            double xmid = (con.ly_Xs + con.ly_Xe) / 2;
            double ymid = (con.ly_Ys + con.ly_Ye) / 2;
            double zmid = (con.ly_Zs + con.ly_Ze) / 2;
            double L1, L2;
            double meshLen = con.ly_L / con.dv_N;

            // L1 and L2 are computed from the original end points, before the coordinates are
            // reassigned below.
            L1 = FieldGeometry.O(xmid, ymid, zmid, con.ly_Xs, con.ly_Ys, con.ly_Zs);
            L2 = FieldGeometry.O(xmid, ymid, zmid, con.ly_Xe, con.ly_Ye, con.ly_Ze);

            // The clone's idx is the passed id plus one, and ID 0 marks it as a new record.
            id += 1;
            condTemp = EntityHelper.Clone<Conductors>(con);
            condTemp.ID = 0;
            condTemp.idx = id;

            // New Points with Respect Origin (xmid, ymid, zmid)
                Fragmentation.AssignConductorCoords(condTemp, xmid, ymid, zmid, true);
                // The clone's start moves to the midpoint and the original's end moves there too.
                // The original now covers start to midpoint and the clone covers midpoint to end.
                Fragmentation.AssignConductorCoords(con, xmid, ymid, zmid, false);

            con.ly_L = L1;
            condTemp.ly_L = L2;

            con.dv_Nref = Math.Max(1, (int)Math.Ceiling(con.ly_L / meshLen));
            con.dv_N = Math.Max(1, (int)Math.Ceiling(con.ly_L / meshLen));
            condTemp.dv_Nref = Math.Max(1, (int)Math.Ceiling(condTemp.ly_L / meshLen));
            condTemp.dv_N = Math.Max(1, (int)Math.Ceiling(condTemp.ly_L / meshLen));

            // Both halves have their el data reset, with true for the clone and false for the
            // original, each using its own source_type.
            Fragmentation.ResetConductorEl(con, false, con.source_type);
            Fragmentation.ResetConductorEl(condTemp, true, condTemp.source_type);

            // Only the clone is added to the local context; the original is changed in place.
            ig.Project.ctx.Conductors.Local.Add(condTemp);

            return condTemp;

        }


        /// <summary>
        /// The start is saved before the first call overwrites it with the end point, and it then
        /// becomes the new end. The conductor's direction is reversed, and SwapConductorEl is
        /// called on the reversed conductor.
        /// </summary>
        public static void cloneSplitBath(Conductors con, IApplication ig)
        {
            double x1 = con.ly_Xs;
            double y1 = con.ly_Ys;
            double z1 = con.ly_Zs;

            Fragmentation.AssignConductorCoords(con, con.ly_Xe, con.ly_Ye, con.ly_Ze, true);
            Fragmentation.AssignConductorCoords(con, x1, y1, z1, false);

            Fragmentation.SwapConductorEl(con);
        }

        public static void FixBodyBetaOptions(this IApplication ig)
        {
            // AreTSVLimitsApplied is cleared before ApplyTouchAndStepLimitsControls runs. Whatever
            // value it has afterwards decides whether the TouchAndStepVoltages box is active,
            // while the TouchAndStep limits box is switched off.
            ig.AreTSVLimitsApplied = false;
            ApplyTouchAndStepLimitsControls(ig);
            List<Limits> limits = ig.Project.ctx.Limits.Local.ToList();
            MainWindow.DetailPanel.ActivateGroupBox(Controls.AreaBoxesTSV.TouchAndStepVoltages, ig.AreTSVLimitsApplied);
            MainWindow.DetailPanel.ActivateGroupBox(Controls.LimitsBoxes.TouchAndStep, false);
        }

        public static string selectStdName(IApplication ig)
        {
            // Any standard not listed, including NoStandard, gives StdUndefined.
            if (ig.Standard == Standard.IEEE80_2000)
                return SSR.Std_IEEE_80_2000;
            else if (ig.Standard == Standard.IEEE80_2013)
                return SSR.Std_IEEE_80_2013;
            else if (ig.Standard == Standard.IEC479_1_1994)
                return SSR.Std_IEC_479_1_1994;
            else if (ig.Standard == Standard.IEEEGermany)
                return SSR.Std_IEEEGermany;
            else if (ig.Standard == Standard.IEC479_1_2020)
                return SSR.Std_IEC_479_1_2020;
            else if (ig.Standard == Standard.ICNIRP2010)
                return SSR.Std_ICNIRP_2010;
            else if (ig.Standard == Standard.FranceRegulatory)
                return SSR.Std_France;
            else
                return SSR.StdUndefined;
        }

        public static string selectStdS(IApplication ig)
        {
            // Any shield standard other than the two listed gives StdUndefined.
            if (ig.StandardShield == StandardShield.IEC62949)
                return SSR.StdIEC62949;
            else if (ig.StandardShield == StandardShield.IEEE80)
                return SSR.StdIEEE80;
            else
                return SSR.StdUndefined;

        }

        /// <summary>
        /// The first branch whose text std contains wins, so branch order matters if one standard's
        /// text contains another's; selectStd tests IEEEGermany earlier in its chain than this
        /// method does. IEEE80_2013 and IEC479_1_2020 turn on the Ustuss flags, and every other
        /// match turns on Utus. The RefStd codes 1 to 7 match those of selectStd. If nothing
        /// matches, RefStd and Standard are unchanged, but the TSV limits flag, qp and refs.TSV are
        /// still updated and YB.O runs.
        /// </summary>
        public static void RefReset(string std, IApplication ig, Standard rang)
        {
            try
            {
                ProjectInfo oinfo = ig.GetProjectInfo();
                RefSelection refs = ig.GetRefSelection();
                ig.AreTSVLimitsApplied = false;
                ig.qp = false;
                PpvLc ppvlc = ig.GetPpvLc();
                refs.IDProject = ig.Project.IDProject;
                refs.TSV = (int)rang;

                if (std.Contains(SSR.Std_NoStandard))
                {
                    oinfo.RefStd = (short)0;
                    ig.Standard = Standard.NoStandard;
                    ig.Properties.Gui.AcTV.IsUstuss = false;
                    ig.Properties.Gui.AcTV.IsUtus = true;
                    ppvlc.lc_p_flag_ustuss = false;
                    ppvlc.lc_p_flag_utus = true;
                }
                else if (std.Contains(SSR.Std_IEEE_80_2000))
                {
                    oinfo.RefStd = (short)1;
                    ig.Standard = Standard.IEEE80_2000;
                    ig.Properties.Gui.AcTV.IsUstuss = false;
                    ig.Properties.Gui.AcTV.IsUtus = true;
                    ppvlc.lc_p_flag_ustuss = false;
                    ppvlc.lc_p_flag_utus = true;
                }
                else if (std.Contains(SSR.Std_IEEE_80_2013))
                {
                    oinfo.RefStd = (short)2;
                    ig.Standard = Standard.IEEE80_2013;
                    ig.Properties.Gui.AcTV.IsUstuss = true;
                    ig.Properties.Gui.AcTV.IsUtus = false;
                    ppvlc.lc_p_flag_ustuss = true;
                    ppvlc.lc_p_flag_utus = false;
                }
                else if (std.Contains(SSR.Std_IEC_479_1_1994))
                {
                    oinfo.RefStd = (short)3;
                    ig.Standard = Standard.IEC479_1_1994;
                    ig.Properties.Gui.AcTV.IsUstuss = false;
                    ig.Properties.Gui.AcTV.IsUtus = true;
                    ppvlc.lc_p_flag_ustuss = false;
                    ppvlc.lc_p_flag_utus = true;
                }
                else if (std.Contains(SSR.Std_IEC_479_1_2020))
                {
                    oinfo.RefStd = (short)4;
                    ig.Standard = Standard.IEC479_1_2020;
                    ig.Properties.Gui.AcTV.IsUstuss = true;
                    ig.Properties.Gui.AcTV.IsUtus = false;
                    ppvlc.lc_p_flag_ustuss = true;
                    ppvlc.lc_p_flag_utus = false;
                }
                else if (std.Contains(SSR.Std_ICNIRP_2010))
                {
                    oinfo.RefStd = (short)5;
                    ig.Standard = Standard.ICNIRP2010;
                    ig.Properties.Gui.AcTV.IsUstuss = false;
                    ig.Properties.Gui.AcTV.IsUtus = true;
                    ppvlc.lc_p_flag_ustuss = false;
                    ppvlc.lc_p_flag_utus = true;
                }
                else if (std.Contains(SSR.Std_France))
                {
                    oinfo.RefStd = (short)6;
                    ig.Standard = Standard.FranceRegulatory;
                    ig.Properties.Gui.AcTV.IsUstuss = false;
                    ig.Properties.Gui.AcTV.IsUtus = true;
                    ppvlc.lc_p_flag_ustuss = false;
                    ppvlc.lc_p_flag_utus = true;
                }
                else if (std.Contains(SSR.Std_IEEEGermany))
                {
                    oinfo.RefStd = (short)7;
                    ig.Standard = Standard.IEEEGermany;
                    ig.Properties.Gui.AcTV.IsUstuss = false;
                    ig.Properties.Gui.AcTV.IsUtus = true;
                    ppvlc.lc_p_flag_ustuss = false;
                    ppvlc.lc_p_flag_utus = true;
                }
                YB.O(ig, false);
            }
            catch (Exception e)
            {
                // On failure, the message is shown, the main window is restored and the exception
                // is rethrown to the caller.
                UL.GuiL(SmartResources.String10640_E + e.Message);
                ig.MainWindow.RestoreApplication();
                throw;
            }
        }

        /// <summary>
        /// The selectStd code for std goes into refs.EC; an unmatched string stores 0.
        /// </summary>
        public static void StdCompensation(string std, IApplication ig)
        {
            RefSelection refs = ig.GetRefSelection();
            refs.IDProject = ig.Project.IDProject;
            refs.EC = selectStd(std, ig);
            YB.O(ig, false);
        }

        /// <summary>
        /// The same pattern as StdCompensation, storing the code in refs.CS.
        /// </summary>
        public static void StdCS(string std, IApplication ig)
        {
            RefSelection refs = ig.GetRefSelection();
            refs.IDProject = ig.Project.IDProject;
            refs.CS = selectStd(std, ig);
            YB.O(ig, false);
        }

        /// <summary>
        /// The same pattern, storing the code in refs.EMEffects.
        /// </summary>
        public static void StdEMFX(string std, IApplication ig)
        {
            RefSelection refs = ig.GetRefSelection();
            refs.IDProject = ig.Project.IDProject;
            refs.EMEffects = selectStd(std, ig);
            YB.O(ig, false);
        }

        /// <summary>
        /// Returns 1 for IEC62949 and 2 for IEEE80. Returns 0 when neither matches, or when a
        /// calculation is completed and RefStd already holds the requested code. Here oinfo.RefStd
        /// holds the shield code, the same field that RefReset fills with its own codes.
        /// </summary>
        public static int SelectStddardShield(this IApplication ig, string std)
        {
            int iStd = 0;
            string confirmMsg = ig.LH.O(GDN.O(9066));
            ProjectInfo oinfo = ig.GetProjectInfo();
            RefSelection refs = ig.GetRefSelection();
            refs.IDProject = ig.Project.IDProject;
            refs.Shield = selectStdS(std);

            if (std.Contains(SSR.StdIEC62949))
            {
                // After a completed calculation, a change needs confirmation through VL.O.
                // Confirming resets the status to ReadyToCalculate and applies the change.
                // Declining returns the other standard's code and changes nothing.
                if (ig.Status.O == XGSLabStatusEnum.CalculationCompleted)
                {
                    if (oinfo.RefStd != 1)
                    {
                        if (VL.O(confirmMsg, "")) //Si está seguro de cambiar.
                        {
                            ig.Status.O = XGSLabStatusEnum.ReadyToCalculate;
                            iStd = 1; //Retorna 1 para indicar que cambio de IEEE a IEC
                            oinfo.RefStd = (short)1;
                            ig.StandardShield = StandardShield.IEC62949;
                        }
                        else
                        {
                            iStd = 2;// Retorna 2 indicando que no cambio, sigue en IEEE.
                        }
                    }
                }
                else
                {
                    iStd = 1;
                    oinfo.RefStd = (short)1;
                    ig.StandardShield = StandardShield.IEC62949;
                }

            }
            else if (std.Contains(SSR.StdIEEE80))
            {

                if (ig.Status.O == XGSLabStatusEnum.CalculationCompleted)
                {
                    if (oinfo.RefStd != 2)
                    {
                        if (VL.O(confirmMsg, "")) //Si está seguro de cambiar.
                        {
                            ig.Status.O = XGSLabStatusEnum.ReadyToCalculate;
                            iStd = 2; //Retorna 2 para indicar que cambio de IEC a IEEE
                            oinfo.RefStd = (short)2;
                            ig.StandardShield = StandardShield.IEEE80;
                        }
                        else
                        {
                            iStd = 1;// Retorna 1 indicando que no cambio, sigue en IEC.
                        }
                    }
                }
                else
                {
                    iStd = 2;
                    oinfo.RefStd = (short)2;
                    ig.StandardShield = StandardShield.IEEE80;
                }
            }
            // DetailPanel may be null, in which case the group box update is skipped.
            MainWindow.DetailPanel?.ActivateGroupBox(Controls.StandardBoxes.RefStd);
            return iStd;
        }

        /// <summary>
        /// Contains is tested in a fixed order and the first match wins; 0 means no match. Codes 8
        /// and 9, for the draft and Georgia texts, exist only here and are never set by RefReset.
        /// </summary>
        public static int selectStd(string std, IApplication ig)
        {
            int iStd = 0;
            if (std.Contains(SSR.Std_IEEE_80_2000))
                iStd = 1;
            else if (std.Contains(SSR.Std_IEEE_80_2013))
                iStd = 2;
            else if (std.Contains(SSR.Std_IEC_479_1_1994))
                iStd = 3;
            else if (std.Contains(SSR.Std_IEEEGermany))
                iStd = 7;
            else if (std.Contains(SSR.Std_IEC_479_1_2020))
                iStd = 4;
            else if (std.Contains(SSR.Std_ICNIRP_2010))
                iStd = 5;
            else if (std.Contains(SSR.Std_France))
                iStd = 6;
            else if (std.Contains(SSR.Std_IEEE_80_2013Draft))
                iStd = 8;
            else if (std.Contains(SSR.Std_IEEEGeorgia72))          
                iStd = 9;
            return iStd;
        }

        /// <summary>
        /// Returns 1 for IEC62949, 2 for IEEE80 and 0 for anything else, the codes that
        /// SelectStddardShield returns.
        /// </summary>
        public static int selectStdS(string std)
        {
            int iStd = 0;
            if (std.Contains(SSR.StdIEC62949))
                iStd = 1;
            else if (std.Contains(SSR.StdIEEE80))
                iStd = 2;
            return iStd;
        }

        /// <summary>
        /// Returns the table object held in ig.Properties.Standards, so changes to the result
        /// change that shared table. IEEE80_2013, IEC479_1_2020, NoStandard, and any condition or
        /// percentile not listed return a new empty list.
        /// </summary>
        public static SortedList<double, double> SetTouchMaxDefValues(this IApplication ig, Conditions cond, BodyRes res)
        {
            SortedList<double, double> lCol = new SortedList<double, double>();
            if (ig.Standard == Standard.IEEE80_2000)
            {
                lCol = ig.Properties.Standards.lSamplesVhhZhh1999;
            }
            else if (ig.Standard == Standard.IEC479_1_1994 || ig.Standard == Standard.IEEEGermany)
            {
                lCol = ig.Properties.Standards.lSamplesD50hh;
            }
            else if (ig.Standard == Standard.ICNIRP2010 || ig.Standard == Standard.FranceRegulatory)
            {
                if (cond == Conditions.Dry)
                {
                    switch (res)
                    {
                        case BodyRes.Percentile5:
                            lCol = ig.Properties.Standards.lSamplesD5hh;
                            break;
                        case BodyRes.Percentile50:
                            lCol = ig.Properties.Standards.lSamplesD50hh;
                            break;
                        case BodyRes.Percentile95:
                            lCol = ig.Properties.Standards.lSamplesD95hh;
                            break;
                        default:
                            break;
                    }
                }
                else if (cond == Conditions.Wet)
                {
                    switch (res)
                    {
                        case BodyRes.Percentile5:
                            lCol = ig.Properties.Standards.lSamplesW5hh;
                            break;
                        case BodyRes.Percentile50:
                            lCol = ig.Properties.Standards.lSamplesW50hh;
                            break;
                        case BodyRes.Percentile95:
                            lCol = ig.Properties.Standards.lSamplesW95hh;
                            break;
                        default:
                            break;
                    }
                }
                else if (cond == Conditions.Sweat)
                {
                    switch (res)
                    {
                        case BodyRes.Percentile5:
                            lCol = ig.Properties.Standards.lSamplesS5hh;
                            break;
                        case BodyRes.Percentile50:
                            lCol = ig.Properties.Standards.lSamplesS50hh;
                            break;
                        case BodyRes.Percentile95:
                            lCol = ig.Properties.Standards.lSamplesS95hh;
                            break;
                        default:
                            break;
                    }
                }
            }
            return lCol;
        }
    }
}
