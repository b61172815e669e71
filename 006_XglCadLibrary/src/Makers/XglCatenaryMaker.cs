/*
 * Builds an XglCatenary from two picked points and a catenary parameter, either as a new entity or
 * as a replacement for one being edited. SessionParameters collects the points and an optional
 * typed parameter, DrawEcho previews the curve from the first point to the cursor, and Terminate
 * makes the entity, asks the draw box to approve it and reports it back. Reset clears the
 * collected points between runs.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Makers
{
    internal class XglCatenaryMaker : EntityMaker
    {
        /// <summary>
        /// Host control used here to issue entity IDs, approve the result and be told about it.
        /// </summary>
        private XglDrawBox drawBox;
        /// <summary>
        /// Picked points in pick order; the first two are passed to XglCatenary as its two ends.
        /// </summary>
        private List<Point3D> points = new List<Point3D>();
        /// <summary>
        /// Must be nonzero before MakeEntity builds anything; a typed nonzero value replaces it.
        /// </summary>
        private double catenaryParameter;
        private bool reversed;

        /// <summary>
        /// The editor starts it with the catenary's parameter and whether the dragged grip is its
        /// start, so the rebuilt catenary keeps its direction.
        /// </summary>
        public XglCatenaryMaker(XglDrawBox drawBox, bool fixstart, double catenaryParameter, bool reversed)
            : base(fixstart, false, true, new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.Point3, InputSession.InputParamsType.Point3 }))
        {
            this.drawBox = drawBox;
            this.catenaryParameter = catenaryParameter;
            this.reversed = reversed;
            XglGlobalVars.CurrentInput = InputBoxValues.CatenaryA;
        }

        public override void Reset()
        {
            base.Reset();
            // On a later run the two-point input session is rebuilt so picking starts over; the
            // first run keeps the session given to the constructor.
            if (!base.FirstExe)
            {
                base.InSession = new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.Point3, InputSession.InputParamsType.Point3 });
            }
            points.Clear();
        }

        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool accepted = true;
            if (e.Point != null) 
            {
                // A clone is stored so the list does not share the event's point object.
                points.Add((e.Point as Point2D).Clone() as Point3D);
            }
            // A zero value leaves the current parameter unchanged.
            if (e.DoubleValue != 0) 
            {
                catenaryParameter = e.DoubleValue;
            }
            return accepted;
        }

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            Entity entity = null;
            // Needs exactly two points and a nonzero parameter; otherwise null is returned.
            if (points.Count == 2 && catenaryParameter != 0)
            {
                entity = new XglCatenary(points[0], points[1], catenaryParameter, this.drawBox.GetNewID());
                // The flip is applied only to a built entity, so a null result is never reversed.
                if (reversed)
                {
                    (entity as XglCatenary).Reverse();
                }
            }
            return entity;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            Entity entity = MakeEntity(md, p);
            entity.LayerName = md.Maker.Properties.LayerName;
            // Approval is asked as Modified when run from the editor and as Added otherwise, with
            // Tag as the entity being replaced; nothing is terminated unless it is approved.
            if (drawBox.Validating(this, new List<Entity> { entity }, base.ExeOnEditor ? ObjectOperations.Modified : ObjectOperations.Added, null, base.Tag as Entity))
            {
                Entity terminated = base.Terminate(md, p, entity);
                if (base.Entity != null)
                {
                    // The notice uses base.Entity, the entity the base terminate kept, not the
                    // local result.
                    drawBox.ValueAdded(base.Entity, base.ExeOnEditor ? ObjectOperations.Modified : ObjectOperations.Added, base.Tag as Entity);
                }
                return base.Entity;
            }
            // In the editor, a refused rebuild resets the edit state before null is returned.
            if (base.ExeOnEditor)
            {
                md.Edit.Reset();
            }
            return null;
        }

        public override void DrawEcho(ModelDesign md, devDept.Graphics.RenderContextBase renderContext, TalsaFen.ModelGl.ModelViewport vp, devDept.Geometry.Point3D pt)
        {
            // XOR drawing with the depth test off keeps the echo visible over the model; the wire
            // color is saved here and restored at the end so later drawing is unaffected.
            renderContext.EnableXOR(true);
            renderContext.SetState(devDept.Graphics.depthStencilStateType.DepthTestOff, false);
            System.Drawing.Color previousColor = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);
            if (points.Count > 0)
            {
                // Once a start point exists, the preview runs from it to the cursor with the
                // current parameter and is drawn as a polyline through the catenary's vertices.
                devDept.Eyeshot.Entities.LinearPath echoPath = new devDept.Eyeshot.Entities.LinearPath(XglCatenary.CatenaryVertices(points[0], pt, catenaryParameter));
                DrawRenderContext.DrawEntity(echoPath, renderContext, vp, 0);
            }
            DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30.0);
            renderContext.SetColorWireframe(previousColor, false);
            renderContext.EnableXOR(false);
        }
    }
}
