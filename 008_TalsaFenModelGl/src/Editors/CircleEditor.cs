/*
 * Grip editing for circles through a single grip at the start point. Any drag restarts a
 * center-point CircleMaker seeded with the current center, so the next point sets a new radius.
 */
using System.Collections.Generic;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl.Editors
{
    public class CircleEditor : Editor
    {
        #region Constructors
        public CircleEditor(Circle e) : base(e)
        {
        }
        #endregion
        #region Methods
        public override List<Point3D> EditPoints()
        {
            return new List<Point3D> { (EditedEntity as Circle).StartPoint };
        }
        public override void MoveEditPoint(ModelDesign md, Point3D pt)
        {
            // The picked point is not used: the center stays fixed whichever grip is moved.
            List<Point3D> lc = new List<Point3D> { (EditedEntity as Circle).Center };
            md.Maker.SetMaker(new CircleMaker(false, CircleMaker.MakeType.CenterPoint, false) { ExeOnEditor = true, Tag = EditedEntity }, lc);
        }
        #endregion
    }
}
