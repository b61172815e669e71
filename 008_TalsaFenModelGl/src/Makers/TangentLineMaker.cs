/*
 * Creates a line tangent to a picked circle and to either a clicked point or a second picked
 * circle. Among the candidate tangents it picks the one nearest to where the user clicked.
 * SessionParameters stores each selected circle and its pick point in the slot given by the
 * parameter counter, and stores the clicked point separately. MakeEntity passes these to one of
 * two GetTangentLine overloads, which score every candidate line returned by Utility and keep the
 * best. DrawEcho reuses the same overloads, with the cursor standing in for the last input not yet
 * given.
 */
using TalsaFen.ModelGl;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using TalsaFen.ModelGl.Makers;

namespace TalsaFen.ModelGl.Makers
{
    internal class TangentLineMaker : EntityMaker
    {
        public enum TangentType
        {
            TwoCircles,
            CirclePoint
        }
        private TangentType tangentType;
        /// <summary>
        /// Point from which tangents are drawn in circle-point mode.
        /// </summary>
        private Point3D clickPoint;
        /// <summary>
        /// Circles and their pick points share a slot index: slot 0 holds the first selection, and
        /// slot 1 holds the second circle in two-circle mode.
        /// </summary>
        private Entity[] circles = new Entity[2];
        private Point3D[] pickPoints = new Point3D[2];

        public TangentLineMaker(bool repeat, TangentType type, bool ins = false)
            : base(repeat, ins, false, InputParam(type))
        {
            this.tangentType = type;
            Description = BaseNames.DESC_TangentLine;
            Reset();
        }

        public override void Reset()
        {
            base.Reset();
            // All inputs are cleared so the next run starts with no circle or point.
            clickPoint = null;
            circles[0] = null;
            circles[1] = null;
            pickPoints[0] = null;
            pickPoints[1] = null;
        }

        /// <summary>
        /// Circle-point mode asks for one entity selection and then one click; two-circle mode asks
        /// for two selections. The empty session is only the starting value.
        /// </summary>
        private static InputSession InputParam(TangentType type)
        {
            InputSession inputSession = new InputSession();
            if (type == TangentType.CirclePoint)
            {
                inputSession = new InputSession(InputSession.InputParamsType.SingleSelectionEntity, InputSession.InputParamsType.SingleClickPoint);
            }
            else if (type == TangentType.TwoCircles)
            {
                inputSession = new InputSession(InputSession.InputParamsType.SingleSelectionEntity, InputSession.InputParamsType.SingleSelectionEntity);
            }
            return inputSession;
        }

        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool valueIn = true;

            // A selection counts only if its first selected entity is a Circle. Its pick point is
            // copied into a new Point3D stored in the same slot as the circle.
            if ((e.ParamType == InputSession.InputParamsType.SingleSelectionEntity) && (e.SelectedEntities.Count > 0) &&
                (e.SelectedEntities[0] is Circle))
                   
            {
                circles[e.ParamCounter] = e.SelectedEntities[0];
                pickPoints[e.ParamCounter] = new Point3D(((Point2D)e.Point).X, ((Point2D)e.Point).Y, e.Point.Z);
            }
            else
            {
                // A click is stored as the from-point. Anything else, including a selection whose
                // first entity is not a circle, makes the method return false.
                if (e.ParamType == InputSession.InputParamsType.SingleClickPoint)
                {
                    clickPoint = new Point3D(((Point2D)e.Point).X, ((Point2D)e.Point).Y, e.Point.Z);
                }
                else
                {
                    valueIn = false;
                }
            }

            return valueIn;
        }

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            // The model selection is cleared before the line is built.
            md.Entities.ClearSelection();
            if (tangentType == TangentType.CirclePoint)
            {
                return GetTangentLine((Circle)((circles[0] is Circle) ? circles[0] : null), pickPoints[0], clickPoint);
            }
            // A slot that does not hold a circle becomes null through the conditional, and the
            // two-circle overload then returns null.
            return GetTangentLine((Circle)((circles[0] is Circle) ? circles[0] : null),
                pickPoints[0], (Circle)((circles[1] is Circle) ? circles[1] : null),
                pickPoints[1]);
        }

        private static Entity GetTangentLine(Circle firstCircle, Point3D firstPick, Circle secondCircle, Point3D secondPick)
        {
            Entity entity = null;
            // All four inputs must be present; otherwise no line is produced.
            if ((object)firstCircle != null && (object)secondCircle != null && firstPick != null && secondPick != null)
            {
                Line[] linesTangentToTwoCircles = Utility.GetLinesTangentToTwoCircles(firstCircle, secondCircle);
                if (linesTangentToTwoCircles.Length != 0 && linesTangentToTwoCircles.Length != 0)
                {
                    // Starting at int.MaxValue lets the first non-null candidate's distance
                    // replace it.
                    double bestDistance = int.MaxValue;
                    int bestIndex = 0;
                    for (int i = 0; i < linesTangentToTwoCircles.Length; i++)
                    {
                        if ((object)linesTangentToTwoCircles[i] != null)
                        {
                            Segment3D segment3D = new Segment3D(linesTangentToTwoCircles[i].StartPoint, linesTangentToTwoCircles[i].EndPoint);
                            // Each candidate is scored by the sum of the distances from both pick
                            // points to its segment, so the tangent passing nearest both picks
                            // wins. Example: scores of 7 (3+4) and 3 (1+2) select the second line.
                            // On equal scores the earlier candidate stays, because the comparison
                            // is strict.
                            double distance = firstPick.DistanceTo(segment3D) + secondPick.DistanceTo(segment3D);
                            if (distance < bestDistance)
                            {
                                bestIndex = i;
                                bestDistance = distance;
                            }
                        }
                    }
                    entity = new Line(linesTangentToTwoCircles[bestIndex].StartPoint, linesTangentToTwoCircles[bestIndex].EndPoint);
                }
            }
            return entity;
        }
        /// <summary>
        /// Scores each tangent drawn from fromPoint by the distance from pick to its segment and
        /// keeps the smallest. With no candidates it returns null.
        /// </summary>
        private static Entity GetTangentLine(Circle circle, Point3D pick, Point3D fromPoint)
        {
            Entity entity = null;
            Line[] linesTangentToCircleFromPoint = Utility.GetLinesTangentToCircleFromPoint(circle, fromPoint);
            if (linesTangentToCircleFromPoint.Length != 0)
            {
                double bestDistance = int.MaxValue;
                int bestIndex = 0;
                for (int i = 0; i < linesTangentToCircleFromPoint.Length; i++)
                {
                    if ((object)linesTangentToCircleFromPoint[i] != null)
                    {
                        double distance = pick.DistanceTo(new Segment3D(linesTangentToCircleFromPoint[i].StartPoint, linesTangentToCircleFromPoint[i].EndPoint));
                        if (distance < bestDistance)
                        {
                            bestIndex = i;
                            bestDistance = distance;
                        }
                    }
                }
                entity = new Line(linesTangentToCircleFromPoint[bestIndex].StartPoint, linesTangentToCircleFromPoint[bestIndex].EndPoint);
            }
            return entity;
        }

        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            renderContext.EnableXOR(true);
            depthStencilStateType iD = renderContext.SetState(depthStencilStateType.DepthTestOff, false);
            System.Drawing.Color currentWireColor = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);
            // In circle-point mode the cursor serves as the from-point, so the previewed tangent
            // follows the mouse once a circle is chosen.
            if (tangentType == TangentType.CirclePoint && circles[0] != null && pickPoints[0] != null)
            {
                DrawRenderContext.DrawEntity(GetTangentLine((Circle)circles[0], pickPoints[0], pt), renderContext, vp, 0);
                DrawRenderContext.DrawPositionMark(md, vp, renderContext, pt, 30);
            }
            else if (tangentType == TangentType.TwoCircles && circles[0] != null)
            {
                // In two-circle mode the second circle is the one md.NearEntity finds near the
                // cursor, and the cursor serves as its pick point. No position mark is drawn in
                // this mode.
                DrawRenderContext.DrawEntity(GetTangentLine((Circle)circles[0], pickPoints[0], (Circle)md.NearEntity(typeof(Circle)), pt), renderContext, vp, 0);
            }
            renderContext.SetColorWireframe(currentWireColor, false);
            renderContext.EnableXOR(false);
        }
    }
}
