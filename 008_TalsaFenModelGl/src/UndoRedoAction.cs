/*
 * Undo and redo steps applied to an EntityList. Each action keeps references to the entities
 * involved: undo reverses the change and redo reapplies it, each returning a success flag. The
 * base class returns false for both. Subclasses cover adding one or several entities, removing
 * one, and swapping one set of entities for another.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using System.Collections.Generic;

namespace TalsaFen.ModelGl
{
    public class UndoRedoAction
    {
        public Entity entity;

        public UndoRedoAction(Entity e)
        {
            this.entity = e;
        }

        public virtual bool MakeUndoAction(EntityList entities)
        {
            return false;
        }

        public virtual bool MakeRedoAction(EntityList entities)
        {
            return false;
        }
    }


    public class AddEntityAction : UndoRedoAction
    {
        public AddEntityAction(Entity e) : base(e) { }

        public override bool MakeUndoAction(EntityList entities)
        {
            // Passes on Remove's result, so undo reports false when the entity is no longer in the
            // list.
            return entities.Remove(this.entity);
        }

        public override bool MakeRedoAction(EntityList entities)
        {
            entities.Add(this.entity);
            return true;
        }
    }

    public class AddEntitiesAction : UndoRedoAction
    {
        public List<Entity> EntitiesList { get; private set; }

        public AddEntitiesAction(List<Entity> elist) : base(null)
        {
            // Copies the list, so later changes to the caller's list do not alter what undo
            // removes.
            this.EntitiesList = new List<Entity>(elist);
        }

        public override bool MakeUndoAction(EntityList entities)
        {
            bool result = true;

            foreach (Entity e in this.EntitiesList)
            {
                // &= keeps going after a failed removal, so every entity is tried and any single
                // miss makes the result false.
                result &= entities.Remove(e);
            }

            return result;
        }

        public override bool MakeRedoAction(EntityList entities)
        {
            entities.AddRange(this.EntitiesList);
            return true;
        }
    }


    public class RemoveEntityAction : UndoRedoAction
    {
        public RemoveEntityAction(Entity e) : base(e) { }
        public override bool MakeUndoAction(EntityList entities)
        {
            entities.Add(this.entity);
            return true;
        }

        public override bool MakeRedoAction(EntityList entities)
        {
            return true;
        }
    }


    public class ModifyEntityAction : UndoRedoAction
    {
        public List<Entity> ToRemoveList { get; private set; }
        public List<Entity> ToAddList { get; private set; }
        /// <summary>
        /// Both lists are copied at construction, so the caller may reuse its own lists afterwards.
        /// </summary>
        public ModifyEntityAction(List<Entity> eToRemove, List<Entity> eToAdd) : base(null)
        {
            this.ToRemoveList = new List<Entity>(eToRemove);
            this.ToAddList = new List<Entity>(eToAdd);
        }

        /// <summary>
        /// Undo puts back the replaced entities and then takes out the added ones; it returns true
        /// whatever Remove reports.
        /// </summary>
        public override bool MakeUndoAction(EntityList entities)
        {
            for (int i = 0; i < ToRemoveList.Count; i++)
            {
                entities.Add(this.ToRemoveList[i]);
            }

            for (int i = 0; i < ToAddList.Count; i++)
            {
                bool res = entities.Remove(this.ToAddList[i]);
            }

            return true;
        }

        /// <summary>
        /// Redo removes the replaced set first and then adds the new set.
        /// </summary>
        public override bool MakeRedoAction(EntityList entities)
        {
            for (int i = 0; i < ToRemoveList.Count; i++)
            {
                bool res = entities.Remove(this.ToRemoveList[i]);
            }

            for (int i = 0; i < ToAddList.Count; i++)
            {
                entities.Add(this.ToAddList[i]);
            }

            return true;
        }
    }
}
