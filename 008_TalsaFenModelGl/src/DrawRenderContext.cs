/*
 * Static helpers that draw overlay graphics in an Eyeshot viewport by turning world points into
 * screen points and emitting flat 2D primitives through a RenderContextBase. DrawEntity picks a
 * drawing route by entity type: lines and paths go straight to DrawLines, curves are sampled into
 * points by DrawCurve, and text and dimensions are turned into glyph outlines that DrawLinearPath
 * draws. The other methods build markers, arrows, screen boxes, and live previews of measures and
 * dimensions, all in screen space. Line stipple is render-context state: DrawEntity and
 * DrawPolarMeasure switch it on for their own strokes and switch it off again at the end.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Has no fields, and all of its drawing members are static.
    /// </summary>
    public class DrawRenderContext
    {
        public DrawRenderContext()
        {
        }

        /// <summary>
        /// Draws an Entity as screen-space strokes; pattern 0 means a solid line, and any other
        /// value is a 16-bit stipple mask applied with factor 1. Entity types that match no branch
        /// draw nothing.
        /// </summary>
        public static void DrawEntity(Entity e, RenderContextBase renderContext, ModelViewport vp, ushort pattern = 0)
        {
            if (e is not null)
            {
                if (pattern != 0)
                {
                    renderContext.EnableLineStipple(true);
                    renderContext.SetLineStipple(1, pattern, vp.Camera);
                }

                // Line and LinearPath are tested before the general ICurve branch, so they are
                // drawn from their exact vertices and are not sampled.
                if (e is Line)
                {
                    DrawLines(new Point3D[] { ((Line)e).StartPoint, ((Line)e).EndPoint }, renderContext, vp);
                }
                else if (e is LinearPath)
                {
                    DrawLines(e.Vertices, renderContext, vp);
                }
                else if (e is ICurve)
                {
                    DrawCurve((ICurve)e, renderContext, vp);
                }
                else if ((e is Text && !(e is Dimension)) || e is MultilineText)
                {
                    DrawText((Text)e, renderContext, vp);
                }
                else if (e is Dimension)
                {
                    DrawDimensionText((Dimension)e, renderContext, vp);
                }
            }
            // Runs even when e is null, so stipple never stays enabled after a call with a
            // pattern.
            if (pattern != 0)
            {
                renderContext.EnableLineStipple(false);
            }
        }

        /// <summary>
        /// Draws a plus-shaped mark whose arms follow the work plane's X and Y axes as they appear
        /// on screen. Each direction comes from a point 20 plane units away mapped to the screen
        /// and normalized, so the 20 only fixes direction. Each arm spans crossSize pixels on each
        /// side; the default 30 gives 60-pixel arms.
        /// </summary>
        public static void DrawPositionMark(ModelDesign md, ModelViewport vp, RenderContextBase renderContext, Point3D pt, double crossSize = 30)
        {
            Point2D ptPlane = md.WorkPlane.Project(pt);
            Point3D ptScreen = vp.WorldToViewportScreen(pt);
            Point3D stpL = md.WorkPlane.PointAt(new Point2D(ptPlane.X - 20, ptPlane.Y));
            Vector2D vdL = new Vector2D((Point2D)vp.WorldToViewportScreen(stpL), (Point2D)ptScreen);
            vdL.Normalize();
            Point2D plS = (Point2D)ptScreen + vdL * crossSize;
            Point2D plF = (Point2D)ptScreen - vdL * crossSize;
            renderContext.DrawLine(plS, plF);

            Point3D stpP = md.WorkPlane.PointAt(new Point2D(ptPlane.X, ptPlane.Y - 20));
            Vector2D vdP = new Vector2D((Point2D)vp.WorldToViewportScreen(stpP), (Point2D)ptScreen);
            vdP.Normalize();
            Point2D ppS = (Point2D)ptScreen + vdP * crossSize;
            Point2D ppF = (Point2D)ptScreen - vdP * crossSize;
            renderContext.DrawLine(ppS, ppF);
        }

        /// <summary>
        /// Same method as DrawPositionMark, but the arms follow the plane diagonals (-1,-1) and
        /// (+1,-1), which draws an X. The default crossSize 7 gives 14-pixel arms.
        /// </summary>
        public static void DrawX(ModelDesign md, ModelViewport vp, RenderContextBase renderContext, Point3D pt, double crossSize = 7)
        {
            Point2D ptPlane = md.WorkPlane.Project(pt);
            Point3D ptScreen = vp.WorldToViewportScreen(pt);
            Point3D stpL = md.WorkPlane.PointAt(new Point2D(ptPlane.X - 20, ptPlane.Y - 20));
            Vector2D vdL = new Vector2D((Point2D)vp.WorldToViewportScreen(stpL), (Point2D)ptScreen);
            vdL.Normalize();
            Point2D plS = (Point2D)ptScreen + vdL * crossSize;
            Point2D plF = (Point2D)ptScreen - vdL * crossSize;
            renderContext.DrawLine(plS, plF);

            Point3D stpP = md.WorkPlane.PointAt(new Point2D(ptPlane.X + 20, ptPlane.Y - 20));
            Vector2D vdP = new Vector2D((Point2D)vp.WorldToViewportScreen(stpP), (Point2D)ptScreen);
            vdP.Normalize();
            Point2D ppS = (Point2D)ptScreen + vdP * crossSize;
            Point2D ppF = (Point2D)ptScreen - vdP * crossSize;
            renderContext.DrawLine(ppS, ppF);
        }

        /// <summary>
        /// A CompositeCurve is exploded so each segment is sampled on its own, which gives every
        /// segment its own step length in Strock.
        /// </summary>
        public static void DrawCurve(ICurve theCurve, RenderContextBase renderContext, ModelViewport vp)
        {
            if ((theCurve as CompositeCurve) is not null)
            {
                CompositeCurve cc = (CompositeCurve)theCurve;
                var segments = cc.Explode();
                foreach (Entity item in segments)
                {
                    Strock((ICurve)item, renderContext, vp);
                }
            }
            else
            {
                Strock(theCurve, renderContext, vp);
            }
        }

        /// <summary>
        /// The step is one twentieth of the curve's length, so every curve becomes about 20 chords
        /// whatever its size. For example, a 100-unit curve is sampled every 5 units.
        /// </summary>
        static void Strock(ICurve curve, RenderContextBase renderContext, ModelViewport vp)
        {
           double	toler = curve.Length() / 20;
			Point3D[] points = curve.GetPointsByLength(toler);
			DrawLines(points, renderContext, vp);
        }

        /// <summary>
        /// Turns the text's glyph outlines into linear paths with tolerance 0.01, using the
        /// viewport's workspace, and strokes each path separately so separate glyphs are not
        /// joined.
        /// </summary>
        public static void DrawText(Text txt, RenderContextBase renderContext, ModelViewport vp)
        {
            List<LinearPath> theLinearPathsChar = new List<LinearPath>(txt.ConvertToLinearPaths(0.01, (IWorkspace)vp.ParentFrameLayout));
            foreach (LinearPath linearPath in theLinearPathsChar)
            {
                DrawLinearPath(linearPath, renderContext, vp);
            }
        }

        /// <summary>
        /// Maps each vertex to viewport screen coordinates and draws one connected strip.
        /// </summary>
        public static void DrawLinearPath(LinearPath lp, RenderContextBase renderContext, ModelViewport vp)
        {
            List<Point3D> lpVertPxl = new List<Point3D>();
            for (int i = 0; i < lp.Vertices.Length; i++)
            {
                lpVertPxl.Add(vp.WorldToViewportScreen(lp.Vertices[i]));
            }
            // Z is cleared so the strip lies flat in screen space. Assigning to a member of the
            // foreach variable compiles only because Point3D is a reference type, so the stored
            // points themselves change.
            foreach (Point3D item in lpVertPxl)
            {
                item.Z = 0;
            }
            renderContext.DrawLineStrip(lpVertPxl.ToArray());
        }

        /// <summary>
        /// Draws the points as one connected strip: two points give one segment, and three points
        /// give the two strokes of an arrowhead.
        /// </summary>
        public static void DrawLines(Point3D[] pts, RenderContextBase renderContext, ModelViewport vp)
        {
            List<Point3D> ptsPxl = new List<Point3D>();
            foreach (Point3D pt in pts)
            {
                ptsPxl.Add(vp.WorldToViewportScreen(pt));
            }
            foreach (Point3D item in ptsPxl)
            {
                item.Z = 0;
            }
            renderContext.DrawLineStrip(ptsPxl.ToArray());
        }

        /// <summary>
        /// Draws the shaft from p0 to p1, then a V-shaped head at p1.
        /// </summary>
        public static void DrawLineArrow(Point3D p0, Point3D p1, RenderContextBase renderContext, ModelViewport vp)
        {
            DrawLines(new Point3D[] { p0, p1 }, renderContext, vp);
            int pxWithArrow = 20;
            // Converts a 20-pixel span into a world length by projecting screen pixels (0,0) and
            // (20,0) onto the work plane. This keeps the head the same on-screen size at any zoom.
            bool res = vp.ScreenToPlane(new System.Drawing.Point(0, 0), vp.ParentFrameLayout.WorkPlane, out Point3D o);
            res = vp.ScreenToPlane(new System.Drawing.Point(pxWithArrow, 0), vp.ParentFrameLayout.WorkPlane, out Point3D x);
            double wtdWithArrow = Point3D.Distance(o , x);
            Point2D pt0wp = vp.ParentFrameLayout.WorkPlane.Project(p0);
            Point2D pt1wp = vp.ParentFrameLayout.WorkPlane.Project(p1);
            // Points from the tip back toward p0, so Pt2w is the base of the head, one head-length
            // behind p1.
            Vector2D shortVct = new Vector2D(pt1wp, pt0wp);
            shortVct.Normalize();
            Vector2D offV = wtdWithArrow * shortVct;
            Point2D Pt2wp = pt1wp + offV;
            Point3D Pt2w = vp.ParentFrameLayout.WorkPlane.PointAt(Pt2wp);
            // The cross product with the plane normal turns half of the tip-to-base vector
            // sideways in the plane. The head is therefore as wide as it is long: if 20 px equals
            // 0.5 units, the head is 0.5 long with wings 0.25 to each side.
            Vector3D dirAlfa = Vector3D.Cross(vp.ParentFrameLayout.WorkPlane.AxisZ, 0.5 * new Vector3D( p1, Pt2w));
            DrawLines(new Point3D[] { Pt2w + dirAlfa, p1, Pt2w - dirAlfa }, renderContext, vp);
        }

        /// <summary>
        /// Outlines a square of half-size dimBox pixels around the point's screen position; the
        /// default 10 gives a 20×20 box. It returns the two corners at Y minus dimBox, left one
        /// first.
        /// </summary>
        public static Point3D[] DrawPtScreenBox(Point3D pt, RenderContextBase renderContext,
            ModelViewport vp, double dimBox = 10)
        {

            Point2D pScsr = vp.WorldToViewportScreen(pt);
            double xR = pScsr.X + dimBox;
            double yU = pScsr.Y + dimBox;
            double xL = pScsr.X - dimBox;
            double yD = pScsr.Y - dimBox;
            Point3D p1 = new Point3D(xL, yU);
            Point3D p2 = new Point3D(xR, yU);
            Point3D p3 = new Point3D(xR, yD);
            Point3D p4 = new Point3D(xL, yD);
            renderContext.DrawLineLoop(new Point3D[] { p4, p3, p2, p1 });
            return new Point3D[] { p4, p3 };
        }

        /// <summary>
        /// Fills a square whose minimum corner is held in xR and yD and whose side is 2·dimBox
        /// pixels; the default 3 gives 6×6.
        /// </summary>
        public static void DrawPtScreenQuad(Point3D pt, RenderContextBase renderContext,
            ModelViewport vp, double dimBox = 3)
        {

            Point2D pScsr = vp.WorldToViewportScreen(pt);
            double xR = pScsr.X - dimBox;
            double yD = pScsr.Y - dimBox;
            RectangleF rec = new((float)xR, (float)yD, (float)2 * (float)dimBox, (float)2 * (float)dimBox);
            renderContext.DrawQuad(rec);
        }

        /// <summary>
        /// Parses a binary string into a 16-bit stipple mask; for example "1111000011110000" gives
        /// 0xF0F0. Null or empty input gives 0xFFFF, which has all bits set and draws solid. A
        /// string of all zeros parses to 0, which DrawEntity treats as no stipple. Characters other
        /// than 0 and 1, or more than 16 digits, make Convert throw.
        /// </summary>
        public static ushort LinePattern(string txtPattern)
        {
            if (string.IsNullOrEmpty(txtPattern))
            {
                return 0xFFFF;
            }
            return Convert.ToUInt16(txtPattern, 2);
        }

        public static void DrawPolarMeasure(Point3D ptStart, Point3D ptEnd, RenderContextBase renderContext, ModelViewport vp, 
            Color txtColor, Color txtBckColor,
            bool showLength = true, bool showAngle = false, bool showTxt = true, ushort stipplePattern = 0xAAAA)
        {
            renderContext.EnableLineStipple(true);
            renderContext.SetLineStipple(1, stipplePattern, vp.Camera);
            double len = Point3D.Distance(ptStart,ptEnd);
            Point3D[] vert = vp.ScreenToPlane(new List<System.Drawing.Point>() { new System.Drawing.Point(0, 0) , new System.Drawing.Point(vp.ParentFrameLayout.Width, vp.ParentFrameLayout.Height) }, vp.ParentFrameLayout.WorkPlane);
            // The offset is 1.4% of the world-space diagonal of the viewport on the work plane, so
            // the gaps scale with zoom. A diagonal of 1000 units gives 14.
            double offsefWtd = 14e-3 * Point3D.Distance(vert[0],vert[1]);
            Point3D ptLblWcs = Point3D.MidPoint(ptStart, ptEnd);
            if (showLength)
            {
                // This vector is perpendicular to the measured segment within the work plane. The
                // bracket goes 1.2 offsets out from each end, and the label sits 2 offsets out
                // from the midpoint.
                Vector3D directionV = Vector3D.Cross(vp.ParentFrameLayout.WorkPlane.AxisZ, new Vector3D(ptStart, ptEnd));
                directionV.Normalize();
                // ptLblWcs is reused here to hold a screen point for DrawTextOnScreen, which is
                // placed with WorldToScreen and not with WorldToViewportScreen.
                ptLblWcs = vp.WorldToScreen(ptLblWcs + 2 * offsefWtd * directionV);
                DrawLines(new Point3D[] { ptStart, ptStart + 1.2 * offsefWtd * directionV, ptEnd + 1.2 * offsefWtd * directionV, ptEnd }, renderContext, vp);
                if (showTxt)
				{
					using (System.Drawing.Font font = new System.Drawing.Font("Tahoma", 9))
					{
						vp.ParentFrameLayout.DrawTextOnScreen
							((int)(ptLblWcs.X), (int)(ptLblWcs.Y),
							$"{len:F1}",
							font, txtColor, txtBckColor,
							System.Drawing.ContentAlignment.MiddleCenter);
					}
				}
            }
            if (showAngle)
            {
                // The reference ray runs along the work plane's X axis and has the same length as
                // the measure, so the Arc built from ptStart, endAngle and ptEnd matches the
                // measured segment.
                Point3D endAngle = ptStart + len * vp.ParentFrameLayout.WorkPlane.AxisX;
                DrawLines(new Point3D[] { ptStart, endAngle }, renderContext, vp);
                try
                {
                    DrawEntity(new Arc(ptStart, endAngle, ptEnd), renderContext, vp);
                    Vector3D dpv = new Vector3D(ptStart, ptEnd);
                    dpv.Normalize();
                    // Despite its name, this value is the cosine of the angle, because both
                    // vectors have unit length. Acos gives 0–180°, so the angle has no sign: a
                    // point 30° below the X axis also reads 30.0.
                    double angleRad = Vector3D.Dot(vp.ParentFrameLayout.WorkPlane.AxisX, dpv);
                    double angleDeg = 180 * Math.Acos(angleRad) / Math.PI;
                    // The sum of the two unit vectors points along the bisector, so the label sits
                    // just past the arc, halfway round it.
                    Vector3D angleDirection = vp.ParentFrameLayout.WorkPlane.AxisX + dpv;
                    angleDirection.Normalize();
                    ptLblWcs = vp.WorldToScreen(ptStart + (offsefWtd + len) * angleDirection);
					if (showTxt)
					{
						using (System.Drawing.Font font = new System.Drawing.Font("Tahoma", 9))
						{
							vp.ParentFrameLayout.DrawTextOnScreen
								((int)(ptLblWcs.X), (int)(ptLblWcs.Y),
								$"{angleDeg:F1}°",
								font, txtColor, txtBckColor,
								System.Drawing.ContentAlignment.MiddleCenter);
						}
					}
                }
                catch (System.Exception) {}
            }
            renderContext.EnableLineStipple(false);
        }

        /// <summary>
        /// Truncates X and Y to whole pixels and ignores Z; for example (10.7, 4.2) becomes pixel
        /// (10,4).
        /// </summary>
        public static Point3D ScreenToWorld(in Point3D p, ModelViewport vp)
        {
            System.Drawing.Point pxl = new System.Drawing.Point((int)p.X, (int)p.Y);
            return vp.ScreenToWorld(pxl);
        }


        public static void DrawDimensionText(Dimension e, RenderContextBase renderContext, ModelViewport vp)
        {
            List<LinearPath> theLinearPathsChar = new List<LinearPath>(((Text)e).ConvertToLinearPaths(1, (IWorkspace)vp.ParentFrameLayout));
            foreach (LinearPath linearPath in theLinearPathsChar)
            {
                DrawLinearPath(linearPath, renderContext, vp);
            }
        }

        /// <summary>
        /// Needs at least two points. The cursor decides the orientation: if its X lies beyond both
        /// points on the same side, the dimension is vertical, and otherwise it is horizontal. For
        /// example, with points (0,0) and (10,5) and the cursor at (15,2), the extension ends are
        /// (15,0) and (15,5), then moved outward by half the text height. drawingPlane is returned
        /// with origin points[0], along the measured axis, for placing text.
        /// </summary>
        public static void DrawLinearDim(List<Point3D> points, Point3D current, double dimTextHeight, RenderContextBase renderContext, ModelViewport vp,
            out Plane drawingPlane)
        {

            List<Point3D> ptsOut = new List<Point3D>();
            bool dimV;
            if (current.X > points[0].X && current.X > points[1].X)
                dimV = true;
            else if (current.X < points[0].X && current.X < points[1].X)
                dimV = true;
            else dimV = false;
            Point3D pt3;
            Point3D pt4;
            Vector3D dirX;
            if (dimV)
            {
                dirX = vp.ParentFrameLayout.WorkPlane.AxisY;
                pt3 = new Point3D(current.X, points[0].Y);
                pt4 = new Point3D(current.X, points[1].Y);
                if (current.X > points[0].X && current.X > points[1].X)
				{pt3.X += dimTextHeight/2; pt4.X += dimTextHeight/2;}
				else 
				{pt3.X -= dimTextHeight/2; pt4.X -= dimTextHeight/2;}

			}
            else
            {
                dirX = vp.ParentFrameLayout.WorkPlane.AxisX;
                pt3 = new Point3D(points[0].X, current.Y);
                pt4 = new Point3D(points[1].X, current.Y);
                if (current.Y > points[0].Y && current.Y > points[1].Y)
			   {pt3.Y += dimTextHeight/2; pt4.Y += dimTextHeight/2;}
                else
			   {pt3.Y -= dimTextHeight/2; pt4.Y -= dimTextHeight/2;}
            }
            // dirZ is the in-plane perpendicular to dirX, so the returned plane's second axis
            // crosses the dimension direction.
            Vector3D dirZ = Vector3D.Cross(vp.ParentFrameLayout.WorkPlane.AxisZ, dirX);
            drawingPlane = new Plane(points[0], dirX, dirZ);
            ptsOut.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(points[0]));
            ptsOut.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(pt3));
            ptsOut.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(points[1]));
            ptsOut.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(pt4));
            Segment3D seg1 = new Segment3D(points[0], pt3);
            Segment3D seg2 = new Segment3D(points[1], pt4);
            // Projecting the cursor onto each extension segment makes the dimension line pass
            // through the cursor, while the extension lines reach half a text height beyond it.
            Point3D dimPt1 = current.ProjectTo(seg1);
            Point3D dimPt2 = current.ProjectTo(seg2);
            ptsOut.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(dimPt1));
            ptsOut.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(dimPt2));
            // DrawLines takes the six points as three separate pairs: two extension lines and the
            // dimension line.
            renderContext.DrawLines(ptsOut.ToArray());
            return;
        }


		public static void DrawAlignedDim(List<Point3D> points, Point3D current, double dimTextHeight, RenderContextBase renderContext, ModelViewport vp,
            out Plane drawingPlane)
		{
			// Reorders the caller's list itself when the second point is to the left of or below
			// the first. For example, (0,0),(5,−3) is swapped because its Y is smaller.
			if (points[1].X < points[0].X || points[1].Y < points[0].Y)
			{
				Point3D first = points[0];
				Point3D second = points[1];
				Utility.Swap(ref first, ref second);
				points[0] = first;
				points[1] = second;
			}

			Vector3D directionVector = new Vector3D(points[0], points[1]);
			Vector3D dirZ = Vector3D.Cross(Vector3D.AxisZ, directionVector);
			drawingPlane = new Plane(points[0], directionVector, dirZ);
			Vector2D selectionDir = new((Point2D)points[0], (Point2D)points[1]);
			Vector2D curV = new((Point2D)points[0], (Point2D)current);
			// The sign of the angle from the segment to the cursor picks the side. If the cursor
			// is collinear, the sign is 0 and every offset point falls back onto the measured
			// points.
			int sideSign = (int)Math.Sign(Vector2D.SignedAngleBetween(selectionDir, curV));
			Segment2D seg = new((Point2D)points[0], (Point2D)points[1]);
			// The distance is measured in 2D, ignoring Z. With points (0,0) and (10,0), the cursor
			// at (4,3) and text height 2, the dimension line sits 3 out and the extension lines
			// reach 4.
			double distTDim = ((Point2D)current).DistanceTo(seg);
			Point3D pt3 = points[0] + sideSign * drawingPlane.AxisY * (distTDim + dimTextHeight/2);
			Point3D pt4 = points[1] + sideSign * drawingPlane.AxisY * (distTDim + dimTextHeight/2);
			Point3D dimPt1 = points[0] + sideSign * drawingPlane.AxisY * distTDim;
			Point3D dimPt2 = points[1] + sideSign * drawingPlane.AxisY * distTDim;
			var pts = new List<Point3D>();
			pts.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(points[0]));
			pts.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(pt3));
			pts.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(points[1]));
			pts.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(pt4));
			pts.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(dimPt1));
			pts.Add(((Workspace)vp.ParentFrameLayout).WorldToScreen(dimPt2));
			renderContext.DrawLines(pts.ToArray());
		}

        /// <summary>
        /// Previews a diametric dimension only for circles: a 30-pixel position mark at the center
        /// and a line from the center to the cursor. Other entity types draw nothing.
        /// </summary>
        public static void DrawInteractiveDiametricDim(Entity entity, Point3D current, RenderContextBase renderContext, ModelViewport vp)
        {
            if (entity is Circle)
            { 
				var smallCenter = entity as Circle;
                 DrawPositionMark(vp.ParentFrameLayout, vp, renderContext , smallCenter.Center, 30);
                 renderContext.DrawLine(((Workspace)vp.ParentFrameLayout).WorldToScreen(smallCenter.Center), ((Workspace)vp.ParentFrameLayout).WorldToScreen(current));
			} 
		}
    }

}
