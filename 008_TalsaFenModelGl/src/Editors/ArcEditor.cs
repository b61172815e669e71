/*
 * Grip editing for arcs. The start, middle and end points are the grips. Dragging one restarts an
 * ArcMaker seeded with the two grips that stay fixed, tagged with the edited arc so that the
 * result replaces it.
 */
using System.Collections.Generic;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl.Editors
{
    public class ArcEditor : Editor
    {
        #region Constructors
        public ArcEditor(Arc e) : base(e)
        {
        }
        #endregion
        #region Methods
        public override List<Point3D> EditPoints()
        {
            return new List<Point3D> { (EditedEntity as Arc).StartPoint, (EditedEntity as Arc).MidPoint, (EditedEntity as Arc).EndPoint };
        }
        public override void MoveEditPoint(ModelDesign md, Point3D pt)
        {
            // Tolerance for matching the picked point to a grip.
            const double lEpsilon = 0.00001; 
            // The middle grip is tested first, so it wins when grips coincide. The start and end
            // are kept and the new point becomes the third of a three-point arc.
            if (pt.DistanceTo((EditedEntity as Arc).MidPoint) < lEpsilon)
            {
                md.Maker.SetMaker(new ArcMaker(false, ArcMaker.MakeType.ThreePTs, false) { ExeOnEditor = true, Tag = EditedEntity }, new List<Point3D> { (EditedEntity as Arc).StartPoint, (EditedEntity as Arc).EndPoint });
                return;
            }
            if (pt.DistanceTo((EditedEntity as Arc).EndPoint) < lEpsilon)
            {
                // For the end grip, start then middle are seeded in order, so the next point
                // placed becomes the new end.
                md.Maker.SetMaker(new ArcMaker(false, ArcMaker.MakeType.ThreePTsConsecutive, false) { ExeOnEditor = true, Tag = EditedEntity }, new List<Point3D> { (EditedEntity as Arc).StartPoint, (EditedEntity as Arc).MidPoint });
                return;
            }
            // For the start grip, the seeds are reversed (end, then middle), so the arc is rebuilt
            // from its fixed end. A point that matches no grip leaves the maker unchanged.
            if (pt.DistanceTo((EditedEntity as Arc).StartPoint) < lEpsilon)
            {
                md.Maker.SetMaker(new ArcMaker(false, ArcMaker.MakeType.ThreePTsConsecutive, false) { ExeOnEditor = true, Tag = EditedEntity }, new List<Point3D> { (EditedEntity as Arc).EndPoint, (EditedEntity as Arc).MidPoint });
            }
        }
        #endregion
    }
}
