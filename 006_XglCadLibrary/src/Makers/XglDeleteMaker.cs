/*
 * Delete command that asks the draw box to approve a removal and reports it before the base delete
 * completes.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;
using devDept.Eyeshot.Entities;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    public class XglDeleteMaker : DeleteMaker
    {
        private XglDrawBox drawBox;
        public XglDeleteMaker(XglDrawBox drawBox, bool repeat) : base(repeat)
        {
            base.Status = OperationStatus.Delete;
            this.drawBox = drawBox;
        }
        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            // Item1 holds the entities to remove. On approval the draw box is told, and it is told
            // of a selection change only when something was removed; on refusal null is returned
            // and the base terminate is not called.
            var tuple = ModifyEntity(md, p);
            if (drawBox.Validating(this, tuple.Item1, ObjectOperations.Removed, null, null))
            {
                drawBox.ValueAdded(tuple.Item1, ObjectOperations.Removed, null);
                if (tuple.Item1.Count > 0)
                {
                    drawBox.OnSelectionNotify(tuple.Item2, tuple.Item1);
                }
                return base.Terminate(md, p, e);
            }
            return null;
        }
    }
}
