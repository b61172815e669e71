/*
 * Offers a polyline's vertices as square snap nodes and each segment midpoint as a triangle node.
 * Start and End return its first and last points as square nodes, built fresh on each read.
 */
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Snap class for LinearPath entities
    /// </summary>
    public class LinearPathSnap : TalsaFen.ModelGl.EntitySnap
    {
        public LinearPathSnap(devDept.Eyeshot.Entities.Entity e):base(e) { }

        public override Node Start
        {
            get
            {
                return new Node(((LinearPath)entity).StartPoint.X, ((LinearPath)entity).StartPoint.Y, ((LinearPath)entity).StartPoint.Z) { Shape = NodeShape.Square };
            }
        }
       
        public override Node End
        {
            get
            {
                return new Node(((LinearPath)entity).EndPoint.X, ((LinearPath)entity).EndPoint.Y, ((LinearPath)entity).EndPoint.Z) { Shape = NodeShape.Square };
            }
        }

        public override void SnapPoints(ref List<Node> snaps)
        {
            foreach (Point3D pt in ((LinearPath)entity).Vertices)
                snaps.Add(new Node(pt.X, pt.Y, pt.Z) { Shape = NodeShape.Square });
            // Midpoints run over consecutive vertex pairs, so n vertices give n-1 midpoints. For
            // example, vertices (0,0,0), (4,0,0) and (4,2,0) add (2,0,0) and (4,1,0). A path with
            // fewer than two vertices adds none.
            for (int i = 0; i < ((LinearPath)entity).Vertices.Length - 1; i++)
                snaps.Add(new Node(Point3D.MidPoint(((LinearPath)entity).Vertices[i], ((LinearPath)entity).Vertices[i + 1])) { Shape = NodeShape.Triangle });
        }
    }
}
