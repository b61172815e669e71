using System.Data.Entity.Core.EntityClient;
using System.Data.SqlServerCe;

namespace XGSLabData.Utils
{
    /// <summary>
    /// Connection strings for GsDataEntities: the model ships as resources of this assembly, the
    /// store is a SQL CE database file.
    /// </summary>
    public static class EFHelper
    {
        public const string Metadata = "res://*/GsData.csdl|res://*/GsData.ssdl|res://*/GsData.msl";

        /// <summary>The entity connection string for the project or library database in fileName.</summary>
        public static string GetConnectionString(string fileName)
        {
            var builder = new EntityConnectionStringBuilder
            {
                Metadata = Metadata,
                Provider = SqlCeProviderServices.ProviderInvariantName,
                ProviderConnectionString = "Data Source=" + fileName
            };
            return builder.ConnectionString;
        }
    }
}
