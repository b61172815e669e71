using System.Drawing;

namespace XglCadLibrary.Controls
{
    /// <summary>
    /// The draw box's commands started from its own events (key presses, property changes).
    /// </summary>
    internal class XglDrawBoxActions : XglCAD
    {
        public XglDrawBoxActions(XglDrawBox drawBox) : base(drawBox)
        {
        }

        /// <summary>The background follows the draw box's back color.</summary>
        public void UpdateLayerColor(Color backColor) => SetBackgroundColor(backColor);
    }
}
