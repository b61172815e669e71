/*
 * Event arguments whose Cancel flag a handler can set to report back to the sender; Empty is one
 * static instance shared by every user.
 */
using System;

namespace XglLibrary.Classes
{
    public class EventArgsFeedback : EventArgs
    {
        #region PUBLIC PROPERTIES
        public bool Cancel { get; set; }
        #endregion PUBLIC PROPERTIES

        #region CLASS CONSTRUCTORS
        public EventArgsFeedback() { }
        #endregion CLASS CONSTRUCTORS

        #region PUBLIC FIELDS
        public static readonly EventArgsFeedback Empty = new EventArgsFeedback();
        #endregion PUBLIC FIELDS
    }
}
