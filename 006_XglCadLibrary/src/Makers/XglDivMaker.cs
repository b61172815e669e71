/*
 * ModifyEntity computes a cut step for each selected curve and splits the curve, gets one approval
 * from the draw box for the whole batch, and returns the old curves with their reparented pieces;
 * parts arrives earlier through SessionParameters.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// Divides the selected curves into equal pieces: into pieces of the given length when
    /// byLength, otherwise into the typed number of pieces. The pieces replace the curve as Xgl
    /// entities that keep it as their parent; the draw box must accept the change.
    /// </summary>
    internal class XglDivMaker : ModifyMaker
    {
        private readonly XglDrawBox drawBox;
        private readonly double length;
        private readonly bool byLength;
        private int parts;

        public XglDivMaker(XglDrawBox drawBox, bool repeat, double length, bool byLength)
            : base(repeat, false, new InputSession(byLength
                ? new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleOrMultipleSelectionEntity }
                : new InputSession.InputParamsType[] { InputSession.InputParamsType.SingleOrMultipleSelectionEntity, InputSession.InputParamsType.IntValue }))
        {
            this.drawBox = drawBox;
            this.length = length;
            this.byLength = byLength;
            Status = OperationStatus.Split;
        }

        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            // Zero or negative input is ignored, so parts keeps its last value, which is 0 before
            // any input.
            if (e.IntValue > 0) parts = e.IntValue;
            return true;
        }

        protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            var removed = new List<Entity>();
            var pieceLists = new List<List<Entity>>();
            foreach (var entity in md.GetSelected().Where(s => s is ICurve))
            {
                var curve = (ICurve)entity;
                // Example: a curve of length 10 with parts 4 gives step 2.5; parts 0 or 1 gives
                // step 0, and the curve is skipped.
                double step = byLength ? length : (parts > 1 ? curve.Length() / parts : 0);
                // A step at or beyond the curve length leaves no inner cut point.
                if (step <= 0 || step >= curve.Length()) continue;
                // Points within 1e-9 of either end are dropped so that no empty piece is cut off
                // at an end.
                var cuts = curve.GetPointsByLength(step).Where(pt => pt.DistanceTo(curve.StartPoint) > 1e-9 && pt.DistanceTo(curve.EndPoint) > 1e-9).ToList();
                if (cuts.Count == 0 || !curve.SplitBy(cuts, out ICurve[] pieces)) continue;
                // removed and pieceLists grow together, so index i pairs a curve with its own
                // pieces.
                removed.Add(entity);
                pieceLists.Add(pieces.Cast<Entity>().ToList());
            }
            // If the draw box refuses, (null, null) is returned for the whole batch, not only for
            // the curve it objected to.
            if (removed.Count == 0 || !drawBox.Validating(this, removed, ObjectOperations.Modified, null, null))
                return (null, null);
            var added = new List<Entity>();
            for (int i = 0; i < removed.Count; i++)
                added.AddRange(XglUtility.AssignParent(drawBox, (new List<Entity> { removed[i] }, pieceLists[i])).new_);
            return (removed, added);
        }
    }
}
