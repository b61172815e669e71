// Stand-in for SQL Server Compact's Entity Framework 6 provider (System.Data.SqlServerCe.4.0):
// provider manifest, SQL from EF command trees, and database file checks, over the SQLite-backed
// ADO.NET stand-in.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderServices : DbProviderServices
    {
        public const string ProviderInvariantName = "System.Data.SqlServerCe.4.0";
        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) => "4.0";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => new SqlCeProviderManifest();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new SqlCeCommand();
            var generator = new SqlCeSqlGenerator();
            command.CommandText = generator.Generate(commandTree);
            if (commandTree is DbQueryCommandTree || commandTree is DbFunctionCommandTree)
                foreach (var p in commandTree.Parameters)
                    command.Parameters.Add(new SqlCeParameter(p.Key, null) { DbType = SqlCeSqlGenerator.DbTypeOf(p.Value) });
            foreach (var p in generator.Values)
                command.Parameters.Add(p);
            return CreateCommandDefinition(command);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
            => File.Exists(connection.DataSource);

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
            => File.Delete(connection.DataSource);
    }

    internal sealed class SqlCeProviderManifest : DbXmlEnabledProviderManifest
    {
        internal SqlCeProviderManifest() : base(Load()) { }

        private static XmlReader Load()
            => XmlReader.Create(typeof(SqlCeProviderManifest).Assembly.GetManifestResourceStream("System.Data.SqlServerCe.ProviderManifest.xml"));

        /// <summary>
        /// Returns no store schema or mapping information, where the SQL Server Compact manifest
        /// supplies its store schema definition and mapping here.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) => null;

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            var edm = PrimitiveType.GetEdmPrimitiveType(kind);
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return storeType.EdmType.Name == "ntext"
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false)
                        : TypeUsage.CreateStringTypeUsage(edm, true, false, MaxLength(storeType, 4000));
                case PrimitiveTypeKind.Binary:
                    return storeType.EdmType.Name == "image"
                        ? TypeUsage.CreateBinaryTypeUsage(edm, false)
                        : TypeUsage.CreateBinaryTypeUsage(edm, false, MaxLength(storeType, 8000));
                case PrimitiveTypeKind.Decimal:
                    return storeType.Facets.TryGetValue("Precision", false, out Facet p) && p.Value is byte pr
                        && storeType.Facets.TryGetValue("Scale", false, out Facet s) && s.Value is byte sc
                        ? TypeUsage.CreateDecimalTypeUsage(edm, pr, sc) : TypeUsage.CreateDecimalTypeUsage(edm);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        private static int MaxLength(TypeUsage type, int fallback)
            => type.Facets.TryGetValue("MaxLength", false, out Facet f) && f.Value is int n ? n : fallback;

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            string name;
            switch (kind)
            {
                case PrimitiveTypeKind.Int32: name = "int"; break;
                case PrimitiveTypeKind.Int64: name = "bigint"; break;
                case PrimitiveTypeKind.Int16: name = "smallint"; break;
                case PrimitiveTypeKind.Byte: name = "tinyint"; break;
                case PrimitiveTypeKind.Boolean: name = "bit"; break;
                case PrimitiveTypeKind.Double: name = "float"; break;
                case PrimitiveTypeKind.Single: name = "real"; break;
                case PrimitiveTypeKind.Decimal: return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["numeric"]);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDateTimeTypeUsage(StoreTypeNameToStorePrimitiveType["datetime"], null);
                case PrimitiveTypeKind.Guid: name = "uniqueidentifier"; break;
                case PrimitiveTypeKind.String:
                    // Every string maps to ntext and every binary to image, whatever their length
                    // facets; the SQL Server Compact provider picks nvarchar or varbinary for
                    // bounded lengths.
                    return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["ntext"], true, false);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(StoreTypeNameToStorePrimitiveType["image"], false);
                default: throw new NotSupportedException("No SQL CE store type for " + kind);
            }
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }
    }
}
