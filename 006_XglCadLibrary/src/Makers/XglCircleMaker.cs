/*
 * Circle command whose entity is an XglCircle with an ID from the draw box; the draw box must
 * approve the new or edited circle before the base maker terminates, and it is told of the result
 * afterwards.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using System.Collections.Generic;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using A;

namespace XglCadLibrary.Makers
{
    public class XglCircleMaker : CircleMaker
    {
        private XglDrawBox drawBox;
        public XglCircleMaker(XglDrawBox drawBox, bool repeat) : base(repeat)
        {
            base.Status = OperationStatus.Circle;
            this.drawBox = drawBox;
            // The localized text is split on '|' into the description, then the prompt.
            string[] texts = drawBox.Language.RetString(LB.O(3418)).Split(new char[]
            {
                '|'
            });
            base.Description = texts[0];
            base.InfoRequest = texts[1];
        }
        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            Entity result = null;
            // The center is the first picked point and the radius its distance to the second, on
            // the current work plane: center (0,0,0) and (3,4,0) give radius 5. With fewer than
            // two points the result is null.
            if (base.pts.Count >= 2)
            { 
                result = new XglCircle(md.WorkPlane, base.pts[0], base.pts[0].DistanceTo(base.pts[1]), drawBox.GetNewID());  
            }
            return result;
        }
        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            Entity entity = this.MakeEntity(md, p);
            entity.LayerName = md.Maker.Properties.LayerName;
            // Approval is asked as Modified when run from the editor and as Added otherwise; Tag
            // is the entity being edited.
            bool accepted = drawBox.Validating(this, new List<Entity>
            {
                entity
            }, base.ExeOnEditor ? ObjectOperations.Modified : ObjectOperations.Added, null, (base.Tag as Entity));
            if (accepted)
            {
                Entity result = base.Terminate(md, p, entity);
                // base.Entity holds what the base terminate kept; only a non-null one is reported,
                // and it is what gets returned.
                if (base.Entity != null)
                {
                    XglCadLibrary.Controls.XglDrawBox box = drawBox;
                    Entity madeEntity = base.Entity;
                    ObjectOperations operation = base.ExeOnEditor ? ObjectOperations.Modified : ObjectOperations.Added;
                    box.ValueAdded(madeEntity, operation, (base.Tag as Entity));
                }
                return base.Entity;
            }
            else
            {
                // A refusal in the editor resets the edit state before null is returned.
                if (base.ExeOnEditor)
                {
                    md.Edit.Reset();
                }
                return null;
            }
        }
    }
}
