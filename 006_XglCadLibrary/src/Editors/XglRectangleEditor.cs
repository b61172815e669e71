using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Editors;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Entities;
using XglCadLibrary.Controls.MakerImpl;
using XglCadLibrary.Makers;

namespace XglCadLibrary.Editors
{
	/// <summary>
	/// Reshapes a rectangle by fixing the corner farthest from the grabbed one and restarting an
	/// XglRectangleMaker from it with the grabbed index.
	/// </summary>
	internal class XglRectangleEditor : LinearPathEditor
	{
		private Controls.XglDrawBox dbox;

		public XglRectangleEditor(Controls.XglDrawBox dbox, XglRectangle e)
			: base(e)
		{
			this.dbox = dbox;
		}

		/// <summary>
		/// Scans linearly and keeps the first point on ties; points must not be empty, since
		/// points[0] is read first.
		/// </summary>
		private Point3D FarthestPoint(List<Point3D> points, Point3D reference)
		{
			double maxDistance = reference.DistanceTo(points[0]);
			int farthestIndex = 0;
			int i = 1;
			while (i < Enumerable.Count(points))
			{
				if (reference.DistanceTo(points[i]) > maxDistance)
				{
					maxDistance = reference.DistanceTo(points[i]);
					farthestIndex = i;
				}
				i++;
			}
			return points[farthestIndex];
		}

		public override void MoveEditPoint(ModelDesign md, Point3D pt)
		{
			int point_index = -1;
			List<Point3D> fixedPoints = NotEditedPoints(pt, out point_index);
			// For corners (0,0), (4,0), (4,2), (0,2) with (4,2) grabbed, the distances are about
			// 4.47, 2 and 4, so (0,0) becomes the anchor.
			Point3D farthest = FarthestPoint(fixedPoints, pt);
			md.Maker.SetMaker(new XglRectangleMaker(dbox, false, true, point_index)
			{
				ExeOnEditor = true,
				Tag = base.EditedEntity
			}, new List<Point3D>
			{
				farthest
			});
		}
	}
}
