using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// Hatches the area inside each selected closed curve (or the picked ones when nothing was
    /// selected): a region on the work layer; the draw box must accept it.
    /// </summary>
    internal class XglHatchMaker : EntityMaker
    {
        private readonly XglDrawBox drawBox;

        public XglHatchMaker(XglDrawBox drawBox, bool onSelected)
            : base(false, false, false, onSelected
                ? new InputSession(new InputSession.InputParamsType[1])
                : new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleOrMultipleSelectionEntity }))
        {
            this.drawBox = drawBox;
        }

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            var contours = md.GetSelected().OfType<ICurve>().Where(c => c.IsClosed).ToArray();
            return contours.Length == 0 ? null : new Region(contours);
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
            => XglMakerSteps.AddIfAccepted(this, drawBox, md, p, MakeEntity(md, p), base.Terminate);
    }
}
