/*
 * Computes input view limits for the LY calculation and provides helpers for conductor IDs, the
 * largest conductor endpoint spacing, soil matrix columns and generated names. kwt gathers the x/y
 * extents of buses, cells and, optionally, off-conductor items from the SolidModel module. It pads
 * those extents, clamps them, forces the z range to touch zero and reshapes the window to the
 * ratio from the settings, then writes it into the ProjectVariable returned by YB.krx. The other
 * static methods are independent and read the project's locally tracked Conductors and LibSC data
 * through the same IApplication context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public static partial class BVN
    {
        public static XGSLabData.db.ProjectVariable kwt(IApplication context)//set input project view limits for LY calculation
        {
            try
            {
                double X1, X2, Y1;
                List<NetsBus> BusList = new List<NetsBus>();
                List<NetsCell> CellList = new List<NetsCell>();
                List<NetsBus> BusAirList = new List<NetsBus>();
                List<NetsCell> CellAirList = new List<NetsCell>();
                XGSLabData.db.ProjectVariable FOut = YB.krx(context);

                double Y2, ProjW, ProjH;
                // Sentinels start inverted so the first real coordinate always replaces them; if
                // no geometry is found, X1 stays at 1e9 and the padding block below is skipped.
                X1 = 1e9;
                Y1 = 1e9;
                X2 = -1e9;
                Y2 = -1e9;
                ProjW = 0;
                ProjH = 0;
                // Target width-to-height ratio used by the aspect adjustment further down.
                double slope = Convert.ToDouble(context.Settings.ImpHeight) / Convert.ToDouble(context.Settings.XN);
                if (context.Module == XGSLabModule.SolidModel)
                {
                    BusList = YB.ktf(context);
                    CellList = YB.ksu(context);
                    if (BusList.Count() > 0)
                    {
                        X1 = Math.Min(BusList.Min(x => x.X1), BusList.Min(x => x.X2));
                        Y1 = Math.Min(BusList.Min(x => x.Y1), BusList.Min(x => x.Y2));
                        X2 = Math.Max(BusList.Max(x => x.X1), BusList.Max(x => x.X2));
                        Y2 = Math.Max(BusList.Max(x => x.Y1), BusList.Max(x => x.Y2));
                    }

                    if (CellList.Count() > 0)
                    {
                        X1 = Math.Min(X1, Math.Min(Math.Min(CellList.Min(x => x.P1x), CellList.Min(x => x.P2x)), CellList.Min(x => x.P3x)));
                        Y1 = Math.Min(Y1, Math.Min(Math.Min(CellList.Min(x => x.P1y), CellList.Min(x => x.P2y)), CellList.Min(x => x.P3y)));
                        X2 = Math.Max(X2, Math.Max(Math.Max(CellList.Max(x => x.P4x), CellList.Max(x => x.P5x)), CellList.Max(x => x.P6x)));
                        Y2 = Math.Max(Y2, Math.Max(Math.Max(CellList.Max(x => x.P7x), CellList.Max(x => x.P8x)), CellList.Max(x => x.P9x)));


                        // Text anchor points of cells widen the window only when the LYTexts user
                        // setting is on.
                        if (XGSLab.Properties.Settings.Default.LYTexts == true)
                        {
                            X1 = Math.Min(X1, CellList.Min(x => x.TxPx));
                            Y1 = Math.Min(Y1, CellList.Min(x => x.TxPy));

                            X2 = Math.Max(X2, CellList.Max(x => x.TxPzx));
                            Y2 = Math.Max(Y2, CellList.Max(x => x.TxPzy));
                        }
                    }

                    // Off-conductor buses and cells count toward the extents only when the
                    // OffConductors setting is enabled.
                    if (XGSLab.Properties.Settings.Default.OffConductors == true)
                    {
                        BusAirList = YB.NN(context);
                        CellAirList = YB.kte(context);
                        if (BusAirList.Count() > 0)
                        {
                            X1 = Math.Min(X1, Math.Min(BusAirList.Min(x => x.Xe), BusAirList.Min(x => x.Xs)));
                            Y1 = Math.Min(Y1, Math.Min(BusAirList.Min(x => x.Ye), BusAirList.Min(x => x.Ys)));
                            X2 = Math.Max(X2, Math.Max(BusAirList.Max(x => x.Dn), BusAirList.Max(x => x.Yn)));
                            Y2 = Math.Max(Y2, Math.Max(BusAirList.Max(x => x.Vn), BusAirList.Max(x => x.Fn)));
                        }

                        if (CellAirList.Count() > 0)
                        {
                            X1 = Math.Min(X1, Math.Min(Math.Min(Math.Min(CellAirList.Min(x => x.zn), CellAirList.Min(x => x.vn)), CellAirList.Min(x => x.in_SN)), CellAirList.Min(x => x.dq)));
                            Y1 = Math.Min(Y1, Math.Min(Math.Min(Math.Min(CellAirList.Min(x => x.kq), CellAirList.Min(x => x.mn)), CellAirList.Min(x => x.ln)), CellAirList.Min(x => x.cn)));
                            X2 = Math.Max(X2, Math.Max(Math.Max(Math.Max(CellAirList.Max(x => x.dn), CellAirList.Max(x => x.an)), CellAirList.Max(x => x.nx)), CellAirList.Max(x => x.xx)));
                            Y2 = Math.Max(Y2, Math.Max(Math.Max(Math.Max(CellAirList.Max(x => x.fx), CellAirList.Max(x => x.jx)), CellAirList.Max(x => x.lx)), CellAirList.Max(x => x.ex)));
                        }
                    }
                }

                // The margin comes from the larger of the two spans, so both axes get the same
                // pad: a 40 by 20 extent gives ProjW 40 and a pad of Ceiling(40/10) = 4 on each
                // side.
                ProjW = Math.Max(Math.Abs(X2 - X1), Math.Abs(Y2 - Y1));

                if (X1 != 1e9 && Y1 != 1e9 && X1 != -1e9 && Y1 != -1e9)
                {
                    // Each padded edge is rounded to a whole number and clamped to ±2·HFX.QN; with
                    // extents x 0..40 and y 0..20 this gives x -4..44 and y -4..24, so ProjW 48
                    // and ProjH 28.
                    FOut.ly_vv_x1 = (double)Math.Max((int)Math.Round(X1 - Math.Ceiling(ProjW / 10d), 0), -2 * HFX.QN);
                    FOut.ly_vv_y1 = (double)Math.Max((int)Math.Round(Y1 - Math.Ceiling(ProjW / 10d), 0), -2 * HFX.QN);
                    FOut.ly_vv_x2 = (double)Math.Min((int)Math.Round(X2 + Math.Ceiling(ProjW / 10d), 0), 2 * HFX.QN);
                    FOut.ly_vv_y2 = (double)Math.Min((int)Math.Round(Y2 + Math.Ceiling(ProjW / 10d), 0), 2 * HFX.QN);

                    ProjW = Math.Abs(FOut.ly_vv_x2 - FOut.ly_vv_x1);
                    ProjH = Math.Abs(FOut.ly_vv_y2 - FOut.ly_vv_y1);
                }

                // If all four x/y limits are still zero, a 75 by 50 window anchored at the origin
                // with a flat z range is used instead.
                if (FOut.ly_vv_x1 == 0d)
                {
                    if (FOut.ly_vv_x2 == 0d)
                    {
                        if (FOut.ly_vv_y1 == 0d)
                        {
                            if (FOut.ly_vv_y2 == 0d)
                            {
                                FOut.ly_vv_x2 = 75d;
                                FOut.ly_vv_y2 = 50d;
                                FOut.ly_vv_z2 = 0d;
                                FOut.ly_vv_z1 = 0d;
                            }
                        }
                    }
                }

                ProjW = Math.Abs(FOut.ly_vv_x2 - FOut.ly_vv_x1);
                ProjH = Math.Abs(FOut.ly_vv_y2 - FOut.ly_vv_y1);

                // When both z limits are negative, z1 is raised to 0, and when both are positive,
                // z2 is lowered to 0, so the z range always includes zero.
                if (FOut.ly_vv_z2 < 0d)
                {
                    if (FOut.ly_vv_z1 < 0d)
                    {
                        FOut.ly_vv_z1 = 0d;
                    }
                }

                if (FOut.ly_vv_z2 > 0d)
                {
                    if (FOut.ly_vv_z1 > 0d)
                    {
                        FOut.ly_vv_z2 = 0d;
                    }
                }


                // Only one dimension grows to meet the ratio. In the example, with slope 1.5, 48 >
                // 1.5·28 = 42, so ProjH becomes at least 48/1.5 = 32, depending on the second term
                // built from the z span.
                if (ProjW > slope * ProjH)
                {
                    ProjH = Math.Max(ProjW / slope, (ProjW + XL.XN(FOut.ly_vv_z2 - FOut.ly_vv_z1)) / slope - XL.XN(FOut.ly_vv_z2 - FOut.ly_vv_z1));
                }
                else
                {
                    ProjW = Math.Max(ProjH * slope, slope * (ProjH + XL.XN(FOut.ly_vv_z2 - FOut.ly_vv_z1)) - XL.XN(FOut.ly_vv_z2 - FOut.ly_vv_z1));
                }

                double MedX, MedY;

                // The window is re-centred on the padded box, so the growth is split evenly on
                // both sides.
                MedX = (FOut.ly_vv_x2 + FOut.ly_vv_x1) / 2d;
                MedY = (FOut.ly_vv_y2 + FOut.ly_vv_y1) / 2d;

                // Rounding to one decimal before Floor/Ceiling keeps floating-point noise such as
                // 3.99999 from snapping an edge to the wrong integer (it becomes 4, not 3).
                FOut.ly_vv_x1 = Math.Floor(Math.Round(MedX - ProjW / 2d, 1));
                FOut.ly_vv_y1 = Math.Floor(Math.Round(MedY - ProjH / 2d, 1));
                FOut.ly_vv_x2 = Math.Ceiling(Math.Round(MedX + ProjW / 2d, 1));
                FOut.ly_vv_y2 = Math.Ceiling(Math.Round(MedY + ProjH / 2d, 1));

                // DeltaX and DeltaY are at least 2 even for a degenerate window.
                FOut.DeltaX = Math.Max(ProjW, 2);
                FOut.DeltaY = Math.Max(ProjH, 2);

                return FOut;
            }
            catch (Exception ex)
            {
                // The exception is passed to VL.O with a GDN.O text and then rethrown with throw;,
                // which keeps the original stack trace for callers.
                VL.O(GDN.O(302989), ex, null);
                throw;
            }

        }
        /// <summary>
        /// Takes the largest of four FieldGeometry.O values (start-start, end-end, end-start,
        /// start-end) over every pair of model-1 conductors and returns 0 when there are none.
        /// </summary>
        public static double kxl(IApplication context, int mainId)//set max distance between conductors
        {
            double endEnd, endStart, startEnd;
            double maxDistance = 0;
            List<Conductors> ModConductors = null;
            // A positive mainId limits the search to conductors sharing that IDMain; otherwise
            // every model-1 conductor is included. Both queries read only the Local (tracked) set.
            if (mainId > 0)
            {
                ModConductors = context.Project.ctx.Conductors.Local.Where(x => x.ModelId == 1).Where(x => x.IDMain == mainId).ToList<Conductors>();
            }
            else
            {
                ModConductors = (from x in context.Project.ctx.Conductors.Local
                                 where x.ModelId == 1
                                 select x).ToList<Conductors>();
            }
            for (int i = 0; i < ModConductors.Count; i++)
            {
                // j starts at i, so each unordered pair is visited once, self-pairs included. This
                // makes the cost quadratic in the conductor count.
                for (int j = i; j < ModConductors.Count; j++)
                {
                    Conductors cond1stBar = ModConductors[i];
                    Conductors cond2ndBar = ModConductors[j];
                    double startStart = FieldGeometry.O(cond1stBar.ly_Xs, cond1stBar.ly_Ys, cond1stBar.ly_Zs, cond2ndBar.ly_Xs, cond2ndBar.ly_Ys, cond2ndBar.ly_Zs);
                    endEnd = FieldGeometry.O(cond1stBar.ly_Xe, cond1stBar.ly_Ye, cond1stBar.ly_Ze, cond2ndBar.ly_Xe, cond2ndBar.ly_Ye, cond2ndBar.ly_Ze);
                    endStart = FieldGeometry.O(cond1stBar.ly_Xe, cond1stBar.ly_Ye, cond1stBar.ly_Ze, cond2ndBar.ly_Xs, cond2ndBar.ly_Ys, cond2ndBar.ly_Zs);
                    startEnd = FieldGeometry.O(cond1stBar.ly_Xs, cond1stBar.ly_Ys, cond1stBar.ly_Zs, cond2ndBar.ly_Xe, cond2ndBar.ly_Ye, cond2ndBar.ly_Ze);
                    maxDistance = Math.Max(Math.Max(startStart, Math.Max(endEnd, Math.Max(endStart, startEnd))), maxDistance);
                }
            }
            return maxDistance;
        }
        /// <summary>
        /// Fills one column of target: row 0 gets soilParameter (implicitly converted to Complex),
        /// and rows 1 onward are copied from column 1 of source, which must have at least as many
        /// rows as target.
        /// </summary>
        public static void O(List<SoilLayerItems> layers, double soilParameter, int column, System.Numerics.Complex[,] target, System.Numerics.Complex[,] source)//Adjust soil mtrix dimension
        {
            target[0, column] = soilParameter;//Soil parameter
            for (int i = 1; i < target.GetLength(0); i++)
            {
                target[i, column] = source[i, 1];
            }
        }
        /// <summary>
        /// Assigns IDMain only for conductor types 5 and 6. The first such conductor gets 1, and
        /// later ones get the highest IDMain among all local conductors of any type plus 1.
        /// </summary>
        public static void O(IApplication context, XGSLabData.db.ProjectVariable variables, ref Conductors conductor)//Set IDMain of conductor
        {

            if(variables.IdCondType == 5 || variables.IdCondType==6)
            {
                if(!context.Project.ctx.Conductors.Local.Where(x => x.IdCondType==5 || x.IdCondType == 6).Any())
                {
                    conductor.IDMain = 1;
                }
                else
                {
                    conductor.IDMain = context.Project.ctx.Conductors.Local.Max(x => x.IDMain) + 1;
                }
            }
        }
        /// <summary>
        /// subCount defaults to 1. For types 5 and 6 it is the library item's cndr_n plus one when
        /// cndr_n is 1, 2 or 3. SingleOrDefault throws if several library rows share IdPILibType.
        /// </summary>
        public static void O(IApplication context, XGSLabData.db.ProjectVariable variables, out int subCount, out int newId, int offset)//Set new Id
        {
            subCount = 1;
            newId = 1;
            List<LibSC> libraryItems = context.Project.ctx.LibSC.ToList<LibSC>();
            if(variables.IdCondType==5 || variables.IdCondType==6)
            {
                LibSC libraryItem = libraryItems.SingleOrDefault(x => x.Id == variables.IdPILibType);
                if(libraryItem.cndr_n==1)
                {
                    subCount = 2;
                }
                else if(libraryItem.cndr_n == 2)
                {
                    subCount = 3;
                }
                else if(libraryItem.cndr_n==3)
                {
                    subCount = 4;
                }
            }


            // newId follows the highest ID among local conductors of the same type, shifted by
            // offset. Existing IDs 3 and 7 with offset 100 give 108, and with no conductors of
            // that type it gives 101.
            if (!context.Project.ctx.Conductors.Local.Where(x => x.IdCondType== variables.IdCondType)
                .Any())
            {
                newId = offset + 1;
            }
            else
            {
                newId = context.Project.ctx.Conductors.Local.Where(x => x.IdCondType == variables.IdCondType)
                    .Max(x => x.ID) + offset + 1;
            }
        }
        /// <summary>
        /// Builds the name for item index of count from the current context.pp text, using
        /// localized strings looked up through GDN.O.
        /// </summary>
        public static string O(IApplication context, int count, int index)
        {
            string current = context.pp;
            string defaultName = ((MainApplication)context).O.O(GDN.O(65202));
            string result;
            // With an empty current name: a single item (count 1, index 0) gets its own text,
            // index 0 otherwise gets the default name, and later indices get another text, a
            // separator and the index number.
            if (current == "")
            {
                if (count == 1 && index == 0)
                {
                    result = ((MainApplication)context).O.O(GDN.O(303026));
                }
                else if (index == 0)
                {
                    result = ((MainApplication)context).O.O(GDN.O(65202));
                }
                else
                {
                    result = ((MainApplication)context).O.O(GDN.O(65225)) + GDN.O(5807) + index.ToString();
                }
            }
            else if (count > 1)
            {
                // For several items, index 0 appends the default name unless it is already
                // present. Other indices either append the indexed name or swap every occurrence
                // of the default name for the indexed name.
                if (index == 0)
                {
                    if (!current.Contains(defaultName))
                    {
                        result = context.pp + GDN.O(5434) + ((MainApplication)context).O.O(GDN.O(65202));
                    }
                    else
                    {
                        result = context.pp;
                    }
                }
                else
                {
                    if (!current.Contains(defaultName))
                    {
                        result = context.pp + GDN.O(5434) + ((MainApplication)context).O.O(GDN.O(65225)) + GDN.O(5807) + index.ToString();
                    }
                    else
                    {
                        result = context.pp.Replace(defaultName, "") + ((MainApplication)context).O.O(GDN.O(65225)) + GDN.O(5807) + index.ToString();
                    }
                }
            }
            else
            {
                // A non-empty name with count of 1 or less is returned unchanged.
                result = current;
            }
            return result;
        }
    }
}
