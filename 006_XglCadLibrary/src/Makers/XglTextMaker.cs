using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// A text at a picked point on the work plane, with the typed string and the maker's text
    /// height; the draw box must accept it before it is added.
    /// </summary>
    internal class XglTextMaker : EntityMaker
    {
        private readonly XglDrawBox drawBox;
        private Point3D point;
        private string text;

        public XglTextMaker(XglDrawBox drawBox, bool repeat)
            : base(repeat, false, true, new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleClickPoint, InputSession.InputParamsType.Text }))
        {
            this.drawBox = drawBox;
        }

        public override void Reset()
        {
            base.Reset();
            point = null;
            text = null;
        }

        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            if (e.Point != null) point = e.Point;
            if (!string.IsNullOrEmpty(e.Text)) text = e.Text;
            return true;
        }

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            if (point == null || string.IsNullOrEmpty(text)) return null;
            return new Text(md.WorkPlane, point, text, p.TextHeight, p.TextAlignment);
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
            => XglMakerSteps.AddIfAccepted(this, drawBox, md, p, MakeEntity(md, p), base.Terminate);
    }
}
