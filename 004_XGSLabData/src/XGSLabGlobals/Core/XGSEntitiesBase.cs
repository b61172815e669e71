/*
 * Reads project data from a GsDataEntities Entity Framework context: soil zones and layers,
 * limits, backgrounds, GPR items, zones, soil resistivity, conductors, segments and connections.
 * The two soil loaders either find an existing row or, when the table is empty, build and save one
 * default row seeded from the soil parameters, and then create limits when the Limits table is
 * empty. Most list loaders share one pattern: fill the context's Local cache from the database
 * only while Local is empty and the module is not XGSLab5D, then filter and sort in memory. Each
 * method catches only ReflectionTypeLoadException, formats it and returns null.
 */
using System;
using XGSLabGlobals.Enums;
using System.Collections.Generic;
using System.Linq;
using PRIROBEXLibrary.db;
using XGSLabGlobals.Shared;
using XGSLabGlobals.Core;
using System.Data.Entity;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Reflection;
using XGSLabData.db;
using static XGSLabGlobals.Globals;
using System.Data;

namespace XGSLabGlobals.Core
{
    public static partial class XGSEntitiesBase
    {
        /// <summary>
        /// Returns the tracked or stored zone whose IDZone matches zoneNo. When the zone table is
        /// empty it instead creates, saves and returns a default zone, so the first call on a new
        /// project seeds the table and later calls take the lookup branch.
        /// </summary>
        public static XGSLabData.db.SoilZoneItems LoadSoilZone(this XGSLabData.db.GsDataEntities db, EnumSoilZones zoneNo, int intProject = 1)
        {
            try
            {
                // Only a ReflectionTypeLoadException is caught below; any other failure escapes to
                // the caller.
                XGSLabData.db.SoilZoneItems szr = null;
                // Soil parameters and the zone's layers are read on every call, but only the
                // create branch below uses them, to pick the seed values.
                XGSLabData.db.SoilParameter sppr = db.LoadSoilParameters(intProject);
                List<SoilLayerItems> lri = new List<SoilLayerItems>();
                lri = db.LoadSoilLayers(zoneNo, intProject);

                // The zone rows are loaded into Local before the lookup, so stored zones are found
                // even if this context had not tracked them yet.
                if (db.SoilZoneItems.Any())
                {
                    db.SoilZoneItems.Load();
                    // Local also holds Added entities not yet saved, so a zone added earlier in
                    // this context is found as well. FirstOrDefault gives null when no zone
                    // matches.
                    szr = db.SoilZoneItems.Local.Where(t => t.IDZone == (int)zoneNo).OrderBy(t => t.IDZone).FirstOrDefault();
                }
                else
                {
                    // Whatever zoneNo asks for, the created row has IDZone 1 and the name Soil
                    // Surface.
                    szr = new XGSLabData.db.SoilZoneItems();
                    szr.IDProject = intProject;
                    szr.IDZone = 1;
                    szr.name = "Soil Surface";
                    szr.Enabled = true;
                    // SoilModelLayer 1 copies the effective values from the soil parameters, 2
                    // copies them from the zone's first layer, and any other value leaves the soil
                    // properties at their defaults. A high-frequency permittivity of 0 is replaced
                    // by 6: epsre_hf 0 gives Epsre_hf 6, while 4.5 stays 4.5.
                    if (sppr.SoilModelLayer == 1)
                    {
                        szr.Rhoe_eff = sppr.rhoe_eff;
                        szr.Rhoe_lf = sppr.rhoe_lf;
                        szr.Epsre_eff = sppr.epsre_eff;
                        szr.Epsre_hf = (sppr.epsre_hf == 0 ? 6 : sppr.epsre_hf);
                    }
                    else if (sppr.SoilModelLayer == 2)
                    {
                        // First() needs at least one layer in lri; with none it throws.
                        szr.Rhoe_eff = lri.First().Rho_eff;
                        szr.Rhoe_lf = lri.First().Rho_lf;
                        szr.Epsre_eff = lri.First().Epsr_eff;
                        szr.Epsre_hf = (lri.First().Epsr_hf == 0 ? 6 : lri.First().Epsr_hf);
                    }
                    var zr = db.SoilZoneItems.Add(szr);
                    // Saving at once makes the Any() test true on the next call, so the default
                    // row is created only once per table.
                    db.SaveChanges();
                }
                // Limits are created only when the whole Limits table is empty, so a zone without
                // limits gets none while other zones have some. The ToList calls bring every zone
                // and limit row into memory just to test whether rows exist.
                if (szr != null && db.SoilZoneItems.ToList().Any())
                {
                    var lr = db.Limits.Where(t => t.IDZone == szr.IDZone).FirstOrDefault();
                    if (lr == null && db.Limits.ToList().Count()==0)
                        LoadLimits(db, zoneNo, intProject);
                }
                // Returns null when the requested zone is absent or a ReflectionTypeLoadException is caught.
                return szr;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                // The formatted text is discarded, and the caller sees only the null.
                ex.Format();
                return null;
            }

        }
        /// <summary>
        /// Returns the lowest-idx layer among those stored or tracked, or creates and saves one
        /// default layer for zone 1 when the table is empty.
        /// </summary>
        public static SoilLayerItems LoadSoilLayer(this XGSLabData.db.GsDataEntities db, EnumSoilZones zoneNo, int intProject = 1)
        {
            try
            {
                SoilLayerItems lri = null;
                XGSLabData.db.SoilParameter sppr = db.LoadSoilParameters(intProject);
                if (db.SoilLayerItems.Any())
                {
                    // Stored layers are loaded into Local first, so untracked layers are found too.
                    db.SoilLayerItems.Load();
                    // Neither zoneNo nor intProject filters this lookup, so the layer returned has
                    // the lowest idx across all zones and projects. Local is non-empty here
                    // because Any() just found stored rows and Load brought them in.
                    lri = db.SoilLayerItems.Local.OrderBy(t => t.idx).First();
                }
                else
                {
                    lri = new XGSLabData.db.SoilLayerItems();
                    lri.IDProject = intProject;
                    lri.IDZone = 1;
                    lri.idx = 1;
                    // For SoilModelLayer 1 the layer copies the soil parameters and gets infinite
                    // h and z. For any other value it is zeroed except Epsr_hf, which is set to 6,
                    // the same fallback used for a zero epsre_hf.
                    if (sppr.SoilModelLayer == 1)
                    {
                        lri.Rho_eff = sppr.rhoe_eff;
                        lri.Rho_lf = sppr.rhoe_lf;
                        lri.Epsr_eff = sppr.epsre_eff;
                        lri.Epsr_hf = (sppr.epsre_hf == 0 ? 6 : sppr.epsre_hf);
                        lri.h = double.PositiveInfinity;
                        lri.z = double.PositiveInfinity;
                    }
                    else
                    {
                        lri.Rho_eff = 0;
                        lri.Rho_lf = 0;
                        lri.Epsr_eff = 0;
                        lri.Epsr_hf = 6;
                        lri.h = 0;
                        lri.z = 0;

                    }
                    var zr = db.SoilLayerItems.Add(lri);
                    db.SaveChanges();
                }
                // Unlike LoadSoilZone, this path saves right after LoadLimits, and it runs only
                // when at least one zone row exists.
                if (db.SoilZoneItems.ToList().Any())
                {
                    var lr = db.Limits.Where(t => t.IDZone == lri.IDZone).FirstOrDefault();
                    if (lr == null && db.Limits.ToList().Count()==0)
                    {
                        LoadLimits(db, zoneNo, intProject);
                        db.SaveChanges();
                    }
                }
                return lri;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }
        /// <summary>
        /// Queries the database for the project's limits directly instead of using the Local cache,
        /// so unsaved Added limits are not returned and every call runs a query.
        /// </summary>
        public static List<Limits> LoadLimits(this XGSLabData.db.GsDataEntities db,int intProject = 1)
        {
            try
            {
                List<XGSLabData.db.Limits> lr = new List<XGSLabData.db.Limits>();
                lr = (from d in db.Limits where d.IDProject == intProject select d).ToList();
                return lr;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }
        /// <summary>
        /// LoadBackground Data
        /// </summary>
        public static List<XGSLabData.db.Background> LoadBackground(this GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.Background> lres = null;
            try
            {
                // Load runs only while Local is empty, so later calls reuse the tracked rows
                // without reading the database again. For XGSLab5D nothing is loaded and only what
                // is already tracked is returned. intProject does not filter the result.
                if (D.Background.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.Background.Load();
                lres = D.Background.Local.ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }
        /// <summary>
        /// LoadGPR Data
        /// </summary>
        public static List<XGSLabData.db.GPRItems> LoadGPR(this GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.GPRItems> lres = null;
            try
            {
                // Unlike the other list loaders, both the count and the ToList run against the
                // database. The result is therefore the stored rows whatever the module type, and
                // Added rows not yet saved are left out.
                if (D.GPRItems.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.GPRItems.Load();
                lres = D.GPRItems.ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }

        /// <summary>
        /// LoadZones
        /// </summary>
        public static List<XGSLabData.db.ZItems> LoadZones(this GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.ZItems> lres = null;
            try
            {
                // Same load rule as LoadBackground; every tracked zone item is returned,
                // unfiltered by project.
                if (D.ZItems.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.ZItems.Load();
                lres = D.ZItems.Local.ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }
        /// <summary>
        /// LoadSoilResistivity
        /// </summary>
        public static List<XGSLabData.db.SoilResistivity> LoadSoilResistivity(this XGSLabData.db.GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.SoilResistivity> lres = null;
            try
            {
                if (D.SoilResistivity.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.SoilResistivity.Load();
                // Keeps only rows whose isVertical is false, ordered by Order.
                // LoadSoilResistivityZ takes the vertical rows from the same cache, so whichever
                // of the two is called first loads for both.
                lres = D.SoilResistivity.Local.Where(t=>t.isVertical == false).OrderBy(t=>t.Order).ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        } 
        
        public static List<XGSLabData.db.SoilResistivity> LoadSoilResistivityZ(this XGSLabData.db.GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.SoilResistivity> lres = null;
            try
            {
                if (D.SoilResistivity.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.SoilResistivity.Load();
                // Vertical counterpart of LoadSoilResistivity: same load rule, but rows with
                // isVertical true, ordered by Order.
                lres = D.SoilResistivity.Local.Where(t => t.isVertical == true).OrderBy(t => t.Order).ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        } 
        
        /// <summary>
        /// LoadConductors
        /// </summary>
        public static List<XGSLabData.db.Conductors> LoadConductors(GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            // LoadConductors and the loaders after it take the context as a plain parameter rather
            // than as an extension receiver, so they are called as static methods.
            List<XGSLabData.db.Conductors> lres = null;
            try
            {
                if (D.Conductors.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.Conductors.Load();
                // The != true filter here and the == true filter in LoadAssembly are complements,
                // so every tracked conductor lands in exactly one of the two lists, each ordered
                // by n.
                lres = D.Conductors.Local.Where(t=>t.assembly != true).OrderBy(t=>t.n).ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }
        public static List<XGSLabData.db.Conductors> LoadAssembly(GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.Conductors> lres = null;
            try
            {
                if (D.Conductors.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.Conductors.Load();
                lres = D.Conductors.Local.Where(t => t.assembly == true).OrderBy(t => t.n).ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }
        /// <summary>
        /// LoadSegments
        /// </summary>
        public static List<XGSLabData.db.Segments> LoadSegments(GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.Segments> lres = null;
            try
            {
                // Only this loader checks for a null context; with one it returns null without
                // throwing. Rows are filtered to the project and ordered by conductor, then by
                // Order within each conductor.
                if (D != null)
                {
                    if (D.Segments.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                        D.Segments.Load();
                    lres = D.Segments.Local.Where(t=>t.IDProject == intProject).OrderBy(t => t.IDConductor).ThenBy(t => t.Order).ToList();
                }
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }
        
        public static List<XGSLabData.db.Segments> LoadSegmentsE(GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.Segments> lres = null;
            try
            {
                if (D.Segments.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.Segments.Load();
                // Exploratory segments are not filtered by project, and they are ordered by idx
                // rather than by conductor.
                lres = D.Segments.Local.Where(t => t.isExploratory == true).OrderBy(t => t.idx).ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }       
        public static List<XGSLabData.db.Connections> LoadConnections(GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.Connections> lres = null;
            try
            {
                if (D.Connections.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.Connections.Load();
                // Returns the project's connections ordered by n. LoadConnectionsE narrows the
                // same cache to exploratory connections.
                lres = D.Connections.Local.Where(t=>t.IDProject == intProject).OrderBy(t => t.n).ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }
        public static List<XGSLabData.db.Connections> LoadConnectionsE(GsDataEntities D, XGSLabModule moduleType, int intProject = 1)
        {
            List<XGSLabData.db.Connections> lres = null;
            try
            {
                if (D.Connections.Local.Count() == 0 && moduleType != XGSLabModule.XGSLab5D)
                    D.Connections.Load();
                lres = D.Connections.Local.Where(t => t.IDProject == intProject && t.isExploratory == true).OrderBy(t => t.n).ToList();
                return lres;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                String msg = ex.Format();
                return null;
            }
        }

    }
}
