/*
 * Shows, hides, enables and expands the collapsible result groups of the project panel, one DBoxes
 * value per call, according to the active XGSLab module and the caller's enable flag.
 * ActivateGroupBox reads application state from _app: the project context, the scheduler flag, the
 * module, the IN session, the Results and the ok list. It changes this control's groups, layout
 * items and editors. When a group becomes enabled, it also calls the population and refresh
 * helpers of the same class. Calls are ignored while there is no project context or while the
 * scheduler is on. Any exception raised inside the switch is rethrown as an ApplicationException
 * whose message names the box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using AXGL=ASTAGlobals.AXGLib;
using BL=ASTAGlobals.BaseLib;
using AU=ASTAGlobals.GUILib.AnalUtils;
using XLib = ASTAGlobals.XLib;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Enables or disables group boxes and CheckEdits according to selected program options
        /// </summary>
        /// <param name="oBox">box to be enabled or disabled</param>
        /// <param name="bEnable">Enable if True; Disable if False</param>
        public void ActivateGroupBox(DBoxes oBox, bool bEnable)
        {
            // Returns quietly when there is no application, no project or no project context, so
            // callers may invoke this before a project is loaded without any effect on the panel.
            if (_app?.Project?.ctx == null) return;

            // With the scheduler on, every group keeps its current visibility, enabled and
            // expanded state. Because of the ?? true, a null _app would also count as scheduler
            // on, although the line above has already returned in that case.
            if (_app?.Properties.Scheduler.On ?? true) return;   // no change visibility in the scheduler

            // Everything inside the switch is wrapped so that a failing control update or helper
            // call reaches the caller as one ApplicationException type. A DBoxes value with no
            // case here changes nothing.
            try
            {
                // Each case decides from _app.Module whether its group belongs to the current
                // module. Groups that do not belong are hidden regardless of bEnable. Groups that
                // belong follow bEnable for Enabled and usually for Expanded.
                switch (oBox)
                {
                    case DBoxes.Scale:
                        // The scale group does not exist for the EGS, EGS2A and EGS3C modules. For
                        // these it is hidden, disabled and collapsed even when bEnable is true.
                        if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS || _app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS2A || _app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS3C)
                        {
                            grpScaleRes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            grpScaleRes.Enabled = false;
                            grpScaleRes.Expanded = false;
                        }
                        else
                        {
                            grpScaleRes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            // Enabled and Expanded both follow bEnable, so disabling the box also
                            // collapses it.
                            grpScaleRes.Enabled = bEnable;
                            grpScaleRes.Expanded = bEnable;
                            // The scale factor is reloaded from the session (IN) on every call, so
                            // the box reflects the current input even when bEnable is false.
                            txtScaleF.Text = A.XL.O(_app.IN, A.GDN.O(4300));
                            // The colour refresh runs after the text is set and receives the same
                            // IN session, so it works on the freshly loaded scale factor.
                            ScaleBoxRefreshColor(_app.IN);
                        }
                        break;
                    case DBoxes.Distributions:
                        // In EGS, EGS2A and EGS3C the distribution results group is hidden. The
                        // break skips all population and layout work below, so none of the
                        // distribution helpers run for these modules.
                        if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS)
                        {
                            grpResults.Enabled = false;
                            grpResults.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            break;
                        }
                        if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS2A || _app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS3C)
                        {
                            grpResults.Enabled = false;
                            grpResults.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            break;
                        }
                        // The show-symbols check box is restored from the user settings on every
                        // call, before the state-change test below, so it is reset even when
                        // nothing else changes.
                        chkShowSymb.Checked = XGSLab.Properties.Settings.Default.ShowSymb;
                        grpResults.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        // Expanded tracks bEnable on every call, while Enabled and all the work
                        // inside the next block change only on a real transition.
                        grpResults.Expanded = bEnable;
                        // The block runs only when the requested state differs from the current
                        // Enabled state. Example: two calls with bEnable true populate the combos
                        // and refresh the data once. The module-specific layout is also reapplied
                        // only on such a transition.
                        if (grpResults.Enabled != bEnable)
                        {
                            grpResults.Enabled = bEnable;
                            if (bEnable)
                            {
                                // The checks, result types and conductor from/to lists are filled
                                // before the module layout and the data refresh, and only when the
                                // group is being enabled.
                                PopulateComboChck();
                                PopulateResTypeCombo(_app.Module);
                                PopulateComboConductorList(cmbResFromConductor, cmbResToConductor);
                            }
                            // In EGS1 and EGS3A the symbol and max/min display options, including
                            // their EMagnF variants, are hidden. All other modules reaching this
                            // point show them.
                            if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS1 || _app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS3A)
                            {
                                eslblShowSymb.Visibility =
                                    layoutControlItem72.Visibility =
                                    eslblShowMaxMin.Visibility =
                                    layoutControlItem142.Visibility =
                                    eslblShowMaxMin_EMagnF.Visibility =
                                    layoutControlItem178.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                            else
                            {
                                eslblShowSymb.Visibility =
                                    layoutControlItem72.Visibility =
                                    eslblShowMaxMin.Visibility =
                                    layoutControlItem142.Visibility =
                                    eslblShowMaxMin_EMagnF.Visibility =
                                    layoutControlItem178.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            }
                            // EGS3A gets the layout with the resize controls visible and the
                            // min/max limits, component filters, sorting and 1D buttons hidden and
                            // disabled. Every other module gets the reverse. Each control touched
                            // in one branch is also set in the other, so switching modules leaves
                            // no control with a stale state. The one exception is
                            // chkShowArrowsEMForce.Checked, which only this branch sets.
                            if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS3A)
                            {
                                //1 Disable items
                                btnExportElements.Enabled = false;
                                // Only in EGS3A do the export-all label and button follow bEnable;
                                // the other branch always disables them.
                                eslblTDExpAllRefPts.Enabled =
                                    btnTDExpAllPts.Enabled = bEnable;
                                AU.SetEnableCtrl(txtResMin, eslblDistribMin, false);
                                eslblResUM1.Enabled = false;
                                AU.SetEnableCtrl(txtResMax, eslblDistribMax, false);
                                eslblResUM2.Enabled = false;
                                eslblModOnly.Visibility =
                                    lciChkResOnlyModule.Visibility =
                                    eslblRealOnly.Visibility =
                                    lciChkResOnlyReal.Visibility =
                                    eslblImagOnly.Visibility =
                                    lciChkResOnlyImag.Visibility =
                                    eslblOrderType.Visibility =// Sorting type
                                    lblInvert.Visibility =// Inv Order
                                    lciChkInvertSort.Visibility =
                                    cmbOrderTypLci.Visibility =
                                    eslblLinear.Visibility =
                                    emptySpaceItem51.Visibility =
                                    lciBtn1DYfitting.Visibility =
                                    lciBtnRes_1D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                lciTxtResizeTDmax.Visibility =
                                    lciTxtResizeTDmin.Visibility =
                                    eslblTDMinT.Visibility =
                                    eslblTDMaxT.Visibility =
                                    lciBtnResizeTD.Visibility =
                                    eslblBtnResizeTD.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                eslblLinear.Enabled =
                                    btn1DYfitting.Visible =
                                    btnRes_1D.Visible =
                                    chkResOnlyModule.Enabled =
                                    chkResOnlyReal.Enabled =
                                    chkResOnlyImag.Enabled =
                                    eslblModOnly.Enabled =
                                    eslblRealOnly.Enabled =
                                    eslblImagOnly.Enabled =
                                    btn1DYfitting.Enabled =
                                    btnRes_1D.Enabled =
                                    eslblOrderType.Enabled =
                                    cmbOrderTyp.Enabled =
                                    lblInvert.Enabled =
                                    chkInvertSort.Enabled = false;
                                // When the time series list (ok) exists but holds no series, neither branch runs
                                // and the resize controls keep their previous enabled state. They
                                // are forced off only when that list is null.
                                if (_app.ok != null)
                                {
                                    // Only the first entry of ok decides the state of the three
                                    // resize controls. Example: with ok[0].Length 0 and
                                    // ok[1].Length 50, all three are disabled.
                                    if (_app.ok.Count > 0)
                                    {
                                        AU.SetEnableCtrl(txtResizeTDmax, eslblTDMaxT, (_app.ok[0].Length > 0));
                                        AU.SetEnableCtrl(txtResizeTDmin, eslblTDMinT, (_app.ok[0].Length > 0));
                                        btnResizeTD.Enabled = (_app.ok[0].Length > 0);
                                    }
                                }
                                else
                                {
                                    // With no ok list at all, both resize text boxes and the
                                    // resize button are disabled.
                                    AU.SetEnableCtrl(txtResizeTDmax, eslblTDMaxT, false);
                                    AU.SetEnableCtrl(txtResizeTDmin, eslblTDMinT, false);
                                    btnResizeTD.Enabled = false;
                                }
                                //EMagnF
                                AU.SetEnableCtrl(txtEMagnForcesResMax, eslblMaxEMForce, false);
                                AU.SetEnableCtrl(txtEMagnForcesResMin, eslblMinEMForce, false);
                                eslblResEMagnForcesUM1.Enabled =
                                  eslblResEMagnForcesUM2.Enabled = false;
                                lciBtnResizeTD_EMagnForces.Visibility =
                                  eslblBtnResizeTD_EMagnForces.Visibility =
                                  eslblTDMaxT_EMagnForces.Visibility =
                                  eslblTDMinT_EMagnForces.Visibility =
                                  lciResizeTD_EMagnForces.Visibility =
                                  lciResizeTDmin_EMagnForces.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                eslblOrderTypeEMForce.Visibility =// Sorting type
                                    lblInvertSortingEMForce.Visibility =// Inv Order
                                    eslblLinearEmForce.Visibility =
                                    layoutControlItem166.Visibility =
                                    layoutControlItem165.Visibility =
                                    layoutControlItem167.Visibility =
                                    layoutControlItem168.Visibility =
                                    emptySpaceItem175.Visibility =
                                    layoutControlItem182.Visibility =
                                    eslblShowArrowsEMForce.Visibility =
                                    layoutControlItem192.Visibility =
                                    eslblScaleArrowsEMaF.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                btn1DYfittingEMagnForces.Visible =
                                  btnResEMForces_1D.Visible = false;
                                btn1DYfittingEMagnForces.Enabled =
                                  btnResEMForces_1D.Enabled = false;
                                // The chained assignment also clears chkShowArrowsEMForce.Checked,
                                // so arrows are switched off in EGS3A. The branch for the other
                                // modules re-enables the check box but does not re-check it.
                                eslblOrderTypeEMForce.Enabled =// Sorting type
                                  chkInvertSortEMagnForces.Enabled =
                                  eslblShowArrowsEMForce.TextVisible =
                                  chkShowArrowsEMForce.Checked =
                                  chkShowArrowsEMForce.Enabled = false;
                                // Mirrors the resize check above, but only for the single EMagnF
                                // resize box and its button. It uses != 0 instead of > 0, which
                                // gives the same result for a length. An ok list that exists but
                                // is empty again leaves both controls unchanged.
                                if (_app.ok != null)
                                {
                                    if (_app.ok.Count > 0)
                                    {
                                        if (_app.ok[0].Length != 0)
                                        {
                                            AU.SetEnableCtrl(txtResizeTD_EMagnForces, eslblTDMaxT_EMagnForces, true);
                                            btnResizeTD_EMagnForces.Enabled = true;
                                        }
                                        else
                                        {
                                            AU.SetEnableCtrl(txtResizeTD_EMagnForces, eslblTDMaxT_EMagnForces, false);
                                            btnResizeTD_EMagnForces.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    AU.SetEnableCtrl(txtResizeTD_EMagnForces, eslblTDMaxT_EMagnForces, false);
                                    btnResizeTD_EMagnForces.Enabled = false;
                                }
                            }
                            else
                            {
                                //0 Enable items
                                btnExportElements.Enabled = true;
                                // Outside EGS3A the export-all label and button are always
                                // disabled, whatever bEnable is.
                                eslblTDExpAllRefPts.Enabled =
                                    btnTDExpAllPts.Enabled = false;
                                AU.SetEnableCtrl(txtResMin, eslblDistribMin, true);
                                eslblResUM1.Enabled = true;
                                AU.SetEnableCtrl(txtResMax, eslblDistribMax, true);
                                eslblResUM2.Enabled = true;
                                eslblModOnly.Visibility =
                                    lciChkResOnlyModule.Visibility =
                                    eslblRealOnly.Visibility =
                                    lciChkResOnlyReal.Visibility =
                                    eslblImagOnly.Visibility =
                                    lciChkResOnlyImag.Visibility =
                                    eslblOrderType.Visibility =// Sorting type
                                    lblInvert.Visibility =// Inv Order
                                    lciChkInvertSort.Visibility =
                                    cmbOrderTypLci.Visibility =
                                    eslblLinear.Visibility =
                                    emptySpaceItem51.Visibility =
                                    lciBtn1DYfitting.Visibility =
                                    lciBtnRes_1D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                lciTxtResizeTDmax.Visibility =
                                    lciTxtResizeTDmin.Visibility =
                                    eslblTDMinT.Visibility =
                                    eslblTDMaxT.Visibility =
                                    lciBtnResizeTD.Visibility =
                                    eslblBtnResizeTD.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                eslblLinear.Enabled =
                                    btn1DYfitting.Visible =
                                    btnRes_1D.Visible =
                                    chkResOnlyModule.Enabled =
                                    chkResOnlyReal.Enabled =
                                    chkResOnlyImag.Enabled =
                                    eslblModOnly.Enabled =
                                    eslblRealOnly.Enabled =
                                    eslblImagOnly.Enabled =
                                    btn1DYfitting.Enabled =
                                    btnRes_1D.Enabled =
                                    eslblOrderType.Enabled =
                                    cmbOrderTyp.Enabled =
                                    lblInvert.Enabled =
                                    chkInvertSort.Enabled = true;
                                // Outside EGS3A the resize controls are hidden and also disabled,
                                // so they cannot act while they are out of view.
                                AU.SetEnableCtrl(txtResizeTDmax, eslblTDMaxT, false);
                                AU.SetEnableCtrl(txtResizeTDmin, eslblTDMinT, false);
                                btnResizeTD.Enabled = false;

                                //EMagnF
                                AU.SetEnableCtrl(txtEMagnForcesResMax, eslblMaxEMForce, true);
                                AU.SetEnableCtrl(txtEMagnForcesResMin, eslblMinEMForce, true);
                                eslblResEMagnForcesUM1.Enabled =
                                  eslblResEMagnForcesUM2.Enabled = true;
                                lciBtnResizeTD_EMagnForces.Visibility =
                                  eslblBtnResizeTD_EMagnForces.Visibility =
                                  eslblTDMaxT_EMagnForces.Visibility =
                                  eslblTDMinT_EMagnForces.Visibility =
                                  lciResizeTD_EMagnForces.Visibility =
                                  lciResizeTDmin_EMagnForces.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                lblInvertSortingEMForce.Visibility =// Inv Order
                                        eslblLinearEmForce.Visibility =
                                        eslblOrderTypeEMForce.Visibility =
                                        layoutControlItem166.Visibility =
                                        layoutControlItem165.Visibility =
                                        layoutControlItem167.Visibility =
                                        layoutControlItem168.Visibility =
                                        layoutControlItem182.Visibility =
                                        emptySpaceItem175.Visibility =
                                        layoutControlItem192.Visibility =
                                        eslblScaleArrowsEMaF.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                btn1DYfittingEMagnForces.Visible =
                                  btnResEMForces_1D.Visible =
                                  btn1DYfittingEMagnForces.Enabled =
                                  btnResEMForces_1D.Enabled =
                                  eslblOrderTypeEMForce.Enabled =// Sorting type
                                  chkInvertSortEMagnForces.Enabled =
                                  eslblShowArrowsEMForce.TextVisible =
                                  chkShowArrowsEMForce.Enabled = true;
                                // The EMagnF resize box and its button are disabled here together
                                // with their hidden layout items, matching the distribution resize
                                // controls above.
                                AU.SetEnableCtrl(txtResizeTD_EMagnForces, eslblTDMaxT_EMagnForces, false);
                                btnResizeTD_EMagnForces.Enabled = false;
                            }
                            // The distribution data is refreshed only on a transition to enabled,
                            // after the combos are populated and the module layout is applied.
                            if (bEnable) RefreshDistribData(true, false, "");
                        }
                        break;
                    case DBoxes.NetsSol:
                        // The NETS results group exists only for the EGS module. Its criteria,
                        // checks, tags and result types are reloaded each time it is enabled. For
                        // every other module it is disabled and hidden.
                        if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS)
                        {
                            grpNETSResults.Enabled = bEnable;
                            grpNETSResults.Expanded = bEnable;
                            grpNETSResults.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            if (bEnable)
                            {
                                RefreshCrit();
                                PopulateComboChck();
                                PopulateComboTag();
                                PopulateResNetsTypeCombo();
                            }
                        }
                        else
                        {
                            grpNETSResults.Enabled = false;
                            grpNETSResults.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        }
                        break; //Case DBoxes.NetsSol

                    case DBoxes.Shield:
                        // The Shield case handles EGS2A and the Shield_A case handles EGS3C. Both
                        // cases drive the same grpShield, so each case's else-branch leaves the
                        // group alone when the other shield module is active.
                        if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS2A)
                        {
                            grpShield.Enabled = bEnable;
                            grpShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            grpShield.Expanded = bEnable;
                            // The export items and the advanced-sheet items are set on every EGS2A
                            // call. The advanced-sheet check box is always disabled in this
                            // module.
                            lciShieldExport.Visibility =
                              esShieldExport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            eslblShieldAsolid.Visibility =
                              esShieldAcmb.Visibility =
                              eslblGetSheetAdv.Visibility =
                              lciGetSheetAdv.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            chkGetSheetAdv.Enabled = false;
                            // When the bound column is not the base section area column, the
                            // safety margin label gets its text and tooltip from the language
                            // resources and is then hidden together with its layout item.
                            if (_panelBindsShield.ColCode != AXGL.Default.Xgs2DShield_BaseSectionAreaID)
                            {
                                eslblSafetyMarg.Text = this._app.Lang.GetString(XLib.sCoil_Safety);
                                eslblSafetyMarg.OptionsToolTip.ToolTip = this._app.Lang.GetString(XLib.sSafetyMargHelp);
                                eslblSafetyMarg.Visibility =
                                  lciSafetyMarg.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                            // The result view items are switched only when enabling. On a disable
                            // call the export items stay visible from the lines above, and the
                            // Eriksson and result items keep their previous visibility.
                            if (bEnable)
                            {
                                // Calculation method 1 shows only the Eriksson view item; any
                                // other value shows the result item and the export items instead.
                                if (ShieldParams.CalcMethod == 1)//=1 Eriksson shield effectiveness method
                                {
                                    lciViewEriksson.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                    lciXglShieldResult.Visibility =
                                      esShieldExport.Visibility =
                                      lciShieldExport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                }
                                else // Xgslab shield effectiveness method
                                {
                                    lciViewEriksson.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                    lciXglShieldResult.Visibility =
                                      esShieldExport.Visibility =
                                      lciShieldExport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                }
                            }
                        }
                        else
                        {
                            // For modules other than EGS2A and EGS3C the shield group is disabled
                            // and hidden. For EGS3C it is left as the Shield_A case set it.
                            if (_app.Module != XGSLabGlobals.Enums.XGSLabModule.xgsEGS3C)
                            {
                                grpShield.Enabled = false;
                                grpShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                        }
                        break;// Case DBoxes.Shield

                    case DBoxes.Shield_A:
                        if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS3C)
                        {
                            // With a debugger attached, the group is enabled and expanded even
                            // when bEnable is false. The advanced-sheet check box still follows
                            // only bEnable.
                            grpShield.Enabled = bEnable || Debugger.IsAttached;
                            grpShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            grpShield.Expanded = bEnable || Debugger.IsAttached;
                            chkGetSheetAdv.Enabled = bEnable;
                            // All optional items are hidden first. The block below then shows the
                            // advanced-sheet, result and solid/combo items only when enabled or
                            // debugging, so a disable call leaves them hidden.
                            eslblGetSheetAdv.Visibility =
                              lciGetSheetAdv.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            lciViewEriksson.Visibility =
                              eslblViewEriksson.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            lciShieldExport.Visibility =
                              esShieldExport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            eslblScalePCloud.Visibility =
                              lciScalePCloud.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            // The point cloud scale editor is disabled on every EGS3C call. Its
                            // label and layout item are hidden in both paths.
                            txtScalePCloud.Enabled = false;  //always disable
                            if (bEnable || Debugger.IsAttached)
                            {
                                eslblGetSheetAdv.Visibility =
                                  lciGetSheetAdv.Visibility =
                                  lciXglShieldResult.Visibility =
                                  eslblShieldAsolid.Visibility =
                                  esShieldAcmb.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                // The point cloud scale items are hidden again after the show list
                                // above, so they stay out of view in every state.
                                eslblScalePCloud.Visibility =
                                  lciScalePCloud.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                        }
                        else
                        {
                            // For modules other than EGS3C and EGS2A the shield group is disabled
                            // and hidden. For EGS2A it is left as the Shield case set it.
                            if (_app.Module != XGSLabGlobals.Enums.XGSLabModule.xgsEGS2A)
                            {
                                grpShield.Enabled = false;
                                grpShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                        }
                        break; // Case DBoxes.Shield_A

                    case DBoxes.HarmImpedance:
                        // The harmonic impedance group exists only for EGS3A. Both reference point
                        // lookups are rebound to the current GPR items on every call, including
                        // disable calls.
                        if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.xgsEGS3A)
                        {
                            grpHarmonicImpedance.Enabled = bEnable;
                            grpHarmonicImpedance.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            grpHarmonicImpedance.Expanded = bEnable;
                            // Clearing DataSource before assigning the same GPR items list makes
                            // the lookup rebind. Without this, the editor may keep showing stale
                            // items after the results change.
                            cmbRefPtCurr.Properties.DataSource = null;
                            cmbRefPtCurr.Properties.DataSource = _app.Results.GprItems;
                            cmbRefPtCurr.Refresh();
                            cmbRefPtPot.Properties.DataSource = null;
                            cmbRefPtPot.Properties.DataSource = _app.Results.GprItems;
                            cmbRefPtPot.Refresh();
                        }
                        else
                        {
                            // Outside EGS3A the harmonic impedance group is disabled, hidden and
                            // collapsed, whatever bEnable is.
                            if (_app.Module != XGSLabGlobals.Enums.XGSLabModule.xgsEGS3A)
                            {
                                grpHarmonicImpedance.Enabled = false;
                                grpHarmonicImpedance.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                grpHarmonicImpedance.Expanded = false;
                            }
                        }
                        break; // Case DBoxes.HarmImpedance
                }
            }
            catch (Exception e)
            {
                // The new exception carries the box name followed directly by the original
                // message, with no separator between them. The original exception is not attached
                // as the inner exception, so its stack trace does not reach the caller.
                throw new ApplicationException("Activate project group box error for Box: " + oBox.ToString() + e.Message);
            }
        }
    }
}
