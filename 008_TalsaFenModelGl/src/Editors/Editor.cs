/*
 * Base class for grip editors. Subclasses list their grips in EditPoints and start a maker from
 * MoveEditPoint. Terminate then swaps in the new entity with its selection and undo record. The
 * edited entity is selected while the editor is active and deselected by Disable.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Geometry;
using Entity = devDept.Eyeshot.Entities.Entity;

namespace TalsaFen.ModelGl.Editors
{
    public class Editor
    {
        #region Fields
        private Entity editedEntity;
        #endregion
        #region Constructors
        public Editor(Entity e)
        {
            EditedEntity = e;
            EditedEntity.Selected = true;
        }
        #endregion
        #region Properties
        public Entity EditedEntity
        {
            get { return editedEntity; }
            internal set { editedEntity = value; }
        }
        #endregion
        #region Methods
        public void Disable()
        {
            EditedEntity.Selected = false;
        }

        /// <summary>
        /// Grips farther than 1e-5 from pt. Every grip within that distance is dropped.
        /// </summary>
        protected List<Point3D> NotEditedPoints(Point3D pt)
        {
            return EditPoints().Where(p => pt.DistanceTo(p) > 0.00001).ToList();
        }

        /// <summary>
        /// Only the first grip within 1e-5 is removed, and its index goes to pos, or -1 if none
        /// match. Example: grips [A, B, A] with pt at A gives pos 0 and [B, A].
        /// </summary>
        protected List<Point3D> NotEditedPoints(Point3D pt, out int pos)
        {
            List<Point3D> npl = new List<Point3D>();
            List<Point3D> l = EditPoints();
            pos = -1;
            for (int i = 0; i < l.Count; i++)
                if (pt.DistanceTo(l[i]) > 0.00001 || pos != -1)
                    npl.Add(l[i]);
                else
                    pos = i;
            return npl;
        }

        public virtual List<Point3D> EditPoints()
        {
            return new List<Point3D>();
        }
        public virtual List<Point3D> MovePoints()
        {
            return new List<Point3D>();
        }
        public virtual void MoveEditPoint(ModelDesign md, Point3D pt)
        {
        }
        /// <summary>
        /// Order matters: selection and undo are recorded against the old entity before it is
        /// removed. EditedEntity then points at the replacement, so further drags edit the new
        /// entity.
        /// </summary>
        public virtual void Terminate(ModelDesign md, Entity entity)
        {
            entity.LayerName = EditedEntity.LayerName;
            md.callOnEditEntity(entity, EditedEntity);
            md.Edit.Selection.SetSelection(new List<Entity> { entity }, new List<Entity> { EditedEntity });
            md.UndoRedo.EntitiesModify(new List<Entity> { EditedEntity }, new List<Entity> { entity });
            md.Entities.Remove(EditedEntity);
            EditedEntity = entity;
        }
        #endregion
    }
}
