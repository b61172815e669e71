using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using XGSLab;
using XGSLabData.db;

namespace A
{
    public static partial class BVN
    {
        /// <summary>
        /// The complex soil resistivity at an element (BVN.ColourRange's and MMN's holiday current density
        /// divide by it): the soil where the element's midpoint lies, at the project frequency VN,
        /// turned complex by PIN.XN as MainWindow.Ribbon does for a zone. Multizone soil takes the zone nearest
        /// the midpoint (BVN.O(ig, zones, x, y), as HG does), multilayer soil the layer at the
        /// midpoint's depth (BVN.O(depth, layers); z is positive above ground), else the uniform soil.
        /// </summary>
        public static Complex O(IApplication ig, SoilParameter soil, ElementEx element, List<SoilLayerItems> layers, List<SoilZoneItems> zones)
        {
            double x = (element.ly_xs + element.ly_xe) / 2.0;
            double y = (element.ly_ys + element.ly_ye) / 2.0;
            double z = (element.ly_zs + element.ly_ze) / 2.0;
            if (soil.SoilModelZone == 2 && zones != null && zones.Count > 0)
            {
                SoilZoneItems zone = O(ig, zones, x, y);
                return PIN.XN(ig, zone.Rhoe_eff, zone.Epsre_eff, ig.VN);
            }
            if (soil.SoilModelLayer == 2 && layers != null && layers.Count > 0)
            {
                int idx = O(-z, layers);
                SoilLayerItems layer = layers.FirstOrDefault(l => l.idx == idx) ?? layers[0];
                return PIN.XN(ig, layer.Rho_eff, layer.Epsr_eff, ig.VN);
            }
            return PIN.XN(ig, soil.rhoe_eff, soil.epsre_eff, ig.VN);
        }

        /// <summary>
        /// The injection's result table (BVN.cs's transferred-potential message reads row IApplication.om,
        /// column 1 as the injection's potential V).
        /// </summary>
        public static double[,] O(GPRItems injection, IApplication project)
        {
            // Which table the injection's rows come from is in no file.
            throw new NotSupportedException("BVN.O(GPRItems, IApplication): the injection's result table is in no file");
        }
    }
}
