using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLab;
using XGSLabData.db;

namespace A
{
    public static partial class BVN
    {
        // calc6:
        /// <summary>
        /// The soil factor at an element's node that the touch results divide by (NBN's "impedance
        /// at node" tooltip and MMN's touch potential Ej both take 8/π · J / (this · depth)), from the
        /// project's soil, the element, the soil layers and the soil zones.
        /// </summary>
        public static Complex O(IG app, SoilParameter soil, ElementEx element, List<SoilLayerItems> layers, List<SoilZoneItems> zones)
        {
            // How the node's soil factor is worked out from the layers and zones is in no file.
            throw new NotSupportedException("BVN.O(app, soil, element, layers, zones): the node's soil factor is in no file.");
        }
    }
}
