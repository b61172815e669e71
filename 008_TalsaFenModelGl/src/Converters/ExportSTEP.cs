/*
 * Exports the model as STEP, building a WriteSTEP writer that runs either through model.StartWork
 * or synchronously through DoWork.
 */
using System;
using devDept.Eyeshot.Translators;
using devDept.Eyeshot.Control;

namespace TalsaFen.ModelGl.Converters
{
    public class ExportSTEP : ExportBase
    {
        #region Constructors
        public ExportSTEP()
        {
        }
        #endregion
        #region Properties
        public override string Extension
        {
            // The extension is .stp, not .step. TypeClassFromExtension compares the extension
            // ignoring case and the leading dot, so only names ending in .stp map to this
            // exporter.
            get { return ".stp"; }
        }
        public override string Description
        {
            get { return "STEP file (*" + Extension + ")"; }
        }
        #endregion
        protected override bool GoExport(Design model, string fName, bool async)
        {
            bool ret = true;
            try
            {
                WriteFileAsync writer = new WriteSTEP(new WriteParamsWithUnits(model, false, false), fName);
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
                // Any thrown exception becomes false, which RunExport reports as ErrWriteFile.
                ret = false;
            }
            return ret;
        }
    }
}
