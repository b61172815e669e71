using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using XGSLabGlobals.Enums;

namespace A
{
    // Members the main window's XGSLab half (MainWindow.CalculationHandlers.cs, MainWindow.XR.cs) calls and that no file holds,
    // written from their callers and names.
    public partial class MainWindow
    {
        /// <summary>
        /// The report a calculation's worker hands to ReportProgress (OnCalculationProgressChanged
        /// reads it from UserState): what is counted, the count so far and its maximum.
        /// </summary>
        public class ProgressBar
        {
            public ProgressBarType Type { get; set; }
            public int ValuesCurrent { get; set; }
            public int ValuesMaximum { get; set; }
        }

        /// <summary>
        /// The line results the calculation tabs keep (AFLinesTouchTensileDistributions appends the
        /// new ones; ResetTabs clears them).
        /// </summary>
        private sealed class CalcTab
        {
            public readonly LinesChart chPLRes = new LinesChart();
            public readonly LinesChart Chair = new LinesChart();
        }

        private sealed class LinesChart
        {
            public readonly List<string> Lines = new List<string>();
        }

        private readonly CalcTab CalcTabConductorLevel = new CalcTab();
        private readonly CalcTab CalcTabLine = new CalcTab();
        private readonly CalcTab CalcTabWhole = new CalcTab();

        /// <summary>Clears the line results of the calculation tabs (RX does so before it shows the study page).</summary>
        private void ResetTabs()
        {
            foreach (CalcTab tab in new[] { CalcTabConductorLevel, CalcTabLine, CalcTabWhole })
            {
                tab.chPLRes.Lines.Clear();
                tab.Chair.Lines.Clear();
            }
        }

        /// <summary>Redraws the graph with the progress of the running calculation of the given kind.</summary>
        private void UpdateGPMeasures(CalculationType calculation)
        {
            // What the graph shows of each calculation kind's progress is in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Closes the progress display (GF calls it on the UI thread when a calculation ends): the
        /// calculation's progress windows.
        /// </summary>
        private void QJ()
        {
            moApp.FormsManage.ProgressBars.CloseAll();
        }

        /// <summary>
        /// Handles the outcome message of a calculation (OnCalculationCompleted, after it was logged
        /// and listed): shows the message list when there is a message.
        /// </summary>
        private void ManageMessages(string message)
        {
            ActivateMessagesWindow(!string.IsNullOrEmpty(message));
        }

        /// <summary>Lists a status message of the calculation in the message list.</summary>
        private void ShowStatusMessage(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                Messages?.Add(MessageKind.Info, "", message, true);
            }
        }

        /// <summary>Brings the message list forward when asked (the calculation ended with warnings).</summary>
        private void ActivateMessagesWindow(bool activate)
        {
            if (activate && Messages != null)
            {
                Messages.Show();
                Messages.BringToFront();
            }
        }

        /// <summary>
        /// Sets the soil model (layers and zones) of the session and refreshes the status bar's
        /// soil-model item (EN); with refresh set, the project panel's soil boxes as well. The
        /// soil-model switches call it once they have set the project's values and boxes.
        /// </summary>
        private void ActivateSoilGroupBox(EnumSoilLayers layers, EnumSoilZones zones, bool refresh)
        {
            moApp.SoilModelLayer = layers;
            moApp.SoilModelZone = zones;
            EN();
            if (refresh)
            {
                DetailPanel?.RefreshSoilBoxes();
            }
        }

        /// <summary>ActivateSoilGroupBox under the name the ribbon's soil switch (MainWindow.XR) uses.</summary>
        private void SetSoilModel(EnumSoilLayers layers, EnumSoilZones zones, bool refresh) => ActivateSoilGroupBox(layers, zones, refresh);

        /// <summary>The parameters of the grounding-type view (HSVwires module).</summary>
        private GroundingTypeViewParameters GetGroundingTypeViewParameters()
        {
            return new GroundingTypeViewParameters();
        }

        // The ribbon of MainWindow.XR (its handlers are wired by no designer but FormPower_FormClosing).

        /// <summary>
        /// The calculation's set-up before a run: MainWindow.SaveAndRun's ZF, which CN (the twin of the ribbon's
        /// Calculate: the same notice, size check, counter, read-only boxes and worker hook) calls
        /// at the same step.
        /// </summary>
        private void InitializeClass() => ZF();

        /// <summary>The ribbon's notice of a calculation's launch: VL.RN, which MainWindow.SaveAndRun's CN calls at the same step.</summary>
        private static class WM
        {
            internal static void RN(string message) => A.VL.RN(message);
        }

        /// <summary>Fits the result charts to the window (before a run and a new version).</summary>
        private void AdjustCharts()
        {
            // The ribbon's result charts are in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Hooks the window to the calculation's worker: MainWindow.SaveAndRun's O(BackgroundWorker), which CN (the
        /// twin of the ribbon's Calculate) calls with the same worker at the same step.
        /// </summary>
        private void HookBackgroundWorker(BackgroundWorker worker) => O(worker);

        /// <summary>The calculation's library messages (CalculationManager.OnNotifyMesssage): handled as the window's other library messages, by OnMessageEx.</summary>
        private void Calc_OnNotifyMesssage(object sender, PRIROBEXLibrary.Classes.Messages.MessageEventArgsEx e) => OnMessageEx(sender, e);

        /// <summary>Shows in the status bar that a calculation runs (CalcOnStart: false) or ended its sweep (true).</summary>
        private void CurrentValue(bool ended)
        {
            // Which status item shows this, and with which text, is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Sets the Y axes of the result views back to their start after each ribbon command.</summary>
        private void InitializeYAxisView()
        {
            // The ribbon's result views and their axes are in no file.
            throw new NotSupportedException();
        }

        /// <summary>Refreshes the ribbon's calculation options when a run ends.</summary>
        private void PrepareRibbonCalculationOptions()
        {
            // The ribbon's calculation options are in no file.
            throw new NotSupportedException();
        }

        /// <summary>Shows a chart's two images in a graph window (the chart list's close-up).</summary>
        private void DisplayImage(double scale, ref Bitmap image, ref Bitmap legend, GraphForm form, EnumerationGraph graph, bool a, bool b, object c, object d, bool e, bool f, bool g, object h)
        {
            // How the ribbon places the chart images in the graph window is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Reads the electrodes of the project from the program's configuration.</summary>
        private void ReadElectrodesFromXGConfig(bool showMessages)
        {
            // The configuration file and its electrode format are in no file.
            throw new NotSupportedException();
        }

        /// <summary>Shows the report view of the project.</summary>
        private void ShowReportView()
        {
            // The ribbon's report view is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Opens a report file.</summary>
        private void Open_Report()
        {
            // The ribbon's report file format is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Opens the project page for a file ("" for a new one), with its options.</summary>
        private void SetFileDataFromProgram(string fileName, bool showOptions)
        {
            // The ribbon's project page is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Closes the project and opens the first selected one.</summary>
        private void SwitchProjectWith1stSelected(bool a, bool b)
        {
            // Which project list the ribbon selects from is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Shows the project's properties.</summary>
        private void ShowProjectProperties()
        {
            // The ribbon's project properties window is in no file.
            throw new NotSupportedException();
        }

        /// <summary>The graph window with a check's marks (O below) under the ribbon's name.</summary>
        private void DrawGraph(EnumerationGraph graph, List<CheckWarning> warnings, List<ProjectCheckError> errors, bool fromNets, List<ValvoZa.Classes.Support.TextBoxDistrib> boxes, int number) => O(graph, warnings, errors, fromNets, boxes, number);

        /// <summary>
        /// Opens a new graph window (LT) of the type carrying a check's warnings and errors (the
        /// nodes and conductors its XKN holds, as ShowGraph hands them over), docks it as a
        /// document and draws it as LT.RN redraws an open one: the model checks (MainWindow.ModelCheck) and the
        /// debug pages (A/MainWindow.Commands, MainWindow.FileTab) call it when no window of the type is open.
        /// </summary>
        public void O(EnumerationGraph graph, List<CheckWarning> warnings, List<ProjectCheckError> errors, bool fromNets, List<ValvoZa.Classes.Support.TextBoxDistrib> boxes, int number)
        {
            LT form = new LT(moApp, null, graph);
            if (form.coz is XKN marks)
            {
                marks.fpj = warnings;
                marks.fpk = errors;
                marks.fpl = warnings != null && errors != null;
            }
            DocumentsHelper.O(form);
            form.Show();
            form.RN(number, fromNets, boxes, graph);
        }

        /// <summary>
        /// Writes the calculation's results to the project (FormPower_FormClosing, when the
        /// calculation is flagged as saved): both storage writes, as the A half's save does.
        /// </summary>
        private void SaveResults()
        {
            moApp.Storage.FN(false, true);
            moApp.Storage.FN(false);
        }

        /// <summary>Shows the project's items.</summary>
        private void Global()
        {
            // The ribbon's items window is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Refreshes the soil panel's intervals after the soil model changed.</summary>
        private void RefreshIntervalsInSoilPanel()
        {
            DetailPanel?.RefreshSoilBoxes();
        }

        /// <summary>Refreshes the soil view after the soil model changed.</summary>
        private void RefreshSoilView()
        {
            DetailPanel?.RefreshSoilEffectiveValues();
        }

        // HomeForm (the other naming's home window, joined to MainWindow).

        /// <summary>The bar editor of the linear graph's common-fit resize (GraphLinearGridCommonFit).</summary>
        private readonly BarEditItem groupResizeLinearCommon = new BarEditItem();

        /// <summary>The other naming's error notice: shows the exception's message, as VL.NN shows errors.</summary>
        private static class MessageNotifier
        {
            internal static void ShowError(Exception ex) => A.VL.NN(ex.Message);
        }

        /// <summary>Shows a graph (with a view, bringing it forward): MainWindow.O(graph, view, activate).</summary>
        private void ShowGraph(EnumerationGraph graph, XglCadLibrary.XglCustomView view, bool activate) => O(graph, view, activate);

        /// <summary>Shows the graph a home-page button stands for (named by the button).</summary>
        private void ShowGraph(string buttonName)
        {
            // Which graph each home-page button stands for is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Shows the table a home-page button stands for (named by the button).</summary>
        private void ShowTable(string buttonName)
        {
            // Which table each home-page button stands for is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Opens the CAD document that goes with the linear graph.</summary>
        private void OpenCorrelatedCadDocument()
        {
            // Which CAD document goes with the linear graph is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Opens the detail graph window, docked as a document like the library windows.</summary>
        private FormEGraphN CreateGraphNForm()
        {
            FormEGraphN form = new FormEGraphN();
            form.Show();
            DocumentsHelper.O(form);
            return form;
        }

        /// <summary>The wait cursor (BeginWait) under the name the library windows of the other naming use (SoilsLibraryForm: DoWait ... EndWait).</summary>
        public void DoWait() => BeginWait();

        /// <summary>The wait cursor around a library window's bulk change (MechanicalDataLibraryForm: BeginProcessingData ... EndProcessingData): BeginWait and EndWait.</summary>
        public void BeginProcessingData() => BeginWait();

        public void EndProcessingData() => EndWait();

        // MainWindow.ModelCheck and MainWindow.ResultsExport.

        /// <summary>
        /// Runs the Antifraud module's step after a computation when its results are to be shown
        /// (MainWindow.ModelCheck: the other modules run MainWindow.SaveAndRun's CN, UN or EN at the same point).
        /// </summary>
        private void RN(bool silent)
        {
            // What the Antifraud module runs after a computation is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Focuses the drawing on the conductors with the given ids (the numerical input's conductor page asks for it).</summary>
        private void O(object sender, List<int> conductorIds)
        {
            // How the drawing is focused on a set of conductors is in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The nets collector of the CSV export: LoadPortDistribution (MainWindow.PortDistribution), which takes the same
        /// cell, result kind, scale flag and running maximum, minimum, value lists, length and
        /// segments in the same order.
        /// </summary>
        private bool O(XGSLabData.db.NetsCell cell, XGSLab.Classes.ResultsNetsType resultType, bool autoScale, ref double maxY, ref double minY, ref List<double> modulusValues, ref List<double> realValues, ref List<double> imaginaryValues, ref double totalLength, ref List<JLX> segments)
            => LoadPortDistribution(cell, resultType, autoScale, ref maxY, ref minY, ref modulusValues, ref realValues, ref imaginaryValues, ref totalLength, ref segments);

        /// <summary>Exports the Green function values to a CSV file (opened afterwards when asked).</summary>
        private void JN(string fileName, bool open)
        {
            // Which Green function values are exported, and how, is in no file.
            throw new NotSupportedException();
        }

        /// <summary>Exports the plot data to a CSV file (opened afterwards when asked).</summary>
        private void CN(string fileName, bool firstFlag, bool secondFlag, bool open)
        {
            // The plot data file's content and layout are in no file.
            throw new NotSupportedException();
        }
    }
}
