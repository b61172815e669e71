/*
 * Grip editing for lines: dragging an endpoint restarts a LineMaker from the endpoint that stays
 * fixed.
 */
using System.Collections.Generic;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl.Editors
{
    public class LineEditor : Editor
    {
        #region Constructors
        public LineEditor(Line e) : base(e)
        {
        }
        #endregion
        #region Methods
        public override List<Point3D> EditPoints()
        {
            return new List<Point3D> { (EditedEntity as Line).StartPoint, (EditedEntity as Line).EndPoint };
        }

        public override void MoveEditPoint(ModelDesign md, Point3D pt)
        {
            int npos = 0;
            // npl[0] is the endpoint left in place. npos tells LineMaker which end is being
            // replaced: 0 for start, 1 for end.
            List<Point3D> npl = NotEditedPoints(pt, out npos);
            md.Maker.SetMaker(new LineMaker(npl[0], npos) { ExeOnEditor = true, Tag = EditedEntity }, npl);
        }
        #endregion
    }
}
