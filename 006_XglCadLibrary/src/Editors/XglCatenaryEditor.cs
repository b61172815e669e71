/*
 * Edits a catenary through its two end points. Moving one restarts an XglCatenaryMaker that keeps
 * the curve's current CatenaryParameter and takes the other end as its fixed input.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Editors;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Entities;
using XglCadLibrary.Makers;

namespace XglCadLibrary.Editors
{
	internal class XglCatenaryEditor : Editor
	{
		private Controls.XglDrawBox dbox;

		public XglCatenaryEditor(Controls.XglDrawBox dbox, XglCatenary e)
			: base(e)
		{
			this.dbox = dbox;
		}

		public override List<Point3D> EditPoints()
		{
			// Index 0 is the start point and index 1 the end point; MoveEditPoint relies on this
			// order.
			return new List<Point3D>
			{
				(base.EditedEntity as XglCatenary).StartPoint,
				(base.EditedEntity as XglCatenary).EndPoint
			};
		}

		public override void MoveEditPoint(ModelDesign md, Point3D pt)
		{
			int point_index = 0;
			List<Point3D> fixedPoints = NotEditedPoints(pt, out point_index);
			// point_index == 0 tells the maker that the start point is the one being moved.
			md.Maker.SetMaker(new XglCatenaryMaker(dbox, fixstart: false, (base.EditedEntity as XglCatenary).CatenaryParameter, point_index == 0)
			{
				ExeOnEditor = true,
				Tag = base.EditedEntity
			}, fixedPoints);
		}
	}
}
