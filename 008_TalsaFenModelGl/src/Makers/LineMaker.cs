/*
 * Builds either a single Line from two clicked points or a LinearPath from any number of clicks,
 * and also handles editing a line endpoint or a polyline vertex. Clicked points collect in pts
 * through SessionParameters. When a polyline is being edited, the vertices from the edited
 * position onward wait in ptsFollow and are appended after the new points. MakeEntity turns the
 * collected points into the entity, first reordering an edited line's ends with
 * CheckLineOrientation, while DrawEcho draws the rubber-band preview against the cursor. Reset
 * empties pts but leaves ptsFollow, O and editedPos untouched.
 */
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using TalsaFen.ModelGl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TalsaFen.ModelGl.Makers
{
    public class LineMaker : EntityMaker
    {

        /// <summary>
        /// Endpoint of a line being edited; only the point-and-position constructor sets it, and
        /// CheckLineOrientation compares against it.
        /// </summary>
        Point3D O;

        /// <summary>
        /// Defines whether should be done polyline drawing
        /// </summary>
        protected bool makePoly;
        protected bool rubberLen;
        /// <summary>
        /// Points fixed so far, in click order. Field initializers run before the base constructor,
        /// so the Reset called from Maker already finds this list created.
        /// </summary>
        protected List<Point3D> pts = new List<Point3D>();
        /// <summary>
        /// Maker's constructor calls Reset and ShowInfo before makePoly is assigned, so both are
        /// called again here once the flags are set.
        /// </summary>
        public LineMaker(bool repeat, bool lenDraw = false, bool poly = false, bool ins = false)
            : base(repeat, ins, true, InputParam(poly))
        {
            makePoly = poly;
            rubberLen = lenDraw;
            Description = poly?BaseNames.DESC_Polyline:BaseNames.DESC_Line;
            Reset();
            ShowInfo();
        }

        /// <summary>
        /// Sets up the edit of a line endpoint. Two single clicks are requested, O keeps the given
        /// point, and nptpos names which of the two resulting points CheckLineOrientation inspects.
        /// </summary>
        public LineMaker(Point3D pt, int nptpos)
            : base(false, false, true, new InputSession(InputSession.InputParamsType.SingleClickPoint, InputSession.InputParamsType.SingleClickPoint))
        {
            O = pt;
            editedPos = nptpos;
            makePoly = false;
        }

        /// <summary>
        /// Splits an existing path at nptpos: vertices 0 to nptpos-1 go to pts, and the rest,
        /// including the one at nptpos, go to ptsFollow. One new click is therefore inserted before
        /// that vertex. Example: a path p0..p3 with nptpos 2 gives pts [p0,p1] and ptsFollow
        /// [p2,p3], and clicking q yields p0,p1,q,p2,p3. An nptpos above the path's count throws in
        /// the first loop.
        /// </summary>
        public LineMaker(List<Point3D> ptsPath, int nptpos)
            : base(false, false, true, new InputSession(InputSession.InputParamsType.SingleClickPoint))
        {
            makePoly = true;
            rubberLen = false;
            editedPos = nptpos;
            Description = BaseNames.DESC_Polyline;
            int i;
            for (i = 0; i < nptpos; i++)
                pts.Add(ptsPath[i]);
            for (i = nptpos; i < ptsPath.Count; i++)
                ptsFollow.Add(ptsPath[i]);

        }

        /// <summary>
        /// Shows commands in the command area
        /// </summary>
        public override void ShowInfo()
        {
            OutMessages.Reset();
            if (makePoly)
                OutMessages.Add(BaseNames.INFO_PolyLine, MessagesNotifier.MessageType.Info);
            else
                OutMessages.Add(BaseNames.INFO_Line, MessagesNotifier.MessageType.Info);
        }

        /// <summary>
        /// Required parameters for entity creation.
        /// </summary>
        /// <param name="O"></param>
        /// <returns></returns>
        private static InputSession InputParam(bool O)
        {
            if (O)
            {
                return new InputSession(InputSession.InputParamsType.MultipleClickPoint);
            }
            else
            {
                return new InputSession(InputSession.InputParamsType.SingleClickPoint, InputSession.InputParamsType.SingleClickPoint);
            }
        }

        /// <summary>
        /// Initializes the variables used recording parameters.
        /// </summary>
        public override void Reset()
        {
            // Only the newly clicked points are cleared; ptsFollow keeps an edited path's trailing
            // vertices.
            base.Reset();
            pts.Clear();
        }

        /// <summary>
        /// Special events according to the cases of parameters (mouse events or typing from keyboard)
        /// </summary>
        /// <param name="vp">
        /// Class for 3D views
        /// </param>
        /// <param name="e">
        /// event input parameters
        /// </param>
        /// <returns></returns>
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool valueIn = true;

            // Every parameter type takes the same branch and appends the point. The method returns
            // true even when the event carries no point.
            if (e.Point != null)
            {
                switch (e.ParamType)
                {
                    default:
                        pts.Add(e.Point);
                        break;
                }
            }
            return valueIn;
        }

        protected List<Point3D> ptsFollow = new List<Point3D>();
        protected int editedPos = -1;

        /// <summary>
        /// Returns the linear path of all points.
        /// </summary>
        /// <returns>
        /// The list of the linear path
        /// </returns>
        protected List<Point3D> GetLinearPathPoints()
        {
            // Returns a new list of pts followed by ptsFollow, so later clicks do not change a
            // list already handed out.
            List<Point3D> ptsAll = new List<Point3D>();
            if (ptsFollow.Count == 0)
            {
                ptsAll.AddRange(pts);
            }
            else
            {
                ptsAll.AddRange(pts);
                ptsAll.AddRange(ptsFollow);
            }
            return ptsAll;
        }
        /// <summary>
        /// Applies only to a line edit with exactly two points. If the point at editedPos lies
        /// within 1e-6 of O, the two ends are swapped. Example: with editedPos 1, pts [A, O]
        /// becomes [O, A], while pts [O, A] stays as it is.
        /// </summary>
        protected void CheckLineOrientation()
        {
            if (!makePoly && O!=null && editedPos>=0)
            {
                if(pts.Count==2)
                {
                    if(pts[editedPos].DistanceTo(O)<1e-6)
                    {
                        Point3D first = pts[0];
                        pts[0] = pts[1];
                        pts[1] = first;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the Entity object of the Eyeshot library
        /// </summary>
        /// <param name="md">
        /// ModelDesign class providing data about design model
        /// </param>
        /// <param name="p">
        /// EntityProperties that contains
        /// </param>
        /// <returns>
        /// The Entity object created by this method
        /// </returns>
        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            // Runs before the entity is built so an edited line's endpoints are already in their
            // final order.
            CheckLineOrientation();
            Entity entity;
            if (!makePoly)
            {
                // A line with fewer than two points yields null instead of an entity.
                if (pts.Count < 2)
                    entity = null;
                else
                    entity = new Line(pts[0], pts[1]);
            }
            else
                entity = new LinearPath(GetLinearPathPoints());
            return entity;
        }

        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            renderContext.EnableXOR(true);
            depthStencilStateType iD = renderContext.SetState(depthStencilStateType.DepthTestOff, false);
            // The current wire color is saved so it can be restored after drawing in the entity
            // color.
            Color cEntity = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);
            if(makePoly)
            {                
                // For a polyline, the clicked path is drawn first.
                if (pts.Count >= 1)
                {
                    DrawRenderContext.DrawEntity(new LinearPath(pts), renderContext, vp, 0);
                }
                // When vertices follow, the trailing path is drawn along with a segment from the
                // cursor to its first vertex, so an inserted vertex previews both of its segments.
                if (ptsFollow.Count > 0)
                {
                    DrawRenderContext.DrawEntity(new LinearPath(ptsFollow), renderContext, vp, 0);
                    DrawRenderContext.DrawEntity(new Line(pt, ptsFollow.First()), renderContext, vp, 0);
                }
            }

            // For both lines and polylines, the rubber band runs from the last fixed point to the
            // cursor.
            if (pts.Count >= 1)
            {
                DrawRenderContext.DrawEntity(new Line(pts.Last(), pt), renderContext, vp, 0);
            }
            DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30);
            // Color and XOR mode are restored so drawing after the echo is not affected.
            renderContext.SetColorWireframe(cEntity, false);
            renderContext.EnableXOR(false);
        }
    }
}
