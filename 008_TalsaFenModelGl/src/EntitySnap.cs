using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Eyeshot;

namespace TalsaFen.ModelGl
{		
	/// <summary>
	/// Containes information about an entities construction geometry for object snapping
	/// </summary>
	public class EntitySnap
	{
		/// <summary>
		/// The entity containing the snaps
		/// </summary>
		protected Entity entity;

		/// <summary>
		/// EntitySnap constructor 
		/// </summary>
		public EntitySnap(Entity e)
		{
			entity = e;
		}

		/// <summary>
		/// Static function returning a class of type EntitySnap based on teh Entity type
		/// </summary>
		/// <param name="e">The entity to create the EntitySnap class for</param>
		/// <returns>The new EntitySnap class</returns>
		public static EntitySnap NewEntitySnap(Entity e)
		{
			// Returns null for a null entity or an unlisted type; callers must check for it.
			EntitySnap es = null;
			if (e != null)
			{
				// Order matters where an entity is more than one listed type: the first match
				// wins, so Line is tested before LinearPath, and Arc before Circle.
				if (e is Line)
					es = new LineSnap(e);
				else if (e is LinearPath)
					es = new LinearPathSnap(e);
				else if (e is Arc)
					es = new ArcSnap(e);
				else if (e is Circle)
					es = new CircleSnap(e);
				else if ((e is Text && !(e is Dimension)) || e is MultilineText)
					es = new TextSnap(e);
				else if (e is Curve)
					es = new CurveSnap(e);
				else if (e is Dimension)
					es = new DimensionSnap(e);
				else if (e is Brep)
					es = new BrepSnap(e);
				else if (e is BlockReference)
					es = new BlockReferenceSnap(e);
			}
			return es;
		}

		/// <summary>
		/// Searches and snap points and finds the closest coordinate to the mouse click
		/// </summary>
		/// <param name="snapPoints">The list of snap points to search</param>
		/// <param name="mouseLocation">The mouse location in screen coordinates</param>
		/// <returns>The closest node to the mouse location in screen coordinates</returns>
		public static Node FindClosestPoint(Node[] snapPoints, System.Drawing.Point mouseLocation, ModelViewport vp)
		{
			double bestDist = double.MaxValue;
			
			int j = 0, n = 0;
			foreach (Node nd in snapPoints)
			{
				if (nd != null)
				{
					Point3D pp = vp.WorldToScreen(nd);
					// Mouse Y is flipped using the frame layout's height to match the bottom-up
					// screen coordinates from WorldToScreen.
					Point2D pt = new Point2D(mouseLocation.X, vp.ParentFrameLayout.Size.Height - mouseLocation.Y);
					double d = Point2D.Distance(pp, pt);
					if (d < bestDist)
					{
						// n holds the index of the nearest node within the full array.
						n = j;
						bestDist = d;
					}
				}
				j++;
			}

			return ((Node)snapPoints.GetValue(n));		
		}

		/// <summary>
		/// Gets the start point in world coordinates  [Read/Write]
		/// </summary>
		public virtual Node Start 
		{
			get { return (null); }
		}

		/// <summary>
		/// Gets the end point in world coordinates  [Read/Write]
		/// </summary>
		public virtual Node End
		{
			get { return (null); }
		}

		/// <summary>
		/// Gets the center point in world coordinates  [Read/Write]
		/// </summary>
		public virtual Node Center
		{
			get { return (null); }
		}

		/// <summary>
		/// Gets the mid point in world coordinates  [Read/Write]
		/// </summary>
		public virtual Node Middle
		{
			get { return (null); }
		}

		/// <summary>
		/// Gets the origin in world coordinates  [Read/Write]
		/// </summary>
		public virtual Node Origin
		{
			get { return (null); }
		}

		/// <summary>
		/// Gets the Snaps as an array of Node  [Read/Write]
		/// </summary>
		public Node[] Snaps
		{
			get
			{
				// A new array is built on each read; the nodes are created fresh each time.
				List<Node> snaps = new List<Node>();
				SnapPoints(ref snaps);
				return snaps.ToArray();
			}
		}

		/// <summary>
		/// Returns a list of current snap points (in world coordinates)
		/// </summary>
		/// <param name="snaps">Returns a list of current snap points</param>
		public virtual void SnapPoints(ref List<Node> snaps)
		{
		}

		/// <summary>
		/// Returns orthogonal snap points on a line at the specified point (in world coordinates)
		/// </summary>
		/// <param name="pt">Point to pass line through</param>
		/// <param name="snaps">Returns a list of ortho snap points for a line at the specified point</param>
		public virtual void OrthoSnapPoints(Point3D pt, ref List<Node> snaps)
		{			
		}	
	}

	/// <summary>
	/// Line snap class
	/// </summary>
	public class LineSnap : EntitySnap
	{
		/// <summary>
		/// LineSnap constructor
		/// </summary>
		public LineSnap(Entity e) : base (e)
		{
		}
							
		/// <summary>
		/// Gets the start point in world coordinates  [Read/Write]
		/// </summary>
		public override Node Start
		{
			get { return (new Node(((Line)entity).StartPoint) { Shape = NodeShape.Square }); }
		}

		/// <summary>
		/// Gets the end point in world coordinates  [Read/Write]
		/// </summary>
		public override Node End
		{
			get { return (new Node(((Line)entity).EndPoint) { Shape = NodeShape.Square }); }
		}

		/// <summary>
		/// Gets the mid point in world coordinates  [Read/Write]
		/// </summary>
		public override Node Middle
		{
			get { return (new Node(((Line)entity).MidPoint) { Shape = NodeShape.Triangle }); }
		}

		/// <summary>
		/// Builds snap point list
		/// </summary>
		/// <param name="snaps">List to add snaps to</param>
		public override void SnapPoints(ref List<Node> snaps)
		{
			snaps.Add(Start);
			snaps.Add(End);
			snaps.Add(Middle);
		}
	}

	/// <summary>
	/// Arc snap class
	/// </summary>
	public class ArcSnap : EntitySnap
	{
		/// <summary>
		/// ArcSnap constructor
		/// </summary>
		public ArcSnap(Entity e) : base(e)
		{
		}

		/// <summary>
		/// Gets the start point in world coordinates  [Read/Write]
		/// </summary>
		public override Node Start
		{
			get { return (new Node(((Arc)entity).StartPoint) { Shape = NodeShape.Square }); }
		}

		/// <summary>
		/// Gets the end point in world coordinates  [Read/Write]
		/// </summary>
		public override Node End
		{
			get { return (new Node(((Arc)entity).EndPoint) { Shape = NodeShape.Square }); }
		}

		/// <summary>
		/// Gets the mid point in world coordinates  [Read/Write]
		/// </summary>
		public override Node Middle
		{
			get { return (new Node(((Arc)entity).MidPoint) { Shape = NodeShape.Triangle }); }
		}

		/// <summary>
		/// Gets the center point in world coordinates  [Read/Write]
		/// </summary>
		public override Node Center
		{
			get { return (new Node(((Arc)entity).Center)); }
		}

		/// <summary>
		/// Builds snap point list
		/// </summary>
		/// <param name="snaps">List to add snaps to</param>
		public override void SnapPoints(ref List<Node> snaps)
		{
			snaps.Add(Start);
			snaps.Add(End);
			snaps.Add(Middle);
			snaps.Add(Center);
		}
	}

	/// <summary>
	/// Circle snap class
	/// </summary>
	public class CircleSnap : EntitySnap
	{
		/// <summary>
		/// CircleSnap constructor
		/// </summary>
		public CircleSnap(Entity e) : base(e)
		{
		}

		/// <summary>
		/// Gets the center point in world coordinates  [Read/Write]
		/// </summary>
		public override Node Center
		{
			get { return (new Node(((Circle)entity).Center)); }
		}

		/// <summary>
		/// Builds snap point list
		/// </summary>
		/// <param name="snaps">List to add snaps to</param>
		public override void SnapPoints(ref List<Node> snaps)
		{
			snaps.Add(Center);
			// The four quadrant points lie one radius along ±AxisX and ±AxisY of the circle's
			// plane. For centre (0,0,0), radius 5 and a world-aligned plane they are (5,0,0),
			// (-5,0,0), (0,5,0) and (0,-5,0).
			snaps.Add(new Node(((Circle)entity).Center + ((PlanarEntity)(Circle)entity).Plane.AxisX * ((Circle)entity).Radius) { Shape = NodeShape.Square });
			snaps.Add(new Node(((Circle)entity).Center - ((PlanarEntity)(Circle)entity).Plane.AxisX * ((Circle)entity).Radius) { Shape = NodeShape.Square });
			snaps.Add(new Node(((Circle)entity).Center + ((PlanarEntity)(Circle)entity).Plane.AxisY * ((Circle)entity).Radius) { Shape = NodeShape.Square });
			snaps.Add(new Node(((Circle)entity).Center - ((PlanarEntity)(Circle)entity).Plane.AxisY * ((Circle)entity).Radius) { Shape = NodeShape.Square });
		}
	}	
}
