/*
 * Scales the selected entities about a picked base point by a typed factor, building the Scaling
 * itself instead of using the base transformation. While a point is awaited, it draws a position
 * mark at the cursor.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using static TalsaFen.ModelGl.InputSession;
using static devDept.Eyeshot.Control.Workspace;


namespace XglCadLibrary.Makers
{
    public class XglScaleMaker : TransformMaker
    {
        /// <summary>
        /// With a selection it asks for the base point and the factor, otherwise for the
        /// entities first.
        /// </summary>
        public XglScaleMaker(bool repeat, bool copy, bool onSelected) : base(repeat, copy, true)
        {
            InSession = onSelected
                ? new InputSession(new InputParamsType[] { InputParamsType.SingleClickPoint, InputParamsType.DoubleValue })
                : new InputSession(new InputParamsType[] { InputParamsType.SingleOrMultipleSelectionEntity, InputParamsType.SingleClickPoint, InputParamsType.DoubleValue });
        }

        protected override Transformation GetTransformation(ModelDesign md)
        {
            Transformation stransformation = transformation;
            // Until a point has been picked, the stored transformation is returned unchanged.
            // After that, a factor of 2 about point P doubles every distance from P.
            if (pts.Count >= 1)
                stransformation = new Scaling(pts[0], dvalue);
            return stransformation;
        }

        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext,
                                       ModelViewport vp, Point3D pt)
        {
            renderContext.EnableXOR(true);
            // The mark is drawn in XOR mode with depth-stencil state None, and XOR is turned off
            // again before returning.
            depthStencilStateType dss = renderContext.SetState(depthStencilStateType.None, false);

            if (md.Maker.Input.InSession.NextParams == InputParamsType.Point)
                DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30);

            renderContext.EnableXOR(false);
        }
    }
}
