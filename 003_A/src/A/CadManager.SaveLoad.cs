/*
 * Builds database records for a drawing's conductors, conductor joins, symbols and selected 3D
 * shapes, then writes the project's context. SaveJson walks the tagged conductors in fkx and finds
 * or creates a layer for each. It adds one CadEntities record per conductor, numbered from the
 * shared counter fka. It then adds records for each conductor's symbols, for joins from fky and
 * for enabled shapes, and ends with one SaveChanges through ProjectSaver. The id-list saves run a
 * per-id step for each distinct id, then save once and raise fld. The other methods set up the
 * default layers, clear layer options and drop orphan conductors or styles. Failures go as text
 * into fkq, which SaveJson and both id-list saves clear first, and each of these public methods
 * reports them through its return value.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XGSLabGlobals.Enums;
using XGSLabData.db;
using System.Security.Policy;
using System.Data.Entity;
using System.Windows.Forms;
using System.Drawing;
using devDept.Serialization;
using XglCadLibrary.Entities;
using XglCadLibrary.Classes.Layers;
using Newtonsoft.Json;
using XglCadLibrary.Classes;
using XglCadLibrary.Utility;

namespace A
{
    public partial class CadManager : KL
    {
        #region Properties
        //Layers
        public List<Entity> HideLayer { get; }
        #endregion

        #region Save/Load

        /// <summary>
        /// Returns true when no exception escapes and false after writing the error to fkq. When
        /// simple is true, new records are only added to the context and not passed to JN.
        /// sinChange is set only through SaveConductorStyle, and stays false otherwise.
        /// </summary>
        public bool SaveJson(bool simple, out bool sinChange)
        {
            // Clears the message list so that after this call it holds only this run's errors.
            fkq.Clear();
            sinChange = false;
            //Esta funcion se ejecuta de manera sincrona

            //Iniciamos agendo para manejar el porcentaje del item
            int pasos = 1;
            // pasos starts at 1, so the first finished item is passed to XN as step 1 of total.
            bool ret = true;

            //Cambiamos la configuracion predeterminada del contexto
            O.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
            // Change detection and validation stay off while many records are added. Both are
            // turned back on before SaveChanges, and again in finally so that a failure cannot
            // leave them off.
            O.Project.ctx.Configuration.ValidateOnSaveEnabled = false;

            try
            {
                // Local holds only the layers the context already tracks and makes no query. The
                // copy also receives the layers created below, so a later conductor with the same
                // tag finds the new layer instead of creating a second one.
                List<CadLayers> layers = fjs.CadLayers.Local.ToList();

                //Los fondos deben ser independientes a las layers, no es necesario que tengan una Layer propia
                var background = fjs.Background.Local.Where(x => x.Enabled == true).ToList();

                // Only enabled shapes get a Shape3D record further down, and only they count
                // towards total.
                var shapesSelected = fjs.Shape3D.Local.Where(x => x.Enabled == true).ToList();

                //Obtenemos la lista de Layers que significan 3D
                foreach (var layer in layers)
                {
                    // The OR keeps a Background flag that is already true. The Conductors,
                    // Background and Shapes layers are switched on whatever their stored value
                    // was.
                    layer.Background = (layer.Name == XglCadLayers.Conductors.ToString() ||
                        layer.Name == XglCadLayers.Background.ToString() ||
                        layer.Name == XglCadLayers.Shapes.ToString()) ||
                        layer.Background;
                }

                //Reestablecevoy el contador de pasos para la animación de guardado
                if (NN)
                {
                    base.XN(0, 0, "");
                }

                // True only when fkw is empty but fkx holds conductors. For example, fkw with 0
                // items and fkx with 5 gives true. The conductor styles are then saved first, and
                // after SaveChanges the background colours are stored as well.
                bool noCadEntities = !fkw.Any() && fkx.Any();
                if (noCadEntities)
                {
                    sinChange = SaveConductorStyle(true);
                }

                // Only conductors with a non-empty Tag and a ShapeAssociate above 0 get records.
                // Because of this, hasTag below is true for every item in this list.
                var lista = fkx.Where(x => !string.IsNullOrEmpty(x.Tag) && (x.ShapeAssociate) > 0).ToList();
                // A connection takes part only if at least one of its two ends is set.
                var conections = fky.Where(x => (x.EndCableGland != null || x.EndJumperWire != null)).ToList();

                // The sum of the four groups is passed as the step total. Backgrounds add steps
                // only when fkd is empty, so pasos can stay below total.
                int total = lista.Count + background.Count + conections.Count + shapesSelected.Count;
                if (NN)
                {
                    base.XN(total, 0, "");
                }

                /*************************************** Conductors ***********************************************/
                foreach (var condi in lista)
                {
                    CadLayers layer = null;
                    List<string> layername = null;
                    bool hasTag = !string.IsNullOrEmpty(condi.Tag);

                    // Layer lookup order: with no layer id (null or 0), the layer is found by the
                    // tag as its name. With an id above 0, it is found by id, and then by the tag
                    // if the id matches nothing.
                    if (hasTag && (condi.IDLayer == null || condi.IDLayer == 0))
                    {
                        layer = layers.FirstOrDefault(x => x.Name.Equals(condi.Tag));
                    }
                    else if (condi.IDLayer > 0)
                    {
                        layer = layers.FirstOrDefault(x => x.ID == condi.IDLayer);
                        if (layer == null && hasTag)
                        {
                            layer = layers.FirstOrDefault(x => x.Name.Equals(condi.Tag));
                        }
                    }

                    // When no layer is found, one is created. A conductor outside any group
                    // (IDMain 0) gets a layer named after its whole tag, with a random colour.
                    if (layer == null)
                    {
                        if (hasTag)
                        {
                            if (condi.IDMain == 0)
                            {
                                var layerD = UFX.AddOrUpdate(fjs, condi.Tag, Globals.ColorToFormatHtml(Globals.RandomColor()), true, false, false, false, true, Level.CAD);
                                layers.Add(layerD);
                                layer = layerD;
                            }
                            else
                            {
                                // Split always returns at least one element, so layername[0]
                                // exists even without an underscore. For example, "Grid_3" gives
                                // "Grid", and "Mesh" gives "Mesh".
                                layername = condi.Tag.Split('_').ToList();

                                foreach (var layerN in layers)
                                {
                                    // The first layer whose name occurs inside the prefix wins.
                                    // For example, with layers "G" and "Grid" in that order, the
                                    // prefix "Grid" is matched by "G". The order of the layers
                                    // therefore decides the result.
                                    if (layername[0].Contains(layerN.Name))
                                    {
                                        layer = layerN;
                                        break;
                                    }
                                }

                                if (layer == null)
                                {
                                    var layerD = UFX.AddOrUpdate(fjs, layername[0], Globals.ColorToFormatHtml(Globals.RandomColor()), true, false, false, false, true, Level.CAD);
                                    layers.Add(layerD);
                                    layer = layerD;
                                }
                            }
                        }
                    }


                    if (layer != null)
                    {
                        // The layer's id is written back onto the conductor, so the next save uses
                        // the id lookup.
                        condi.IDLayer = layer.ID;
                    }

                    if (layer == null)
                    {
                        // A conductor with no layer ends the whole save. The outer catch puts
                        // SAVINGCAD plus this message into fkq, and SaveJson returns false.
                        throw new Exception(Resources.CadLibraryStrings.CREATINGLAYER);
                    }

                    CadEntities pk = null;
                    // A group conductor (IDMain above 0) gets a record here only while its IdCad
                    // is 0. With IdCad null, neither branch is taken, pk stays null and no record
                    // is added.
                    if (condi.IDMain > 0 && condi.IdCad == 0)
                    {
                        // ly_a below TO_MM (1000) makes a Line and anything else a Mesh. For
                        // example, 500 gives Line and 1000 gives Mesh.
                        if (condi.ly_a < Globals.TO_MM)
                        {
                            // fka++ passes the current value and then increments it, so each
                            // record created in this run gets its own IdCad.
                            pk = ProcessConductorLine(condi, XglEntityType.Line, layer.Name, fka++);
                        }
                        else
                        {
                            pk = ProcessConductorLine(condi, XglEntityType.Mesh, layer.Name, fka++);
                        }


                        // Every conductor in lista with the same IDMain, condi included, is passed
                        // with pk as its zone. pk as CadXgcZone is null when pk is not a zone
                        // record. The returned records are not kept, and a member's exception goes
                        // to fkq without stopping the other members.
                        lista.Where(x => x.IDMain == condi.IDMain).ToList().ForEach(conductorx =>
                        {
                            try
                            {
                                if (conductorx.ly_a < Globals.TO_MM)
                                {
                                    ProcessConductorLine(conductorx, XglEntityType.Line, layer.Name, fka++, pk as CadXgcZone);
                                }
                                else
                                {
                                    ProcessConductorLine(conductorx, XglEntityType.Mesh, layer.Name, fka++, pk as CadXgcZone);
                                }
                            }
                            catch (Exception x)
                            {
                                fkq.Add(x.Message);
                            }
                        });
                    }
                    else if (condi.IDMain == 0)
                    {
                        if (condi.ly_a < Globals.TO_MM)
                        {
                            pk = ProcessConductorLine(condi, XglEntityType.Line, layer.Name, fka++);
                        }
                        else
                        {
                            pk = ProcessConductorLine(condi, XglEntityType.Mesh, layer?.Name ?? XglCadLayers.Null.ToString(), fka++);
                        }
                    }

                    if (pk != null)
                    {
                        // The record copies the conductor's Enabled flag.
                        pk.Enabled = condi.Enabled;

                        // The record is only tracked by the context here. It reaches the database
                        // at the SaveChanges after the loops.
                        var e = fjs.CadEntities.Add(pk);

                        if (!simple)
                        {
                            JN(pk, true);
                        }

                        // The conductor is linked to its record. The symbol step below reads this
                        // value through IdCad.Value, which throws if it is still null, and the
                        // outer catch then ends the save.
                        condi.IdCad = pk.IdCad;

                    }

                    // Each symbol of the conductor gets its own Symbol record on the conductor's
                    // layer. A layer with an empty name falls back to the Null layer.
                    _dh_joincond_symbol(condi).ForEach(x =>
                    {
                        x.LinkedIdCad = condi.IdCad.Value;

                        var y = new CadEntities
                        {
                            Type = (int)XglEntityType.Symbol,
                            LayerName = !string.IsNullOrEmpty(layer.Name) ? layer.Name : XglCadLayers.Null.ToString(),
                            Infos = VN(x, true)
                            ,
                            IdCad = fka++
                        };
                        y.Enabled = condi.Enabled;
                        pk = y;

                        fjs.CadEntities.Add(pk);


                        if (!simple)
                        {
                            JN(pk, true);
                        }

                        // This runs after VN has read the symbol's old IdCad, because it
                        // overwrites that id. For example, a symbol with IdCad 12 first gets its
                        // Infos from the placed symbol whose SourceID is 12, and then its IdCad
                        // becomes the new record's id, such as 40.
                        bool linked = JN(x, pk);
                    });

                    if (NN)
                    {
                        // The step counter advances once for each conductor, whether or not a
                        // record was made for it.
                        base.XN(total, pasos++, "");
                    }
                }

                /***************************************** Cluster *************************************************/
                foreach (var conection in conections)
                {
                    // The conductors of a connection are those whose ConductorKey equals the
                    // connection's ClusterCable.
                    var conductors = fkx.Where(x => x.ConductorKey == conection.ClusterCable).ToList();

                    // The connection stays enabled only if it and each of its conductors are
                    // enabled. For example, a connection set to true with conductors true and
                    // false becomes false, and that value is written back onto the connection.
                    bool enabled = conection.Enabled.Value;
                    foreach (var conductor in conductors)
                    {
                        enabled &= conductor.Enabled;
                    }
                    conection.Enabled = enabled;

                    // Only a connection with exactly two conductors gets a JoinConductors record.
                    // With 1 or 3 conductors no record is made, but the step is still counted.
                    if (conductors.Count == 2)
                    {
                        var cad = new CadEntities
                        {
                            Type = (int)XglEntityType.JoinConductors,
                            LayerName = XglCadLayers.Join_Conductors.ToString(),
                            Infos = GetConnectionInfo(conection),
                            IdCad = fka++,
                            Enabled = enabled

                        };

                        fjs.CadEntities.Add(cad);

                        if (!simple)
                        {
                            JN(cad, true);
                        }

                        conection.IdCad = cad.IdCad;
                    }

                    if (NN)
                    {
                        base.XN(total, pasos++, "");
                    }
                }

                /***************************************** Background *************************************************/
                if (fkd.Count == 0)
                {
                    // The loop runs over a copy because it removes each background from the list
                    // it is processing. Removing it from that list does not delete it from the
                    // context.
                    foreach (var fondo in background.ToList())
                    {
                        fkd.Add(CreateBackgroundLine(fondo, XglCadLayers.Conductors.ToString()));

                        //Elimina fondo despues de procesado
                        background.Remove(fondo);

                        if (NN)
                        {
                            base.XN(total, pasos++, "");
                        }

                    }
                }

                /*************************************** Background Project **********************************************/
                foreach (var shape in shapesSelected)
                {
                    // Each enabled shape gets a Shape3D record on the Shapes layer, always
                    // enabled, and the shape is linked back to it through IdCad.
                    var c = new CadEntities
                    {
                        Type = (int)XglEntityType.Shape3D,
                        LayerName = XglCadLayers.Shapes.ToString(),
                        Infos = SerializeShape(shape),
                        IdCad = fka++,
                        Enabled = true
                    };

                    var pk = fjs.CadEntities.Add(c);
                    shape.IdCad = c.IdCad;

                    if (NN)
                    {
                        base.XN(total, pasos++, "");
                    }
                }

                // Detection is switched back on before SaveChanges so that edits made while it was
                // off are found and written. Such edits include IDLayer, IdCad and Enabled on
                // entities the context already tracks.
                O.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                O.Project.ctx.Configuration.ValidateOnSaveEnabled = true;

                ProjectSaver.Save(O);

                // The background colours are stored only when there were no records in fkw at the
                // start and the Background table has rows.
                if (noCadEntities)
                {
                    if (fjs.Background.Any())
                    {
                        FormSaveColors.SaveColors(O);
                    }

                }

                ret = true;
            }
            catch (Exception ex)
            {
                fkq.Add(ErrorMessages.Format(Resources.CadLibraryStrings.SAVINGCAD, ex));
                ret = false;
            }
            finally
            {
                O.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                O.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
            }
            return ret;
        }



        #endregion

        #region Complements Json

        /// <summary>
        /// Returns true without doing anything for CC_Complements, and false for a value the switch
        /// does not list. On an exception, the message goes into result and the method returns
        /// false.
        /// </summary>
        public bool SaveCC(out string result, FieldsToCC cC = FieldsToCC.CC_Elements)
        {
            result = "";

            try
            {
                List<string> fields = new List<string>();

                switch (cC)
                {
                    case FieldsToCC.CC_Elements:
                        fields.Add(Resources.CadLibraryStrings.CC_Codes);
                        break;

                    case FieldsToCC.CC_LBSystem:
                        fields.Add(Resources.CadLibraryStrings.CC_LBSystem);
                        break;
                    case FieldsToCC.CC_GroundingAreas:
                        fields.Add(Resources.CadLibraryStrings.CC_GroundingAreas);
                        break;
                    case FieldsToCC.CC_Complements:
                        return true;

                    default:
                        return false;
                }

                // Every kind except CC_LBSystem adds three more fields. For example,
                // CC_GroundingAreas gives GroundingAreas, RodsWires, Connections and Voronoi,
                // while CC_LBSystem gives only its own field.
                if (cC != FieldsToCC.CC_LBSystem)
                {
                    fields.Add(Resources.CadLibraryStrings.CC_RodsWires);
                    fields.Add(Resources.CadLibraryStrings.CC_Connections);
                    fields.Add(Resources.CadLibraryStrings.CC_Voronoi);
                }

                // The fields are formatted in list order, and JN() runs only after all of them
                // succeed.
                fields.ForEach(FormatFields);

                JN();

                return true;

            }
            catch (Exception ex)
            {
                result = ex.Message;
                return false;
            }
        }

        #endregion

        #region Defaults

        /// <summary>
        /// Creates or updates the five default CAD layers in O.Project.ctx, each with a colour from
        /// the settings and a fallback colour. This method makes no SaveChanges call.
        /// </summary>
        public void SetDefaultCadLayers()
        {
            var nameDefault = XglCadLayers.Null.ToString();
            var colorDefault = Globals.ColorToFormatHtml(O.Settings.GetLayerColor(nameDefault, Color.Orange));

            CadLayers layerDefault = UFX.AddOrUpdate(O.Project.ctx, nameDefault, colorDefault, true, false, false, false, false, Level.CAD);

            nameDefault = XglCadLayers.Conductors.ToString();
            colorDefault = Globals.ColorToFormatHtml(O.Settings.GetLayerColor(nameDefault, Color.LightGray));

            CadLayers layerConductors = UFX.AddOrUpdate(O.Project.ctx, nameDefault, colorDefault, true, true, false, false, false, Level.CAD);

            nameDefault = XglCadLayers.Shapes.ToString();
            colorDefault = Globals.ColorToFormatHtml(O.Settings.GetLayerColor(nameDefault, Color.Aquamarine));
            CadLayers layerShapes = UFX.AddOrUpdate(O.Project.ctx, nameDefault, colorDefault, true, true, false, false, false, Level.CAD);

            nameDefault = XglCadLayers.Join_Conductors.ToString();
            colorDefault = Globals.ColorToFormatHtml(O.Settings.GetLayerColor(nameDefault, Color.Magenta));
            CadLayers layerJoinConductors = UFX.AddOrUpdate(O.Project.ctx, nameDefault, colorDefault, true, false, false, true, false, Level.CAD);

            nameDefault = XglCadLayers.Background.ToString();
            // The Background colour has its alpha set to 30 of 255, about 12 percent opaque,
            // before it is turned into text.
            colorDefault = Globals.ColorToFormatHtml(Globals.ColorA(O.Settings.GetLayerColor(nameDefault, Color.Orange), 30));//Transparency
            CadLayers FondoLayer = UFX.AddOrUpdate(O.Project.ctx, nameDefault, colorDefault, true, true, false, true, true, Level.CAD);
        }

        /// <summary>
        /// Drops local layers whose name matches no XglCadLayers name. It then removes
        /// option rows for every layer it visited, plus the rows with IDLayer 0. Saves only when
        /// save is true.
        /// </summary>
        public void SetDefaultLayers(bool save = true)
        {
            // The names of the XglCadLayers values are the only layer names this method keeps.
            List<string> names = new List<string>();
            foreach (var item in Enum.GetValues(typeof(XglCadLayers)))
            {
                names.Add(item.ToString());
            }

            var layers = fjs.CadLayers.Local;

            //Eliminamos todos los CADLayers que no sean utilizado, es decir, si no exite uno con ese ID
            foreach (var layer in layers.ToList())
            {
                // The loop runs over a copy because it removes layers from Local. Removing an
                // entity from Local makes the context delete it at the next SaveChanges.
                if (!names.Exists(x => x == layer.Name))
                {
                    layers.Remove(layer);
                }

                // This runs for every layer, kept or removed, and removes only the first matching
                // option row of each layer. The query goes to the database rather than to Local.
                var result = fjs.CadLayersOptions.FirstOrDefault(x => x.IDLayer == layer.ID);

                if (result != null)
                {
                    fjs.CadLayersOptions.Remove(result);
                }

            }

            //Eliminamos todos las colores temporales de las capas
            var tmps = fjs.CadLayersOptions.Where(x => x.IDLayer == 0).ToList();
            // The rows are listed first, so removing them does not change the sequence being
            // enumerated.
            foreach (var tmp in tmps)
            {
                var deltmp = fjs.CadLayersOptions.Remove(tmp);
            }

            if (save)
            {
                ProjectSaver.Save(O);
            }
        }

        #endregion

        #region Specialized Save

        /// <summary>
        /// An empty list returns true without calling StartLoading, saving or raising the event.
        /// Each id is handled with save set to false, and one SaveChanges follows when prune is
        /// true.
        /// </summary>
        public bool SaveTridimensional(List<int> ids, bool prune = true, bool raiseEvent = true)
        {
            fkq.Clear();
            bool ret = true;
            try
            {
                if (ids.Count == 0)
                {
                    return true;
                }

                fku.StartLoading();
                foreach (int id in ids)
                {
                    ret &= SaveTridimensional(id, false);
                }
                if (prune)
                {
                    ProjectSaver.Save(O);
                }
                if (raiseEvent)
                {
                    fld?.Invoke(this, new EventArgs());
                }

                ret = true;
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Duplicate ids are dropped before the loop. For example, 3, 3, 5 becomes 3, 5. An empty
        /// list returns true before anything else runs.
        /// </summary>
        public bool SaveCAD(List<int> ids, bool prune = true, bool raiseEvent = true, bool simple = false)
        {
            fkq.Clear();
            bool ret = true;

            if (ids.Count == 0)
            {
                return true;
            }

            //Valores distintos de ids
            ids = ids?.Distinct().ToList();

            try
            {
                //Se recaptura esto en caso de que haya cambios...
                if (simple)
                {
                    // In simple mode fkv is rebuilt as the records of fkw whose LayerName matches
                    // a layer name in fkm. A name that appears twice in fkm yields the same record
                    // twice.
                    fkv = fkw.Join(fkm, x => x.LayerName, y => y.Name, (x, y) => x).ToList();
                }

                fku.StartLoading();
                foreach (int ide in ids)
                {
                    // The two flags are read again for each id, so a change to fkz or fky by one
                    // call affects the next. A failed id makes the result false without stopping
                    // the loop.
                    ret &= SaveCAD(ide, simple, fkz.Count == 0, fky.Count == 0, false);
                }

                if (prune)
                {
                    ProjectSaver.Save(O);
                }
                if (raiseEvent)
                {
                    fld?.Invoke(this, new EventArgs());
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
        /// Runs the id-list save and then SaveJson in full (not simple). The returned value is
        /// SaveJson's success. With raiseEvent, fld can fire from SaveCAD and again here.
        /// </summary>
        public bool SaveCADAndJson(List<int> ids, bool prune = true, bool raiseEvent = true, bool simple = false)
        {
            bool ok;
            try
            {
                bool ret = SaveCAD(ids, prune, raiseEvent, simple);
                bool result = this.SaveJson(false, out ok);

                if (result && ids.Any() && raiseEvent)
                {
                    fld?.Invoke(this, new EventArgs());
                }

                // SaveJson's sinChange output is replaced here by its return value.
                ok = result;
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// A null list is treated as empty. The 3D data is saved with a SaveChanges but no event,
        /// and SaveJson runs even when the list is empty.
        /// </summary>
        public bool SaveCAD(List<int> ids = null)
        {
            bool ocp, sinCambio;
            try
            {
                if (ids == null)
                {
                    ids = new List<int>();
                }

                //Valores distintos de ids
                ids = ids?.Distinct().ToList();

                ocp = this.SaveTridimensional(ids, true, false);
                if (ocp)
                {
                    ocp = this.SaveJson(false, out sinCambio);
                    if (ocp)
                    {
                        // The event fires only when both saves succeed and at least one id was
                        // given. Clear empties the distinct copy made above, not the caller's
                        // list.
                        if (ids.Any())
                        {
                            ids.Clear();

                            fld?.Invoke(this, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                ocp = false;
            }
            return ocp;
        }

        #endregion

        #region Delete

        /// <summary>
        /// Removes each conductor that has an IdCad but no record in fkw with the same IdCad. For
        /// example, a conductor with IdCad 7 is removed when no record has IdCad 7. removed is true
        /// if at least one was dropped. SaveChanges runs even when nothing was removed.
        /// </summary>
        public bool DeleteOrphanConductors(out bool removed)
        {
            bool ret = true;
            removed = false;
            try
            {
                // The loop runs over a copy, because conductors are removed from fkx inside it.
                foreach (var conductor in fkx.Where(x => x.IdCad != null).ToList())
                {
                    if (fkw.FirstOrDefault(x => x.IdCad == conductor.IdCad) == null)
                    {
                        removed = true;
                        var del = fkx.Remove(conductor);
                    }
                }

                ProjectSaver.Save(O);
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                ret = false;
            }
            return ret;
        }

        public bool DeleteUnusedConductorStyles(bool TrackChanges = true)
        {
            bool ret = true;
            try
            {
                // Each conductor with StyleS null first passes through SaveConductorCustomStyle
                // without saving or raising an event, and is then removed from fkx. An exception
                // from any of them stops the rest and returns false.
                var tmp = fkx.Where(x => x.StyleS == null).ToList();

                foreach (var item in tmp.ToList())
                {
                    var result = SaveConductorCustomStyle(item, false, false);

                    var del = fkx.Remove(item);
                }

                // With TrackChanges false, the removals stay pending in the context until a later
                // SaveChanges.
                if (TrackChanges)
                {
                    ProjectSaver.Save(O);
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

        // The save's helpers under the names SaveJson and the specialized saves call.

        /// <summary>
        /// A conductor's CAD record (SaveJson): the same step as CreateCadEntity, which takes the
        /// same conductor, kind, layer name and id. A member of a conductor group is added against
        /// its group's zone record.
        /// </summary>
        private CadEntities ProcessConductorLine(Conductors conductor, XglEntityType type, string layerName, int idCad, CadXgcZone zone = null)
        {
            if (zone != null)
            {
                // How a group member's record joins its group's zone is in no file.
                throw new NotSupportedException("CadManager.ProcessConductorLine: adding a group member to its zone record is in no file.");
            }
            // With no zone, the record comes from CreateCadEntity with the same arguments.
            return CreateCadEntity(conductor, type, layerName, idCad);
        }

        /// <summary>Passes a new record on to the drawing (SaveJson, when not simple): EN(CadEntities, bool), the same step.</summary>
        private void JN(CadEntities record, bool update) => EN(record, update);

        /// <summary>Saves the 3D data of one drawn entity (SaveTridimensional's loop).</summary>
        private bool SaveTridimensional(int id, bool save)
        {
            // What one entity's 3D record holds is in no file.
            throw new NotSupportedException("CadManager.SaveTridimensional(int, bool): one entity's 3D record is in no file.");
        }

        /// <summary>Saves one drawn entity's CAD record (SaveCAD's loop; the flags say whether there are no symbols and no joins).</summary>
        private bool SaveCAD(int id, bool simple, bool noSymbols, bool noJoins, bool save)
        {
            // How one drawn entity becomes its CAD record is in no file (CadManager.RegenerateAndLayers's store of a drawn entity throws too).
            throw new NotSupportedException("CadManager.SaveCAD(int, ...): one drawn entity's CAD record is in no file.");
        }

        /// <summary>The zone record of a conductor group (IDMain), which its members join.</summary>
        private class CadXgcZone : CadEntities
        {
        }

        /// <summary>The symbols joined to a conductor (its ConductorSymbols rows), as kys reads them.</summary>
        private List<ConductorSymbols> _dh_joincond_symbol(Conductors conductor)
        {
            // A new list is built on each call, and it is empty when the conductor has no symbols.
            return fkz.Where(s => s.IdCond == conductor.ID).ToList();
        }

        /// <summary>
        /// The Infos of a conductor symbol's record (SaveJson): those of its drawn symbol (the placed
        /// symbol whose SourceID is the record's IdCad), as GetSymbolInfo writes them.
        /// </summary>
        private string VN(ConductorSymbols symbol, bool convertUnits)
        {
            // Entities that are not XglSymbol become null through as and are skipped. First throws
            // when no placed symbol has the matching SourceID, and in SaveJson that ends the whole
            // save.
            return GetSymbolInfo(fkl.First(s => (s as XglSymbol)?.SourceID == symbol.IdCad), convertUnits);
        }

        /// <summary>Links a conductor symbol to its new CAD record (the record's IdCad); true once linked.</summary>
        private bool JN(ConductorSymbols symbol, CadEntities record)
        {
            // The symbol's previous IdCad is overwritten, so any lookup by the old id, such as VN,
            // has to come first.
            symbol.IdCad = record.IdCad;
            return true;
        }

        /// <summary>Saves the conductors' styles before their first CAD records; true when nothing changed.</summary>
        private bool SaveConductorStyle(bool trackChanges)
        {
            // What a conductor style holds and how it is stored is in no file.
            throw new NotSupportedException("CadManager.SaveConductorStyle: the conductor style rule is in no file.");
        }

        /// <summary>Saves the custom style of a conductor that has none (DeleteUnusedConductorStyles).</summary>
        private bool SaveConductorCustomStyle(Conductors conductor, bool save, bool raiseEvent)
        {
            // What a conductor's custom style holds is in no file.
            throw new NotSupportedException("CadManager.SaveConductorCustomStyle: the conductor style rule is in no file.");
        }

        /// <summary>Formats one complement field (SaveCC).</summary>
        private void FormatFields(string field)
        {
            // The complement fields' format is in no file.
            throw new NotSupportedException("CadManager.FormatFields: the complement fields' format is in no file.");
        }

        /// <summary>Writes the project's context (the working database), as CadManager's own layer saves do.</summary>
        private static class ProjectSaver
        {
            public static void Save(IApplication app)
            {
                // A single SaveChanges writes every pending add, edit and delete in the context.
                // Its exceptions reach the callers' catch blocks.
                app.Project.ctx.SaveChanges();
            }
        }

        /// <summary>Saves the colours of the backgrounds after the first save (SaveJson).</summary>
        private static class FormSaveColors
        {
            public static void SaveColors(IApplication app)
            {
                // Which colours are stored after the first save, and where, is in no file.
                throw new NotSupportedException("CadManager.FormSaveColors.SaveColors: the background colours' store is in no file.");
            }
        }

        /// <summary>An error text for the message list: the caller's text and the exception's message, one per line.</summary>
        private static class ErrorMessages
        {
            public static string Format(string text, Exception ex)
            {
                // For example, the text "A" and an exception message "B" give "A", a line break,
                // and then "B".
                return text + Environment.NewLine + ex.Message;
            }
        }

        /// <summary>The colour helpers of the layer defaults.</summary>
        private static class Globals
        {
            /// <summary>Metres to millimetres.</summary>
            public const double TO_MM = 1000.0;

            /// <summary>
            /// One shared generator serves all calls, so colours created in quick succession do not
            /// come from freshly seeded generators.
            /// </summary>
            private static readonly Random random = new Random();

            /// <summary>Colour text of a colour, as layers store it (ColorText.O).</summary>
            public static string ColorToFormatHtml(Color color)
            {
                return ColorText.O(color);
            }

            /// <summary>A random opaque colour for a new layer.</summary>
            public static Color RandomColor()
            {
                // Each channel is 0 to 255, because Next(256) excludes 256, and the three-argument
                // FromArgb sets alpha to 255.
                return Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
            }

            /// <summary>The colour with the given alpha (0-255).</summary>
            public static Color ColorA(Color color, int alpha)
            {
                // The red, green and blue of color are kept and only alpha is replaced. For
                // example, alpha 30 gives about 12 percent opacity.
                return Color.FromArgb(alpha, color);
            }
        }
    }
}
