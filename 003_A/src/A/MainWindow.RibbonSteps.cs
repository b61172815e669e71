using System;
using System.ComponentModel;
using DevExpress.XtraBars;
using XGSLabGlobals.Enums;

namespace A
{
    // The main window's members (A half) its code calls whose work is in no file: each throws
    // NotSupportedException, saying which step it is.
    public partial class MainWindow
    {
        /// <summary>Turns on the ribbon items of one status level (MainWindow.O(StatusChangedEventArgs) replays the levels up to the current status).</summary>
        private void O(XGSLabStatusEnum status)
        {
            // Which ribbon items each status level turns on is in no file.
            throw new NotSupportedException("MainWindow.O(status): the ribbon items of the status level " + status + " are in no file.");
        }

        /// <summary>The reset MainWindow.O(StatusChangedEventArgs) runs before the ribbon's base state (QN).</summary>
        private void VN()
        {
            // What this reset puts back is in no file.
            throw new NotSupportedException("MainWindow.VN(): the reset before the ribbon's base state is in no file.");
        }

        /// <summary>The step before the layer check of a calculation start (MainWindow.SaveAndRun).</summary>
        private void ZF()
        {
            // What this step does is in no file.
            throw new NotSupportedException("MainWindow.ZF(): the step before a calculation's layer check is in no file.");
        }

        /// <summary>The set-up of module E when a project is loaded (MainWindow.InitProject).</summary>
        private void XF()
        {
            // What module E sets up on load is in no file.
            throw new NotSupportedException("MainWindow.XF(): module E's set-up on load is in no file.");
        }

        /// <summary>The panel command A of the ribbon (MainWindow.Ribbon PanelCommandA_ItemClick).</summary>
        private void AF()
        {
            // What panel command A does is in no file.
            throw new NotSupportedException("MainWindow.AF(): panel command A is in no file.");
        }

        /// <summary>The panel command B of the ribbon (MainWindow.Ribbon PanelCommandB_ItemClick).</summary>
        private void NF()
        {
            // What panel command B does is in no file.
            throw new NotSupportedException("MainWindow.NF(): panel command B is in no file.");
        }

        /// <summary>The step after the detail panel's reset when the study is closed (MainWindow.SaveAndRun).</summary>
        private void KX()
        {
            // What this step does is in no file (the XGSLab half's KX is a ribbon click handler).
            throw new NotSupportedException("MainWindow.KX(): the step after the panel reset is in no file.");
        }

        /// <summary>The step after a project's initialisation on load (MainWindow.InitProject).</summary>
        private void FN(bool O)
        {
            // What this step does is in no file.
            throw new NotSupportedException("MainWindow.FN(bool): the step after a project's initialisation is in no file.");
        }

        /// <summary>Follows a calculation worker (MainWindow.SaveAndRun and the post-processing, before or after it starts).</summary>
        private void O(BackgroundWorker worker)
        {
            // Whether it starts, waits for or shows the worker is in no file (its callers disagree).
            throw new NotSupportedException("MainWindow.O(BackgroundWorker): what the window does with the worker is in no file.");
        }

        /// <summary>The finite-element run of the window's worker adu (its DoWork).</summary>
        private void O(object sender, DoWorkEventArgs e)
        {
            // The finite-element run is in no file.
            throw new NotSupportedException("MainWindow.O(DoWork): the finite-element run is in no file.");
        }

        // The ribbon items' click handlers the designer wires (aei, aej, afm, afy, aig, aip, ajn):
        // what they do is in no file (the parameterless members of the same names are other
        // members under the same obfuscated names).
        private void BN(object sender, ItemClickEventArgs e) => ItemCommandInNoFile(nameof(BN));

        private void GN(object sender, ItemClickEventArgs e) => ItemCommandInNoFile(nameof(GN));

        private void AN(object sender, ItemClickEventArgs e) => ItemCommandInNoFile(nameof(AN));

        private void PN(object sender, ItemClickEventArgs e) => ItemCommandInNoFile(nameof(PN));

        private void DF(object sender, ItemClickEventArgs e) => ItemCommandInNoFile(nameof(DF));

        private void QN(object sender, ItemClickEventArgs e) => ItemCommandInNoFile(nameof(QN));

        private void JN(object sender, ItemClickEventArgs e) => ItemCommandInNoFile(nameof(JN));

        private static void ItemCommandInNoFile(string handler)
        {
            throw new NotSupportedException("MainWindow." + handler + "(ItemClick): the item's command is in no file.");
        }
    }
}
