using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using System.Collections.Generic;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Moves the block's member entities out of the drawing into a block definition and back again,
    /// keeping only the block reference in the drawing.
    /// </summary>
    public class NewBlockEntityAction : UndoRedoAction
    {
        #region Liste di variabili interne

        private Block block;
        private BlockKeyedCollection blocks;

        #endregion Liste di variabili interne

        #region Metodi generici partenza e ritorno

        public NewBlockEntityAction(Entity e, Block b, BlockKeyedCollection bl)
            : base(e)
        {
            block = b;
            blocks = bl;
        }

        /// <summary>
        /// Restituisce i carateri originali
        /// - Toglie il blocco
        /// - Aggiunge i carateri del blocco
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public override bool MakeUndoAction(EntityList entities)
        {
            // Undo drops the block definition and puts its member entities back, so the reference
            // passed to the constructor is assumed to be removed by the default handling.
            blocks.Remove(block);
            entities.AddRange(block.Entities);
            return true;
        }

        /// <summary>
        /// Restituisce i carateri di blocco
        /// - Aggiunge il blocco
        /// - Toglie i caratteri
        /// - Aggiunge il riferimento per il blocco
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public override bool MakeRedoAction(EntityList entities)
        {
            bool ret = true;
            // Returns false as soon as any member entity was not in the list, and the remaining
            // removals are then skipped by the short circuit.
            int i = blocks.Add(block);
            foreach (var o in block.Entities)
                ret = ret && entities.Remove(o);
            // The block reference given to the constructor is added back after its members are
            // removed.
            entities.Add(entity);
            return ret;
        }

        #endregion Metodi generici partenza e ritorno
    }
}
