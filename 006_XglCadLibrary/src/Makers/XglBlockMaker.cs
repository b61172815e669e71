using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// Makes a block of the selected entities (or the picked ones when nothing was selected):
    /// the block takes the next free name "Block1", "Block2"... and its base point is the lower
    /// corner of the entities' box; a reference to it at that point replaces them.
    /// </summary>
    internal class XglBlockMaker : ModifyMaker
    {
        private readonly XglDrawBox drawBox;

        public XglBlockMaker(XglDrawBox drawBox, bool onSelected)
            : base(false, false, onSelected
                ? new InputSession(new InputSession.InputParamsType[1])
                : new InputSession(new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleOrMultipleSelectionEntity }))
        {
            this.drawBox = drawBox;
        }

        protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            var selected = md.GetSelected();
            if (selected.Count == 0 || !drawBox.Validating(this, selected, ObjectOperations.Modified, null, null))
                return (null, null);
            int n = 1;
            while (md.Blocks.Contains("Block" + n)) n++;
            var basePoint = new Point3D(selected.Min(s => s.BoxMin.X), selected.Min(s => s.BoxMin.Y), selected.Min(s => s.BoxMin.Z));
            var block = new Block("Block" + n) { BasePoint = Point3D.Origin };
            foreach (var entity in selected)
            {
                var copy = (Entity)entity.Clone();
                copy.TransformBy(new Translation(Point3D.Origin - basePoint));
                block.Entities.Add(copy);
            }
            md.Blocks.Add(block);
            return (selected, new List<Entity> { new BlockReference(basePoint, block.Name, 0) });
        }
    }
}
