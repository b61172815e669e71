/*
 * Moves CAD data between the source lists fla and fkw (plus fjs), the lists this class keeps, and
 * a drawing file at the project's RN path. LoadFromDatabase rebuilds one group of lists per
 * CadDataKind by converting source records with UFX.O or kyi. SaveDrawing writes template blocks,
 * template entities and model entities to the file, and OpenDrawing reads the file's blocks back
 * and passes each block's entities to XN. Errors are collected in fkq rather than thrown, and
 * success is reported as a Boolean. fjs must be set before loading, and the Entities and XN loads
 * call SaveDrawing and OpenDrawing, so the project path must be ready for them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using XGSLabGlobals;
using TalsaFen.ModelGl;
using devDept.Eyeshot;
using devDept.Geometry;
using XglCadLibrary.Entities;
using XglCadLibrary;
using XglCadLibrary.Classes.Layers;
using XGSLabData.db;
using devDept.Eyeshot.Control;
using devDept.Graphics;
using devDept.Serialization;

namespace A
{
    public partial class CadManager : KL
    {
        #region Properties

        /// <summary>
        /// List<Entity>.
        /// </summary>
        public List<Entity> ModelEntities
        {
            // The getter hands out the stored list itself, not a copy, so changes made through it
            // reach SaveDrawing, which writes these entities after the template entities.
            get { return fke; }
            set { fke = value; }
        }

        /// <summary>
        /// List<Entity>.
        /// </summary>
        public List<Entity> TemplateEntities
        {
            // SaveDrawing creates a locked layer for each layer name these entities use that the
            // design lacks; ClearModel leaves this list untouched.
            get { return fkg; }
            set { fkg = value; }
        }

        /// <summary>
        /// List<Block>.
        /// </summary>
        public List<Block> TemplateBlocks
        {
            // SaveDrawing adds these blocks before any entity; ClearModel does not empty this
            // list.
            get { return fkf; }
            set { fkf = value; }
        }
        #endregion

        /// <summary>
        /// Gets the bspcementEntities.CadLayers TrueFalse into the FilteredLayers List<layers>.
        /// </summary>
        public Boolean LoadFromDatabase(CadDataKind kind)
        {
            // Reset first so fkq holds only this call's errors.
            fkq.Clear();
            // The check sits outside the try, so a missing fjs comes out as a thrown exception,
            // not as false with an entry in fkq.
            if (fjs == null)
            {
                throw new Exception(GDN.O(313606));
            }
            try
            {
                switch (kind)
                {
                    // Template-symbol layers are skipped; each other layer goes to fkn if it is a
                    // background layer, otherwise to fkm.
                    case CadDataKind.O: //Layers
                        fkm.Clear();
                        fkn.Clear();
                        foreach (var layer in fla.Where(x => !x.TemplateSymbol).ToList())
                        {
                            if (layer.Background)
                            {
                                fkn.Add(UFX.O(layer));
                            }
                            else
                            {
                                fkm.Add(UFX.O(layer));
                            }
                        }
                        break;
                    case CadDataKind.AN: //Entities
                        fkk.Clear(); fkl.Clear(); fki.Clear(); fkj.Clear();
                        // Collected once before the loop and used only to match entity layer
                        // names.
                        var MasterLayers = fla.Where(x => !x.TemplateSymbol).ToList();
                        var CadEntities = fkw.Where(x => !x.TemplateSymbol).ToList();
                        foreach (var ent in CadEntities)
                        {
                            var ei = kyi(ent);
                            // A record that kyi cannot convert is dropped without an error entry.
                            if (ei == null) continue;
                            // An entity on a layer named like a non-template layer goes only to
                            // fkj, even if it is a connection or symbol; for example an entity on
                            // layer "X" while layer "X" exists never reaches fkk, fkl or fki.
                            if (MasterLayers.Exists(e => e.Name == ei.LayerName))
                            {
                                fkj.Add(ei);
                                continue;
                            }
                            // The rest are sorted by converted type: connections to fkk with
                            // Enabled copied from the source record, symbols to fkl, anything else
                            // to fki.
                            if (ei is XglConnection connection)
                            {
                                (ei as XglConnection).Enabled = ent.Enabled;
                                fkk.Add(ei);
                            }
                            else if (ei is XglSymbol symbol)
                            {
                                fkl.Add(ei);
                            }
                            else
                            {
                                fki.Add(ei);
                            }
                        }
                        // Pending items in fkd are processed, the drawing file is rewritten, and
                        // the list is cleared only after the save succeeds, so a later reload
                        // does not process them again. A failed save returns false.
                        if (fkd.Count > 0)
                        {
                            XN(fkd);
                            if (!SaveDrawing(null)) return false;
                            fkd.Clear();
                        }
                        break;
                    case CadDataKind.JN: // Conexões
                        // Only the connections list is rebuilt; each converted entity is taken as
                        // an XglConnection so its Enabled flag can be copied.
                        fkk.Clear();
                        var CadEntities2 = fkw .Where(x => !x.TemplateSymbol).ToList();
                        foreach (var ent in CadEntities2)
                        {
                            var ei = kyi(ent);
                            if (ei == null) continue;
                            (ei as XglConnection).Enabled = ent.Enabled;
                            fkk.Add(ei);
                        }
                        break;
                    case CadDataKind.EN: //Templates
                        // Unlike the Entities case, every converted entity goes into fkl with no
                        // type or layer test.
                        fkl.Clear();
                        var CadEntities3 = fkw.Where(x => !x.TemplateSymbol).ToList();
                        foreach (var ent in CadEntities3)
                        {
                            var ei = kyi(ent);
                            if (ei != null) fkl.Add(ei);
                        }
                        break;
                    case CadDataKind.NN: // Equipamentos
                        // Same pattern as Templates, filling fkh with every converted entity.
                        fkh.Clear();
                        var CadEntities4 = fkw.Where(x => !x.TemplateSymbol).ToList();
                        foreach (var ent in CadEntities4)
                        {
                            var ei = kyi(ent);
                            if (ei != null) fkh.Add(ei);
                        }
                        break;
                    case CadDataKind.XN:
                        // RN() always runs; the drawing is opened and XN() run only when a file
                        // exists at the project's RN path.
                        RN();
                        if (File.Exists(this.O.Project.RN))
                        {
                            OpenDrawing();
                            this.XN();
                        }
                        break;
                    case CadDataKind.FN: // CustomViews
                        fkr.Clear();
                        // The view list is rebuilt from fjs.CadViews each time.
                        var customViews = fjs.CadViews.ToList();
                        foreach (var view in customViews)
                        {
                            // X, Y and Zpos form the focus point; pitch, yaw, roll and zoom are
                            // narrowed to float.
                            var pv = new XglCustomView
                            {
                                Name = view.Name,
                                FocusPoint = new Point3D(view.X, view.Y, view.Zpos),
                                Pitch = (float)view.Pitch,
                                Yaw = (float)view.Yaw,
                                Roll = (float)view.Roll,
                                Zoom = (float)view.Zoom
                            };
                            fkr.Add(pv);
                        }
                        break;
                }
                // A true result means the requested kind was loaded. A CadDataKind value with no case
                // also returns true without loading anything.
                return true;
            }
            catch (Exception ex)
            {
                // Lists already cleared or partly filled before the exception stay that way.
                fkq.Add(VL.O(GDN.O(313653), ex));
                return false;
            }
        }

        #region Template Drawing Methods

        public void SaveTemplate()
        {
        }

        /// <summary>
        /// Create or Open a Design and save all the entities and blocks to the design.
        /// </summary>
        public Boolean SaveDrawing(ReadAutodesk reader)
        {
            // Reset so fkq reflects only this save.
            fkq.Clear();
            try
            {
                var dm = new ExtFileSerializer();
                // A fresh design is built on each save, so nothing from an earlier save is carried
                // over except what the reader supplies.
                var design = new ModelDesign(true, true, null);
                design.InitializeViewports();
                design.CreateControl();

                // Load File
                reader?.AddTo(design);

                // Blocks and entities the reader brought in are discarded; anything else it added
                // to the design is kept.
                design.Blocks.Clear();
                design.Entities.Clear();

                // A layer name already in the design, from the reader or an earlier entity, is not
                // added twice; entities in fke get no layers created here.
                foreach (var item in fkg)
                {
                    if (!design.Layers.Any(x => x.Name == item.LayerName))
                    {
                        // Gray is used when O is null or no setting matches the key.
                        var layerClr = Color.Gray;
                        if (this.O != null)
                        {
                            // Keys are compared case-insensitively by lowering both sides; the
                            // first matching entry's value is parsed by ColorText.AN.
                            if (this.O.Settings.LayerColors.Any(x => x.Key.ToLower() == MasterKeys.LayerColor.AN.ToLower()))
                            {
                                layerClr = ColorText.AN(this.O.Settings.LayerColors.FirstOrDefault(x => x.Key.ToLower() == MasterKeys.LayerColor.AN.ToLower()).Value);
                            }
                        }
                        design.Layers.Add(new Layer(item.LayerName, layerClr) { Locked = true });
                    }
                }

                // Grava cadastro
                design.Blocks.AddRange(fkf);
                // Write order is blocks, then template entities, then model entities.
                design.Entities.AddRange(fkg);
                design.Entities.AddRange(fke);

                // Written to the same project path that OpenDrawing reads.
                design.SaveFile(this.O.Project.RN, null, contentType.GeometryAndTessellation, dm);
                return true;
            }
            catch (Exception ex)
            {
                // On any exception the error is recorded in fkq and false is returned.
                fkq.Add(VL.O(GDN.O(313670), ex));
                return false;
            }
        }

        /// <summary>
        /// Open a  Drawing and read entities and blocks to the arrays.
        /// </summary>
        public Boolean OpenDrawing()
        {
            ModelDesign design;
            try
            {
                var dm = new ExtFileSerializer();
                design = new ModelDesign(true, true, null);
                design.CreateControl();
                design.InitializeViewports();
                // Reads the file at the path SaveDrawing writes to; unlike the other methods, fkq
                // is not cleared first.
                design.OpenFile(this.O.Project.RN, null, null);

                // Blocks whose names start with "*" are left out, so only the remaining blocks are
                // scaled and passed to XN.
                var blocks = design.Blocks.Where(x => !x.Name.StartsWith("*")).ToList();

                // Scale text template
                foreach (var master in blocks)
                {
                    // The block's entities are copied into a list first, and that list is what
                    // gets transformed and handed to XN.
                    var objList = master.Entities.ToList();
                    // When fjt is false, every entity inside each block is scaled uniformly by
                    // ImperialConversion.AN on all three axes. The block geometry itself is changed, not a copy.
                    if (!fjt)
                    {
                        Transformation transTemplate = new Transformation();
                        transTemplate.Scaling(ImperialConversion.AN(1.0, true), ImperialConversion.AN(1.0, true), ImperialConversion.AN(1.0, true));

                        foreach (var item in objList)
                        {
                            item.TransformBy(transTemplate);
                        }
                    }

                    // Runs for every kept block, whether or not the scaling above ran.
                    XN(objList);
                }

                // Merged by name, so a text style or line type whose name is already present keeps
                // its existing entry and repeated opens add no duplicates.
                fks.AddRange(design.TextStyles.Where(ts => !fks.Contains(ts.Name)));
                fkt.AddRange(design.LineTypes.Where(lt => !fkt.Contains(lt.Name)));

                return true;
            }
            catch (Exception ex)
            {
                // Recorded under the same message id as a failed save.
                fkq.Add(VL.O(GDN.O(313670), ex));
                return false;
            }
        }

        /// <summary>
        /// Limpa as propriedades do Model.
        /// </summary>
        public void ClearModel()
        {
            // The ?. skips any list that was never created; the template lists fkf and fkg, the
            // pending list fkd and the error list fkq are not cleared here.
            fkt?.Clear();
            fks?.Clear();
            fkr?.Clear();
            fkn?.Clear();
            fkm?.Clear();
            fkj?.Clear();
            fki?.Clear();
            fkk?.Clear();
            fkl?.Clear();
            fkh?.Clear();
            fke?.Clear();
        }

        #endregion

        /// <summary>The keys of the settings the template load reads (a named hidden-text table, each entry
        /// "#" and its name, as the other named tables).</summary>
        private static class MasterKeys
        {
            internal static class LayerColor
            {
                /// <summary>
                /// Evaluates to "#LayerColor.AN", the key SaveDrawing looks up for the
                /// template-layer color.
                /// </summary>
                internal static string AN => "#" + nameof(LayerColor) + "." + nameof(AN);
            }
        }
    }
}
