/*
 * Provides helpers on the GsDataEntities context for clearing rows and for moving between a
 * NetsCell and its typed component. UN removes one project's ZItems, and RN all NetsResults,
 * through the context's local view, loading the set first when nothing matching is tracked, and
 * each then calls NN. EN calls XN and NN and passes any exception to VL.O. CN replaces null Tag
 * values with empty strings across ten port sets. je, jf, jg and AN switch on a cell's IDType read
 * as NetsCellTypeMap to find the cell's component, list its ports, give its port type or create
 * it, while O goes from a component back to its cell through IDCell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;
// ReSharper disable All

namespace A
{
    public static partial class UFX
    {
        /// <summary>
        /// Description: mainly for testing, we may load twices things, to discard the first set and avoid duplicates
        /// version 2021.1.12.1
        /// </summary>
        /// <param name="O"></param>
        public static void UN(GsDataEntities O, int AN = 1)
        {
            // Removes every ZItem whose IDProject equals AN (1 by default) so a second load of the
            // same set does not leave duplicates; errors are caught and do not reach the caller.
            try
            {
                // With detection on, each removal below would rescan every tracked entity; the
                // finally block turns it back on even when an exception ends the method early.
                O.Configuration.AutoDetectChangesEnabled = false;
                // Local holds only entities the context already tracks, so this finds nothing
                // until ZItems have been queried or loaded.
                var zs = O.ZItems.Local.Where(h => h.IDProject == AN).ToList();
                if (zs.Count == 0)
                {
                    // The database is read only when no matching ZItem is tracked yet; Load brings
                    // every ZItem into Local, and the filter is then run again.
                    O.ZItems.Load();
                    zs = O.ZItems.Local.Where(h => h.IDProject == AN).ToList();
                }
                // In the Entity Framework local view, removing a tracked entity marks it Deleted,
                // so the rows leave the database only when the context is saved.
                foreach (var z in zs)
                    O.ZItems.Local.Remove(z);
                // Detection is restored before NN runs, so NN sees the context in its normal
                // state.
                O.Configuration.AutoDetectChangesEnabled = true;
                NN(O);
            }
            catch (Exception ex)
            {
                // The message and any inner message are joined into a local and nothing is
                // rethrown, so a caller cannot tell that the removal failed.
                var am = ex.Message;
                if (ex.InnerException != null)
                    am += "; Inner:" + ex.InnerException.Message;
            }
            finally { O.Configuration.AutoDetectChangesEnabled = true; }
        }
        /// <summary>
        /// Follows the same load-then-remove pattern as UN, but removes every NetsResults entity in
        /// Local rather than one project's rows.
        /// </summary>
        public static void RN(GsDataEntities O, int AN = 1)
        {
            try
            {
                // ToList takes a copy first, because removing items from Local while looping over
                // it directly would change the collection during enumeration.
                var os = O.NetsResults.Local.ToList();
                if (os.Count == 0)
                {
                    O.NetsResults.Load();
                    os = O.NetsResults.Local.ToList();
                }
                foreach (var o in os)
                {
                    var removed = O.NetsResults.Local.Remove(o);
                }
                // RN never turns detection off itself, so this line and the finally block make
                // sure NN and later callers run with detection on, whatever the caller set.
                O.Configuration.AutoDetectChangesEnabled = true;
                NN(O);
            }
            catch (Exception ex)
            {
                var am = ex.Message;
                if (ex.InnerException != null)
                    am += "; Inner:" + ex.InnerException.Message;
            }
            finally { O.Configuration.AutoDetectChangesEnabled = true; }
        }

        /// <summary>
        /// This is an extension method, so it can be called as context.EN().
        /// </summary>
        public static void EN(this GsDataEntities O)
        {
            try
            {
                XN(O, "DG", "");
                NN(O);
            }
            catch (Exception ex)
            {
                // Failures are passed to VL.O together with the key text and are not rethrown.
                VL.O("ExceptionInDbRefresh", ex);
            }
        }

        /// <summary>
        /// Each ToList runs a query that loads and tracks every row of that port set. The Tag edits
        /// are therefore change-tracked and reach the database only when the context is saved.
        /// </summary>
        public static void CN(GsDataEntities O)
        {
            var hps = O.NetsHybridPorts.ToList();
            foreach (var hp in hps)
                if (hp.Tag == null)
                    hp.Tag = "";
            var cps = O.NetsCablePorts.ToList();
            foreach (var cp in cps)
                if (cp.Tag == null)
                    cp.Tag = "";
            var sps = O.NetsSourcePorts.ToList();
            foreach (var sp in sps)
                if (sp.Tag == null)
                    sp.Tag = "";
            var icps = O.NetsICSPorts.ToList();
            foreach (var icp in icps)
                if (icp.Tag == null)
                    icp.Tag = "";
            var vss = O.NetsIVSPorts.ToList();
            foreach (var vs in vss)
                if (vs.Tag == null)
                    vs.Tag = "";
            var lps = O.NetsLinePorts.ToList();
            foreach (var lp in lps)
                if (lp.Tag == null)
                    lp.Tag = "";
            var lis = O.NetsLongImpPorts.ToList();
            foreach (var li in lis)
                if (li.Tag == null)
                    li.Tag = "";
            var trs = O.NetsTransformerPorts.ToList();
            foreach (var tr in trs)
                if (tr.Tag == null)
                    tr.Tag = "";
            var t3s = O.NetsTransformerPorts3W.ToList();
            foreach (var t3 in t3s)
                if (t3.Tag == null)
                    t3.Tag = "";
            var tis = O.NetsTransImpPorts.ToList();
            foreach (var ti in tis)
                if (ti.Tag == null)
                    ti.Tag = "";
        }
        /// <summary>
        /// Returns the single component row that belongs to the cell, typed as object, so callers
        /// must cast it. For example, for a cell with ID 42 whose type maps to NetsLine, it returns
        /// the NetsLine whose IDCell is 42, or null if there is none. If more than one component
        /// matches, SingleOrDefault throws.
        /// </summary>
        public static object je(NetsCell O)
        {
            if (O == null) return null;
            // An IDType that has no case here, like Undefined, falls through to the final return
            // null.
            switch ((NetsCellTypeMap)O.IDType)
            {
                case NetsCellTypeMap.Undefined:
                    break;
                case NetsCellTypeMap.Source:
                    // The cell's own NetsSource collection is filtered on IDCell to keep only rows
                    // that point back at this cell.
                    return O.NetsSource.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.IVS:
                    return O.NetsIVS.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.ICS:
                    return O.NetsICS.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.TransImp:
                    return O.NetsTransImp.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.NetsLine:
                    return O.NetsLine.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.NetsCable:
                    return O.NetsCable.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.NetsTransformer:
                    return O.NetsTransformer.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.NetsTransformer3W:
                    return O.NetsTransformer3W.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.NetsLongImp:
                    return O.NetsLongImp.Where(z => z.IDCell == O.ID).SingleOrDefault();
                case NetsCellTypeMap.NetsHybrid:
                    return O.NetsHybrid.Where(z => z.IDCell == O.ID).SingleOrDefault();
            }
            return null;
        }
        /// <summary>
        /// Gets the component the same way as je and returns a new List of its ports. The result is
        /// a non-generic IList because each component type has its own port class. Adding to the
        /// returned list does not add ports to the component.
        /// </summary>
        public static IList jf(NetsCell O)
        {
            // No null guard here: unlike je, a null cell throws when IDType is read.
            switch ((NetsCellTypeMap)O.IDType)
            {
                case NetsCellTypeMap.Undefined:
                    break;
                case NetsCellTypeMap.Source:
                    var source = O.NetsSource.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    // A cell of a known type whose component row is missing gets null, not an
                    // empty list.
                    if (source != null) return source.NetsSourcePorts.ToList();
                    break;
                case NetsCellTypeMap.IVS:
                    var ivs = O.NetsIVS.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (ivs != null) return ivs.NetsIVSPorts.ToList();
                    break;
                case NetsCellTypeMap.ICS:
                    var ics = O.NetsICS.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (ics != null) return ics.NetsICSPorts.ToList();
                    break;
                case NetsCellTypeMap.TransImp:
                    var timp = O.NetsTransImp.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (timp != null) return timp.NetsTransImpPorts.ToList();
                    break;
                case NetsCellTypeMap.NetsLine:
                    var line = O.NetsLine.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (line != null) return line.NetsLinePorts.ToList();
                    break;
                case NetsCellTypeMap.NetsCable:
                    var cable = O.NetsCable.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (cable != null) return cable.NetsCablePorts.ToList();
                    break;
                case NetsCellTypeMap.NetsTransformer:
                    var trtwo = O.NetsTransformer.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (trtwo != null) return trtwo.NetsTransformerPorts.ToList();
                    break;
                case NetsCellTypeMap.NetsTransformer3W:
                    var trthree = O.NetsTransformer3W.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (trthree != null) return trthree.NetsTransformerPorts3W.ToList();
                    break;
                case NetsCellTypeMap.NetsLongImp:
                    var li = O.NetsLongImp.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (li != null) return li.NetsLongImpPorts.ToList();
                    break;
                case NetsCellTypeMap.NetsHybrid:
                    var hy = O.NetsHybrid.Where(z => z.IDCell == O.ID).SingleOrDefault();
                    if (hy != null) return hy.NetsHybridPorts.ToList();
                    break;
            }
            // Reached for Undefined, for unlisted IDType values, and when the component lookup
            // found nothing.
            return null;
        }
        //returns type cast to search for the proper db set
        public static System.Type jg(NetsCell O)
        {
            // For the example cell above, whose type maps to NetsLine, this returns
            // typeof(NetsLinePorts), the same element type that jf's list holds.
            switch ((NetsCellTypeMap)O.IDType)
            {
                case NetsCellTypeMap.Undefined:
                    return null;
                case NetsCellTypeMap.Source:
                    return typeof(NetsSourcePorts);
                case NetsCellTypeMap.IVS:
                    return typeof(NetsIVSPorts);
                case NetsCellTypeMap.ICS:
                    return typeof(NetsICSPorts);
                case NetsCellTypeMap.TransImp:
                    return typeof(NetsTransImpPorts);
                case NetsCellTypeMap.NetsLine:
                    return typeof(NetsLinePorts);
                case NetsCellTypeMap.NetsCable:
                    return typeof(NetsCablePorts);
                case NetsCellTypeMap.NetsTransformer:
                    return typeof(NetsTransformerPorts);
                case NetsCellTypeMap.NetsTransformer3W:
                    return typeof(NetsTransformerPorts3W);
                case NetsCellTypeMap.NetsLongImp:
                    return typeof(NetsLongImpPorts);
                case NetsCellTypeMap.NetsHybrid:
                    return typeof(NetsHybridPorts);
            }
            return null;
        }
        /// <summary>
        /// Reverses je: given a component, it finds the owning cell by its IDCell. For example,
        /// passing the NetsLine with IDCell 42 returns cell 42.
        /// </summary>
        public static NetsCell O(object O, GsDataEntities AN)
        {
            // If the object is none of the ten component types, or is null, sz stays 0 and the
            // lookup searches for a cell with ID 0.
            int sz = 0;
            if (O is NetsSource) sz = (O as NetsSource).IDCell; //the compiler knows the object type
            else if (O is NetsIVS) sz = (O as NetsIVS).IDCell;
            else if (O is NetsICS) sz = (O as NetsICS).IDCell;
            else if (O is NetsTransImp) sz = (O as NetsTransImp).IDCell;
            else if (O is NetsLine) sz = (O as NetsLine).IDCell;
            else if (O is NetsCable) sz = (O as NetsCable).IDCell;
            else if (O is NetsTransformer) sz = (O as NetsTransformer).IDCell;
            else if (O is NetsTransformer3W) sz = (O as NetsTransformer3W).IDCell;
            else if (O is NetsLongImp) sz = (O as NetsLongImp).IDCell;
            else if (O is NetsHybrid) sz = (O as NetsHybrid).IDCell;
            // This is a query on the NetsCell set, so it reads the database. It returns null when
            // no cell has that ID.
            return AN.NetsCell.SingleOrDefault(j => j.ID == sz);
        }
        /// <summary>
        /// Creates an empty component of the type the cell's IDType selects, links it to the cell
        /// by IDCell, and adds it to the cell's navigation collection. Nothing is saved here.
        /// </summary>
        public static object AN(NetsCell O)
        {
            switch ((NetsCellTypeMap)O.IDType)
            {
                case NetsCellTypeMap.Undefined:
                    return null;
                case NetsCellTypeMap.Source:
                    var s = new NetsSource();
                    s.IDCell = O.ID;
                    // Adding the component to the cell's collection lets the context track and
                    // insert it together with the cell when changes are saved.
                    O.NetsSource.Add(s);
                    return s;
                case NetsCellTypeMap.IVS:
                    var v = new NetsIVS();
                    v.IDCell = O.ID;
                    O.NetsIVS.Add(v);
                    return v;
                case NetsCellTypeMap.ICS:
                    var i = new NetsICS();
                    i.IDCell = O.ID;
                    O.NetsICS.Add(i);
                    return i;
                case NetsCellTypeMap.TransImp:
                    var t = new NetsTransImp();
                    t.IDCell = O.ID;
                    O.NetsTransImp.Add(t);
                    return t;
                case NetsCellTypeMap.NetsLine:
                    var l = new NetsLine();
                    l.IDCell = O.ID;
                    // A new line starts with one section; no other component type gets a starting
                    // value here.
                    l.NSection = 1;
                    O.NetsLine.Add(l);
                    return l;
                case NetsCellTypeMap.NetsCable:
                    var c = new NetsCable();
                    c.IDCell = O.ID;
                    O.NetsCable.Add(c);
                    return c;
                case NetsCellTypeMap.NetsTransformer:
                    var tr = new NetsTransformer();
                    tr.IDCell = O.ID;
                    O.NetsTransformer.Add(tr);
                    return tr;
                case NetsCellTypeMap.NetsTransformer3W:
                    var tr3w = new NetsTransformer3W();
                    tr3w.IDCell = O.ID;
                    O.NetsTransformer3W.Add(tr3w);
                    return tr3w;
                case NetsCellTypeMap.NetsLongImp:
                    var li = new NetsLongImp();
                    li.IDCell = O.ID;
                    O.NetsLongImp.Add(li);
                    return li;
                case NetsCellTypeMap.NetsHybrid:
                    var hy = new NetsHybrid();
                    hy.IDCell = O.ID;
                    O.NetsHybrid.Add(hy);
                    return hy;
            }
            // Like the Undefined case, any IDType with no case returns null and creates nothing.
            return null;
        }
    }
}
