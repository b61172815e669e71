using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace XGSLabGlobals.Core
{
    // The default limits rows of XGSEntitiesBase (a file out of the build), moved here to be built: YB.AN runs them.
    public static partial class XGSEntitiesBase
    {
        /// <summary>
        /// Adds one Limits row per zone tracked in Local, using the zone number as both ID and
        /// IDZone. Nothing is saved here; the caller must call SaveChanges.
        /// </summary>
        public static void LoadLimits(this XGSLabData.db.GsDataEntities db, EnumSoilZones zoneNo, int intProject = 1)
        {
            List<SoilZoneItems> lsz = db.SoilZoneItems.Local.ToList();
            foreach (var sz in lsz)
            {
                XGSLabData.db.Limits lm = new XGSLabData.db.Limits()
                {
                    Name = "Limites U(i)",
                    IDZone = sz.IDZone,
                    ID = sz.IDZone,
                    IDProject = intProject
                };
                var l = db.Limits.Add(lm);
                // For SoilSurface only the first tracked zone gets a limit. With no tracked zones,
                // nothing is added.
                if (zoneNo == EnumSoilZones.SoilSurface)
                    break;
            }
        }
    }
}
