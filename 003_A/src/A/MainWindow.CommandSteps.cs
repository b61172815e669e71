using System;
using System.Collections.Generic;
using XGSLab.Classes;
using XGSLabData.db;

namespace A
{
    // The main window's members (A half) its code calls whose work is in no file: each throws
    // NotSupportedException, saying which step it is (as MainWindow.RibbonSteps).
    public partial class MainWindow
    {
        /// <summary>The soil command between the three-layer models (MainWindow.Commands's command 29512).</summary>
        private void PX()
        {
            // Which window or step this command opens is in no file (XGSLab's PX(sender, e) is the ribbon handler of another item).
            throw new NotSupportedException("MainWindow.PX(): the soil command's step is in no file.");
        }

        /// <summary>The command 31373 of the panel (MainWindow.Commands).</summary>
        private void WX()
        {
            // What this command opens is in no file (XGSLab's WX(sender, e) is the ribbon's standard item).
            throw new NotSupportedException("MainWindow.WX(): the command's step is in no file.");
        }

        /// <summary>The connections window of the visualization menu (MainWindow.OpenProject's VFS_Connections).</summary>
        private void EJ()
        {
            // The connections window is in no file (XGSLab's EJ(sender, e) is the library export item).
            throw new NotSupportedException("MainWindow.EJ(): the connections window is in no file.");
        }

        /// <summary>The NETS run of MainWindow.Commands's command 33061, after the licence check (three switches).</summary>
        private void IN(bool first, bool second, bool third)
        {
            // What the three switches select and what the run does is in no file.
            throw new NotSupportedException("MainWindow.IN(bool, bool, bool): the run is in no file.");
        }

        /// <summary>The result step of MainWindow.Commands's commands 33092/33121 and of MainWindow.OpenProject's GPR loop (three switches).</summary>
        private void GN(bool first, bool second, bool third)
        {
            // What the three switches select and what the step shows is in no file.
            throw new NotSupportedException("MainWindow.GN(bool, bool, bool): the step is in no file.");
        }

        /// <summary>
        /// Opens the parametric analysis window (GraphForm of ParamAnalysis) with its animation step (MainWindow.Commands
        /// calls it OF, which inside MainWindow would hide the message type A.OF (now MessageKind) the window's code reads).
        /// </summary>
        private void OpenParamAnalysis(double margin, double step)
        {
            // GraphForm builds no graph for ParamAnalysis: what the window shows is in no file.
            throw new NotSupportedException("MainWindow.OpenParamAnalysis(double, double): the parametric analysis window is in no file.");
        }

        /// <summary>Opens the electric field area window (GraphForm of AreaEF) with its animation step (MainWindow.Commands).</summary>
        private void O(double step)
        {
            // GraphForm builds no graph for AreaEF: what the window shows is in no file.
            throw new NotSupportedException("MainWindow.O(double): the electric field area window is in no file.");
        }

        /// <summary>Opens the magnetic field area window (GraphForm of AreaMF) with its animation step (MainWindow.Commands).</summary>
        private void AN(double step)
        {
            // GraphForm builds no graph for AreaMF: what the window shows is in no file.
            throw new NotSupportedException("MainWindow.AN(double): the magnetic field area window is in no file.");
        }

        /// <summary>Shares the global element budget among the conductors, longest first (MainWindow.OpenProject's YX with the global fragmentation set).</summary>
        public void O(int desiredElems, List<Conductors> conductors)
        {
            // How the budget is shared out is in no file.
            throw new NotSupportedException("MainWindow.O(int, List<Conductors>): the sharing of the element budget is in no file.");
        }

        /// <summary>Loads the touch/step voltage line results after the calculation (MainWindow.Closures, scheduler flag; the project panel calls it too).</summary>
        public void QN(bool scheduler)
        {
            // What is loaded and shown after a TSV line run is in no file.
            throw new NotSupportedException("MainWindow.QN(bool): the TSV line results' loading is in no file.");
        }

        /// <summary>Loads the magnetic field line results of the chosen components after the calculation (MainWindow.Closures; the project panel calls it too).</summary>
        public void O(bool[,] components, bool scheduler)
        {
            // What is loaded and shown after an MF line run is in no file.
            throw new NotSupportedException("MainWindow.O(bool[,], bool): the MF line results' loading is in no file.");
        }

        /// <summary>Loads the electric field line results of the chosen components after the calculation (MainWindow.Closures; the project panel calls it too).</summary>
        public void AN(bool[,] components, bool scheduler)
        {
            // What is loaded and shown after an EF line run is in no file.
            throw new NotSupportedException("MainWindow.AN(bool[,], bool): the EF line results' loading is in no file.");
        }
    }
}
