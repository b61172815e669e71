/*
 * Finds snap points where curves cross inside a given screen rectangle, and in the ortho variant
 * also the nearest sampled point on each curve. Entities are looked up by index in the viewport's
 * parent layout, and those that aren't curves are dropped. Every candidate is projected to screen
 * and kept only if it falls inside the rectangle. The base entity is null because points come from
 * the index list rather than one entity. Nearest points are computed through reflection, calling a
 * PointAt or PointAtLength method on the curve.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Snap class for intersection among entities
    /// </summary>
    public class IntersectionSnap : TalsaFen.ModelGl.EntitySnap
    {
        /// <summary>
        /// Indices into vpt.ParentFrameLayout.Entities, so each must be in range for that
        /// collection.
        /// </summary>
        private int[] eLst;
        /// <summary>
        /// Screen rectangle with Y growing downward; candidates projected outside it are dropped.
        /// </summary>
        private System.Drawing.Rectangle rect;
        private ModelViewport vpt;

        public IntersectionSnap(ModelViewport vp,int[] eLst,System.Drawing.Rectangle rect):base(null)
        {
            this.vpt = vp;
            this.eLst = eLst;
            this.rect = rect;
        }
        public override void SnapPoints(ref List<Node> snaps)
        {
            List<ICurve> lst = new List<ICurve>(eLst.Count());
            foreach (int enti in eLst)
                if (vpt.ParentFrameLayout.Entities[enti] is ICurve)
                    lst.Add((ICurve)vpt.ParentFrameLayout.Entities[enti]);
            // Only the first two curves are intersected here, and any further curves are ignored.
            // Fewer than two curves adds nothing.
            if (lst.Count > 1)
            {
                Point3D[] pts = lst[0].IntersectWith(lst[1], 0.0, true);
                if (pts.Length > 0)
                {
                    for (int i = 0; i < pts.Length; i++)
                    {
                        Point2D pt2D = vpt.WorldToViewportScreen(pts[i]);
                        // The projected Y is flipped as Size.Height minus Y to match the
                        // rectangle's downward axis. For example, with a height of 600, a
                        // projected Y of 100 is tested as 500.
                        if (rect.Contains((int)pt2D.X, vpt.Size.Height - (int)pt2D.Y))
                            snaps.Add(new Node(pts[i]));
                    }
                }
            }
        }

        public override void OrthoSnapPoints(devDept.Geometry.Point3D currentPt, ref List<Node> snaps)
        {
            // intersections
            List<ICurve> lst = new List<ICurve>(eLst.Count());
            foreach (int enti in eLst)
                if (vpt.ParentFrameLayout.Entities[enti] is ICurve)
                    lst.Add((ICurve)vpt.ParentFrameLayout.Entities[enti]);
            // Every pair with i less than j is intersected once; three curves give the pairs
            // (0,1), (0,2) and (1,2).
            for (int i = 0; i < lst.Count; i++)
                for (int j = i + 1; j < lst.Count; j++)
                {
                    // Curves whose start point equals their end point are skipped on either side
                    // of the pair.
                    if (!lst[i].StartPoint.Equals(lst[i].EndPoint))
                        if (!lst[j].StartPoint.Equals(lst[j].EndPoint))
                        {
                            Point3D[] pts = lst[i].IntersectWith(lst[j], 0.0, true);
                            foreach (var pt in pts)
                            {
                                Point2D pt2D = vpt.WorldToViewportScreen(pt);
                                if (rect.Contains((int)pt2D.X, vpt.Size.Height - (int)pt2D.Y))
                                    snaps.Add(new Node(pt) { Shape = NodeShape.Intersection });
                            }
                        }
                }

            // minimum distance snaps
            foreach (ICurve ic in lst)
            {
                // Uses the same start-equals-end filter. Each remaining curve adds at most one
                // nearest point, also given the Intersection shape.
                if (!ic.StartPoint.Equals(ic.EndPoint))
                {
                    Point3D snapPt = FindNearestPointOnCurve(ic, currentPt);
                    Point2D pt2D = vpt.WorldToViewportScreen(snapPt);
                    if (rect.Contains((int)pt2D.X, vpt.Size.Height - (int)pt2D.Y))
                        snaps.Add(new Node(snapPt) { Shape = NodeShape.Intersection });
                }
            }

        }

        /// <summary>
        /// Samples the curve at steps+1 evenly spaced factors, start plus t = 1/steps … 1, and keeps the
        /// closest; with steps = 20 the step is 0.05, so the result is approximate.
        /// </summary>
        private Point3D FindNearestPointOnCurve(ICurve ic, Point3D currentPt, int steps = 20)
        {
            // The start point serves as sample t = 0. If the curve has no start point, the current
            // point is used instead.
            Point3D res = ic.StartPoint;
            if (res == null)
                res = currentPt;
            // Squared distances give the same ordering as real distances, so no square root is
            // needed.
            double minDistSqrd = DistanceBetween(currentPt, res);
            for (int i = 1; i <= steps; ++i)
            {
                double t = (double)i / (double)(steps);
                // Samples are skipped when neither lookup method exists or when the returned point
                // is null.
                if (PointAtFactor(ic, t, out Point3D pt))
                {
                    if (pt == null)
                        continue;
                    double tDistSqrd = DistanceBetween(currentPt, pt);
                    if (tDistSqrd < minDistSqrd)
                    {
                        minDistSqrd = tDistSqrd;
                        res = pt;
                    }
                }
            }
            return res;
        }

        bool PointAtFactor(ICurve ic, double factor, out Point3D pt)
        {
            // The point is preset so the out parameter is always assigned, including the path that
            // returns false.
            pt = new Point3D();
            System.Type type = ic.GetType();
            // The lookup is by name only, so the curve type needs exactly one public method with
            // that name. With several overloads, GetMethod throws AmbiguousMatchException.
            MethodInfo oM = type.GetMethod("PointAt");
            if (oM != null)
            {
                object[] parameters = new object[] { factor, null };
                oM.Invoke(ic, parameters);
                // Reflection hands back out arguments through the parameters array, so the point
                // is read from slot 1 after Invoke.
                pt = (Point3D)parameters[1];
                return true;
            }
            else
            {
                oM = type.GetMethod("PointAtLength");
                if (oM != null)
                {
                    // The fallback passes the same factor as its single argument and uses the
                    // returned point.
                    object[] parameters = new object[] { factor };
                    pt = (Point3D)oM.Invoke(ic, parameters);
                    return true;
                }
            }
            return false;
        }
        double DistanceBetween(Point3D pt1, Point3D pt2)
        {
            // Null points score double.MaxValue, so they never win the comparison.
            if (pt1 == null || pt2 == null)
                return double.MaxValue;
            double dx = pt1.X - pt2.X;
            double dy = pt1.Y - pt2.Y;
            double dz = pt1.Z - pt2.Z;
            return dx * dx + dy * dy + dz * dz;
        }
    }
}
