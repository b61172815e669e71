/*
 * Undo-redo record for reversed entities that keeps its own lists of the modified and original
 * entities. Its undo and redo steps leave the entity list untouched and report success, so
 * UndoRedoManager moves the record between its stacks and raises its after-action event.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using System.Collections.Generic;

namespace TalsaFen.ModelGl
{
    public class ReverseEntityAction : UndoRedoAction
    {
        #region Liste di variabili interne

        private ModelDesign model;
        private List<Entity> entitiesModified;
        private List<Entity> entitiesOriginal;

        #endregion Liste di variabili interne

        #region Metodi generici partenza e ritorno

        public ReverseEntityAction(ModelDesign mf, List<Entity> entitiesModified, List<Entity> entitiesOriginal)
            : base(null)
        {
            model = mf;
            // New lists are built so that later additions or removals in the caller's lists do not
            // change what this record holds; the entities themselves stay shared.
            this.entitiesModified = new List<Entity>(entitiesModified);
            this.entitiesOriginal = new List<Entity>(entitiesOriginal);
        }

        /// <summary>
        /// Utilizzadi default _onMouseUndoAfterAction
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public override bool MakeUndoAction(EntityList entities)
        {
            // Undo in maniera default
            return true;
        }

        /// <summary>
        /// Utilizzadi default _onMouseUndoAfterAction
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public override bool MakeRedoAction(EntityList entities)
        {
            // Redo in maniera default
            return true;
        }

        #endregion Metodi generici partenza e ritorno
    }
}
