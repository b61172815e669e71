using XGSLab.Controls;

namespace A
{
    // Members of the main window that the project panel calls (panel5).
    public partial class XW
    {
        /// <summary>
        /// Holds the main window in its wait state while the project panel runs a long command
        /// (the panel brackets its refreshes and forwarded commands with Buclar/Desbuclar): BeginWait.
        /// </summary>
        public void Buclar() => BeginWait();

        /// <summary>Releases the main window after Buclar: EndWait.</summary>
        public void Desbuclar() => EndWait();

        /// <summary>Opens the transient results view for the time-domain kind (owned by this window).</summary>
        public void OpenTransientResults(XGSLabGlobals.Enums.TDType type)
        {
            var form = new FormTrsResView2019(moApp, type);
            form.Show(this);
        }
    }
}
