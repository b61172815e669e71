/*
 * Keeps CAD drawing entities and their database records (CadEntities rows with an IdCad) in step
 * as entities are loaded, edited and removed. Load turns an entity into a record with a new IdCad,
 * stamps that id onto the entity, and routes it by entity kind and layer to the matching save
 * method. Edit and Remove find the record again through the stamped CadEntityID. DisableEntity,
 * EnableEntity and RemoveFromEntityLists keep the per-kind entity lists (fkk, fkl, fkh, fkj, fki)
 * and the list box (fku) matching those records. Errors are mostly caught and added as text to
 * fkq, which Load and Edit clear at the start of each call.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Text;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;

    using DevExpress.Utils.Extensions;

    using devDept.Graphics;
    using devDept.Graphics.Rendering;
    using devDept.Eyeshot;
    using devDept.Eyeshot.Control;
    using devDept.Eyeshot.Entities;
    using devDept.Eyeshot.Translators;
    using devDept.Geometry;
    using devDept.Serialization;
    using devDept.Eyeshot.Trackball;

    using devDept.Eyeshot.Completion;




    using Color = System.Drawing.Color;
    using Point = System.Drawing.Point;
    using SearchOption = System.IO.SearchOption;

    using XglCadLibrary;


    using XglCadLibrary.Classes;
    using XglCadLibrary.Entities;

    using XglCadLibrary.Forms;







    using XGSLabGlobals.Enums;

    using PRIROBEXLibrary.Classes;

    using db = XGSLabData.db;

    public partial class CadManager : KL
    {
        #region Özellikler

        public List<Entity> GroundedEntities { get; set; }

        public List<Entity> VerticalGroundEntities { get; set; }



        public List<Block> ErrorBlocks { get; set; }

        #endregion

        #region Genel Metodlar

        /// <summary>
        /// Registers one entity: builds a CadEntities record, adds it to fjs.CadEntities, writes
        /// its IdCad back onto the entity, colours and lists it, and then runs the save step for
        /// its kind when its layer is in fkm.
        /// </summary>
        public void Load(Entity entity, bool showInTreeView = true, bool updateListBox = true)
        {
            // fkq only holds the messages from this call, so callers read it after Load returns.
            fkq.Clear();

            if (entity == null) return;

            try
            {
                // fka is the next IdCad to hand out and is set up lazily: if the existing ids in
                // fkw are 3 and 7 it becomes 8, and if fkw is empty it becomes 1.
                if (fka == 0)
                {
                    fka = fkw.Any() ? fkw.Max(o => o.IdCad) + 1 : 1;
                }

                // The kind comes from the last dot-separated segment of the runtime type name, so
                // a class named XglPipe in any namespace parses as XglEntityType.XglPipe; a name
                // with no matching enum member becomes NotSupported.
                string[] entityTypes = entity.GetType().ToString().Split(new char[] { '.' });

                XglEntityType entityType = Enum.TryParse(entityTypes[entityTypes.Length - 1],
                out XglEntityType parsedType) ? parsedType : XglEntityType.NotSupported;

                // Eyeshot'tanjenerik entityler...
                if (entityType == XglEntityType.NotSupported)
                {
                    // Unsupported entities are kept in fke only and get no record and no
                    // CadEntityID.
                    fke.Add(entity);
                    return;
                }

                // fka++ runs here, before the empty-Infos check, so ids stay unique but a dropped
                // record leaves a gap in the numbering.
                db::CadEntities data = new db.CadEntities
                {
                    Type = (int)entityType,
                    LayerName = entityType == XglEntityType.NotSupported ? XglCadLayers.Yeni.ToString() : entity.LayerName,
                    IdCad = fka++,
                    Infos = SetInfos(entity, showInTreeView)
                };

                // Enabled is derived from the record after its Type, LayerName and Infos are
                // filled in.
                data.Enabled = SetEnabled(data);

                // An empty Infos ends the load without adding the record or stamping an id on the
                // entity, so Remove and Edit will not find it later.
                if (data.Infos == "") return;

                db.CadEntities datax = fjs.CadEntities.Add(data);
                if (updateListBox) GlobalFunctions.SetCadEntitiesChanged(O);

                // This stamped id is the only link that Remove, Edit and EntityUpdate use to find
                // the record again from the entity.
                EntityHelper.SetValue(entity, EntityValues.CadEntityID, data.IdCad);

                // Colours the entity and adds it to the list for its kind without touching the
                // list box. The list box refresh above has already been requested.
                DisableEntity(data, false);

                // When no layers are known yet, the default DXF layers are loaded first so the
                // layer check below has names to compare against.
                if (fkm.Count == 0)
                {
                    bool r = LoadLayers(EntityDataFiles.DefaultDxfFilePath);
                }

                // Layer names are compared case-insensitively. Entities on layers not in fkm keep
                // their record but skip the save step for their kind.
                if (fkm.Exists(o => o.Name.ToLower() == entity.LayerName.ToLower()))
                {
                    string lc_strErr = "";
                    // Kinds with no case here, such as XglShape, get no further save step.
                    switch ((XglEntityType)data.Type)
                    {
                        case XglEntityType.XglPipe:
                        case XglEntityType.XglConveyorPipe:
                        case XglEntityType.XglRailway:
                            bool retPipe = SavePipe(entity, data, showInTreeView, updateListBox, out lc_strErr, null);
                            break;
                        case XglEntityType.XglDoor:
                        case XglEntityType.XglOpening:
                        case XglEntityType.XglPump:
                        case XglEntityType.XglWall:
                            bool retDr = EditConnection(entity, data, showInTreeView, updateListBox, null);
                            break;
                        case XglEntityType.XglSymbol:
                            SavePline(entity, data);
                            break;
                        case XglEntityType.XglConnection:
                            bool retConnect = SaveConnection(entity, data);
                            break;
                    }

                    // lc_strErr can only be filled by the pipe branch; the other branches report
                    // through fkq themselves or by throwing.
                    if (lc_strErr != "") { fkq.Add(lc_strErr); }
                }
            }
            catch (Exception ex)
            {
                // An exception here leaves any work already done in place, such as the record
                // added to fjs.CadEntities or the id stamped on the entity, and only reports the
                // message.
                fkq.Add(ex.Message);
            }
        }

        #endregion
        #region Veri Tabanından Silme Metodları

        /// <summary>
        /// Removes an entity's record and the related data for its kind. An entity with no stamped
        /// CadEntityID, or whose id has no record in fkw, is left alone.
        /// </summary>
        public void Remove(Entity entity, bool updateListBox = true)
        {
            var cadEntityId = EntityHelper.GetValue(entity, EntityValues.CadEntityID);
            if (cadEntityId == null) return;
            var db = fkw.FirstOrDefault(o => o.IdCad == (int)cadEntityId);
            if (db == null) return;

            // The entity is taken out of its in-memory list before the cleanup for its kind runs,
            // and the list box is not touched here.
            RemoveFromEntityLists(db, false);

            if (fkm.Exists(o => o.Name.ToLower() == entity.LayerName.ToLower()))
            {
                // Cleanup for the kind only runs when the entity's layer is in fkm, matching the
                // condition under which Load ran the save step.
                switch ((XglEntityType)db.Type)
                {
                    case XglEntityType.XglPipe:
                    case XglEntityType.XglConveyorPipe:
                    case XglEntityType.XglRailway:
                    case XglEntityType.XglDoor:
                    case XglEntityType.XglOpening:
                    case XglEntityType.XglWall:
                    case XglEntityType.XglPump:
                        RemoveConductor(db.IdCad, false);
                        break;
                    case XglEntityType.XglConnection:
                        bool removed = RemoveConnection(db.IdCad, false);
                        break;
                    case XglEntityType.XglShape:
                        Remove(db, false);
                        break;
                    case XglEntityType.XglSymbol:
                        // For symbols this removes the symbol link row and the record. It throws
                        // when no conductor row exists, and that exception is not caught in this
                        // method.
                        SaveSymbol(db, false);
                        break;
                }
            }

            // The record is removed from fkw last, and the list box is refreshed once for the
            // whole removal.
            fkw.Remove(db);

            if (updateListBox) GlobalFunctions.SetCadEntitiesChanged(O);
        }

        /// <summary>
        /// Looks up the record by IdCad; a missing id gives null, which the record overload
        /// ignores.
        /// </summary>
        public void Remove(int idCad, bool updateListBox = true)
        {
            try
            {
                db::CadEntities db = fkw.FirstOrDefault(o => o.IdCad == idCad);

                Remove(db, updateListBox);
            }

            catch (Exception ex)
            {
                fkq.Add(ex.Message);
            }
        }

        /// <summary>
        /// Removes only the record from fkw. The entity lists and the data for its kind are left as
        /// they are.
        /// </summary>
        public void Remove(db::CadEntities db, bool updateListBox = true)
        {
            try
            {
                if (db == null) return;

                fkw.Remove(db);

                if (updateListBox)
                {
                    GlobalFunctions.SetCadEntitiesChanged(O);
                }
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
            }
        }
        #endregion
        #region Konnektor Kayıt Metodları

        /// <summary>
        /// Takes a symbol record out of use: restores its conductor through EditSymbol, drops its
        /// ConductorSymbols row from fkz, then removes the record. No link row means a silent
        /// return, but a missing conductor row throws.
        /// </summary>
        public void SaveSymbol(db.CadEntities data, bool updateListBox = true)
        {
            XglSymbol symbol = GetSymbol(data);

            db::ConductorSymbols symbolInter = fkz.FirstOrDefault(o => o.CadEntities == data);
            if (symbolInter == null) return;

            db::Conductors conductorInter = fkx.FirstOrDefault(o => o.CadEntities == data);
            if (conductorInter == null) throw new Exception("Loaders.SaveSymbol İletken tablosu bulunamadı");

            EditSymbol(symbol.SymbolType, symbolInter, conductorInter);

            // Injection valves also appear in the detail panel's injection point list, so that
            // list is refreshed after the edit.
            if (symbol.SymbolType == SymbolType.İnjectionValve)
            {
                pPipeManager.DetailPanel.RefreshInjPointsLcAcTSV(false, true);
            }

            bool removed = fkz.Remove(symbolInter);

            Remove(data, updateListBox);
        }

        #endregion

        #region Düzenliyen Metodlar

        /// <summary>
        /// Colours an entity from its record and, for IXglEntity types, stamps SourceID with the
        /// IdCad. It then adds the entity to the list for its kind unless an entry with the same
        /// SourceID (or, for the last group, the same reference) is already there.
        /// </summary>
        private void DisableEntity(db::CadEntities data, bool updateListBox = true)
        {
            Entity entity = GetEntity(data);

            if (entity == null) return;

            // Enabled entities follow their layer and disabled ones follow the entity with the
            // disabled colour; shapes always follow their layer.
            entity.ColorMethod = data.Enabled ? colorMethodType.byLayer : colorMethodType.byEntity;

            if (entity is XglShape)
            {
                entity.ColorMethod = colorMethodType.byLayer;
            }
            else
            {
                entity.Color = XglGlobalVars.DisabledColor;
            }

            // Entities that are not IXglEntity are coloured but never listed, because of the
            // return below.
            int cadEntityId = data.IdCad;

            if (entity is IXglEntity)
            {
                ((IXglEntity)entity).SourceID = cadEntityId;
            }
            else
                return;

            if (entity is XglConnection)
            {
                // A list that has not been created yet stops the method without adding anything.
                if (fkk == null) return;

                if (!fkk.Any(o => ((IXglEntity)o).SourceID == ((IXglEntity)entity).SourceID))
                {
                    fkk.Add(entity);
                    if (updateListBox) fku.EnableItem(cadEntityId);
                }
            }
            else if (entity is XglSymbol)
            {
                if (fkl == null) return;

                if (!fkl.Any(o => ((IXglEntity)o).SourceID == ((IXglEntity)entity).SourceID))
                {
                    fkl.Add(entity);
                    if (updateListBox) fku.EnableItem(cadEntityId);
                }
            }
            else if (entity is XglShape)
            {
                if (fkh == null) return;

                if (!fkh.Any(o => ((IXglEntity)o).SourceID == ((IXglEntity)entity).SourceID))
                {
                    fkh.Add(entity);
                    if (updateListBox) fku.EnableItem(cadEntityId);
                }
            }
            else
            {
                // Other kinds go to fkj when their record's layer is one of the fkn layers and to
                // fki otherwise, so the record's LayerName decides the list.
                var col = fkn.Any(o => o.Name.ToLower() == data.LayerName.ToLower()) ? fkj : fki;

                if (!((List<Entity>)col).Any(o => o == entity))
                {
                    ((List<Entity>)col).Add(entity);
                    if (updateListBox) fku.EnableItem(cadEntityId);
                }
            }
        }

        /// <summary>
        /// Recolours an entity after an edit and puts it back at its current index in its kind's
        /// list, marking it in the list box with fku.DisableItem. An entity not already in the list
        /// is not added, and Mesh and Brep entities are not looked up.
        /// </summary>
        private void EnableEntity(db::CadEntities data, bool updateListBox = true)
        {
            if (data == null) return;

            var entity = GetEntity(data);
            if (entity == null) return;

            entity.ColorMethod = data.Enabled ? colorMethodType.byLayer : colorMethodType.byEntity;
            if (entity is XglShape)
            {
                entity.ColorMethod = colorMethodType.byLayer;
            }
            else
            {
                entity.Color = XglGlobalVars.DisabledColor;
            }

            if (entity is XglConnection)
            {
                if (fkk == null) return;

                int indx = fkk.FindIndex(o => o == entity);

                if (indx != -1)
                {
                    fkk[indx] = entity;
                    if (updateListBox) fku.DisableItem(((IXglEntity)entity).SourceID);
                }
            }
            else if (entity is XglSymbol)
            {
                if (fkl == null) return;

                int indx = fkl.FindIndex(o => o == entity);

                if (indx != -1)
                {
                    fkl[indx] = entity;
                    if (updateListBox) fku.DisableItem(((IXglEntity)entity).SourceID);
                }
            }
            else if (entity is XglShape)
            {
                if (fkh == null) return;

                int indx = fkh.FindIndex(o => o == entity);

                if (indx != -1)
                {
                    fkh[indx] = entity;
                    if (updateListBox) fku.DisableItem(((IXglEntity)entity).SourceID);
                }
            }
            else if (!(entity is Mesh) && !(entity is Brep))
            {
                int indx = -1;

                // The same fkn layer test as in DisableEntity picks the list, so a record whose
                // LayerName has moved between fkm and fkn is searched for in the other list and
                // not found.
                var col = fkn.Any(o => o.Name.ToLower() == data.LayerName.ToLower()) ? fkj : fki;
                if (col == null) return;

                indx = col.FindIndex(o => o == entity);

                if (indx != -1)
                {
                    col[indx] = entity;
                    if (updateListBox) fku.DisableItem(((IXglEntity)entity).SourceID);
                }
            }
        }

        /// <summary>
        /// Detaches an entity from its kind's list by reference. Connections, symbols and the
        /// fkj/fki group are removed and their list box item dropped, while a shape stays at its
        /// index and its item goes through DisableItem. Mesh and Brep entities are not touched.
        /// </summary>
        private void RemoveFromEntityLists(db::CadEntities data, bool updateListBox = true)
        {
            if (data == null) return;

            var entity = GetEntity(data);
            if (entity == null) return;

            if (entity is XglConnection)
            {
                if (fkk == null) return;

                int indx = fkk.FindIndex(o => o == entity);

                if (indx != -1)
                {
                    fkk.RemoveAt(indx);
                    if (updateListBox) fku.RemoveItem(((IXglEntity)entity).SourceID);
                }
            }
            else if (entity is XglSymbol)
            {
                if (fkl == null) return;

                int indx = fkl.FindIndex(o => o == entity);

                if (indx != -1)
                {
                    fkl.RemoveAt(indx);
                    if (updateListBox) fku.RemoveItem(((IXglEntity)entity).SourceID);
                }
            }
            else if (entity is XglShape)
            {
                if (fkh == null) return;

                int indx = fkh.FindIndex(o => o == entity);

                if (indx != -1)
                {
                    fkh[indx] = entity;
                    if (updateListBox) fku.DisableItem(((IXglEntity)entity).SourceID);
                }
            }
            else if (!(entity is Mesh) && !(entity is Brep))
            {
                int indx = -1;

                var col = fkn.Any(o => o.Name.ToLower() == data.LayerName.ToLower()) ? fkj : fki;
                if (col == null) return;

                indx = col.FindIndex(o => o == entity);

                if (indx != -1)
                {
                    col.RemoveAt(indx);
                    if (updateListBox) fku.RemoveItem(((IXglEntity)entity).SourceID);
                }
            }
        }

        /// <summary>
        /// Finds an entry in fki by SourceID and removes it. Cast throws if any element of fki is
        /// not an IXglEntity.
        /// </summary>
        private void RemoveVerticalGroundEntity(int sourceId)
        {
            int indx = fki.Cast<IXglEntity>().ToList().FindIndex(o => o.SourceID == sourceId);

            if (indx != -1)
            {
                fki.RemoveAt(indx);
            }
        }

        /// <summary>
        /// Applies an edited entity to its record through EntityUpdate, refreshes its list entry,
        /// runs the edit step for its kind when its layer is in fkm, and then refreshes the entity.
        /// </summary>
        public void Edit(Entity entity, bool showInTreeView = true, bool updateListBox = true)
        {
            fkq.Clear();

            try
            {
                #region Veri Tabanı Db Eyeshot Entity Eşleştirmesi

                // Null means no record was updated (null entity, unknown id or empty Infos), and
                // the edit stops there with any message left in fkq.
                var data = EntityUpdate(entity, showInTreeView, updateListBox);

                if (data == null) return;

                EnableEntity(data, false);

                if (fkm.Exists(o => o.Name.ToLower() == entity.LayerName.ToLower()))
                {
                    switch ((XglEntityType)data.Type)
                    {
                        case XglEntityType.XglPipe:
                        case XglEntityType.XglConveyorPipe:
                        case XglEntityType.XglRailway:
                            bool ret1 = EditPipe(entity, data, showInTreeView, updateListBox);
                            break;
                        case XglEntityType.XglDoor:
                        case XglEntityType.XglOpening:
                            bool ret2 = SavePipe(entity, data, showInTreeView, updateListBox);
                            break;
                        case XglEntityType.XglWall:
                        case XglEntityType.XglPump:
                            bool ret3 = SaveDoor(entity, data, showInTreeView, updateListBox);
                            break;
                        case XglEntityType.XglConnection:
                            EditConnection(entity, data, updateListBox);
                            break;
                    }

                    // Only IXglEntity entities on an fkm layer are refreshed, after the step for
                    // their kind has run.
                    var xe = entity as XglCadLibrary.Entities.IXglEntity;
                    if (xe != null)
                    {
                        Refresh(xe);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
            }
        }

        #endregion
        #region Guncelleyen Metodlar

        /// <summary>
        /// Finds the record behind an entity and writes the entity's current Infos and, in some
        /// cases, its layer into it. Returns null when the entity is null, when no record matches,
        /// or when the new Infos is empty.
        /// </summary>
        private db::CadEntities EntityUpdate(Entity entity, bool showInTreeView = true, bool updateListBox = true)
        {
            if (entity == null) return null;

            var cadEntityId = EntityHelper.GetValue(entity, EntityValues.CadEntityID);

            db::CadEntities result = fkw.FirstOrDefault(o => o.IdCad == (int)cadEntityId);

            if (result == null)
            {
                fkq.Add("Loaders.EntityUpdate. Varlık veri tabanında bulanamadı!");
                return null;
            }

            string infos = SetInfos(entity, showInTreeView);

            // The entity's layer is looked up among the drawing layers (fkm) and the background
            // layers (fkn); the record takes its name when it is in exactly one of them.
            bool existsLayer = fkm.Any(o => o.Name.ToLower() == entity.LayerName.ToLower());
            bool existsLayerVary = fkn.Any(o => o.Name.ToLower() == entity.LayerName.ToLower());

            // Example: a layer only in fkm or only in fkn is copied to the record, while a layer
            // in both or in neither leaves LayerName unchanged. Shapes and connections never have
            // their layer copied.
            if ((existsLayer || existsLayerVary) && !(existsLayer && existsLayerVary) &&
                           entity is XglShape == false &&
                           entity is XglConnection == false)
            {
                result.LayerName = entity.LayerName;
            }

            // The new Infos is written to the record only after this check, so an empty one
            // leaves the stored value as it was.
            if (infos == "") return null;
            result.Infos = infos;

            // The list box refresh is only requested once the record has really changed.
            if (updateListBox) GlobalFunctions.SetCadEntitiesChanged(O);

            return result;
        }

        #endregion
        #region Konektor Kayıt Metodları

        /// <summary>
        /// Accepts only LinearPath entities and passes the work to UpdatePipe. Any exception
        /// becomes a message in fkq and a false result.
        /// </summary>
        private bool SavePipe(Entity entity, db::CadEntities data, bool showInTreeView = true, bool updateListBox = true)
        {
            bool ret = true;

            try
            {
                if (entity == null) { return false; }
                if (!(entity is LinearPath))
                {
                    fkq.Add("Loaders.SaveOpening .Hat türünde değil!");
                    return false;
                }

                ret = UpdatePipe(entity, data, showInTreeView, updateListBox);

                if (updateListBox)
                {
                    GlobalFunctions.SetCadEntitiesChanged(O);
                }
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Saves a circle or arc entity: it needs a layer in fla with exactly the same name
        /// (compared case-sensitively, unlike the fkm checks), edits the connections for the entity
        /// and its linked conductors, and then creates symbol records for the injection points of
        /// conductors under it.
        /// </summary>
        private bool SaveDoor(Entity drawn, db::CadEntities data, bool showInTreeView = true, bool updateListBox = true)
        {
            bool ret = true;

            try
            {
                if (drawn == null) return false;

                if (!(drawn is XglCircle || drawn is XglArc))
                {
                    fkq.Add("Loaders.SaveOpening .Hat türünde değil!");
                    return false;
                }

                db::CadLayers layer = fla.FirstOrDefault(o => o.Name == drawn.LayerName);
                if (layer == null) { throw new Exception("Loaders.SaveOpening .Layer bulunamadı!!"); }

                IXglEntity constEntity = drawn as IXglEntity;

                // The entity's ParentID is set to its own SourceID, and that same id is used below
                // to find the conductors whose ParentIDCad points at it.
                int parentId = constEntity.SourceID;

                constEntity.ParentID = parentId;

                // ToList takes a snapshot of the conductors linked by LinkedIdCad before
                // EditConnection runs, so edits made during the loop do not change which
                // conductors are visited.
                List<db.Conductors> conductors = fkx.Where(o => o.LinkedIdCad == constEntity.SourceID).ToList();

                ret = EditConnection(drawn, data, showInTreeView, updateListBox, conductors);

                foreach (db.Conductors conductor in conductors)
                {
                    bool retC = EditConnection(conductor, updateListBox);
                }

                // This refresh is requested whatever updateListBox says, and it is requested again
                // at the end when updateListBox is true.
                GlobalFunctions.SetCadEntitiesChanged(O);

                foreach (db.Conductors conductor in fkx.Where(o => o.ParentIDCad == parentId).ToList())
                {
                    foreach (XglSymbol symbol in GetInjPoints(conductor))
                    {
                        // Each injection point symbol is tied to its conductor through LinkedIdCad
                        // before it is serialised into the new record's Infos.
                        symbol.LinkedIdCad = (int)conductor.IdCad;

                        // The data parameter is reused for each new symbol record. Each record
                        // takes a fresh id from fka, the layer name (or AnaHat when that name is
                        // empty), and the conductor's Enabled value, whose cast throws when
                        // Enabled is null and is then reported through fkq.
                        data = new db.CadEntities
                        {
                            Type = (int)XglEntityType.XglSymbol,
                            LayerName = (string.IsNullOrEmpty(layer.Name)) ? XglCadLayers.AnaHat.ToString() : layer.Name,
                            Infos = EntityToJson(symbol, true),
                            IdCad = fka++,
                            Enabled = (bool)conductor.Enabled
                        };

                        db.CadEntities retD = fjs.CadEntities.Add(data);
                        // Unlike in Load, the list box is updated here once for every symbol
                        // added.
                        DisableEntity(data, true);

                        bool retDs = SavePline(symbol, data);
                    }
                }
                if (updateListBox)
                {
                    GlobalFunctions.SetCadEntitiesChanged(O);
                }
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                ret = false;
            }
            return ret;
        }
        #endregion
    }
}
