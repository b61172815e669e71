/*
 * Chamfer command that adds a draw-box approval step around the library chamfer and passes its
 * result through XglUtility.AssignParentExtrude.
 */
using devDept.Eyeshot.Entities;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers.Modify;
using TalsaFen.ModelGl.Makers;
using System.Collections.Generic;
using System.Linq;

namespace XglCadLibrary.Makers
{
    internal class XglChamferMaker : ChamferMaker
    {
        private XglCadLibrary.Controls.XglDrawBox drawBox;
        public XglChamferMaker(XglCadLibrary.Controls.XglDrawBox drawBox, bool repeat) : base(repeat, 0.0)
        {
            this.drawBox = drawBox;
            base.Status = OperationStatus.Chamfer;
            // The localized text holds the description and the prompt separated by '|', in that
            // order.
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
            // All selected entities are checked as Modified before the base chamfer runs; on
            // refusal the base chamfer is skipped and (null, null) is returned.
            if (drawBox.Validating(this, selEntities.ToList(), ObjectOperations.Modified, null, null))
            {
                (List<Entity>, List<Entity>) tuple = base.ModifyEntity(md, p);
                return XglCadLibrary.XglUtility.AssignParentExtrude(drawBox, tuple);
            }
            return (null, null);
        }
    }
}
