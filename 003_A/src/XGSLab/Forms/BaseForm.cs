using System;
using System.Diagnostics;
using A;
using DevExpress.XtraEditors;

namespace XGSLab.Forms
{
    /// <summary>
    /// Base of the project's input forms: holds the application object they work on.
    /// </summary>
    public class BaseForm : XtraForm
    {
        public BaseForm()
        {
        }

        public BaseForm(IApplication app)
        {
            App = app;
        }

        /// <summary>The application object; set by the constructor or SetApplication.</summary>
        public IApplication App { get; private set; }

        /// <summary>Hands the form another application object (after the project was reopened).</summary>
        public virtual void SetApplication(IApplication app)
        {
            App = app;
        }

        /// <summary>Reads the form's data from the project again; the base form holds none.</summary>
        public virtual void ReloadData()
        {
        }

        /// <summary>Brings the form back to its first view: the first control gets the focus.</summary>
        public virtual void ResetRootView()
        {
            if (Controls.Count > 0)
                SelectNextControl(null, true, true, true, true);
        }

        /// <summary>Writes an error to the trace log.</summary>
        protected void TraceError(Exception ex)
        {
            Trace.TraceError(Name + ": " + ex);
        }
    }
}
