using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Classe che si occupa di gestire le operazioni Undo e Redo del modello
    /// </summary>
    public class UndoRedoManager
    {
        /// <summary>
        /// Rappresenta il tipo di operazione da effettuare
        /// </summary>
        public enum UndoRedoType
        {
            New,
            Undo,
            Redo,
            Reset,
            Push = New
        };

        #region Gestione pila Undo-Redo

        /// <summary>
        /// A new action clears the redo stack, so redo history only remains valid until the next
        /// recorded edit.
        /// </summary>
        private Stack<UndoRedoAction> undoStack = new Stack<UndoRedoAction>();
        private Stack<UndoRedoAction> redoStack = new Stack<UndoRedoAction>();

        /// <summary>
        /// Il riferimento è al modello
        /// </summary>
        private ModelDesign    model;
        /// <summary>
        /// Set only while Undo or Redo runs, so that edits made by an action's own undo or redo
        /// code are not recorded as new actions.
        /// </summary>
        private bool           undoRedoInProgress;
        private UndoRedoBeforeAction _onBeforeAction;
        private UndoRedoAfterAction  _onAfterAction;
        private bool           _enable;
        private bool           _lock;

        /// <summary>
        /// Evento prima di iniziare l'elaborazione
        /// </summary>
        public event UndoRedoBeforeAction OnUndoRedoBeforeAction
        {
            add { _onBeforeAction += value; }
            remove { _onBeforeAction -= value; }
        }

        /// <summary>
        /// Evento al termine dell'elaborazione
        /// </summary>
        public event UndoRedoAfterAction OnUndoRedoAfterAction
        {
            add { _onAfterAction += value; }
            remove { _onAfterAction -= value; }
        }

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        /// <param name="model"></param>
        public UndoRedoManager(ModelDesign model)
        {
            this.model = model;
            Enable     = true; 
            LockUndoRedo = false;
        }

        /// <summary>
        /// Proprietà abilitazione o meno delle funzioni undo-redo
        /// </summary>
        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        /// <summary>
        /// Proprietà abilitazione a lock funzioen Undo-Redo
        /// </summary>
        internal bool LockUndoRedo
        {
            get { return _lock; }
            set {_lock = value;}
        }

        /// <summary>
        /// Ritorna le insieme dei dati gestiti da Eyeshot
        /// </summary>
        private EntityList Entities
        {
            get { return model.Entities; }
        }

        /// <summary>
        /// Numero di Recordo presenti nello Stack
        /// </summary>
        public int UndoStackCount { get { return undoStack.Count; } }

        /// <summary>
        /// Numero di records presenti nello stack
        /// </summary>
        public int RedoStackCount { get { return redoStack.Count; } }

        /// <summary>
        /// Cancella i records presenti nello stack
        /// </summary>
        public void Reset()
        {
            undoStack.Clear();
            redoStack.Clear();
            // The after-action handlers receive a null action for Reset, so they must check for
            // null before using it.
            OnMouseUndoAfterAction(null, UndoRedoType.Reset);
        }

        /// <summary>
        /// Ritorna true se nello stack ci sono records
        /// </summary>
        public bool CanUndo { get { return undoStack.Count > 0; } }

        /// <summary>
        /// Ritorna true se nello redo-stack ci sono records
        /// </summary>
        public bool CanRedo { get { return redoStack.Count > 0; } }

        /// <summary>
        /// Nuovo Azionamento di una operazione che può essere gestito con la funzione UNDO-REDO
        /// </summary>
        /// <param name="action">Variabile tipo UndoRedoAction</param>
        public void NewAction(UndoRedoAction action)
        {
            // The action is dropped silently when recording is disabled or locked, or when any
            // before-handler refuses it.
            if (Enable)
            {
                if (!LockUndoRedo && !undoRedoInProgress)
                {
                    if (OnMouseUndoBeforeAction(action, UndoRedoType.New))
                    {
                        undoStack.Push(action);
                        redoStack.Clear();

                        OnMouseUndoAfterAction(action, UndoRedoType.New);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo che gestisce le parti di comunicazione dell'azionamento UNDO
        /// </summary>
        /// <param name="e"></param>
        /// <param name="ope"></param>
        private bool OnMouseUndoBeforeAction(UndoRedoAction e, UndoRedoType ope)
        {
            bool Response = true;

            if (_onBeforeAction != null)
            {
                // Each handler is called in turn; once one returns false, the short circuit skips
                // all the handlers after it.
                foreach (UndoRedoBeforeAction dlg in _onBeforeAction.GetInvocationList())
                {
                    Response = Response && dlg(this, e, ope);
                }
            }
            return Response;
        }

        /// <summary>
        /// Metodo che gestisce le parti di comunicazione dell'azionamento UNDO
        /// </summary>
        /// <param name="e"></param>
        /// <param name="ope"></param>
        private void OnMouseUndoAfterAction(UndoRedoAction e, UndoRedoType ope)
        {
            if (_onAfterAction != null)
            {
                foreach (Delegate dlg in _onAfterAction.GetInvocationList())
                {
                    ((UndoRedoAfterAction)dlg)(this, e, ope);
                }
            }
        }

        #region Gestione delle operazioni base per l'applicazione

        /// <summary>
        /// Metodo provvede a completare l'aggiunta di un'entità nell'ambiente Undo-Redo
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="layer"></param>
        /// <param name="col"></param>
        public void EntityAdd(Entity entity, string layer, Color col)
        {
            // The entity is placed in the model first and the action is recorded second, so the
            // model changes even when recording is off.
            Entities.Add(entity, layer, col);
            NewAction(new AddEntityAction(entity));
        }

        /// <summary>
        /// Aggiunge un elenco di Entità nell'area di lavoro
        /// </summary>
        /// <param name="elist"></param>
        public void EntityAdd(List<Entity> elist)
        {
            Entities.AddRange(elist);
            NewAction(new AddEntitiesAction(elist));
        }

        /// <summary>
        /// Metodo che provvede ad eliminare una entità
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool EntityRemove(Entity entity)
        {
            // A removal is recorded only when the entity was actually in the list.
            bool response = Entities.Remove(entity);

            if (response)
            {
                NewAction(new RemoveEntityAction(entity));
            }
            
            return response;
        }

        // Elimina l'intero set di Entità
        public void EntitiesClear()
        {
            Entities.Clear();
            // Clearing all entities also clears both history stacks, so no undo is possible
            // afterwards.
            Reset();
        }

        /// <summary>
        /// Trasforma un elenco di Entità
        /// </summary>
        /// <param name="mf"></param>
        /// <param name="elist"></param>
        /// <param name="t"></param>
        public void EntitiesTransformation(ModelDesign mf, List<Entity> elist, Transformation t)
        {
            if (t == null) return;

            Entity clone = null;

            foreach (var e in elist)
            {
                // The clone is transformed the same way, and its vertices then replace those of
                // the original entity.
                clone = e.Clone() as Entity;
                e.TransformBy(t);
                clone.TransformBy(t);
                e.Vertices = clone.Vertices;
            }

            NewAction(new TransformationEntityAction(mf, elist, t));
        }

        /// <summary>
        /// Rimuove e inserisce un set di Entità
        /// </summary>
        /// <param name="eToRemove"></param>
        /// <param name="eToAdd"></param>
        public void EntitiesModify(List<Entity> eToRemove, List<Entity> eToAdd)
        {
            // Returns without any change when the removal list is null or empty or the addition
            // list is null; an empty addition list is allowed.
            if (eToRemove == null) return;
            if (eToRemove.Count <= 0) return;
            if (eToAdd == null) return;

            for (int i = 0; i < eToRemove.Count; i++)
                Entities.Remove(eToRemove[i]);

            for (int i = 0; i < eToAdd.Count; i++)
                Entities.Add(eToAdd[i]);
           
            NewAction(new ModifyEntityAction(eToRemove, eToAdd));
        }

        public void EntitiesReverse(ModelDesign mf, List<Entity> eModified, List<Entity> eOriginal)
        {
            foreach (var e in eOriginal)
            {
                var pp = Entities.FirstOrDefault(x => x == e);
            }
            
            NewAction(new ReverseEntityAction(mf, eModified, eOriginal));
        }
        #endregion Gestione delle operazioni base per l'applicazione

        /// <summary>
        /// Metodo per azionare l'operazione di Undo
        /// </summary>
        /// <returns></returns>
        public bool Undo()
        {
            bool result = false;

            if (CanUndo)
            {
                if (!LockUndoRedo)
                {
                    undoRedoInProgress = true;

                    // Peek comes before Pop, so an action whose undo fails, or is refused by a
                    // handler, stays on the undo stack.
                    UndoRedoAction Action = undoStack.Peek();

                    if (OnMouseUndoBeforeAction(Action, UndoRedoType.Undo))
                    {
                        if (Action.MakeUndoAction(this.Entities))
                        {
                            undoStack.Pop();
                            redoStack.Push(Action);

                            OnMouseUndoAfterAction(Action, UndoRedoType.Undo);
                            result = true;
                        }
                    }

                    // Cleared on every path through the block, but an exception thrown inside an
                    // action would leave the flag set.
                    undoRedoInProgress = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Metodo per azionare la funzione di REDO
        /// </summary>
        /// <returns></returns>
        public bool Redo()
        {
            bool result = false;
            
            if (CanRedo)
            {
                if (!LockUndoRedo)
                {
                    undoRedoInProgress = true;

                    UndoRedoAction Action = redoStack.Peek();
                    if (OnMouseUndoBeforeAction(Action, UndoRedoType.Redo))
                    {

                        if (Action.MakeRedoAction(Entities))
                        {
                            redoStack.Pop();
                            undoStack.Push(Action);

                            OnMouseUndoAfterAction(Action, UndoRedoType.Redo);
                            result = true;
                        }
                    }

                    undoRedoInProgress = false;
                }
            }
           return result;
        }

        #endregion Gestione pila Undo-Redo
    }
}
