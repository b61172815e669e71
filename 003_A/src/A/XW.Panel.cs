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

        /// <summary>
        /// Marks the line results of the kind as no longer valid after the project panel changed
        /// the line's parameters (Calc.LineCalcTSVOK/MFOK/EFOK). The panel calls it only for line
        /// kinds (LineTSV, LineMF, LineEF, which share their values with the area kinds), always
        /// with both flags false; what the flags would add is in no file.
        /// </summary>
        public void InvalidateResults(XGSLabGlobals.Enums.EnumPPRes kind, bool flag1, bool flag2)
        {
            if (moApp?.Calc == null)
                return;
            switch (kind)
            {
                case XGSLabGlobals.Enums.EnumPPRes.TSV:
                    moApp.Calc.LineCalcTSVOK = false;
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.MF:
                    moApp.Calc.LineCalcMFOK = false;
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.EF:
                    moApp.Calc.LineCalcEFOK = false;
                    break;
            }
        }
    }
}
