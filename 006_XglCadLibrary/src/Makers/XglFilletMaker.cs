/*
 * Fillet command that wraps the library fillet with draw-box approval of the selection and passes
 * its result through XglUtility.AssignParentExtrude, as the chamfer command does.
 */
using devDept.Eyeshot.Entities;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers.Modify;
using TalsaFen.ModelGl.Makers;
using System.Collections.Generic;
using System.Linq;

namespace XglCadLibrary.Makers
{
    internal class XglFilletMaker : FilletMaker
    {
        private XglCadLibrary.Controls.XglDrawBox drawBox;
        public XglFilletMaker(XglCadLibrary.Controls.XglDrawBox drawBox, bool repeat) : base(repeat, 0.0)
        {
            this.drawBox = drawBox;
            base.Status = OperationStatus.Fillet;
            // The localized text is split on '|': the first part becomes the description and the
            // second the prompt.
            string[] texts = drawBox.Language.RetString(A.LB.O(3337)).Split(new char[]
            {
                '|'
            });
            if (texts.Length != 0)
            {
                base.Description = texts[0];
                base.InfoRequest = texts[1];
            }
        }

        protected override (List<Entity>, List<Entity>) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            // The whole selection must be approved before the base fillet runs; its result is then
            // passed through XglUtility.AssignParentExtrude.
            if (drawBox.Validating(this, selEntities.ToList(), ObjectOperations.Modified, null, null))
            {
                (List<Entity>, List<Entity>) tuple = base.ModifyEntity(md, p);
                return XglCadLibrary.XglUtility.AssignParentExtrude(drawBox, tuple);
            }
            return (null, null);
        }
    }
}
