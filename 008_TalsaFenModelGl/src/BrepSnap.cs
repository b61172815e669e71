/*
 * Offers every vertex of a Brep solid as a snap point.
 */
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Snap class for Brep entities
    /// </summary>
    public class BrepSnap : TalsaFen.ModelGl.EntitySnap
    {
        public BrepSnap(devDept.Eyeshot.Entities.Entity e) : base(e) { }

        public override void SnapPoints(ref List<Node> snaps)
        {
            // Adds one node per vertex in the order of the Vertices array, with no check for
            // duplicates. Edges and faces add no points.
            foreach (Point3D pt in ((Brep)entity).Vertices)
                snaps.Add(new Node(pt.X, pt.Y, pt.Z));
        }
    }
}
