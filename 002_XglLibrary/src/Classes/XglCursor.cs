/*
 * Builds cursor geometry as GL_LINES objects for one viewport. One form makes a small square and a
 * cross. The other makes a cross through a given point inside a rectangle. Each Create clears
 * Elements first, so only the shape from the last call remains.
 */
using System.Collections.Generic;
using System.Drawing;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes
{
    public class XglCursor
    {
        #region PUBLIC PROPERTIES
        public List<XglObject> Elements { get; set; } = new List<XglObject>();
        public ViewPortNames ViewPort { get; set; } = ViewPortNames.CadScreen;
        public Color Color { get; set; } = Color.LightGray;
        #endregion PUBLIC PROPERTIES

        #region CLASS CONSTRUCTORS
        public XglCursor(ViewPortNames viewPort)
        {
            ViewPort = viewPort;
        }
        #endregion CLASS CONSTRUCTORS

        #region CLASS METHODS
   
        public void Create(float square_size = 0.1f, float cross_size = 2f)
        {
            Elements.Clear();

            var line_width = 1f;

            // A size of zero or less leaves out that part, so Create(0, 0) leaves Elements empty.
            if (square_size > 0)
            {
                var square = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Cursor, ViewPort = ViewPort };
                // The square is centred on a default-constructed vertex and drawn in the cursor
                // Color with a line width of 1.
                square.Append(XglHelper.DrawSquareL(new XglVertex(), square_size, Color, line_width), false);
                Elements.Add(square);
            }
            if (cross_size > 0)
            {
                var ecross = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Cursor, ViewPort = ViewPort };
                ecross.Append(XglHelper.DrawCrossL(cross_size, Color, line_width), false);
                Elements.Add(ecross);
            }
        }
        /// <summary>
        /// This form replaces the square and cross with a single object from DrawCrossPointL, built
        /// from the area and the cross point.
        /// </summary>
        public void Create(RectangleF area, XglVertex cross_point)
        {
            Elements.Clear();

            var line_width = 1f;
            // Only this form sets LineStipple to false; the other form leaves it at the XglObject
            // default.
            var element = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Cursor, ViewPort = ViewPort, LineStipple = false};
            element.Append(XglHelper.DrawCrossPointL(area, cross_point, Color, line_width), false);
            Elements.Add(element);
        }
        #endregion CLASS METHODS
    }
}
