/*
 * Moves one end of a line by restarting an XglLineMaker in editor mode. The maker receives the
 * first unedited point, the index of the grabbed point and the unedited points as input.
 */
using System.Collections.Generic;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Editors;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Entities;
using XglCadLibrary.Controls.MakerImpl;
using XglCadLibrary.Makers;

namespace XglCadLibrary.Editors
{
	public class XglLineEditor : LineEditor
	{
		private Controls.XglDrawBox dbox;

		public XglLineEditor(Controls.XglDrawBox dbox, XglLine e)
			: base(e)
		{
			this.dbox = dbox;
		}

		public override void MoveEditPoint(ModelDesign md, Point3D pt)
		{
			int point_index = -1;
			List<Point3D> fixedPoints = NotEditedPoints(pt, out point_index);
			// fixedPoints[0] requires at least one point besides the grabbed one.
			md.Maker.SetMaker(new XglLineMaker(dbox, fixedPoints[0], point_index)
			{
				ExeOnEditor = true,
				Tag = EditedEntity
			}, fixedPoints);
		}
	}
}
