/*
 * Draws a rectangle aligned with the work plane axes from two opposite corners clicked in turn.
 * SessionParameters adds each clicked point to pts. DrawEcho rubber-bands the rectangle from the
 * last point to the cursor. MakeEntity builds a closed LinearPath from the first two points
 * through FourPointRectangle. Reset, which the constructor also calls, empties pts so each
 * rectangle starts over.
 */
using System.Collections.Generic;

using System.Linq;



using devDept.Eyeshot.Entities;

using devDept.Geometry;



using TalsaFen.ModelGl.Common;

using devDept.Graphics;



using Point3D           = devDept.Geometry.Point3D;

using Point2D           = devDept.Geometry.Point2D;



using Vector3D          = devDept.Geometry.Vector3D;

using Vector2D          = devDept.Geometry.Vector2D;

using Color             = System.Drawing.Color;

using TalsaFen.ModelGl;



namespace TalsaFen.ModelGl.Makers

{

    public class RectangleMaker : EntityMaker

    {

        protected bool rubberLen;

        /// <summary>
        /// Clicked corners in order; MakeEntity reads the first two.
        /// </summary>
        protected List<Point3D> pts  = new List<Point3D>();



        public RectangleMaker(bool repeat, bool lenDraw = false, bool ins = false)

            : base(repeat, ins, true, new InputSession(

                new InputSession.InputParamsType[] { 

                    InputSession.InputParamsType.SingleClickPoint,

                    InputSession.InputParamsType.SingleClickPoint

                }))

        {

            rubberLen = lenDraw;



            Status = OperationStatus.Rectangle;



            Description = MakerTexts.DESC_Rectangle;



            Reset();

        }

                

        public override void Reset()

        {

            base.Reset();

            pts.Clear();

        }



        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)

        {

            bool sessionRespos = true;



            if (e.Point != null)

            {

                pts.Add(e.Point);

            }



            return sessionRespos;

        }



        /// <summary>
        /// Both points are projected onto the work plane first, so the rectangle lies in that plane
        /// even when the clicks do not. Projecting p1 onto the X and Y directions through p0 gives
        /// the other two corners. For example, plane coordinates p0 (0,0) and p1 (4,3) give (0,0),
        /// (4,0), (4,3), (0,3) and (0,0) again.
        /// </summary>
        protected virtual   Point3D[]  FourPointRectangle(ModelDesign  md,

                                                          Point3D      p0,

                                                          Point3D      p1 )

        {

            Point3D[]   points      = new Point3D[5];



            Point2D     p_0         = md.WorkPlane.Project(p0);

            Point2D     p_1         = md.WorkPlane.Project(p1);



            Segment2D   segmentX    = new Segment2D(p_0,p_0 + new Vector2D(1, 0));

            Segment2D   segmentY    = new Segment2D(p_0, p_0 + new Vector2D(0, 1));



            Point2D     pX      = segmentX.PointAt(segmentX.Project(p_1));

            Point2D     pY      = segmentY.PointAt(segmentY.Project(p_1));





            points[0]   = md.WorkPlane.PointAt(p_0);

            points[1]   = md.WorkPlane.PointAt(pX);

            points[2]   = md.WorkPlane.PointAt(p_1);

            points[3]   = md.WorkPlane.PointAt(pY);

            // Repeating the first corner as the fifth point closes the path.
            points[4]   = md.WorkPlane.PointAt(p_0);



            return points;

        }



        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)

        {

            LinearPath path = new LinearPath(FourPointRectangle(md, pts[0], pts[1]));



            return path;

        }





        public override void DrawEcho(   ModelDesign      md,

                                         RenderContextBase renderContext,

                                         ModelViewport     vp,

                                         Point3D           pt)

        {

            renderContext.EnableXOR(true);

            depthStencilStateType state = renderContext.SetState(default(depthStencilStateType), false);



            Color prevColor = renderContext.CurrentWireColor;

            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);





            if (pts.Count >= 1)

            {

                // Before any click only the position mark is drawn; after one click the preview
                // runs from that corner to the cursor.
                DrawRenderContext.DrawLines(FourPointRectangle(md, pts.Last(), pt), renderContext, vp);

            }

           

            DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30.0);



            // Puts back the wire color saved at the start so the echo color does not leak into
            // later drawing.
            renderContext.SetColorWireframe(prevColor);

            renderContext.EnableXOR(false);  

        }



    }

}
