using System.Collections.Generic;
using XGSLabData.db;

namespace A
{
    public static partial class BVN
    {
        /// <summary>
        /// Counts the soil layer boundaries a segment between the depths zMin and zMax crosses (HG: "the
        /// extreme depths of the segment are what BVN.O uses to count crossed layer boundaries"), with the
        /// test HG applies to the same layers right after: a boundary counts when it lies between
        /// zMin + margin and zMax - margin, the margin being HFX.CX diameters or HFX.RX outer diameters
        /// (diameter and coating thickness in metres). True when at least one is crossed. The flag (true at
        /// HG's only call) changes nothing that any file shows.
        /// </summary>
        public static bool O(IApplication app, List<SoilLayerItems> layers, ref int crossings, double zMax, double zMin, double diameter, double thickness, bool flag)
        {
            double margin = System.Math.Max(HFX.CX * diameter, HFX.RX * (diameter + 2.0 * thickness));
            crossings = 0;
            foreach (SoilLayerItems layer in layers)
            {
                if ((zMax > layer.z || zMin > layer.z) && (zMax - margin - layer.z) * (zMin + margin - layer.z) <= 0.0)
                {
                    crossings++;
                }
            }
            return crossings > 0;
        }
    }
}
