/*
 * Builds a vertical rod, either from a base point and a typed height or, in editor mode, from two
 * points. SessionParameters collects clicked points into its own list and takes any nonzero typed
 * value as the height; Reset clears both. In editor mode with two points, MakeEntity builds the
 * rod from them, and an edit started with the source end points holds one end fixed while the
 * other moves to the source XY at the new Z. Otherwise, a single point with a nonzero height makes
 * the rod. Terminate submits the rod to the draw box before the base class commits it, and
 * DrawEcho shows only a cross marker at the cursor.
 */
using System;
using System.Collections.Generic;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using System.Drawing;
using TalsaFen.ModelGl;
using devDept.Geometry.Fonts;
using devDept.Graphics;
using XglCadLibrary.Helper;

using A;
namespace XglCadLibrary.Controls.MakerImpl
{
    /// <summary>
    /// Make a Rod by use Height of a value in Entity or Double. Only available on vertical with a high to save
    /// </summary>
    class XglRodMaker : LineMaker
    {
        private XglDrawBox drawBox =
            null;

        /// <summary>
        /// Points picked in this session, kept apart from the base class pts list.
        /// </summary>
        List<Point3D> points =
            new List<Point3D>();

        private double height =
            0;

        bool isEndPoint =
            false;
        List<Point3D> sourcePoints =
            null;
        public XglRodMaker(XglDrawBox drawBox, bool exeOnEditor) : base(exeOnEditor, false, false, false)
        {
            this.drawBox = drawBox;
            XglGlobalVars.CurrentInput = InputBoxValues.VerticalLenght;

            Status = OperationStatus.IN_PROGRESS_VERTICALLINE;

            string[] values = drawBox.Language.RetString(Properties.Resources.TXT_VERTICALLINE).Split('|');
            if (values != null && values.Length > 0)
            {
                Description = values[0];
                InfoRequest = values[1];
            }

            InSession = new TalsaFen.ModelGl.InputSession(TalsaFen.ModelGl.InputSession.InputParamsType.PointXYorDouble, TalsaFen.ModelGl.InputSession.InputParamsType.IsFixed);
        }
        public XglRodMaker(XglDrawBox drawBox, Point3D point, int index) : base(point, index)
        {
            this.drawBox = drawBox;
        }
        public XglRodMaker(XglDrawBox drawBox, List<Point3D> sourcePoints, Point3D point, int index) : base(point, index)
        {
            // isEndPoint is true when the dragged point equals the second source point, so the
            // edit moves the rod's end rather than its start.
            isEndPoint = sourcePoints[1].Equals(point);
            this.sourcePoints = sourcePoints;
            this.drawBox = drawBox;
        }

        public override void Reset()
        {
            base.Reset();

            points.Clear();
            height = 0;
        }
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool q = true;

            if (e.Point != null)
            {
                points.Add(e.Point);
            }

            // A zero value is ignored, so typing 0 keeps the previous height.
            if (e.DoubleValue != 0)
            {
                height = e.DoubleValue;
            }

            return q;
        }

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            Entity e = null;

            if (base.ExeOnEditor)
            {
                if (points.Count == 2)
                {
                    Point3D p0 = (points[0] as Point2D).Clone() as Point3D;
                    Point3D p1 = (points[1] as Point2D).Clone() as Point3D;

                    if (sourcePoints != null)
                    {
                        double x = sourcePoints[1].X;
                        double y = sourcePoints[1].Y;

                        // Example: with source (1,2,0)-(1,2,10), dragging the end to Z 15 gives
                        // (1,2,0)-(1,2,15), and dragging the start to Z 3 gives (1,2,3)-(1,2,10).
                        if (isEndPoint)
                        {
                            x = sourcePoints[0].X;
                            y = sourcePoints[0].Y;

                            p0 = sourcePoints[0];
                            p1 = new Point3D(x, y, points[1].Z);
                        }
                        else
                        {
                            p0 = new Point3D(x, y, points[1].Z);
                            p1 = sourcePoints[1];
                        }
                    }

                    // The height is recomputed from the final end points, not taken from the typed
                    // value.
                    height = p0.DistanceTo(p1);

                    e = new XglRod(p0, p1, this.drawBox.GetNewID());

                    return e;
                }

            }

            // Editor mode with other than two points also reaches this case.
            if (points.Count == 1 && height != 0)
            {
                e = new XglRod(points[0], height, this.drawBox.GetNewID());
            }


            return e;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            Entity n = MakeEntity(md, p);

            if (n != null)
            {
                n.LayerName = md.Maker.Properties.LayerName;
            }

            // Editor mode reports a modification; otherwise the rod is reported as added.
            if (drawBox.ChangeProperties(this, new List<Entity> { n }, (base.ExeOnEditor) ? ObjectOperations.Modified : ObjectOperations.Added))
            {
                Entity o = base.Terminate(md, p, n);

                if (this.Entity != null)
                {
                    // Update to base treepath
                    drawBox.ChangeProperties(this.Entity, (base.ExeOnEditor) ? ObjectOperations.Modified : ObjectOperations.Added, src_o: Tag as Entity);
                }

                return this.Entity;
            }

            // On rejection in editor mode, the pending edit is reset before null is returned.
            if (base.ExeOnEditor)
            {
                md.Edit.Reset();
            }

            return null;
        }
        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            // The marker, size 7 in the maker's entity color, is drawn in XOR mode; the previous
            // wire color is then put back and XOR turned off.
            renderContext.EnableXOR(true);

            depthStencilStateType mCachedDepthStencilState = renderContext.SetState(default(depthStencilStateType), false);
            System.Drawing.Color colorPrev = renderContext.CurrentWireColor;

            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);

            DrawRenderContext.DrawX(md, vp, renderContext, pt, 7);

            renderContext.SetColorWireframe(colorPrev, false);

            renderContext.EnableXOR(false);
        }
    }
}
