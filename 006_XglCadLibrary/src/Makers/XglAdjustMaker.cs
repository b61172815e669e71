/*
 * Wraps the base adjust operation so that the draw box first registers the selected entities as
 * modified, and the adjustment runs only after that. The old and new entity lists it produces then
 * go through XglUtility.AssignParentExtrude2 before being returned.
 */
using System.Collections.Generic;
using System.Linq;
using TalsaFen.ModelGl.Makers.Modify;
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl;
using devDept.Eyeshot.Entities;
using XglCadLibrary.Controls;
using devDept.Geometry;
using XglCadLibrary.Entities;
using XglCadLibrary.Utility;

namespace XglCadLibrary.Makers
{
    public class XglAdjustMaker : AdjustMaker
    {
        XglDrawBox _drawBox;

        public XglAdjustMaker(XglDrawBox drawBox, bool repeat) : base(repeat, false)
        {
            _drawBox = drawBox;
            Status = OperationStatus.SelectEntity;
        }

        /// <summary>
        /// If the draw box refuses the registration, the base adjustment never runs and a pair of
        /// nulls is returned.
        /// </summary>
        protected override (List<Entity>, List<Entity>) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            if (_drawBox.AddOrRemoveModified(this, selEntities.ToList(), ObjectOperations.Modified,
                                      null, null))
            {
                (List<Entity>, List<Entity>) ents = base.ModifyEntity(md, p);
                return XglUtility.AssignParentExtrude2(_drawBox, ents);
            }

            return (null, null);
        }
    }
}
