/*
 * Removes whatever is currently selected and adds nothing. The session has one step, of the enum's
 * default type.
 */
using devDept.Eyeshot;
using System.Collections.Generic;
using devDept.Eyeshot.Entities;

namespace TalsaFen.ModelGl.Makers.Modify
{
	public class DeleteMaker : ModifyMaker
	{
		public DeleteMaker(bool repeat)
			: base(repeat, false, new InputSession(new InputSession.InputParamsType[1]))
		{
			Description = A.BN.DESC_Delete;
		}

		protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, EntityProperties p)
		{
			return (md.Edit.Selection.SelectedEntities, new List<Entity>());
		}
	}
}
