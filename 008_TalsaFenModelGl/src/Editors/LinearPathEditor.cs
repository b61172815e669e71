/*
 * Grip editing for polylines: every vertex is a grip, and dragging one restarts a LineMaker with
 * the remaining vertices and the index of the moved one.
 */
using System.Collections.Generic;
using System.Linq;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl.Editors
{
    public class LinearPathEditor : Editor
    {
        #region Constructors
        public LinearPathEditor(LinearPath e) : base(e)
        {
        }
        #endregion
        #region Methods
        public override List<Point3D> EditPoints()
        {
            return (EditedEntity as LinearPath).Vertices.ToList();
        }

        public override void MoveEditPoint(ModelDesign md, Point3D pt)
        {
            int npos = 0;
            List<Point3D> npl = NotEditedPoints(pt, out npos);
            // LastPoint is set to the vertex being moved before the maker starts, so input
            // continues from that position.
            md.Maker.Input.LastPoint = EditPoints()[npos];
            md.Maker.SetMaker(new LineMaker(npl, npos) { ExeOnEditor = true, Tag = EditedEntity }, null);
        }
        #endregion
    }
}
