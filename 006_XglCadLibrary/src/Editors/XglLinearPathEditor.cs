/*
 * Moves one vertex of a linear path through XglLineMaker. The maker receives every unedited vertex
 * and the grabbed index in its constructor and gets no separate input list.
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
	public class XglLinearPathEditor : LinearPathEditor
	{
		private Controls.XglDrawBox dbox;

		public XglLinearPathEditor(Controls.XglDrawBox dbox, XglLinearPath e)
			: base(e)
		{
			this.dbox = dbox;
		}

		public override void MoveEditPoint(ModelDesign md, Point3D pt)
		{
			int point_index = -1;
			List<Point3D> fixedPoints = NotEditedPoints(pt, out point_index);
			// Sets the grabbed vertex as the maker input's last point before the maker starts; a
			// point_index of -1 would make this indexer throw.
			md.Maker.Input.LastPoint = EditPoints()[point_index];
			md.Maker.SetMaker(new XglLineMaker(dbox, fixedPoints, point_index)
			{
				ExeOnEditor = true,
				Tag = EditedEntity
			}, null);
		}
	}
}
