/*
 * Four ActivateGroupBox overloads, one each for the soil, waveform, limits and study groups of the
 * project panel, enable, expand or collapse those collapsible groups. Each overload first returns
 * when there is no application or when the scheduler is on, and the soil, limits and study
 * overloads also return when there is no project context. The active module and the chosen
 * standard often override the caller's request, so the same call can leave a group disabled in one
 * module and enabled in another. Enabling a soil group writes the chosen model into SoilParams,
 * loads zone or layer rows into the Entity Framework context, saves and rebinds the Soil page. The
 * multizone branch fills the _soilZones field, which the results branch later reads. Only the soil
 * overload catches exceptions.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using DevExpress.XtraVerticalGrid;
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using StudySteps = XGSLabGlobals.Enums.XGSLabStatusEnum; // SessionStatus.Step is the status; Computing is its step alias

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : XtraUserControl
    {
        // Soil
        public void ActivateGroupBox(SoilBoxes oSoilBox, bool bEnable)
        {
            // Any exception from loading, saving or rebinding below is caught at the end of this
            // method and shown in a message box, so callers never see it; the waveform, limits and
            // study overloads have no such handler.
            try
            {
                // An open project context is required because every branch that does real work
                // reads or writes SoilParams or loads entities through ctx.
                if (_app?.Project?.ctx == null) { return; }
                // The null-coalescing to true means a missing application also returns here, and
                // while the scheduler is on the soil groups keep whatever state they already have.
                if (_app?.Properties.Scheduler.On ?? true) { return; }
                // In the RastreosSacDB module the request is forced to a disable, so every soil
                // group is collapsed and disabled whatever the caller passed.
                if (_app.Module == XGSLabModule.RastreosSacDB) { bEnable = false; }

                switch (oSoilBox)
                {
                    case SoilBoxes.Model:

                        // The body runs only when Enabled actually changes, so repeated calls with
                        // the same flag neither save nor re-expand the group.
                        if (grpFreqDep.Enabled != bEnable)
                        {
                            grpFreqDep.Enabled = bEnable;
                            if (SoilParams.CalcModel == 0) { SoilParams.CalcModel = 0; SaveChanges(); }
                            // SaoMiguel keeps the group collapsed even when it is enabled; other
                            // modules expand it exactly when it is enabled.
                            if (_app.Module == XGSLabModule.SaoMiguel) { grpFreqDep.Expanded = false; }
                            else { grpFreqDep.Expanded = bEnable; }
                        }
                        break;

                    case SoilBoxes.Uniform:
                        // Expanded is set on every call, but the reload, save and rebind below run
                        // only when Enabled flips to true; disabling just collapses and greys the
                        // group and leaves SoilParams untouched.
                        grpUM.Expanded = bEnable;
                        if (grpUM.Enabled != bEnable)
                        {
                            grpUM.Enabled = bEnable;
                            if (bEnable)
                            {
                                RefreshSoilsCov();
                                // The uniform model is recorded as a single layer in the shared
                                // SoilParams entity, and SaveChanges below persists it.
                                SoilParams.SoilModelLayer = 1;
                                if (_app.Module == XGSLabModule.SaoMiguel)
                                {
                                    // Model 0: Homogéneo 
                                    SoilParams.epsre_hf = 0;
                                    // In SaoMiguel the permittivity value has just been zeroed,
                                    // its editor and both effective-value boxes are disabled, and
                                    // their six layout items are hidden, so this model shows none
                                    // of these inputs.
                                    ControlHelper.ActivateTextBox(txtepsrhf, lbleps, false);
                                    ActivateTextBoxWhite(txtrhoeff, lblrhoeff, false);
                                    ActivateTextBoxWhite(txtepsreff, lblepsreff, false);
                                    eslblEpserhf.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                    liEps.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                    eslblRhoeeff.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                    liRhoEff.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                    eslblEpser.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                    liEpsReff.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                }
                                else
                                {
                                    // Model 1: Homogéneo con capa de covertura
                                    if (SoilParams.epsre_hf == 0) { SoilParams.epsre_hf = 6; }
                                    // A permittivity of 0 has just been replaced by 6, so a
                                    // project that held 0 now shows 6, while any nonzero value is
                                    // kept. The editor and both effective-value boxes are then
                                    // enabled and their six layout items shown.
                                    ControlHelper.ActivateTextBox(txtepsrhf, lbleps, true);
                                    ActivateTextBoxWhite(txtrhoeff, lblrhoeff);
                                    ActivateTextBoxWhite(txtepsreff, lblepsreff);
                                    eslblEpserhf.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                    liEps.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                    eslblRhoeeff.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                    liRhoEff.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                    eslblEpser.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                    liEpsReff.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                }

                                // SoilParams is saved first, then the Soil page is rebound and the
                                // control repainted; all three steps run only when this call
                                // enabled the group.
                                SaveChanges();
                                RefreshBinds(PanelPages.Soil);
                                this.Refresh();
                            }
                        }
                        break;

                    case SoilBoxes.Multizone:
                        grpMZSM.Expanded = bEnable;
                        if (grpMZSM.Enabled != bEnable)
                        {
                            grpMZSM.Enabled = bEnable;
                            if (bEnable)
                            {
                                // Multizone is stored as EnumSoilZones.Zone in SoilModelZone, the
                                // same field the multilayer branch sets to Layer, so whichever
                                // branch ran last decides the saved mode.
                                SoilParams.SoilModelZone = (int)EnumSoilZones.Zone;
                                // Load brings the SoilZoneItems rows into the context before
                                // GetSoilZones reads them, and the result is cached in _soilZones
                                // for the results branch.
                                _app.Project.ctx.SoilZoneItems.Load();
                                _soilZones = _app.GetSoilZones();
                                // A zone is shown only when at least one exists. SingleOrDefault
                                // picks the zone whose IDZone equals PrjVar.od_Zone, gives null
                                // when none matches and throws when two match; that exception is
                                // caught at the end of this method. SoilMZGrpRefresh receives the
                                // possibly null zone.
                                if (_soilZones?.Any() == true)
                                {
                                    var soil = _soilZones?.SingleOrDefault(i => i.IDZone == PrjVar.od_Zone);
                                    SoilMZGrpRefresh(soil);
                                }
                                // RefreshZone runs whether or not any zone was found.
                                RefreshZone();

                                SaveChanges();
                                RefreshBinds(PanelPages.Soil);
                                this.Refresh();
                            }
                        }
                        break;

                    case SoilBoxes.Multilayer:
                        grpMLSM.Expanded = bEnable;
                        if (grpMLSM.Enabled != bEnable)
                        {
                            grpMLSM.Enabled = bEnable;
                            if (bEnable) {
                                RefreshSoilsCov();
                                // Multilayer is stored as EnumSoilZones.Layer in the same
                                // SoilModelZone field.
                                SoilParams.SoilModelZone = (int)EnumSoilZones.Layer;
                                // The SoilLayerItems rows are loaded into the context before
                                // GetSoilLayers reads them.
                                _app.Project.ctx.SoilLayerItems.Load();
                                var soilLayers = _app.GetSoilLayers();
                                var count = soilLayers.Count();
                                // With layers present, the layer with idx 1 is shown. If none has
                                // idx 1, a fresh GetSoilLayers call supplies its first element
                                // instead; for example, layers with idx 2 and 3 show whichever
                                // that call returns first. With no layers nothing is shown, but
                                // the steps below still run.
                                if (count > 0)
                                {
                                    var soil = soilLayers.SingleOrDefault(i => i.idx == 1);
                                    if (soil == null) { soil = _app.GetSoilLayers().First(); }
                                    SoilMLGrpRefresh(soil);
                                }
                                // SaoMiguel disables the three layer editors and their labels, and
                                // every other module enables them. This runs only when the group
                                // changes to enabled, so the editors follow the module current at
                                // that moment.
                                if (_app.Module == XGSLabModule.SaoMiguel)
                                {
                                    // No es posible para capas
                                    lblepsr_layer.Enabled = false;
                                    ControlHelper.ActivateEditor(txtepsrhf_layer, null, false);
                                    lblrhoeff_layer.Enabled = false;
                                    ControlHelper.ActivateEditor(txtrhoeff_layer, null, false);
                                    lblepsreff_layer.Enabled = false;
                                    ControlHelper.ActivateEditor(txtepsreff_layer, null, false);
                                }
                                else
                                {
                                    lblepsr_layer.Enabled = true;
                                    ControlHelper.ActivateEditor(txtepsrhf_layer, null, true);
                                    lblrhoeff_layer.Enabled = true;
                                    ControlHelper.ActivateEditor(txtrhoeff_layer, null, true);
                                    lblepsreff_layer.Enabled = true;
                                    ControlHelper.ActivateEditor(txtepsreff_layer, null, true);
                                }
                                // RefreshLayer runs after the editors are set and whether or not
                                // any layer was found, followed by the same save, rebind and
                                // repaint as the other model branches.
                                RefreshLayer();

                                SaveChanges();
                                RefreshBinds(PanelPages.Soil);
                                this.Refresh();
                            }
                        }
                        break;

                    case SoilBoxes.Results:
                        grpSMR.Expanded = bEnable;
                        if (grpSMR.Enabled != bEnable)
                        {
                            grpSMR.Enabled = bEnable;
                            // The zone result selector is disabled first. It is re-enabled only in
                            // the zone soil model when _soilZones holds at least one zone, and its
                            // value then becomes that first zone's IDZone.
                            lblLkpZoneRes.Enabled = false;
                            cmbZoneRes.Enabled = false;
                            if (_app.SoilModelZone == EnumSoilZones.Zone)
                            {
                                // _soilZones is the list the Multizone branch cached and may be
                                // null if that branch never ran.
                                var oSoilz = _soilZones?.FirstOrDefault();
                                // With no cached zone this return leaves the whole method, not
                                // only the switch, so the selector stays disabled.
                                if (oSoilz == null) { return; }
                                lblLkpZoneRes.Enabled = true;
                                cmbZoneRes.Enabled = true;
                                cmbZoneRes.EditValue = oSoilz.IDZone;
                            }
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                // The message is a looked-up text followed by the exception's message.
                MsgBox.Show(A.GDN.O(235381) + exc.Message);
            }
        }

        // Waveform
        public void ActivateGroupBox(WaveformBoxes oODBox, bool bEnable)
        {
            // This is the same guard as in the soil overload, but there is no project-context
            // check here, so waveform groups can change without an open project. Because this
            // returns when _app is null, the later _app accesses in this method have an
            // application.
            if (_app?.Properties.Scheduler.On ?? true) { return; }

            switch (oODBox)
            {
                case WaveformBoxes.Frequency:
                    // SaoMiguel always disables and collapses the sine group and returns, ignoring
                    // bEnable.
                    if (_app.Module == XGSLabModule.SaoMiguel)
                    {
                        grpSine.Enabled = false;
                        grpSine.Expanded = false;
                        return;
                    }
                    grpSine.Expanded = bEnable;
                    grpSine.Enabled = bEnable;
                    if (bEnable)
                    {
                        if (_app != null)
                        {
                            // On enabling, the frequency editor is loaded from PrjVar.od_Fq, with
                            // 0 when PrjVar is null.
                            txtFq.Value = PrjVar?.od_Fq ?? 0;
                        }
                        else { txtFq.Value = 0; }
                        txtFq.Refresh();
                    }
                    break;

                case WaveformBoxes.Transient:
                    // These four modules always get a disabled, collapsed transient group. Other
                    // modules follow bEnable and fill the transient combo only when the group is
                    // enabled.
                    if ((_app.Module == XGSLabModule.SaoMiguel)
                        || (_app.Module == XGSLabModule.MultiFreqDB)
                        || (_app.Module == XGSLabModule.RastreosDB)
                        || (_app.Module == XGSLabModule.RastreosSacDB))
                    {
                        grpTransient.Enabled = false;
                        grpTransient.Expanded = false;
                    }
                    else
                    {
                        grpTransient.Enabled = bEnable;
                        grpTransient.Expanded = bEnable;
                        if (bEnable)
                        {
                            PopulateTransientCombo();
                        }
                    }
                    break;
            }
        }

        // Limits
        public void ActivateGroupBox(LimitsBoxes oODBox, bool bEnable)
        {
            // Both guards match the soil overload: a project context is needed and nothing changes
            // while the scheduler is on.
            if (_app?.Project?.ctx == null) { return; }
            if (_app?.Properties.Scheduler.On ?? true) { return; }

            var std = _app.Standard;

            switch (oODBox)
            {
                case LimitsBoxes.TouchAndStep:
                    // Known standards other than INE take this branch, Desconocida takes the next
                    // one, and INE falls to the final else, which only disables grpTSV without
                    // collapsing it.
                    if ((std != Standard.Desconocida) && (std != Standard.INE))
                    {
                        // The group changes only once the study status has reached Computing or
                        // later, or when disabling. An enable request before Computing does
                        // nothing. StudySteps aliases the status enum, so this compares its
                        // underlying values.
                        if ((_app.Status.Step >= StudySteps.Computing) || (!bEnable))
                        {
                            grpTSV.Expanded = bEnable;
                            if (grpTSV.Enabled != bEnable)
                            {
                                grpTSV.Enabled = bEnable;
                                btnTSV.Enabled = bEnable;
                                // The zone selector is enabled, and zones refreshed, only in the
                                // zone soil model; otherwise it is disabled.
                                if (_app.SoilModelZone == EnumSoilZones.Zone)
                                {
                                    ActivateComboBox(lkpZoneLim, lblZoneLim);
                                    RefreshZone();
                                }
                                else { ActivateComboBox(lkpZoneLim, lblZoneLim, false); }

                                // These five standards show the standard's text and all four limit
                                // editors, each enabled according to AreTSVLimitsApplied, with a
                                // translated tooltip on each label.
                                if ((std == Standard.PUE) || (std == Standard.EPR) || (std == Standard.PUR) || (std == Standard.PTC_AENOR) || (std == Standard.PURINFRA))
                                {
                                    if (std == Standard.PUE) { txtStd.Text = StandardTexts.Pue; }
                                    if (std == Standard.EPR) { txtStd.Text = StandardTexts.Epr; }
                                    if (std == Standard.PUR) { txtStd.Text = StandardTexts.Pur; }
                                    if (std == Standard.PURINFRA) { txtStd.Text = StandardTexts.PurInfra; }
                                    if (std == Standard.PTC_AENOR) { txtStd.Text = StandardTexts.PtcAenor; }

                                    txtStd.Refresh();

                                    ActivateTextBox(txtutp, lblUtp, _app.AreTSVLimitsApplied);
                                    lblUtp.ToolTip = _app.Translator.Translate(A.GDN.O(156186));
                                    ActivateTextBox(txtusp, lblUsp, _app.AreTSVLimitsApplied);
                                    lblUsp.ToolTip = _app.Translator.Translate(A.GDN.O(156209));
                                    ActivateTextBox(txtustp, lblUstp, _app.AreTSVLimitsApplied);
                                    lblUstp.ToolTip = _app.Translator.Translate(A.GDN.O(156232));
                                    ActivateTextBox(txtussp, lblUssp, _app.AreTSVLimitsApplied);
                                    lblUssp.ToolTip = _app.Translator.Translate(A.GDN.O(156255));
                                }
                                else if ((std == Standard.NT_BT_RT_RT) || (std == Standard.CNE))
                                {
                                    if (std == Standard.NT_BT_RT_RT)
                                    {
                                        txtStd.Text = StandardTexts.NtBtRtRt;
                                    }
                                    if (std == Standard.CNE)
                                    {
                                        txtStd.Text = StandardTexts.Cne;
                                    }

                                    // For NT_BT_RT_RT and CNE the first and second limit editors
                                    // are disabled and their tooltips cleared, and the tooltip
                                    // texts the other branches use for those two labels go onto
                                    // the third and fourth labels instead. A standard in this
                                    // outer branch that matches neither group leaves the text and
                                    // editors as they were.
                                    txtutp.Enabled = false;
                                    lblUtp.Enabled = false;
                                    lblUtp.ToolTip = "";
                                    lblUstp.ToolTip = _app.Translator.Translate(A.GDN.O(156186));
                                    txtusp.Enabled = false;
                                    lblUsp.Enabled = false;
                                    lblUsp.ToolTip = "";
                                    lblUssp.ToolTip = _app.Translator.Translate(A.GDN.O(156209));
                                    ActivateTextBox(txtustp, lblUstp, _app.AreTSVLimitsApplied);
                                    ActivateTextBox(txtussp, lblUssp, _app.AreTSVLimitsApplied);
                                }

                                // In every known-standard case the limits-cov boxes are disabled.
                                EnableLimitsCovBoxes(false);

                                // Called with a null sender and arguments, as from code rather
                                // than from an event.
                                LimitValueAssign(null, null);
                            }
                        }
                    }
                    else if (std == Standard.Desconocida)
                    {
                        // Desconocida passes the same Computing gate, but btnTSV stays disabled
                        // even when enabling, the standard text is the unknown one, and all four
                        // editors are set up as in the five-standard branch.
                        if ((_app.Status.Step >= StudySteps.Computing) || (!bEnable))
                        {
                            grpTSV.Expanded = bEnable;
                            if (grpTSV.Enabled != bEnable)
                            {
                                grpTSV.Enabled = bEnable;

                                btnTSV.Enabled = false;
                                if (_app.SoilModelZone == EnumSoilZones.Zone)
                                {
                                    ActivateComboBox(lkpZoneLim, lblZoneLim);
                                    RefreshZone();
                                }
                                else { ActivateComboBox(lkpZoneLim, lblZoneLim, false); }

                                txtStd.Text = StandardTexts.Unknown;

                                ActivateTextBox(txtutp, lblUtp, _app.AreTSVLimitsApplied);
                                lblUtp.ToolTip = _app.Translator.Translate(A.GDN.O(156186));
                                ActivateTextBox(txtusp, lblUsp, _app.AreTSVLimitsApplied);
                                lblUsp.ToolTip = _app.Translator.Translate(A.GDN.O(156209));
                                ActivateTextBox(txtustp, lblUstp, _app.AreTSVLimitsApplied);
                                lblUstp.ToolTip = _app.Translator.Translate(A.GDN.O(156232));
                                ActivateTextBox(txtussp, lblUssp, _app.AreTSVLimitsApplied);
                                lblUssp.ToolTip = _app.Translator.Translate(A.GDN.O(156255));

                                EnableLimitsCovBoxes(false);

                                LimitValueAssign(null, null);
                            }
                        }
                    }
                    else { grpTSV.Enabled = false; }
                    break;

                case LimitsBoxes.MagneticField:
                    // There is no state-change guard here. In SaoMiguel an enable request leaves
                    // the group disabled but still expanded.
                    grpMF.Enabled = bEnable ;
                    grpMF.Expanded = bEnable;
                    if (bEnable && (_app.Module == XGSLabModule.SaoMiguel))
                    {
                        grpMF.Enabled = false;
                    }
                    break;
                case LimitsBoxes.ElectricField:
                    // SaoMiguel and RastreosDB override both values to false after the caller's
                    // flag is applied, so for them the group is always disabled and collapsed.
                    grpEF.Enabled = bEnable;
                    grpEF.Expanded = bEnable;
                    if ((_app.Module == XGSLabModule.SaoMiguel)
                        || (_app.Module == XGSLabModule.RastreosDB))
                    {
                        grpEF.Enabled = false;
                        grpEF.Expanded = false;
                    }
                    break;
            }
        }

        // Study
        public void ActivateGroupBox(StudyBoxes oBox, bool bEnable = true, bool bExpanded = true)
        {
            // The same guards as the soil and limits overloads; bEnable and bExpanded default to
            // true, so a call with just the box enables and expands it.
            if (_app?.Project?.ctx == null) { return; }
            if (_app?.Properties.Scheduler.On ?? true) { return; }

            switch (oBox)
            {
                case StudyBoxes.Debug:
                    if (_app.Module == XGSLabModule.RastreosSacDB)
                    {
                        // In RastreosSacDB, EnableAndSetDebug is called with two zeros and
                        // bEnable, and the connections, partial and step-by-step debug sections
                        // are all hidden.
                        EnableAndSetDebug(0, 0, bEnable);
                        grpDebug.Enabled = bEnable;
                        grpDebug.Expanded = bExpanded;
                        ActiveDbgConnections(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                        ActiveDbgPartial(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                        ActiveDbgStepByStep(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                    }
                    else if (_app.Module == XGSLabModule.SaoMiguel)
                    {
                        // SaoMiguel hides the connections and partial sections but shows
                        // step-by-step plus three separate layout items.
                        grpDebug.Enabled = bEnable;
                        grpDebug.Expanded = bExpanded;
                        ActiveDbgConnections(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                        ActiveDbgPartial(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                        ActiveDbgStepByStep(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                        esPartialDbg.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        lciBtnPartDbgExe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        emptySpaceItem3o.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    else if ((_app.Module == XGSLabModule.Gmsi) || (_app.Module == XGSLabModule.MultiFreq))
                    {
                        // Gmsi and MultiFreq always get a disabled, collapsed debug group,
                        // whatever the arguments.
                        grpDebug.Enabled = false;
                        grpDebug.Expanded = false;
                    }
                    else
                    {
                        grpDebug.Enabled = bEnable;
                        grpDebug.Expanded = bExpanded;
                        ActiveDbgConnections(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                        ActiveDbgPartial(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                        ActiveDbgStepByStep(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);

                        // Every other module shows all three debug sections and, only when
                        // enabling, loads txtDSR from _app.Dsr.
                        if (bEnable) { txtDSR.Value = _app.Dsr; txtDSR.Refresh(); }
                    }
                    break;
                case StudyBoxes.Compute:
                    // Both arguments are applied without a state-change guard. Layout visibility
                    // is set only when enabling, so disabling leaves visibility as the last enable
                    // set it.
                    grpCompute.Enabled = bEnable;
                    grpCompute.Expanded = bExpanded;
                    if (bEnable)
                    {
                        // Outside MultiFreq, the core count is filled by GetCPUProcNum, the
                        // recalculation-step text comes from FEM_RecalculationStep, and the group
                        // with its items is shown. In MultiFreq the same group and items are
                        // hidden.
                        if (_app.Module != XGSLabModule.MultiFreq)
                        {
                            GetCPUProcNum();
                            txtRamSavT.Text = _app.Settings.FEM_RecalculationStep.ToString();
                            grpCompute.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            eslblCores.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            eslblRamSavT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            layoutControlItem116.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            layoutControlItem115.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            eslblRamSavT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        }
                        else
                        {
                            grpCompute.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            eslblRamSavT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            layoutControlItem116.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            eslblCores.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            layoutControlItem115.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            eslblRamSavT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        }
                    }
                    break;
            }
        }
    }
}
