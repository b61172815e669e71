/*
 * Serves as the base for makers that replace existing entities with modified ones. Terminate asks
 * the subclass's ModifyEntity for remove/add lists and lets the design validate them. It then
 * copies properties across, records one undo step and moves the selection to the new entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Drawing;

namespace TalsaFen.ModelGl.Makers.Modify
{
    /// <summary>
    /// Eyeshot - Entity modify maker
    /// </summary>
    public class ModifyMaker : Maker
    {
        #region Methods

        #region Constructors

        public ModifyMaker(bool repeat, bool ins, InputSession iSession=null) : base(repeat, ins, false, iSession) { }

        #endregion

        /// <summary>
        /// When the counts are equal, entities are paired by index and each new one takes its
        /// original's properties. Otherwise every new entity takes the first removed entity's
        /// properties, or curProperties when nothing was removed. For example, two removed and
        /// three added gives all three the first removed entity's properties.
        /// </summary>
        protected virtual void SetModifyProperties(List<Entity> toRemove, List<Entity> toAdd, EntityProperties curProperties)
        {
            if (toRemove.Count == toAdd.Count)
            {
                for (int i = 0; i < toRemove.Count; i++)
                {
                    EntityProperties entProp = new EntityProperties(toRemove[i]);
                    entProp.AssignToEntity(toAdd[i]);
                }
            }
            else
            {
                EntityProperties entProp = toRemove.Count > 0 ? new EntityProperties(toRemove[0]) : curProperties;
                for (int i = 0; i < toAdd.Count; i++)
                    entProp.AssignToEntity(toAdd[i]);
            }
        }

        /// <summary>
        /// Terminate maker 
        /// </summary>
        /// <param name="md">Model design</param>
        /// <param name="p">Entity properties</param>
        /// <param name="e">Last entity</param>
        /// <returns>Entity maked from maker</returns>
        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        { 
            var output = ModifyEntity(md, p);
            // Validation runs first, so it receives the lists even when they are null or empty.
            // The change is applied only when validation accepts it and at least one entity is
            // removed; otherwise the editor is reset.
            if (md.NotifyValidateModify(output.toRemove, output.toAdd) && output.toAdd != null && output.toRemove != null && output.toRemove.Count > 0)
            {
                for (int i = 0; i < output.toRemove.Count; i++)
                    output.toRemove[i].Selected = false;
                SetModifyProperties(output.toRemove, output.toAdd, md.Maker.Properties);
                md.UndoRedo.EntitiesModify(output.toRemove, output.toAdd);
                if (md.Edit != null)
                {
                    // Edit is enabled only for the selection call, and its previous state is
                    // restored afterwards.
                    bool en = md.Edit.Enable;
                    md.Edit.Enable = true;
                    md.Edit.Selection.SetSelection(output.toAdd, output.toRemove);
                    md.Edit.Enable = en;
                }
            }
            else md.Edit?.Reset();
            md.Invalidate();
            // Always returns null, because a modification does not produce one single new entity.
            return null;
        }


        /// <summary>
        /// By default there is no change: (null, null) makes Terminate apply nothing.
        /// </summary>
        protected virtual (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            return (null, null);
        }

        internal virtual void Preview(ModelDesign md, ModelViewport vp, Point3D point, Point mousePoint)
        {

        }

        #endregion

    }
}
