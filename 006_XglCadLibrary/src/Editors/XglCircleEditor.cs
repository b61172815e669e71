/*
 * Resizes a circle by restarting an XglCircleMaker in editor mode. The center is its only fixed
 * input, whichever edit point was grabbed, so the circle keeps its center.
 */
using System.Collections.Generic;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Editors;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Entities;
using XglCadLibrary.Makers;

namespace XglCadLibrary.Editors
{
	public class XglCircleEditor : CircleEditor
	{
		private Controls.XglDrawBox dbox;

		public XglCircleEditor(Controls.XglDrawBox dbox, XglCircle e)
			: base(e)
		{
			this.dbox = dbox;
		}

		public override void MoveEditPoint(ModelDesign md, Point3D pt)
		{
			List<Point3D> list = new List<Point3D> { (EditedEntity as Circle).Center };
			md.Maker.SetMaker(new XglCircleMaker(dbox, false)
			{
				ExeOnEditor = true,
				Tag = EditedEntity
			}, list);
		}
	}
}
