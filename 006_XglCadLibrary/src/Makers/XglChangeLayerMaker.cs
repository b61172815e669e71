/*
 * Moves the selected entities to a chosen layer as a modification. Terminate clones each selected
 * entity onto the target layer, but only when none of them is already there does it go on. It then
 * sets the layer in the properties, registers the clones with the draw box as modified and lets
 * the base maker finish. ModifyEntity gets old and new lists from ChangeLayer and passes them
 * through XglUtility.AssignParentExtrude2.
 */
using System.Collections.Generic;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using XglCadLibrary.Utility;

namespace XglCadLibrary.Makers
{
    public class XglChangeLayerMaker : ModifyPropertiesMaker
    {
        XglDrawBox _drawBox;
        Layer layer;
        public XglChangeLayerMaker(XglDrawBox drawBox, Layer layer, bool onSelected) : base(false, false, null)
        {
            _drawBox = drawBox;
            this.layer = layer;
            // With onSelected the session asks for no input, because the existing selection is
            // used; otherwise it asks for entities.
            InSession = onSelected ? new InputSession(InputSession.InputParamsType.Null)
                                   : new InputSession(InputSession.InputParamsType.Entity);
            Status = OperationStatus.SelectEntity;
            Description = Properties.Resources.TXT_ChangeLayer;
        }

        /// <summary>
        /// Returns the originals and their relayered clones in matching order, index k to index k.
        /// Each clone's ParentID is taken from its original's SourceID, and an empty selection
        /// gives two empty lists.
        /// </summary>
        public (List<Entity>, List<Entity>) ChangeLayer(ModelDesign md, EntityProperties p)
        {
            List<Entity> ents = md.GetSelected();
            List<Entity> oldEnts = new List<Entity>();
            List<Entity> newEnts = new List<Entity>();

            foreach (var ent in ents)
            {
                oldEnts.Add(ent);
                Entity es = (Entity)ent.Clone();
                if (es is IXglEntity)
                {                    
                    (es as IXglEntity).ParentID = (ent as IXglEntity).SourceID;
                }
                es.LayerName = layer.Name;
                newEnts.Add(es);
            }
            return (oldEnts, newEnts);
        }

        protected override (List<Entity>, List<Entity>) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            (List<Entity>, List<Entity>) ents = ChangeLayer(md, p);
            // When the first original is an XglConnection, nothing is changed and a pair of nulls
            // is returned.
            if (ents.Item1[0] is XglConnection)
                return (null, null);
            return XglUtility.AssignParentExtrude2(_drawBox, ents);
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            bool b = true;
            List<Entity> ents = new List<Entity>();
            foreach (var ent in md.GetSelected())
            {
                Entity es = (Entity)ent.Clone();
                if (es is IXglEntity)
                {
                    (es as IXglEntity).SourceID = (ent as IXglEntity).SourceID;
                }
                // b stays true only while every selected entity starts on a layer other than the
                // target, so one entity already on it cancels the whole change.
                b &= es.LayerName != layer.Name;
                es.LayerName = layer.Name;
                ents.Add(es);
            }

            if (ents.Count > 0 && b)
            {
                p.LayerName = layer.Name;
                if (_drawBox.AddOrRemoveModified(this, ents, ObjectOperations.Modified,
                                            null, null))
                {
                    Entity ex = base.Terminate(md, p, null);
                }
            }
 
            return null;
        }
    }
}
