using System.Collections.Generic;
using System.Linq;
using A;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace XGSLab.Controls
{
    /// <summary>The open project's records the panel reads (through the project's context).</summary>
    internal static class DbHelper
    {
        public static Project GetCurrentProject(IApplication app) => app.Project;

        public static IEnumerable<Conductors> GetConductors(IApplication app) => app.Project.ctx.Conductors;

        /// <summary>The calculation regions of the type; with a name, only those of that name.</summary>
        public static List<CalcRegion> GetAreaRegions(IApplication app, string name, int type)
        {
            return app.Project.ctx.CalcRegion.Where(r => r.Type == type && (name == "" || r.Name == name)).ToList();
        }
    }

    internal static class ProjectQueries
    {
        public static IEnumerable<Conductors> GetConductors(IApplication app) => DbHelper.GetConductors(app);

        /// <summary>The project's line calculation settings (its one PpvLc record).</summary>
        public static PpvLc GetLineCalc(IApplication app) => app.Project.ctx.PpvLc.FirstOrDefault();
    }

    internal static class AppDataHelper
    {
        /// <summary>The project's information record (translation, geo reference ...).</summary>
        public static ProjectInfo GetProjectInfo(IApplication app) => app.Project.ctx.ProjectInfo.FirstOrDefault();

        public static List<NetsCell> GetNetsCells(IApplication app) => app.Project.ctx.NetsCell.ToList();

        /// <summary>Saves the project as YB.O does (the same arguments).</summary>
        public static void SaveDb(IApplication app, bool flag) => YB.O(app, flag);
    }

    /// <summary>The nets cells under the helper name the panel's nets results call it by.</summary>
    internal static class NetsHelper
    {
        public static List<NetsCell> GetNetsCells(IApplication app) => AppDataHelper.GetNetsCells(app);
    }

    internal static class PpvHelper
    {
        /// <summary>The project's area records of the result kind.</summary>
        public static List<PpvAc> GetPpvAc(IApplication app, EnumPPRes kind)
        {
            return app.Project.ctx.PpvAc.Where(p => p.TypeAc == (int)kind).ToList();
        }
    }

    internal static class PpvAcFactory
    {
        /// <summary>A new area record of the project with the name and result kind; added to the context when asked.</summary>
        public static PpvAc Create(GsDataEntities ctx, int projectId, string name, int type, bool add)
        {
            var record = new PpvAc { IDProject = projectId, Name = name, TypeAc = type };
            if (add)
                ctx.PpvAc.Add(record);
            return record;
        }
    }
}
