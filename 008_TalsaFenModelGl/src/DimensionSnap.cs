/*
 * Produces snap points for dimension entities. Linear dimensions offer both extension-line points,
 * other dimensions offer their insertion point, and every dimension also offers its dimension-line
 * position. For linear dimensions, Start and End mirror the two extension-line points. Otherwise
 * they defer to the base class.
 */
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Base snap class for Dimension entities
    /// </summary>
    public class DimensionSnap : TalsaFen.ModelGl.EntitySnap
    {
        public DimensionSnap(devDept.Eyeshot.Entities.Entity e) : base(e) { }

        public override Node Start
        {
            get
            {
                if (entity is LinearDim)
                    return new Node(((LinearDim)entity).ExtLine1.X, ((LinearDim)entity).ExtLine1.Y, ((LinearDim)entity).ExtLine1.Z);
                else
                    return base.Start;
            }
        }

        public override Node End
        {
            get
            {
                if (entity is LinearDim)
                    return new Node(((LinearDim)entity).ExtLine2.X, ((LinearDim)entity).ExtLine2.Y, ((LinearDim)entity).ExtLine2.Z);
                else
                    return base.Start;
            }
        }

        public override void SnapPoints(ref List<Node> snaps)
        {
            if (entity is LinearDim)
            {
                snaps.Add(new Node(((LinearDim)entity).ExtLine1));
                snaps.Add(new Node(((LinearDim)entity).ExtLine2));
            }
            else
                snaps.Add(new Node(((Dimension)entity).InsertionPoint));
            // This cast runs on both branches, so the wrapped entity must derive from Dimension. A
            // linear dimension therefore yields three nodes and any other dimension yields two.
            snaps.Add(new Node(((Dimension)entity).DimLinePosition));
        }
    }
}
