/*
 * Holds the shared base for makers that move, rotate or copy the selected entities, plus the
 * translation and rotation makers. TransformMaker collects clicked points in pts and a typed
 * number in dvalue. In Terminate it asks the subclass for a Transformation, then either transforms
 * the selection in place through the undo manager or adds transformed clones. Afterwards it clears
 * the selection and refreshes the view. TranslationMaker builds a vector from two points and, when
 * repeating copies, keeps the base point and the selection between runs. RotationMaker turns the
 * second point into an angle on the work plane. Each DrawEcho previews the result at the cursor.
 */
using System;

using System.Collections.Generic;



using devDept.Eyeshot.Entities;

using devDept.Geometry;
using devDept.Eyeshot.Control;



using TalsaFen.ModelGl.Common;

using devDept.Graphics;



using Point3D           = devDept.Geometry.Point3D;



using Vector3D          = devDept.Geometry.Vector3D;
using devDept.Eyeshot;





namespace TalsaFen.ModelGl.Makers

{

    public class TransformMaker : Maker

    {

        /// <summary>
        /// When true, Terminate adds transformed clones and leaves the originals; when false the
        /// selected entities themselves are transformed.
        /// </summary>
        protected bool isCopy;

        /// <summary>
        /// Last typed number; ScaleMaker uses it as the scale factor.
        /// </summary>
        protected double dvalue;

        

        /// <summary>
        /// Last transformation built in Terminate; subclasses return it unchanged when they lack
        /// enough points.
        /// </summary>
        protected Transformation            transformation;

        protected List<Point3D>             pts           = new List<Point3D>();



        /// <summary>
        /// No session is passed here; each subclass assigns InSession in its own constructor.
        /// </summary>
        public TransformMaker(bool repeat, bool copy, bool aided) : base(repeat, false, aided, null)

        {

            Status  = OperationStatus.Transform;

            isCopy  = copy;

        }



        public override void Reset()

        {

            base.Reset();

            pts.Clear();

        }



        /// <summary>
        /// Stores clicks and numbers by parameter type and accepts every input by returning true.
        /// </summary>
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)

        {

            if (e.ParamType == InputSession.InputParamsType.SingleClickPoint)

            {

                if (e.Point != null)

                {

                    pts.Add(e.Point);

                }

            }



            if (e.ParamType == InputSession.InputParamsType.DoubleValue)

            {

                dvalue = e.DoubleValue;

            }



            return true;

        }



        protected virtual    Transformation   GetTransformation( ModelDesign md)

        {

            return transformation;

        }



        public override Entity  Terminate(  ModelDesign md,

                                            EntityProperties p,

                                            Entity e           )

        {

            // If the before-transformation call returns false, the selection is left untouched and
            // nothing is recorded.
            if (md.callBeforeTransformation(this, md.GetSelected(), isCopy))

            {

                List<Entity>    l  = new List<Entity>();



                // The result is kept in the field, so a later run that lacks points reuses it.
                transformation = GetTransformation(md);



                if ( !isCopy )

                {

                    l.AddRange(md.GetSelected());



                    md.UndoRedo.EntitiesTransformation(md, l, transformation );

                }

                else

                {

                    foreach (Entity j in md.GetSelected())

                    {

                        // Each selected entity is cloned and the clone transformed, so the
                        // originals stay where they are and only the clones are added through the
                        // undo manager.
                        Entity en  = j.Clone() as Entity;

                        en.TransformBy(transformation);



                        l.Add(en);

                    }



                    md.UndoRedo.EntityAdd(l);

                }



                md.InvokeAfterTransformation(l, isCopy);



                // The selection is cleared here; TranslationMaker.Terminate restores it when
                // repeating copies.
                md.Entities.ClearSelection();

                md.Edit?.Reset();



                md.Entities.Regen(null);

                md.Invalidate();

            }



            return null;

        }

    }



    public class TranslationMaker : TransformMaker

    {

        public TranslationMaker(bool repeat, bool copy, bool onSelected)

            : base(repeat, copy, true)

        {

            InSession = onSelected ? new InputSession(

                new InputSession.InputParamsType[] { 

                    InputSession.InputParamsType.SingleClickPoint,

                    InputSession.InputParamsType.SingleClickPoint})

                                  : new InputSession(

                new InputSession.InputParamsType[] {

                    InputSession.InputParamsType.MultipleSelectionEntity,

                    InputSession.InputParamsType.SingleClickPoint,

                    InputSession.InputParamsType.SingleClickPoint });



            Description = string.Format(MakerTexts.DESC_Translate, copy ? MakerTexts.TXT_Copy : MakerTexts.TXT_Move);

        }



        /// <summary>
        /// When repeating copies, the base point survives the reset: with pts holding A and B,
        /// base.Reset empties the list and A is added back. This lets the next copy need only a
        /// destination.
        /// </summary>
        public override void Reset()

        {

            if (AutoRepeat)

            {

                if (isCopy)

                {

                    if (pts.Count > 0)

                    {

                        Point3D p   = pts[0];

                        base.Reset();

                        pts.Add(p);

                    }

                    else

                    {

                        base.Reset();

                    }

                }

                else

                {

                    base.Reset();

                }

            }

            else

            {

                base.Reset();

            }

        }



        /// <summary>
        /// On later runs of a repeated copy with the base point kept, the session asks for a single
        /// point and the input's LastPoint is set to that base. Start always returns true.
        /// </summary>
        public override bool Start(ModelDesign md, EntityProperties p)

        {

            if (AutoRepeat)

            {

                if (isCopy)

                {

                    if (!FirstExe)

                    {

                        if (pts.Count == 1)

                        {

                            InSession = new InputSession(new InputSession.InputParamsType[]

                                {

                                    InputSession.InputParamsType.SingleClickPoint

                                });



                            md.Maker.Input.LastPoint = pts[0];

                        }

                    }

                }

            }



            return true;

        }





        protected override    Transformation   GetTransformation( ModelDesign mf)

        {

            Transformation  t = this.transformation;



            // Needs exactly two points: A (0,0,0) and B (5,2,0) give the vector (5,2,0). Any other
            // count returns the stored transformation.
            if (pts.Count == 2)

            {

                t   = new Translation(Vector3D.Subtract(pts[1], pts[0]));

            }



            return t;

        }

        

        public override Entity Terminate(   ModelDesign     md,

                                            EntityProperties p,

                                            Entity           e )

        {

            Entity  ret = null;



            List<Entity>    en  = null;

            List<Editors.Editor>  editors  = new List<Editors.Editor>();            



            // The selection and the active editors are captured before base.Terminate clears them.
            // They are restored afterwards so the same entities can be copied again on the next
            // repeat.
            if (AutoRepeat)

            {

                if (isCopy)

                {

                    en = md.GetSelected();

                    if (md.Edit != null) editors.AddRange(md.Edit.Editors);

                }

            }



            ret = base.Terminate(md, p, e);



            if (AutoRepeat)

            {

                if (isCopy)

                {

                    foreach (Entity j in en)

                    {

                        j.Selected = true;

                    }



                    md.Edit?.Editors.AddRange(editors);

                }

            }



            return ret;

        }



        public override void  DrawEcho(ModelDesign      md,

                                         RenderContextBase renderContext,

                                         ModelViewport     vp,

                                         Point3D           pt)

        {

            renderContext.EnableXOR( true );

            depthStencilStateType state = renderContext.SetState(default(depthStencilStateType), false);



            // Nothing is previewed while no input session is active.
            if (md.Maker.Input.InSession != null)

            {

                if (md.Maker.Input.InSession.NextParams == InputSession.InputParamsType.SingleClickPoint)

                {

                    DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30.0);



                    if (pts.Count >= 1)

                    {

                        renderContext.SetColorWireframe(md.Maker.EchoColor2, true);

                        DrawRenderContext.DrawEntity(new Line(pts[0], pt), renderContext, vp, 0xFFE0);



                        renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);



                        // Each selected entity is cloned and shifted by the vector from the base
                        // point to the cursor, so the preview never moves the model itself.
                        foreach (Entity j in md.GetSelected())

                        {

                            Entity en  = j.Clone() as Entity;



                            en.Translate(new Vector3D(pts[0], pt));



                            DrawRenderContext.DrawEntity(en, renderContext, vp);

                        }

                    }

                }

            }



            renderContext.EnableXOR(false);  



        }



    }



    public class RotationMaker : TransformMaker

    {

        public RotationMaker(bool repeat, bool copy, bool onSelected)

            : base(repeat, copy, true)

        {

            InSession = onSelected ? new InputSession(

                new InputSession.InputParamsType[] { 

                    InputSession.InputParamsType.SingleClickPoint,

                    InputSession.InputParamsType.SingleClickPoint})

                                  : new InputSession(

                new InputSession.InputParamsType[] {

                    InputSession.InputParamsType.MultipleSelectionEntity,

                    InputSession.InputParamsType.SingleClickPoint,

                    InputSession.InputParamsType.SingleClickPoint });



            Description = string.Format(MakerTexts.DESC_Rotate, copy ? MakerTexts.TXT_Copy : MakerTexts.TXT_Move);

        }



        /// <summary>
        /// During point picks EnableLinear is turned off and LockType on. Terminate sets both back
        /// before the base termination, so the change lasts only for the rotation.
        /// </summary>
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)

        {

            if (e.ParamType == InputSession.InputParamsType.SingleClickPoint)

            {

                vp.ParentFrameLayout.Maker.Input.Construction.EnableLinear = false;

                vp.ParentFrameLayout.Maker.Input.Construction.LockType = true;

            }



            return base.SessionParameters(vp, e);

        }



        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)

        {



            md.Maker.Input.Construction.EnableLinear = true;

            md.Maker.Input.Construction.LockType = false;



            return base.Terminate(md, p, e);

        }





        /// <summary>
        /// Returns the direction from the first to the second point, both projected onto the plane,
        /// as an angle in the range 0 to 2π measured from the plane's X axis. The parameter named
        /// AxisNormal is simply that second point.
        /// </summary>
        private    double   AngleOnPlane( Point3D Origin, Point3D AxisNormal,  Plane normalPlane )

        {

            //El ángulo lo da el primer punto sobre un plano normal al eje del giro

            double  angle           = 0.0;



            Point2D normalOrigin    = normalPlane.Project(Origin);

            Point2D normalTP        = normalPlane.Project(AxisNormal);



            Vector2D    vector      = new Vector2D(normalOrigin, normalTP);



            bool res = vector.Normalize();



            angle = Math.Acos(vector.X);

            if ( vector.Y < 0 )

            {

                // Acos only covers 0 to π, so a negative Y is mapped to the lower half: the vector
                // (0,-1) gives π/2 and becomes 3π/2.
                angle =  (2*Math.PI) - angle;

            }



            return angle;

        }



        protected override    Transformation   GetTransformation( ModelDesign md)

        {

            Transformation  t = this.transformation;



            if (pts.Count >= 2)

            {

                // Rotates about an axis through the first point parallel to the work plane's Z
                // axis. The angle is the absolute direction to the second point, so a second point
                // straight along +Y from the pivot rotates by 90 degrees.
                t   = new Rotation(AngleOnPlane(pts[0], pts[1], md.WorkPlane), pts[0], pts[0] + md.WorkPlane.AxisZ);

            }



            return t;

        }



        public override void DrawEcho(  ModelDesign      md,

                                        RenderContextBase renderContext,

                                        ModelViewport     vp,

                                        Point3D           pt)

        {

            renderContext.EnableXOR( true );

            depthStencilStateType state = renderContext.SetState(default(depthStencilStateType), false);



            if (md.Maker.Input.InSession.NextParams == InputSession.InputParamsType.SingleClickPoint)

            {

                DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30.0);



                if (pts.Count >= 1)

                {

                    renderContext.SetColorWireframe(md.Maker.EchoColor2, true);

                    DrawRenderContext.DrawEntity(new Line(pts[0], pt), renderContext, vp, 0xFFE0);



                    renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);



                    foreach (Entity j in md.GetSelected())

                    {

                        Entity en = j.Clone() as Entity;

                        // The preview uses the cursor as the second point, so the echoed entities
                        // follow the angle live.
                        en.TransformBy(new Rotation(AngleOnPlane(pts[0], pt, md.WorkPlane), pts[0], pts[0] + md.WorkPlane.AxisZ));





                        DrawRenderContext.DrawEntity(en, renderContext, vp);

                    }

                }

            }



            renderContext.EnableXOR(false);  

        }



    }



}
