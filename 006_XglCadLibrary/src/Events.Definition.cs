/*
 * Event data with a Cancel flag that a handler sets to ask the code raising the event to stop; the
 * flag starts false.
 */
using System;

namespace XglCadLibrary
{
    // Cancellable Event Args //---------------------------------------------------------------
    public class EventArgsFeedback : EventArgs
    {
        /// <summary>
        /// Shared instance: setting Cancel on it changes the flag for every later user of Empty.
        /// </summary>
        static public readonly EventArgsFeedback Empty = new EventArgsFeedback();
        bool _cancel;

        public bool
        Cancel
        {
            get { return (_cancel); }
            set { _cancel = value; }
        }

        public EventArgsFeedback()
        {
        }
    }
}
