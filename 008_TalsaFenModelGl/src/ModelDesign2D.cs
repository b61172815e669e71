/*
 * Subclass of ModelDesign that passes both controller flags to the base constructor; its
 * Initialize only runs the base setup.
 */
using devDept.Graphics;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
	public class ModelDesign2D : ModelDesign
	{
		public ModelDesign2D(bool usesMakerController = true, bool usesEditController = true)
			: base(usesMakerController, usesEditController)
		{
		}

		protected override void Initialize() {
			base.Initialize();
		}
	}
}
