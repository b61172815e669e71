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
    }
}
