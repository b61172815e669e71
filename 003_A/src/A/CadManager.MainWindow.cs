using System;

namespace A
{
    // CadManager members the main window calls whose work is in no file; each throws
    // NotSupportedException, saying which step is missing.
    public partial class CadManager
    {
        /// <summary>The drawing's step when the study is closed (MainWindow.SaveAndRun, before the element lists are cleared).</summary>
        public void JN()
        {
            // What the drawing does when the study is closed is in no file.
            throw new NotSupportedException("CadManager.JN(): the drawing's step on closing the study is in no file.");
        }

        /// <summary>Activates the drawing's elements once the solutions are found (MainWindow.InitProject).</summary>
        public void QN()
        {
            // How the drawing activates its elements is in no file.
            throw new NotSupportedException("CadManager.QN(): the drawing's element activation is in no file.");
        }

        /// <summary>The drawing's refresh after the debug filters are reset (XGSLab MainWindow.AJ, after XN(app)); the flag it hands back is not read there.</summary>
        public void FN(out bool changed)
        {
            // What the drawing refreshes here, and what the flag reports, is in no file.
            throw new NotSupportedException("CadManager.FN(out bool): the drawing's refresh after the debug filter reset is in no file.");
        }
    }
}
