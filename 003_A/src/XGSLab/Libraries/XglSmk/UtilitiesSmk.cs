using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using XGSLabData.db;

namespace XGSLab.Libraries.XglSmk
{
    /// <summary>Helpers of the project's CAD layer tables.</summary>
    public static class UtilitiesSmk
    {
        /// <summary>
        /// Loads the project's CAD layers into the context (and, with withOptions, their option rows
        /// as well), so queries and lookups on the local sets see them; returns the layers.
        /// </summary>
        public static List<CadLayers> GetLayers(GsDataEntities ctx, bool withOptions)
        {
            ctx.CadLayers.Load();
            if (withOptions)
                ctx.CadLayersOptions.Load();
            return ctx.CadLayers.Local.ToList();
        }
    }
}
