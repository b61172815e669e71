/*
 * Scales the selected entities about a clicked base point by a typed factor, either in place or as
 * new scaled copies, depending on the copy flag. The constructor picks the input sequence. The
 * inherited SessionParameters stores the click in pts and the number in dvalue. When the base
 * Terminate runs, GetTransformation turns those two values into a Scaling.
 */
namespace TalsaFen.ModelGl.Common
{
    using TalsaFen.ModelGl;

    using TalsaFen.ModelGl.Makers;



    using devDept.Eyeshot.Entities;

    using devDept.Geometry;

    using devDept.Graphics;



    using Point3D       = devDept.Geometry.Point3D;

    using Point2D       = devDept.Geometry.Point2D;



    using Vector3D      = devDept.Geometry.Vector3D;

    using Vector2D      = devDept.Geometry.Vector2D;



    internal class ScaleMaker : TransformMaker

    {

        public ScaleMaker(bool repeat, bool copy, bool onSelected)

            : base(repeat, copy, true)

        {

            // With onSelected the current selection is used as it is, so only the base point and
            // the factor are asked for; otherwise an entity selection step comes first.
            InSession = onSelected ? new InputSession(

                new InputSession.InputParamsType[] { 

                    InputSession.InputParamsType.SingleClickPoint,

                    InputSession.InputParamsType.DoubleValue})

                                  : new InputSession(

                new InputSession.InputParamsType[] {

                    InputSession.InputParamsType.SingleOrMultipleSelectionEntity,

                    InputSession.InputParamsType.SingleClickPoint,

                    InputSession.InputParamsType.DoubleValue});



            Description = string.Format(MakerTexts.DESC_Scale, copy ? MakerTexts.TXT_Copy : MakerTexts.TXT_Move);

            InfoRequest = InfoTexts.Text_Scale;

        }



        protected override Transformation GetTransformation(ModelDesign md)

        {

            Transformation t = this.transformation;



            // Until a base point has been collected, the transformation already held in the base
            // field is returned unchanged.
            if (pts.Count >= 1)

            {

                t = new Scaling(pts[0], dvalue);

            }



            return t;

        }



        public override void DrawEcho(ModelDesign       md,

                                         RenderContextBase renderContext,

                                         ModelViewport     vp,

                                         Point3D           pt)

        {

            renderContext.EnableXOR(true);

            depthStencilStateType state = renderContext.SetState(default(depthStencilStateType), false);



            // While the base point is awaited only a position mark is drawn at the cursor; no
            // preview of the scaled entities is shown.
            if (md.Maker.Input.InSession.NextParams == InputSession.InputParamsType.SingleClickPoint)

            {

                DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30.0);

            }



            renderContext.EnableXOR(false);

        }



    }



}
