/*
 * Draws a line or polyline in which each point after the first is forced along one of the work
 * plane's two axes from the point before it. SessionParameters stores the first click as given and
 * passes each later click through SnapToAxis against the previous stored point. DrawEcho applies
 * the same snap to the cursor to build the preview. The point list, the poly flag and entity
 * creation are inherited from LineMaker.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using TalsaFen.ModelGl;
using System;
using System.Collections.Generic;

namespace TalsaFen.ModelGl.Makers
{
    /// <summary>
    /// Class for the polyline construction project
    /// </summary>
    public class LineHVMaker : LineMaker
    {
        public LineHVMaker(bool repeat, bool lenDraw = false, bool poly = false, bool ins = false)
            : base(repeat, false, poly, ins)
        {
            makePoly = poly;
            Description = BaseNames.DESC_LineHV;

            // Run again after Description and makePoly are assigned, so the message list matches
            // the final makePoly value.
            Reset();
            ShowInfo();
        }

        /// <summary>
        /// Message display on the screen at the start of the drawing
        /// </summary>
        public override void ShowInfo()
        {
            OutMessages.Reset();
            if (makePoly)
                OutMessages.Add(BaseNames.INFO_PolyLineHV, MessagesNotifier.MessageType.Info);
            else
                OutMessages.Add(BaseNames.INFO_LineHV, MessagesNotifier.MessageType.Info);
        }

        /// <summary>
        /// Compares the point's offset from origin in plane coordinates. If the X offset is at
        /// least as large as the Y offset, the point is projected onto the segment from origin to
        /// origin plus AxisX; otherwise it is projected onto the AxisY segment. Example: an offset
        /// of (5,2) picks AxisX because 5 ≥ 2, (1,4) picks AxisY, and a tie such as (3,3) picks
        /// AxisX.
        /// </summary>
        private Point3D SnapToAxis(Point3D origin, Point3D point, Plane plane)
        {
            Point3D result = new Point3D();
            Point2D originProjected = plane.Project(origin);
            // The offset is measured in plane coordinates, so the axis choice follows the plane's
            // own axes rather than the world axes.
            Vector2D vector2D = Vector2D.Subtract(plane.Project(point), originProjected);
            if (Math.Abs(vector2D.X) >= Math.Abs(vector2D.Y))
            {
                result = point.ProjectTo(new Segment3D(((Point2D)origin).X, ((Point2D)origin).Y, origin.Z, ((Point2D)origin).X + plane.AxisX.X, ((Point2D)origin).Y + plane.AxisX.Y, origin.Z + plane.AxisX.Z));
            }
            else
            {
                result = point.ProjectTo(new Segment3D(((Point2D)origin).X, ((Point2D)origin).Y, origin.Z, ((Point2D)origin).X + plane.AxisY.X, ((Point2D)origin).Y + plane.AxisY.Y, origin.Z + plane.AxisY.Z));
            }
            return result;
        }

        /// <summary>
        /// Determination of the parameters entered via mouse events
        /// </summary>
        /// <param name="vp"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool valueIn = false;
            if (e.Point!=null)
            {
                // The first point has no previous point to snap against, so it is stored exactly
                // as clicked.
                if (pts.Count == 0)
                {                    
                    pts.Add(e.Point);                    
                }
                else
                {
                    // Each later point is snapped against the last stored point using the viewport
                    // frame's work plane, so every new segment runs parallel to an axis.
                    pts.Add(SnapToAxis(pts[pts.Count - 1], e.Point, vp.ParentFrameLayout.WorkPlane));
                }
                // Returns false only when the event carries no point.
                valueIn = true;
            }
            return valueIn;
        }

        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            renderContext.EnableXOR(true);
            depthStencilStateType iD = renderContext.SetState(depthStencilStateType.DepthTestOff, false);

            // When no point has been stored yet, only the position mark is drawn.
            if (pts.Count >= 1)
            {
                List<Point3D> list = new List<Point3D>();
                LinearPath lp = new LinearPath(pts);

                for (int i = 0; i < lp.Vertices.Length; i++)
                    list.Add(vp.WorldToViewportScreen(lp.Vertices[i]));

                // The cursor is snapped against the last stored point, this time using
                // md.WorkPlane, and appended after the stored vertices so the last segment
                // previews the next click.
                Point3D pointOne1 = this.SnapToAxis(pts[pts.Count - 1], pt, md.WorkPlane);
                list.Add(vp.WorldToViewportScreen(pointOne1));

                // Z is set to 0 so the strip is drawn as a flat screen-space overlay.
                foreach (Point3D p in list)
                    p.Z = 0;

                renderContext.DrawLineStrip(list.ToArray());
            }
            DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30);
            renderContext.EnableXOR(false);
        }
    }
}
