using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals.Enums;
using XGSLabGlobals;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// This is a helper class for finding temp items that no only the same description but
    /// also do not share the same CrcCode... This is for the synch process after libraries are edited
    /// or added in the main db
    /// </summary>
    public static partial class UFX
    {
        /// <summary>
        /// This function returns a list of temp items that need to be updated in the main db... 
        /// this keeps version of the library and the main db in synch, by returning what was changed, so it is only updated
        /// </summary>
        /// <param name="GS"></param>
        /// <param name="MainDB"></param>
        /// <param name="Form"></param>
        /// <returns></returns>
        public static List<KeyValuePair<string, int>> GetListOfItemsOutOfSynch(GsDataEntities GS, GsDataEntities MainDB, LibFormsType Form)
        {
            // Each pair holds the item description and the LibFormsType of its kind cast to int,
            // so a caller can tell which library table to update. An empty list means nothing of
            // this kind is out of synch, or the kind has no case here.
            List<KeyValuePair<string, int>> lValues = new List<KeyValuePair<string, int>>();

            // Only one library kind is checked per call. Values of Form with no case fall through
            // and return the empty list.
            switch (Form)
            {
                // A temp item is listed only when its description already exists in the main db
                // and no main db row of this kind has its CrcCode. The two lookups are
                // independent, so a match on CrcCode in any other row, even one with a different
                // description, keeps the item off the list.
                case LibFormsType.frmGSMats:
                    //search for materials in temp library not in the main db
                    foreach (var item in GS.LibMaterials.ToList())
                    {
                        //look fot an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibMaterials.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibMaterials.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSMats));
                    }
                    break;
                // This kind is never checked, so it always returns an empty list.
                case LibFormsType.frmGSMatsFlut:
                    break;
                // This case reads LibSoils, not an air table, and tags its results with
                // frmGSMatsFTAir.
                case LibFormsType.frmGSMatsFTAir://Soils
                    //search for materials wither temp for weather in main db or in temp
                    foreach (var item in GS.LibSoils.ToList())
                    {
                        //look fot an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibSoils.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibSoils.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSMatsFTAir));
                    }
                    break;
                case LibFormsType.frmGSWires:
                    // Each temp item runs two separate queries against the main db, so the cost
                    // grows with the temp library size times two round trips.
                    foreach (var item in GS.LibCables.ToList())
                    {
                        //look for an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibCables.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibCables.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSWires));
                    }
                    break;
                case LibFormsType.frmGSLine:
                    foreach (var item in GS.LibLines.ToList())
                    {
                        //look for an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibLines.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibLines.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSLine));
                    }
                    break;
                case LibFormsType.frmGSTransformer2W:
                    foreach (var item in GS.LibTransformers2W.ToList())
                    {
                        //look for an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibTransformers2W.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibTransformers2W.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSTransformer2W));
                    }
                    break;
                case LibFormsType.frmGSCond:
                    foreach (var item in GS.LibConductors.ToList())
                    {
                        //look for an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibConductors.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibConductors.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSCond));
                    }
                    break;
                case LibFormsType.frmGSTransformer3W:
                    foreach (var item in GS.LibTransformers3W.ToList())
                    {
                        //look for an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibTransformers3W.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibTransformers3W.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSTransformer3W));
                    }
                    break;
                // This case reads the LibSC table and tags its results with frmGSSec.
                case LibFormsType.frmGSSec://Sections
                    foreach (var item in GS.LibSC.ToList())
                    {
                        //look for an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibSC.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibSC.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSSec));
                    }
                    break;
                case LibFormsType.frmGSMach:
                    foreach (var item in GS.LibMechanicalData.ToList())
                    {
                        //look for an item in the main db that has the same name but or same name but a different CrcCode for the same material
                        if (MainDB.LibMechanicalData.FirstOrDefault(r => r.Description == item.Description) != null &&
                            MainDB.LibMechanicalData.FirstOrDefault(r => r.CrcCode == item.CrcCode) == null)
                            lValues.Add(new KeyValuePair<string, int>(item.Description, (int)LibFormsType.frmGSMach));
                    }
                    break;
            }
            // Duplicate descriptions in the temp library give one pair for each such temp item, so
            // the same description can appear more than once. Items whose description is new to
            // the main db are never returned by this method.
            return lValues;
        }

        /// <summary>
        /// Reloads an entity from the database, so its unsaved edits are dropped (MNN calls it
        /// ReloadEntity; the library, zone and nets windows revert their rows with it).
        /// </summary>
        public static void O(System.Data.Entity.DbContext context, object entity)
        {
            context.Entry(entity).Reload();
        }

        /// <summary>
        /// A new segment row copying a conductor, saved when save is true: GsDataEntityHelper's
        /// AddCopySegment (same parameters), which HG calls under this name for a conductor that
        /// has no stored segment.
        /// </summary>
        public static Segments O(GsDataEntities entities, Conductors conductor, bool save)
        {
            return XGSLabData.GsDataEntityHelper.AddCopySegment(entities, conductor, save);
        }
        /// <summary>Reloads an entity (O(context, entity)) under the name DK uses where its twins KT and NetsBusPage call O.</summary>
        public static void Update(System.Data.Entity.DbContext context, object entity) => O(context, entity);
    }
}
