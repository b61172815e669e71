using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using XGSLabData.db;

namespace A
{
    // BVN members the main window calls whose work is in no file; each throws
    // NotSupportedException, saying which rule is missing (the soil zones' points are written from
    // their first-commit caller TZN).
    public static partial class BVN
    {
        /// <summary>
        /// The soil zones' points, one per zone (its id, name and X, Y; a soil point), from which XEX.O builds the
        /// regions and boundary lines between zones (TZN's soil zones, the post-processing's states map).
        /// </summary>
        public static List<SoilZonePoint> O(List<SoilZoneItems> zones)
        {
            return zones.Select(zone => new SoilZonePoint(zone.IDZone, zone.name, zone.X, zone.Y, true)).ToList();
        }

        /// <summary>
        /// Whether the stored network results complete the calculation of the network cells, with
        /// the text shown when they don't (MainWindow.ModelCheck: "incomplete calculation" + text).
        /// </summary>
        public static bool O(IApplication app, List<NetsResults> results, List<NetsCell> cells, out string message)
        {
            // The completeness rule of the network results is in no file.
            throw new NotSupportedException("BVN.O(results, cells): the network results' completeness rule is in no file.");
        }

        /// <summary>The layered soil's propagation constants and values, one slot per layer and one more (MainWindow.Ribbon's soil limits).</summary>
        public static void O(IApplication app, List<SoilLayerItems> layers, ref Complex[] constants, ref double[] values)
        {
            // The layered-soil constants' formulas are in no file.
            throw new NotSupportedException("BVN.O(layers, ref constants, ref values): the layered-soil constants are in no file.");
        }

        /// <summary>The node lines of the power-frequency (AC) touch voltages that may continue (MainWindow.Graphs's CalculateAcSafetyVoltages).</summary>
        public static List<JLX> kwy(IApplication app)
        {
            // Which node lines continue is in no file.
            throw new NotSupportedException("BVN.kwy(IApplication): the AC touch voltages' continuing node lines are in no file.");
        }

        /// <summary>The node lines and integration lengths of the AC touch voltages for the listed element ids (MainWindow.Graphs: the project's list, or the elements' own ids).</summary>
        public static void O(List<string> ids, List<XGSLab.ElementEx> elements, ref List<JLX> nodeLines, ref List<Complex> integrationLengths)
        {
            // How the node lines and integration lengths are built is in no file.
            throw new NotSupportedException("BVN.O(ids, elements, ref lines, ref lengths): the AC touch voltages' integration lengths are in no file.");
        }

        /// <summary>Sets each conductor's element count from its layer's fragmentation level (MainWindow.OpenProject's YX without the global set).</summary>
        public static void O(List<Conductors> conductors)
        {
            // How each layer's level sets the conductors' element counts before the rebuild is in no file.
            throw new NotSupportedException("BVN.O(conductors): the per-layer fragmentation of the conductors is in no file.");
        }
    }
}
