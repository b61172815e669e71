/*
 * A block-insertion command: SessionParameters keeps the typed name and the clicked point in
 * fields, the name may already come from the selection, and Terminate builds the reference from
 * them.
 */
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// Inserts a block at a picked point: the block of the selected reference when one was
    /// selected, otherwise the block whose name is typed; the draw box must accept it.
    /// </summary>
    internal class XglBlockInsMaker : EntityMaker
    {
        private readonly XglDrawBox drawBox;
        private string blockName;
        private Point3D point;

        /// <summary>
        /// When onSelected is set, the session asks only for a point, since the name is read from
        /// the selection below; otherwise it asks for text first, then the point.
        /// </summary>
        public XglBlockInsMaker(XglDrawBox drawBox, bool onSelected)
            : base(true, false, true, onSelected
                ? new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleClickPoint })
                : new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.Text, InputSession.InputParamsType.SingleClickPoint }))
        {
            this.drawBox = drawBox;
            if (onSelected)
                blockName = drawBox.CADFrame.Model.GetSelected().OfType<BlockReference>().FirstOrDefault()?.BlockName;
        }

        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            // Empty text leaves a name taken from the selection in place.
            if (!string.IsNullOrEmpty(e.Text)) blockName = e.Text;
            if (e.Point != null) point = e.Point;
            return true;
        }

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            // No point, no name, or a name missing from the model's Blocks gives null instead of a
            // reference.
            if (point == null || blockName == null || !md.Blocks.Contains(blockName)) return null;
            return new BlockReference(point, blockName, 0);
        }

        /// <summary>
        /// The e argument is ignored; a fresh entity from MakeEntity is passed to AddIfAccepted
        /// together with base.Terminate.
        /// </summary>
        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
            => XglMakerSteps.AddIfAccepted(this, drawBox, md, p, MakeEntity(md, p), base.Terminate);
    }
}
