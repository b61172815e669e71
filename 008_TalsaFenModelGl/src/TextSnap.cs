/*
 * Offers a text entity's insertion point as its only snap point, exposed through the Origin
 * property.
 */
using System.Collections.Generic;

using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Snap class for Text entities
    /// </summary>
    public class TextSnap : TalsaFen.ModelGl.EntitySnap
    {
        public TextSnap(devDept.Eyeshot.Entities.Entity e):base(e) { }

        public override Node Origin
        {
            get
            {
                // The wrapped entity must be a Text, and a new node is built from its insertion
                // point on every read.
                return new Node(((Text)entity).InsertionPoint);
            }
        }

        public override void SnapPoints(ref List<Node> snaps)
        {
            snaps.Add(Origin);
        }
    }
}
