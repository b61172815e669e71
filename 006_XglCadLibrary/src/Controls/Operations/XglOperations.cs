namespace XglCadLibrary.Controls.Operations
{
    /// <summary>
    /// The draw box's editing commands under the names its toolbar handlers call: each one
    /// starts the command of XglCAD that does the same.
    /// </summary>
    internal class XglOperations : XglCAD
    {
        private readonly XglDrawBox box;

        public XglOperations(XglDrawBox drawBox) : base(drawBox)
        {
            box = drawBox;
        }

        public void ZoomAll()
        {
            box.CADFrame.Model.ZoomFit();
            box.CADFrame.Model.Invalidate();
        }

        public void Erase() => Delete(false);

        public void Rotate() => Rotate(false);

        public void Layer(devDept.Eyeshot.Layer layer) => ChangeLayer(layer);

        /// <summary>Copies the highlighted (selected) entities.</summary>
        public void CopyHighlight() => XglCopyMove(false, true);

        /// <summary>Erases the section of a curve between its intersections.</summary>
        public void EraseSection() => TrimPart(false);

        /// <summary>Draws a polyline.</summary>
        public void PolylineMake() => Polyline();

        // What these commands do is nowhere in the files (no maker or caller says); they refuse
        // rather than guess.
        public void DeleteLastPoint() => throw new System.NotSupportedException(nameof(DeleteLastPoint));

        public void Mcut(bool repeat) => throw new System.NotSupportedException(nameof(Mcut));

        public void BLUpdate() => throw new System.NotSupportedException(nameof(BLUpdate));

        public void FModMake() => throw new System.NotSupportedException(nameof(FModMake));
    }
}
