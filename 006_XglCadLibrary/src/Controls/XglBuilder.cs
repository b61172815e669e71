using System;
using System.Drawing;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Controls.MakerImpl;
using XglCadLibrary.Makers;

namespace XglCadLibrary.Controls
{
    /// <summary>
    /// The draw box's commands under the names its toolbar handlers call: each one starts the
    /// command of XglCAD that does the same.
    /// </summary>
    internal class XglBuilder : XglCAD
    {
        private readonly XglDrawBox box;

        public XglBuilder(XglDrawBox drawBox) : base(drawBox)
        {
            box = drawBox;
        }

        public void Undo()
        {
            box.CADFrame.Model.UndoRedo.Undo();
            box.CADFrame.Model.Invalidate();
        }

        public void Redo()
        {
            box.CADFrame.Model.UndoRedo.Redo();
            box.CADFrame.Model.Invalidate();
        }

        public void Open() => Load();

        public void DrawLine() => Line();

        public void DrawPolyline() => Polyline();

        public void DrawSymbol(SymbolType type) => Symbol(type);

        /// <summary>A line in the given color and line type.</summary>
        public void DrawRouting(Color color, string lineType) => Line(color, lineType);

        /// <summary>A rectangle in the given color and line type.</summary>
        public void DrawWall(Color color, string lineType) => XLine(color, lineType);

        /// <summary>A rod: a vertical line from a point and its height.</summary>
        public void DrawRod() => model.Maker.SetMaker(new XglRodMaker(box, true));

        /// <summary>A catenary between two points, with the last catenary parameter entered.</summary>
        public void DrawCatenary()
        {
            XglGlobalVars.DefaultsInput.TryGetValue(InputBoxValues.CatenaryA, out double a);
            model.Maker.SetMaker(new XglCatenaryMaker(box, true, a, false));
        }

        /// <summary>A connection between two entities.</summary>
        public void DrawConnection() => model.Maker.SetMaker(new XglConnectionMaker(box));

        /// <summary>Splits the selected curves in half.</summary>
        public void SplitHalf() => model.Maker.SetMaker(new A.XglSplitHalfMaker(box, model.GetSelected().Count > 0));

        /// <summary>Splits the selected curves at their intersections.</summary>
        public void SplitIntersection() => model.Maker.SetMaker(new A.XglSplitIntersectionMaker(box, model.GetSelected().Count > 0));

        /// <summary>Reverses the direction of the selected curves.</summary>
        public void Reverse() => model.Maker.SetMaker(new XglReverseMaker(box, model.GetSelected().Count > 0));

        /// <summary>Ends the running command without keeping what it made.</summary>
        public void Cancel()
        {
            model.Maker.EndData(true);
            model.Invalidate();
        }

        // What these three commands draw is nowhere in the files (no maker, form or caller
        // says); they refuse rather than guess.
        public void DrawLayer() => throw new NotSupportedException(nameof(DrawLayer));

        public void DrawShape() => throw new NotSupportedException(nameof(DrawShape));

        public void DrawLimitShape() => throw new NotSupportedException(nameof(DrawLimitShape));
    }
}
