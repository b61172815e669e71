/*
 * A curve-measuring command: SessionParameters keeps the first picked curve, and MakeEntity writes
 * that curve's length to the draw box's mouse tooltip and returns null.
 */
using System.Linq;
using devDept.Eyeshot.Entities;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// Measures the picked curve: its length is shown in the draw box's tooltip, and nothing is
    /// added to the model.
    /// </summary>
    internal class XglMeasureMaker : EntityMaker
    {
        private readonly XglDrawBox drawBox;
        private ICurve curve;

        public XglMeasureMaker(XglDrawBox drawBox)
            : base(true, false, false, new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleSelectionEntity }))
        {
            this.drawBox = drawBox;
            Status = OperationStatus.Distance;
        }

        public override void Reset()
        {
            base.Reset();
            // Clearing curve on reset keeps an earlier pick from being measured again.
            curve = null;
        }

        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            curve = e.SelectedEntities?.OfType<ICurve>().FirstOrDefault();
            // Returns false when the selection holds no curve, so a pick that is not a curve is
            // not accepted.
            return curve != null;
        }

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            if (curve != null)
                drawBox.SetMousePosTooltip(curve.Length().ToString("0.###"));
            return null;
        }
    }
}
