using System;
using XGSLabData.db;

// The entity helpers the mechanical data library window (MechanicalDataLibraryForm, written against another
// naming of the library windows) reaches as G (ValvoZa.EntityHelpers).
namespace ValvoZa
{
    public static class EntityHelpers
    {
        /// <summary>
        /// The text put after a column caption: ":" (the soil library window, SoilsLibraryForm, ends its
        /// captions with ":" the same way).
        /// </summary>
        public static string Cpf => ":";

        /// <summary>Reloads an entity from the database, dropping its unsaved changes.</summary>
        public static void ReloadEntity(GsDataEntities ctx, object entity)
        {
            ctx.Entry(entity).Reload();
        }

        /// <summary>The row code of a mechanical data library row (UFX.O(LibMechanicalData), UFX.CrcCodes).</summary>
        public static string CalculateCrcCode2(LibMechanicalData row) => A.UFX.O(row);

        public static void LoadLookupFormTypeData(GsDataEntities ctx, bool reload) => LoadLookup();
        public static void LoadLookupConTypeData(GsDataEntities ctx, bool reload) => LoadLookup();
        public static void LoadLookupMechShapeData(GsDataEntities ctx, bool reload) => LoadLookup();
        public static void LoadLookupMechBundleArrangementData(GsDataEntities ctx, bool reload) => LoadLookup();
        public static void LoadLookupMechCTypeData(GsDataEntities ctx, bool reload) => LoadLookup();
        public static void LoadLookupUnitsData(GsDataEntities ctx, bool reload) => LoadLookup();

        private static void LoadLookup()
        {
            // Which lookup tables (form, conductor, shape, bundle arrangement, cross-section type,
            // units) these load, and from where, is in no file.
            throw new NotSupportedException();
        }
    }
}
