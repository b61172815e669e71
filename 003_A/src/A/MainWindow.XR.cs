/*
 * Launches the grid calculation from the main window and wires up the main window's ribbon and
 * form events. Calculate first checks the elements with negative ItemDim_ or ItemDim_DM against
 * PrLic.SizeLimit. It then sets the current calculation type, prepares the panels and hands over
 * to PostproResults. PostproResults attaches the calculation's start, termination and message
 * handlers, starts the run and holds the UI thread until OnCalculationTerminated moves CalcStatus
 * out of AN and NN. Most ribbon handlers run one action and then call InitializeYAxisView. The
 * chart-preset and soil-model handlers load preset images or force the soil panel to the uniform
 * model.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using PRIROBEXLibrary.Classes;
using XGSLab.Controls;
using XGSLabGlobals.Enums;
using XGSLabData.db;
using XglCadLibrary.Entities;
using devDept.Eyeshot.Control;
using System.IO;

namespace A
{
    public partial class MainWindow
    {
        // The ribbon's lookups of its named texts (FormsTexts, PrjTexts, MessageText: XWTexts.cs)
        // are this program's translator under other names.
        private string geti18n_Form(string key) => moApp.Language.O(key);
        private string geti18n_DomPrj(string key) => moApp.Language.O(key);
        private string geti18n_MenuItem(string key) => moApp.Language.O(key);

    #region << Calculation Methods >>

        /// <summary>
        /// Runs the whole launch synchronously, because PostproResults only returns after the
        /// calculation status changes. With withoutDialogs true, no message box is shown, the panel
        /// and chart preparation is skipped, and SetxParams() and HookBackgroundWorker are not
        /// called, but PostproResults still runs with both flags true.
        /// </summary>
        public void Calculate(bool withoutDialogs = false)
        {
            // Calculation methods data launch
            WM.RN("");

          // Count elements dimensioned
            if (moApp.OnElements.Where(d => d.ItemDim_ < 0).ToList().Count >
                moApp.PrLic.SizeLimit || moApp.OnElements.Where(d => d.ItemDim_DM < 0).ToList().Count > moApp.PrLic.SizeLimit)
            {
                // Reached when the count of elements with ItemDim_ < 0, or the separate count with
                // ItemDim_DM < 0, is strictly greater than PrLic.SizeLimit. For example, a limit
                // of 100 with 101 such elements aborts, while exactly 100 passes; the message is
                // built from PrLic.Version and the limit.
                string sUneje= moApp.Language.O(XGSLabGlobals.Enums.EnglishMessages.UnelelicenseXGSLabX9X, moApp.PrLic.Version, moApp.PrLic.SizeLimit);
                if (!withoutDialogs) A.VL.NN(sUneje);
                // Returning here leaves moApp.EN, the calculation type and the launch counter
                // untouched.
                return;
            }
            // Start calculations
            moApp.EN();
            // Set before the try, so PostproResults passes this type to SetxParams and
            // WaitAndEnableRibbon treats the run as one of the three types that refresh the
            // ribbon.
            moApp.CurrentCalculation = XGSLabGlobals.Enums.CalculationType.ResistancesFuturePlusGraphics;

            // Any exception from the steps below, including those raised during PostproResults'
            // wait, ends here: it is shown with the error text, or dropped silently when
            // withoutDialogs is true.
            try
            {
                // The CalcPrjNEI counter on the next line is incremented once per launch that
                // passed the size check, even if a later step throws.
                BVN.AN(moApp, XGSLabGlobals.Enums.EnumerationGraph.GridCoreCalculation);
                // Counters
                moApp.Properties.Counters[CounterEnum.CalcPrjNEI]++;

                InitializeClass();
                // Interactive launches make the detail boxes read-only for the run and close any
                // open EnglishForm before the calculation starts.
                if (!withoutDialogs)
                {
                    this.AdjustCharts();
                    DetailPanel.ReadOnlyAllBoxes(true);
                    if (FormsHelper.Exists<EnglishForm>(this)) FormsHelper.GetForm<EnglishForm>(this).Close();
                }

                if (!withoutDialogs)
                {
                    // SetxParams() and HookBackgroundWorker are given the calculation's worker
                    // before PostproResults calls the two-argument SetxParams overload.
                    moApp.Calc.SetxParams();
                    this.HookBackgroundWorker(moApp.Calc.BckWorker);
                }

                // Delegates and the work window are always requested from here, whatever
                // withoutDialogs is.
                PostproResults(true, true);
            }
            catch (Exception ex)
            {
                if (!withoutDialogs) A.VL.NN(geti18n_Form(XGSLabGlobals.Enums.FormsTexts.AnErrorOccurredThisMessage) + ex.Message);
            }
        }

        /// <summary>
        /// The handler attachment is guarded by the finished handler being null, so repeated calls
        /// do not stack handlers once a call with useDelegates true has attached it. While it stays
        /// null, each call attaches OnStart, OnTerminated and OnNotifyMesssage again.
        /// </summary>
        private void PostproResults(bool useDelegates = true, bool showWindow = true)
        {
            // Delegados
            if (moApp.Calc.BackworkerfinishedEventHandler == null)
            {
                if (useDelegates)
                {
                    moApp.Calc.BackworkerfinishedEventHandler +=  OnTt_computeFinished;
                }
                moApp.Calc.OnStart += CalcOnStart;
                moApp.Calc.OnTerminated += OnCalculationTerminated;
                moApp.Calc.OnNotifyMesssage += Calc_OnNotifyMesssage;
            }
            // Passes the calculation type chosen by the caller and whether the work window is
            // shown.
            moApp.Calc.SetxParams(moApp.CurrentCalculation, showWindow);

            // Blocks the UI thread until the calculation leaves status AN and NN, pumping messages every
            // 250 ms so the form stays responsive and the Invoke calls from the worker's events
            // can run; without DoEvents those Invoke calls would deadlock against this loop.
            while (moApp.Calc.CalcStatus == CalculationStatus.AN || moApp.Calc.CalcStatus == CalculationStatus.NN)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(250);
            }
        }

        /// <summary>
        /// Invoke runs the delegate synchronously on the thread that owns the window's handle, so
        /// the calculation event handlers can update the status bar from any thread.
        /// </summary>
        private void OnCalculationMessage(bool current)
        {
            Invoke((MethodInvoker)(() =>
            {
                // Notify message in status bar
                CurrentValue(true);
            }));
        }

        /// <summary>
        /// Attached in PostproResults; refreshes the status-bar value when the calculation reports
        /// its start.
        /// </summary>
        private void CalcOnStart(object sender, EventArgs e)
        {
            OnCalculationMessage(false);
        }

        /// <summary>
        /// Runs when the calculation reports its end. It gathers the end text and the warning flag,
        /// notifies the UI, and always sets CalcStatus to XN in the finally block, which is what
        /// releases the wait loop in PostproResults.
        /// </summary>
        private void OnCalculationTerminated(object sender, EventArgs e)
        {
            string endMessage = "";
            // The end text is only looked up when the work form was active; otherwise the empty
            // default is kept.
            if (moApp.Calc.WorkingFormActivated)
            {
                // The error text is chosen as soon as any single message in Calc.Messages has
                // IsError set.
                if (moApp.Calc.Messages.Any(m => m.IsError))
                {
                    endMessage = moApp.Language.O("");
                }
                else
                {
                    endMessage = moApp.Language.O("");
                }
            }
            // Read before the Invoke calls, so the message window is activated with the warning
            // state as it was when the calculation ended.
            bool hasWarnings = moApp.Calc.Messages.Any(m => m.IsWarning);
            // At the end of a sweep, the status-bar value is refreshed once more before the
            // messages window is activated.
            if (moApp.PostPro.IsEndSweep)
            {
                OnCalculationMessage(true);
            }

            try
            {
                // Notify termination and activate message window
                if (e == EventArgs.Empty)
                {
                    Invoke((MethodInvoker)(() => ShowStatusMessage(endMessage)));
                }
                Invoke((MethodInvoker)(() => ActivateMessagesWindow(hasWarnings)));
                moApp.XN();
                InitializeYAxisView();
            }
            catch (Exception ex)
            {
                // Failures of the notification steps are recorded as a message entry instead of
                // being rethrown, so the finally block still runs.
                Messages.O(MessageEntry.NN(ex.Message, ""));
            }
            finally
            {
                // XN is neither AN nor NN, so this ends the wait loop in PostproResults whether or
                // not the steps above threw.
                moApp.Calc.CalcStatus = CalculationStatus.XN;
                InitializeYAxisView();
            }
        }

        /// <summary>
        /// Event-handler signature. It refreshes the ribbon's calculation options on the UI thread
        /// only for the three calculation types tested below; any other current type leaves the
        /// ribbon as it is.
        /// </summary>
        private void WaitAndEnableRibbon(object sender, EventArgs e)
        {
            bool IsXGSLabBasedCalculation = moApp.CurrentCalculation == XGSLabGlobals.Enums.CalculationType.ResistancesFuturePlusGraphics
                || moApp.CurrentCalculation == XGSLabGlobals.Enums.CalculationType.ResistanceBetween2PointsPlusGraphics
                || moApp.CurrentCalculation == XGSLabGlobals.Enums.CalculationType.Tt_compute;

            // Any exception from the refresh, including one from Invoke itself, is discarded, so a
            // failed refresh leaves the ribbon unchanged without an error.
            try
            {

                if (IsXGSLabBasedCalculation)
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        // Refresh ribbon bar
                        PrepareRibbonCalculationOptions();
                    }));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Does nothing until the post-processing reports the end of a sweep. It also does nothing
        /// when XWMF.MyForm is null, because the null-conditional call is then skipped.
        /// </summary>
        public void EnglishDisplay(string lang)
        {
            if (!moApp.PostPro.IsEndSweep) return;

            XWMF? f1 = XWMF.MyForm;

            f1?.EN(lang);
        }

        /// <summary>
        /// Shows a chart preset chosen in the drop-down. A null or empty selection is ignored;
        /// otherwise two JPEG images named after the selection are loaded from the project path and
        /// displayed on a new GraphForm.
        /// </summary>
        private void cbCChartPresent_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (e.Value == null) return;
            if ((string)e.Value == "") return;
            try
            {
                double scale = 0;

                // Method bitmap initialization
                string imgPath1 = moApp.Project.CN + e.Value.ToString() + "_1.jpg";
                string imgPath2 = moApp.Project.CN + e.Value.ToString() + "_2.jpg";

                // Blank bitmaps of Settings.ImpHeight + 1 by Settings.XN + 1 and of HFX.UN by
                // HFX.CN + 1 stand in for either file that is missing, so the display still runs
                // after the not-found message.
                Bitmap bmp1 = new Bitmap(moApp.Settings.ImpHeight + 1, moApp.Settings.XN + 1);
                Bitmap bmp2 = new Bitmap(HFX.UN, HFX.CN + 1);
                GraphForm bmpForm = new GraphForm(moApp, EnumerationGraph.NONE);

                // Image.FromFile keeps the file open for as long as the loaded image exists.
                if (File.Exists(imgPath1)) bmp1 = (Bitmap)Image.FromFile(imgPath1);
                else A.VL.NN($"{geti18n_Form(XGSLabGlobals.Enums.FormsTexts.AnErrorOccurredPassThisMessage)} " + imgPath1?.ToString() + $" {geti18n_Form(XGSLabGlobals.Enums.FormsTexts.FileWasNotFound)}");
                if (File.Exists(imgPath2)) bmp2 = (Bitmap)Image.FromFile(imgPath2);
                else A.VL.NN($"{geti18n_Form(XGSLabGlobals.Enums.FormsTexts.AnErrorOccurredPassThisMessage)} " + imgPath2?.ToString() + $" {geti18n_Form(XGSLabGlobals.Enums.FormsTexts.FileWasNotFound)}");

                // The same selection text picks the graph kind; a name that matches no kind gives
                // NONE, which is passed on to DisplayImage.
                EnumerationGraph entity_1_en = FindingEnumerationGraph(e.Value.ToString());

                // Both bitmaps are passed by ref, so DisplayImage may replace them.
                DisplayImage(scale, ref bmp1, ref bmp2, bmpForm, entity_1_en, true, false, null, null, false, false, false, null);

                bmpForm.Activate();
                bmpForm.BringToFront();
            }
            catch (Exception ex)
            {
                // Any failure in loading or displaying, such as an image file that GDI+ cannot
                // read, is reported with the close-up error text.
                A.VL.NN(geti18n_Form(XGSLabGlobals.Enums.FormsTexts.AnErrorOccurredCloseUp) + ex.Message);
            }
        }

        /// <summary>
        /// Maps a chart item name to its graph kind by substring, first match wins, so order
        /// matters: a name whose text contains a shorter earlier name would resolve to the earlier
        /// one, so each such earlier name skips the names holding the longer one (TouchVoltagesEq,
        /// InvDistanceResistanceCurve, BuriedGWLVlineGraph1, BuriedGWMVlineGraph1). An unmatched
        /// name returns NONE.
        /// </summary>
        private static EnumerationGraph FindingEnumerationGraph(string cadena)
        {

            // Each kind is compared through its enum ToString, so renaming an enum member changes
            // which names match. string.Contains is ordinal and case-sensitive, so
            // "touchvoltages_1" matches nothing and gives NONE.
            if (cadena.Contains(EnumerationGraph.PotentialProfile.ToString()))
            {
                return EnumerationGraph.PotentialProfile;
            }
            if (cadena.Contains(EnumerationGraph.SurPotential.ToString()))
            {
                return EnumerationGraph.SurPotential;
            }
            if (cadena.Contains(EnumerationGraph.TouchVoltages.ToString()) && !cadena.Contains(EnumerationGraph.TouchVoltagesEq.ToString()))
            {
                return EnumerationGraph.TouchVoltages;
            }
            if (cadena.Contains(EnumerationGraph.TouchVoltagesEq.ToString()))
            {
                return EnumerationGraph.TouchVoltagesEq;
            }
            if (cadena.Contains(EnumerationGraph.ResidualResistanceValues.ToString()))
            {
                return EnumerationGraph.ResidualResistanceValues;
            }
            if (cadena.Contains(EnumerationGraph.DistanceResistanceCurve.ToString()) && !cadena.Contains(EnumerationGraph.InvDistanceResistanceCurve.ToString()))
            {
                return EnumerationGraph.DistanceResistanceCurve;
            }
            if (cadena.Contains(EnumerationGraph.InvDistanceResistanceCurve.ToString()))
            {
                return EnumerationGraph.InvDistanceResistanceCurve;
            }
            if (cadena.Contains(EnumerationGraph.CurrentDensitiesGrid.ToString()))
            {
                return EnumerationGraph.CurrentDensitiesGrid;
            }
            if (cadena.Contains(EnumerationGraph.IxrGraph.ToString()))
            {
                return EnumerationGraph.IxrGraph;
            }
            if (cadena.Contains(EnumerationGraph.SparkingGraph.ToString()))
            {
                return EnumerationGraph.SparkingGraph;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB1G.ToString()))
            {
                return EnumerationGraph.HzSurPoB1G;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB2G.ToString()))
            {
                return EnumerationGraph.HzSurPoB2G;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB3G.ToString()))
            {
                return EnumerationGraph.HzSurPoB3G;
            }
            if (cadena.Contains(EnumerationGraph.HzClassCurrentsAG.ToString()))
            {
                return EnumerationGraph.HzClassCurrentsAG;
            }

            if (cadena.Contains(EnumerationGraph.HzClassCurrentsDG.ToString()))
            {
                return EnumerationGraph.HzClassCurrentsDG;
            }
            if (cadena.Contains(EnumerationGraph.HzClassCurrentsFG.ToString()))
            {
                return EnumerationGraph.HzClassCurrentsFG;
            }

            if (cadena.Contains(EnumerationGraph.HzResultsG.ToString()))
            {
                return EnumerationGraph.HzResultsG;
            }
            if (cadena.Contains(EnumerationGraph.ResidualResistanceGroundWire.ToString()))
            {
                return EnumerationGraph.ResidualResistanceGroundWire;
            }
            if (cadena.Contains(EnumerationGraph.ResidualResistanceSurface.ToString()))
            {
                return EnumerationGraph.ResidualResistanceSurface;
            }
            if (cadena.Contains(EnumerationGraph.PosHeight_surface.ToString()))
            {
                return EnumerationGraph.PosHeight_surface;
            }

            if (cadena.Contains(EnumerationGraph.PosHeightGroundWire.ToString()))
            {
                return EnumerationGraph.PosHeightGroundWire;
            }
            if (cadena.Contains(EnumerationGraph.UGManholes.ToString()))
            {
                return EnumerationGraph.UGManholes;
            }
            // For example, "BuriedGWLVlineGraph1_2" contains "BuriedGWLVlineGraph" but is excluded
            // here and resolves to BuriedGWLVlineGraph1 at the next check.
            if (cadena.Contains(EnumerationGraph.BuriedGWLVlineGraph.ToString()) && !cadena.Contains(EnumerationGraph.BuriedGWLVlineGraph1.ToString()))
            {
                return EnumerationGraph.BuriedGWLVlineGraph;
            }

            if (cadena.Contains(EnumerationGraph.BuriedGWLVlineGraph1.ToString()))
            {
                return EnumerationGraph.BuriedGWLVlineGraph1;
            }
            if (cadena.Contains(EnumerationGraph.BuriedGWMVlineGraph.ToString()) && !cadena.Contains(EnumerationGraph.BuriedGWMVlineGraph1.ToString()))
            {
                return EnumerationGraph.BuriedGWMVlineGraph;
            }
            if (cadena.Contains(EnumerationGraph.BuriedGWMVlineGraph1.ToString()))
            {
                return EnumerationGraph.BuriedGWMVlineGraph1;
            }
            if (cadena.Contains(EnumerationGraph._NOT_UIDraw_ShieldGraph.ToString()))
            {
                return EnumerationGraph._NOT_UIDraw_ShieldGraph;
            }
            if (cadena.Contains(EnumerationGraph.SparkingTable.ToString()))
            {
                return EnumerationGraph.SparkingTable;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB2Table.ToString()))
            {
                return EnumerationGraph.HzSurPoB2Table;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB3Table.ToString()))
            {
                return EnumerationGraph.HzSurPoB3Table;
            }
            if (cadena.Contains(EnumerationGraph.HzClassATable.ToString()))
            {
                return EnumerationGraph.HzClassATable;
            }
            if (cadena.Contains(EnumerationGraph.HzClassDMap.ToString()))
            {
                return EnumerationGraph.HzClassDMap;
            }
            if (cadena.Contains(EnumerationGraph.HzClassFMap.ToString()))
            {
                return EnumerationGraph.HzClassFMap;
            }
            if (cadena.Contains(EnumerationGraph.IxrMap.ToString()))
            {
                return EnumerationGraph.IxrMap;
            }
            if (cadena.Contains(EnumerationGraph.SparkingMap.ToString()))
            {
                return EnumerationGraph.SparkingMap;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB1Map.ToString()))
            {
                return EnumerationGraph.HzSurPoB1Map;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB2Map.ToString()))
            {
                return EnumerationGraph.HzSurPoB2Map;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB3Map.ToString()))
            {
                return EnumerationGraph.HzSurPoB3Map;
            }
            if (cadena.Contains(EnumerationGraph.HzClassAMap.ToString()))
            {
                return EnumerationGraph.HzClassAMap;
            }
            if (cadena.Contains(EnumerationGraph.HzResultsMap.ToString()))
            {
                return EnumerationGraph.HzResultsMap;
            }
            if (cadena.Contains(EnumerationGraph.HzSurPoB1Table.ToString()))
            {
                return EnumerationGraph.HzSurPoB1Table;
            }
            if (cadena.Contains(EnumerationGraph.HzClassDTable.ToString()))
            {
                return EnumerationGraph.HzClassDTable;
            }
            if (cadena.Contains(EnumerationGraph.HzClassFTable.ToString()))
            {
                return EnumerationGraph.HzClassFTable;
            }
            if (cadena.Contains(EnumerationGraph.HzResultsTable.ToString()))
            {
                return EnumerationGraph.HzResultsTable;
            }
            if (cadena.Contains(EnumerationGraph.SoilResistivityCurve.ToString()))
            {
                return EnumerationGraph.SoilResistivityCurve;
            }
            if (cadena.Contains(EnumerationGraph.SoilApparentResistivity.ToString()))
            {
                return EnumerationGraph.SoilApparentResistivity;
            }
            if (cadena.Contains(EnumerationGraph.SoilLayersGraph.ToString()))
            {
                return EnumerationGraph.SoilLayersGraph;
            }
            if (cadena.Contains(EnumerationGraph.SoilSensitivity.ToString()))
            {
                return EnumerationGraph.SoilSensitivity;
            }
            if (cadena.Contains(EnumerationGraph.SoilModelGraph.ToString()))
            {
                return EnumerationGraph.SoilModelGraph;
            }
            if (cadena.Contains(EnumerationGraph.ConductorCurrents.ToString()))
            {
                return EnumerationGraph.ConductorCurrents;
            }
            if (cadena.Contains(EnumerationGraph.ConductorLeakageCurrents.ToString()))
            {
                return EnumerationGraph.ConductorLeakageCurrents;
            }
            if (cadena.Contains(EnumerationGraph.ConductorPotentials.ToString()))
            {
                return EnumerationGraph.ConductorPotentials;
            }
            if (cadena.Contains(EnumerationGraph.ConductorImpedances.ToString()))
            {
                return EnumerationGraph.ConductorImpedances;
            }
            if (cadena.Contains(EnumerationGraph.CoatingStress.ToString()))
            {
                return EnumerationGraph.CoatingStress;
            }
            if (cadena.Contains(EnumerationGraph.EarthPotentialRise.ToString()))
            {
                return EnumerationGraph.EarthPotentialRise;
            }
            if (cadena.Contains(EnumerationGraph.StepVoltages.ToString()))
            {
                return EnumerationGraph.StepVoltages;
            }
            if (cadena.Contains(EnumerationGraph.MeshVoltages.ToString()))
            {
                return EnumerationGraph.MeshVoltages;
            }
            if (cadena.Contains(EnumerationGraph.TransferredPotentials.ToString()))
            {
                return EnumerationGraph.TransferredPotentials;
            }
            if (cadena.Contains(EnumerationGraph.FieldIntensity.ToString()))
            {
                return EnumerationGraph.FieldIntensity;
            }
            if (cadena.Contains(EnumerationGraph.MagneticField.ToString()))
            {
                return EnumerationGraph.MagneticField;
            }
            if (cadena.Contains(EnumerationGraph.ElectricField.ToString()))
            {
                return EnumerationGraph.ElectricField;
            }
            if (cadena.Contains(EnumerationGraph.InducedVoltages.ToString()))
            {
                return EnumerationGraph.InducedVoltages;
            }
            if (cadena.Contains(EnumerationGraph.FaultCurrentDistribution.ToString()))
            {
                return EnumerationGraph.FaultCurrentDistribution;
            }
            if (cadena.Contains(EnumerationGraph.SplitFactors.ToString()))
            {
                return EnumerationGraph.SplitFactors;
            }
            if (cadena.Contains(EnumerationGraph.TimeDomainResponse.ToString()))
            {
                return EnumerationGraph.TimeDomainResponse;
            }
            if (cadena.Contains(EnumerationGraph.ShieldingSpheres.ToString()))
            {
                return EnumerationGraph.ShieldingSpheres;
            }
            if (cadena.Contains(EnumerationGraph.ShieldingMesh.ToString()))
            {
                return EnumerationGraph.ShieldingMesh;
            }
            if (cadena.Contains(EnumerationGraph.ShieldingProfile.ToString()))
            {
                return EnumerationGraph.ShieldingProfile;
            }
            if (cadena.Contains(EnumerationGraph.ShieldingVolume.ToString()))
            {
                return EnumerationGraph.ShieldingVolume;
            }
            if (cadena.Contains(EnumerationGraph.ShieldingProfileDetail.ToString()))
            {
                return EnumerationGraph.ShieldingProfile;
            }
            if (cadena.Contains(EnumerationGraph.ShieldingVolumeDetail.ToString()))
            {
                return EnumerationGraph.ShieldingVolume;
            }
        
            // Reached for any name without a listed kind in it, including an empty string.
            return EnumerationGraph.NONE;
        }
        #endregion

    #region << Ribbon events >>

        /// <summary>
        /// Like most handlers in this region, it runs one action and then calls
        /// InitializeYAxisView.
        /// </summary>
        private void BdAnSelFromDB_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReadElectrodesFromXGConfig(false);

            InitializeYAxisView();
        }

        private void BdAnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowReportView();

            InitializeYAxisView();
        }

        private void ButtonOpenReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            Open_Report();

            InitializeYAxisView();
        }

        private void BdProPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty path with showOptions goes through the same routine as opening the current
            // project's database below.
            SetFileDataFromProgram("", showOptions:true);

            InitializeYAxisView();
        }

        private void BdProOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetFileDataFromProgram(moApp.Project.DatabasePath, showOptions:true);

            InitializeYAxisView();
        }

        private void BdProNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The project is only switched when A.VL.O returns true for the new-project text;
            // InitializeYAxisView runs in either case.
            if (A.VL.O(geti18n_DomPrj(XGSLabGlobals.Enums.PrjTexts.WantCloseProjectAndStartNew), ""))
            {
                SwitchProjectWith1stSelected(false, false);
            }

            InitializeYAxisView();
        }

        private void BdProSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            JN(true);

            InitializeYAxisView();
        }

        private void BdProSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            JF();

            InitializeYAxisView();
        }

        private void BdProClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            FF();

            InitializeYAxisView();
        }

        private void BdProProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ShowProjectProperties();

            InitializeYAxisView();
        }

        private void BdProImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Import is refused while CalcStatus is NN, one of the two states PostproResults waits
            // through.
            if (moApp.Calc.CalcStatus == CalculationStatus.NN) return;

            string settingName = "";
            // The notice is shown modally only when HideableNoticeForm.O returns true for the
            // application settings and the setting name. The import form opens afterwards either
            // way.
            if (HideableNoticeForm.O(XGSLab.Properties.Settings.Default, settingName))
            {
                string title = moApp.Language.O("");
                string text = moApp.Language.O("");
                string option = moApp.Language.O("");
                new HideableNoticeForm(XGSLab.Properties.Settings.Default, title, text, option, settingName).ShowDialog();
            }
            this.ShowImportForm();

            InitializeYAxisView();
        }

        private void ButtonProNewVersion_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Refused while CalcStatus is NN. AdjustCharts runs for every module, but the rest of
            // the reset only applies to the EarthingSystems module.
            if (moApp.Calc.CalcStatus == CalculationStatus.NN) return;

            this.AdjustCharts();
            if (moApp.Module == XGSLabModule.EarthingSystems)
            {
                BVN.O(moApp, XGSLabGlobals.Enums.EnumerationGraph.GridCoreCalculation);
                // BVN.kwt is only called while the status is below CalculationStandardsAndReport.
                if (moApp.Status.Value < XGSLabGlobals.Enums.XGSLabStatusEnum.CalculationStandardsAndReport)
                {
                    BVN.kwt(moApp);
                }
                this.O(PanelPages.Data);
                // The electrode-report and draw boxes are passed false, while the other boxes
                // listed here use the default argument before the grid core graph is drawn.
                DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport, false);
                DetailPanel.RefreshBinds(PanelPages.Data);
                DetailPanel.ActivateGroupBox(DataBoxes.Draw, false);
                DetailPanel.ActivateGroupBox(DataBoxes.DrawNETS);
                DetailPanel.ActivateGroupBox(DataBoxes.Display);
                DetailPanel.ActivateGroupBox(DataBoxes.SetConn);
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding);
                DetailPanel.ActivateGroupBox(DataBoxes.ShieldingA);
                DetailPanel.ActivateGroupBox(StudyBoxes.Debug);
                DetailPanel.ActivateGroupBox(StudyBoxes.Compute);
                this.DrawGraph(XGSLabGlobals.Enums.EnumerationGraph.GridCoreCalculation, null, null, false, null, 0);
            }

            InitializeYAxisView();
        }

    #endregion

    #region << Form directive events >>

        /// <summary>
        /// If A.VL.O returns false, setting e.Cancel keeps the window open. Otherwise the project
        /// is saved first, and MSN.O is called even when no project is loaded.
        /// </summary>
        private void FormPower_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (A.VL.O(geti18n_Form(XGSLabGlobals.Enums.FormsTexts.WantClosePowerWindow), ""))
            {
                moApp.ZN = true;

                if (moApp.Project != null)
                {
                    // Results are written only when CalcSaved is true. The project databases are
                    // then saved with a changed flag that is true if either YB.O or
                    // WorkingDBChanged reports a change.
                    if (moApp.Calc.CalcSaved) this.SaveResults();

                    bool changed = YB.O(moApp, "") || moApp.Project.WorkingDBChanged;
                    moApp.Project.SaveProjectDataBases(changed, true);
                }
                MSN.O(moApp, MSN.HSN.NN);
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void BdProGeneral_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.O(PanelPages.General);
            DetailPanel.ActivateGroupBox(StandardBoxes.Standard);
        }

        private void BdProItems_ItemClick(object sender, ItemClickEventArgs e)
        {
            Global();
        }

        /// <summary>
        /// Switches the soil panel to the uniform model. When the layer or zone setting is 2, ON is
        /// false and the status has reached CalculationDataEntry, a confirmation is needed first.
        /// Accepting it moves the status back to SoilMeasurementDataEntry and clears CalcSaved;
        /// declining returns before anything changes.
        /// </summary>
        private void BtSoilHmodel_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Inside the try, so this early return still passes through the handler's error
                // reporting path with nothing to report.
                if (moApp.Calc.CalcStatus == CalculationStatus.NN) return;

                // The settings object p is read once and then written back below, with its layer
                // and zone forced to 1.
                var p = YB.ksg(moApp);
                if (!(moApp.ON))
                {
                    if (moApp.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.CalculationDataEntry)
                    {
                        // Example: with SoilModelLayer 2, ON false and the status at
                        // CalculationDataEntry, the prompt appears. With the same values and a
                        // lower status, BVN.O is called with SoilModelGraph instead.
                        if (p.SoilModelLayer == 2 || p.SoilModelZone == 2)
                        {
                            if (!A.VL.O(geti18n_MenuItem(XGSLabGlobals.Enums.MessageText.SwitchSoilModel), "")) return;

                            moApp.AreTSVLimitsApplied = false;
                            BVN.JN(moApp);
                            moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.SoilMeasurementDataEntry;
                            moApp.ON = true;
                            moApp.Storage.FN(false, true);
                            moApp.Calc.CalcSaved = false;
                        }
                    }
                    else
                    {
                        if (p.SoilModelLayer == 2 || p.SoilModelZone == 2)
                        {
                            BVN.O(moApp, XGSLabGlobals.Enums.EnumerationGraph.SoilModelGraph);
                        }
                    }
                }
                else
                {
                    if (p.SoilModelLayer == 2 || p.SoilModelZone == 2)
                    {
                        BVN.O(moApp, XGSLabGlobals.Enums.EnumerationGraph.SoilModelGraph);
                    }
                }
                DetailPanel.RefreshSoilBoxes();
                this.O(PanelPages.Soil);

                // The GSA module gets the model box deactivated; every other module gets it
                // active.
                if (moApp.Module == XGSLabModule.GSA)
                    DetailPanel.ActivateGroupBox(SoilBoxes.Model, false);
                else DetailPanel.ActivateGroupBox(SoilBoxes.Model, true); 

                VQN.O(moApp);
                // From here on, the layer and zone are set to 1 and the application-wide models to
                // UniformModel, whatever they were before.
                p.SoilModelLayer = 1;
                p.SoilModelZone = 1;
                moApp.SoilModelLayer = XGSLabGlobals.Enums.EnumSoilLayers.UniformModel;
                moApp.SoilModelZone = XGSLabGlobals.Enums.EnumSoilZones.UniformModel;
                var neim = VQN.O(moApp, moApp.VN);
 
                DetailPanel.ActivateGroupBox(SoilBoxes.Multizone, false);
                DetailPanel.ActivateGroupBox(SoilBoxes.Uniform, true);
                DetailPanel.ActivateGroupBox(SoilBoxes.Multilayer, false);
                // The results box is shown for any nonzero rhoe_eff, negative values included.
                if (p.rhoe_eff == 0)
                {
                    DetailPanel.ActivateGroupBox(SoilBoxes.Results, false);
                }
                else
                {
                    DetailPanel.ActivateGroupBox(SoilBoxes.Results, true);
                }

                RefreshIntervalsInSoilPanel();
                this.SetSoilModel(XGSLabGlobals.Enums.EnumSoilLayers.UniformModel, XGSLabGlobals.Enums.EnumSoilZones.UniformModel, true);
                RefreshSoilView();

                // Activate status if neccesary
                if (moApp.Status.Value < XGSLabGlobals.Enums.XGSLabStatusEnum.GridDefinitionAndReportLayout)
                {
                    // The status is only raised to GridDefinitionAndReportLayout when rhoe_eff is
                    // positive; a zero value leaves it unchanged. The effective values are
                    // refreshed in both cases while the status is below that level.
                    if (p.rhoe_eff > 0)
                        moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.GridDefinitionAndReportLayout;
                    DetailPanel.RefreshSoilEffectiveValues();
                }
            }
            catch (Exception ex)
            {
                // Any exception in the switch is reported with the soil-model error text.
                A.VL.NN(geti18n_Form(XGSLabGlobals.Enums.FormsTexts.AnErrorOccurredSoilModel) + ex.Message);
            }
        }

    #endregion

    #region << Other methods >>

        /// <summary>
        /// Get-only auto-property, so it can only be assigned in a MainWindow constructor or
        /// initializer.
        /// </summary>
        public BarEditItem ChartPresentItem { get; }

        #endregion
    }
}
