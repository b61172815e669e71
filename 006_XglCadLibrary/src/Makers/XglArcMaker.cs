/*
 * Builds XglArc entities from picked points and commits them through the draw box. MakeEntity
 * projects the edit onto the working plane, orders the points by make type and can reverse the
 * arc. Terminate builds the arc, gives it the current layer and registers it with the draw box as
 * added. Only after that is accepted does the base maker finish, and the resulting entity is
 * registered too.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
using System.Linq;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Makers
{
    public class XglArcMaker : ArcMaker
    {
        XglDrawBox _box;
        /// <summary>
        /// When true, each arc is reversed right after it is built.
        /// </summary>
        bool _reverse;

        /// <summary>
        /// This constructor fixes the make type to start, end, radius and begins at the base point
        /// step.
        /// </summary>
        public XglArcMaker(XglDrawBox drawBox, bool repeat) : base(repeat, MakeType.StartEndRadius, false)
        {
            Status = OperationStatus.BasePoint;
            _box = drawBox;
        }

        public XglArcMaker(XglDrawBox drawBox, bool repeat, MakeType mkt = MakeType.ThreePointsArc,
                           bool reverse = false) : base(repeat, mkt, false)
        {
            _box = drawBox;
            _reverse = reverse;
        }

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            Entity arc = null;

            base.ProjectEditOnPlane(md);
            if (makeType == MakeType.ThreePointsArc)
            {
                // Three-point mode passes the points in the order 0, 2, 1, so the second pick goes
                // third to the XglArc constructor and the third pick goes second.
                arc = pts.Count >= 3 ? new XglArc(pts[0], pts[2], pts[1], _box.GetNewID()) : null;
            }
            else if (makeType == MakeType.StartEndRadius)
            {
                arc = pts.Count >= 3 ? new XglArc(pts[0], pts[1], pts[2], _box.GetNewID()) : null;
            }
            else if (makeType == MakeType.StartEndCenter)
            {
                arc = pts.Count >= 3 ? new XglArc(pts[0], pts[1], pts[2], _box.GetNewID()) : null;
            }

            // With fewer than three points arc is null and is left as it is.
            if (_reverse)
            {
                (arc as Arc)?.Reverse();
            };

            return arc;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            Entity ent = MakeEntity(md, p);
            ent.LayerName = md.Maker.Properties.LayerName;
            // The operation is Added_onEditor when the run comes from the editor and Added
            // otherwise; Tag is passed along when it is an entity.
            if (_box.AddOrRemoveModified(this, new List<Entity>() { ent }, 
                                          ExeOnEditor ? ObjectOperations.Added_onEditor : ObjectOperations.Added, 
                                          null, Tag as Entity))
            {
                Entity ex = base.Terminate(md, p, ent);
                if (Entity != null)
                _box.AddOrRemoveAdded(Entity, ExeOnEditor ? ObjectOperations.Added_onEditor : ObjectOperations.Added,
                                            Tag as Entity);

                return Entity;
            }
            // When the draw box rejects the arc, an editor run has its edit state reset and the
            // method returns null.
            if (ExeOnEditor)
                md.Edit.Reset();
            return null;
            
        }
    }
}
