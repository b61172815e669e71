/*
 * Finds the axis-aligned bounding box of a set of conductors, and turns each conductor into a
 * Segments record that carries its geometry and electrical fields. Both context-taking overloads
 * of O build one segment per conductor through the factory overload at the bottom. The first
 * overload bulk-inserts those segments through the context, re-reads them with UFX.O, and
 * optionally runs the gap overload of O, then EqualizeSplitConductorDivisions and
 * ApplyPartialResultsToConductors. The second overload works only on the in-memory list and
 * returns segments only when gaps are enabled. Both log any exception through VL.O and return an
 * empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public static partial class Fragmentation
    {
        /// <summary>
        /// Tests both endpoints of every conductor against all six running extremes. Example:
        /// conductors (0,0,-0.5)→(10,0,-0.5) and (10,0,-0.5)→(10,5,-1) give minX 0, maxX 10, minY
        /// 0, maxY 5, minZ -1, maxZ -0.5.
        /// </summary>
        public static void O(List<Conductors> conductors, out double maxX, out double minX, out double maxY, out double minY, out double maxZ, out double minZ)
        {
            // Out parameters must be assigned before the early return, so a null or empty list
            // yields all six values as zero rather than the sentinel extremes.
            minX = 0.0;
            maxX = 0.0;
            minY = 0.0;
            maxY = 0.0;
            minZ = 0.0;
            maxZ = 0.0;
            if (conductors == null || conductors.Count == 0)
            {
                return;
            }
            // Maxima start at double.MinValue, so a grid lying wholly at negative Z reports its
            // true largest Z while minZ holds the deepest end.
            minX = double.MaxValue;
            maxX = double.MinValue;
            minY = double.MaxValue;
            maxY = double.MinValue;
            minZ = double.MaxValue;
            maxZ = double.MinValue;
            foreach (Conductors o in conductors)
            {
                // Start and end are checked separately because a conductor can run in either
                // direction along any axis.
                if (minX > o.ly_Xs)
                {
                    minX = o.ly_Xs;
                }
                if (minX > o.ly_Xe)
                {
                    minX = o.ly_Xe;
                }
                if (minY > o.ly_Ys)
                {
                    minY = o.ly_Ys;
                }
                if (minY > o.ly_Ye)
                {
                    minY = o.ly_Ye;
                }
                if (minZ > o.ly_Zs)
                {
                    minZ = o.ly_Zs;
                }
                if (minZ > o.ly_Ze)
                {
                    minZ = o.ly_Ze;
                }
                if (maxX < o.ly_Xs)
                {
                    maxX = o.ly_Xs;
                }
                if (maxX < o.ly_Xe)
                {
                    maxX = o.ly_Xe;
                }
                if (maxY < o.ly_Ys)
                {
                    maxY = o.ly_Ys;
                }
                if (maxY < o.ly_Ye)
                {
                    maxY = o.ly_Ye;
                }
                if (maxZ < o.ly_Zs)
                {
                    maxZ = o.ly_Zs;
                }
                if (maxZ < o.ly_Ze)
                {
                    maxZ = o.ly_Ze;
                }
            }
        }

        /// <summary>
        /// The worker, null by default, is only handed on to the gap-processing call. Without a
        /// null check, a null conductors list throws and ends up in the catch, which returns an
        /// empty list.
        /// </summary>
        public static List<Segments> O(GsDataEntities context, List<Conductors> conductors, XGSLabModule module, ProjectVariable variables, BackgroundWorker worker = null)
        {
            try
            {
                new Segments();
                // Each conductor takes the current value of i, so after the loop i equals
                // conductors.Count. That count is passed to the gap call as a starting index.
                int i = 0;
                UFX.JN(context, 1);
                List<Segments> c = new List<Segments>();
                foreach (Conductors o in conductors)
                {
                    // Every segment built here gets mainId 0, while CMain carries the conductor's
                    // own IDMain.
                    c.Add(O(o, i++, o.IDMain, 0));
                }
                // The whole list c is written in one BulkInsert call rather than one segment at a
                // time.
                XGSLabData.Extensions.DataExtensions.BulkInsert(context, SIX.O(18062), c);
                UFX.AN(context);
                UFX.UN(context, 1);
                // The gap step runs only when od_GapFlag is set and the module is not WindScan.
                // Otherwise the method goes straight to the final UFX calls.
                if (variables.od_GapFlag && module != XGSLabModule.WindScan)
                {
                    List<Segments> segments = (from x in UFX.O(context, XGSLabModule.WindUI, 1)
                                           where x.IDMain == 1
                                           select x).ToList();
                    // Conductors are taken from context.Conductors.Local, the entities the context
                    // already tracks, rather than from a new database query.
                    List<Conductors> loadedConductors = (from u in context.Conductors.Local
                                              where u.IDMain == 1
                                              select u).ToList();
                    // The same segments list is passed for two parameters. Here the flag is false
                    // and the worker is passed, unlike the in-memory overload.
                    O(context, loadedConductors, segments, segments, variables.od_Gap, variables.od_InsulatedConnection, i, HFXCalc.XX, false, worker);
                    UFX.UN(context, 1);
                    // Only conductors with el_refStart set are handed to
                    // EqualizeSplitConductorDivisions.
                    EqualizeSplitConductorDivisions(context, (from z in loadedConductors
                          where z.el_refStart
                          select z).ToList());
                    // Results are applied from a fresh UFX.O read taken after the gap step, not
                    // from the segments list used above.
                    ApplyPartialResultsToConductors(context, UFX.O(context, XGSLabModule.WindUI, 1), loadedConductors);
                }
                UFX.NN(context);
                // The caller receives what UFX.O returns after all steps, not the list c built at
                // the start.
                return UFX.O(context, XGSLabModule.WindUI, 1);
            }
            catch (Exception ex)
            {
                // A failure returns an empty list, so callers cannot tell an error apart from
                // having nothing to fragment.
                VL.O(SIX.O(18079), ex);
                return new List<Segments>();
            }
        }

        /// <summary>
        /// Nothing is bulk-inserted here. The context is used only by the gap call, and the result
        /// is built from the in-memory list c.
        /// </summary>
        public static List<Segments> O(GsDataEntities context, List<Conductors> conductors, XGSLabModule module, ProjectVariable variables)
        {
            try
            {
                new Segments();
                int i = 0;
                List<Segments> c = new List<Segments>();
                List<Segments> segments = new List<Segments>();
                List<Segments> unsourcedSegments = new List<Segments>();
                foreach (Conductors o in conductors)
                {
                    c.Add(O(o, i++, o.IDMain, 0));
                }
                // When gaps are off, or the module is WindScan, segments stays empty and this method
                // returns no segments.
                if (variables.od_GapFlag && module != XGSLabModule.WindScan)
                {
                    segments = (from x in c
                            where x.IDMain == 1
                            select x).ToList();
                    // These are the IDMain 1 segments with a null source_type, gathered before the
                    // gap call runs.
                    unsourcedSegments = (from u in c
                             where u.IDMain == 1 && u.source_type == null
                             select u).ToList();
                    // Unlike the database overload, this call passes true for the flag and no
                    // worker.
                    O(context, conductors, segments, segments, variables.od_Gap, variables.od_InsulatedConnection, i, HFXCalc.XX, true, null);
                    // The segments with no source_type, gathered before the gap call, are appended
                    // after it.
                    segments.AddRange(unsourcedSegments);
                }
                return segments;
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(18079), ex);
                return new List<Segments>();
            }
        }

        /// <summary>
        /// Maps a conductor to a new segment. The 0-based index becomes the 1-based idx, so index 0
        /// gives idx 1. C takes the conductor's ID, CMain and IDMain take the two arguments, and
        /// dv_N takes dv_Nref. All other fields are assigned from the conductor property of the
        /// same name.
        /// </summary>
        public static Segments O(Conductors conductor, int index, int mainConductor, int mainId)
        {
            return new Segments
            {
                IDProject = conductor.IDProject,
                C = conductor.ID,
                CMain = mainConductor,
                idx = index + 1,
                IDMain = mainId,
                E = conductor.E,
                SiteS = conductor.SiteS,
                SiteE = conductor.SiteE,
                dv_N = conductor.dv_Nref,
                ly_Xs = conductor.ly_Xs,
                ly_Ys = conductor.ly_Ys,
                ly_Zs = conductor.ly_Zs,
                ly_Xe = conductor.ly_Xe,
                ly_Ye = conductor.ly_Ye,
                ly_Ze = conductor.ly_Ze,
                ly_L = conductor.ly_L,
                ly_a = conductor.ly_a,
                el_Jes_Re = conductor.el_Jes_Re,
                el_Jes_Im = conductor.el_Jes_Im,
                el_Jee_Re = conductor.el_Jee_Re,
                el_Jee_Im = conductor.el_Jee_Im,
                el_zi_Re = conductor.el_zi_Re,
                el_zi_Im = conductor.el_zi_Im,
                el_Zes_Re = conductor.el_Zes_Re,
                el_Zes_Im = conductor.el_Zes_Im,
                el_VthLs = conductor.el_VthLs,
                el_Zee_Re = conductor.el_Zee_Re,
                el_Zee_Im = conductor.el_Zee_Im,
                el_VthLe = conductor.el_VthLe,
                el_Zets_Re = conductor.el_Zets_Re,
                el_Zets_Im = conductor.el_Zets_Im,
                el_VthTs = conductor.el_VthTs,
                el_Z0s = conductor.el_Z0s,
                el_Zete_Re = conductor.el_Zete_Re,
                el_Zete_Im = conductor.el_Zete_Im,
                el_VthTe = conductor.el_VthTe,
                el_Z0e = conductor.el_Z0e,
                el_yc_Re = conductor.el_yc_Re,
                el_yc_Im = conductor.el_yc_Im,
                el_Zs_Re = conductor.el_Zs_Re,
                el_Zs_Im = conductor.el_Zs_Im,
                el_Ze_Re = conductor.el_Ze_Re,
                el_Ze_Im = conductor.el_Ze_Im,
                el_refStart = conductor.el_refStart,
                el_refEnd = conductor.el_refEnd,
                el_ksi = conductor.el_ksi,
                el_kui = conductor.el_kui,
                el_ksr = conductor.el_ksr,
                el_kur = conductor.el_kur,
                el_V_Re_source = conductor.el_V_Re_source,
                el_V_Im_source = conductor.el_V_Im_source,
                el_I_Re_source = conductor.el_I_Re_source,
                el_I_Im_source = conductor.el_I_Im_source,
                el_Ees_Re = conductor.el_Ees_Re,
                el_Ees_Im = conductor.el_Ees_Im,
                el_Eee_Re = conductor.el_Eee_Re,
                el_Eee_Im = conductor.el_Eee_Im,
                el_J_Re_source = conductor.el_J_Re_source,
                el_J_Im_source = conductor.el_J_Im_source,
                Tag = conductor.Tag,
                source_type = conductor.source_type,
                Enabled = conductor.Enabled,
                IdCondType = conductor.IdCondType,
                IdCond = conductor.IdCond
            };
        }
    }
}
