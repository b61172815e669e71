/*
 * Provides static helpers over the GsDataEntities Entity Framework context for network cells,
 * material libraries, segments and CAD layers. For a network cell, IDType selects the one child
 * entity (source, line, transformer, cable and so on) that is involved. DeleteDataFromContext
 * marks that child's port rows for deletion through the context, and DeleteData detaches the child
 * from the cell's collection; if both are used, DeleteDataFromContext has to run first, while the
 * child is still reachable. The material methods only build maps from source IDs to destination
 * IDs, matching on CRC code and normalized description. The segment and layer methods add tracked
 * rows and save only when asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using PRIROBEXLibrary;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using System.Data.Entity;

namespace XGSLabData
{
    public static partial class GsDataEntityHelper
    {
        #region "NetsCell"

        /// <summary>
        /// Removes the one child row that matches the cell's IDType from the cell's matching
        /// navigation collection and saves nothing. Calculadora cells and unlisted types are left
        /// untouched.
        /// </summary>
        public static void DeleteData(NetsCell netsCell)
        {
            // IDType is an int, so each case casts a NetsCellTypeMap member to compare; any other
            // value reaches default and does nothing.
            switch (netsCell.IDType)
            {
                case (int)NetsCellTypeMap.Calculadora:

                    break;

                case (int)NetsCellTypeMap.Fuente:

                    // SingleOrDefault returns null when no child carries this cell's ID and throws
                    // InvalidOperationException when two or more do, so a cell may own at most one
                    // child of its type.
                    NetsSource netsSource = netsCell.NetsSource.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsSource != null)
                    {
                        // Remove returns false when the item is not in the collection; the result
                        // is not used, here or in the cases below.
                        bool ok = netsCell.NetsSource.Remove(netsSource);
                    }

                    break;

                case (int)NetsCellTypeMap.VSI:

                    NetsIVS netsIVS = netsCell.NetsIVS.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsIVS != null)
                    {
                        bool ok = netsCell.NetsIVS.Remove(netsIVS);
                    }

                    break;

                case (int)NetsCellTypeMap.ICS:

                    NetsICS netsICS = netsCell.NetsICS.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsICS != null)
                    {
                        bool ok = netsCell.NetsICS.Remove(netsICS);
                    }

                    break;

                case (int)NetsCellTypeMap.ABCD:

                    NetsTransImp netsTrans = netsCell.NetsTransImp.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsTrans != null)
                    {
                        bool ok = netsCell.NetsTransImp.Remove(netsTrans);
                    }

                    break;

                case (int)NetsCellTypeMap.Linea:
                    NetsLine nline = netsCell.NetsLine.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (nline is not null) netsCell.NetsLine.Remove(nline);
                    break;

                case (int)NetsCellTypeMap.Cable:

                    NetsCable netCable = netsCell.NetsCable.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netCable != null)
                    {
                        bool ok = netsCell.NetsCable.Remove(netCable);
                    }

                    break;

                case (int)NetsCellTypeMap.TR:
                    NetsTransformer ntr = netsCell.NetsTransformer.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (ntr is not null) netsCell.NetsTransformer.Remove(ntr);
                    break;

                case (int)NetsCellTypeMap.TR3W:
                    NetsTransformer3W ntr3w = netsCell.NetsTransformer3W.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (ntr3w != null)
                    {
                        bool ok = netsCell.NetsTransformer3W.Remove(ntr3w);
                    }

                    break;

                case (int)NetsCellTypeMap.LongImp:

                    NetsLongImp netsLongImp = netsCell.NetsLongImp.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsLongImp != null)
                    {
                        bool ok = netsCell.NetsLongImp.Remove(netsLongImp);
                    }

                    break;

                case (int)NetsCellTypeMap.Hybrid:

                    NetsHybrid netsHyb = netsCell.NetsHybrid.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsHyb != null)
                    {
                        bool ok = netsCell.NetsHybrid.Remove(netsHyb);
                    }

                    break;

                default:
                    // No se esperaba otro caso.
                    break;
            }            
        }

        /// <summary>
        /// Marks every port row of the cell's type-specific child for deletion through the
        /// context's DbSets, leaving the child and the cell in place and saving nothing. It reaches
        /// the child through the cell's collection, so it finds nothing once DeleteData has removed
        /// that child.
        /// </summary>
        public static void DeleteDataFromContext(NetsCell netsCell, GsDataEntities dEntities)
        {
            switch (netsCell.IDType)
            {
                case (int)NetsCellTypeMap.Calculadora:

                    break;

                case (int)NetsCellTypeMap.Fuente:

                    NetsSource netsSource = netsCell.NetsSource.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsSource != null)
                    {
                        // ToList takes a snapshot first, because removing a port through the DbSet
                        // lets Entity Framework fix up navigation collections, which could change
                        // NetsSourcePorts during the loop and make enumeration throw.
                        foreach (NetsSourcePorts item in netsSource.NetsSourcePorts.ToList())
                        {
                            // DbSet.Remove marks the port as Deleted, or detaches it if it was
                            // Added and never saved; the returned entity is not used.
                            NetsSourcePorts nPorts = dEntities.NetsSourcePorts.Remove(item);
                        }
                    }

                    break;

                case (int)NetsCellTypeMap.VSI:

                    NetsIVS netsIVS = netsCell.NetsIVS.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsIVS != null)
                    {
                        foreach (NetsIVSPorts item in netsIVS.NetsIVSPorts.ToList())
                        {
                            NetsIVSPorts nPorts = dEntities.NetsIVSPorts.Remove(item);
                        }
                    }

                    break;

                case (int)NetsCellTypeMap.ICS:

                    NetsICS netsICS = netsCell.NetsICS.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsICS != null)
                    {
                        foreach (NetsICSPorts item in netsICS.NetsICSPorts.ToList())
                        {
                            NetsICSPorts nPorts = dEntities.NetsICSPorts.Remove(item);
                        }
                    }

                    break;

                case (int)NetsCellTypeMap.ABCD:

                    NetsTransImp netsTrans = netsCell.NetsTransImp.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsTrans != null)
                    {
                        foreach (NetsTransImpPorts item in netsTrans.NetsTransImpPorts.ToList())
                        {
                            NetsTransImpPorts nPorts = dEntities.NetsTransImpPorts.Remove(item);
                        }
                    }

                    break;

                case (int)NetsCellTypeMap.Linea:
                    
                    NetsLine netsLine = netsCell.NetsLine.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsLine is not null)
                    {
                        foreach (NetsLinePorts item in netsLine.NetsLinePorts.ToList())
                        {
                            NetsLinePorts nPorts = dEntities.NetsLinePorts.Remove(item);
                        }
                    }
                    break;

                case (int)NetsCellTypeMap.Cable:
                    
                    NetsCable netsCable = netsCell.NetsCable.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsCable != null)
                    {
                        foreach (NetsCablePorts item in netsCable.NetsCablePorts.ToList())
                        {
                            NetsCablePorts nPorts = dEntities.NetsCablePorts.Remove(item);
                        }
                    }
                    break;

                case (int)NetsCellTypeMap.TR:

                    NetsTransformer netsTr = netsCell.NetsTransformer.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsTr is not null)
                    {
                        foreach (NetsTransformerPorts nPorts in netsTr.NetsTransformerPorts.ToList())
                        {
                            NetsTransformerPorts nPPorts = dEntities.NetsTransformerPorts.Remove(nPorts);
                        }
                    }
                    break;

                case (int)NetsCellTypeMap.TR3W:
                    NetsTransformer3W netsTr3W = netsCell.NetsTransformer3W.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsTr3W is not null)
                    {
                        foreach (NetsTransformerPorts3W item in netsTr3W.NetsTransformerPorts3W.ToList())
                        {
                            NetsTransformerPorts3W nPorts = dEntities.NetsTransformerPorts3W.Remove(item);
                        }
                    }
                    break;

                case (int)NetsCellTypeMap.LongImp:

                    NetsLongImp netsLongImp = netsCell.NetsLongImp.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsLongImp != null)
                    {
                        foreach (NetsLongImpPorts item in netsLongImp.NetsLongImpPorts.ToList())
                        {
                            NetsLongImpPorts nPorts = dEntities.NetsLongImpPorts.Remove(item);
                        }
                    }

                    break;

                case (int)NetsCellTypeMap.Hybrid:

                    NetsHybrid netsHyb = netsCell.NetsHybrid.SingleOrDefault(p => p.IDCell == netsCell.ID);
                    if (netsHyb != null)
                    {
                        foreach (NetsHybridPorts item in netsHyb.NetsHybridPorts.ToList())
                        {
                            NetsHybridPorts nPorts = dEntities.NetsHybridPorts.Remove(item);
                        }
                    }

                    break;

                default:
                    // No se esperaba otro caso.
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Builds a map from each material ID in entSource to its ID in entDest without adding
        /// anything to entDest. A material matches when a destination row has the same CrcCode and
        /// the same Description after lower-casing and trimming trailing white space. Otherwise it
        /// gets the next ID above the destination maximum. Example: destination IDs up to 7 and
        /// source IDs 1, 2, 3, with 2 matching destination 4, give 1 to 8, 2 to 4, 3 to 9. Errors
        /// are logged and null is returned.
        /// </summary>
        public static Dictionary<int,int> AddDefaultLibMaterials(GsDataEntities entSource, GsDataEntities entDest)
        {
            try
            {
                // The int? cast makes Max return null on an empty table instead of throwing, and
                // ?? turns that into 0, so fresh IDs then start at 1.
                int newID = 0;

                // Diccionario de ID-OldID a ID-New

                Dictionary<int, int> dMatIDs = new Dictionary<int, int>();

                // Determinar el ultimo ID usado

                newID = entDest.LibMaterials.Max(p => (int?)p.ID) ?? 0;

                // Revisar si hay elementos en la base de datos.

                if (entDest.LibMaterials.Count() > 0)
                {
                    // A count cannot be negative, so case >= 1 covers every non-empty source and
                    // default runs only when the source table has no materials.
                    switch (entSource.LibMaterials.Count())
                    {
                        case >= 1:

                            #region Actualizar referencias
                            // Recorrer la lista

                            foreach (LibMaterials newMat in entSource.LibMaterials.ToList())
                            {
                                // Determinar si existe 
                                LibMaterials matInDest = entDest.LibMaterials.FirstOrDefault(p => p.CrcCode == newMat.CrcCode && (p.Description.ToLower().TrimEnd(new char[] { })) == (newMat.Description.ToLower().TrimEnd(new char[] { })));

                                // newID advances only on a miss, so matched materials use up no
                                // IDs and fresh IDs stay consecutive.
                                if (matInDest == null)
                                {
                                    newID += 1;

                                    // Dictionary.Add throws on a repeated key, so a duplicate
                                    // source ID ends in the catch block and a null result.
                                    dMatIDs.Add(newMat.ID, newID);
                                }
                                else
                                {
                                    // Actualizar referencia

                                    dMatIDs.Add(newMat.ID, matInDest.ID);
                                }
                            }
                            #endregion

                            break;

                        // Reached only with an empty source, so the loop below has nothing to map
                        // and the dictionary stays empty.
                        default:

                            #region Actualizar referencias en la base de datos 

                            // Recorrer la lista en Local

                            List<LibMaterials> lstMatInDest = entDest.LibMaterials.Local.ToList();
                            if (lstMatInDest.Any())
                            {
                                foreach (LibMaterials newMat in entSource.LibMaterials.ToList())
                                {
                                    LibMaterials lm = lstMatInDest.FirstOrDefault(p => p.CrcCode == newMat.CrcCode && (p.Description.ToLower().TrimEnd(new char[] { })) == (newMat.Description.ToLower().TrimEnd(new char[] { })));
                                    if(lm is not null) dMatIDs.Add(newMat.ID,lm.ID);
                                }
                            }
                            #endregion

                            break;
                    };
                }
                else
                {
                    // Taken when the destination table holds no rows: the steps are the same as
                    // above, but every lookup misses, so source IDs 5 and 9 map to 1 and 2.
                    switch (entSource.LibMaterials.Count())
                    {
                        case >= 1:

                            #region Actualizar referencias

                            // Recorrer la lista

                            foreach (LibMaterials newMat in entSource.LibMaterials.ToList())
                            {
                                // Determinar si existe 
                                LibMaterials matInDest = entDest.LibMaterials.FirstOrDefault(p => p.CrcCode == newMat.CrcCode && (p.Description.ToLower().TrimEnd(new char[] { })) == (newMat.Description.ToLower().TrimEnd(new char[] { })));

                                if (matInDest == null)
                                {
                                    newID += 1;

                                    dMatIDs.Add(newMat.ID, newID);
                                }
                                else
                                {
                                    // Actualizar referencia

                                    dMatIDs.Add(newMat.ID, matInDest.ID);
                                }
                            }
                            #endregion
                            break;

                        default:
                            #region Actualizar referencias en la base de datos 

                            // Recorrer la lista en Local

                            List<LibMaterials> lstMatInDest = entDest.LibMaterials.Local.ToList();

                            if (lstMatInDest.Any())
                            {
                                foreach (LibMaterials newMat in entSource.LibMaterials.ToList())
                                {
                                    LibMaterials lm = lstMatInDest.FirstOrDefault(p => p.CrcCode == newMat.CrcCode && (p.Description.ToLower().TrimEnd(new char[] { })) == (newMat.Description.ToLower().TrimEnd(new char[] { })));
                                    if (lm is not null) dMatIDs.Add(newMat.ID, lm.ID);
                                }
                            }
                            #endregion
                            break;
                    }
                }
                // Keys are source IDs and values are destination IDs, one entry for each source
                // material that was mapped.
                return dMatIDs;
            }
            catch (Exception er)
            {
                // The error is logged and swallowed; the null return is the caller's only signal.
                SystemLog.Error(LogFile.Error, er);
                return null;
            }
        }

        /// <summary>
        /// Maps each material in matSource to a destination ID using only the materials already
        /// tracked in entDest's Local view, with the same CrcCode and Description match. Unmatched
        /// materials keep their own ID: source IDs 3 and 6, with 6 matching tracked ID 2, give 3 to
        /// 3 and 6 to 2. With nothing tracked the map is empty. Errors are logged and null is
        /// returned.
        /// </summary>
        public static Dictionary<int, int> CopyDefaultLibMaterials(List<LibMaterials> matSource, GsDataEntities entDest)
        {
            try
            {
                // Diccionario de ID-OldID a ID-New

                Dictionary<int, int> dMatIDs = new Dictionary<int, int>();

                // Revisar si hay elementos en la base de datos.
                List<LibMaterials> matInDest = entDest.LibMaterials.Local.ToList();

                if (matInDest.Any())
                {
                    foreach (LibMaterials newMat in matSource.ToList())
                    {
                        // The match runs in memory, so a null Description on either side throws
                        // NullReferenceException and ends in the catch block.
                        LibMaterials lm = matInDest.FirstOrDefault(p => p.CrcCode == newMat.CrcCode && (p.Description.ToLower().TrimEnd(new char[] { })) == (newMat.Description.ToLower().TrimEnd(new char[] { })));
                        // An identity entry tells the caller the material keeps its ID in the
                        // destination.
                        if (lm is not null) dMatIDs.Add(newMat.ID, lm.ID);
                        else dMatIDs.Add(newMat.ID, newMat.ID);
                    }
                }

                return dMatIDs;
            }
            catch (Exception er)
            {
                SystemLog.Error(LogFile.Error, er);
                return null;
            }
        }

        #region "Segmentos"

        /// <summary>
        /// Adds a Segments row copied field by field from conductor C and saves at once unless Save
        /// is false. Only tracked entities are consulted. idx follows the largest idx among project
        /// 1 segments, and IDMain takes the ID of the first segment whose C equals C.IDMain, or 0
        /// if there is none. A null conductor returns null without touching the context.
        /// </summary>
        public static Segments AddCopySegment(this GsDataEntities entities, Conductors C, bool Save = true)
        {

            if (C == null) return null;

            // Actualizar el indice de los elementos: Max Index + 1

            int nextIndex = 0;

            // The guard skips the query on an empty Local view. The int? cast also gives 0 when
            // segments exist but none belong to project 1. Example: project 1 idx values 2 and 5
            // give nextIndex 5, so the copy gets idx 6.
            if (entities.Segments.Local.Count() > 0)
            {
                nextIndex = entities.Segments.Local.Where(p=>p.IDProject==1).Max(p => (int?)p.idx) ?? 0;
            }

            Segments seg = entities.Segments.Local.FirstOrDefault(p => p.C == C.IDMain);

            // 0 stands for no matching tracked segment.
            int newID = seg == null ? 0 : seg.ID;

            // Crear una copia del segmento :

            // Agregar ID de conductor de la carpeta superior.
            // Agregar el indice.

            Segments newCond = new Segments
            {
                IDProject = C.IDProject,
                C = C.ID,
                CMain = C.IDMain,
                idx = nextIndex + 1,

                IDMain = newID,
                E = C.E,
                SiteS = C.SiteS,
                SiteE = C.SiteE,
                dv_N = C.dv_N,
                ly_Xs = C.ly_Xs,
                ly_Ys = C.ly_Ys,
                ly_Zs = C.ly_Zs,
                ly_Xe = C.ly_Xe,
                ly_Ye = C.ly_Ye,
                ly_Ze = C.ly_Ze,
                ly_L = C.ly_L,
                ly_a = C.ly_a,
                el_Jes_Re = C.el_Jes_Re,
                el_Jes_Im = C.el_Jes_Im,
                el_Jee_Re = C.el_Jee_Re,
                el_Jee_Im = C.el_Jee_Im,
                el_zi_Re = C.el_zi_Re,
                el_zi_Im = C.el_zi_Im,
                el_Zes_Re = C.el_Zes_Re,
                el_Zes_Im = C.el_Zes_Im,
                el_VthLs = C.el_VthLs,
                el_Zee_Re = C.el_Zee_Re,
                el_Zee_Im = C.el_Zee_Im,
                el_VthLe = C.el_VthLe,
                el_Zets_Re = C.el_Zets_Re,
                el_Zets_Im = C.el_Zets_Im,
                el_VthTs = C.el_VthTs,
                el_Z0s = C.el_Z0s,
                el_Zete_Re = C.el_Zete_Re,
                el_Zete_Im = C.el_Zete_Im,
                el_VthTe = C.el_VthTe,
                el_Z0e = C.el_Z0e,
                el_yc_Re = C.el_yc_Re,
                el_yc_Im = C.el_yc_Im,
                el_Zs_Re = C.el_Zs_Re,
                el_Zs_Im = C.el_Zs_Im,
                el_Ze_Re = C.el_Ze_Re,
                el_Ze_Im = C.el_Ze_Im,
                el_refStart = C.el_refStart,
                el_refEnd = C.el_refEnd,
                el_ksi = C.el_ksi,
                el_kui = C.el_kui,
                el_ksr = C.el_ksr,
                el_kur = C.el_kur,
                el_V_Re_source = C.el_V_Re_source,
                el_V_Im_source = C.el_V_Im_source,
                el_I_Re_source = C.el_I_Re_source,
                el_I_Im_source = C.el_I_Im_source,
                el_Ees_Re = C.el_Ees_Re,
                el_Ees_Im = C.el_Ees_Im,
                el_Eee_Re = C.el_Eee_Re,
                el_Eee_Im = C.el_Eee_Im,
                el_J_Re_source = C.el_J_Re_source,
                el_J_Im_source = C.el_J_Im_source,
                Tag = C.Tag,
                source_type = C.source_type,
                Enabled = C.Enabled,
                IdCondType = C.IdCondType,
                IdCond = C.IdCond
            };

            // Add marks newCond as Added and returns the same instance, which is why newCond
            // itself is returned below.
            Segments addedConductor = entities.Segments.Add(newCond);

            // With Save false the row stays pending until the caller's own SaveChanges; the count
            // of saved rows is not used.
            if (Save)
            {
                int result = entities.SaveChanges();
            }

            return newCond;
        }

        #endregion

        #region "CAD - LAYERS"

        /// <summary>
        /// Adds a project 1 CadLayersOptions row for each CadLayers row that has none in the
        /// database yet, then saves unless Save is false. Layers flagged Background, Special or
        /// Hidden get FragmLev 0, and all others get 3.
        /// </summary>
        public static void AddDefaultCadLayersOptions(this GsDataEntities entities, bool Save = true)
        {
            #region Actualizar referencias en la base de datos 

            // Recorrer la lista de las opciones de las capas del projecto por defecto 

            foreach (CadLayers newOptLayers in entities.CadLayers.ToList())
            {
                // Buscar un layerOption en la base de datos.
                if (!entities.CadLayersOptions.Any(c => c.IDLayer == newOptLayers.ID))
                {
                    // Any one flag is enough: a layer marked only Special still counts as hidden
                    // and gets FragmLev 0.
                    bool hidden = (newOptLayers.Background || newOptLayers.Special || newOptLayers.Hidden) ? true : false;

                    CadLayersOptions strLayerOptions = new CadLayersOptions
                    {
                        IDLayer = newOptLayers.ID,
                        IDProject = 1,
                        FragmLev = hidden ? 0 : 3
                    };
                    // The Any check queries the database and does not see options added in this
                    // loop, but each layer is visited once, so a call adds at most one option per
                    // layer.
                    CadLayersOptions cLoptions = entities.CadLayersOptions.Add(strLayerOptions);
                }
            }

            #endregion

            if (Save)
            {
                int result = entities.SaveChanges();
            }
        }

        public static void UpdateCadLayersNames(this GsDataEntities entities)
        {
        }

        #endregion

        public static void UpdateCadLayersOptions(this GsDataEntities entities)
        {
        }

        /// <summary>
        /// Works on soils: every LibSoils row tracked in the context gets CrcCode from
        /// Utils.Crc.HashCode64 when its code is empty or null, or in every case when force is
        /// true. Nothing is saved here, and unlike the mapping methods, errors are logged and then
        /// rethrown.
        /// </summary>
        public static void AddDefaultLibMaterials(GsDataEntities entities, bool force = false)
        {
            try
            {
                // Only the Local view is read, so soils not loaded into the context keep their
                // codes.
                List<LibSoils> lstSoils = entities.LibSoils.Local.ToList();

                foreach (LibSoils itemSoil in lstSoils)
                {
                    if ((itemSoil.CrcCode == "") || (itemSoil.CrcCode == null) || (force))
                    {
                        // Actualizar elemento 
                        itemSoil.CrcCode = Utils.Crc.HashCode64(itemSoil);
                    }
                }
            }
            catch (Exception er)
            {
                SystemLog.Error(LogFile.Error, er);
                // throw; passes the original exception and stack trace on after logging.
                throw;
            }
        }

    }
}
