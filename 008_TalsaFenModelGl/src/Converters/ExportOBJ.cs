/*
 * Exports the model as Wavefront OBJ under a .obj name. GoExport runs the writer through
 * model.StartWork when async is set, or directly with DoWork otherwise.
 */
using System;
using devDept.Eyeshot.Translators;
using devDept.Eyeshot.Control;

namespace TalsaFen.ModelGl.Converters
{
    public class ExportOBJ : ExportBase
    {
        #region Constructors
        public ExportOBJ()
        {
        }
        #endregion
        #region Methods
        public override string Extension
        {
            get { return ".obj"; }
        }
        public override string Description
        {
            get { return "OBJ file (*" + Extension + ")"; }
        }
        #endregion
        protected override bool GoExport(Design model, string fName, bool async)
        {
            bool ret = true;
            try
            {
                // OBJ takes WriteParamsWithMaterials, while the other writers here take
                // WriteParamsWithUnits.
                WriteFileAsync writer = new WriteOBJ(new WriteParamsWithMaterials(model, false, false), fName);
                if (async)
                {
                    model.StartWork(writer);
                }
                else
                {
                    writer.DoWork();
                }
            }
            catch (Exception)
            {
                // Returning false makes RunExport report ErrWriteFile with the file name.
                ret = false;
            }
            return ret;
        }
    }
}
