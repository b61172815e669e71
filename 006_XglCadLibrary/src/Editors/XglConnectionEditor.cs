/*
 * Moves one end of a connection by restarting an XglConnectionMaker in editor mode. The points
 * left unedited are its fixed input, and the connection itself goes into the maker's Tag.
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
	public class XglConnectionEditor : LineEditor
	{
		private Controls.XglDrawBox dbox;

		public XglConnectionEditor(Controls.XglDrawBox dbox, XglConnection e)
			: base(e)
		{
			this.dbox = dbox;
		}

		public override void MoveEditPoint(ModelDesign md, Point3D pt)
		{
			List<Point3D> fixedPoints = NotEditedPoints(pt);
			md.Maker.SetMaker(new XglConnectionMaker(dbox)
			{
				ExeOnEditor = true,
				Tag = EditedEntity
			}, fixedPoints);
		}
	}
}
