/*
 * Extend command that asks the draw box to approve the entity being extended before running the
 * base extend, then passes the result through XglUtility.AssignParent.
 */
using TalsaFen.ModelGl;
using devDept.Eyeshot.Entities;
using System.Collections.Generic;
using TalsaFen.ModelGl.Makers.Modify;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    internal class XglExtendMaker : ExtendMaker
    {
        private XglDrawBox drawBox;
        public XglExtendMaker(XglDrawBox drawBox, bool repeat) : base(repeat)
        {
            base.Status = OperationStatus.ExtendSameAsBreak;
            this.drawBox = drawBox;
        }

        protected override (List<Entity>, List<Entity>) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            // Only toExtendEntity is checked, as Modified; on refusal the base extend is skipped
            // and (null, null) is returned.
            if(drawBox.Validating(this, new List<Entity> {toExtendEntity}, ObjectOperations.Modified, null, null))
            {
                (List<Entity>, List<Entity>) tuple = base.ModifyEntity(md, p);
                return XglCadLibrary.XglUtility.AssignParent(drawBox, tuple);
            }
            return (null, null);
        }
    }
}
