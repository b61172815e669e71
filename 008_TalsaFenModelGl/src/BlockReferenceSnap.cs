/*
 * Supplies a single snap point for a block reference, its insertion point, and appends it to the
 * caller's list.
 */
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Snap class for BlockReference entities
    /// </summary>
    public class BlockReferenceSnap : TalsaFen.ModelGl.EntitySnap
    {
        public BlockReferenceSnap(devDept.Eyeshot.Entities.Entity e) : base(e) { }

        public override void SnapPoints(ref List<Node> snaps)
        {
            // The wrapped entity is cast to BlockReference on every access, so it must be one. The
            // entities inside the block add no snap points here.
            snaps.Add(new Node(((BlockReference)entity).InsertionPoint.X, ((BlockReference)entity).InsertionPoint.Y, ((BlockReference)entity).InsertionPoint.Z));
        }
    }
}
