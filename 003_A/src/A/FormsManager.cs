using System;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The windows the calculation keeps beside the main window (IApplication.FormsManage): its progress
    /// windows, one per kind of count.
    /// </summary>
    public class FormsManager
    {
        public ProgressBarForms ProgressBars { get; } = new ProgressBarForms();

        /// <summary>Updates the windows that show the selected part's results, in the unit notation given.</summary>
        public void UpdatePartSelectedData(IApplication app, string unitNotation)
        {
            // Which windows show a part's results, and what they show of it, is in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The progress windows: each is made and shown the first time it is asked for (again after
        /// it was closed).
        /// </summary>
        public class ProgressBarForms
        {
            private ProgressBarsForm total, partsIn, partsFromZone, partsOpt, capElectric, capMagnetic;

            public Form Pbtotal => Get(ref total);
            public Form Pbpartsin => Get(ref partsIn);
            public Form Pbpartsfromzone => Get(ref partsFromZone);
            public Form Pbpartsopt => Get(ref partsOpt);
            public Form Pbcapelectric => Get(ref capElectric);
            public Form Pbcapmagnetic => Get(ref capMagnetic);

            private static Form Get(ref ProgressBarsForm form)
            {
                if (form == null || form.IsDisposed)
                {
                    form = new ProgressBarsForm();
                }
                if (!form.Visible)
                {
                    form.Show();
                }
                return form;
            }

            /// <summary>Closes the progress windows that are open (the calculation ended).</summary>
            public void CloseAll()
            {
                foreach (ProgressBarsForm form in new[] { total, partsIn, partsFromZone, partsOpt, capElectric, capMagnetic })
                {
                    if (form != null && !form.IsDisposed)
                    {
                        form.Close();
                    }
                }
            }
        }
    }
}
