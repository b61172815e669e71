/*
 * Collects display entities for point data in the Cloud list: point clouds built from points and
 * normals, a sphere or a normal-aligned cone per point, or all points as squares merged into one
 * mesh. Each builder only appends to Cloud, so several calls add up their entities until XN()
 * empties the list and drops the two stored clouds. The shape and mesh builders call XN(1) and
 * XN(points.Count / 10, 0, "") before their loop and FN(1) during it. The remaining XN overloads
 * then set a layer name or colour method on every entity already in Cloud.
 */
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
namespace A
{
	public class DJX : KL
	{
		/// <summary>
		/// The list every builder appends to; the constructor creates it and the private setter is
		/// used nowhere else here.
		/// </summary>
		private List<Entity> cloud;

		/// <summary>
		/// The last cloud built by the FN point-cloud overload (shaded flag true); it is also an
		/// entry in Cloud, and XN() sets it to null.
		/// </summary>
		private Entity shadedPointCloud;

		/// <summary>
		/// The last cloud built by the XN point-cloud overload (shaded flag false); it is also an
		/// entry in Cloud, and XN() sets it to null.
		/// </summary>
		private Entity simplePointCloud;

		public List<Entity> Cloud
		{
			get
			{
				return cloud;
			}
			private set
			{
				cloud = value;
			}
		}
		private Entity _shadedPointCloud
		{
			get
			{
				return shadedPointCloud;
			}
			set
			{
				shadedPointCloud = value;
			}
		}
		private Entity _simplePointCloud
		{
			get
			{
				return simplePointCloud;
			}
			set
			{
				simplePointCloud = value;
			}
		}

		public DJX()
		{
			Cloud = new List<Entity>();
		}

		public void XN(List<Point3D> points, List<Vector3D> normals = null, float pointSize = 10f)
		{
			// Without normals, every point gets +Z. A supplied list is passed on as it is, and
			// nothing checks its length against points.
			if (normals == null)
			{
				normals = new List<Vector3D>();
				foreach (Point3D point in points)
				{
					normals.Add(Vector3D.AxisZ);
				}
			}
            // The false flag is the only difference from the FN point-cloud overload, which passes
            // true.
            _simplePointCloud = new XglCadLibrary.XglShadedPointCloud(points, normals.ToArray(), false, pointSize);
			Cloud.Add(_simplePointCloud);
		}

		public void FN(List<Point3D> points, List<Vector3D> normals = null, float pointSize = 10f)
		{
			if (normals == null)
			{
				normals = new List<Vector3D>();
				foreach (Point3D point in points)
				{
					normals.Add(Vector3D.AxisZ);
				}
			}
			_shadedPointCloud = new XglCadLibrary.XglShadedPointCloud(points, normals.ToArray(), true, pointSize);
			Cloud.Add(_shadedPointCloud);
		}

        public void XN(List<Point3D> points, double radius = 0.1)
        {
            // These two calls run once, before any sphere is made; for 25 points the second one
            // gets 25 / 10 = 2.
            XN(1);
            XN(points.Count / 10, 0, "");
            int batchCount = 0;

			foreach (Point3D point in points)
            {
                XglCadLibrary.Entities.XglShape xglShape = new XglCadLibrary.Entities.XglShape
                    (new XglCadLibrary.XglShapeInfos()
                    {
                        Location = point,
                        ShapeType = XglCadLibrary.ShapeTypes.Sphere,
                        IsSoilPart = false,
                        Radius = (float)radius,
                        ShapeParts = XglCadLibrary.ShapeParts.Plate,
                        Division = XglCadLibrary.Division.High,
                    }, 0)
                {
                    ColorMethod = colorMethodType.byLayer
                };
                Cloud.Add(xglShape);
                // The test runs before the increment, so FN(1) fires at the 11th point and then at
                // every 10th after it (21st, 31st, ...); 25 points give two calls.
                if (batchCount == 10)
                {
                    FN(1);
                    batchCount = 0;
                }
                batchCount++;
            }
        }
        public void XN(List<Point3D> points, List<Vector3D> normals, double size = 0.1)
		{
			XN(1);
			XN(points.Count / 10, 0, "");
			Vector3D axisZ = new Vector3D(0.0, 0.0, 1.0);
			int batchCount = 0;
			int index = 0;
			while (index < points.Count)
			{
				Point3D point = points[index];
				// The height is a hundredth of the radius: size 0.1 gives a radius of 0.1 and a
				// height of 0.001.
				XglCadLibrary.Entities.XglShape xglShape = new XglCadLibrary.Entities.XglShape
                    (new XglCadLibrary.XglShapeInfos()
                    {
                        EdgeColor = System.Drawing.Color.Blue,
                        Location = point,
                        ShapeType = XglCadLibrary.ShapeTypes.Cone,
                        IsSoilPart = false,
                        Color = System.Drawing.Color.Blue,
                        Radius = (float)size,
                        ShapeParts = XglCadLibrary.ShapeParts.Plate,
                        Division = XglCadLibrary.Division.High,
                        Height = (float)size / 100f,
                    }, 0)
				{
					ColorMethod = colorMethodType.byLayer
				};
				// The shape is rotated by minus the angle between the normal and +Z, about an axis
				// perpendicular to both. It pivots on the point, so its location does not move.
				Vector3D rotationAxis = Vector3D.Cross(normals[index], axisZ);
				double angleRad = 0.0 - Vector3D.AngleBetween(normals[index], axisZ);
				xglShape.Rotate(angleRad, rotationAxis, point);
				Cloud.Add(xglShape);
				if (batchCount == 10)
				{
					FN(1);
					batchCount = 0;
				}
				batchCount++;
				index++;
			}
		}

		public void FN(List<Point3D> points, List<Vector3D> normals, double size = 0.1)
		{
			XN(1);
			XN(points.Count / 10, 0, "");
			Vector3D axisZ = new Vector3D(0.0, 0.0, 1.0);
			Mesh[] meshes = new Mesh[2];
			int batchCount = 0;
			List<Quad> quads = new List<Quad>();
			for (int i = 0; i < points.Count; i++)
			{
				Point3D p = points[i];
				// Each point becomes a size-by-size square in the horizontal plane through it. For
				// size 0.1 and p = (1, 2, 3), the corners are (0.95, 1.95, 3), (1.05, 1.95, 3),
				// (1.05, 2.05, 3) and (0.95, 2.05, 3).
				double halfWidth = size / 2.0;
				double halfHeight = size / 2.0;
				Point3D corner1 = new Point3D(((Point2D)p).X - halfWidth, ((Point2D)p).Y - halfHeight, p.Z);
				Point3D corner2 = new Point3D(((Point2D)p).X + halfWidth, ((Point2D)p).Y - halfHeight, p.Z);
				Point3D corner3 = new Point3D(((Point2D)p).X + halfWidth, ((Point2D)p).Y + halfHeight, p.Z);
				Point3D corner4 = new Point3D(((Point2D)p).X - halfWidth, ((Point2D)p).Y + halfHeight, p.Z);
				Quad quad = new Quad(corner1, corner2, corner3, corner4)
				{
					ColorMethod = colorMethodType.byEntity
				};
				Vector3D rotationAxis = Vector3D.Cross(normals[i], axisZ);
				double angleRad = 0.0 - Vector3D.AngleBetween(normals[i], axisZ);
				// The square is tilted the same way as the cones above, pivoting on its centre.
				quad.Rotate(angleRad, rotationAxis, p);
				quads.Add(quad);
				// The first quad's mesh starts meshes[0], and each later quad's mesh is merged
				// into it, so one mesh carries every square.
				if (quads.Count == 1)
				{
					meshes[0] = quad.ConvertToMesh(0.0, 0.0, Mesh.natureType.Smooth, true);
				}
				else
				{
					meshes[0].MergeWith(quad.ConvertToMesh(0.0, 0.0, Mesh.natureType.Smooth, true), false, true);
				}
				if (batchCount == 10)
				{
					FN(1);
					batchCount = 0;
				}
				batchCount++;
			}
			// Only the merged mesh is added, once, after the loop; the separate quads never enter
			// Cloud.
			Cloud.Add(meshes[0]);
		}
		public void XN()
		{
			// Both stored clouds are dropped and the list is emptied; the list object itself is
			// kept.
			_shadedPointCloud = null;
			_simplePointCloud = null;
			Cloud?.Clear();
		}

		public void XN(string layerName)
		{
			for (int i = 0; i < Cloud.Count; i++)
			{
				Cloud[i].LayerName = layerName;
			}
		}

		public void XN(bool colorstatus = true)
		{
			// True gives byEntity and false gives byLayer. The result is applied to every entity
			// now in Cloud, including spheres and cones built with byLayer.
			colorMethodType colorMethod = colorstatus ? colorMethodType.byEntity : colorMethodType.byLayer;
			for (int i = 0; i < Cloud.Count; i++)
			{
				Cloud[i].ColorMethod = colorMethod;
			}
		}
	}
}
