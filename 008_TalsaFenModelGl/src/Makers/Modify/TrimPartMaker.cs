/*
 * Trims a picked curve at its intersections with the other curves crossing the viewport.
 * SessionParameters stores the picked curve, the click point and the viewport. ModifyEntity then
 * calls TrimmingPartOfEntity, which finds the intersection points and uses SplitNearestEnd to find
 * the ones bounding the click. A normal trim keeps every piece except the clicked one. An external
 * trim keeps only the clicked one. The result pairs the original curve with the pieces that
 * replace it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl.Makers.Modify
{
    public class TrimPartMaker : ModifyMaker
    {
        #region Fields
        protected devDept.Eyeshot.Entities.Entity selEntity;
        protected Point3D selPoint;
        protected Viewport curViewport;
        protected bool externalTrim;
        #endregion
        #region Constructors
        public TrimPartMaker(bool repeat, bool ext = false) : base(repeat, false, new InputSession(InputSession.InputParamsType.SingleSelectionEntity))
        {
            externalTrim = ext;
            Description = A.BN.DESC_TrimPart;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Only the first selected entity is used. The session completes only when that entity is a
        /// curve; an empty selection returns false.
        /// </summary>
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool done = true;
            if (e.SelectedEntities.Count > 0)
            {
                selEntity = e.SelectedEntities[0];
                selPoint = new Point3D(((Point2D)e.Point).X, ((Point2D)e.Point).Y, e.Point.Z);
                curViewport = vp;
                done = selEntity is ICurve;
            }
            else
            {
                done = false;
            }
            return done;
        }
        /// <summary>
        /// All three of the entity, point and viewport must have been set by SessionParameters.
        /// Otherwise no entities are returned.
        /// </summary>
        protected override (List<Entity>, List<Entity>) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            if (selEntity != null)
            {
                if (selPoint != (Point3D)null && curViewport != null)
                {
                    return TrimmingPartOfEntity(md, curViewport, selEntity, selPoint, externalTrim);
                }
            }
            return (null, null);
        }
        /// <summary>
        /// Returns the intersection points that bound the click along the curve, with the index of
        /// the segment holding the click. Example: intersections at parameters 2 and 5. A click at
        /// u=1 gives ([point at 2], 0). u=6 gives ([point at 5], 2). u=3 gives the ends of piece
        /// [2..5] and index 1. Empty pts gives ([], 0).
        /// </summary>
        internal static (List<Point3D>, int) SplitNearestEnd(ICurve e, List<Point3D> pts, Point3D pt)
        {

            List<Point3D> lPrS = new List<Point3D>();

            Point3D[] lSortPts = new Point3D[pts.Count];

            double[] lParam = new double[pts.Count];
            for (int i = 0; i < lSortPts.Count(); i++)
                e.ClosestPointTo(pts[i], out lParam[i]);

            double[] lSortParam = new double[lParam.Count()];
            lParam.CopyTo(lSortParam, 0);
            // lParam is sorted in place, while lSortParam keeps the original order for the
            // reordering below.
            Array.Sort(lParam);

            // Each point is stored at the sorted position of its parameter, so lSortPts follows
            // the curve's direction.
            for (int i = 0; i < lSortParam.Count(); i++)
                for (int j = 0; j < lParam.Count(); j++)
                    if (lParam[j] == lSortParam[i])
                        lSortPts[j] = new Point3D(pts[i].X, pts[i].Y, pts[i].Z);

            e.ClosestPointTo(pt, out double u);
            Point3D projPt = e.PointAt(u);
            int posBreak = 0;

            if (lParam.Length > 0)
            {
                if (u < lParam[0])
                {
                    posBreak = 0;
                    lPrS.Add(lSortPts[0]);
                }
                else
                if (u > lParam[lParam.Length - 1])
                {
                    posBreak = lParam.Length;
                    lPrS.Add(lSortPts[lParam.Length - 1]);
                }
                else
                {
                    // The curve is split at the sorted points. The piece that can itself be split
                    // at the projected click is the one containing it.
                    e.SplitBy(lSortPts, out ICurve[] lCrv);

                    List<Point3D> lM = new List<Point3D> { projPt };

                    ICurve[] lSplitCrv;

                    for (int i = 0; i < lCrv.Count(); i++)
                        if (lCrv[i].SplitBy(lM, out lSplitCrv))
                        {
                            posBreak = i;
                            lPrS.Add(lCrv[i].StartPoint);
                            lPrS.Add(lCrv[i].EndPoint);
                        }
                }
            }


            return (lPrS, posBreak);
        }

        /// <summary>
        /// Intersections are gathered only against curves that cross the viewport's bounds. Every
        /// intersection with those curves counts as a cutting point.
        /// </summary>
        protected (List<Entity>, List<Entity>) TrimmingPartOfEntity(ModelDesign mf, Viewport vp, devDept.Eyeshot.Entities.Entity entity, Point3D pt, bool ext)
        {
            mf.GetCrossingEntities(vp.GetBounds(), true, out int[] lNearIds, true);

            List<Point3D> lClickingPts = new List<Point3D>();
            List<Entity> rePrintEntities = new List<Entity>();
            for (int i = 0; i < lNearIds.Count(); i++)
                if (mf.Entities[lNearIds[i]] is ICurve)
                    if (mf.Entities[lNearIds[i]] != entity)
                    {
                        Point3D[] lPts = Utility.Intersection((ICurve)entity, (ICurve)mf.Entities[lNearIds[i]], 0d, true);

                        for (int j = 0; j < lPts.Length; j++)
                            lClickingPts.Add(lPts[j]);
                    }

            if (lClickingPts.Count > 0)
            {

                // The second pass runs on only the one or two bounding points. This recomputes the
                // segment index against a split at those points alone. Example: bounds at 2 and 5
                // with the click at 3 give three pieces and index 1.
                ICurve e2 = entity as ICurve;
                (List<Point3D>, int) lNearestPts = SplitNearestEnd(entity as ICurve, lClickingPts, pt);

                (List<Point3D>, int) lOverlapPts = SplitNearestEnd(e2, lNearestPts.Item1, pt);

                if (e2.SplitBy(lOverlapPts.Item1, out ICurve[] lCrv))
                    for (int i = 0; i < lCrv.Count(); i++)
                        if (((!ext) && (i != lOverlapPts.Item2)) || (ext && (i == lOverlapPts.Item2)))
                        {
                            rePrintEntities.Add((Entity)lCrv[i]);
                        }

            }
            // The original is always returned. With no intersections, or when the split fails, the
            // list of pieces is empty.
            return (new List<Entity> { entity }, rePrintEntities);
        }


        /// <summary>
        /// Draws nothing, so no preview is shown while picking.
        /// </summary>
        public override void DrawEcho(ModelDesign mf, devDept.Graphics.RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
        }
        #endregion
    }
}
