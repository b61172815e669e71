/*
 * Draws a line or polyline with IDs from the draw box, either as a new object or as an edit of an
 * existing one. It can also style a single line as a region, with its own layer, line type and
 * color. SessionParameters collects clicked points and keeps later unsnapped points at the height
 * of the first one. MakeEntity turns the points into an XglLine or an XglLinearPath. Terminate
 * submits the result to the draw box before the base class commits it, and on both outcomes it
 * puts the caller's layer back into EntityProperties.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using System.Collections.Generic;
using System.Linq;
using Line = devDept.Eyeshot.Entities.Line;
using PolyLine = devDept.Eyeshot.Entities.LinearPath;
namespace XglCadLibrary.Controls.MakerImpl
{
    class XglLineMaker : LineMaker
    {
       XglDrawBox drawBox = null;
       public XglLineMaker(XglDrawBox drawBox, bool exeOnEditor, bool addMode = false) : base(exeOnEditor, true, addMode, false)
        {
            // addMode chooses between the add status and the paste status.
            Status = (addMode) ? OperationStatus.IN_PROGRESS_ADD : OperationStatus.IN_PROGRESS_PASTE;
            this.drawBox = drawBox;
        }
        bool isRegion = false;
        System.Drawing.Color regionColor = System.Drawing.Color.White;
        string regionLineType = XglCadLibrary.XglGlobalVars.LINESTYLE_REGION;
        public bool IsRegion
        {
            get => isRegion;
            set => isRegion = value;
        }

        public new System.Drawing.Color Color
        {
            get => regionColor;
            set => regionColor = value;
        }

        public new string Line
        {
            get => regionLineType;
            set => regionLineType = value;
        }
        /// <summary>
        /// These overloads pass a point, or a point list, and an index to the base class. Status
        /// and the region settings keep their defaults.
        /// </summary>
        public XglLineMaker(XglDrawBox drawBox, Point3D point, int index) : base(point, index) 
        {
            this.drawBox = drawBox;
        }
        public XglLineMaker(XglDrawBox drawBox, List<Point3D> points, int index) : base(points, index)
        {
            this.drawBox = drawBox;
        }      
        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool q = true;

            // A snapped pick is stored exactly, including its Z.
            bool isSnapped = ((InputController)vp.ParentFrameLayout.Maker.Input).Snap.ExistSnap();

            if (e.Point != null)
            {
                if (pts.Count == 0)
                {
                    pts.Add(e.Point);
                }
                else if (pts.Count > 0 && isSnapped)
                {
                    pts.Add(e.Point);
                }
                else
                {
                    // An unsnapped later point takes the first point's Z. For example, a first
                    // point of (0,0,5) and a free click at (3,4,0) store (3,4,5).
                    pts.Add(new Point3D(e.Point.X, e.Point.Y, pts[0].Z));
                }
            }

            return q;
        }
        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            base.CheckLineOrientation();

            // In editor mode with no snap active, the edited vertex keeps the Z of the same vertex
            // on the original entity in Tag. A free drag of a vertex therefore does not change its
            // height. An editedPos of -1 skips this.
            if (base.ExeOnEditor)
            {
                if (!((InputController)md.Maker.Input).Snap.ExistSnap())
                {
                    if (editedPos != -1)
                    {
                        if (this.Tag is Entity)
                        {
                            if (makePoly && this.Tag is PolyLine)
                            {
                                pts[editedPos].Z = (this.Tag as PolyLine).Vertices[editedPos].Z;
                            }
                            else
                            {
                                pts[editedPos].Z = (this.Tag as Line).Vertices[editedPos].Z;
                            }
                        }
                    }
                }
            }

            // A plain line needs at least two points, or e is null. Polyline mode builds its
            // vertices from the base class GetLinearPathPoints.
            Entity e = (!makePoly) ? ((pts.Count >= 2) ? new XglLine(pts[0], pts[1], drawBox.GetNewID()) : null) : new XglLinearPath(GetLinearPathPoints(), drawBox.GetNewID());

            // Check region
            if (isRegion && e is XglLine)
            {
                (e as XglLine).LineTypeMethod = colorMethodType.byLayer;
                (e as XglLine).LineTypeName = regionLineType;
                (e as XglLine).Color = regionColor;
                // The region layer is written into p so that Terminate files the line there;
                // Terminate then gives p its own layer back.
                e.LayerName = p.LayerName = XglGlobalVars.LAYER_REGION;
            }

            return e;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            // Saved because MakeEntity may overwrite p's layer with the region layer.
            string layerName = p.LayerName;
            Entity n = MakeEntity(md, p);

            // The new entity takes the layer currently set in the maker's properties.
            n.LayerName = md.Maker.Properties.LayerName;
            if (drawBox.ChangeProperties(this, new List<Entity> { n }, (base.ExeOnEditor) ? ObjectOperations.Modified : ObjectOperations.Added, src_o: (Tag as Entity)))
            {
                // Do some special test
                if (isRegion)
                {
                    // Remove from model region
                    Entity e1 = md.Entities.FirstOrDefault(o => o.LayerName == XglGlobalVars.LAYER_REGION);
                    // Only the first entity found on the region layer is removed, so at most one
                    // earlier region goes before the base class commits.
                    if (e1 != null)
                    {
                        bool res = md.Entities.Remove(e1);
                    }
                }

                Entity t = base.Terminate(md, p, n);
                // p's layer is restored after base.Terminate, so the base class still sees the
                // region layer when one was set.
                p.LayerName = layerName;

                if (this.Entity != null)
                {
                    // Update to base treepath
                    drawBox.ChangeProperties(this.Entity, (base.ExeOnEditor) ? ObjectOperations.Modified : ObjectOperations.Added, src_o: Tag as Entity);
                }

                return this.Entity;
            }

            // On rejection, the layer is restored and, in editor mode, the pending edit is reset.
            p.LayerName = layerName;
            if (base.ExeOnEditor)
            {
                md.Edit.Reset();
            }            

            return null;
        }
    }
}
