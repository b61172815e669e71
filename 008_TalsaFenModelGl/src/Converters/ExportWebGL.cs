/*
 * Supplies the .html extension and the WebGL description used in the export list and the file
 * filter. Its GoExport returns true, so RunExport reports Correct.
 */
using devDept.Eyeshot.Control;

namespace TalsaFen.ModelGl.Converters
{
    public class ExportWebGL : ExportBase
    {
        #region Constructors
        public ExportWebGL()
        {
        }
        #endregion
        #region Properties
        public override string Extension
        {
            get { return ".html"; }
        }
        public override string Description
        {
            get { return "WebGL file (*" + Extension + ")"; }
        }
        #endregion
        #region Methods
        protected override bool GoExport(Design model, string fName, bool async)
        {
            return true;
        }
        #endregion
    }
}
