/*
 * Keeps undo and redo stacks of drawing-object snapshots and applies them to a list shared with
 * the caller. Append stores a copy of an object together with the operation done on it. Undo and
 * Redo move a run of same-mark entries to the other stack and change the list to match. Objects in
 * the list are matched by ID. Each change raises events while EnableEvents is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;

namespace XglLibrary.Classes
{
    public class XglHistory
    {
        #region PRIVATE FIELDS
        /// <summary>
        /// The capacity of 240 is only a starting size; both stacks grow as needed.
        /// </summary>
        private Stack<XglHistoryItem> _history = new Stack<XglHistoryItem>(240);
        private Stack<XglHistoryItem> _history_redo = new Stack<XglHistoryItem>(240);
        /// <summary>
        /// This holds the caller's list object, not the ref variable. If the caller assigns a new
        /// list, RestoreItems must be called again, or history will keep editing the old list.
        /// </summary>
        private List<XglDrawObject> _elements;
        #endregion PRIVATE FIELDS

        #region PUBLIC PROPERTIES
        public Stack<XglHistoryItem> List { get { return _history; } }
        public Stack<XglHistoryItem> ListRedo { get { return _history_redo; } }
        public EventHandler OnUpdate;
        public EventHandler OnUndo;
        public EventHistoryItem OnRemoveItem;
        public EventHistoryItem OnAddItem;
        public EventHistoryItem OnUpdateItem;
        public bool EnableEvents { get; set; } = true;
        #endregion PUBLIC PROPERTIES

        #region CLASS CONSTRUCTOR
        public XglHistory(ref List<XglDrawObject> items)
        {
            RestoreItems(ref items);
        }
        #endregion CLASS CONSTRUCTOR

        #region CLASS METHODS
        /// <summary>
        /// Only the undo stack is emptied; redo entries remain.
        /// </summary>
        public void Clear()
        {
            _history.Clear();
            if (EnableEvents)
                OnUpdate?.Invoke(this, EventArgs.Empty);
        }

        public void RestoreItems(ref List<XglDrawObject> items)
        {
            _elements = items;
        }
        public void Append(XglDrawObject item, ObjectOperations operation, string mark = "")
        {
            if (item == null) return;

            // The snapshot is a new instance of the item's runtime type, filled by CopyProperties.
            // Activator.CreateInstance needs a public parameterless constructor and throws without
            // one.
            var copy_item = (XglDrawObject)Activator.CreateInstance(item.GetType());
            XglUtility.CopyProperties(item, copy_item);
            _history.Push(new XglHistoryItem(copy_item, operation, mark));
            // Any new entry discards the redo history.
            _history_redo.Clear();
            if (EnableEvents)
                OnUpdate?.Invoke(this, EventArgs.Empty);
        }

        public void Undo()
        {
            if (_history.Count == 0) return;
            var hi = _history.Peek();
            // The run of adjacent entries from the top that share the top entry's mark is undone
            // together. With the default empty mark, adjacent unmarked entries go in one step.
            var count = _history.TakeWhile(i => i.Mark == hi.Mark).Count();
            for (int i = 0; i < count; i++)
            {
                hi = _history.Pop();
                // The entry moves to the redo stack before it is applied; a modification is
                // recorded there with the element's current state.
                _history_redo.Push(new XglHistoryItem(CurrentState(hi), hi.Operation, hi.Mark));

                //UNDO ADDED OBJECT
                if (hi.Operation == ObjectOperations.Added)
                {
                    UndoAdd(hi);
                    continue;
                }

                //UNDO MODIFIED OBJECT
                if (hi.Operation == ObjectOperations.Modified)
                {
                    UndoModify(hi);
                    continue;
                }

                //UNDO REMOVED OBJECT
                if (hi.Operation == ObjectOperations.Removed)
                    UndoRemove(hi);
            }

            if (EnableEvents)
            {
                OnUpdate?.Invoke(this, EventArgs.Empty);
                OnUndo?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Redo reverses the meaning of the operation. Added puts the stored object back through
        /// UndoRemove, Removed takes it out again through UndoAdd, and Modified copies the stored
        /// state back. For Added, the instance re-added is the snapshot stored by Append, not the
        /// original object.
        /// </summary>
        public void Redo()
        {
            if (_history_redo.Count == 0) return;
            var hi = _history_redo.Peek();
            // Entries are grouped by mark in the same way as in Undo.
            var count = _history_redo.TakeWhile(i => i.Mark == hi.Mark).Count();
            for (int i = 0; i < count; i++)
            {
                hi = _history_redo.Pop();
                _history.Push(new XglHistoryItem(CurrentState(hi), hi.Operation, hi.Mark));

                //REDO ADDED OBJECT
                if (hi.Operation == ObjectOperations.Added)
                {
                    UndoRemove(hi);
                    continue;
                }

                //REDO MODIFIED OBJECT
                if (hi.Operation == ObjectOperations.Modified)
                {
                    UndoModify(hi);
                    continue;
                }

                //REDO REMOVED OBJECT
                if (hi.Operation == ObjectOperations.Removed)
                    UndoAdd(hi);
            }

            if (EnableEvents)
            {
                OnUpdate?.Invoke(this, EventArgs.Empty);
                OnUndo?.Invoke(this, EventArgs.Empty);
            }
        }

        private void UndoAdd(XglHistoryItem hi)
        {
            // The first element with a matching ID is removed. If there is none, nothing changes
            // and no event fires.
            var draw_ = _elements.FirstOrDefault(i => i.ID == hi.Object.ID);
            if (draw_ == null) return;
            _elements.Remove(draw_);
            if (EnableEvents)
                OnRemoveItem?.Invoke(this, hi.Object);
        }

        /// <summary>
        /// For Modified, this returns a fresh copy of the live element, so the opposite stack can
        /// restore the state that is about to be overwritten. For other operations, or if the
        /// element is missing, the stored object is reused.
        /// </summary>
        private XglDrawObject CurrentState(XglHistoryItem hi)
        {
            if (hi.Operation != ObjectOperations.Modified) return hi.Object;
            var draw_ = _elements.FirstOrDefault(e => e.ID == hi.Object.ID);
            if (draw_ == null) return hi.Object;
            var copy_item = (XglDrawObject)Activator.CreateInstance(draw_.GetType());
            XglUtility.CopyProperties(draw_, copy_item);
            return copy_item;
        }

        /// <summary>
        /// The stored instance is appended to the end of the list, so it may not return to its
        /// former position.
        /// </summary>
        private void UndoRemove(XglHistoryItem hi)
        {
            _elements.Add(hi.Object);
            if (EnableEvents)
                OnAddItem?.Invoke(this, hi.Object);
        }

        /// <summary>
        /// Properties are copied onto the live element in place, so other references to it stay
        /// valid. The event passes the snapshot, not the live element.
        /// </summary>
        private void UndoModify(XglHistoryItem hi)
        {
            var draw_ = _elements.FirstOrDefault(i => i.ID == hi.Object.ID);
            if (draw_ != null)
            {
                XglUtility.CopyProperties(hi.Object, draw_);
                if (EnableEvents)
                    OnUpdateItem?.Invoke(this, hi.Object);
            }
        }
        #endregion CLASS METHODS
    }
}
