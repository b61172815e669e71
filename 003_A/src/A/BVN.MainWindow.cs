using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;

namespace A
{
    // xwa2: BVN members the main window calls whose work is in no file; each throws
    // NotSupportedException, saying which rule is missing.
    public static partial class BVN
    {
        /// <summary>The boundary lines of the soil zones drawn on the post-processing's states map (XGSLabMainForm.PostProc).</summary>
        public static List<ELX> O(List<SoilZoneItems> zones)
        {
            // How a zone's boundary lines are built is in no file.
            throw new NotSupportedException("BVN.O(zones): the soil zones' boundary lines are in no file.");
        }

        /// <summary>
        /// Whether the stored network results complete the calculation of the network cells, with
        /// the text shown when they don't (XW.2: "incomplete calculation" + text).
        /// </summary>
        public static bool O(IG app, List<NetsResults> results, List<NetsCell> cells, out string message)
        {
            // The completeness rule of the network results is in no file.
            throw new NotSupportedException("BVN.O(results, cells): the network results' completeness rule is in no file.");
        }

        /// <summary>The layered soil's propagation constants and values, one slot per layer and one more (XW.11's soil limits).</summary>
        public static void O(IG app, List<SoilLayerItems> layers, ref Complex[] constants, ref double[] values)
        {
            // The layered-soil constants' formulas are in no file.
            throw new NotSupportedException("BVN.O(layers, ref constants, ref values): the layered-soil constants are in no file.");
        }
    }
}
