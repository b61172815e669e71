/*
 * Creates an offset of a picked curve at a typed distance, on the side of the curve where the user
 * clicks. The session first asks for a value and then for one entity. SessionParameters stores the
 * distance in _offset, along with the picked entity and the click point. MakeEntity passes them to
 * Offset. DrawEcho calls the same Offset on the entity under the cursor to preview the result.
 * After the first run Reset drops the value step, so later picks reuse the last distance.
 */
namespace TalsaFen.ModelGl.Makers
{
    using System;



    using TalsaFen.ModelGl;

    using TalsaFen.ModelGl.Common;

    using devDept.Eyeshot.Entities;

    using devDept.Geometry;



    using devDept.Eyeshot;

    using devDept.Graphics;

    using Point3D = devDept.Geometry.Point3D;

    using Color = System.Drawing.Color;

    using Rectangle = System.Drawing.Rectangle;



    public class OffsetMaker : EntityMaker
    {
        /// <summary>
        /// Offset distance; while it is zero MakeEntity builds nothing.
        /// </summary>
        protected double _offset;

        protected Entity    selEntity;

        protected Point3D   selPoint;

       

        public OffsetMaker(bool repeat) : base(repeat, false, false, new InputSession(

                new InputSession.InputParamsType[] { 

                    InputSession.InputParamsType.DoubleValue,

                    InputSession.InputParamsType.SingleSelectionEntity 

                }))

        {

            InfoRequest = MakerTexts.INFO_Offset;

            Description = MakerTexts.DESC_Offset;

        }



        /// <summary>
        /// Returns the offset of curve on the side of the mouse, or null when no plane, screen
        /// projection, curve projection or tangent is found. A line whose ends differ in height is
        /// handled by offsetting its projection on the XY plane and then restoring each end's Z.
        /// </summary>
        protected Entity Offset(ModelDesign     md,

                                ICurve          curve,

                                Point3D         pt)

        {

            double  u = 0,  v = 0;

            Entity  offsetEntity    = null;

            Plane   plane           = null;



            try

            {

                if (curve is Line)

                {

                    // The ends count as different heights above 0.00001; a line from Z 0 to Z 2
                    // takes this branch, while a flat line goes on to the planar case below.
                    if (Math.Abs((curve as Line).StartPoint.Z - (curve as Line).EndPoint.Z) > 0.00001)

                    {   // Se trata de una recta alabeada

                        plane = Plane.XY;

                        Point3D p1 = plane.PointAt(plane.Project((curve as Line).StartPoint));

                        Point3D p2 = plane.PointAt(plane.Project((curve as Line).EndPoint));

                        Point3D dir= plane.PointAt(plane.Project(pt));



                        Line    l = new Line(p1, p2);

                        // The flattened line has equal end heights, so this call goes through the
                        // planar branch and does not recurse again.
                        Line    modLine = Offset(md, l, dir) as Line;

                        if (modLine != null)

                        {

                            // Each end keeps X and Y from the flat offset and takes back the Z of
                            // the matching original end, so a line from Z 0 to Z 2 yields an
                            // offset line from Z 0 to Z 2.
                            offsetEntity = new Line( new Point3D(modLine.StartPoint.X, modLine.StartPoint.Y, (curve as Line).StartPoint.Z),

                                                     new Point3D(modLine.EndPoint.X, modLine.EndPoint.Y, (curve as Line).EndPoint.Z));

                        }



                        return offsetEntity;

                    }

                }



                // A line gets its plane from InPlane; any other curve must be planar within 0.01.
                // A curve that fits neither falls through and returns null.
                if ( (curve is Line && (curve as Line).InPlane(ref plane, 0.001)) || curve.IsPlanar(0.01, ref plane) )

                {

                    // The side comes from the current mouse position cast onto the curve's plane,
                    // which overwrites the pt argument; if that cast fails nothing is made.
                    if (!md.ActiveViewport.ScreenToPlane(md.MouseLocation, plane, out pt))

                    {

                        return offsetEntity;

                    }



                    if (curve.Project(pt, out double param))

                    {

                        Point3D curvePoint = curve.PointAt(param);



                        plane.Project(pt, ref u, ref v);

                        Point3D dirPoint    = plane.PointAt(u, v);

                        // dirVector runs from the nearest curve point to the clicked point, so
                        // crossing it with the tangent gives a vector whose sign flips when the
                        // click moves to the other side of the curve.
                        Vector3D dirVector  = new Vector3D(curvePoint, dirPoint);



                        try

                        {

                            Vector3D tgVector = curve.TangentAt(param);



                            if (tgVector == null) return null;



                            Vector3D cross = Vector3D.Cross(dirVector, tgVector);

                            // A click on the curve itself or on its tangent line gives a zero
                            // cross product, and no offset is made.
                            if (cross.Length > 0)

                            {

                                ICurve[] offsets = curve.Offset(_offset, cross, true);

                                if (offsets.Length != 0)

                                {

                                    // When the curve offset yields several pieces, only the first
                                    // is kept.
                                    offsetEntity = offsets[0] as Entity;

                                }

                            }

                        }

                        catch

                        {

                            // NURBS curves that have two segments with opposite knots... tgVector will be a Zero vector

                        }

                    }

                }

            }

            catch (Exception)

            {

                throw;

            }



            return offsetEntity;

        }



        /// <summary>
        /// After the first execution the session asks only for an entity, so repeated offsets keep
        /// the previous distance.
        /// </summary>
        public override void Reset()

        {

            base.Reset();



            if (!FirstExe)

            {

                InSession = new InputSession(

                new InputSession.InputParamsType[] { 

                    InputSession.InputParamsType.SingleSelectionEntity 

                });

            }

        }



        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)

        {

            bool sessionRespos = true;



            // A zero value is ignored, so an event without a typed number leaves the earlier
            // distance in place.
            if (e.DoubleValue != 0)

            {

                _offset = e.DoubleValue;

            }



            if (e.SelectedEntities != null)

            {

                if (e.SelectedEntities.Count > 0)

                {

                    selEntity = e.SelectedEntities[0];

                    selPoint = e.Point.Clone() as Point3D;

                    

                    // The result is false only when the picked entity is not a curve; every other
                    // input returns true.
                    sessionRespos = selEntity is ICurve;

                }

            }



            return sessionRespos;

        }



        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)

        {

            Entity  e   = null;



            if ( _offset != 0 )

            {

                if (selEntity != null && selEntity is ICurve)

                {

                    e = Offset(md, selEntity as ICurve, selPoint);

                }

            }



            return e;

        }



        public override void  DrawEcho(ModelDesign      md,

                                         RenderContextBase renderContext,

                                         ModelViewport     vp,

                                         Point3D           pt)

        {            

            renderContext.EnableXOR( true );

            depthStencilStateType state = renderContext.SetState(default(depthStencilStateType), false);

            Color prevColor = renderContext.CurrentWireColor;

            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);



            // Centers the pick box on the mouse: with PickBoxSize 5, halfSquare is 2 and the box
            // spans X-2 to X+2.
            int halfSquare = ( md.PickBoxSize - 1 ) / 2;

            Rectangle rect = new Rectangle(md.MouseLocation.X - halfSquare,

                                           md.MouseLocation.Y - halfSquare,

                                           md.PickBoxSize,

                                           md.PickBoxSize);



            // Only the first entity crossing the pick box is previewed, and its offset is computed
            // again on each redraw.
            SelectedItem[] selectedItems = md.GetCrossingEntities(rect, true, out int[] entityList, true);

            if (entityList.Length > 0)

            {

                Entity  ent = md.Entities[entityList[0]];

                if (ent is ICurve)

                {

                    DrawRenderContext.DrawEntity(Offset(md, ent as ICurve, pt), renderContext, vp);

                }

            }





            // Restores the wire color saved before the preview so later drawing is unaffected.
            renderContext.SetColorWireframe(prevColor);

            

            renderContext.EnableXOR(false);  

        }



    }



}
