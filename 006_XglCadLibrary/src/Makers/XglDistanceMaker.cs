/*
 * Measures the distance between two picked points by placing a temporary linear dimension in the
 * model. SessionParameters collects the points and, at the start of a measurement, clears earlier
 * distance dimensions through the draw box, while DrawEcho shows a rubber-band line once the first
 * point is picked. MakeEntity adds the dimension straight to the model's entities and returns
 * null, and no approval is asked of the draw box here.
 */
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using System.Collections.Generic;
using System.Drawing;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    public class XglDistanceMaker : EntityMaker
    {
        private XglDrawBox drawBox;
        /// <summary>
        /// Picked points in order; MakeEntity reads the first two, and only Reset clears them.
        /// </summary>
        private List<Point3D> points = new List<Point3D>();
        public XglDistanceMaker(XglDrawBox drawBox) : base(true, false, true, new InputSession(new InputSession.InputParamsType[]
        {
            InputSession.InputParamsType.Point3,
            InputSession.InputParamsType.Point3
        }))
        {
            this.drawBox = drawBox;
            base.Status = OperationStatus.Distance;
            base.Description = Properties.Resources.TXT_Distance;
        }
        public override void Reset()
        {
            base.Reset();
            this.points.Clear();
        }
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool accepted = true;
            // The first parameter of a session clears earlier distance dimensions before the new
            // point is stored; a null draw box is skipped.
            if (e.ParamCounter == 0)
            {
                XglDrawBox xglDrawBox = this.drawBox;
                if (xglDrawBox != null)
                {
                    xglDrawBox.DelAllDistanceDimension();
                }
            }
            if (e.Point != (Point3D)null)
            {
                this.points.Add(e.Point);
            }
            return accepted;
        }
        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            string units;
            // Meters and feet get a localized unit suffix; any other unit gets none.
            switch (md.CurrentBlock.Units)
            {
                case devDept.Geometry.linearUnitsType.Meters:
                    units = A.LB.O(3497);
                    break;
                case devDept.Geometry.linearUnitsType.Feet:
                    units = A.LB.O(3502);
                    break;
                default:
                    units = "";
                    break;
            }
            // The dimension offset is 1.5% of the scene size, so a scene size of 200 gives an
            // offset of 3.
            double dimOffset = 0.015 * TalsaFen.ModelGl.Tools.GetSceneDim(md);

            // The plane comes from the library's preview helper with XY as the reference, so the
            // dimension lies in the plane the preview would use.
            Plane plane = this.GetDimensionPlane(md, points[0], points[1]);
            LinearDim linearDim = new LinearDim(plane, this.points[0], this.points[1], Point3D.MidPoint(this.points[0], this.points[1]), dimOffset);
            // Extension lines get zero offset and extension, the value shows 2 decimals, and the
            // dimension is not selectable and uses the cursor-mark color with the unit suffix.
            linearDim.ExtLineOffset = 0;
            linearDim.ExtLineExt = 0;
            linearDim.Precision = 2;
            linearDim.EntityData = 0;
            linearDim.Selectable = false;
            linearDim.ColorMethod = colorMethodType.byLayer;
            linearDim.Color = md.Maker.CursorMarkColor;
            linearDim.TextSuffix = units;
            // The dimension is added directly and the view redrawn; null is returned, so no entity
            // is handed back to the maker.
            md.Entities.Add(linearDim);
            md.Invalidate();
            return null;
        }
        private Plane GetDimensionPlane(ModelDesign model, Point3D firstPoint, Point3D secondPoint)
        {
            DimensionPreviewDrawParams dimensionPreviewDrawParams = new DimensionPreviewDrawParams(model.Maker.CursorMarkColor);
            return UtilityEx.DrawLinearDimPreview(model, Plane.XY, firstPoint, secondPoint, new Point(0, 0), dimensionPreviewDrawParams).Plane;
        }
        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            // XOR drawing with the depth test off keeps the echo visible; the wire color is saved
            // here and restored at the end.
            renderContext.EnableXOR(true);
            renderContext.SetState(depthStencilStateType.DepthTestOff, false);
            Color currentWireColor = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);
            // With exactly one point, a line from it to the cursor is drawn in the second echo
            // color, then the entity color is restored for the cursor mark.
            if (this.points.Count == 1)
            {
                renderContext.SetColorWireframe(md.Maker.EchoColor2, true);
                Line entity = new Line(points[0], pt);
                DrawRenderContext.DrawEntity(entity, renderContext, vp, 65504);
                renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);
            }
            DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30.0);
            renderContext.SetColorWireframe(currentWireColor, false);
            renderContext.EnableXOR(false);
        }
    }
}
