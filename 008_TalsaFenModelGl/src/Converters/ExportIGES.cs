/*
 * Exports the model as IGES under a .iges name. GoExport builds a WriteIGES writer, then either
 * hands it to model.StartWork to run in the background or runs it at once with DoWork on the
 * calling thread.
 */
using System;
using devDept.Eyeshot.Translators;
using devDept.Eyeshot.Control;

namespace TalsaFen.ModelGl.Converters
{
    public class ExportIGES : ExportBase
    {
        #region Constructors
        public ExportIGES()
        {
        }
        #endregion
        #region Properties
        public override string Extension
        {
            get
            {
                return ".iges";
            }
        }
        public override string Description
        {
            get
            {
                return "IGES file (*" + Extension + ")";
            }
        }
        #endregion
        #region Methods
        protected override bool GoExport(Design model, string fName, bool async)
        {
            bool ret = true;
            // Any exception caught here makes GoExport return false, which RunExport turns into
            // ErrWriteFile. In async mode only failures up to StartWork fall inside this try.
            try
            {
                WriteFileAsync writer = new WriteIGES(new WriteParamsWithUnits(model, false, false), fName);
                if (async)
                {
                    // The finish is signalled later through the model's WorkCompleted event, which
                    // ExportController subscribes to in async mode.
                    model.StartWork(writer);
                }
                else
                {
                    writer.DoWork();
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
        #endregion
    }
}
