/*
 * Handles graph, panel and form commands for the main window. The linear graph actions look up the
 * draw boxes under the linear graph title and open that graph once if none are found.
 * Double-clicks on graph points go to a single FormEGraphN: the first one found is reused, and one
 * is created only when none is found. The detail panel is docked on the left, after any panel with
 * the same text is closed. Library forms open one per type through GetLibFormByType, and the graph
 * and table buttons do nothing while the calculation status is CalculationStatus.AN.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Classes;
using XglCadLibrary;
using XglCadLibrary.Controls;
using XglCadLibrary.Utility;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XGSLab;
using XGSLab.Controls;

namespace A
{
    /// <summary>
    /// Main form for this application
    /// </summary>
    // Part of the main window MainWindow (it reads MainWindow's dock manager ajr, moApp, DocumentsHelper, DetailPanel).
    public partial class MainWindow : XtraForm
    {
        /// <summary>
        /// Gives other code access to the groupResizeLinearCommon bar edit item.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem GraphLinearGridCommonFit
        {
            get
            {
                return groupResizeLinearCommon;
            }
        }

        /// <summary>
        /// The marker style depends on how many lines are passed. One or two lines get CommonFit
        /// markers, and three or more get Standard ones. Any exception is shown through
        /// MessageNotifier and is not passed to the caller.
        /// </summary>
        private void LinearGridCommonFit(List<Line> lStructlines)
        {
            try
            {
                var drawBoxes = DocumentsHelper.O<XglDrawBox>(moApp.Properties.Graphics.GraphTitles[EnumerationGraph.Linear]);
                // A null result and an empty list are treated the same way: in both cases the
                // comparison with true fails and the negation enters the branch.
                if (!(drawBoxes?.Any() == true))
                {
                    ShowGraph(EnumerationGraph.Linear, null, true);
                    drawBoxes = DocumentsHelper.O<XglDrawBox>(moApp.Properties.Graphics.GraphTitles[EnumerationGraph.Linear]);
                    // If the draw box is still missing after ShowGraph, the method returns without
                    // markers and without opening the CAD document.
                    if (!(drawBoxes?.Any() == true)) return;
                }
                var xglDrawBox = drawBoxes.First();
                DocumentsHelper.O(moApp.Properties.Graphics.GraphTitles[EnumerationGraph.Linear]);
                // Markers are cleared first, so markers from an earlier call are not kept next to
                // the new ones.
                xglDrawBox.Markers.Clear();
                xglDrawBox.SetBoldSelectionParams();
                if (lStructlines.Count <= 2)
                {
                    xglDrawBox.Markers.CreateAs(lStructlines, MarkerType.CommonFit);
                }
                else
                {
                    xglDrawBox.Markers.CreateAs(lStructlines, MarkerType.Standard);
                }
                xglDrawBox.Markers.ShowMarkers();
                // The CAD document opens only after the markers are shown.
                OpenCorrelatedCadDocument();
            }
            catch (Exception ex)
            {
                MessageNotifier.ShowError(ex);
            }
        }

        /// <summary>
        /// Only a FormEGraph sender is handled; double-clicks from any other sender are ignored.
        /// The point indexes are passed to DBComboboxSetup on the reused or newly created
        /// FormEGraphN.
        /// </summary>
        private void HomeForm_GraphPointsDoubleClicked(object sender, List<int> lLodCombIndexes)
        {
            if (sender is FormEGraph)
            {
                FormEGraphN? fEGraphN;
                var graphNs = DocumentsHelper.O<FormEGraphN>("");
                if (graphNs?.Any() == true)
                {
                    fEGraphN = graphNs.First();
                    fEGraphN?.BringToFront();
                }
                else
                {
                    fEGraphN = CreateGraphNForm();
                }
                // If CreateGraphNForm returns null, the indexes are silently dropped.
                fEGraphN?.DBComboboxSetup(lLodCombIndexes);
            }
        }

        /// <summary>
        /// Unlike the handler above, this one does not check the sender. Only the first view in the
        /// list is used, and First throws InvalidOperationException if the list is empty.
        /// </summary>
        private void HomeForm_LinearGraphPointsDoubleClicked(object sender, List<XglCadLibrary.XglCustomView> lViews)
        {
            FormEGraphN? fEGraphN;
            var graphNs = DocumentsHelper.O<FormEGraphN>("");
            if (graphNs?.Any() == true)
            {
                fEGraphN = graphNs.First();
                fEGraphN?.BringToFront();
            }
            else
            {
                fEGraphN = CreateGraphNForm();
            }
            fEGraphN?.LinearSetCustomView(lViews.First());
        }

        /// <summary>
        /// Takes the current custom view of the first linear draw box and sends it, as a one-item
        /// list, through the same path as a linear double-click. This way FormEGraphN shows the
        /// view that the graph currently shows.
        /// </summary>
        private void CrossSectionCommonFit()
        {
            try
            {
                var drawBoxes = DocumentsHelper.O<XglDrawBox>(moApp.Properties.Graphics.GraphTitles[EnumerationGraph.Linear]);
                if (drawBoxes.Count <= 0)
                {
                    ShowGraph(EnumerationGraph.Linear, null, true);
                    drawBoxes = DocumentsHelper.O<XglDrawBox>(moApp.Properties.Graphics.GraphTitles[EnumerationGraph.Linear]);
                    if (drawBoxes.Count <= 0) return;
                }
                var cv = drawBoxes.First().GetCurrentCustomView();
                HomeForm_LinearGraphPointsDoubleClicked(this, new List<XglCadLibrary.XglCustomView> { cv });
                OpenCorrelatedCadDocument();
            }
            catch (Exception ex)
            {
                MessageNotifier.ShowError(ex);
            }
        }

        private void OpenDetailPanel(PanelPages page)
        {
            if (DetailPanel == null) return;
            if (moApp == null) return;
            // The panel is not opened when there is no panel or app object, or while the scheduler
            // is on.
            if (moApp.Properties.Scheduler.On) return;
            try
            {
                // HideDetailPanel sets this flag back to false for each panel it closes. The flag
                // therefore stays true only when no matching panel was open.
                moApp.IsAddingNewForm = true;
                HideDetailPanel();
                // The panel is initialised with PanelPages.Null before the requested page is
                // shown.
                DetailPanel?.Initialize(moApp, PanelPages.Null);
                DetailPanel?.ShowPage(page);
                DetailPanel.Visible = true;
                // HideDetailPanel compares against this same text, so the next call finds this
                // panel and closes it.
                string strPanelText = ((MainApplication)moApp).O.O("ProjFolders");
                DocumentsHelper.O(DetailPanel, 0, strPanelText, "PanelProjectExplorer", DockingStyle.Left, 0, 0);
            }
            catch (Exception ex)
            {
                // throw; rethrows the exception and keeps its stack trace.
                throw;
            }
        }

        private void HideDetailPanel()
        {
            try
            {
                // Closes every dock panel whose Text matches. Exceptions are caught and ignored,
                // so OpenDetailPanel goes on even if closing fails.
                foreach (DockPanel dockpanel in this.ajr.Panels)
                {
                    if (dockpanel.Text != ((MainApplication)moApp).O.O("ProjFolders")) continue;
                    dockpanel.Close();
                    moApp.IsAddingNewForm = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Opens new instance of a given Lib_Form
        /// </summary>
        /// <param name="title"></param>
        /// <param name="libFormsType"></param>
        public void OpenNewForm(string title, LibFormsType libFormsType)
        {
            // Each enum value maps to one form type. A value with no case leaves libForm null and
            // opens nothing.
            DataEntryForm? libForm = null;
            switch (libFormsType)
            {
                case LibFormsType.ProjectData:
                    libForm = (AXN)GetLibFormByType<AXN>(title);
                    break;
                case LibFormsType.TrolleyData:
                    libForm = (DNN)GetLibFormByType<DNN>(title);
                    break;
                case LibFormsType.FormBuilder:
                    libForm = (NXN)GetLibFormByType<NXN>(title);
                    break;
                case LibFormsType.LoadG_F:
                    libForm = (SoilsLibraryForm)GetLibFormByType<SoilsLibraryForm>(title);
                    break;
                case LibFormsType.ComPositions:
                    libForm = (RXN)GetLibFormByType<RXN>(title);
                    break;
                case LibFormsType.CalculationRequests:
                    libForm = (CXN)GetLibFormByType<CXN>(title);
                    break;
                case LibFormsType.ElementTable:
                    libForm = (ConductorsLibraryForm)GetLibFormByType<ConductorsLibraryForm>(title);
                    break;
                case LibFormsType.Graph:
                    libForm = (FXN)GetLibFormByType<FXN>(title);
                    break;
                case LibFormsType.FastInsertString:
                    libForm = (XXN)GetLibFormByType<XXN>(title);
                    break;
                case LibFormsType.Dgn:
                    libForm = (MNN)GetLibFormByType<MNN>(title);
                    break;
                case LibFormsType.GraphN:
                    libForm = (MechanicalDataLibraryForm)GetLibFormByType<MechanicalDataLibraryForm>(title);
                    break;
            }
        }
        /// <summary>
        /// Returns either an existing form (and brings it to front) or a new one
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="title"></param>
        /// <returns></returns>
        public object GetLibFormByType<T>(string title)
        {
            // Only one form of each type is kept. An existing form is brought to the front, and
            // the title argument is not applied to it.
            object newForm = null;
            if (FormsHelper.Exists<T>(this))
            {
                newForm = FormsHelper.GetForm<T>(this);
                (newForm as Form).BringToFront();
            }
            else
            {
                // moApp is the only constructor argument, so T needs a public constructor that
                // accepts it. If none matches, Activator throws MissingMethodException.
                newForm = (T)Activator.CreateInstance(typeof(T), moApp);
                (newForm as Form).Text = title;
                (newForm as Form).Show();
                DocumentsHelper.O(newForm as Form);
            }
            return newForm;
        }

        private void ShowGraph_Click(object sender, EventArgs e)
        {
            // If the sender is not a SimpleButton, an empty string is passed on as the graph name.
            if (moApp.Calc.CalcStatus == CalculationStatus.AN) return;
            ShowGraph((sender as SimpleButton)?.Name ?? "");
        }

        private void ShowTable_Click(object sender, EventArgs e)
        {
            // If the sender is not a SimpleButton, no table is shown.
            if (moApp.Calc.CalcStatus == CalculationStatus.AN) return;
            var button = sender as SimpleButton;
            if (button != null)
            {
                ShowTable(button.Name);
            }
        }
    }
}
