/*
 * Drives the AC magnetic-field (MF) and shield/fragmentation parts of the project panel. It
 * derives the colour-scale range from the stored AC MF field data for the chosen phasor part, and
 * keeps the radio items, level-editing layout items and check-combo filters in step with the
 * binding objects. It also binds the fragmentation and shield setting objects to their binding
 * sources and reacts to their property changes. The shield parameters and calculation region are
 * fetched once on first access and then cached. In the handlers, enablement is updated before the
 * range is recomputed.
 */
using A;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using PRIROBEXLibrary.Classes.Matrix;
using XGSLabData.db;
using ColSchema = A.ColorCode; // the shield/MF bindings hold their colour scheme (ColCode) as ColorCode
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace XGSLab.Controls {

    public partial class ProjectPanelControlEx : XtraUserControl {
        #region ResetMF

        /// <summary>
        /// Gathers every entry of the selected AC MF field component into fieldTotals, then scans
        /// it for extremes and stores them, scaled to working units, in FieldMax and FieldMin. The
        /// data always comes from _app.PostPro.FD_AC_MF; the area name only decides whether it is
        /// read at all.
        /// </summary>
        private void RefreshMaxrMinrMF_AC() {
            // Sentinels: any real value replaces them in the scan below, and if nothing is
            // gathered they survive and are turned into NaN when stored.
            double? maxValue = double.MinValue;
            double? minValue = double.MaxValue;

            List<CompactMatrixD> fieldTotals = new List<CompactMatrixD>();

            // Only records whose Name equals the current post-processing area are considered, so
            // this list is empty when no such area is selected.
            var areaRecords = _app.FilteredCachedObjs.PostPro.PpvAc.Where((x) => x.Name == _panelBinds._currPostProAreaMFAc).ToList();

            foreach (string name in areaRecords.Select((x) => x.Name).ToList()) {
                if (_app.PostPro.ResMultiAcMF.ContainsKey(name)) {
                    var item1 = _app.PostPro.FD_AC_MF.FieldNormal;
                    var item2 = _app.PostPro.FD_AC_MF.Field;
                    var item3 = _app.PostPro.FD_AC_MF.FieldX;
                    var item4 = _app.PostPro.FD_AC_MF.FieldY;
                    var item5 = _app.PostPro.FD_AC_MF.FieldZ;

                    // In normal-only mode just FieldNormal is read: Real and Imaginary pick those
                    // parts, and every other phasor part falls through to the magnitude.
                    if (_panelBindsAcMF.NormalOnly) {
                        switch (_panelBindsAcMF.PhasorPart) {
                            case A.PhasorPart.Real:
                                fieldTotals.AddRange(item1.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Real)));
                                break;
                            case A.PhasorPart.Imaginary:
                                fieldTotals.AddRange(item1.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Imaginary)));
                                break;
                            default:
                                fieldTotals.AddRange(item1.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Magnitude)));
                                break;
                        }
                    } else {
                        switch (_panelBindsAcMF.PhasorPart) {
                            // Undefined skips to the next name without adding anything, so with no
                            // other source the range ends up NaN.
                            case A.PhasorPart.Undefined: continue;
                            case A.PhasorPart.Magnitude:
                                fieldTotals.AddRange(item2.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Magnitude)));
                                break;
                            case A.PhasorPart.MagnitudeX:
                                fieldTotals.AddRange(item3.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Magnitude)));
                                break;
                            case A.PhasorPart.MagnitudeY:
                                fieldTotals.AddRange(item4.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Magnitude)));
                                break;
                            case A.PhasorPart.MagnitudeZ:
                                // The Z magnitude is used as is, like X and Y, so it is never
                                // negative.
                                fieldTotals.AddRange(item5.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Magnitude)));
                                break;
                            case A.PhasorPart.Real:
                                fieldTotals.AddRange(item2.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Real)));
                                break;
                            case A.PhasorPart.RealX:
                                fieldTotals.AddRange(item3.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Real)));
                                break;
                            case A.PhasorPart.RealY:
                                fieldTotals.AddRange(item4.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Real)));
                                break;
                            case A.PhasorPart.RealZ:
                                // The Z real and imaginary parts are negated, unlike X and Y.
                                fieldTotals.AddRange(item5.Select(item => new CompactMatrixD(item.Row, item.Column, -item.Value.Real)));
                                break;
                            case A.PhasorPart.Imaginary:
                                fieldTotals.AddRange(item2.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Imaginary)));
                                break;
                            case A.PhasorPart.ImaginaryX:
                                fieldTotals.AddRange(item3.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Imaginary)));
                                break;
                            case A.PhasorPart.ImaginaryY:
                                fieldTotals.AddRange(item4.Select(item => new CompactMatrixD(item.Row, item.Column, item.Value.Imaginary)));
                                break;
                            case A.PhasorPart.ImaginaryZ:
                                fieldTotals.AddRange(item5.Select(item => new CompactMatrixD(item.Row, item.Column, -item.Value.Imaginary)));
                                break;
                            // Any part not listed adds nothing for this name.
                            default:
                                break;
                        }
                    }
                }
            }

            // Plain min/max scan. For example, gathered values -2, 0.5 and 5 leave maxValue 5 and
            // minValue -2.
            foreach (var total in fieldTotals) {
                CompactMatrixD cmp = (total);

                if (cmp.Value > maxValue) {
                    maxValue = cmp.Value;
                }

                if (cmp.Value < minValue) {
                    minValue = cmp.Value;
                }
            }

            // An untouched sentinel means no data, giving NaN, and NaN stays NaN after scaling.
            // Otherwise, with values -2 and 5, FieldMax is 5 * SiToWu and FieldMin is -2 * SiToWu.
            _panelBindsAcMF.FieldMax = (maxValue == double.MinValue ? double.NaN : (double)maxValue) * UnitHelper.SiToWu;
            _panelBindsAcMF.FieldMin = (minValue == double.MaxValue ? double.NaN : (double)minValue) * UnitHelper.SiToWu;

            // Raised once after both limits are set, so bound editors refresh with a consistent
            // pair.
            _panelBindsAcMF.NotifyPropertyChanged();

        }

        /// <summary>
        /// The order matters: the radio items and selection are corrected first, so the range is
        /// computed for the phasor part that stays selected.
        /// </summary>
        private void chkOnlyNormalMF_CheckedChanged(object sender, EventArgs e) {
            SetMFNormalOnly(_app);
            RefreshMaxrMinrMF_AC();
        }

        /// <summary>
        /// Enables rdGrpMFAc items by their position x. In normal-only mode only items 0, 4 and 8
        /// can be enabled, and 4 and 8 are disabled too when cmbLinLogMFArea is at index 1.
        /// Otherwise items 0 to 3 are always enabled and every later item is disabled at that combo
        /// index. For example, normal-only with the combo at index 1 leaves only item 0 enabled.
        /// </summary>
        public void SetMFNormalOnly(IApplication aoApp) {

            int x = 0;
            foreach (RadioGroupItem item in rdGrpMFAc.Properties.Items) {
                if (_panelBindsAcMF.NormalOnly) {
                    if (x == 0 ||
                        x == 4 ||
                        x == 8) {
                        // Item 0 stays enabled whatever the combo shows, so normal-only mode
                        // always has at least one choice.
                        if (x != 0 && cmbLinLogMFArea.SelectedIndex == 1) {
                            item.Enabled = false;
                        } else {
                            item.Enabled = true;
                        }
                    } else {
                        item.Enabled = false;
                    }
                } else {
                    if (x == 0 ||
                        x == 1 ||
                        x == 2 ||
                        x == 3) {
                        item.Enabled = true;
                    } else {
                        if (cmbLinLogMFArea.SelectedIndex == 1) {
                            item.Enabled = false;
                        } else {
                            item.Enabled = true;
                        }
                    }
                }
                // x must advance for every item, enabled or not, because the rules above depend on
                // position.
                x++;
            }

            // Moves a selection that the loop just disabled back to item 0. Only the full-field
            // case is checked here; normal-only selections are left as they are.
            if (!_panelBindsAcMF.NormalOnly && cmbLinLogMFArea.SelectedIndex == 1) {
                if (rdGrpMFAc.SelectedIndex != 0 &&
                    rdGrpMFAc.SelectedIndex != 1 &&
                    rdGrpMFAc.SelectedIndex != 2 &&
                    rdGrpMFAc.SelectedIndex != 3) {
                    rdGrpMFAc.SelectedIndex = 0;
                    rdGrpMFAc.Refresh();
                }
            }
        }

        /// <summary>
        /// Before the popup opens, each item's check state is copied from the Enabled flag of the
        /// record with the same name. Items with no matching record keep their current state, and
        /// nothing happens while no project context exists.
        /// </summary>
        private void chkcmbEnabledAcMF_QueryPopUp(object sender, CancelEventArgs e) {
            if (_app?.Project?.ctx == null) { return; }


            foreach (CheckedListBoxItem item in chkcmbEnabledAcMF.Properties.Items) {
                var id = _acRecordsMF.FirstOrDefault((x) => x.Name == item.Value);
                if (id != null) {
                    item.CheckState = id.Enabled == true ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Rebinds the combo from scratch: items and bindings are cleared and the data source is
        /// nulled before a new BindingSource over _acRecordsMF is set. The edit value is then set
        /// to the whole list.
        /// </summary>
        private void chkcmbEnabledAcMF_SetBind() {
            chkcmbEnabledAcMF.Properties.Items.Clear();
            chkcmbEnabledAcMF.DataBindings.Clear();
            chkcmbEnabledAcMF.Properties.DataSource = null;
            chkcmbEnabledAcMF.Properties.DataSource = new BindingSource(_acRecordsMF, "");
            chkcmbEnabledAcMF.SetEditValue(_acRecordsMF);
        }

        /// <summary>
        /// Unlike the Enabled combo, an item with no matching record, or with _acRecordsMF null, is
        /// forced to Unchecked. A matched item follows its record's Selected flag.
        /// </summary>
        private void chkcmbPlotFilterMF_QueryPopUp(object sender, CancelEventArgs e) {
            if (_app?.Project?.ctx == null) { return; }

            foreach (CheckedListBoxItem item in chkcmbPlotFilterMF.Properties.Items) {
                var id = _acRecordsMF?.FirstOrDefault((x) => x.Name == item.Value);

                item.CheckState = id == null ? CheckState.Unchecked : CheckState.Checked;
                if (id != null) {
                    item.CheckState = id.Selected == true ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }

        public void RefreshFilteredAreaNamesAcMF() {
            // Returns when the scheduler is on and also when _app is null, because the null result
            // falls back to true.
            if (_app?.Properties.Scheduler.On ?? true) {
                return;
            }
            chkcmbPlotFilterMF_SetBind();
        }

        private void chkcmbPlotFilterMF_SetBind() {
            // An inner join that keeps records whose name has results in ResMultiAcMF, in
            // _acRecordsMF order. For example, records A, B and C with results only for A and C
            // give [A, C].
            var existingAreas = _app.PostPro.ResMultiAcMF.Keys.ToList();

            var filteredList = _acRecordsMF.Join(
                existingAreas,
                record => record.Name,
                layer => layer,
                (record, layer) => record).ToList();

            // Same rebuild sequence as the Enabled combo, but over the filtered list, so areas
            // without results are not offered.
            chkcmbPlotFilterMF.Properties.Items.Clear();
            chkcmbPlotFilterMF.DataBindings.Clear();
            chkcmbPlotFilterMF.Properties.DataSource = null;
            chkcmbPlotFilterMF.Properties.DataSource = new BindingSource(filteredList, "");
            chkcmbPlotFilterMF.SetEditValue(filteredList);
        }

        #endregion

        /// <summary>
        /// With the LOCAL colour scheme, a warning is shown, the level-editing layout items are
        /// revealed and the lin/log combo is disabled. Any other scheme hides those items and
        /// enables the combo again.
        /// </summary>
        private void cmbColModeMF_TextChanged(object sender, EventArgs e) {
            if (_panelBindsAcMF.ColCode == ColSchema.LOCAL) {
                A.MainWindow.Messages.O(A.MessageKind.Warning, "LVL_YET", _app.Lang.O(150257), false);
                eslblLevelsMF.Visibility = LayoutVisibility.Always;
                lycAddLevelMF.Visibility = LayoutVisibility.Always;
                espLevelMF1.Visibility = LayoutVisibility.Always;
                lcyNewLevelMF.Visibility = LayoutVisibility.Always;
                lcyRemoveLevelMF.Visibility = LayoutVisibility.Always;
                lcyEraseLevelsMf.Visibility = LayoutVisibility.Always;
                lcyCustLevelsMF.Visibility = LayoutVisibility.Always;
                cmbLinLogMFArea.Enabled = false;

            } else {
                eslblLevelsMF.Visibility = LayoutVisibility.Never;
                lycAddLevelMF.Visibility = LayoutVisibility.Never;
                espLevelMF1.Visibility = LayoutVisibility.Never;
                lcyNewLevelMF.Visibility = LayoutVisibility.Never;
                lcyRemoveLevelMF.Visibility = LayoutVisibility.Never;
                lcyEraseLevelsMf.Visibility = LayoutVisibility.Never;
                lcyCustLevelsMF.Visibility = LayoutVisibility.Never;
                cmbLinLogMFArea.Enabled = true;
            }

            // Uses ColCode and the level count stored in the application's AC MF settings, not the
            // panel binding, to decide the state of btnXglAreaMF.
            EnableViewWhenLevels(_app.Properties.Gui.AcMF.ColCode, _app.Properties.Gui.AcMF.Levels.Count, btnXglAreaMF, true);
        }

        #region Fragmentation

        /// <summary>
        /// Returns null if the application, its properties or its Gui settings are missing, so
        /// callers check for null first.
        /// </summary>
        private A.SRX _panelBindsFragm {
            get => _app?.Properties?.Gui?.Fragmentation;
        }

        private A.ZRX _panelBindsShield {
            get => _app?.Properties?.Gui?.Shield;
        }

        /// <summary>
        /// Fetched once and cached in _shieldParams. A null result is reported and not cached, so
        /// the next access tries again. The handler is removed before it is added, so a fetch never
        /// leaves two subscriptions.
        /// </summary>
        private ShieldParams ShieldParams {
            get {
                if (_shieldParams == null) {
                    _shieldParams = _app?.CurrShieldParamsByIdx();

                    if (_shieldParams != null) {
                        _shieldParams.PropertyChanged -= ShieldParams_PropertyChanged;
                        _shieldParams.PropertyChanged += ShieldParams_PropertyChanged;
                        bsShieldParams.DataSource = _shieldParams;
                        bsShieldParams.ResetBindings(false);
                    } else {
                        _app?.O("No Shield Data", false);
                    }
                }
                return _shieldParams;
            }
        }

        /// <summary>
        /// Same lazy pattern as ShieldParams, for the shield calculation region bound to
        /// bsCalcRegionShield.
        /// </summary>
        private CalcRegion ShieldRegion {
            get {
                if (_shieldRegion == null) {
                    _shieldRegion = _app?.CurrCalcRegionByIdx(TARGET_TYPE.SHIELDS_3D, 4);
                    if (_shieldRegion != null) {
                        _shieldRegion.PropertyChanged -= ShieldRegion_PropertyChanged;
                        _shieldRegion.PropertyChanged += ShieldRegion_PropertyChanged;
                        bsCalcRegionShield.DataSource = _shieldRegion;
                        bsCalcRegionShield.ResetBindings(false);
                    } else {
                        _app?.O("No Shield Calc Region", false);
                    }
                }
                return _shieldRegion;
            }
        }

        /// <summary>
        /// Does nothing when the fragmentation settings are missing. Removing the handler before
        /// adding it keeps repeated calls from stacking handlers.
        /// </summary>
        private void InitFragmBinds() {
            if (_panelBindsFragm == null) { return; }

            bsFragData.DataSource = _panelBindsFragm;
            bsFragData.ResetBindings(false);

            _panelBindsFragm.PropertyChanged -= PanelBindsFragm_PropertyChanged;
            _panelBindsFragm.PropertyChanged += PanelBindsFragm_PropertyChanged;
        }

        /// <summary>
        /// Same pattern as InitFragmBinds for the shield settings object.
        /// </summary>
        private void InitShieldBinds() {
            if (_panelBindsShield == null) { return; }

            bsShield.DataSource = _panelBindsShield;
            bsShield.ResetBindings(false);

            _panelBindsShield.PropertyChanged -= PanelBindsShield_PropertyChanged;
            _panelBindsShield.PropertyChanged += PanelBindsShield_PropertyChanged;

        }

        /// <summary>
        /// A change of colour method or ColCode is checked against the shield parameters: with
        /// CalcMethod 1, the scheme is forced to NONE. The safety-margin label and field are shown
        /// only for GLOBAL_LIMITS.
        /// </summary>
        private void PanelBindsShield_PropertyChanged(object sender, PropertyChangedEventArgs e) {

            switch (e.PropertyName) {
                case ColMethod.PROPERTY_NAME:
                case "ColCode":
                    // Reading ShieldParams here may fetch and bind the parameters for the first
                    // time.
                    if (ShieldParams?.CalcMethod == 1) {
                        _panelBindsShield.ColCode = ColSchema.NONE;
                    }
                    bool SM = _panelBindsShield.ColCode == ColSchema.GLOBAL_LIMITS;
                    eslblSafetyMarg.Visibility = SM ? LayoutVisibility.Always : LayoutVisibility.Never;
                    lciSafetyMarg.Visibility = SM ? LayoutVisibility.Always : LayoutVisibility.Never;
                    break;
            }
        }

        private void PanelBindsFragm_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
                case "BhFilter":
                case "BhMethod":
                    // A change of filter or method resets to the global setting and sets the
                    // global level (-1) to the current fragmentation level before it is applied.
                    _panelBindsFragm.UseGlobalSet = true;
                    _panelBindsFragm.Levels.SetLevel(-1, _panelBindsFragm.FragmLevel);
                    // Applied only after UseGlobalSet and the global level have been set, so the
                    // new level uses them.
                    SetFragmentationLevel(null);
                    break;

                case "DesiredElems":
                    // Only warns when the desired element count exceeds half of the license size
                    // limit; the value itself is kept. For example, with a limit of 10000, a
                    // request of 5001 warns and 5000 does not.
                    if (_panelBindsFragm.DesiredElems > (_app.PrLic.SizeLimit / 2)) {
                        MsgBox.Show(_app.Lang.O(151302));
                    }
                    break;

                default:
                    break;
            }
        }



        #endregion
    }
}
