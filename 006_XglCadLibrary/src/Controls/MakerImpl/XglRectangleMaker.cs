/*
 * Draws a rectangle from two opposite corners on a plane through the first corner, giving it a
 * draw-box ID and, optionally, region styling. FourPointRectangle builds a closed five-point
 * outline. MakeEntity can reorder and reverse that outline so an edited rectangle keeps its corner
 * order and winding. Terminate submits the result to the draw box before the base class commits
 * it. The isReversed flag links calls: without keepOrder it records the winding of each drawn
 * rectangle, while with keepOrder it stays false, so such a maker reverses the rectangle whenever
 * the drag is negatively oriented. DrawEcho draws the preview on a work plane lifted to the first
 * corner's height.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Sketch;
using devDept.Geometry;
using devDept.Graphics;
using System.Linq;
using XglCadLibrary.Entities;
using XglCadLibrary.Helper;

namespace XglCadLibrary.Controls.MakerImpl
{

    class XglRectangleMaker : RectangleMaker
    {
        XglDrawBox drawBox = null;

        bool isRegion = false;
        System.Drawing.Color regionColor = System.Drawing.Color.White;
        string regionLineType = XglGlobalVars.LINESTYLE_CONTINUOUS;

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
        /// Edit constructor. cornerIndex picks the corner being dragged, and -1 leaves the corners
        /// in build order.
        /// </summary>
        public XglRectangleMaker(XglDrawBox drawBox, bool exeOnEditor, bool keepOrder = false, int cornerIndex = -1) : base(exeOnEditor, true, false)
        {
            Status = OperationStatus.IN_PROGRESS_REGION;
            this.drawBox = drawBox;
            this.keepOrder = keepOrder;
            this.cornerIndex = cornerIndex;
        }

        /// <summary>
        /// Region constructor. Status keeps its default, and the given color and line type style
        /// the region outline.
        /// </summary>
        public XglRectangleMaker(XglDrawBox drawBox, bool exeOnEditor, System.Drawing.Color color, string lineType) : base(exeOnEditor, true, false)
        {
            this.drawBox = drawBox;
            this.isRegion = true;
            this.regionColor = color;
            this.regionLineType = lineType;
        }

        int cornerIndex = -1;

        bool keepOrder = false;

        bool isReversed = false;

        /// <summary>
        /// The cross product of (dx,0,0) and (0,dy,0) has Z equal to dx*dy. For example, a drag
        /// from (0,0) to (2,-3) gives -6, so the result is true. A zero width or height gives
        /// false.
        /// </summary>
        private bool IsNegativeOrientation(Point3D start, Point3D end)
        {
            Vector3D vector = new Vector3D(
                end.X - start.X,
                0,
                0);

            Vector3D vector2 = new Vector3D(
                0,
                end.Y - start.Y,
                0);

            Vector3D vector3 = Vector3D.Cross(vector, vector2);

            return vector3.Z < 0;
        }

        /// <summary>
        /// Puts the corner opposite startIndex first and startIndex third. reversed swaps the two
        /// side corners, and the last entry repeats the first to close the outline. For example,
        /// startIndex 1, not reversed, gives corners 3,2,1,0,3.
        /// </summary>
        private Point3D[] ReorderCorners(Point3D[] corners, Point3D point, int startIndex, bool reversed)
        {
            Point3D[] reordered = new Point3D[5];

            if (startIndex == 2)
            {
                reordered[0] = corners[0];
                reordered[1] = ((reversed) ? corners[3] : corners[1]);
                reordered[2] = corners[2];
                reordered[3] = ((reversed) ? corners[1] : corners[3]);
                reordered[4] = reordered[0];
            }
            else if (startIndex == 0)
            {
                reordered[0] = corners[2];
                reordered[1] = ((reversed) ? corners[1] : corners[3]);
                reordered[2] = corners[0];
                reordered[3] = ((reversed) ? corners[3] : corners[1]);
                reordered[4] = reordered[0];
            }
            else if (startIndex == 1)
            {
                reordered[0] = corners[3];
                reordered[1] = ((reversed) ? corners[0] : corners[2]);
                reordered[2] = corners[1];
                reordered[3] = ((reversed) ? corners[2] : corners[0]);
                reordered[4] = reordered[0];
            }
            else if (startIndex == 3)
            {
                reordered[0] = corners[1];
                reordered[1] = ((reversed) ? corners[2] : corners[0]);
                reordered[2] = corners[3];
                reordered[3] = ((reversed) ? corners[0] : corners[2]);
                reordered[4] = reordered[0];
            }
            else
            {
                // Any other index copies the corners unchanged. FourPointRectangle supplies five
                // entries, which fill the array.
                for (int i = 0; i < corners.Count(); i++)
                {
                    reordered[i] = corners[i];
                }
            }

            return reordered;
        }


        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            Entity entity = null;

            // Only exactly two points produce a rectangle; otherwise null is returned.
            if (pts.Count == 2)
            {
                Point3D[] corners = FourPointRectangle(md, pts[0], pts[1]);

                // Reordering applies only when editing with a known corner. The orientation of the
                // current drag picks which side corner comes second.
                if (keepOrder && cornerIndex != -1)
                {
                    corners = ReorderCorners(corners, pts[1], cornerIndex, IsNegativeOrientation(pts[0], pts[1]));
                }

                entity = new XglRectangle(corners, drawBox.GetNewID());

                // The check runs after the rectangle is built, so the reversal acts on the corners
                // already reordered.
                if (!keepOrder)
                {
                    isReversed = IsNegativeOrientation(pts[0], pts[1]);
                }
                else if (isReversed != IsNegativeOrientation(pts[0], pts[1]))
                {
                    (entity as XglRectangle).Reverse();
                }

                if (isRegion)
                {
                    // Region Options
                    (entity as XglRectangle).LineTypeMethod = colorMethodType.byLayer;
                    (entity as XglRectangle).LineTypeName = regionLineType;

                    (entity as XglRectangle).ColorMethod = colorMethodType.byEntity;
                    (entity as XglRectangle).Color = regionColor;

                    // The region layer is written into p so that Terminate files the rectangle
                    // there; Terminate then gives p its own layer back.
                    entity.LayerName = p.LayerName = XglGlobalVars.LAYER_REGION;
                }
            }
            
            return entity;
        }

        /// <summary>
        /// Projects both corners onto a plane through p0 normal to the work plane Z axis. The other
        /// two corners are taken along that plane's 2D axes. For example, p0 at (0,0) and p1 at
        /// (4,3) in plane coordinates give (0,0),(4,0),(4,3),(0,3),(0,0).
        /// </summary>
        protected override Point3D[] FourPointRectangle(ModelDesign md, Point3D p0, Point3D p1)
        {
            Point3D[] pts = new Point3D[5];
            Plane plane = new Plane(p0, md.WorkPlane.AxisZ);
            Point2D point2D = plane.Project(p0);
            Point2D point2D2 = plane.Project(p1);
            Segment2D segment2D = new Segment2D(point2D, point2D + new Vector2D(1, 0));
            Segment2D segment2D2 = new Segment2D(point2D, point2D + new Vector2D(0, 1));
            Point2D point2D3 = segment2D.PointAt(segment2D.Project(point2D2));
            Point2D point2D4 = segment2D2.PointAt(segment2D2.Project(point2D2));
            pts[0] = plane.PointAt(point2D);
            pts[1] = plane.PointAt(point2D3);
            pts[2] = plane.PointAt(point2D2);
            pts[3] = plane.PointAt(point2D4);
            pts[4] = plane.PointAt(point2D);

            return pts;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            // Saved because MakeEntity may switch p to the region layer; it is restored on both
            // outcomes.
            string layerName = p.LayerName;
            Entity n = MakeEntity(md, p);

            n.LayerName = md.Maker.Properties.LayerName;
            // Editor mode reports a modification of the entity in Tag; otherwise the rectangle is
            // reported as added.
            if (drawBox.ChangeProperties(this, new System.Collections.Generic.List<Entity> { n }, (base.ExeOnEditor) ? ObjectOperations.Modified : ObjectOperations.Added, src_o: (Tag as Entity)))
            {
                Entity o = base.Terminate(md, p, n);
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


        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            Plane mCachedPlane = md.WorkPlane;
            if (pts.Count >= 1)
            {
                // The preview plane passes through the first corner's Z, and the cursor point is
                // moved to that Z, so the preview stays level with the first corner.
                md.WorkPlane = new Plane(new Point3D(0, 0, pts[0].Z), md.WorkPlane.AxisZ);
                pt.Z = pts[0].Z;
            }
            base.DrawEcho(md, renderContext, vp, pt);
            // The cached work plane is put back so the temporary plane does not outlast the
            // preview.
            md.WorkPlane = mCachedPlane;
        }

    }
}
