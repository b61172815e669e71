/*
 * Handles the project panel's buttons and editors: applying the soil frequency, starting, drawing,
 * viewing and saving line and area calculations, and confirming line-calculation parameters. Most
 * button handlers end in NotifyButtonClick, sometimes after disabling an input group or dropping
 * invalid area records first. Edits to line parameters hide the results box and set a per-page
 * dirty flag (_isChangedLcTsvPar, _changedLcMfPar, _changedLcEfPar). ConfirmLcTsv, ConfirmLcMf and
 * ConfirmLcEf run on Leave or Enter; they act only while that flag is set, copy the edited value
 * into the record from GetPpvLc, save, rebind, invalidate results and clear the flag.
 * ForceRoundAreaParams replays that confirm path from code.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using XGSLab.Classes;
using XGSLab.Classes.Support;
using PlotScaleType = A.UF;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : XtraUserControl
    {
        #region Pagina Sorg.

        /// <summary>
        /// Applies the frequency in txtFq. It parses and stores the value, resets the project
        /// status and clears data computed for the old frequency. It then recomputes effective soil
        /// values for the single soil, each layer and each zone. SoundZone takes a separate path
        /// that clamps the frequency and loads library tables instead.
        /// </summary>
        private void btnF_Click(object sender, EventArgs e)
        {
            try
            {
                // In PLSimulation status the user must confirm first. Declining returns with
                // nothing changed, though the finally block still calls EndWait.
                if (_app.Status.Value == XGSLabStatusEnum.PLSimulation && UserMessages.Confirm(_app.Translator.Translate("115883"), "") == false) { return;}
                // Convert.ToString turns a null value into an empty string, so TryParse fails and
                // the method returns before anything is saved. A value such as 50 sets od_Fq to
                // 50.
                if (double.TryParse(Convert.ToString(txtFq.Value), out double frq)) PrjVar.od_Fq = frq; else return;

                // SaveChanges runs here with the new frequency and again at the end, after the
                // effective soil values are recomputed.
                SaveChanges();

                if (_app.Module != XGSLabModule.SoundZone)
                {
                    // Outside Disperse, the status first drops to SoilDefined. The next three
                    // checks may raise it to SoilUsable if the chosen soil model has data. A
                    // MultiLayer plus MultiZone combination matches none of them. In Disperse the
                    // status is only changed if one of those checks passes.
                    if(_app.Module != XGSLabModule.Disperse) _app.Status.Value = XGSLabStatusEnum.SoilDefined;
                    // Single layer with a single zone needs rhoe_lf > 0 and, except in PowerLine,
                    // epsre_hf > 0. For example, rhoe_lf = 100 with epsre_hf = 0 becomes
                    // SoilUsable only in the PowerLine module.
                    if (_app.SoilModelLayer == EnumSoilLayers.SingleLayer && _app.SoilModelZone == EnumSoilZones.SingleZone && _app.GetSoilParameter().rhoe_lf > 0 && (_app.Module == XGSLabModule.PowerLine || _app.GetSoilParameter().epsre_hf > 0)) _app.Status.Value = XGSLabStatusEnum.SoilUsable;
                    // Multilayer soil needs at least one layer, and multizone soil at least one
                    // zone.
                    if (_app.SoilModelLayer == EnumSoilLayers.MultiLayer && _app.SoilModelZone == EnumSoilZones.SingleZone && _app.GetSoilLayers().Count > 0) _app.Status.Value = XGSLabStatusEnum.SoilUsable;
                    if (_app.SoilModelLayer == EnumSoilLayers.SingleLayer && _app.SoilModelZone == EnumSoilZones.MultiZone && _app.GetSoilZones().Any()) _app.Status.Value = XGSLabStatusEnum.SoilUsable;

                    // Everything computed for the previous frequency is discarded: electrodes,
                    // injections, result data, the on/off element lists, results and plots.
                    _app.ResetElectrodes();
                    _app.ResetInjections();
                    _app.ResetResultsData();

                    _app.OnElements.Clear();
                    _app.OffElements.Clear();

                    _app.Results.ClearAll();
                    _app.Plots.Clear();
                }
                else
                {
                    // Raises the frequency to at least AirAttenuation.MinFrequency, so a smaller
                    // entry is replaced by the minimum. The status is then set to SoilUsable
                    // without any soil check.
                    PrjVar.od_Fq = Math.Max(PrjVar.od_Fq, AirAttenuation.MinFrequency);

                    _app.Status.Value = XGSLabStatusEnum.SoilUsable;
                    
                }

                // Receives the final frequency, including any clamping from the SoundZone branch.
                _app.VN = PrjVar.od_Fq;

                if (_app.Module != XGSLabModule.SoundZone)
                {
                    // Effective values come from A.VQN.O. Its inputs are the low-frequency
                    // resistivity, the high-frequency permittivity, the calculation model of the
                    // single soil parameter, and _app.Frequency. Rho and Eps are taken from
                    // separate calls with the same arguments. The same model from param is also
                    // used for every layer and zone below.
                    var param = _app.GetSoilParameter();
                    param.rhoe_eff = A.VQN.O(_app, param.rhoe_lf, param.epsre_hf, (SoilFreqDep)param.CalcModel, _app.Frequency).Rho;
                    param.epsre_eff = A.VQN.O(_app, param.rhoe_lf, param.epsre_hf, (SoilFreqDep)param.CalcModel, _app.Frequency).Eps;

                    foreach (var r in _app.GetSoilLayers())
                    {
                        r.Rho_eff = A.VQN.O(_app, r.Rho_lf, r.Epsr_hf, (SoilFreqDep)param.CalcModel, _app.Frequency).Rho;
                        r.Epsr_eff = A.VQN.O(_app, r.Rho_lf, r.Epsr_hf, (SoilFreqDep)param.CalcModel, _app.Frequency).Eps;
                    }

                    // Called after the layer loop, so it runs on the recomputed layer values.
                    SoilMLGrpRefresh(null);

                    // The _soilZones field is refreshed from the app before the loop, so it refers
                    // to the zones being updated.
                    _soilZones = _app.GetSoilZones();

                    foreach (var r in _soilZones)
                    {
                        r.Rhoe_eff = A.VQN.O(_app, r.Rhoe_lf, r.Epsre_hf, (SoilFreqDep)param.CalcModel, _app.Frequency).Rho;
                        r.Epsre_eff = A.VQN.O(_app, r.Rhoe_lf, r.Epsre_hf, (SoilFreqDep)param.CalcModel, _app.Frequency).Eps;
                    }

                    SoilMZGrpRefresh(null);}
                else
                {
                    // SoundZone loads the LibLines, NetsCable and NetsTransformer sets into the
                    // Entity Framework context instead of recomputing soil values.
                    _app.Project.ctx.LibLines.Load();
                    _app.Project.ctx.NetsCable.Load();
                    _app.Project.ctx.NetsTransformer.Load();
                }

                // The soil page is rebound and saved again so the recomputed effective values
                // follow the frequency change.
                RefreshBinds(PanelPages.Soil);
                SaveChanges();

                _app.MainWindow.RefreshMenus();
                // The frequency check and the click notification come last, after status, soil
                // values and menus are up to date.
                CheckFrequency();
                NotifyButtonClick(sender);
            }
            finally
            {
                // EndWait runs on every exit, including the early returns and any exception.
                _app.MainWindow.EndWait();
            }
        }

        #endregion Pagina Sorg.

        /// <summary>
        /// Replaces the editor's default error text with the translated "msgInvalidValue" message.
        /// </summary>
        private void cmbLCD1fromConductor_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _app.Translator.Translate("msgInvalidValue");
        }

        protected void GraphLineOnClose(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In PowerLine the injection reference field is cleared after the notification. The run
        /// handler below clears it before notifying.
        /// </summary>
        private void btnDrawLC_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
            if (Info.Module == (int)XGSLabModule.PowerLine) numInjRifLc.Text = "";
        }

        private void btnViewTSV_LC_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnRunLC_Click(object sender, EventArgs e)
        {
            if (Info.Module == (int)XGSLabModule.PowerLine) numInjRifLc.Text = "";
            // The line input group is locked as soon as a run is requested, before the
            // notification is sent.
            grpLC1.Enabled = false;
            NotifyButtonClick(sender);
        }

        private void btnRunLCmf_Click(object sender, EventArgs e)
        {
            grpLCmf1.Enabled = false;
            NotifyButtonClick(sender);
        }

        private void btnDrawLCmf_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnViewLCmf_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void BtnDrawLCef_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnViewLCef_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnRunLCef_Click(object sender, EventArgs e)
        {
            grpLCef1.Enabled = false;
            NotifyButtonClick(sender);
        }

        private void btnViewEF_LC_Res_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnDrawACmf_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnViewACmf_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnDrawACef_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnViewACef_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// ToList takes a snapshot first, so RemoveAcFromPanel can change _acRecordsEF without
        /// breaking the enumeration. Only records whose IsValid is false are removed, each with its
        /// own TypeAc cast to EnumPPRes.
        /// </summary>
        private void btnRunACef_Click(object sender, EventArgs e)
        {
            //Elimino eventuali casi abbandonati prima della conferma.
            _acRecordsEF.Where(x => !x.IsValid).ToList().ForEach(x => RemoveAcFromPanel(x, (EnumPPRes)x.TypeAc));

            grpACef1.Enabled = false;
            NotifyButtonClick(sender);
        }

        private void btnViewTSV_LC_Res_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
            // The save-as button is enabled only after results are viewed. numInjRif_TextChanged
            // disables it again.
            btnSaveAsLCRes.Enabled = true;
        }

        private void chLC1_CheckedChanged(object sender, EventArgs e)
        {
            // In Disperse, toggling these checkboxes never enables the results view button.
            if(_app.Module != XGSLabModule.Disperse) btnViewTSV_LC_Res.Enabled = true;
        }

        private void chLC2_CheckedChanged(object sender, EventArgs e)
        {
            // For the coaxial TSV standards (TSV_64_Coax, TSV_ESP_Coax), chLC2 is forced on and
            // chLC1 off, whichever box was toggled.
            _currStandard = (Standard)SelectedStd.TSV;

            if (_currStandard == Standard.TSV_64_Coax || _currStandard == Standard.TSV_ESP_Coax)
            {
                chLC1.Checked = false;
                chLC2.Checked = true;
            }

            if (_app.Module != XGSLabModule.Disperse) btnViewTSV_LC_Res.Enabled = true;
        }

        private void btnViewAC_Click(object sender, EventArgs e)
        {
            // The soil is applied to the app before the notification, so the view uses the current
            // soil.
            SoilHelper.ApplySoil(_app);
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Drops abandoned TSV area records the same way as btnRunACef_Click. It applies the soil,
        /// locks both the ESP and TSV groups, and resets the TV plot scale to Linear before
        /// notifying.
        /// </summary>
        private void btnRunAC_Click(object sender, EventArgs e)
        {
            //Elimino eventuali casi abbandonati prima della conferma.
            _acRecordsTSV.Where(x => !x.IsValid).ToList().ForEach(x => RemoveAcFromPanel(x, (EnumPPRes)x.TypeAc));

            SoilHelper.ApplySoil(_app);

            grpACESP.Enabled = false;
            grpACTSV.Enabled = false;

            _panelBindsAcTV.PlotScaleType = PlotScaleType.Linear;

            NotifyButtonClick(sender);
        }

        private void btnRunACmf_Click(object sender, EventArgs e)
        {
            //Elimino eventuali casi abbandonati prima della conferma.
            _acRecordsMF.Where(x => !x.IsValid).ToList().ForEach(x => RemoveAcFromPanel(x, (EnumPPRes)x.TypeAc));

            grpACmf1.Enabled = false;
            NotifyButtonClick(sender);
        }

        private void btnCalcEMForces_Click(object sender, EventArgs e)
        {
            // The results box is deactivated and the selected 3D line cleared before the force
            // calculation is notified.
            ActivateGroupBox(EMForcesBoxes.Results, false);
            TD_MF_EF_EMagnForces.SelectOneLine3D = null;
            NotifyButtonClick(sender);
        }

        private void btnSaveAsACRes_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSaveAsLCRes_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSaveAsLCmfRes_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSaveAsACmfRes_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSaveAsLCefRes_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSaveAsACefRes_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnDrawAC_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void numInjRif_TextChanged(object sender, EventArgs e)
        {
            // Returns quietly until a project context and a GPR result collection both exist.
            if (_app?.Project?.ctx == null) return;
            if (_app?.Results?.GprResults == null) return;

            try
            {
                // With GPR results present, only the view button is enabled. With none, the view
                // button and both TD result buttons are disabled. In every case save-as is
                // disabled until results are viewed again.
                if (_app.Results.GprResults.Any())
                {
                    btnViewTSV_LC_Res.Enabled = true;
                }
                else
                {
                    btnViewTSV_LC_Res.Enabled = false;
                    btnViewTSV_LC_TD_Res_L.Enabled = false;
                    btnViewTSV_LC_TD_Res_P.Enabled = false;
                }
                btnSaveAsLCRes.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns without translating or grouping anything when _app is null. Otherwise it
        /// translates the control and collects seven layout items per result type (EF, MF, Pot, Tv,
        /// Sv) into lists for later group visibility changes.
        /// </summary>
        private void ProjectPanelControl_Load(object sender, EventArgs e)
        {
            if (_app == null) return;
            _app.Translator.Translate(this);

            _changeColControlsEF.Add(eslblLevelsEF);
            _changeColControlsEF.Add(lcyAddLevelEF);
            _changeColControlsEF.Add(lcyRemoveLevelEF);
            _changeColControlsEF.Add(lcyEraseLevelsEF);
            _changeColControlsEF.Add(lcyNewLevelEF);
            _changeColControlsEF.Add(lcyCustLevelsEF);
            _changeColControlsEF.Add(espLevelEF1);

            _changeColControlsMF.Add(eslblLevelsMF);
            _changeColControlsMF.Add(lycAddLevelMF);
            _changeColControlsMF.Add(lcyRemoveLevelMF);
            _changeColControlsMF.Add(lcyEraseLevelsMf);
            _changeColControlsMF.Add(lcyNewLevelMF);
            _changeColControlsMF.Add(lcyCustLevelsMF);
            _changeColControlsMF.Add(espLevelMF1);

            _changeColControlsPot.Add(eslblLevelsPot);
            _changeColControlsPot.Add(lcyAddLevelPot);
            _changeColControlsPot.Add(lcyRemoveLevelPot);
            _changeColControlsPot.Add(lcyEraseLevelsPot);
            _changeColControlsPot.Add(lcyNewLevelPot);
            _changeColControlsPot.Add(lcyCustLevelsPot);
            _changeColControlsPot.Add(espLevelPot1);

            _changeColControlsTv.Add(eslblLevelsTv);
            _changeColControlsTv.Add(lcyAddLevelTv);
            _changeColControlsTv.Add(lcyRemoveLevelTv);
            _changeColControlsTv.Add(lcyEraseLevelsTv);
            _changeColControlsTv.Add(lcyNewLevelTv);
            _changeColControlsTv.Add(lcyCustLevelsTv);
            _changeColControlsTv.Add(espLevelTv);

            _changeColControlsSv.Add(eslblLevelsSv);
            _changeColControlsSv.Add(lcyAddLevelSv);
            _changeColControlsSv.Add(lcyRemoveLevelSv);
            _changeColControlsSv.Add(lcyEraseLevelsSv);
            _changeColControlsSv.Add(lcyNewLevelSv);
            _changeColControlsSv.Add(lcyCustLevelsSv);
            _changeColControlsSv.Add(espLevelSv);

            // Only the EF and MF groups start hidden. Pot, Tv and Sv keep their designer
            // visibility.
            _changeColControlsEF.ForEach(x => x.Visibility = LayoutVisibility.Never);
            _changeColControlsMF.ForEach(x => x.Visibility = LayoutVisibility.Never);
        }

        #region Confirm Lc params

        //Opero solo al perdere il focus o al tasto enter per eseguire le verifiche.
        private void lcTsvParam_TextChanged(object sender, EventArgs e)
        {
            // Text changes while _loadingLC is set, or while CalcStatus is AN, neither hide the
            // results nor set the dirty flag. Otherwise the flag makes the next ConfirmLcTsv do
            // its work.
            if (_loadingLC || _app.Calc.CalcStatus == A.CalculationStatus.AN) return;
            ActivateGroupBox(LineBoxesTSV.Results, false);
            _isChangedLcTsvPar = true;
        }

        private void lcMfParam_TextChanged(object sender, EventArgs e)
        {
            if (_loadingLC || _app.Calc.CalcStatus == A.CalculationStatus.AN) return;
            ActivateGroupBox(LineBoxesM.Results, false);
            _changedLcMfPar = true;
        }

        private void lcEfParam_TextChanged(object sender, EventArgs e)
        {
            if (_loadingLC || _app.Calc.CalcStatus == A.CalculationStatus.AN) return;
            ActivateGroupBox(LineBoxesE.Results, false);
            _changedLcEfPar = true;
        }

        /// <summary>
        /// Segna che i dati sono stati modificati e i risultati sono obsoleti.
        /// </summary>
        private void LineStep_TextChanged(object sender, EventArgs e)
        {
            // Only StepComboEdit senders with a value are handled. A cleared editor does not
            // mark results stale.
            StepComboEdit numEditor = sender as StepComboEdit;

            if (numEditor == null) return;
            if (numEditor.Value == null) return;

            // Dispatch is by the control's Name string, so renaming one of these editors makes its
            // changes stop marking results stale. A name that matches none of the three is
            // ignored.
            if (numEditor.Name == "cmbstepTsv")
            {
                ActivateGroupBox(LineBoxesTSV.Results, false);
                _isChangedLcTsvPar = true;
            }
            else if (numEditor.Name == "cmbstepmf")
            {
                ActivateGroupBox(LineBoxesM.Results, false);
                _changedLcMfPar = true;
            }
            else if (numEditor.Name == "cmbstepef")
            {
                ActivateGroupBox(AreaBoxesEF.Results, false, false);
                _changedLcEfPar = true;
            }
        }

        /// <summary>
        /// For line pages, this sets the dirty flag and calls the Leave handler with the step combo
        /// as sender. Confirm therefore takes the StepComboEdit branch and runs the matching
        /// ChangeLcStep method. Area pages raise currPpvAc_PropertyChanged with a null sender and
        /// the property name "Ogni". Any other page does nothing.
        /// </summary>
        public void ForceRoundAreaParams(PanelPages page)
        {
            switch (page)
            {
                case PanelPages.LineTSV:
                    {
                        _isChangedLcTsvPar = true;
                        txtLcTsv_Leave(cmbstepTsv, EventArgs.Empty);
                        break;
                    }
                case PanelPages.LineMF:
                    {
                        _changedLcMfPar = true;
                        txtLcMf_Leave(cmbstepmf, EventArgs.Empty);
                        break;
                    }
                case PanelPages.LineEF:
                    {
                        _changedLcEfPar = true;
                        txtLcEf_Leave(cmbstepef, EventArgs.Empty);
                        break;
                    }
                case PanelPages.AreaTSV:
                case PanelPages.AreaMF:
                case PanelPages.AreaEF:
                    {
                        currPpvAc_PropertyChanged(null, new PropertyChangedEventArgs("Ogni"));
                        break;
                    }
            }
        }

        //LC TSV
        private void txtLcTsv_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) ConfirmLcTsv(sender);
        }

        private void txtLcTsv_Leave(object sender, EventArgs e)
        {
            ConfirmLcTsv(sender);
        }

        /// <summary>
        /// Leave and Enter both call this. The dirty flag limits the work to one pass per edit:
        /// pressing Enter and then tabbing away runs the body once, because the flag is cleared at
        /// the end of the first call.
        /// </summary>
        private void ConfirmLcTsv(object sender)
        {
            if (_app?.Project?.ctx == null) return;

            var tc = _app.GetPpvLc();
            if (_isChangedLcTsvPar)
            {
                ActivateGroupBox(LineBoxesTSV.Results, false);

                // Each editor name maps to one field of the GetPpvLc record. A null Value becomes
                // 0 through the ?? operator and parses to 0, so clearing a coordinate stores 0.
                // Both ToString and TryParse use the current culture, so the value round-trips.
                if (sender is NumericEdit)
                {
                    var dEditor = (NumericEdit)sender;
                    if (dEditor.Name == "txtlengthtsv")
                        txtLcLengthTsv(tc);
                    else if (dEditor.Name == "txtx2d")
                    {
                        if (Double.TryParse((txtx2d.Value ?? 0).ToString(), out var tryx2d)) tc.lc_p_x2d = tryx2d;
                    }
                    else if (dEditor.Name == "txty2d")
                    {
                        if (Double.TryParse((txty2d.Value ?? 0).ToString(), out var tryy2d)) tc.lc_p_y2d = tryy2d;
                    }
                    else if (dEditor.Name == "txtz2d")
                    {
                        if (Double.TryParse((txtz2d.Value ?? 0).ToString(), out var tryz2d)) tc.lc_p_z2d = tryz2d;
                    }
                    else if (dEditor.Name == "txtalfa")
                    {
                        if (Double.TryParse((txtalfa.Value ?? 0).ToString(), out var tryalfa2d)) tc.lc_p_alfa = tryalfa2d;
                    }
                }
                else if (sender is StepComboEdit)
                {
                    // Only cmbstepTsv changes the TSV step. Any other StepComboEdit just saves and
                    // invalidates.
                    var dCombo = sender as StepComboEdit;
                    if (dCombo != null)
                        if (dCombo.Name == "cmbstepTsv")
                            ChangeLcStepTsv(tc);
                }

                // The order is save, rebind the TSV page, invalidate the LineTSV results, then
                // clear the flag. An exception before the last step leaves the flag set, so the
                // next Leave or Enter retries.
                SaveChanges();
                RefreshBinds(PanelPages.LineTSV);
                _app.MainWindow.InvalidateResults(EnumPPRes.LineTSV, false, false);
                _isChangedLcTsvPar = false;
            }
        }

        //LC TSV MF
        private void txtLcMf_Leave(object sender, EventArgs e)
        {
            ConfirmLcMf(sender);
        }

        private void txtLcMf_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) ConfirmLcMf(sender);
        }

        /// <summary>
        /// Same flow as ConfirmLcTsv for the MF line, with an extra beta angle field.
        /// ShiftLcAlongZMF also runs on every confirmed change.
        /// </summary>
        private void ConfirmLcMf(object sender)
        {
            if (_app?.Project?.ctx == null) return;

            var tc = _app.GetPpvLc();

            if (_changedLcMfPar)
            {
                ActivateGroupBox(LineBoxesM.Results, false);

                if (sender is NumericEdit)
                {
                    var dEditor = (NumericEdit)sender;
                    if (dEditor.Name == "txtlengthmf")
                        txtLcLengthMf(tc);
                    else if (dEditor.Name == "txtx2dmf")
                    {
                        if (Double.TryParse((txtx2dmf.Value ?? 0).ToString(), out var tryx2dmf)) tc.lc_mf_x2d = tryx2dmf;
                    }
                    else if (dEditor.Name == "txty2dmf")
                    {
                        if (Double.TryParse((txty2dmf.Value ?? 0).ToString(), out var tryy2dmf)) tc.lc_mf_y2d = tryy2dmf;
                    }
                    else if (dEditor.Name == "txtz2dmf")
                    {
                        if (Double.TryParse((txtz2dmf.Value ?? 0).ToString(), out var tryz2dmf)) tc.lc_mf_z2d = tryz2dmf;
                    }
                    else if (dEditor.Name == "txtalfamf")
                    {
                        if (Double.TryParse((txtalfamf.Value ?? 0).ToString(), out var tryalfa2dmf)) tc.lc_mf_alfa = tryalfa2dmf;
                    }
                    else if (dEditor.Name == "txtbetamf")
                    {
                        if (Double.TryParse((txtbetamf.Value ?? 0).ToString(), out var trybeta2dmf)) tc.lc_mf_beta = trybeta2dmf;
                    }
                }
                else if (sender is StepComboEdit)
                {
                    var dCombo = sender as StepComboEdit;
                    if (dCombo != null)
                        if (dCombo.Name == "cmbstepmf")
                            ChangeLcStepMf(tc);
                }

                // Runs for every confirmed MF change, not only z edits, and before SaveChanges so
                // any shift is saved with the edit.
                ShiftLcAlongZMF(tc);

                SaveChanges();
                RefreshBinds(PanelPages.LineMF);
                _app.MainWindow.InvalidateResults(EnumPPRes.LineMF, false, false);
                _changedLcMfPar = false;
            }
        }


        //LC TSV EF
        private void txtLcEf_Leave(object sender, EventArgs e)
        {
            ConfirmLcEf(sender);
        }

        private void txtLcEf_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) ConfirmLcEf(sender);
        }

        /// <summary>
        /// Same flow as ConfirmLcMf, using the EF fields, cmbstepef, ShiftLcAlongZEF and the LineEF
        /// result type.
        /// </summary>
        private void ConfirmLcEf(object sender)
        {
            if (_app?.Project?.ctx == null) return;

            var tc = _app.GetPpvLc();

            if (_changedLcEfPar)
            {
                ActivateGroupBox(LineBoxesE.Results, false);

                if (sender is NumericEdit)
                {
                    var dEditor = (NumericEdit)sender;
                    if (dEditor.Name == "txtlengthef")
                        txtLcLengthEf(tc);
                    else if (dEditor.Name == "txtx2def")
                    {
                        if (Double.TryParse((txtx2def.Value ?? 0).ToString(), out var tryx2def)) tc.lc_ef_x2d = tryx2def;
                    }
                    else if (dEditor.Name == "txty2def")
                    {
                        if (Double.TryParse((txty2def.Value ?? 0).ToString(), out var tryy2def)) tc.lc_ef_y2d = tryy2def;
                    }
                    else if (dEditor.Name == "txtz2def")
                    {
                        if (Double.TryParse((txtz2def.Value ?? 0).ToString(), out var tryz2def)) tc.lc_ef_z2d = tryz2def;
                    }
                    else if (dEditor.Name == "txtalfaef")
                    {
                        if (Double.TryParse((txtalfaef.Value ?? 0).ToString(), out var tryalfa2def)) tc.lc_ef_alfa = tryalfa2def;
                    }
                    else if (dEditor.Name == "txtbetaef")
                    {
                        if (Double.TryParse((txtbetaef.Value ?? 0).ToString(), out var trybeta2def)) tc.lc_ef_beta = trybeta2def;
                    }
                }
                else if (sender is StepComboEdit)
                {
                    var dCombo = sender as StepComboEdit;
                    if (dCombo != null)
                        if (dCombo.Name == "cmbstepef")
                            ChangeLcStepEf(tc);
                }

                // Like the MF case, the EF shift runs on every confirmed change and before the
                // save.
                ShiftLcAlongZEF(tc);

                SaveChanges();
                RefreshBinds(PanelPages.LineEF);
                _app.MainWindow.InvalidateResults(EnumPPRes.LineEF, false, false);
                _changedLcEfPar = false;
            }
        }

        #endregion Confirm Lc params

        #region Aree

        /// <summary>
        /// The covering option is saved immediately, with no dirty flag or result invalidation.
        /// </summary>
        private void chLcovering_CheckedChanged(object sender, EventArgs e)
        {
            SaveChanges();
        }

        /// <summary>
        /// These two front-view buttons go through NotifyButtonClickXgl rather than
        /// NotifyButtonClick.
        /// </summary>
        private void btnAreaValView2DefFront_Click(object sender, EventArgs e)
        {
            NotifyButtonClickXgl(sender);
        }

        private void btnAreaValView2DmfFront_Click(object sender, EventArgs e)
        {
            NotifyButtonClickXgl(sender);
        }

        #endregion Aree


        private void btnViewMF_LC_Res_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }
    }
}
