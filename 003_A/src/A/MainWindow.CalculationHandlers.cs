/*
 * Handles the main window's ribbon and bar item clicks and the callbacks of background
 * calculations, all working on the shared moApp state and the DetailPanel. The soil handlers
 * switch the active soil model between multizone and multilayer. When that makes stored results
 * stale, the user is asked first and the results are then invalidated. Other handlers open library
 * forms or show DetailPanel pages with chosen group boxes turned on. The progress, message and
 * completion callbacks run their UI work through Invoke, so they are safe to call from the worker
 * thread, and completion re-enables the three bar items turned off for the run.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using XGSLabData.db;

using XGSLab.Forms;
using XGSLab.Controls;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes.Messages;
using PRIROBEXLibrary.Enums;


namespace A
{
    public partial class MainWindow : XtraForm
    {

        /// <summary>
        /// Switches the active soil to a single-layer multizone model. Both the SoilParameter and
        /// moApp's own SoilModelLayer/SoilModelZone are updated so they stay equal. The whole
        /// handler does nothing unless CalcStatus differs from NN. OnCalculationProgressChanged
        /// uses the opposite test.
        /// </summary>
        private void ON(object sender, ItemClickEventArgs e)
        {
            if (moApp.Calc.CalcStatus != CalculationStatus.NN)
            {
                SoilParameter soilParameter = moApp.GetActiveSoilParameter();
                // Without OnlyZoom and with status at Realized or above, results exist and are
                // invalidated. Otherwise only the graph is set to Disabled. Both steps apply only
                // when the zone model is not already Multi.
                if (!moApp.OnlyZoom)
                {
                    if (moApp.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.Realized)
                    {
                        // Re-selecting multizone while it is already active skips the prompt and
                        // the invalidation, because nothing changes for the stored results.
                        if (soilParameter.SoilModelZone != (byte)XGSLabGlobals.Enums.EnumSoilZones.Multi)
                        {
                            // A false return from the confirmation leaves the model, the results
                            // and the status untouched.
                            if (!A.VL.O(moApp.Language.TranslateKey(GDN.O(35685)), ""))
                            {
                                return;
                            }
                            // Invalidation runs in this order: clear applied touch/step limits,
                            // reset through BVN.JN, clear the stored results (Storage.FN), mark the calculation
                            // unsaved, then drop status to NotSaved. OnlyZoom is set last, so a
                            // later switch in this session skips the confirmation.
                            moApp.AreTSVLimitsApplied = false;
                            BVN.JN(moApp);
                            moApp.Storage.FN(false, true);
                            moApp.Calc.CalcSaved = false;
                            moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.NotSaved;
                            moApp.OnlyZoom = true;
                        }
                    }
                    else
                    {
                        if (soilParameter.SoilModelZone != (byte)XGSLabGlobals.Enums.EnumSoilZones.Multi)
                        {
                            // Below Realized there are no results to clear, so BVN.O only puts the
                            // graph into its Disabled state.
                            BVN.O(moApp, XGSLabGlobals.Enums.EnumerationGraph.Disabled);
                        }
                    }
                }
                else
                {
                    if (soilParameter.SoilModelZone != (byte)XGSLabGlobals.Enums.EnumSoilZones.Multi)
                    {
                        BVN.O(moApp, XGSLabGlobals.Enums.EnumerationGraph.Disabled);
                    }
                }
                // The warning is shown when ZonesCount exceeds the HFX.ON threshold, and the
                // switch still goes ahead afterwards.
                if (moApp.ZonesCount > HFX.ON)
                {
                    A.VL.AN(moApp.Language.TranslateKey(GDN.O(35737)));
                }
                O(XGSLab.Controls.PanelPages.Soil);
                // The SoilParameter fields are bytes, so the enum values are cast. The matching
                // moApp properties take the enums directly.
                soilParameter.SoilModelLayer = (byte)XGSLabGlobals.Enums.EnumSoilLayers.Single;
                soilParameter.SoilModelZone = (byte)XGSLabGlobals.Enums.EnumSoilZones.Multi;
                moApp.SoilModelLayer = XGSLabGlobals.Enums.EnumSoilLayers.Single;
                moApp.SoilModelZone = XGSLabGlobals.Enums.EnumSoilZones.Multi;
                // Reinitialises through VQN.O for the current ZonesCount. This runs after the
                // model fields are set, so it sees the multizone model.
                VQN.O(moApp, moApp.ZonesCount);
                // In the Substation module the group boxes keep their current state. Every other
                // module shows only the multizone and model boxes.
                if (moApp.Module != XGSLabGlobals.Enums.XGSLabModule.Substation)
                {
                    DetailPanel.ActivateGroupBox(SoilBoxes.Uniform, false);
                    DetailPanel.ActivateGroupBox(SoilBoxes.Multilayer, false);
                    DetailPanel.ActivateGroupBox(SoilBoxes.Multizone, true);
                    DetailPanel.ActivateGroupBox(SoilBoxes.Model, true);
                    // The Results box needs at least two project zones. With one zone it is turned
                    // off, and with two or more it is turned on.
                    if (moApp.GetProjectZones().Count() < 2)
                    {
                        DetailPanel.ActivateGroupBox(SoilBoxes.Results, false);
                    }
                    else
                    {
                        DetailPanel.ActivateGroupBox(SoilBoxes.Results, true);
                    }
                }
                // EN, FX and BN are the parameterless overloads. FX here is not the Tower-library
                // click handler, which takes sender and event arguments.
                EN();
                ActivateSoilGroupBox(XGSLabGlobals.Enums.EnumSoilLayers.Single, XGSLabGlobals.Enums.EnumSoilZones.Multi, true);
                FX();
                BN();
                // Status is only raised to Edited, never lowered. A status already at or above
                // Edited, for example NotSaved after invalidation, is kept.
                if (moApp.Status.Value < XGSLabGlobals.Enums.XGSLabStatusEnum.Edited)
                {
                    moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.Edited;
                    DetailPanel.RefreshSoilEffectiveValues();
                }
            }
        }

        /// <summary>
        /// Switches the active soil to a single-zone model. It becomes multilayer only when the
        /// project defines layers. Any exception is caught and shown through A.VL.NN with its
        /// message appended.
        /// </summary>
        private void ZN(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (moApp == null)
                {
                    return;
                }
                if (moApp.Calc.CalcStatus != CalculationStatus.NN)
                {
                    var paramsoil = moApp.GetActiveSoilParameter();
                    if (!moApp.OnlyZoom)
                    {
                        if (moApp.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.Realized)
                        {
                            // The confirmation and invalidation run unless the model is already
                            // multilayer and single-zone. For example, layer Multi with zone
                            // Single skips them, while layer Single with zone Single still
                            // triggers them.
                            if (paramsoil.SoilModelLayer == (byte)XGSLabGlobals.Enums.EnumSoilLayers.Single || paramsoil.SoilModelZone == (byte)XGSLabGlobals.Enums.EnumSoilZones.Multi)
                            {
                                if (!A.VL.O(moApp.Language.TranslateKey(GDN.O(35685)), ""))
                                {
                                    return;
                                }
                                moApp.AreTSVLimitsApplied = false;
                                BVN.JN(moApp);
                                moApp.Storage.FN(false, true);
                                moApp.Calc.CalcSaved = false;
                                moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.NotSaved;
                                moApp.OnlyZoom = true;
                            }
                        }
                        else
                        {
                            if (paramsoil.SoilModelLayer == (byte)XGSLabGlobals.Enums.EnumSoilLayers.Single || paramsoil.SoilModelZone == (byte)XGSLabGlobals.Enums.EnumSoilZones.Multi)
                            {
                                BVN.O(moApp, XGSLabGlobals.Enums.EnumerationGraph.Disabled);
                            }
                        }
                    }
                    else
                    {
                        if (paramsoil.SoilModelLayer == (byte)XGSLabGlobals.Enums.EnumSoilLayers.Single || paramsoil.SoilModelZone == (byte)XGSLabGlobals.Enums.EnumSoilZones.Multi)
                        {
                            BVN.O(moApp, XGSLabGlobals.Enums.EnumerationGraph.Disabled);
                        }
                    }
                    // The layer list is read once. Its count decides both whether the layer model
                    // becomes Multi and whether the Results box is shown.
                    List<SoilLayerItems> layers = moApp.GetProjectLayers();
                    O(XGSLab.Controls.PanelPages.Soil);
                    // With no project layers, SoilModelLayer keeps its previous value and only the
                    // zone model is set to Single.
                    if (layers.Count() > 0)
                    {
                        paramsoil.SoilModelLayer = (byte)XGSLabGlobals.Enums.EnumSoilLayers.Multi;
                        moApp.SoilModelLayer = XGSLabGlobals.Enums.EnumSoilLayers.Multi;
                    }
                    paramsoil.SoilModelZone = (byte)XGSLabGlobals.Enums.EnumSoilZones.Single;
                    moApp.SoilModelZone = XGSLabGlobals.Enums.EnumSoilZones.Single;
                    // Substation hides the Model box, and other modules show it. In both cases
                    // only the Multilayer box stays on among the three soil-type boxes.
                    if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.Substation)
                    {
                        DetailPanel.ActivateGroupBox(SoilBoxes.Model, false);
                    }
                    else
                    {
                        DetailPanel.ActivateGroupBox(SoilBoxes.Model, true);
                    }
                    DetailPanel.ActivateGroupBox(SoilBoxes.Uniform, false);
                    DetailPanel.ActivateGroupBox(SoilBoxes.Multizone, false);
                    DetailPanel.ActivateGroupBox(SoilBoxes.Multilayer, true);
                    // Mirrors the zone rule in ON: fewer than two layers, for example one, turns
                    // the Results box off.
                    if (layers.Count() < 2)
                    {
                        DetailPanel.ActivateGroupBox(SoilBoxes.Results, false);
                    }
                    else
                    {
                        DetailPanel.ActivateGroupBox(SoilBoxes.Results, true);
                    }
                    EN();
                    // NX() is the parameterless overload, not the Substation-library click
                    // handler.
                    NX();
                    BN();
                    if (moApp.Status.Value < XGSLabGlobals.Enums.XGSLabStatusEnum.Edited)
                    {
                        moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.Edited;
                        DetailPanel.RefreshSoilEffectiveValues();
                    }
                }
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(35760) + ex.Message);
            }
        }

        /// <summary>
        /// Returns at once when CalcStatus is NN. In the HSVwires module it only reads the
        /// grounding view parameters. In other modules it calls O(0) to get the numerical input
        /// form.
        /// </summary>
        private void WN(object sender, ItemClickEventArgs e)
        {
            if (moApp.Calc.CalcStatus == CalculationStatus.NN)
            {
                return;
            }
            if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.HSVwires)
            {
                GroundingTypeViewParameters parview = GetGroundingTypeViewParameters();
                return;
            }
            NumericalInputForm inputForm = O(0);
        }

        /// <summary>
        /// Adds a worker message as an error entry. A null event, a null Messages list or empty
        /// message text adds nothing.
        /// </summary>
        private void OnMessage(object sender, RG e)
        {
            if (e == null)
            {
                return;
            }
            else if (Messages != null)
            {
                if (e.mm != "" && e.mm != "")
                {
                    Messages.Add(MessageKind.Error, "", e.mm, false);
                }
            }
        }

        /// <summary>
        /// Decides whether a calculation may start. It returns true without asking when QL.O is
        /// PF.On or the element count is at most HFX.RN. Above that count, only Computing and
        /// ComputingSave ask for confirmation, and the answer is the result. Any other calculation
        /// type returns true.
        /// </summary>
        private bool IsCalculationAllowed(XGSLabGlobals.Enums.CalculationType calculation)
        {
            if (XGSLab.QL.O == PF.On)
            {
                return true;
            }
            if (moApp.OnElements.Count <= HFX.RN)
            {
                return true;
            }
            if (calculation == XGSLabGlobals.Enums.CalculationType.Computing || calculation == XGSLabGlobals.Enums.CalculationType.ComputingSave)
            {
                return A.VL.O(moApp.Language.TranslateKey(GDN.O(35809)), "");
            }
            return true;
        }

        /// <summary>
        /// Appends new distribution lines to three charts: conductor-level, line and whole.
        /// </summary>
        private void AFLinesTouchTensileDistributions(List<string> newConductorResults, List<string> newConductorTensileResults, List<string> newBothResults)
        {
            // When all three lists are empty it returns before Invoke, so no cross-thread call is
            // made for nothing.
            if (newConductorResults.Count == 0 && newConductorTensileResults.Count == 0 && newBothResults.Count == 0)
            {
                return;
            }
            // Invoke blocks the caller until the UI thread has appended the lines. Each list is
            // checked separately, so only charts with new data are touched.
            Invoke(new MethodInvoker(delegate
            {
                if (newConductorResults.Any())
                {
                    CalcTabConductorLevel.chPLRes.Lines.AddRange(newConductorResults);
                }
                if (newConductorTensileResults.Any())
                {
                    CalcTabLine.chPLRes.Lines.AddRange(newConductorTensileResults);
                }
                if (newBothResults.Any())
                {
                    CalcTabWhole.Chair.Lines.AddRange(newBothResults);
                }
            }));
        }

        /// <summary>
        /// Stores per-part results (LTN.Parts) and, when no computation is running, pushes them to
        /// the detail panel on the UI thread.
        /// </summary>
        private void AddPartResults(LTN results)
        {
            // A null result object and an empty Parts list both end the call without touching the
            // UI thread.
            if (results == null)
            {
                return;
            }
            if (results.Parts.Count == 0)
            {
                return;
            }
            Invoke(new MethodInvoker(delegate
            {
                for (int i = 0; i < results.Parts.Count; i++)
                {
                    ChillFitResults partResults;
                    // Results are keyed by part name. partResults is assigned inside the argument
                    // list, so it holds the newly built object whatever TryAdd returns.
                    moApp.XGSResult.GetParts().QSS.TryAdd(results.Parts[i].Name, partResults = new ChillFitResults(results.Parts[i].MaxTouch, results.Parts[i].MaxStep, results.Parts[i].MaxTensile, results.Parts[i].MinTouch, results.Parts[i].MinStep, results.Parts[i].MinTensile, results.Parts[i].VA1, results.Parts[i].VA2, results.Parts[i].UVA1, results.Parts[i].UVA2, results.Parts[i].VB1, results.Parts[i].VB2, results.Parts[i].UVB1, results.Parts[i].UVB2, results.Parts[i].MaxZ, results.Parts[i].MinZ));
                    // While a computation runs, results are only stored. The panel is updated per
                    // part and once for the system only when IsComputing is false.
                    if (moApp.IsComputing == false)
                    {
                        DetailPanel.ActivateResultsParts(partResults);
                    }
                }
                if (moApp.IsComputing == false)
                {
                    DetailPanel.ActivateResultsSystem();
                    // The selected-part display is refreshed with the current unit notation after
                    // all parts are stored.
                    moApp.FormsManage.UpdatePartSelectedData(moApp, moApp.Settings.UnitNotation);
                }
            }));
        }

        /// <summary>
        /// Runs when the background calculation ends. It logs the time, re-enables the three bar
        /// items and shows one message for the outcome: cancelled, failed or completed.
        /// </summary>
        private void OnCalculationCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            moApp.O(DateTime.Now.ToLongTimeString() + GDN.O(35988), false);

            Console.WriteLine(DateTime.Now.ToLongTimeString() + GDN.O(35988));

            // These three bar items are turned back on here whatever the outcome.
            aiv.Enabled = true;
            akb.Enabled = true;
            aeo.Enabled = true;
            // LJ runs here only when the scheduler is off. The finally block calls it again on
            // every path.
            if (moApp.Properties.Scheduler.On == false)
            {
                LJ();
            }
            Invoke(new MethodInvoker(delegate { this.GF(); }));

            string errorms = "";
            try
            {
                // Cancellation by the worker and the abl flag are handled the same way. Both give
                // an info entry in Messages plus ManageMessages.
                if ((e.Cancelled) || (abl))
                {
                    errorms = moApp.Language.TranslateKey(GDN.O(36035));
                    moApp.O(GDN.O(36058) + errorms, false);
                    Messages.Add(MessageKind.Info, HFX.CF, errorms, false);
                    ManageMessages(errorms);
                }
                else if ((e.Error) != null)
                {
                    // Only the failure path shows a dialog through A.VL.O, besides logging and
                    // ManageMessages.
                    errorms = moApp.Language.TranslateKey(GDN.O(35182));
                    moApp.O(GDN.O(36058) + errorms, false);

                    A.VL.O(errorms); ManageMessages(errorms);
                }
                else
                {
                    XGSLabData.db.PpvAc ioType = moApp.GetIOType("", -1);
                    // A Preview run leaves errorms empty, so the log line and ManageMessages get
                    // only the prefix or an empty string.
                    if (moApp.CurrentCalculation != CalculationType.Preview)
                    {
                        errorms = moApp.Language.TranslateKey(GDN.O(35205));
                    }
                    moApp.O(GDN.O(36058) + errorms, false);
                    Console.WriteLine(DateTime.Now.ToLongTimeString() + GDN.O(36095));
                    ManageMessages(errorms);
                }
            }
            catch (Exception ex)
            {
                // The catch writes a console line that depends on the state of e, then shows the
                // exception through A.VL.O.
                if (e.Cancelled == true)
                {
                    Console.WriteLine(GDN.O(36148));
                }
                else if ((e.Error) != null)
                {
                    Console.WriteLine(GDN.O(36167) + e.Error.Message);
                }
                else
                {
                    Console.WriteLine(GDN.O(36182) + ex.Message);
                }
                A.VL.O(GDN.O(36205), ex, null);
            }
            finally
            {
                // GF and LJ run on every path, including after an exception in the message
                // handling above.
                GF();
                LJ();
            }
        }

        /// <summary>
        /// Updates the progress forms from worker progress reports. It works only while CalcStatus
        /// is NN, which is the opposite test to the soil handlers.
        /// </summary>
        private void OnCalculationProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (moApp.Calc.CalcStatus != CalculationStatus.NN)
            {
                return;
            }
            Invoke(new MethodInvoker(delegate
            {
                // UserState must be a ProgressBar carrying Type, ValuesCurrent and ValuesMaximum.
                // The cast throws on any other object.
                ProgressBar progress = (ProgressBar)e.UserState;
                // When ShowCalcProgressInGraph is on, three progress types also refresh the graph
                // measures: ByPartOptimised for Computing, ByNodeECap for ComputingGEC and
                // ByNodeFCap for ComputingGFM.
                if ((moApp.ShowCalcProgressInGraph == true) && (progress.Type == XGSLabGlobals.Enums.ProgressBarType.ByPartOptimised))
                {
                    UpdateGPMeasures(CalculationType.Computing);
                }
                else if (moApp.ShowCalcProgressInGraph == true && progress.Type == XGSLabGlobals.Enums.ProgressBarType.ByNodeECap)
                {
                    UpdateGPMeasures(CalculationType.ComputingGEC);
                }
                else if (moApp.ShowCalcProgressInGraph == true && progress.Type == XGSLabGlobals.Enums.ProgressBarType.ByNodeFCap)
                {
                    UpdateGPMeasures(CalculationType.ComputingGFM);
                }

                ProgressBarsForm pbfm;
                string line;
                switch (progress.Type)
                {
                    // Any type not listed below updates the total progress form.
                    default:
                        {
                            pbfm = (moApp.FormsManage.ProgressBars.Pbtotal as ProgressBarsForm);
                            line = moApp.Language.TranslateKey(GDN.O(17958)) + " " + progress.ValuesCurrent + GDN.O(17976) + progress.ValuesMaximum;
                            // Maximum is assigned before Value. A Value above the old Maximum
                            // makes the WinForms ProgressBar throw, so the order matters when the
                            // maximum grows.
                            pbfm.progressBar1.Maximum = progress.ValuesMaximum;
                            pbfm.progressBar1.Value = progress.ValuesCurrent;
                            pbfm.lbl2.Text = moApp.Language.TranslateKey(GDN.O(18029));
                            break;
                        }
                    case XGSLabGlobals.Enums.ProgressBarType.BySample:
                        {
                            pbfm = (moApp.FormsManage.ProgressBars.Pbpartsin as ProgressBarsForm);

                            line = moApp.Language.TranslateKey(GDN.O(17958)) + " " + progress.ValuesCurrent + GDN.O(17976) + progress.ValuesMaximum;
                            pbfm.progressBar1.Maximum = progress.ValuesMaximum;
                            pbfm.progressBar1.Value = progress.ValuesCurrent;
                            pbfm.lbl2.Text = moApp.Language.TranslateKey(GDN.O(18047));
                            break;
                        }
                    case XGSLabGlobals.Enums.ProgressBarType.ByPartZone:
                        {
                            pbfm = (moApp.FormsManage.ProgressBars.Pbpartsfromzone as ProgressBarsForm);
                            // ValuesCurrent is 1-based here. With parts sorted by Part, a report
                            // of 3 of 5 takes Items[2], and the label names that part instead of
                            // the number 3.
                            var Items = moApp.GetLinkedZones(0, moApp.CurrentZone).OrderBy(Po => Po.Part).ToList();
                            var sample_zone = Items[progress.ValuesCurrent - 1];
                            line = moApp.Language.TranslateKey(GDN.O(17958)) + " " + sample_zone.Part + GDN.O(17976) + progress.ValuesMaximum;
                            pbfm.progressBar1.Maximum = progress.ValuesMaximum;
                            pbfm.progressBar1.Value = progress.ValuesCurrent;
                            pbfm.lbl2.Text = moApp.Language.TranslateKey(GDN.O(18047));
                            break;
                        }
                    case XGSLabGlobals.Enums.ProgressBarType.ByPartOptimised:
                        {
                            pbfm = (moApp.FormsManage.ProgressBars.Pbpartsopt as ProgressBarsForm);
                            // Same 1-based lookup as ByPartZone, but over the zones returned by
                            // GetLinkedZones(1, 0) rather than the current zone's list.
                            var Items = moApp.GetLinkedZones(1, 0).OrderBy(Po => Po.Part).ToList();
                            var sample_zone = Items[progress.ValuesCurrent - 1];
                            line = moApp.Language.TranslateKey(GDN.O(17958)) + " " + sample_zone.Part + GDN.O(17976) + progress.ValuesMaximum;
                            pbfm.progressBar1.Maximum = progress.ValuesMaximum;
                            pbfm.progressBar1.Value = progress.ValuesCurrent;
                            pbfm.lbl2.Text = moApp.Language.TranslateKey(GDN.O(18047));
                            break;
                        }
                    case XGSLabGlobals.Enums.ProgressBarType.ByNodeECap:
                        {
                            pbfm = (moApp.FormsManage.ProgressBars.Pbcapelectric as ProgressBarsForm);
                            line = moApp.Language.TranslateKey(GDN.O(17958)) + " " + progress.ValuesCurrent + GDN.O(17976) + progress.ValuesMaximum;

                            pbfm.progressBar1.Maximum = progress.ValuesMaximum;
                            pbfm.progressBar1.Value = progress.ValuesCurrent;
                            pbfm.lbl2.Text = moApp.Language.TranslateKey(GDN.O(18074));
                            break;
                        }
                    case XGSLabGlobals.Enums.ProgressBarType.ByNodeFCap:
                        {
                            pbfm = (moApp.FormsManage.ProgressBars.Pbcapmagnetic as ProgressBarsForm);
                            line = moApp.Language.TranslateKey(GDN.O(17958)) + " " + progress.ValuesCurrent + GDN.O(17976) + progress.ValuesMaximum;

                            pbfm.progressBar1.Maximum = progress.ValuesMaximum;
                            pbfm.progressBar1.Value = progress.ValuesCurrent;
                            pbfm.lbl2.Text = moApp.Language.TranslateKey(GDN.O(18093));
                            break;
                        }
                }
                // Every switch branch assigns both pbfm and line, so both are set here.
                pbfm.lbl1.Text = line;
                // In demo mode the bar is forced to full after the real value has been set.
                if (moApp.IsDemo == true)
                {
                    pbfm.progressBar1.Value = progress.ValuesMaximum;
                }
            }));
        }

        /// <summary>
        /// Shows a worker message on the UI thread. Every message is first logged with its time,
        /// error code and content, then routed by its GUIMessage type.
        /// </summary>
        private void OnMessageEx(object sender, MessageEventArgsEx e)
        {
            Invoke(new MethodInvoker(delegate
            {
                PRIROBEXLibrary.Classes.Messages.MessageEventArgs moea = e.Item;
                moApp.O(DateTime.Now.ToLongTimeString() + " - " + moea.ErrorCode + "\r\n" + moea.Content, false);
                switch (moea.GUIMessage)
                {
                    // Separate, SemiOk and the default case differ only in console colour. Each
                    // writes the content to MessageConsole and resets the colour straight after.
                    case GUIMessageType.Separate:
                        {
                            Console.ForegroundColor = ConsoleColor.DarkRed;
                            moApp.LightReportSource.MessageConsole = moea.Content;
                            Console.ResetColor();
                            break;
                        }
                    case GUIMessageType.SemiOk:
                        {
                            Console.ForegroundColor = ConsoleColor.Yellow;
                            moApp.LightReportSource.MessageConsole = moea.Content;
                            Console.ResetColor();
                            break;
                        }
                    case GUIMessageType.ForError:
                        {
                            // ForError passes a fixed text built from translation keys instead of
                            // moea.Content. Block, below, passes the message content itself.
                            XYh.NN(moApp.CurrentProject).O((moApp.Language.TranslateKey(GDN.O(36522))), (v31.XS.Ca(moApp.CurrentProject).AA(GDN.O(36528))), (ConstantsArchives.Avg4 + GDN.O(36542)));
                            break;
                        }
                    case GUIMessageType.Block:
                        {
                            XYh.NN(moApp.CurrentProject).O((moApp.Language.TranslateKey(GDN.O(36522))), moea.Content, (ConstantsArchives.Avg4));
                            break;
                        }
                    default:
                        {
                            Console.ForegroundColor = ConsoleColor.DarkMagenta;
                            moApp.LightReportSource.MessageConsole = moea.Content;
                            Console.ResetColor();
                            break;
                        }
                }
            }));
        }

        /// <summary>
        /// Runs QJ on the UI thread. Invoke waits for it to finish, so GF can be called from any
        /// thread.
        /// </summary>
        public void GF()
        {
            Invoke(new MethodInvoker(delegate { this.QJ(); }));
        }

        /// <summary>
        /// Copies position, maximum and an optional message into a new IS bound to this window and
        /// calls its O on the UI thread.
        /// </summary>
        public void CN(int position, int maximum, string message = "")
        {
            Invoke(new MethodInvoker(delegate
            {
                new IS { gws = this, AN = position, gwu = maximum, gwt = message }.O();
            }));
        }

        /// <summary>
        /// Each library handler opens a form titled with the clicked item's caption. The item must
        /// be a BarButtonItem, because the cast gives null otherwise and reading Caption then
        /// throws.
        /// </summary>
        private void KN(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Grounding);
        }

        private void YN(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Cable);
        }

        private void HN(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.SoilZone);
        }

        private void MN(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Bed);
        }

        private void TN(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Conductor);
        }

        private void DN(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Rod);
        }

        private void AX(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Fence);
        }

        private void NX(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Substation);
        }

        private void XX(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Equipment);
        }

        private void FX(object sender, ItemClickEventArgs e)
        {
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Tower);
        }

        /// <summary>
        /// Shows the Waveform page with only the Frequency box turned on.
        /// </summary>
        private void JX(object sender, ItemClickEventArgs e)
        {
            O(XGSLab.Controls.PanelPages.Waveform);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Frequency, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, false);
        }
        /// <summary>
        /// Shows the Waveform page with both Frequency and Transient boxes turned on.
        /// </summary>
        private void LX(object sender, ItemClickEventArgs e)
        {
            O(XGSLab.Controls.PanelPages.Waveform);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Frequency, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, true);
        }

        /// <summary>
        /// Opens the Limits page. Without a standard it shows a message and stops.
        /// </summary>
        private void EX(object sender, ItemClickEventArgs e)
        {
            if (moApp.Standard == XGSLabGlobals.Enums.Standard.noneCurrent)
            {
                A.VL.AN(moApp.Language.TranslateKey(GDN.O(36240)));
                return;
            }
            // A TSV value of 0 runs the frequency-only waveform setup through the parameterless
            // JX(). Any other value runs the frequency-and-transient setup through LX(). Both are
            // overloads, not the click handlers above.
            if (YB.krz(moApp).TSV == 0)
            {
                JX();
            }
            else
            {
                LX();
            }
            O(XGSLab.Controls.PanelPages.Limits);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.TouchAndStep, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.MagneticField, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.ElectricField, true);
        }

        private void CX(object sender, ItemClickEventArgs e)
        {
            // The first commit calls XFI(typeof(ChillDebugInfo)): the debug information step is in no file.
            throw new NotSupportedException("MainWindow.XFI(ChillDebugInfo): the debug information step is in no file.");
        }

        private void UX(object sender, ItemClickEventArgs e)
        {
            // Calls kuk(false) and takes its returned name.
            string fileName = kuk(false);
        }

        /// <summary>
        /// Resets the tabs before showing the Study page, so the page opens over a fresh tab state.
        /// </summary>
        private void RX(object sender, ItemClickEventArgs e)
        {
            ResetTabs();
            DetailPanel.ShowPage(XGSLab.Controls.PanelPages.Study);
        }

        private void VX(object sender, ItemClickEventArgs e)
        {
            // Starts with the same tab reset and Study page as RX.
            RX(sender, e);
            if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.HSVwires)
            {
                // In HSVwires, kuk(false) runs only outside batch mode with sample info requested.
                // Other modules check DebugPrj instead. Note that is true matches only a true
                // value.
                if ((moApp.DebugNets.BatchFile == false) && (moApp.DebugNets.FillSampleInfo is true))
                {
                    kuk(false);
                    return;
                }
            }
            else if (moApp.DebugPrj.CurrentDebug == true)
            {
                if (moApp.DebugPrj.FillSampleInfo is true)
                {
                    string fileName = kuk(false);
                }
            }
        }

        private void IX(object sender, ItemClickEventArgs e)
        {
            Standard standard;
            // A stored CS of 0 means no standard. Any other value is cast straight to Standard and
            // passed to O. Without a standard a message is shown instead.
            if (YB.krz(moApp).CS == 0)
            {
                standard = Standard.noneCurrent;
            }
            else
            {
                standard = (Standard)YB.krz(moApp).CS;
            }
            if (standard != Standard.noneCurrent)
            {
                O(standard);
            }
            else
            {
                A.VL.O(moApp.Language.TranslateKey(GDN.O(36263)));
            }
        }

        /// <summary>
        /// QX, BX, PX and GX forward to parameterless overloads. MN, TN and DN here are not the
        /// library click handlers, which take sender and event arguments.
        /// </summary>
        private void QX(object sender, ItemClickEventArgs e)
        {
            MN();
        }

        private void BX(object sender, ItemClickEventArgs e)
        {
            TN();
        }

        private void PX(object sender, ItemClickEventArgs e)
        {
            DN();
        }

        private void GX(object sender, ItemClickEventArgs e)
        {
            QF();
        }

        /// <summary>
        /// Shows the Results page with the Scale, Distributions and HarmImpedance boxes turned on.
        /// </summary>
        private void OX(object sender, ItemClickEventArgs e)
        {
            O(XGSLab.Controls.PanelPages.Results);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Scale, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Distributions, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.HarmImpedance, true);
        }

        private void ZX(object sender, ItemClickEventArgs e)
        {
            O(XGSLab.Controls.PanelPages.EMagnForce);
            // EMagnDamage turns on only the Calculation box. ElMagInteraction hides Calculation
            // and shows Results. Any other module only switches the page.
            if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.EMagnDamage)
            {
                DetailPanel.ActivateGroupBox(XGSLab.Controls.EMForcesBoxes.Calculation, true);
            }
            else if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.ElMagInteraction)
            {
                // MaxRTD is cleared first and then set from YB.krw(moApp).tc, converted to float.
                moApp.EMagnForcesResults.MaxRTD = 0;
                moApp.EMagnForcesResults.MaxRTD = (float)YB.krw(moApp).tc;
                DetailPanel.ActivateGroupBox(XGSLab.Controls.EMForcesBoxes.Calculation, false);
                DetailPanel.ActivateGroupBox(XGSLab.Controls.EMForcesBoxes.Results, true);
            }
        }

        private void SX(object sender, ItemClickEventArgs e)
        {
            // Shows the Results page and leaves its group boxes as they are.
            O(XGSLab.Controls.PanelPages.Results);
        }


        /// <summary>
        /// Same pattern as IX, but reads EC and passes the standard to AN instead of O.
        /// </summary>
        private void WX(object sender, ItemClickEventArgs e)
        {
            Standard standard;
            if (YB.krz(moApp).EC == 0)
            {
                standard = Standard.noneCurrent;
            }
            else
            {
                standard = (Standard)YB.krz(moApp).EC;
            }
            if (standard != Standard.noneCurrent)
            {
                AN(standard);
            }
            else
            {
                A.VL.O(moApp.Language.TranslateKey(GDN.O(36263)));
            }
        }

        #region GroundingLines



        /// <summary>
        /// Enum.Parse is used only for its check. A UnitNotation that is not a ProjectUnits name
        /// throws here, before any calculation or page change.
        /// </summary>
        private void KX(object sender, ItemClickEventArgs e)
        {
            Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), moApp.Settings.UnitNotation);

            // When kuo returns false for the region form, the First line result is computed
            // through AN. The page is shown in both cases.
            if (kuo(RegionCalcForm.TSVL) == false)
            {
                AN(EnumPPRes.First, false, false);
            }

            O(XGSLab.Controls.PanelPages.LineTSV);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesTSV.LineCalculation, true);
        }

        #endregion

        #region GroundingSurface

        private void YX(object sender, ItemClickEventArgs e)
        {
            Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), moApp.Settings.UnitNotation);

            // Surface variant: a false kuo result calls NN with First instead of the line method
            // AN.
            if (kuo(RegionCalcForm.TSVA) == false)
            {
                NN(EnumPPRes.First);
            }

            O(XGSLab.Controls.PanelPages.AreaTSV);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesTSV.AreaCalculation, true);
        }

        #endregion

        #region MagneticFieldLines

        private void HX(object sender, ItemClickEventArgs e)
        {
            Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), moApp.Settings.UnitNotation);

            // Magnetic lines pair EMFL with EnumPPRes.Second, the same mapping
            // CalculateLineDistribution uses.
            if (kuo(RegionCalcForm.EMFL) == false)
            {
                AN(EnumPPRes.Second, false, false);
            }

            O(XGSLab.Controls.PanelPages.LineMF);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesM.LineCalculation, true);
        }

        #endregion

        #region MagneticFieldSurface

        private void MX(object sender, ItemClickEventArgs e)
        {
            Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), moApp.Settings.UnitNotation);

            // Magnetic surfaces pair EMFA with EnumPPRes.Second.
            if (kuo(RegionCalcForm.EMFA) == false)
            {
                NN(EnumPPRes.Second);
            }
            O(XGSLab.Controls.PanelPages.AreaMF);
            // The surface pages pass a third false argument to ActivateGroupBox, which the line
            // pages do not.
            DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesMF.AreaCalculation, true, false);
        }

        #endregion

        #region ElectricFieldLines

        private void TX(object sender, ItemClickEventArgs e)
        {
            Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), moApp.Settings.UnitNotation);

            // Electric lines pair EFL with EnumPPRes.Third.
            if (kuo(RegionCalcForm.EFL) == false)
            {
                AN(EnumPPRes.Third, false, false);
            }
            O(XGSLab.Controls.PanelPages.LineEF);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesE.LineCalculation, true);
        }

        #endregion

        #region ElectricFieldSurface

        private void DX(object sender, ItemClickEventArgs e)
        {
            Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), moApp.Settings.UnitNotation);

            // Electric surfaces pair EFA with EnumPPRes.Third.
            if (kuo(RegionCalcForm.EFA) == false)
            {
                NN(EnumPPRes.Third);
            }

            O(XGSLab.Controls.PanelPages.AreaEF);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesEF.AreaCalculation, true, false);
        }

        #endregion

        /// <summary>
        /// Maps First, Second and Third to the TSVL, EMFL and EFL region forms and calls kuo. Any
        /// other value does nothing. An exception is shown with its message through A.VL.NN and is
        /// not rethrown.
        /// </summary>
        private void CalculateLineDistribution(EnumPPRes result)
        {
            try
            {
                if (result == EnumPPRes.First)
                {
                    bool done = kuo(RegionCalcForm.TSVL);
                }
                else if (result == EnumPPRes.Second)
                {
                    bool done = kuo(RegionCalcForm.EMFL);
                }
                else if (result == EnumPPRes.Third)
                {
                    bool done = kuo(RegionCalcForm.EFL);
                }
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(36286) + ex.Message);
            }
        }
    }
}
