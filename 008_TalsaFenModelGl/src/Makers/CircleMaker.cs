/*
 * Builds an Eyeshot Circle either from a centre and a point on the circumference or from three
 * points on it, and previews it while the points are clicked. The constructor decides how many
 * clicks the input session asks for, and SessionParameters appends each click to pts. DrawEcho
 * combines pts with the cursor point for the preview, MakeEntity reads pts when the session
 * terminates, and Reset empties pts between circles.
 */
using devDept.Eyeshot.Entities;
using devDept.Eyeshot;
using devDept.Geometry;
using devDept.Graphics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TalsaFen.ModelGl.Makers
{
    public class CircleMaker : EntityMaker
    {
        #region Variabili Interne all'entità

        /// <summary>
        /// Fixed at construction, where it also sets, through GetInputSession, how many clicks are
        /// requested.
        /// </summary>
        protected MakeType makeType;
        protected List<devDept.Geometry.Point3D> pts = new List<devDept.Geometry.Point3D>();

        #endregion Variabili Interne all'entità

        #region Proprietà ed Eventi

        public enum MakeType : int
        {
            CenterPoint = 0,
            ThreePTs = 1
        }

        #endregion Proprietà ed Eventi

        #region Metodi e Procedure di base

        public CircleMaker(bool repeat, MakeType mkt = MakeType.CenterPoint, bool ins = false)
            : base(repeat, ins, true, GetInputSession(mkt))
        {
            makeType = mkt;
            Status = OperationStatus.Circle;

            this.Description = A.BN.DESC_Circle;
        }

        /// <summary>
        /// Static because it runs as an argument of the base constructor call, before the instance
        /// is set up: CenterPoint needs two clicks, ThreePTs three.
        /// </summary>
        private static InputSession GetInputSession(MakeType mkt)
        {
            if (mkt == MakeType.CenterPoint)
                return new InputSession(InputSession.InputParamsType.SingleClickPoint,
                                        InputSession.InputParamsType.SingleClickPoint);
            else
                return new InputSession(InputSession.InputParamsType.SingleClickPoint,
                                        InputSession.InputParamsType.SingleClickPoint,
                                        InputSession.InputParamsType.SingleClickPoint);
        }


        /// <summary>
        /// Operazioni di Reset del sistema
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            pts.Clear();
        }

        /// <summary>
        /// Best-view::parametri di sessione per Point3D ed Entity
        /// </summary>
        /// <param name="vp"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override Boolean SessionParameters(ModelViewport vp,
                        InputController.InputEventArgs e)
        {
            // Null points are skipped, so pts holds only real clicks, in click order.
            if (e.Point != null) { pts.Add(e.Point); }
            return true;
        }

        /// <summary>
        /// Genera l'entità
        /// </summary>
        /// <param name="md"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            Entity ent = null;

            if (makeType == MakeType.CenterPoint)
            {
                // The circle lies on md.WorkPlane, centred on the first click, with its radius the
                // distance to the second click: clicks (0,0,0) and (3,4,0) give radius 5. Fewer
                // than two points yield null and nothing is added.
                ent = pts.Count >= 2 ? new Circle(md.WorkPlane, pts[0], pts[0].DistanceTo(pts[1])) : null;
            }
            else if (makeType == MakeType.ThreePTs)
            {
                // Three points that lie on one line cannot give a circle; in that case no
                // entity is made.
                try
                {
                    ent = pts.Count >= 3 ? new Circle(pts[0], pts[1], pts[2]) : null;
                }
                catch (System.Exception)
                {
                    ent = null;
                }
            }

            return ent;
        }


        #endregion Metodi e Procedure di base

        #region Metodi e Procedure per il disegno dell'entità

        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            renderContext.EnableXOR(true);

            depthStencilStateType depthStencilState
                = renderContext.SetState(depthStencilStateType.DepthTestAlways, false);

            Color col = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);

            try
            {
                renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, false);
                // Once any point exists, a dashed guide and a polar measure run from the last
                // click to the cursor, for either make type.
                if (pts.Count > 0)
                {
                    renderContext.SetColorWireframe(md.Maker.EchoColor2, false);
                    DrawRenderContext.DrawEntity(new Line(pts.Last(), pt), renderContext, vp, 0xFFE0);

                    renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, false);
                    DrawRenderContext.DrawPolarMeasure(
                           pts.Last(), pt,
                           renderContext, vp,
                           md.Maker.CursorMarkColor,
                           md.Maker.EchoTextBackColor, true, false, true,
                            0xAAAA);
                }
                if (makeType == MakeType.CenterPoint)
                {
                    // The preview uses the cursor as the second point, so its radius follows the
                    // mouse the same way MakeEntity will read the second click.
                    if (pts.Count >= 1)
                        DrawRenderContext.DrawCurve(new Circle(md.WorkPlane, pts[0], pts[0].DistanceTo(pt)), renderContext, vp);
                }
                else if (makeType == MakeType.ThreePTs)
                {
                    if (pts.Count >= 1)
                    {
                        // The three-point preview appears only with exactly two clicks and uses
                        // the cursor as the third point on the circle.
                        if (pts.Count == 2)
                            DrawRenderContext.DrawCurve(new Circle(pts[0], pts[1], pt), renderContext, vp);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Outside the try, so the cursor mark is drawn even when a preview throws, as with
            // three aligned points, whose exception is swallowed.
            DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30);

            // Puts back the wire colour saved at the start and ends XOR mode.
            renderContext.SetColorWireframe(col, false);
            renderContext.EnableXOR(false);
        }

        #endregion Metodi e Procedure per il disegno dell'entità




    }
}
