/*
 * Builds an Eyeshot Arc from three clicked points, in one of three point orders, and draws a
 * rubber-band preview while the points are being picked. Each click reaches SessionParameters and
 * is appended to pts. DrawEcho reads pts together with the cursor point to preview the result, and
 * MakeEntity turns the collected points into the arc when the base EntityMaker terminates the
 * session. Reset empties pts so the next arc starts with no points.
 */
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;


namespace TalsaFen.ModelGl.Makers
{
    public class ArcMaker : EntityMaker
    {
        #region Variabili Interne all'entità

        /// <summary>
        /// Set once in the constructor; MakeEntity and DrawEcho branch on it to decide how the
        /// three clicks map onto the Arc arguments.
        /// </summary>
        protected MakeType                     makeType;
        /// <summary>
        /// Clicked points in click order, with index 0 as the first click; only the projection step
        /// in MakeEntity rewrites entries in place.
        /// </summary>
        protected List<devDept.Geometry.Point3D> pts = new List<devDept.Geometry.Point3D>();
        #endregion Variabili Interne all'entità

        #region Proprietà ed Eventi

        public enum MakeType : int
        {
            ThreePTs            = 0,
            ThreePTsConsecutive = 1,
            CenterTwoPTs        = 2,
            /// <summary>
            /// Alias with the value 1, so a maker built with ThreePointsArc behaves exactly as
            /// ThreePTsConsecutive in every comparison below.
            /// </summary>
            ThreePointsArc      = ThreePTsConsecutive,
            StartEndRadius      = 3,
            StartEndCenter      = 4,
            ArcCenter           = 5,
            ArcEnd              = 6
        }

        #endregion Proprietà ed Eventi

        #region Metodi e Procedure di base

        /// <summary>
        /// The session asks for three single-click points whatever the make type, and the third
        /// base argument is passed as true.
        /// </summary>
        public ArcMaker(bool repeat,
            MakeType mkt = MakeType.ThreePTs,
            bool ins = false)
            : base(repeat, ins, true,
            new InputSession(InputSession.InputParamsType.SingleClickPoint,
                                InputSession.InputParamsType.SingleClickPoint,
                                InputSession.InputParamsType.SingleClickPoint))
        {
            makeType    = mkt;
            this.Status = OperationStatus.Arc;

            this.Description = A.BN.DESC_Arc;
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
            // A null point is ignored rather than stored, so pts grows only with real clicks;
            // returning true in every case lets the session go on.
            if (e.Point != null) { pts.Add(e.Point); }
            return true;
        }

        /// <summary>
        /// Acts only when ExeOnEditor is set, no snap is active, Tag holds an Arc and exactly three
        /// points were collected. It then replaces each point by its projection onto that arc's
        /// plane: Project gives plane coordinates and PointAt maps them back to 3D, so the rebuilt
        /// arc stays on the plane of the one being edited. In any other case pts is left unchanged.
        /// </summary>
        protected void ProjectEditOnPlane(ModelDesign md)
        {
            if (ExeOnEditor)
            {
                if (!md.Maker.Input.Snap.ExistSnap())
                {
                    if (Tag is Arc)
                    {
                        if (pts.Count == 3)
                        {
                            Arc a = Tag as Arc;

                            pts[0] = a.Plane.PointAt(a.Plane.Project(pts[0]));
                            pts[1] = a.Plane.PointAt(a.Plane.Project(pts[1]));
                            pts[2] = a.Plane.PointAt(a.Plane.Project(pts[2]));
                        }
                    }
                }
            }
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

            // Projection must run before the points are read, otherwise an off-plane click would
            // tilt the rebuilt arc.
            ProjectEditOnPlane(md);
            try
            {
                if (makeType == MakeType.ThreePTs)
                {
                    // The second click is the end and the third click fills the middle argument:
                    // clicks A(0,0,0), B(10,0,0), C(5,5,0) give Arc(A, C, B), an arc from A
                    // through C to B. Fewer than three points yield null, which Terminate treats
                    // as nothing to add.
                    ent = pts.Count >= 3 ? new Arc(pts[0], pts[2], pts[1], false) : null;
                }
                else if (makeType == MakeType.ThreePTsConsecutive)
                {
                    // Points are used in click order: start, a point on the arc, end.
                    ent = pts.Count >= 3 ? new Arc(pts[0], pts[1], pts[2], false) : null;
                }
                else if (makeType == MakeType.CenterTwoPTs)
                {
                    // The first click goes first in this three-argument overload, and DrawEcho
                    // measures distances from it as from a centre.
                    ent = pts.Count >= 3 ? new Arc(pts[0], pts[1], pts[2]) : null;
                }
            }
            catch (System.Exception)
            {
                // If a constructor throws, for example with aligned points, ent stays null and
                // only an error message is queued.
                this.OutMessages.Add(A.BN.MSG_ArcAlignedPoints, MessagesNotifier.MessageType.Error);
            }

            return ent;
        }

        #endregion Metodi e Procedure di base

        #region Metodi e Procedure per il disegno dell'entità

        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            // The preview is drawn in XOR mode with the depth test always passing, so it shows
            // over the model; the current wire colour is saved just below and put back at the end.
            renderContext.EnableXOR(true);

            depthStencilStateType depthStencilState
                = renderContext.SetState(depthStencilStateType.DepthTestAlways, false);

            Color col = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);

            try
            {
                if ((makeType == MakeType.ThreePTs) ||
                    (makeType == MakeType.ThreePTsConsecutive))
                {
                    if (pts.Count >= 1)
                    {
                        renderContext.SetColorWireframe(md.Maker.EchoColor2, true);
                        // A dashed guide runs from the last click to the cursor in the second echo
                        // colour, and the colour is then switched back to the entity colour.
                        DrawRenderContext.DrawEntity(new Line(pts.Last(), pt), renderContext, vp, 0xFFE0);
                        renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);
                    
                        if (pts.Count > 1)
                        {
                            if (makeType == MakeType.ThreePTs)
                            {
                                // With two clicks the cursor stands in for the missing third
                                // point, in the same argument slot MakeEntity gives the third
                                // click, so the preview matches the final arc.
                                DrawRenderContext.DrawCurve(new Arc(pts[0], pt, pts[1], false), renderContext, vp);
                            }
                            else
                            {
                                DrawRenderContext.DrawCurve(new Arc(pts[0], pts[1], pt, false), renderContext, vp);
                            }
                        }
                    }
                }
                else if ((makeType == MakeType.CenterTwoPTs) &&
                            (pts.Count >= 1))
                {
                    // With only the first click, the guide and polar measure run from that point
                    // to the cursor; with two clicks the arc preview uses the cursor as its last
                    // argument and the measure still starts from the first click.
                    if (pts.Count == 1)
                    {
                        renderContext.SetColorWireframe(md.Maker.EchoColor2, true);
                        DrawRenderContext.DrawEntity(new Line(pts.Last(), pt), renderContext, vp, 0xFFE0);
                        renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);

                        DrawRenderContext.DrawPolarMeasure(
                                pts.Last(), pt,
                                renderContext, vp,
                                md.Maker.CursorMarkColor,
                                md.Maker.EchoTextBackColor, true, true, true,
                                 0xAAAA);
                    }
                    else
                    {
                        renderContext.SetColorWireframe(md.Maker.EchoColor2, true);
                        DrawRenderContext.DrawEntity(new Line(pts[0], pt), renderContext, vp, 0xFFE0);
                        renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);

                        
                        DrawRenderContext.DrawCurve(new Arc(pts[0], pts[1], pt), renderContext, vp);
                        DrawRenderContext.DrawPolarMeasure(
                                pts[0], pt,
                                renderContext, vp,
                                md.Maker.CursorMarkColor,
                                md.Maker.EchoTextBackColor, false, true, true,
                                 0xAAAA);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Drawn outside the try, so the cursor mark appears even when building the preview
            // curve throws, as with a cursor aligned with the clicked points, whose exception is
            // swallowed.
            DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30);

            // Puts back the wire colour saved at the start and ends XOR mode.
            renderContext.SetColorWireframe(col, false);
            renderContext.EnableXOR(false);
        }

        #endregion Metodi e Procedure per il disegno dell'entità
    }
}
