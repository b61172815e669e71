/*
 * Defines a world point with drawing attributes. It draws a small marker at the point's projected
 * position in a ModelViewport and tests whether a pixel lies near it. Both Draw and IsOver project
 * through WorldToViewportScreen, so marker size and hit distance are in viewport pixels and do not
 * change with zoom. Draw restores the render context's previous wire color after drawing, so the
 * marker color does not leak into later drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using devDept.Geometry;
using System.Drawing;

namespace TalsaFen.ModelGl
{
	public class Node: Point3D
	{
		NodeShape shape;
		public NodeShape Shape
		{
			get { return shape; }
			set { shape = value; }
		}

		bool fill = false;
		public bool Fill
		{
			get { return fill; }
			set { fill = value; }
		}

		Color color = Color.Gray;
		public System.Drawing.Color Color
		{
			get { return color; }
			set { color = value; }
		}

		/// <summary>
		/// Init sets this to true in every constructor.
		/// </summary>
		bool visible;
		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		/// <summary>
		/// Radius is in viewport pixels, not world units.
		/// </summary>
		int radius = 10;
		public int Radius
		{
			get { return radius; }
			set { radius = value; }
		}


		public Node() {
			Init();
		}
		public Node( double x, double y, double z ) : base( x, y, z ) {
			Init();
		}
		public Node( Point3D p ) : base( p.X, p.Y, p.Z ) {
			Init();
		}
		/// <summary>
		/// Only the coordinates come from n. Shape, Fill, Color and Radius take their defaults
		/// rather than n's values.
		/// </summary>
		public Node( Node n ) : base( n ) {
			Init();
		}

		void Init()
		{
			Visible = true;
		}

		/// <summary>
		/// Hit test inside an open square of half-width r. For pt (100,100) and r = 5, x = 104 hits
		/// and x = 105 misses. With r = 0 nothing can hit.
		/// </summary>
		public static bool IsOverPoint( int x, int y, Point2D pt, int r ) {
			if (x > pt.X - r && x < pt.X + r && y > pt.Y - r && y < pt.Y + r ) {
				return true;
			} else
				return false;
		}

		/// <summary>
		/// The hit size r is independent of Radius, so callers choose the pick tolerance.
		/// </summary>
		public bool IsOver( ModelViewport vp, int x, int y, int r ) {
			Point3D ptW = vp.WorldToViewportScreen( this );
			return IsOverPoint( x, y, ptW, r );
		}
			
		public virtual void Draw( ModelViewport vp, RenderContextBase renderContext ) {

			if (Visible) {

				Point3D ptW = vp.WorldToViewportScreen( this );
				double y = 0;
				List<Point3D> pts = new List<Point3D>();
				Point3D p1 = null, p2 = null, p3 = null, p4 = null, p6 = null, p7 = null;

				// Gives the half-side of the square inscribed in a circle of Radius. Radius 10
				// gives sqrt(50) ≈ 7.07, which truncates to 7.
				int side = (int)Math.Sqrt( Math.Pow( Radius, 2 ) / 2 );

				// The current wire color is saved here and restored after the switch, including
				// for shapes that draw nothing.
				Color wireColor = renderContext.CurrentWireColor;
				renderContext.SetColorWireframe( Color, false );

				switch (Shape) {
					case NodeShape.Circle:
						// Draws an 18-sided polygon with vertices every 20 degrees; DrawLineLoop
						// closes it back to the first vertex.
						for (int x = 0; x < 360; x += 20) {
							double rad = Utility.DegToRad( x );
							double z = ptW.X + Radius * Math.Cos( rad );
							y = ptW.Y + Radius * Math.Sin( rad );
							Point3D p = new Point3D( z, y );
							pts.Add( p );
						}
						renderContext.DrawLineLoop( pts.ToArray() );
						break;

					case NodeShape.Square:
						p1 = new Point3D( ptW.X - side, ptW.Y + side );
						p2 = new Point3D( ptW.X + side, ptW.Y + side );
						p3 = new Point3D( ptW.X + side, ptW.Y - side );
						p4 = new Point3D( ptW.X - side, ptW.Y - side );
						pts.Add( p1 );
						pts.Add( p2 );
						pts.Add( p3 );
						pts.Add( p4 );
						var rect = new RectangleF( (float)ptW.X - side, (float)ptW.Y - side, 2 * side, 2 * side );
						// Fill is honored only for squares; the other shapes are always outlines.
						if( Fill )
							renderContext.DrawQuad( rect );
						else
							renderContext.DrawLineLoop( pts.ToArray() );
						break;

					case NodeShape.Triangle:
						p1 = new Point3D( ptW.X, ptW.Y + side );
						p2 = new Point3D( ptW.X + side, ptW.Y - side );
						p3 = new Point3D( ptW.X - side, ptW.Y - side );
						pts.Add( p1 );
						pts.Add( p2 );
						pts.Add( p3 );
						renderContext.DrawLineLoop( pts.ToArray() );
						break;

					// Draws in red regardless of Color. The order top-left, top-right,
					// bottom-left, bottom-right, top-left traces an hourglass: the top and bottom
					// edges joined by two crossing diagonals.
					case NodeShape.Intersection:
						renderContext.SetColorWireframe( Color.Red, false );
						p1 = new Point3D( ptW.X - side, ptW.Y + side );
						p2 = new Point3D( ptW.X + side, ptW.Y + side );
						p3 = new Point3D( ptW.X + side, ptW.Y - side );
						p4 = new Point3D( ptW.X - side, ptW.Y - side );
						pts.Add( p1 );
						pts.Add( p2 );
						pts.Add( p4 );
						pts.Add( p3 );
						pts.Add( p1 );
						renderContext.DrawLineLoop( pts.ToArray() );
						break;

					// Draws two nested L shapes in red. With side 7, the outer L runs from
					// (-7,+14) down to (-7,-7) and right to (+14,-7). The inner L runs from
					// (+7,-7) up to (+7,+7) and left to (-7,+7), all offsets from the projected
					// point.
					case NodeShape.OrthoIntersection:
						renderContext.SetColorWireframe( Color.Red, false );
						p1 = new Point3D( ptW.X - side, ptW.Y + 2*side );
						p2 = new Point3D( ptW.X - side, ptW.Y - side );
						p3 = new Point3D( ptW.X + 2 *side, ptW.Y - side );
						p4 = new Point3D( ptW.X + side, ptW.Y - side );
						p6 = new Point3D( ptW.X + side, ptW.Y + side );
						p7 = new Point3D( ptW.X - side, ptW.Y + side );
						renderContext.DrawLine( p1,p2 );
						renderContext.DrawLine( p2,p3 );
						renderContext.DrawLine( p4,p6 );
						renderContext.DrawLine( p6,p7 );
						break;

					default: 
						break;

				}
				renderContext.SetColorWireframe( wireColor, false );
			}
		}
	}
}
