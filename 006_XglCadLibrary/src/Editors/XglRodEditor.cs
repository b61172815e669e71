/*
 * Moves one end of a rod by restarting an XglRodMaker in editor mode. The maker receives every
 * edit point, the grabbed point and its index, with the unedited points as its input.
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
	public class XglRodEditor : LineEditor
	{
		private Controls.XglDrawBox dbox;

		public XglRodEditor(Controls.XglDrawBox dbox, XglRod e)
			: base(e)
		{
			this.dbox = dbox;
		}

		public override void MoveEditPoint(ModelDesign md, Point3D pt)
		{
			int point_index = -1;
			List<Point3D> fixedPoints = NotEditedPoints(pt, out point_index);
			List<Point3D> editPoints = EditPoints();
			md.Maker.SetMaker(new XglRodMaker(dbox, editPoints, pt, point_index)
			{
				ExeOnEditor = true,
				Tag = EditedEntity
			}, fixedPoints);
		}
	}
}
