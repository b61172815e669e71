/*
 * Lengthens a Line, LinearPath, Arc, EllipticalArc or Curve until it meets a chosen boundary
 * curve. The user picks the boundary first and then the curve to extend. SessionParameters stores
 * both picks and the pick point, ModifyEntity passes them to ExtendEntity, and the inherited
 * Terminate applies the returned remove/add lists. ExtendEntity decides which end moves and hands
 * the curve to a helper for its type. Each helper intersects the boundary with a probe or with the
 * full circle or ellipse, retries against a lengthened copy of a line boundary, and rebuilds the
 * curve up to the nearest hit. Preview runs the same path on the entity under the cursor.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Translators;

namespace TalsaFen.ModelGl.Makers.Modify
{
    /// <summary>
    /// Eyeshot - Entity extend maker
    /// </summary>
    public class ExtendMaker : ModifyMaker
    {
        #region private and protected data members

        /// <summary>
        /// Number of single-selection picks taken so far; 0 means the next pick sets the boundary,
        /// and any later value sets the curve to extend.
        /// </summary>
        private int _currentState;
        /// <summary>
        /// Boundary curve that the other curve is extended to; SessionParameters marks it selected
        /// whenever it is set, so it stays highlighted between picks.
        /// </summary>
        protected Entity baseEntity = null;
        protected Entity toExtendEntity = null;
        /// <summary>
        /// World point of the latest single-selection pick; ExtendEntity uses it to decide which
        /// end of the curve moves.
        /// </summary>
        protected Point3D selPoint = null;

        #endregion

        #region Methods

        /// <summary>
        /// The first session asks for two single picks, the boundary and then the curve to extend.
        /// </summary>
        public ExtendMaker(bool repeat) : base(repeat, false, new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleSelectionEntity, InputSession.InputParamsType.SingleSelectionEntity }))
        {
            Description = BaseNames.DESC_Extend;
        }      

        /// <summary>
        /// Length of every outward probe segment and of the lengthening ExtendBoundary applies to
        /// each end of a line boundary; it is static, so all instances share it.
        /// </summary>
        static double _extLen = 500;

        /// <summary>
        /// Reset the maker
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            // Restarts the pick count so the next single pick is taken as the boundary again.
            _currentState = 0;

            // After the first run only the curves to extend are requested, and those picks go
            // through the multi-selection branch of SessionParameters. baseEntity is a field of
            // this class and is not cleared here, so repeated runs keep extending to the same
            // boundary.
            if (!FirstExe)
                InSession = new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleOrMultipleSelectionEntity });
        }

        /// <summary>
        /// Set session parameters from input
        /// </summary>
        /// <param name="vp">Current viewport</param>
        /// <param name="e">Input event</param>
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool ret = true;
            // Only curves are accepted; any other pick, or an empty selection, returns false and
            // stores nothing.
            if (e.SelectedEntities.Count > 0 && e.SelectedEntities[0] is ICurve)
            {
                if (e.ParamType == InputSession.InputParamsType.SingleSelectionEntity)
                {
                    // The first single pick becomes the boundary and every later single pick
                    // replaces the curve to extend.
                    if (_currentState == 0)
                        baseEntity = e.SelectedEntities[0];
                    else
                        toExtendEntity = e.SelectedEntities[0];

                    // Copies the pick point instead of keeping a reference to the event's point.
                    selPoint = new Point3D(e.Point.X, e.Point.Y, e.Point.Z);
                    _currentState++;
                }
                else
                {
                    // For a multi-selection pick only the first selected entity is used, and
                    // selPoint keeps the value from the earlier single pick.
                    toExtendEntity = e.SelectedEntities[0];
                }
            }
            else ret = false;

            // Re-marks the boundary as selected after every pick so it stays highlighted while the
            // user picks the curve.
            if(baseEntity != null)
                baseEntity.Selected = true;

            return ret;
        }

        /// <summary>
        /// Modify entity
        /// </summary>
        /// <param name="md">Model design</param>
        /// <param name="p">Entity properties</param>
        /// <returns></returns>
        protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            // Without both a boundary and a curve, (null, null) is returned and Terminate applies
            // nothing. An empty toRemove means no extension was found, so the curve is deselected,
            // unless it is the boundary itself, which has to stay highlighted.
            if (baseEntity != null && toExtendEntity != null)
            {
                (List<Entity> toRemove, List<Entity> toAdd) output = (ExtendEntity(baseEntity, toExtendEntity, selPoint));
                if (output.toRemove.Count == 0 && baseEntity != toExtendEntity)
                    toExtendEntity.Selected = false;
                return output;
            }
            else
                return (null, null);
        }

        /// <summary>
        /// Returns the original curve in toRemove and its extended copy in toAdd. Both lists are
        /// empty when an input is null, the two are equal, either one is not a curve, the type is
        /// not handled, or no intersection is found.
        /// </summary>
        internal static (List<Entity> toRemove, List<Entity> toAdd) ExtendEntity(Entity boundary, Entity toExtend, Point3D pickPoint = null)
        {
            List<Entity> toRemove = new List<Entity>();
            List<Entity> toAdd = new List<Entity>();

            if (boundary != null)
                if (toExtend != null)
                    if (!boundary.Equals(toExtend))
                        if (boundary is ICurve && toExtend is ICurve)
                        {
                            ICurve firstCurve = boundary as ICurve;             // base entity
                            ICurve secondCurve = toExtend as ICurve;           // entity to change
                            double start = 0, end = 0;

                            // Without a pick point the end nearer the boundary moves: each end is
                            // projected onto the boundary and compared with its distance to that
                            // projection.
                            if (pickPoint == null)
                            {
                                firstCurve.ClosestPointTo(secondCurve.StartPoint, out double firstInt1);
                                firstCurve.ClosestPointTo(secondCurve.EndPoint, out double firstInt2);
                                Point3D first = firstCurve.PointAt(firstInt1);
                                Point3D second = firstCurve.PointAt(firstInt2);

                                start = secondCurve.StartPoint.DistanceTo(first);             // Compare distances from the base entity to entity start and end points
                                end = secondCurve.EndPoint.DistanceTo(second);
                            }
                            else
                            {
                                // With a pick point the end nearer the pick moves. For example, a
                                // line from (0,0,0) to (100,0,0) picked at (80,5,0) gives start
                                // 80.2 and end 20.6, so the end point moves.
                                start = pickPoint.DistanceTo(secondCurve.StartPoint);
                                end += pickPoint.DistanceTo(secondCurve.EndPoint);
                            }

                            Entity ent = null;
                            // Equal distances make bStart false, so the end point moves.
                            bool bStart = start < end;
      
                            // The first type test that matches decides the helper; any other curve
                            // type leaves ent null, and both lists stay empty.
                            if(secondCurve is Line) ent = ExtendLine(secondCurve, firstCurve, bStart);
                            else if(secondCurve is LinearPath) ent = ExtendLinearPath(secondCurve, firstCurve, bStart);
                            else if(secondCurve is Arc) ent = ExtendArc(secondCurve, firstCurve, bStart);
                            else if (secondCurve is EllipticalArc) ent = ExtendEllipticalArc(secondCurve, firstCurve, bStart);
                            else if (secondCurve is Curve) ent = ExtendCurve(secondCurve, firstCurve, bStart);

                            if (ent != null)
                            {
                                toRemove.Add(toExtend);
                                toAdd.Add(ent);
                            }
                        }
            return (toRemove, toAdd);
        }

        /// <summary>
        /// Returns the point nearest to reference, skipping any point equal to it, so a hit lying
        /// exactly on the moving end is never chosen. Returns null when the array is empty or holds
        /// only that point. Squared distances give the same order without square roots. For
        /// example, reference (0,0,0) with points (0,0,0), (5,0,0) and (2,0,0) gives (2,0,0).
        /// </summary>
        private static Point3D ClosestPoint(Point3D reference, Point3D[] points)
        {
            double min = double.MaxValue;
            Point3D point = null;
            foreach (Point3D p in points)
            {
                double d = Point3D.DistanceSquared(reference, p);
                if (d < min)
                {
                    if (!reference.Equals(p))
                    {
                        min = d;
                        point = p;
                    }
                }
            }

            return point;
        }

        /// <summary>
        /// Only a Line boundary is lengthened, by _extLen past each end, and on a new Line so the
        /// boundary entity is untouched. Other types come back unchanged, so the retry against them
        /// repeats the first intersection. For example, (0,0,0)-(100,0,0) becomes
        /// (-500,0,0)-(600,0,0): the end point moves first, and the start then moves away from the
        /// new end.
        /// </summary>
        private static ICurve ExtendBoundary(ICurve boundary)
        {
            if (boundary is Line)
            {
                Line tempLine = new Line(boundary.StartPoint, boundary.EndPoint);
                Vector3D vector = new Vector3D(tempLine.StartPoint, tempLine.EndPoint);
                vector.Normalize();
                tempLine.EndPoint += vector * _extLen;

                var vector2 = new Vector3D(tempLine.EndPoint, tempLine.StartPoint);
                var done = vector2.Normalize();
                tempLine.StartPoint += vector2 * _extLen;

                boundary = tempLine;
            }
            return boundary;
        }

        /// <summary>
        /// Intersects the boundary with a probe segment that starts at the moving end and points
        /// away from the other end. Returns a clone of the line with that end moved to the nearest
        /// hit, or null.
        /// </summary>
        private static Entity ExtendLine(ICurve curve, ICurve boundary, bool atStart)
        {
            Entity output = null;
            Line tempEnt = (Line)curve;

            Line lineToExtend = null;
            Vector3D vector = null;

            // For a line (0,0,0)-(100,0,0) extended at its end, the probe runs from (100,0,0) to
            // (600,0,0).
            if (atStart)
            {
                lineToExtend = new Line(tempEnt.StartPoint, tempEnt.StartPoint);
                vector = new Vector3D(tempEnt.EndPoint, tempEnt.StartPoint);
            }
            else
            {
                lineToExtend = new Line(tempEnt.EndPoint, tempEnt.EndPoint);
                vector = new Vector3D(tempEnt.StartPoint, tempEnt.EndPoint);
            }
            var done = vector.Normalize();
            lineToExtend.EndPoint += vector * _extLen; 

            Point3D[] interPoints = Utility.Intersection(boundary, lineToExtend, 0, true);
            // When the probe misses, the intersection is retried against a lengthened boundary, so
            // a boundary line that stops short of the probe can still be reached.
            if (interPoints.Length == 0)
                interPoints = Utility.Intersection(ExtendBoundary(boundary), lineToExtend, 0, true);

            if (interPoints.Length != 0)
            {
                // The clone is changed and the original line stays as it is; Terminate removes the
                // original and adds the clone.
                Line tempLine = (Line)tempEnt.Clone();
                if (atStart) tempLine.StartPoint = ClosestPoint(tempEnt.StartPoint, interPoints);
                else tempLine.EndPoint = ClosestPoint(tempEnt.EndPoint, interPoints);

                // ClosestPoint returns null when every hit equals the moving end, and the line is
                // then rejected.
                if(tempLine.StartPoint != null)
                    if(tempLine.EndPoint != null)
                        output = tempLine;
            }

            return output;
        }

        /// <summary>
        /// Uses the same probe as ExtendLine, but the direction comes from the segment at the
        /// moving end, so at least two vertices are needed. Only the first or the last vertex is
        /// replaced.
        /// </summary>
        private static Entity ExtendLinearPath(ICurve curve, ICurve boundary, bool atStart)
        {
            Entity output = null;
            LinearPath tempEnt = (LinearPath)curve;

            Line tempLine = new Line(tempEnt.StartPoint, tempEnt.StartPoint);
            Vector3D vector = new Vector3D(tempEnt.Vertices[1], tempEnt.StartPoint);
            if (!atStart)
            {
                tempLine = new Line(tempEnt.EndPoint, tempEnt.EndPoint);
                vector = new Vector3D(tempEnt.Vertices[tempEnt.Vertices.Length - 2], tempEnt.EndPoint);
            }
            var done = vector.Normalize();
            tempLine.EndPoint += vector * _extLen;

            Point3D[] interPoints = Utility.Intersection(boundary, tempLine, 0, true);
            if (interPoints.Length == 0)
                interPoints = Utility.Intersection(ExtendBoundary(boundary), tempLine, 0, true);

            if (interPoints.Length != 0)
            {
                LinearPath lPath = (LinearPath)tempEnt.Clone();
                // The clone's vertex array is edited and then assigned back so the path takes the
                // new vertex.
                Point3D[] vert = lPath.Vertices;
                Point3D newPoint;

                if (atStart) vert[0] = newPoint = ClosestPoint(tempEnt.StartPoint, interPoints);
                else vert[vert.Length - 1] = newPoint = ClosestPoint(tempEnt.EndPoint, interPoints);

                if (newPoint != null)
                {
                    lPath.Vertices = vert;
                    output = lPath;
                }
            }

            return output;
        }

        /// <summary>
        /// Intersects the boundary with the arc's full circle, so hits anywhere around it count.
        /// Builds a new arc from the kept end to the hit nearest the moving end.
        /// </summary>
        private static Entity ExtendArc(ICurve curve, ICurve boundary, bool atStart)
        {
            Entity output = null;
            Arc tempEnt = (Arc)curve;
            Circle tempCircle = new Circle(tempEnt.Plane, tempEnt.Center, tempEnt.Radius);

            Point3D[] interPoints = Utility.Intersection(boundary, tempCircle, 0, true);
            if (interPoints.Length == 0)
                interPoints = Utility.Intersection(ExtendBoundary(boundary), tempCircle, 0, true);

            if (interPoints.Length != 0)
            {
                if (atStart)
                {
                    Point3D startPoint = ClosestPoint(tempEnt.StartPoint, interPoints);                                   // choose closest point

                    if (startPoint != null)
                    {
                        // The new plane is centred on the arc, with X pointing at the kept end
                        // point and Y as world Z cross X. Angles come from 2D vectors that use
                        // only X and Y.
                        Vector3D xAxis = new Vector3D(tempEnt.Center, tempEnt.EndPoint);                              // Calculate plane axes
                        var done1 = xAxis.Normalize();
                        Vector3D yax = Vector3D.Cross(Vector3D.AxisZ, xAxis);
                        var done2 = yax.Normalize();
                        Plane planeN = new Plane(tempEnt.Center, xAxis, yax);                                        // Arc plane

                        Vector2D vector1 = new Vector2D(tempEnt.Center, tempEnt.EndPoint);                           // Calculate angle
                        vector1.Normalize();
                        Vector2D vector2 = new Vector2D(tempEnt.Center, startPoint);
                        var done3 = vector2.Normalize();
                        double angle = Vector2D.SignedAngleBetween(vector1, vector2);
                        // A plane normal with Z >= 0 is treated as counter-clockwise. When
                        // extending the start, the sweep from the kept end to the new start is
                        // made negative for such an arc: +60° becomes 60° − 360° = −300°. For a
                        // clockwise arc, −60° becomes +300°.
                        bool ccw = tempEnt.Plane.AxisZ.Z >= 0;
                        if (ccw && angle > 0) angle -= 2 * Math.PI;
                        else if (!ccw && angle < 0) angle += 2 * Math.PI;

                        // Angle 0 is the kept end point, because planeN's X axis points at it.
                        output = new Arc(planeN, planeN.Origin, tempEnt.Radius, 0, angle);                      // New extended arc
                    }                  
                }
                else
                {
                    Point3D endPoint = ClosestPoint(tempEnt.EndPoint, interPoints);

                    if (endPoint != null)
                    {          
                        Vector3D xAxis = new Vector3D(tempEnt.Center, tempEnt.StartPoint);
                        var done1 = xAxis.Normalize();
                        Vector3D yax = Vector3D.Cross(Vector3D.AxisZ, xAxis);
                        yax.Normalize();
                        Plane planeN = new Plane(tempEnt.Center, xAxis, yax);

                        Vector2D vector1 = new Vector2D(tempEnt.Center, tempEnt.StartPoint);
                        var done2 = vector1.Normalize();
                        Vector2D vector2 = new Vector2D(tempEnt.Center, endPoint);
                        var done3 = vector2.Normalize();
                        double angle = Vector2D.SignedAngleBetween(vector1, vector2);
                        bool ccw = tempEnt.Plane.AxisZ.Z >= 0;
                        // At the end, the sweep from the kept start to the new end is made to
                        // follow the arc's direction: for a counter-clockwise arc −90° becomes
                        // 270°.
                        if (ccw && angle < 0) angle += 2 * Math.PI;
                        else if (!ccw && angle > 0) angle -= 2 * Math.PI;

                        output = new Arc(planeN, planeN.Origin, tempEnt.Radius, 0, angle);
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Works like ExtendArc but on the full ellipse. The new elliptical arc runs between the
        /// kept end and the chosen hit, and the constructor's last flag selects which way round the
        /// ellipse it goes.
        /// </summary>
        private static Entity ExtendEllipticalArc(ICurve curve, ICurve boundary, bool atStart)
        {
            Entity output = null;
            EllipticalArc tempEnt = (EllipticalArc)curve;
            Ellipse tempEllipse = new Ellipse(tempEnt.Plane, tempEnt.Center, tempEnt.RadiusX, tempEnt.RadiusY);

            Point3D[] interPoints = Utility.Intersection(boundary, tempEllipse, 0, true);
            if (interPoints.Length == 0)
                interPoints = Utility.Intersection(ExtendBoundary(boundary), tempEllipse, 0, true);

            EllipticalArc newArc = null;
            if (interPoints.Length != 0)
            {
                Plane plane = tempEnt.Plane;
                if (atStart)
                {
                    Point3D newStart = ClosestPoint(tempEnt.StartPoint, interPoints);                     // choose closest point
                    if (newStart == null) return output;
                    newArc = new EllipticalArc(plane, tempEnt.Center, tempEnt.RadiusX, tempEnt.RadiusY, tempEnt.EndPoint, newStart, false);
                    // If the original start point does not lie on the new arc within 0.1, the arc
                    // went the other way round the ellipse and is rebuilt with the flag set to
                    // true.
                    newArc.ClosestPointTo(tempEnt.StartPoint, out double out1);
                    if (newArc.PointAt(out1).DistanceTo(tempEnt.StartPoint) > 0.1)
                        newArc = new EllipticalArc(plane, tempEnt.Center, tempEnt.RadiusX, tempEnt.RadiusY, tempEnt.EndPoint, newStart, true);
                   
                    output = newArc;
                }
                else
                {
                    Point3D newEnd = ClosestPoint(tempEnt.EndPoint, interPoints);
                    if (newEnd == null) return output;
                    newArc = new EllipticalArc(plane, tempEnt.Center, tempEnt.RadiusX, tempEnt.RadiusY, tempEnt.StartPoint, newEnd, false);
                    // Same check for the end: the original end point must lie on the new arc
                    // within 0.1, or the arc is rebuilt with the flag set to true.
                    newArc.ClosestPointTo(tempEnt.EndPoint, out double out1);
                    if (newArc.PointAt(out1).DistanceTo(tempEnt.EndPoint) > 0.1)
                        newArc = new EllipticalArc(plane, tempEnt.Center, tempEnt.RadiusX, tempEnt.RadiusY, tempEnt.StartPoint, newEnd, true);
                }
                if (newArc != null) output = newArc;
            }

            return output;
        }
      
        /// <summary>
        /// Probes along the tangent at the moving end: the reversed start tangent when extending
        /// the start, or the end tangent when extending the end.
        /// </summary>
        private static Entity ExtendCurve(ICurve curve, ICurve boundary, bool atStart)
        {
            Entity output = null;
            Curve tempEnt = (Curve)curve;

            Line tempLine = null;
            Vector3D vector = null;

            if (atStart)
            {
                tempLine = new Line(curve.StartPoint, curve.StartPoint);
                vector = curve.StartTangent;
                var done1 = vector.Normalize();
                vector.Negate();
                tempLine.EndPoint += vector * _extLen;
            }
            else
            {
                tempLine = new Line(curve.EndPoint, curve.EndPoint);
                vector = curve.EndTangent;
                var done2 = vector.Normalize();
                tempLine.EndPoint += vector * _extLen;
            }

            Point3D[] interPoints = Utility.Intersection(boundary, tempLine, 0, true);
            if (interPoints.Length == 0)
                interPoints = Utility.Intersection(ExtendBoundary(boundary), tempLine, 0, true);

            Curve newCurve = null;
            if (interPoints.Length != 0)
            {
                // Control points keep only X, Y and Z, so their weights are dropped. A control
                // point equal to the moving end is left out and the hit is placed at that end; if
                // none matches, the list grows by one point. The curve is rebuilt with the
                // original degree from this list.
                List<Point4D> cPoints = tempEnt.ControlPoints.ToList();
                List<Point3D> newCPoints = new List<Point3D>();

                if (atStart)
                {
                    Point3D newStart = ClosestPoint(curve.StartPoint, interPoints);
                    if (newStart == null) return output;
                    newCPoints.Add(newStart);
                    foreach (Point4D p in cPoints)
                    {
                        Point3D newp = new Point3D(p.X, p.Y, p.Z);
                        if (!newp.Equals(tempEnt.StartPoint)) newCPoints.Add(newp);
                    }
                }
                else
                {
                    foreach (Point4D p in cPoints)
                    {
                        Point3D newp = new Point3D(p.X, p.Y, p.Z);
                        if (!newp.Equals(tempEnt.EndPoint)) newCPoints.Add(newp);
                    }
                    Point3D newEnd = ClosestPoint(curve.EndPoint, interPoints);
                    if (newEnd == null) return output;
                    newCPoints.Add(newEnd);
                }

                newCurve = new Curve(tempEnt.Degree, newCPoints);
                if (newCurve != null) output = newCurve;
            }
          
            return output;
        }

        /// <summary>
        /// Clears the previous preview. When a boundary is set, runs ExtendEntity on the entity
        /// near the cursor, using the cursor point as the pick point.
        /// </summary>
        internal override void Preview(ModelDesign md, ModelViewport vp, Point3D point, Point mousePoint)
        {
            md.TempEntities.Clear();             // clear temp entities

            Entity tempEntity = md.NearEntity(null);
            if (tempEntity != null)
                if (baseEntity != null)
                {
                    (List<Entity> toRemove, List<Entity> toAdd) output = ExtendEntity(baseEntity, tempEntity, point);

                    foreach (Entity ent in output.toAdd)
                    {
                        Entity tmpEnt = ent;
                        // Curves are shown as non-selectable linear-path approximations with
                        // tolerance 0.01, drawn in the maker's preview colour.
                        if (ent is ICurve)
                            tmpEnt = (ent as ICurve).ConvertToLinearPath(0.01, 0);
                        tmpEnt.Selectable = false;

                        md.TempEntities.Add(tmpEnt, md.Maker.PreviewColor);
                    }
                    // The view is redrawn only when a boundary is set, although the temporary
                    // entities were cleared in every case.
                    md.Invalidate();
                }
        }
        #endregion
    }
}
