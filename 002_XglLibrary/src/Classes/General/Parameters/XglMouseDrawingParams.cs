/*
 * Carries one mouse event's data to drawing code: the button, the raw Windows Forms event, the
 * world and screen points, the active edit mode with its phase, and optional sizes, offset, scale
 * and rotation for the edit.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace XglLibrary.Classes.General.Parameters
{
    public class XglMouseDrawingParams
    {
        public MouseButtonType MButton { get; set; }
        public MouseEventArgs MouseInfo { get; set; }
        public XglVertex WorldPnt { get; set; }
        public KeyValuePair<EditMode, EditPhase> Mode { get; set; }
        public bool DrawHV { get; set; }
        public Point ScreenPnt { get; set; }
        /// <summary>
        /// Link stays Snap unless a caller sets it, including through the five-argument constructor
        /// when its last argument is left out.
        /// </summary>
        public LinkType Link { get; set; } = LinkType.Snap;
        public float Radius { get; set; }
        public float Size1 { get; set; }
        public float Size2 { get; set; }
        public bool SelectAll { get; set; }
        public float Offset { get; set; }
        public float Scale { get; set; }
        public float Rotation { get; set; }

        public XglMouseDrawingParams()
        {
        }

        /// <summary>
        /// Sets only button, world point and mode; MouseInfo stays null, ScreenPnt stays (0,0) and
        /// every numeric value stays zero.
        /// </summary>
        public XglMouseDrawingParams(MouseButtonType mtype, XglVertex pt_curr, KeyValuePair<EditMode, EditPhase> mode)
        {
            MButton = mtype;
            WorldPnt = pt_curr;
            Mode = mode;
        }

        public XglMouseDrawingParams(MouseButtonType mtype, XglVertex pt_curr, KeyValuePair<EditMode, EditPhase> mode, bool drawHV, LinkType link = LinkType.Snap)
        {
            MButton = mtype;
            WorldPnt = pt_curr;
            Mode = mode;
            DrawHV = drawHV;
            Link = link;
        }
    }
}
