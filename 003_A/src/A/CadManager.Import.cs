using System;

namespace A
{
    // The CadManager member the CAD import window (XGSLab.Forms.ImportForm) calls.
    public partial class CadManager
    {
        /// <summary>Reads the CAD file being imported with its blocks (mode: what the import replaces).</summary>
        public bool ReadFileAsyncWithBlocks(out string errorMessage, XGSLab.Forms.ImportMode mode)
        {
            // How the drawing file and its blocks are read into the project is in no file.
            throw new NotSupportedException("CadManager.ReadFileAsyncWithBlocks: reading a CAD file with its blocks is in no file.");
        }
    }
}
