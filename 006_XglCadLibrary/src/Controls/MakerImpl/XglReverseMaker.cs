/*
 * Reverses the direction of each selected curve as a modify command. ReverseSelected clones each
 * selected entity, reverses the clone and copies the original's SourceID onto it, returning the
 * originals and the clones in matching order. ModifyEntity sends the clones to the draw box as
 * modified. When they are accepted, it calls RemoveItems on them and returns both lists for the
 * base class; a rejection returns two nulls.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using XglCadLibrary.Entities;
using XglCadLibrary.Helper;

using A;
namespace XglCadLibrary.Controls.MakerImpl
{
    class XglReverseMaker : ModifyMaker
    {
        XglDrawBox drawBox = null;

        public XglReverseMaker(XglDrawBox drawBox, bool useSelection) : base(false, false, null)
        {
            this.drawBox = drawBox;
            // With a selection, the session gets a one-slot parameter array; otherwise it asks for
            // the IsReversed parameter.
            InSession = (useSelection) ? new TalsaFen.ModelGl.InputSession(new TalsaFen.ModelGl.InputSession.InputParamsType[1]) : new TalsaFen.ModelGl.InputSession(TalsaFen.ModelGl.InputSession.InputParamsType.IsReversed);
            Status = OperationStatus.IN_PROGRESS_MODIFY;

            Description = Properties.Resources.TXT_Reverse;
        }

        public (List<Entity> Old, List<Entity> New) ReverseSelected(ModelDesign md)
        {
            List<Entity> entities = md.GetSelected();
            List<Entity> reversed = new List<Entity>();
            List<Entity> originals = new List<Entity>();
            foreach (Entity selectedItem in entities)
            {
                originals.Add(selectedItem);
                Entity item = (Entity)selectedItem.Clone();
                (item as ICurve).Reverse();
                (item as IXglEntity).SourceID = (selectedItem as IXglEntity).SourceID;
                reversed.Add(item);
            }

            return (originals, reversed);
        }

        protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, EntityProperties p)
        {

            (List<Entity> Old, List<Entity> New) entities = ReverseSelected(md);

            if (drawBox.ChangeProperties(this, entities.New, ObjectOperations.Modified))
            {
                drawBox.RemoveItems(entities.New, ObjectOperations.Modified);
                return entities;
            }

            return (null, null);
        }
    }
}
