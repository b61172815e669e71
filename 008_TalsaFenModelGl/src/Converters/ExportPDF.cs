/*
 * Exporter for 3D PDF files with a .pdf extension, following the same pattern as the other
 * exporters. GoExport either starts the writer as background work on the model or runs it
 * synchronously.
 */
using System;
using devDept.Eyeshot.Translators;
using devDept.Eyeshot.Control;

namespace TalsaFen.ModelGl.Converters
{
    public class ExportPDF : ExportBase
    {
        #region Constructors
        public ExportPDF()
        {
        }
        #endregion
        #region Properties
        public override string Extension
        {
            get { return ".pdf"; }
        }
        public override string Description
        {
            get { return "PDF 3D file (*" + Extension + ")"; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Writes through the PDF writer under a .pdf name.
        /// </summary>
        protected override bool GoExport(Design model, string fName, bool async)
        {
            // Stays true unless constructing or running the writer throws.
            bool ret = true;
            try
            {
                WriteFileAsync writer = new WritePDF(new WriteParamsWithUnits(model, false, false), fName);
                if (async)
                {
                    // In async mode GoExport returns before the PDF is written, so RunExport's
                    // Correct only confirms that the work was started.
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
