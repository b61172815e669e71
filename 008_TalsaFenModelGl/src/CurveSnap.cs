/*
 * Exposes a curve's start and end points as nodes and offers just those two as snap points. Start
 * and End build fresh nodes from the curve on every read.
 */
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Snap class for Curve entities
    /// </summary>
    public class CurveSnap : TalsaFen.ModelGl.EntitySnap
    {
        public CurveSnap(devDept.Eyeshot.Entities.Entity e) : base(e) { }

        public override Node Start
        {
            get
            {
                // A new node is built on each call, so it always reflects the curve's current
                // geometry.
                return new Node(((Curve)entity).StartPoint.X, ((Curve)entity).StartPoint.Y, ((Curve)entity).StartPoint.Z);
            }
        }
        
        public override Node End
        {
            get
            {
                return new Node(((Curve)entity).EndPoint.X, ((Curve)entity).EndPoint.Y, ((Curve)entity).EndPoint.Z);
            }
        }

        public override void SnapPoints(ref List<Node> snaps)
        {
            // For a curve whose start equals its end, the list receives two equal nodes.
            snaps.Add(Start);
            snaps.Add(End);
        }
    }
}
