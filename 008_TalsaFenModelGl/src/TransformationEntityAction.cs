/*
 * Undo-redo record for a geometric transformation applied to a set of entities.
 * UndoRedoManager.EntitiesTransformation applies the transformation first and then records this
 * action, so undo applies the stored inverse to the same entity objects and redo applies the
 * transformation again. Both steps then regenerate and redraw the model.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;

namespace TalsaFen.ModelGl
{
    public class TransformationEntityAction : UndoRedoAction
    {
        #region Liste di variabili interne

        private Transformation Transform;
        private Transformation InverseTransform;
        private ModelDesign model;       
        private List<Entity> elist;

        #endregion Liste di variabili interne

        #region Metodi generici partenza e ritorno

        public TransformationEntityAction(ModelDesign mf, List<Entity> elist, Transformation t)
            : base(null)
        {
            model = mf;
            this.elist = new List<Entity>(elist); ;

            // Cloned so that later changes to the caller's Transformation do not alter what undo
            // and redo apply.
            Transform = (Transformation)t.Clone();

            InverseTransform = (Transformation)t.Clone();
            // The inverse is computed once here: for a translation by (5,0,0), undo moves the
            // entities by (-5,0,0).
            InverseTransform.Invert();
        }

        /// <summary>
        /// Riporta le entità nella posizione originale
        /// - Applica la trasformazione inversa
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public override bool MakeUndoAction(EntityList entities)
        {
            foreach (var e in elist)
                e.TransformBy(InverseTransform);

            // Regen rebuilds the entities' display data after their geometry changed, and
            // Invalidate asks the view to repaint.
            model.Entities.Regen();
            model.Invalidate();

            return true;
        }

        /// <summary>
        /// Riapplica la trasformazione alle entità
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public override bool MakeRedoAction(EntityList entities)
        {
            foreach (var e in elist)
                e.TransformBy(Transform);

            model.Entities.Regen();
            model.Invalidate();

            return true;
        }

        #endregion Metodi generici partenza e ritorno
    }
}
