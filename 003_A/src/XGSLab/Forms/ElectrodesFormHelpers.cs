using System.Collections;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;
using A;

namespace USER.Enums
{
    /// <summary>Field names of the electrode table's columns (properties of XGSLabData.db.Electrodes).</summary>
    public static class XGSLabElectrodesColumns
    {
        public const string NUM_ELECTRODE = nameof(XGSLabData.db.Electrodes.NumElectrode);
        public const string FORCED_VALUE = nameof(XGSLabData.db.Electrodes.ForcedValue);
        public const string PHI_J = nameof(XGSLabData.db.Electrodes.PhiJ);
        public const string VOLTAGE = nameof(XGSLabData.db.Electrodes.U);
        public const string PHI_V = nameof(XGSLabData.db.Electrodes.PhiU);
        public const string PHI_VOLTAGE = nameof(XGSLabData.db.Electrodes.PhiU);
    }

    /// <summary>Field names of the voltage columns of the electrode grid.</summary>
    public static class XGSLabGridElectrodesColumns
    {
        public const string VOLTAGE = nameof(XGSLabData.db.Electrodes.U);
        public const string PHI_VOLTAGE = nameof(XGSLabData.db.Electrodes.PhiU);
    }
}

namespace xlab.AppNamespace.Geometry
{
    /// <summary>Angle conversions.</summary>
    public static class Functions
    {
        public static double DegreeToRadian(double degrees) => XGSLabData.db.AngleConverter.DegToRad(degrees);
    }
}

namespace XGSLab.Forms
{
    /// <summary>Message boxes and text checks of the grid forms.</summary>
    internal static class Tools
    {
        public static void ShowErrorMessage(string message) => VL.ShowError(message);

        public static void ShowWarnMessage(string message) => VL.AN(message);

        /// <summary>True when the text is empty or equals the value that stands for empty.</summary>
        public static bool IsEmpty(string text, string emptyValue) => string.IsNullOrEmpty(text) || text == emptyValue;
    }

    /// <summary>Writes entities back through the project's context.</summary>
    internal static class DbTools
    {
        /// <summary>
        /// Marks the entity and the entities of its collections as changed and saves the context.
        /// </summary>
        public static void UpdateWithChildren(DbContext ctx, object entity)
        {
            MarkModified(ctx, entity);
            foreach (var property in entity.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(property.PropertyType) || property.GetIndexParameters().Length > 0)
                    continue;
                if (property.GetValue(entity) is IEnumerable children)
                    foreach (var child in children.Cast<object>().ToList())
                        MarkModified(ctx, child);
            }
            ctx.SaveChanges();
        }

        static void MarkModified(DbContext ctx, object entity)
        {
            var model = ((IObjectContextAdapter)ctx).ObjectContext.MetadataWorkspace;
            if (!model.GetItems<EntityType>(DataSpace.CSpace).Any(t => t.Name == entity.GetType().Name))
                return;
            var entry = ctx.Entry(entity);
            if (entry.State == EntityState.Detached)
                ctx.Set(entity.GetType()).Attach(entity);
            if (entry.State == EntityState.Unchanged)
                entry.State = EntityState.Modified;
        }
    }
}
