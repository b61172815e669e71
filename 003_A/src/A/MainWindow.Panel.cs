using XGSLab.Controls;

namespace A
{
    // Members of the main window that the project panel calls.
    public partial class MainWindow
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

        /// <summary>Refreshes the ribbon for the current status, as a status change does (O(StatusChangedEventArgs) with the status as old and new).</summary>
        public void RefreshMenus() => O(new StatusChangedEventArgs(moApp.Status.Value, moApp.Status.Value));

        /// <summary>Shows the result of the current area's kind (the project panel, after it activated the area's result box): NN, which opens the region of the kind for the panel's current area record.</summary>
        public void ShowResultType(XGSLabGlobals.Enums.EnumPPRes kind) => NN(kind);

        /// <summary>
        /// Redraws the touch and step line view after the project panel loaded the results of a picked
        /// time (FD_LC_TSV replaced): AN with the stored line kept, as this window's own command does
        /// before it refreshes the same panel page (MainWindow.Commands, AN(TSVRes, false, true)).
        /// </summary>
        public void RefreshResultsLC(bool pinned) => AN(XGSLabGlobals.Enums.EnumPPRes.QUO, pinned, true);

        /// <summary>Redraws the magnetic field line view after a picked time (FD_LC_MF replaced), as RefreshResultsLC does for the touch and step line.</summary>
        public void UpdatePPVResultsLC(XGSLab.Classes.LcPicVariable stored, bool pinned) => RefreshLineView(XGSLabGlobals.Enums.EnumPPRes.MF, stored, pinned);

        /// <summary>Redraws the electric field line view after a picked time (FD_LC_EF replaced), as RefreshResultsLC does for the touch and step line.</summary>
        public void UpdatePPVResultsLCEF(XGSLab.Classes.LcPicVariable stored, bool pinned) => RefreshLineView(XGSLabGlobals.Enums.EnumPPRes.EQU, stored, pinned);

        private void RefreshLineView(XGSLabGlobals.Enums.EnumPPRes kind, XGSLab.Classes.LcPicVariable stored, bool pinned)
        {
            // The callers pass the session's stored line records, which no file sets; what a stored
            // record would change in the view is in no file.
            if (stored != null)
                throw new System.NotSupportedException("MainWindow.UpdatePPVResultsLC: redrawing a line view from a stored record is in no file.");
            AN(kind, pinned, true);
        }

        /// <summary>Tells the user that the chosen file is in use (the text the lock check logs, GDN 32976), as a warning.</summary>
        public void ShowFileInUseWarning() => A.VL.AN(moApp.Language.Translate(GDN.O(32976)));

        /// <summary>Turns the CAD editor on and zooms to fit (the project panel's zoom button).</summary>
        public void EnableEditorAndZoomToFitCAD()
        {
            // The CAD editor of the main window is in no file.
            throw new System.NotSupportedException("MainWindow.EnableEditorAndZoomToFitCAD: the main window's CAD editor is in no file.");
        }

        /// <summary>Selects the entities and activates the CAD editor (the project panel's zoom button).</summary>
        public void SelectEntitiesAndActivateEditor()
        {
            // The CAD editor of the main window is in no file.
            throw new System.NotSupportedException("MainWindow.SelectEntitiesAndActivateEditor: the main window's CAD editor is in no file.");
        }

        /// <summary>The start page's Open: with no path, the project file dialog (OpenProjectFile).</summary>
        public void JN(string path, bool flag1, bool flag2)
        {
            if (string.IsNullOrEmpty(path))
            {
                OpenProjectFile();
                return;
            }
            // Opening a given path with these flags is called by no file.
            throw new System.NotSupportedException("MainWindow.JN(path, ...): opening a given path from the start page is in no file.");
        }
    }
}
