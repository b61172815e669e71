/*
 * Base class for file exporters. A subclass supplies Extension, Description and a GoExport that
 * writes the model. RunExport forces the file name onto that extension, calls GoExport and stores
 * a MessageResult, which callers read from Result afterwards. NewExport builds an exporter from a
 * Type.
 */
using System;
using System.IO;
using devDept.Eyeshot.Control;

namespace TalsaFen.ModelGl.Converters
{
    public class ExportBase
    {
        #region Fields
        /// <summary>
        /// Stays null until RunExport has run once.
        /// </summary>
        MessageResult result;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor base
        /// </summary>
        public ExportBase()
        {
        }
        #endregion
        #region Properties
        public virtual string Extension
        {
            get { return ""; }
        }
        public virtual string Description
        {
            get { return ""; }
        }
        public MessageResult Result
        {
            get { return result; }
            private set { result = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Result only reflects whether GoExport returned true. In async mode a subclass returns
        /// true once the work has started, so Correct does not mean the file is finished.
        /// </summary>
        internal void RunExport(ModelDesign model, string fName, bool async)
        {
            fName = PlusExtension(fName, Extension);
            if (!GoExport(model, fName, async))
            {
                Result = new ErrorMessageResult((int)MessageLabel.ErrWriteFile, new object[] { fName });
            }
            else
            {
                Result = new MessageResult((int)MessageLabel.Correct, new object[] { });
            }
        }

        public static ExportBase NewExport(Type expType)
        {
            // Activator needs a public parameterless constructor, and the cast throws if the type
            // does not derive from ExportBase.
            return expType == null ? null : (ExportBase)Activator.CreateInstance(expType);
        }
        private string PlusExtension(string fname, string pext)
        {
            string resultName = string.Empty;
            // Example: "part.dwg" with ".stp" becomes "part.stp" through Path.ChangeExtension.
            if (Path.HasExtension(fname))
                resultName = Path.ChangeExtension(fname, pext);
            else
                resultName = fname + "." + pext;

            return resultName;
        }
        /// <summary>
        /// The base writer writes nothing and returns false, so an exporter without its own
        /// override always ends in ErrWriteFile.
        /// </summary>
        protected virtual bool GoExport(Design model, string fName, bool async)
        {
            return false;
        }
        #endregion
    }
}
