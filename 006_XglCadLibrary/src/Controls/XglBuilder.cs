using System.Drawing;
using TalsaFen.ModelGl.Makers;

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
    }
}
