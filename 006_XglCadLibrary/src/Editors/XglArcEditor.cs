/*
 * Lets the user drag an arc's midpoint, end point or start point by restarting an XglArcMaker in
 * editor mode with the two untouched points as fixed input. The edited arc goes into the maker's
 * Tag. Points are matched within 1E-05, and the midpoint is tested first, so if points coincide
 * the midpoint wins. A point that matches none of the three starts no maker.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Editors;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Labels;
using devDept.Geometry;
using XglCadLibrary.Entities;
using XglCadLibrary.Makers;

namespace XglCadLibrary.Editors
{
	public class XglArcEditor : ArcEditor
	{
		private Controls.XglDrawBox dbox;

		public XglArcEditor(Controls.XglDrawBox dbox, XglArc e)
			: base(e)
		{
			this.dbox = dbox;
		}

		public override void MoveEditPoint(ModelDesign md, Point3D pt)
		{
			double tolerance = 1E-05;
			if (pt.DistanceTo((EditedEntity as Arc).MidPoint) < tolerance)
			{
				// Dragging the midpoint keeps start and end fixed and rebuilds in ArcCenter mode.
				md.Maker.SetMaker(new XglArcMaker(dbox, false, ArcMaker.MakeType.ArcCenter)
				{
					ExeOnEditor = true,
					Tag = EditedEntity
				}, new List<Point3D>
				{
					(EditedEntity as Arc).StartPoint,
					(EditedEntity as Arc).EndPoint
				});
			}
			else if (pt.DistanceTo((EditedEntity as Arc).EndPoint) < tolerance)
			{
				md.Maker.SetMaker(new XglArcMaker(dbox, false, ArcMaker.MakeType.ArcEnd)
				{
					ExeOnEditor = true,
					Tag = EditedEntity
				}, new List<Point3D>
				{
					(EditedEntity as Arc).StartPoint,
					(EditedEntity as Arc).MidPoint
				});
			}
			else if (pt.DistanceTo((EditedEntity as Arc).StartPoint) < tolerance)
			{
				// Same ArcEnd mode as the end-point case, with the extra true flag and the end
				// point listed first.
				md.Maker.SetMaker(new XglArcMaker(dbox, false, ArcMaker.MakeType.ArcEnd, true)
				{
					ExeOnEditor = true,
					Tag = EditedEntity
				}, new List<Point3D>
				{
					(EditedEntity as Arc).EndPoint,
					(EditedEntity as Arc).MidPoint
				});
			}
		}
	}
}
