/*
 * Holds the cursor state for a viewport: its world-space position, its screen position together
 * with the previous one, hover and zoom info, a direction line and an optional anchored point. Add
 * counts mouse events per clock second in a queue of at most five buckets. When a new second
 * begins and the latest bucket's count is at or below _freq_threshold, Add raises OnLowFrequency.
 * Clear resets only the anchoring state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SharpGL;
using SharpGL.Enumerations;
using System.Collections;
using XglLibrary.Classes.HelpersAndGlobals;
using System.Runtime.Remoting;
using XglLibrary.Classes.General;

namespace XglLibrary.Classes
{
    public class XglMousePosition
    {
        /// <summary>
        /// Cursor Position in the Viewport
        /// </summary>
        private XglVertex _cursor_position = new XglVertex();
        private Point _cursor_location;
        private Point _cursor_prev_location;

        /// <summary>
        /// Get the cursor position in the viewport
        /// </summary>
        public XglVertex WorldPosition
        {
            get { return _cursor_position; }
            // The value's coordinates are copied into the existing vertex, so any reference
            // already taken from WorldPosition sees the update. A null value throws.
            set
            {
                _cursor_position.X = value.X;
                _cursor_position.Y = value.Y;
                _cursor_position.Z = value.Z;
            }
        }

        // Get cursor position on Windows Platform
        public Point ScreenPosition
        {
            get { return _cursor_location; }
            // Each assignment moves the current location into the previous one. ScreenPrevPosition
            // therefore holds the value from before the latest set.
            set 
            {
                _cursor_prev_location = _cursor_location;
                _cursor_location = value; 
            }
        }

        public Point ScreenPrevPosition
        {
            get { return _cursor_prev_location; }
            set 
            { 
                _cursor_prev_location = value; 
            }
        }

        public XglHoverInfos Hover { get; set; } = new XglHoverInfos();
        public XglZoomInfos Zoom { get; set; } = new XglZoomInfos();

        public XglLine Direction { get; set; }
        
        // Sticky Point
        public XglVertex MouseAnchored { get; set; }
        public Boolean MouseAnchorable { get; set; } = true;

        public event EventHandler OnLowFrequency;
        private Int32 _freq_threshold; 
        private Int32 _max_size = 5;
        /// <summary>
        /// One bucket per clock second, oldest at the front and newest at the back.
        /// </summary>
        private Queue<XglMouseFrequence> _mouse_speed = new Queue<XglMouseFrequence>();

        public XglMousePosition() { }

        public void Add(DateTime dt)
        {
            // Buckets are matched on hour, minute and second only. SingleOrDefault needs at most
            // one match, and this holds because a bucket is added only when none matches.
            var item = _mouse_speed.SingleOrDefault(i => i.Hour == dt.Hour && i.Minute == dt.Minute && i.Second == dt.Second);

            if(item != null)            
                item.Count++;
            else
            {
                // The check runs before the new bucket is enqueued, so it measures the second that
                // has just ended. Example: 3 events in that second with a threshold of 3 fires the
                // event.
                if(GetFrequence() <= _freq_threshold)
                    OnLowFrequency?.Invoke(this, EventArgs.Empty);
                                
                var newItem = new XglMouseFrequence(dt.Hour, dt.Minute, dt.Second, 1);
                _mouse_speed.Enqueue(newItem);               
            }
            
            // Caps the queue at _max_size. The sixth bucket pushes out the oldest.
            if(_mouse_speed.Count > _max_size)            
                _mouse_speed.Dequeue();            
        }

        /// <summary>
        /// Positions, hover, zoom and the frequency queue are left untouched.
        /// </summary>
        public void Clear()
        {
            MouseAnchored = null;
            MouseAnchorable = true;
        }

        private Int32 GetFrequence()
        {
            if(_mouse_speed.Count == 0)
                return 0;                      
            
            // ElementAt walks the queue from the front, so index Count - 1 is the most recently
            // added bucket.
            var item = _mouse_speed.ElementAt(_mouse_speed.Count - 1);            
            return item.Count;
        }
    }
}
