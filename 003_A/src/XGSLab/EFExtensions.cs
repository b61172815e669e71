/*
 * Reads, shifts, saves and clears one project's rows through the EF context held by
 * IApplication.Project, mostly by passing that context, the project id and sometimes the current
 * Module or SoilModelZone on to DataQueries. The getters check some of @this, Project and ctx, and
 * return null or an empty list when a checked one is missing. Change-making calls such as
 * CUpdateDataBase, CAddCadLayer or ImportDataIntoDB edit tracked rows. CSaveAll then writes them
 * and raises WorkingDBChanged and the debug ConductorsChanged flag. CAddLibrary and CAddReferences
 * open a second context on a library database, compare it with the project, and then either copy
 * rows and warn or report differences built by CShowName.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using devDept.Geometry;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;
using XGSLabData.Utils;
using ValvoZa.Classes.Graphic;
using XGSLab.Classes;

namespace XGSLab
{
    /// <summary>
    /// Extension helpers on IApplication that read, shift, save and clear project data in the
    /// project's Entity Framework context. Most of them return null, or do nothing, when the
    /// import, its Project or the context is missing.
    /// </summary>
    public static class EFExtensions
    {
        /// <summary>
        /// Returns the schema version stored in the project database, read from the Version row
        /// with the latest DateVersion. There is no null check on Project or ctx, but the try block
        /// turns the resulting exception, like any other failure, into DBVersions.Unknown.
        /// </summary>
        public static DBVersions CDBVersion(this IApplication @this)
        {
            // Unknown is the result in every fallback path: no Version rows, no value that parses,
            // or an exception anywhere in the try block.
            DBVersions CurVersion = DBVersions.Unknown;
            try
            {
                // The StoreWins refresh overwrites Version entities this context already tracks
                // with the current database values, so ToList sees rows that were changed outside
                // this context since they were first loaded.
                var ctx = @this.Project.ctx;
                ((IObjectContextAdapter)ctx).ObjectContext.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, ctx.Version);
                List<XGSLabData.db.Version> vers = ctx.Version.ToList();

                if (vers.Any())
                {
                    // Only the newest row counts. For example, rows dated earlier with Version1 2
                    // and later with Version1 3 give 3. Because Version1 is turned into a numeric
                    // string, Enum.TryParse succeeds even for a number that has no named
                    // DBVersions member.
                    var lastversion = vers.OrderByDescending(p => p.DateVersion).First();

                    if (lastversion == null)
                        return CurVersion;

                    // Intentar convertir el valor entero en el enum
                    if (Enum.TryParse(lastversion.Version1.ToString(), out DBVersions parsedVersion))
                        return parsedVersion;

                    return CurVersion;
                }
                else
                    return CurVersion;
            }
            catch (Exception ex)
            {
                return CurVersion;
            }
        }

        public static void CSaveAll(this IApplication @this, bool setIsLocalUpdate = false)
        {
            try
            {
                if (@this == null)
                    return;

                if (@this.Project == null)
                    return;

                if (@this.Project.ctx == null)
                    return;

                // Shortcut path: WorkingDBChanged is set to true even if SaveChanges wrote no
                // rows, and DebugPrj.ConductorsChanged is left as it was.
                if (setIsLocalUpdate == true)
                {
                    var changes = @this.Project.ctx.SaveChanges();
                    @this.Project.WorkingDBChanged = true;

                    return;
                }

                // With automatic detection off, edits made to tracked entities are not yet in the
                // ChangeTracker. Without this DetectChanges call, CheckChanges and SaveChanges
                // would miss them.
                if (!@this.Project.ctx.Configuration.AutoDetectChangesEnabled)
                {
                    @this.Project.ctx.ChangeTracker.DetectChanges();
                }

                // Both checks must run before SaveChanges, because saving accepts the changes and
                // the tracked entries turn Unchanged. Checking afterwards would always report no
                // change.
                bool changesDB = CheckChanges(@this, "");

                bool ConductorChanged = DataQueries.CheckChanges(@this.Project.ctx, "ConductorChanged");

                var changes1 = @this.Project.ctx.SaveChanges();

                // The flags are OR-ed, so a true set by an earlier save stays true until something
                // else resets it.
                @this.DebugPrj.ConductorsChanged |= ConductorChanged;
                @this.Project.WorkingDBChanged |= changesDB;
            }
            catch (Exception ex)
            {
                // The database error text is built before the rollback so it still reflects the
                // failed state. The new exception carries only that text, not the original
                // exception.
                string errorMsg = @this.Project.ctx.ShowErrorDb(ex);
                EntityHelper.RollBack(@this.Project.ctx);
                throw new Exception(errorMsg);
            }

            return;
        }



        public static bool CheckChanges(this IApplication @this, string PropertyName = "")
        {
            if (@this == null)
                return false;

            var returnValue = false;

            if (string.IsNullOrEmpty(PropertyName))
                returnValue = DataQueries.CheckChanges(@this.Project.ctx);
            else
                returnValue = DataQueries.CheckChanges(@this.Project.ctx, PropertyName);

            return returnValue;
        }

        /// <summary>
        /// Shifts every soil zone of the current project by subtracting the offset. For example, X
        /// 100 and Y 50 move a zone at (120, 80) to (20, 30). An offset of (0, 0) returns before
        /// touching the context.
        /// </summary>
        public static void CUpdateDataBase(this IApplication @this, double X, double Y, bool updateLocal = true)
        {
            if (X == 0 && Y == 0)
                return;

            // Only this project's SoilZoneItems rows are loaded and shifted.
            @this.Project.ctx.SoilZoneItems.Where(z => z.IDProject == @this.Project.IDProject).Load();
            // Filtering Local, not the query, also takes in zones that were added to the context
            // but not yet saved, as long as they carry this project's id.
            var soilzone = @this.Project.ctx.SoilZoneItems.Local.Where(z => z.IDProject == @this.Project.IDProject).ToList();

            foreach (var zone in soilzone)
            {
                zone.X = zone.X - X;
                zone.Y = zone.Y - Y;
            }

            // With updateLocal the shift goes through the normal CSaveAll path, so
            // WorkingDBChanged is raised only if changes are detected. With false the edits stay
            // pending in the context.
            if (updateLocal == true)
                CSaveAll(@this);
        }

        /// <summary>
        /// Builds the default volume view from the project's variables. Unlike most getters here,
        /// it checks nothing, so Project and ctx must already be set.
        /// </summary>
        public static VolumeVisualization CVVDefault(this IApplication @this)
        {
            var res = DataQueries.GetVariables(@this.Project.ctx, @this.Project.IDProject);

            var vv = new VolumeVisualization(res, 0);

            return vv;
        }

        public static void CVVLimit(this IApplication @this, out Point2D p1, out Point2D p2, out double minZ, out double scale)
        {
            // UnitsCad must hold the exact name of a ProjectUnits member; Enum.Parse throws for
            // any other text.
            var unitcad = (ProjectUnits)(Enum.Parse(typeof(ProjectUnits), @this.Settings.UnitsCad));
            // Only centimetres change the conversions below: the flag is passed negated to each
            // conversion call, so every other unit takes the same path as metres.
            bool conversionCM = unitcad == ProjectUnits.CentiMeters;

            var res = CProjectVariable(@this);
            var vv = new VolumeVisualization(res, 0);

            // Fills the outputs from the stored view corners: minZ from ly_vv_z1, p1 from
            // (ly_vv_x1, ly_vv_y1) and p2 from (ly_vv_x2, ly_vv_y2), each run through the same
            // unit conversion.
            minZ = Conductor.CS_mm_m(res.ly_vv_z1, !conversionCM);
            var pp1 = new Point2D(res.ly_vv_x1, res.ly_vv_y1);
            p1 = ValvoZa.Classes.Conversion.meter_centimeter(pp1, !conversionCM);
            var pp2 = new Point2D(res.ly_vv_x2, res.ly_vv_y2);
            p2 = ValvoZa.Classes.Conversion.meter_centimeter(pp2, !conversionCM);
            // The scale comes from the view built from the same variables and from the parsed CAD
            // unit, so it matches the converted corners above.
            scale = CadScale.MeterScale(vv, unitcad, false, false);

            return;
        }

        public static AreaVisualization AVGetVVArea(this IApplication @this)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            var res = DataQueries.GetVariables(@this.Project.ctx, @this.Project.IDProject);

            var vv = new AreaVisualization(res.ly_vv_x1, res.ly_vv_y1, res.ly_vv_x2, res.ly_vv_y2);

            return vv;
        }

        /// <summary>
        /// Returns the next conductor number for the LibSC row with ID idRef. A stored cndr_n of 4
        /// gives 5, and a missing row gives 1. SingleOrDefault throws if more than one row has that
        /// ID.
        /// </summary>
        public static int CNregspecimen(this XGSLabData.db.GsDataEntities ctx, int idRef)
        {
            var refspecimens = ctx.LibSC.SingleOrDefault(e => e.ID == idRef);

            if (refspecimens == null)
                return 1;
            else
                return refspecimens.cndr_n + 1;
        }

        /// <summary>
        /// Builds a CAD_Helper from the database version, the project translation and the
        /// configured table name. When project info is missing, both translations fall back to 0.
        /// </summary>
        public static CAD_Helper CCADHelper(this IApplication @this)
        {
            if (@this == null)
                return null;

            var defVersion = @this.CDBVersion();
            // CProjectInfo runs its query once for X and again for Y, so the two values come from
            // separate reads.
            var translaX = @this.CProjectInfo()?.TranslationX ?? 0;
            var translaY = @this.CProjectInfo()?.TranslationY ?? 0;

            var cadHelper = new CAD_Helper(defVersion, translaX, translaY, @this.Settings.NewTableName);

            return cadHelper;
        }

        public static XGSLabData.db.ProjectInfo CProjectInfo(this IApplication @this)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            // Unlike most lookups here, project info is also keyed by ProjectType, so the same
            // IDProject can give different rows for different project types.
            var project = DataQueries.GetProjectInfo(@this.Project.ctx, @this.Project.ProjectType, @this.Project.IDProject);
            return project;
        }

        public static XGSLabData.db.TDParameter CTDParameter(this IApplication @this)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            var project = DataQueries.GetTDParameter(@this.Project.ctx, @this.Project.IDProject);
            return project;
        }

        public static XGSLabData.db.ProjectVariable CProjectVariable(this IApplication @this)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            // CVVLimit reads its view bounds through this method and so gets null here if Project
            // or ctx is missing.
            var variables = DataQueries.GetVariables(@this.Project.ctx, @this.Project.IDProject);
            return variables;
        }

        public static XGSLabData.db.SeasonalAnalysisParam CSeasonalAnalysisParam(this IApplication @this)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            var varsealsonal = DataQueries.GetSeasonalAnalysisParam(@this.Project.ctx, @this.Project.IDProject);
            return varsealsonal;
        }

        public static XGSLabData.db.RefSelection CRefSelection(this IApplication @this)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            // The lookup uses the fixed id 1 instead of the project id, so every project gets the
            // same RefSelection row.
            var variables = DataQueries.GetRefSelection(@this.Project.ctx, 1);
            return variables;
        }

        public static XGSLabData.db.CalcRegion CCalcRegion(this IApplication @this, string OverLayer = "", int Case = -1)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            // Only OverLayer and Case are passed, with no project id. The defaults, an empty layer
            // and -1, go through unchanged.
            var calcReg = DataQueries.GetCalcRegion(@this.Project.ctx, OverLayer, Case);
            return calcReg;
        }

        public static PpvAc CPpvAcLimit(this IApplication @this, string OverLayer = "", int Case = -1)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            // Same arguments as CPpvAcLimits except for ProjectType, but this returns a single
            // PpvAc, and null on a failed check.
            var limit = DataQueries.GetPpvAcLimit(@this.Project.ctx, @this.Project.IDProject, OverLayer, Case);

            return limit;
        }

        public static List<PpvAc> CPpvAcLimits(this IApplication @this, string OverLayer = "", int Case = -1)
        {
            var limit = new List<PpvAc>();

            if (@this == null)
                return limit;

            var returnLimit = DataQueries.GetPpvAcLimits(@this.Project.ctx, @this.Project.ProjectType, @this.Project.IDProject, OverLayer, Case);

            if (returnLimit != null)
                return returnLimit;

            return limit;
        }

        public static XGSLabData.db.ShieldParams CShieldParams(this IApplication @this)
        {
            if (@this == null)
                return null;

            if (@this.Project == null)
                return null;

            if (@this.Project.ctx == null)
                return null;

            var param = DataQueries.GetShieldParams(@this.Project.ctx, @this.Project.IDProject);
            return param;
        }

        public static XGSLabData.db.CSResults CCSResults(this IApplication @this)
        {
            // This getter and the ones after it check only @this. Callers must make sure Project
            // and ctx are set, or the member access throws.
            if (@this != null)
                return DataQueries.GetCSResults(@this.Project.ctx, @this.Project.IDProject);
            else
                return null;
        }

        public static XGSLabData.db.ECCData_IEC CECCData_IEC(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetECCData_IEC(@this.Project.ctx, @this.Project.IDProject);
            else
                return null;
        }

        public static XGSLabData.db.ECCData_IEE CECCData_IEE(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetECCData_IEE(@this.Project.ctx, @this.Project.IDProject);
            else
                return null;
        }

        public static XGSLabData.db.PpvLc CPpvLcLimit(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetPpvLcLimit(@this.Project.ctx, @this.Project.IDProject);
            else
                return null;
        }

        public static XGSLabData.db.SoilZoneItems CSoilZoneItems(this IApplication @this)
        {
            // The soil zone and layer getters are scoped by the application's current
            // SoilModelZone as well as the project, so their results follow whichever zone is
            // selected.
            if (@this != null)
                return DataQueries.GetSoilZoneItems(@this.Project.ctx, @this.SoilModelZone, @this.Project.IDProject);
            else
                return null;
        }

        public static XGSLabData.db.SoilParameter CSoilParameters(this IApplication @this)
        {
            // The called query's name says it may create the parameters row when none exists. Any
            // such row would be pending until a later save.
            if (@this != null)
                return DataQueries.GetSoilParametersOrCreated(@this.Project.ctx, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.SoilLayerItems> CSoilLayerItem(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetSoilLayerItems(@this.Project.ctx, @this.SoilModelZone, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.CadLayers> CCadLayersItem(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetCadLayersItems(@this.Project.ctx, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.SoilLayerItemInit> CSoilLayerItems(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetSoilLayerItemsInit(@this.Project.ctx, @this.SoilModelZone, @this.Project.IDProject);
            else
                return null;
        }

        public static XGSLabData.db.SoilLayerItems CSoilLayerItemColor(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetSoilLayerItemColor(@this.Project.ctx, @this.SoilModelZone, @this.Project.IDProject);
            else
                return null;
        }

        public static void CNewSoilLayerItemColor(this IApplication @this)
        {
            // Adds a layer colour entry for the current soil zone. This method does not save; the
            // entry reaches the database through a later CSaveAll.
            if (@this != null)
                DataQueries.AddNewSoilLayerItemColor(@this.Project.ctx, @this.SoilModelZone, @this.Project.IDProject);
        }

        public static List<XGSLabData.db.Limits> CLimits(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetLimits(@this.Project.ctx, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.SoilZoneItems> CEachSoilZoneItems(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetEachSoilZoneItems(@this.Project.ctx, @this.SoilModelZone, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.SoilLayerItems> CEachSoilLayerItems(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetEachSoilLayerItems(@this.Project.ctx, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.Background> CBackgrounds(this IApplication @this)
        {
            // Background, GPR, Z, conductor, segment, connection, resistivity and net getters are
            // scoped by the current Module, so switching module changes what they return.
            if (@this != null)
                return DataQueries.GetBackgrounds(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.GPRItems> CEachGPRItems(this IApplication @this)
        {
            // Unlike the neighbouring getters, this checks Project and ctx too and returns an
            // empty list, never null, when any of them is missing.
            if (@this != null)
                if (@this.Project != null)
                    if (@this.Project.ctx != null)
                        return DataQueries.GetEachGPRItems(@this.Project.ctx, @this.Module, @this.Project.IDProject);

            return new List<XGSLabData.db.GPRItems>();
        }

        public static List<XGSLabData.db.ZItems> CEachZItems(this IApplication @this)
        {
            if (@this != null)
                if (@this.Project != null)
                    if (@this.Project.ctx != null)
                        return DataQueries.GetEachZItems(@this.Project.ctx, @this.Module, @this.Project.IDProject);

            return new List<XGSLabData.db.ZItems>();
        }

        public static List<XGSLabData.db.Conductors> CConductors(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetConductors(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.Segments> CSegments(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetSegments(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.Connections> CConnectors(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetConnections(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.Conductors> CConductorsNoEnabled(this IApplication @this)
        {
            // Each NoEnabled variant calls a separate DataQueries method from its counterpart. The
            // two sets are read independently and are not merged here.
            if (@this != null)
                return DataQueries.GetConductorsNoEnabled(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.Segments> CSegmentsNoEnabled(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetSegmentsNoEnabled(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.Connections> CConnectorsNoEnabled(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetConnectionsNoEnabled(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.SoilResistivity> CSoilResistivityEnabled(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetSoilResistivity(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.SoilResistivity> CSoilResistivityNoEnabled(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetSoilResistivityNoenabled(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.NetsCell> CEachCells(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetEachCells(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.NetsBus> CEachPoints(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetEachPoints(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.NetsCell> CEachCellsNoEnabled(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetEachCellsNoEnabled(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.NetsBus> CEachPointsNoEnabled(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetEachPointsNoEnabled(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static List<XGSLabData.db.NetsBus> CEachPointsInNoEnabled(this IApplication @this)
        {
            if (@this != null)
                return DataQueries.GetEachPointsInNoEnabled(@this.Project.ctx, @this.Module, @this.Project.IDProject);
            else
                return null;
        }

        public static double[,] CLimitsEnabled(this IApplication @this)
        {
            double[,] limits = null;

            if (@this == null || @this.Project?.ctx == null)
                return null;

            var conductors = CConductors(@this);

            if (conductors.Any())
            {
                limits = new double[2, 3];

                var minX = Math.Min(conductors.Min(c => c.ly_Xs), conductors.Min(c => c.ly_Xe));
                var maxX = Math.Max(conductors.Max(c => c.ly_Xe), conductors.Max(c => c.ly_Xs));

                var minY = Math.Min(conductors.Min(c => c.ly_Ys), conductors.Min(c => c.ly_Ye));
                var maxY = Math.Max(conductors.Max(c => c.ly_Ye), conductors.Max(c => c.ly_Ys));

                // Z is negated before min and max and negated back when stored. For example, Zs 1
                // and Ze 3 give minZ -3 and maxZ -1, so limits[0, 2] is 3 and limits[1, 2] is 1:
                // row 0 gets the largest Z and row 1 the smallest.
                var minZ = Math.Min(conductors.Min(c => -c.ly_Zs), conductors.Min(c => -c.ly_Ze));
                var maxZ = Math.Max(conductors.Max(c => -c.ly_Zs), conductors.Max(c => -c.ly_Ze));


                limits[0, 0] = minX;
                limits[0, 1] = minY;
                limits[0, 2] = -1 * minZ;

                limits[1, 0] = maxX;
                limits[1, 1] = maxY;
                limits[1, 2] = -1 * maxZ;
            }

            return limits;
        }

        public static void ClearSoilZoneItems(this IApplication @this)
        {
            // Each Clear method checks only @this and hands the project context and id to
            // DataQueries, so Project and ctx must already be set.
            if (@this == null)
                return;

            DataQueries.ClearSoilZoneItems(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void ClearSoilLayerItems(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearSoilLayerItems(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void ClearGPRItems(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearGPRItems(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void ClearLimits(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearLimits(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void ClearNetsCell(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearNetsCell(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void ClearNetsBus(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearNetsBus(@this.Project.ctx, @this.Project.IDProject);
        }

        /// <summary>
        /// Re-imports CAD data: validates the CAD data in import mode, runs the cell, bus and GPR
        /// clear calls, refills from Storage, then saves and refreshes. None of the objects used is
        /// null-checked. The validation result and its missing-parameter text do not change what
        /// runs next.
        /// </summary>
        public static void ImportDataIntoDB(this IApplication @this)
        {
            string missingparam;
            var conversionOk = @this.CadManager.IsValidDataCTCD(out missingparam, CadCheckMode.Import);
            @this.ClearNetsCell();
            @this.ClearNetsBus();
            @this.ClearGPRItems();
            // FillData runs after the three clear calls, so it always follows them. Changing this
            // order would change what it finds in those tables.
            @this.Storage.FillData(true, false);

            // The save comes before RefreshData, so the refresh works on what was just written,
            // and WorkingDBChanged is raised through the normal change check.
            CSaveAll(@this);
            DataQueries.RefreshData(@this.Project.ctx);
        }

        public static void ClearConductors(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearConductors(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void CClearSegments(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearSegments(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void CClearConnections(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearConnections(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void CClearSoilResistivity(this IApplication @this)
        {
            if (@this == null)
                return;

            DataQueries.ClearSoilResistivity(@this.Project.ctx, @this.Project.IDProject);
        }

        public static void CSetByDefaultSelectItemDepth(this IApplication @this)
        {
            // Both defaults are set in a fixed order: SetByDefaultSelectItem first, then its depth
            // variant.
            if (@this != null)
            {
                DataQueries.SetByDefaultSelectItem(@this.Project.ctx);
                DataQueries.SetByDefaultSelectItemDepth(@this.Project.ctx);
            }

        }

        public static bool CAddLibrary(this IApplication @this, LibFormsType Type)
        {
            bool @continue = true;

            if (Type == LibFormsType.XSplit)
                @continue = true;

            if (@this != null)
            {
                Dictionary<int, int> results = new Dictionary<int, int>();
                string countries = "";

                // A null DatabaseLibrary falls back to DatabaseDefault; an empty string is used as
                // it is.
                string dbName = @this.Project.DatabaseLibrary;

                if (dbName == null)
                    dbName = @this.Project.DatabaseDefault;

                // A second context on the library database. The project context is passed first
                // and this one second to the comparison and copy calls below.
                var newctx = new GsDataEntities(EFHelper.GetConnectionString(dbName), false);
                var strsLibrarys = DataQueries.GetLibraries(@this.Project.ctx, newctx, Type);

                if (strsLibrarys.Count() == 0)
                {
                    // GetStartedLibrary yields an int-to-int map that CopyLibrary receives for the
                    // copy.
                    results = DataQueries.GetStartedLibrary(@this.Project.ctx, newctx);
                    DataQueries.CopyLibrary(@this.Project.ctx, newctx, Type, results);
                    string moduloschanged = "";

                    // Maps Type to a localised module name for the warning text. A type with no
                    // case here leaves the name as an empty string.
                    switch (Type)
                    {
                        case LibFormsType.ElecUnits:
                            moduloschanged = @this.CLabels.GetText("modules.ElecUnits");
                            break;

                        case LibFormsType.Conductors:
                            moduloschanged = @this.CLabels.GetText("modules.Conductors");
                            break;

                        case LibFormsType.Cables:
                            moduloschanged = @this.CLabels.GetText("modules.Cables");
                            break;

                        case LibFormsType.SoilResistivity:
                            moduloschanged = @this.CLabels.GetText("modules.SoilResistivity");
                            break;

                        case LibFormsType.PwrCablDir:
                            moduloschanged = @this.CLabels.GetText("modules.PwrCablDir");
                            break;

                        case LibFormsType.GroundingRods:
                            moduloschanged = @this.CLabels.GetText("modules.GroundingRods");
                            break;

                        case LibFormsType.LpiteTowers:
                            moduloschanged = @this.CLabels.GetText("modules.LpiteTowers");
                            break;

                        case LibFormsType.FaultLocs:
                            moduloschanged = @this.CLabels.GetText("modules.FaultLocs");
                            break;

                        case LibFormsType.DecSite:
                            moduloschanged = @this.CLabels.GetText("modules.DecSite");
                            break;

                        case LibFormsType.XSplit:
                            moduloschanged = @this.CLabels.GetText("modules.XSplit");
                            break;
                        case LibFormsType.SCs:
                            moduloschanged = @this.CLabels.GetText("modules.SCs");
                            break;
                    }

                    AppUI.Messages.CShowMessage(MessageIcon.Warning, Program.ApplicationTitle,
                        @this.CLabels.GetText("modules.ImportFilesForLibrary", moduloschanged), true);
                }
                else
                {
                    // The entries reported by GetLibraries are turned into one message, written to
                    // the log and shown as an error.
                    countries = CShowName(strsLibrarys, @this);

                    AppLog.LogText(countries);

                    AppUI.Messages.CShowMessage(MessageIcon.Error, Program.ApplicationTitle, countries, true);

                    if (Type == LibFormsType.ElecUnits) //Only Pass in case ElectUnits
                    {
                        @continue = false;
                    }
                }
            }

            return @continue;
        }


        /// <summary>
        /// Same flow as CAddLibrary, but rows are copied with CopyReference and the warning uses
        /// the references text. The same ElecUnits rule decides the return value.
        /// </summary>
        public static bool CAddReferences(this IApplication @this, LibFormsType Type)
        {
            bool @continue = true;

            if (@this != null)
            {
                Dictionary<int, int> results = new Dictionary<int, int>();
                string countries = "";

                string dbName = @this.Project.DatabaseLibrary;

                if (dbName == null)
                    dbName = @this.Project.DatabaseDefault;

                var newctx = new GsDataEntities(EFHelper.GetConnectionString(dbName), false);
                var strsLibrarys = DataQueries.GetLibraries(@this.Project.ctx, newctx, Type);

                if (strsLibrarys.Count() == 0)
                {
                    // Here the library context goes first and the project context second in
                    // GetStartedLibrary, the opposite order from CAddLibrary.
                    results = DataQueries.GetStartedLibrary(newctx, @this.Project.ctx);
                    DataQueries.CopyReference(@this.Project.ctx, newctx, Type, results);
                    string moduloschanged = "";

                    switch (Type)
                    {
                        case LibFormsType.ElecUnits:
                            moduloschanged = @this.CLabels.GetText("modules.ElecUnits");
                            break;

                        case LibFormsType.Conductors:
                            moduloschanged = @this.CLabels.GetText("modules.Conductors");
                            break;

                        case LibFormsType.Cables:
                            moduloschanged = @this.CLabels.GetText("modules.Cables");
                            break;

                        case LibFormsType.SoilResistivity:
                            moduloschanged = @this.CLabels.GetText("modules.SoilResistivity");
                            break;

                        case LibFormsType.PwrCablDir:
                            moduloschanged = @this.CLabels.GetText("modules.PwrCablDir");
                            break;

                        case LibFormsType.GroundingRods:
                            moduloschanged = @this.CLabels.GetText("modules.GroundingRods");
                            break;

                        case LibFormsType.LpiteTowers:
                            moduloschanged = @this.CLabels.GetText("modules.LpiteTowers");
                            break;

                        case LibFormsType.FaultLocs:
                            moduloschanged = @this.CLabels.GetText("modules.FaultLocs");
                            break;

                        case LibFormsType.DecSite:
                            moduloschanged = @this.CLabels.GetText("modules.DecSite");
                            break;

                        case LibFormsType.XSplit:
                            moduloschanged = @this.CLabels.GetText("modules.XSplit");
                            break;
                        case LibFormsType.SCs:
                            moduloschanged = @this.CLabels.GetText("modules.SCs");
                            break;
                    }

                    AppUI.Messages.CShowMessage(MessageIcon.Warning, Program.ApplicationTitle,
                        @this.CLabels.GetText("references.ImportFilesForReference", moduloschanged), true);
                }
                else
                {
                    countries = CShowName(strsLibrarys, @this);

                    AppLog.LogText(countries);

                    AppUI.Messages.CShowMessage(MessageIcon.Error, Program.ApplicationTitle, countries, true);

                    if (Type == LibFormsType.ElecUnits) //Only Pass in case ElectUnits
                    {
                        @continue = false;
                    }

                }
            }

            return @continue;
        }


        /// <summary>
        /// Adds a visible CAD layer with the given name and converted colour to the current
        /// project. It is only tracked in the context until a later CSaveAll writes it.
        /// </summary>
        public static void CAddCadLayer(this IApplication @this, CADLayers layer)
        {
            var color = Colors.BoxFromArray((short)layer.Color);

            XGSLabData.db.CadLayers Layer = new XGSLabData.db.CadLayers() { Name = layer.Name, Color = color, Visible = true, IDProject = @this.Project.IDProject };
            var added = @this.Project.ctx.CadLayers.Add(Layer);
        }

        /// <summary>
        /// Returns the localised module name for the library-change message. ElecUnits, Cables,
        /// SoilResistivity, PwrCablDir, GroundingRods, LpiteTowers, FaultLocs and DecSite have
        /// labels; any other type gives an empty string.
        /// </summary>
        private static string GetMessageForkBs(LibFormsType kb, IApplication e)
        {
            string modulo = "";

            switch (kb)
            {
                case LibFormsType.ElecUnits:
                    modulo = e.CLabels.GetText("XFormM_GrdRisesCAD.Modules.ElecUnits");
                    break;

                case LibFormsType.Cables:
                    modulo = e.CLabels.GetText("XFormM_GrdRisesCAD.Modules.Cables");
                    break;

                case LibFormsType.SoilResistivity:
                    modulo = e.CLabels.GetText("XFormM_GrdRisesCAD.Modules.SoilResistivity");
                    break;

                case LibFormsType.PwrCablDir:
                    modulo = e.CLabels.GetText("XFormM_GrdRisesCAD.Modules.PwrCablDir");
                    break;

                case LibFormsType.GroundingRods:
                    modulo = e.CLabels.GetText("XFormM_GrdRisesCAD.Modules.GroundingRods");
                    break;

                case LibFormsType.LpiteTowers:
                    modulo = e.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LpiteTowers");
                    break;

                case LibFormsType.FaultLocs:
                    modulo = e.CLabels.GetText("XFormM_GrdRisesCAD.Modules.FaultLocs");
                    break;

                case LibFormsType.DecSite:
                    modulo = e.CLabels.GetText("XFormM_GrdRisesCAD.Modules.DecSite");
                    break;
            }

            return modulo;
        }

        /// <summary>
        /// Builds a message from name/type pairs. Values are grouped by type, each group gets the
        /// LibrariesChanged heading for its module, and then its names follow, separated by commas
        /// and ending in a period. Type values with no case get no heading, but their names are
        /// still added.
        /// </summary>
        public static string CShowName(List<KeyValuePair<string, int>> list, IApplication ctx)
        {
            try
            {
                string msgShow = "";

                // Distinct keeps the order in which each type value first appears in the list, so
                // groups follow the input order.
                var strs = list.Select(p => p.Value).Distinct().ToList();

                foreach (var item in strs)
                {
                    LibFormsType kb = ((LibFormsType)item);

                    switch (kb)
                    {
                        case LibFormsType.ElecUnits:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", GetMessageForkBs(LibFormsType.ElecUnits, ctx)) + "\n\n";
                            break;

                        case LibFormsType.Cables:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", GetMessageForkBs(LibFormsType.Cables, ctx)) + "\n\n";
                            break;

                        case LibFormsType.SoilResistivity:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", GetMessageForkBs(LibFormsType.SoilResistivity, ctx)) + "\n\n";
                            break;

                        case LibFormsType.PwrCablDir:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", GetMessageForkBs(LibFormsType.PwrCablDir, ctx)) + "\n\n";
                            break;

                        case LibFormsType.GroundingRods:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", GetMessageForkBs(LibFormsType.GroundingRods, ctx)) + "\n\n";
                            break;

                        case LibFormsType.LpiteTowers:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", GetMessageForkBs(LibFormsType.LpiteTowers, ctx)) + "\n\n";
                            break;

                        case LibFormsType.FaultLocs:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", GetMessageForkBs(LibFormsType.FaultLocs, ctx)) + "\n\n";
                            break;

                        case LibFormsType.DecSite:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", GetMessageForkBs(LibFormsType.DecSite, ctx)) + "\n\n";
                            break;

                        case LibFormsType.XSplit:
                            msgShow = ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.LibrariesChanged", ctx.CLabels.GetText("XFormM_GrdRisesCAD.Modules.XSplit")) + "\n\n";
                            break;
                    }

                    var lstResult = list.Where(p => p.Value == item).ToList();

                    // Names are separated by ", " and the one matching the last key ends with ".".
                    // For example, names A and B of one type give "A, B.".
                    var last = lstResult.Last();

                    foreach (var itemBT in lstResult)
                    {
                        msgShow += itemBT.Key;

                        if (itemBT.Key != last.Key)
                            msgShow += ", ";
                        else
                            msgShow += ".";
                    }
                }

                return msgShow;
            }
            catch (Exception e)
            {
                // Failures are logged with their context text, then rethrown with throw, so the
                // caller sees the original exception and stack trace.
                AppLog.CExceptionManual("Error checking references", e, null);
                throw;
            }
        }


        #region Cast

        /// <summary>
        /// Copies every listed field of an ElementEx into a new Elements entity, one to one. The
        /// result is not added to any context; a caller must add it and save for it to reach the
        /// database.
        /// </summary>
        public static XGSLabData.db.Elements CModelElementsToElements(XGSLab.ElementEx item)
        {
            XGSLabData.db.Elements elem = new Elements()
            {
                IDProject = item.IDProject,
                S_Source = item.S_Source,
                IDElectrode = item.IDElectrode,
                w = item.w,
                C = item.C,
                CMain = item.CMain,
                S = item.S,
                idx = item.idx,
                se = item.se,
                ly_xs = item.ly_xs,
                ly_ys = item.ly_ys,
                ly_zs = item.ly_zs,
                ly_xe = item.ly_xe,
                ly_ye = item.ly_ye,
                ly_ze = item.ly_ze,
                cs_d_m = item.cs_d_m,
                cs_tc_m = item.cs_tc_m,
                cs_deq_m = item.cs_deq_m,
                dv_l = item.dv_l,
                el_V_Re = item.el_V_Re,
                el_V_Im = item.el_V_Im,
                el_Ee_Re = item.el_Ee_Re,
                el_Ee_Im = item.el_Ee_Im,
                el_E_Re = item.el_E_Re,
                el_E_Im = item.el_E_Im,
                el_I_Re = item.el_I_Re,
                el_I_Im = item.el_I_Im,
                el_J_Re = item.el_J_Re,
                el_J_Im = item.el_J_Im,
                el_Je_Re = item.el_Je_Re,
                el_Je_Im = item.el_Je_Im,
                el_Z_Re = item.el_Z_Re,
                el_Z_Im = item.el_Z_Im,
                el_Zt_Re = item.el_Zt_Re,
                el_Zt_Im = item.el_Zt_Im,
                el_Zl_Re = item.el_Zl_Re,
                el_Zl_Im = item.el_Zl_Im,
                el_dKsr = item.el_dKsr,
                el_dKur = item.el_dKur,
                el_dKsi = item.el_dKsi,
                el_dKui = item.el_dKui,
                Enabled = item.Enabled,
                Tag = item.Tag,
                SiteName = item.SiteName,
                IDRef = item.IDRef,
                IDZone = item.IDZone
            };

            return elem;
        }

        #endregion

    }
}
