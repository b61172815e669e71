using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using XGSLabData.db;
using PRIROBEXLibrary.Enums;

namespace A
{
    /// <summary>
    /// Reads the rows of the open project (the context of <see cref="IApplication.Project"/>) and saves it.
    /// Lists of elements come in pairs: the enabled rows, and the switched-off ones.
    /// </summary>
    public static class YB
    {
        private static GsDataEntities Ctx(IApplication app)
        {
            return app.Project.ctx;
        }

        /// <summary>The project's header row.</summary>
        public static ProjectInfo krv(IApplication app)
        {
            return Ctx(app).O("", app.Project.IDProject);
        }

        /// <summary>The project's variables (calculation settings) row.</summary>
        public static ProjectVariable krx(IApplication app)
        {
            return Ctx(app).iq(app.Project.IDProject);
        }

        // The same rows under the readable names some callers use.
        public static ProjectInfo GetProjectInfo(IApplication app) => krv(app);
        public static ProjectVariable GetProjectVariable(IApplication app) => krx(app);
        public static List<Conductors> GetConductors(IApplication app) => ksq(app);
        public static List<Connections> GetConnections(IApplication app) => kss(app);

        /// <summary>The volume shown in the 3D results, from the corners in the project's variables.</summary>
        public static ValvoZa.Classes.Graphic.VolumeVisualization krs(IApplication app)
        {
            return new ValvoZa.Classes.Graphic.VolumeVisualization(krx(app));
        }

        /// <summary>The plan area of the view, from the variables' visualization corners (as AVGetVVArea).</summary>
        public static ValvoZa.Classes.Graphic.AreaVisualization krt(IApplication app)
        {
            ProjectVariable variables = krx(app);
            return new ValvoZa.Classes.Graphic.AreaVisualization(variables.ly_vv_x1, variables.ly_vv_y1, variables.ly_vv_x2, variables.ly_vv_y2);
        }

        /// <summary>
        /// The enabled conductors' bounding box, 2x3: row 0 the least X and Y and the highest Z, row 1
        /// the greatest X and Y and the lowest Z; null without a project or conductors. The readable
        /// EFExtensions.CLimitsEnabled, which the panel (PPCEx.3) stores in CondsDiag at the same step.
        /// </summary>
        public static double[,] ksw(IApplication app)
        {
            if (app?.Project?.ctx == null) return null;
            List<Conductors> conductors = ksq(app);
            if (!conductors.Any()) return null;
            return new double[2, 3]
            {
                { conductors.Min(c => System.Math.Min(c.ly_Xs, c.ly_Xe)), conductors.Min(c => System.Math.Min(c.ly_Ys, c.ly_Ye)), conductors.Max(c => System.Math.Max(c.ly_Zs, c.ly_Ze)) },
                { conductors.Max(c => System.Math.Max(c.ly_Xs, c.ly_Xe)), conductors.Max(c => System.Math.Max(c.ly_Ys, c.ly_Ye)), conductors.Min(c => System.Math.Min(c.ly_Zs, c.ly_Ze)) }
            };
        }

        /// <summary>The soil parameters row.</summary>
        public static SoilParameter ksg(IApplication app)
        {
            return Ctx(app).O(app.Project.IDProject);
        }

        /// <summary>The line calculation settings row.</summary>
        public static PpvLc kse(IApplication app)
        {
            return Ctx(app).iz(app.Project.IDProject);
        }

        /// <summary>The reference points chosen for the results.</summary>
        public static RefSelection krz(IApplication app)
        {
            return Ctx(app).ir(app.Project.IDProject);
        }

        /// <summary>The time-domain settings row.</summary>
        public static TDParameter krw(IApplication app)
        {
            return Ctx(app).TDParameter.FirstOrDefault();
        }

        /// <summary>The enabled conductors.</summary>
        public static List<Conductors> ksq(IApplication app)
        {
            return Ctx(app).Conductors.Where(c => c.Enabled).ToList();
        }

        /// <summary>The switched-off conductors.</summary>
        public static List<Conductors> kta(IApplication app)
        {
            return Ctx(app).Conductors.Where(c => !c.Enabled).ToList();
        }

        /// <summary>The enabled segments.</summary>
        public static List<Segments> ksr(IApplication app)
        {
            return Ctx(app).Segments.Where(s => s.Enabled == true).ToList();
        }

        /// <summary>The switched-off segments.</summary>
        public static List<Segments> ktb(IApplication app)
        {
            return Ctx(app).Segments.Where(s => s.Enabled != true).ToList();
        }

        /// <summary>The enabled connections.</summary>
        public static List<Connections> kss(IApplication app)
        {
            return Ctx(app).Connections.Where(c => c.Enabled == true).ToList();
        }

        /// <summary>The connections of switched-off lines.</summary>
        public static List<Connections> ktc(IApplication app)
        {
            return Ctx(app).Connections.Where(c => c.Enabled != true).ToList();
        }

        /// <summary>The enabled cells of the network.</summary>
        public static List<NetsCell> ksu(IApplication app)
        {
            return Ctx(app).NetsCell.Where(c => c.Enabled).ToList();
        }

        /// <summary>The switched-off cells of the network.</summary>
        public static List<NetsCell> kte(IApplication app)
        {
            return Ctx(app).NetsCell.Where(c => !c.Enabled).ToList();
        }

        /// <summary>The enabled buses of the network.</summary>
        public static List<NetsBus> ktf(IApplication app)
        {
            return Ctx(app).NetsBus.Where(b => b.Enabled).ToList();
        }

        /// <summary>The switched-off buses of the network.</summary>
        public static List<NetsBus> NN(IApplication app)
        {
            return Ctx(app).NetsBus.Where(b => !b.Enabled).ToList();
        }

        /// <summary>The soil zones.</summary>
        public static List<SoilZoneItems> ksm(IApplication app)
        {
            return Ctx(app).SoilZoneItems.ToList();
        }

        /// <summary>The soil layers.</summary>
        public static List<SoilLayerItems> ksh(IApplication app)
        {
            return Ctx(app).SoilLayerItems.ToList();
        }

        /// <summary>The safety limits.</summary>
        public static List<Limits> ksl(IApplication app)
        {
            return Ctx(app).Limits.ToList();
        }

        /// <summary>The area calculation records of one kind (TypeAc), all of them when name is
        /// empty, else those of that name.</summary>
        public static List<PpvAc> ksy(IApplication app, string name, int type)
        {
            return Ctx(app).PpvAc.Where(p => p.TypeAc == type && (name == "" || p.Name == name)).ToList();
        }

        /// <summary>The first area calculation record of that name (any when empty) and kind (any
        /// when negative); null when the project has none.</summary>
        public static PpvAc ksx(IApplication app, string name = "", int type = -1)
        {
            return Ctx(app).PpvAc.FirstOrDefault(p => (type < 0 || p.TypeAc == type) && (name == "" || p.Name == name));
        }

        /// <summary>Writes the pending changes of the project to its database.</summary>
        public static void O(IApplication app)
        {
            Ctx(app).SaveChanges();
        }

        /// <summary>Writes the pending changes of the project to its database. The flag (false at
        /// all callers but one) is not read: what it chose is not known from its callers.</summary>
        public static void O(IApplication app, bool flag)
        {
            O(app);
        }

        /// <summary>Whether the project holds unsaved changes: of any row when entity is empty,
        /// else of the rows of that class.</summary>
        public static bool O(IApplication app, string entity)
        {
            return Ctx(app).ChangeTracker.Entries().Any(e => e.State != EntityState.Unchanged
                && (entity == "" || e.Entity.GetType().Name == entity));
        }

        /// <summary>The stored calculation region of that name and kind (Type, an EnumPPRes value;
        /// the shield's is HFX.IL with 4); null when the project has none.</summary>
        public static CalcRegion O(IApplication app, string name, int type)
        {
            return Ctx(app).CalcRegion.FirstOrDefault(r => r.Name == name && r.Type == type);
        }

        /// <summary>The parameters an export record takes over: the translation of the project's
        /// header row, whether the project's unit system (Settings.FN, as the exporting windows
        /// read it) is metric, and the schema version its Version table holds (the newest row by
        /// date, as XGSLab.EFExtensions.CDBVersion reads it; 0 with no row, as DatabaseUpgrader.hu).</summary>
        public static XmlExportParams kru(IApplication app)
        {
            ProjectInfo info = krv(app);
            XGSLabData.db.Version version = Ctx(app).Version.OrderByDescending(v => v.DateVersion).FirstOrDefault();
            return new XmlExportParams
            {
                TranslationX = info.TranslationX,
                TranslationY = info.TranslationY,
                IsMetric = app.Settings.NN,
                DbVersion = version == null ? 0 : version.Version1
            };
        }

        /// <summary>The project's shield parameters row (RPN reads its safety tolerance), through part
        /// 004's get-or-create reader of that row by project id.</summary>
        public static ShieldParams ksa(IApplication app)
        {
            return Ctx(app).iv(app.Project.IDProject);
        }

        /// <summary>
        /// An element of the drawing as a plain Elements row (a separate copy), as the storage
        /// turns OnElements into Elements before it writes them (FLN.IN: new Elements(item)); the
        /// main window's coil and tower-foot lists take it so.
        /// </summary>
        public static XGSLabData.db.Elements O(XGSLab.ElementEx element)
        {
            return new XGSLabData.db.Elements(element);
        }

        /// <summary>
        /// Exports the library of the given kind to a file (the library windows' export button; the
        /// main window runs it for every kind). True when it was exported.
        /// </summary>
        public static bool O(IApplication app, XGSLabGlobals.Enums.LibFormsType kind)
        {
            // The library file format is in no file.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Imports the library of the given kind from a file (the library windows' import button;
        /// the main window runs it for the electrodes, then for every kind). True when it was
        /// imported.
        /// </summary>
        public static bool AN(IApplication app, XGSLabGlobals.Enums.LibFormsType kind)
        {
            // The library file format is in no file.
            throw new System.NotSupportedException();
        }

        // The main window's project steps whose work is in no file.
        /// <summary>The Results3D module's step when a save finds no designed network (MainWindow.Windows).</summary>
        public static void QN(IApplication app)
        {
            // What Results3D does here is in no file.
            throw new System.NotSupportedException("YB.QN: the Results3D step of a save is in no file.");
        }

        /// <summary>The ShieldA module's step before its conductors are removed from the context (MainWindow.InitProject).</summary>
        public static void BN(IApplication app)
        {
            // What ShieldA does here is in no file.
            throw new System.NotSupportedException("YB.BN: the ShieldA step before the conductors' removal is in no file.");
        }

        /// <summary>Creates the DXF options of the project before its raster image is made (MainWindow.InitProject).</summary>
        public static void JN(IApplication app)
        {
            // The DXF options' content is in no file.
            throw new System.NotSupportedException("YB.JN: the project's DXF options are in no file.");
        }

        /// <summary>The first of the two project steps a calculation start runs (MainWindow.SaveAndRun EN).</summary>
        public static void VN(IApplication app)
        {
            // What this step does is in no file.
            throw new System.NotSupportedException("YB.VN: the first step of a calculation start is in no file.");
        }

        /// <summary>The second of the two project steps a calculation start runs (MainWindow.SaveAndRun EN).</summary>
        public static void IN(IApplication app)
        {
            // What this step does is in no file.
            throw new System.NotSupportedException("YB.IN: the second step of a calculation start is in no file.");
        }

        /// <summary>
        /// The limits step the project panel runs when a limit value is typed and the project has no limits row yet:
        /// the default limits rows of the project's zone model (XGSEntitiesBase.LoadLimits, under its callers' guard:
        /// only when the project has zones and the Limits table is completely empty), saved.
        /// </summary>
        public static void AN(IApplication app)
        {
            if (ksm(app).Any() && !ksl(app).Any())
            {
                XGSLabGlobals.Core.XGSEntitiesBase.LoadLimits(Ctx(app), app.SoilModelZone, app.Project.IDProject);
                O(app);
            }
        }
        /// <summary>The library check MNN runs before it makes a new short-circuit conductor (LibSC) row.</summary>
        public static void CheckLibrary(IApplication app)
        {
            // What the check looks at is in no file.
            throw new System.NotSupportedException("YB.CheckLibrary: the library check before a new LibSC row is in no file.");
        }
        /// <summary>The enabled buses of the network (ktf), under the name BVN.TagsImpedances's tag switch reads beside ksu's enabled cells.</summary>
        public static List<NetsBus> ksv(IApplication app) => ktf(app);
        /// <summary>The project step before the CAD manager rebuilds the whole drawing (CadManager.JN when every conductor is asked for).</summary>
        public static void UN(IApplication app)
        {
            // What this step does before the full rebuild is in no file.
            throw new System.NotSupportedException("YB.UN: the step before the drawing's full rebuild is in no file.");
        }
        /// <summary>
        /// Removes the project's soil layers before the layers of a scheduled soil text are added
        /// (GQN: "the existing layers are handled before the new ones are added to the local set, so
        /// that the list read back below holds the layers from this text"), as TT's
        /// ClearTemporarySoilLayers does before its rebuilt layers.
        /// </summary>
        public static void ktg(IApplication app)
        {
            Ctx(app).SoilLayerItems.RemoveRange(Ctx(app).SoilLayerItems.Where(f => f.IDProject == app.Project.IDProject).ToList());
        }
    }
}
