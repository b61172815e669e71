/*
 * Decides which touch-and-step and line magnetic-field group boxes of the project panel are
 * enabled, expanded and populated. It does this through three ActivateGroupBox overloads, each
 * switching on a box enum plus an enable flag. The two touch-and-step overloads return early
 * without a project context, and all three return while the scheduler is on. When a touch-and-step
 * results box is enabled, the selected standard picks the default voltage criterion, which is
 * written into the shared bindings (_currPpvLc or _panelBindsAcTV) and followed by SaveChanges;
 * the module picks the reference-type items and whether static or time-domain result controls
 * apply. Disabling a line results box clears the matching ready flag on _app.Calc, and exceptions
 * inside each try block are logged, not rethrown.
 */
using DevExpress.XtraEditors.Controls;
using XGSLab.Forms;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using dxE = DevExpress.XtraEditors;
using XGSLab.Properties;

using XGSLabGlobals;
using XGSLabGlobals.Enums;
using DevExpress.XtraLayout.Utils;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using XGSLab.Controls;
using GridLookUpEdit = DevExpress.XtraEditors.GridLookUpEdit;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        #region Methods
                
        /// <summary>
        /// Line touch-and-step overload: LineCalculation toggles the input group, Results
        /// configures the result controls for the current standard, module and soil; any other
        /// LineBoxesTSV value passes through the switch after soil and _currStandard have been read
        /// and changes no control.
        /// </summary>
        public void ActivateGroupBox(LineBoxesTSV oBox, bool bEnable)
        {
            try
            {
                // Without a project context there is nothing to bind, so the call does nothing;
                // the null-conditional chain also covers a null _app or Project.
                if (_app?.Project?.ctx is null)
                {
                    return;
                }

                // Returns while the scheduler is on; the ?? true makes a missing _app count as on,
                // so the method never proceeds without it.
                if (_app?.Properties.Scheduler.On ?? true)
                {
                    return;
                }

                // Soil parameters are read once up front; only the Results branch uses rhos and hs
                // below to decide whether the surface covering option applies.
                var soil = _app.GetSoilParameters();

                // Caches the selected touch-and-step standard in _currStandard; every standard
                // comparison below reads this field, so it must be set before the switch.
                _currStandard = (Standard)SelectedStd.TSV;

                switch (oBox)
                {
                    case LineBoxesTSV.LineCalculation:
                        {
                            // Expanded follows the flag on every call, while the Enabled change
                            // and the rebinding happen only when the state actually flips, so
                            // repeated calls with the same flag do not rebind the LineTSV page.
                            grpLC.Expanded = bEnable;

                            if (grpLC.Enabled != bEnable)
                            {
                                grpLC.Enabled = bEnable;
                                this.RefreshBinds(PanelPages.LineTSV);
                            }

                            // The fast option is hidden for a uniform soil model and shown for any
                            // other layering.
                            lciLcTsvFast.Visibility = _app.SoilModelLayer == EnumSoilLayers.Uniform
                                                              ? LayoutVisibility.Never
                                                              : LayoutVisibility.Always;
                            break;
                        }
                    case LineBoxesTSV.Results:
                        {
                            // Set to true when the results box is disabled and false when it is
                            // enabled.
                            _isChangedLcTsvPar = !bEnable;
                            grpLC1.Enabled = bEnable;
                            grpLC1.Expanded = bEnable;

                            // Resets the reference type to the first entry before the combo may be
                            // refilled; the Electrode_Static branch sets it again after refilling.
                            if (bEnable)
                                cmbRefTypLc.SelectedIndex = 0;

                            if (bEnable)
                            {
                                string[] items;

                                // The save button starts disabled each time the results box is
                                // enabled.
                                btnSaveAsLCRes.Enabled = false;

                                // ENEL 1964 and NFC 15-100 allow only the UtsUss criterion: the
                                // Ut/Us checkbox is locked off with no tooltip, chLC2 is checked,
                                // and the flags are written before SaveChanges. For example, with
                                // NFC_15_100 selected, lc_p_flag_ustuss becomes true and
                                // lc_p_flag_utus false.
                                if (_currStandard == Standard.ENEL_1964_July_1992 || _currStandard == Standard.NFC_15_100)
                                {
                                    chLC1.Enabled = false;
                                    chLC1.Checked = false;
                                    eslblLcUtUs.Enabled = false;
                                    eslblLcUtUs.OptionsToolTip.ToolTip = "";

                                    chLC2.Checked = true;
                                    eslblLcUtsUss.Enabled = true;
                                    // Entities returns this control, so Entities.Info.Module is
                                    // the same module value the later checks read as Info.Module.
                                    eslblLcUtsUss.OptionsToolTip.ToolTip = _app.BL.PagesMng.Traduci(StringID.EnelToolTip, Entities.Info.Module, _currStandard);


                                    _currPpvLc.lc_p_flag_ustuss = true;
                                    _currPpvLc.lc_p_flag_utus = false;
                                    SaveChanges();
                                }
                                else if (_currStandard == Standard.CEI_EN_50522_2010 || _currStandard == Standard.IEEE_Std_80_2000 ||
                                    _currStandard == Standard.IEEE_Std_80_2013 || _currStandard == Standard.IEC_60479_1_2005 ||
                                    _currStandard == Standard.BS_7671_2018_Amd2_2022)
                                {
                                    // For CEI EN 50522, both IEEE 80 editions, IEC 60479-1 and BS
                                    // 7671 the Ut/Us criterion is the default, offered only
                                    // outside Line_Magnetic_Fields, where its checkbox stays
                                    // disabled and unchecked. Standards outside both lists leave
                                    // these checkboxes and flags as they were.
                                    if (Info.Module != (int)XGSLabModule.Line_Magnetic_Fields)
                                    {
                                        chLC1.Enabled = true;
                                        chLC1.Checked = true;
                                        eslblLcUtUs.Enabled = true;
                                    }
                                    else
                                    {
                                        chLC1.Enabled = false;
                                        chLC1.Checked = false;
                                        eslblLcUtUs.Enabled = false;    
                                    }
                                    // The tooltips swap relative to the branch above: the Ut/Us
                                    // label takes the EnelToolTip text and the UtsUss label the
                                    // NoEnelToolTip text.
                                    eslblLcUtUs.OptionsToolTip.ToolTip = _app.BL.PagesMng.Traduci(StringID.EnelToolTip, Entities.Info.Module, _currStandard);

                                    chLC2.Enabled = true;
                                    chLC2.Checked = false;
                                    eslblLcUtsUss.Enabled = true;
                                    eslblLcUtsUss.OptionsToolTip.ToolTip = _app.BL.PagesMng.Traduci(StringID.NoEnelToolTip, Entities.Info.Module, _currStandard);

                                    // Ut/Us becomes the stored default, lc_p_flag_utus true and
                                    // lc_p_flag_ustuss false, followed by SaveChanges as in the
                                    // branch above.
                                    _currPpvLc.lc_p_flag_ustuss = false;
                                    _currPpvLc.lc_p_flag_utus = true;
                                    SaveChanges();
                                }

                                // Electrode_Static offers three reference types;
                                // Electrode_Transient and Electrode_Frequency add a fourth
                                // combining initial and final points. Any other module keeps the
                                // combo's existing items.
                                if (Info.Module == (int)XGSLabModule.Electrode_Static)
                                {
                                    items = new[]
                                    {
                                        _app.BL.PagesMng.Traduci(StringID.SenzaRif,Info.Module, _currStandard),
                                        _app.BL.PagesMng.Traduci(StringID.PuntoIniziale,Info.Module, _currStandard),
                                        _app.BL.PagesMng.Traduci(StringID.PuntoFinale,Info.Module, _currStandard)
                                    };

                                    /* Line Calc string */
                                    ComboHelper.FillItems(cmbRefTypLc, items);
                                    // The injection-reference combo is activated and its points
                                    // refreshed after the items are filled, then the reference
                                    // type is reset to the first entry again because refilling
                                    // replaced the items.
                                    ActivateComboBox(numInjRifLc, lblInjrif, true);
                                    RefreshInjPointsLcAcTSV(false, true);
                                    cmbRefTypLc.SelectedIndex = 0;
                                }
                                else if (Info.Module == (int)XGSLabModule.Electrode_Transient || Info.Module == (int)XGSLabModule.Electrode_Frequency)
                                {
                                    items = new[]
                                    {
                                        _app.BL.PagesMng.Traduci(StringID.SenzaRif,Info.Module, _currStandard),
                                        _app.BL.PagesMng.Traduci(StringID.PuntoIniziale,Info.Module, _currStandard),
                                        _app.BL.PagesMng.Traduci(StringID.PuntoFinale,Info.Module, _currStandard),
                                        _app.BL.PagesMng.Traduci(StringID.PuntoIniziale_e_Finale,Info.Module, _currStandard)
                                    };

                                    /* Line Calc string */
                                    ComboHelper.FillItems(cmbRefTypLc, items);

                                    // The injection-reference combo is activated and refreshed
                                    // only while both _app.KN and _app.WN are false; otherwise it
                                    // is left as it was.
                                    if (!_app.KN && !_app.WN)
                                    {
                                        ActivateComboBox(numInjRifLc, lblInjrif, true);
                                        RefreshInjPointsLcAcTSV(false, true);
                                    }
                                }

                                // All three result view buttons start disabled; the branch below
                                // re-enables only the one that fits the module.
                                btnViewTSV_LC_Res.Enabled = false;
                                btnViewTSV_LC_TD_Res_L.Enabled = false;
                                btnViewTSV_LC_TD_Res_P.Enabled = false;

                                // Outside Line_Magnetic_Fields only the static result view is
                                // offered: the radio group and btnViewTSV_LC_Res are enabled and
                                // every time-domain and animation control is disabled.
                                if (Info.Module != (int)XGSLabModule.Line_Magnetic_Fields)
                                {
                                    rdGrpTsvLc.Enabled = true;
                                    btnViewTSV_LC_TD.Enabled = false;
                                    eslblTD_TSV_LC_P.Enabled = false;
                                    eslblTD_TSV_LC_L.Enabled = false;
                                    eslblLcTsvTime.Enabled = false;
                                    cmbTime_TSV_LC.Enabled = false;
                                    eslblLacTsvMaxT.Enabled = false;
                                    txtResizeTD_LC_TSV.Enabled = false;
                                    eslblLcTsvAnim.Enabled = false;
                                    btnAnimTSVx1.Enabled = false;
                                    btnSaveAsLCRes_TD.Enabled = false;
                                    btnSaveAsPtRes_TD.Enabled = false;
                                    btnAnimRestart.Enabled = false;
                                    cmbSpeed.Enabled = false;
                                    eslblTsvSpeed.Enabled = false;
                                    eslblTsvPauseRes.Enabled = false;
                                    eslblLcTsvSetPt.Enabled = false;
                                    btnAnimStop.Enabled = false;
                                    btnViewTSV_LC_Res.Enabled = true;
                                }
                                else
                                {
                                    // Line_Magnetic_Fields uses the time-domain view instead: the
                                    // static radio group and result button are disabled, while the
                                    // time, resize, animation, speed and time-domain save controls
                                    // are enabled.
                                    rdGrpTsvLc.Enabled = false;
                                    chLC1.Enabled = true;
                                    chLC2.Enabled = true;
                                    eslblTD_TSV_LC_P.Enabled = true;
                                    eslblTD_TSV_LC_L.Enabled = true;
                                    eslblLcTsvTime.Enabled = true;
                                    cmbTime_TSV_LC.Enabled = true;
                                    // The time combo is cleared before AddRange so repeated
                                    // activation does not duplicate entries; its items are the
                                    // elements of _app.ox.
                                    cmbTime_TSV_LC.Properties.Items.Clear();
                                    cmbTime_TSV_LC.Properties.Items.AddRange(_app.ox);
                                    // The maximum-time box is prefilled with the last element of
                                    // _app.ox, e.g. a five-element array yields ox[4]; an empty
                                    // array throws here and the catch below logs it.
                                    txtResizeTD_LC_TSV.Text = _app.ox[_app.ox.GetLength(0) - 1].ToString();
                                    eslblLacTsvMaxT.Enabled = true;
                                    txtResizeTD_LC_TSV.Enabled = true;
                                    btnViewTSV_LC_TD.Enabled = true;
                                    eslblLcTsvAnim.Enabled = true;
                                    btnAnimTSVx1.Enabled = true;
                                    btnSaveAsLCRes_TD.Enabled = true;
                                    btnSaveAsPtRes_TD.Enabled = true;
                                    btnAnimRestart.Enabled = true;
                                    btnAnimStop.Enabled = true;
                                    cmbSpeed.Enabled = true;
                                    // The speed combo starts at its first entry.
                                    cmbSpeed.SelectedIndex = 0;
                                    eslblTsvSpeed.Enabled = true;
                                    eslblTsvPauseRes.Enabled = true;
                                    eslblLcTsvSetPt.Enabled = true;

                                    // The reference type combo is disabled and both _app.KN and
                                    // _app.WN are cleared, so the check that follows always passes
                                    // and the injection-reference combo is activated and
                                    // refreshed.
                                    cmbRefTypLc.Enabled = false;
                                    _app.KN = false;
                                    _app.WN = false;

                                    btnViewTSV_LC_Res.Enabled = false;

                                    if (!_app.KN && !_app.WN)
                                    {
                                        ActivateComboBox(numInjRifLc, lblInjrif, true);
                                        RefreshInjPointsLcAcTSV(false, true);
                                    }
                                }

                                // The surface covering option needs a positive rhos and a positive
                                // hs: e.g. rhos 3000 with hs 0.1 enables it and restores its
                                // checked state from _currPpvLc.lc_p_SCL, while rhos 3000 with hs
                                // 0 fails the inner test and the next block disables and unchecks
                                // it.
                                if (soil.rhos > 0)
                                {
                                    if (soil.hs > 0)
                                    {
                                        eslblLcScl.Enabled = true;
                                        chLcovering.Enabled = true;
                                        chLcovering.Checked = _currPpvLc.lc_p_SCL;
                                    }
                                }
                                // This is the exact complement of the two tests above, so exactly
                                // one of the two blocks applies on every call.
                                if (soil.rhos <= 0 || soil.hs <= 0)
                                {
                                    eslblLcScl.Enabled = false;
                                    chLcovering.Enabled = false;
                                    chLcovering.Checked = false;
                                }
                            }
                            else
                            {
                                // Disabling the results box clears _app.Calc.LineCalcTSVOK; no
                                // other control in the box is reset here.
                                _app.Calc.LineCalcTSVOK = false;
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the body is logged with this control's name and swallowed, so
                // callers never see a failure; controls changed before the throw keep their new
                // state.
                _app.BL.Log.Error(this.GetName().O(StrId._0__1_____), ex);
            }
        }

        /// <summary>
        /// Area touch-and-step overload: AreaCalculation toggles inputs, EarthSurfacePotential
        /// toggles plot and result controls, TouchAndStepVoltages configures criteria and reference
        /// types. Unlike the line overload, its guard checks sit outside the try block.
        /// </summary>
        public void ActivateGroupBox(AreaBoxesTSV oBox, bool enable)
        {
            string[] items;

            if (_app?.Project?.ctx is null)
            {
                return;
            }

            // After the context check _app is known to be non-null, so no null-conditional is
            // needed here.
            if (_app.Properties.Scheduler.On)
            {
                return;
            }

            try
            {
                // The limits list is read before the switch for every box; only the
                // TouchAndStepVoltages case uses it, through Any, its first entry and the covering
                // fields.
                var limits = A.YB.ksl(_app);

                _currStandard = (Standard)SelectedStd.TSV;

                switch (oBox)
                {
                    case AreaBoxesTSV.AreaCalculation:
                        {
                            grpAC.Expanded = enable;

                            // The strip group and the area group change together, and the AreaTSV
                            // page is rebound only when the area group's enabled state flips;
                            // Expanded follows the flag every time.
                            if (grpAC.Enabled != enable)
                            {
                                grpStripAcTSV.Enabled = enable;
                                grpAC.Enabled = enable;
                                this.RefreshBinds(PanelPages.AreaTSV);
                            }

                            // As in the line case, the fast option is hidden for uniform soil and
                            // shown otherwise.
                            lciAcTsvFast.Visibility = _app.SoilModelLayer == EnumSoilLayers.Uniform
                                                              ? LayoutVisibility.Never
                                                              : LayoutVisibility.Always;
                            break;
                        }
                    case AreaBoxesTSV.EarthSurfacePotential:
                        {
                            // The plot filter group, the potential result group and its save
                            // button all follow the flag, with no further checks.
                            grpPlotFilterTSV.Enabled = enable;
                            grpPlotFilterTSV.Expanded = enable;
                            grpACESP.Enabled = enable;
                            grpACESP.Expanded = enable;
                            btnSaveAsACRes.Enabled = enable;
                            break;
                        }
                    case AreaBoxesTSV.TouchAndStepVoltages:
                        {
                            grpACTSV.Enabled = enable;
                            grpACTSV.Expanded = enable;

                            // Disabling ends here after collapsing the group; when enabling, the
                            // reference type starts at the first entry. Because of this early
                            // return, enable is always true inside the later if (enable) block.
                            if (enable)
                            {
                                cmbRefTypAc.SelectedIndex = 0;
                            }
                            else return;


                            // Further setup needs at least one limit entry and a standard index
                            // other than -1, and then nonzero el_Ustp and el_Ussp on the first
                            // entry; failing either test leaves the group expanded with plot
                            // buttons, criteria and reference items unchanged.
                            if (limits.Any() && (int)_currStandard != -1)
                            {
                                if (limits[0].el_Ustp != 0 && limits[0].el_Ussp != 0)
                                {
                                    /* Activate Plots buttons */
                                    ActivatePlotButtonAcSV(true);

                                    if (enable)
                                    {
                                        // A nonzero covering value in any entry enables the
                                        // covering checkbox, left unchecked. When that test fails
                                        // every covering value is zero, so the All test holds and
                                        // the controls are disabled and unchecked regardless of
                                        // _app.qp.
                                        if (limits.Any(i => i.el_Ustp_cov != 0 || i.el_Ussp_cov != 0))
                                        {
                                            eslblAcScl.Enabled = true;
                                            chAcovering.Enabled = true;
                                            chAcovering.Checked = false;
                                        }
                                        else if (limits.All(i => i.el_Ustp_cov <= 0 && i.el_Ussp_cov <= 0) || !_app.qp)
                                        {
                                            eslblAcScl.Enabled = false;
                                            chAcovering.Enabled = false;
                                            chAcovering.Checked = false;
                                        }

                                        // Undefined is grouped with ENEL and NFC here, so a
                                        // missing standard falls back to the Ust/Uss criterion:
                                        // chACUs is checked and _panelBindsAcTV gets IsUstuss true
                                        // and IsUtus false before SaveChanges.
                                        if (_currStandard == Standard.ENEL_1964_July_1992 ||
                                            _currStandard == Standard.NFC_15_100 ||
                                            _currStandard == Standard.Undefined)
                                        {
                                            chACU.Enabled = false;
                                            eslblAcUtUs.Enabled = false;
                                            eslblAcUtUs.OptionsToolTip.ToolTip = "";
                                            eslblAcUstUss.Enabled = true;
                                            eslblAcUstUss.OptionsToolTip.ToolTip = _app.BL.PagesMng.Traduci(StringID.EnelToolTip, Info.Module, _currStandard);

                                            chACUs.Checked = true;
                                            _panelBindsAcTV.IsUstuss = true;
                                            _panelBindsAcTV.IsUtus = false;
                                            SaveChanges();

                                        }
                                        else if (_currStandard == Standard.CEI_EN_50522_2010 || _currStandard == Standard.IEEE_Std_80_2000 ||
                                            _currStandard == Standard.IEEE_Std_80_2013 || _currStandard == Standard.IEC_60479_1_2005 ||
                                            _currStandard == Standard.BS_7671_2018_Amd2_2022)
                                        {
                                            // The other listed standards enable both criteria,
                                            // check Ut/Us and store IsUtus true and IsUstuss
                                            // false; standards outside both lists keep the current
                                            // state.
                                            chACU.Enabled = true;
                                            eslblAcUtUs.Enabled = true;
                                            eslblAcUtUs.OptionsToolTip.ToolTip = _app.BL.PagesMng.Traduci(StringID.EnelToolTip, Info.Module, _currStandard);
                                            eslblAcUstUss.Enabled = true;
                                            eslblAcUstUss.OptionsToolTip.ToolTip = _app.BL.PagesMng.Traduci(StringID.NoEnelToolTip, Info.Module, _currStandard);

                                            chACU.Checked = true;
                                            _panelBindsAcTV.IsUstuss = false;
                                            _panelBindsAcTV.IsUtus = true;
                                            SaveChanges();
                                        }

                                        // Reference-type items follow the line case but use point
                                        // and line labels: three for static, four for transient
                                        // and frequency, none changed for other modules.
                                        if (Info.Module == (int)XGSLabModule.Electrode_Static)
                                        {
                                            items = new[]
                                            {
                                                _app.BL.PagesMng.Traduci(StringID.SenzaRif,Info.Module, _currStandard),
                                                _app.BL.PagesMng.Traduci(StringID.PuntoCorrente,Info.Module, _currStandard),
                                                _app.BL.PagesMng.Traduci(StringID.RettaCorrente,Info.Module, _currStandard)
                                            };
                                            ComboHelper.FillItems(cmbRefTypAc, items);
                                            ActivateComboBox(numInjRifAc, lblInjrif1, true);
                                            RefreshInjPointsLcAcTSV(false, true);

                                            // The all-points and all-elements reference labels are
                                            // disabled for static and enabled for transient and
                                            // frequency.
                                            lblallrif1.Enabled = false;
                                            lblallElAsRif1.Enabled = false;
                                        }
                                        else if (Info.Module == (int)XGSLabModule.Electrode_Transient ||
                                            Info.Module == (int)XGSLabModule.Electrode_Frequency)
                                        {
                                            items = new[]
                                            {
                                                _app.BL.PagesMng.Traduci(StringID.SenzaRif,Info.Module, _currStandard),
                                                _app.BL.PagesMng.Traduci(StringID.PuntoCorrente,Info.Module, _currStandard),
                                                _app.BL.PagesMng.Traduci(StringID.RettaCorrente,Info.Module, _currStandard),
                                                _app.BL.PagesMng.Traduci(StringID.PuntoCorrente_e_Retta,Info.Module, _currStandard)
                                            };
                                            ComboHelper.FillItems(cmbRefTypAc, items);

                                            lblallrif1.Enabled = true;
                                            lblallElAsRif1.Enabled = true;

                                            // The injection-reference combo is active only when
                                            // neither all elements nor all points is selected;
                                            // otherwise it is deactivated and its points are not
                                            // refreshed.
                                            if (!_panelBindsAcTV.IsAllElements && !_panelBindsAcTV.IsAllPoints)
                                            {
                                                ActivateComboBox(numInjRifAc, lblInjrif1, true);
                                                RefreshInjPointsLcAcTSV(false, true);
                                            }
                                            else
                                            {
                                                ActivateComboBox(numInjRifAc, lblInjrif1, false);
                                            }
                                        }

                                        // The touch-and-step values are recomputed immediately
                                        // only when the injection-reference editor holds text that
                                        // parses as an integer; the parsed value itself is not
                                        // used here.
                                        if (int.TryParse(numInjRifAc.EditValue.ToString(), out var result))
                                        {
                                            this.ComputeTSVOnTheFly();
                                        }
                                    }
                                }
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Logged with the control's name and swallowed, as in the line overload.
                _app.BL.Log.Error(this.GetName().O(StrId._0__1_____), ex);
            }
        }
        /// <summary>
        /// Magnetic-field line overload. It has no project-context check; a null _app or a running
        /// scheduler returns early through the ?? true.
        /// </summary>
        public void ActivateGroupBox(LineBoxesM oBox, bool bEnable)
        {
            if (_app?.Properties.Scheduler.On ?? true) return;

            // In the Ground2 soil zone every box is forced onto the disabled path, whatever the
            // caller passed.
            if (_app.SoilModelZone == EnumSoilZones.Ground2) bEnable = false;

            try
            {
                switch (oBox)
                {
                    case LineBoxesM.LineCalculation:
                        {
                            // Under Electrode_Static the line calculation group is always
                            // disabled, without expanding, collapsing or rebinding; other modules
                            // follow the same flip-then-rebind rule as the touch-and-step line
                            // box, using the LineMF page.
                            if (_app.Module == XGSLabModule.Electrode_Static)
                            {
                                grpLCmf.Enabled = false;
                            }
                            else
                            {
                                grpLCmf.Expanded = bEnable;

                                if (grpLCmf.Enabled != bEnable)
                                {
                                    grpLCmf.Enabled = bEnable;
                                    this.RefreshBinds(PanelPages.LineMF);
                                }
                            }
                            break;
                        }
                    case LineBoxesM.Results:
                        {
                            // Set to true when the results box is disabled and false when it is
                            // enabled.
                            _changedLcMfPar = !bEnable;
                            grpLCmf1.Enabled = bEnable;
                            grpLCmf1.Expanded = bEnable;

                            if (bEnable)
                            {
                                /* Disable button calculus */
                                btnViewMF_LC_Res.Enabled = false;
                                btnViewMF_LC_TD_Res_L.Enabled = false;
                                btnViewMF_LC_TD_Res_P.Enabled = false;

                                // Outside Line_Magnetic_Fields every modulus, real and imaginary
                                // checkbox, including the x, y and z components, is enabled with
                                // only chkLcMfRis checked; btnViewMF_LC_Res is enabled and every
                                // time-domain and animation control disabled.
                                if (Info.Module != (int)XGSLabModule.Line_Magnetic_Fields)
                                {
                                    chkLcMfRis.Checked = true;
                                    chkLcMfRis.Enabled = true;
                                    eslblLcMfMod.Enabled = true;
                                    chkLcMfRisRe.Checked = false;
                                    chkLcMfRisRe.Enabled = true;
                                    eslblLcMfRe.Enabled = true;
                                    chkLcMfRisIm.Checked = false;
                                    chkLcMfRisIm.Enabled = true;
                                    eslblLcMfIm.Enabled = true;

                                    chkLcMfModx.Checked = false;
                                    chkLcMfModx.Enabled = true;
                                    eslblLcMfModx.Enabled = true;
                                    chkLcMfMody.Checked = false;
                                    chkLcMfMody.Enabled = true;
                                    eslblLcMfMody.Enabled = true;
                                    chkLcMfModz.Checked = false;
                                    chkLcMfModz.Enabled = true;
                                    eslblLcMfModz.Enabled = true;

                                    chkLcMfRex.Checked = false;
                                    chkLcMfRex.Enabled = true;
                                    eslblLcMfRex.Enabled = true;
                                    chkLcMfRey.Checked = false;
                                    chkLcMfRey.Enabled = true;
                                    eslblLcMfRey.Enabled = true;
                                    chkLcMfRez.Checked = false;
                                    chkLcMfRez.Enabled = true;
                                    eslblLcMfRez.Enabled = true;

                                    chkLcMfImx.Checked = false;
                                    chkLcMfImx.Enabled = true;
                                    eslblLcMfImx.Enabled = true;
                                    chkLcMfImy.Checked = false;
                                    chkLcMfImy.Enabled = true;
                                    eslblLcMfImy.Enabled = true;
                                    chkLcMfImz.Checked = false;
                                    chkLcMfImz.Enabled = true;
                                    eslblLcMfImz.Enabled = true;

                                    btnViewMF_LC_Res.Enabled = true;
                                    btnViewMF_LC_TD.Enabled = false;
                                    eslblTD_MF_LC_P.Enabled = false;
                                    eslblTD_MF_LC_L.Enabled = false;
                                    eslblLcMfTime.Enabled = false;
                                    cmbTime_MF_LC.Enabled = false;
                                    eslblLacMfMaxT.Enabled = false;
                                    txtResizeTD_LC_MF.Enabled = false;
                                    eslblLcMfAnim.Enabled = false;
                                    btnAnimMFx1.Enabled = false;
                                    btnAnimRestartMF.Enabled = false;
                                    cmbSpeedMF.Enabled = false;
                                    btnAnimStopMF.Enabled = false;
                                    eslblMfSpeed.Enabled = false;
                                    eslblMfPauseRes.Enabled = false;
                                    eslblLcMfSetPt.Enabled = false;
                                    btnSaveAsLCmfRes_TD.Enabled = false;
                                    btnSaveAsPtmfRes_TD.Enabled = false;
                                }
                                else
                                {
                                    // In Line_Magnetic_Fields the same checkboxes keep the same
                                    // checked pattern but are all disabled, and the time-domain
                                    // and animation controls are enabled instead.
                                    chkLcMfRis.Checked = true;
                                    chkLcMfRis.Enabled = false;
                                    eslblLcMfMod.Enabled = false;
                                    chkLcMfRisRe.Checked = false;
                                    chkLcMfRisRe.Enabled = false;
                                    eslblLcMfRe.Enabled = false;
                                    chkLcMfRisIm.Checked = false;
                                    chkLcMfRisIm.Enabled = false;
                                    eslblLcMfIm.Enabled = false;

                                    chkLcMfModx.Checked = false;
                                    chkLcMfModx.Enabled = false;
                                    eslblLcMfModx.Enabled = false;
                                    chkLcMfMody.Checked = false;
                                    chkLcMfMody.Enabled = false;
                                    eslblLcMfMody.Enabled = false;
                                    chkLcMfModz.Checked = false;
                                    chkLcMfModz.Enabled = false;
                                    eslblLcMfModz.Enabled = false;

                                    chkLcMfRex.Checked = false;
                                    chkLcMfRex.Enabled = false;
                                    eslblLcMfRex.Enabled = false;
                                    chkLcMfRey.Checked = false;
                                    chkLcMfRey.Enabled = false;
                                    eslblLcMfRey.Enabled = false;
                                    chkLcMfRez.Checked = false;
                                    chkLcMfRez.Enabled = false;
                                    eslblLcMfRez.Enabled = false;


                                    chkLcMfImx.Checked = false;
                                    chkLcMfImx.Enabled = false;
                                    eslblLcMfImx.Enabled = false;
                                    chkLcMfImy.Checked = false;
                                    chkLcMfImy.Enabled = false;
                                    eslblLcMfImy.Enabled = false;
                                    chkLcMfImz.Checked = false;
                                    chkLcMfImz.Enabled = false;
                                    eslblLcMfImz.Enabled = false;

                                    eslblTD_MF_LC_P.Enabled = true;
                                    eslblTD_MF_LC_L.Enabled = true;
                                    eslblLcMfTime.Enabled = true;
                                    cmbTime_MF_LC.Enabled = true;
                                    // Time values come from _app.ox after clearing; the resize box
                                    // takes its last element, so an empty array throws and is
                                    // logged below.
                                    cmbTime_MF_LC.Properties.Items.Clear();
                                    cmbTime_MF_LC.Properties.Items.AddRange(_app.ox);
                                    txtResizeTD_LC_MF.Text = _app.ox[_app.ox.GetLength(0) - 1].ToString();
                                    eslblLacMfMaxT.Enabled = true;
                                    txtResizeTD_LC_MF.Enabled = true;
                                    btnViewMF_LC_TD.Enabled = true;
                                    eslblLcMfAnim.Enabled = true;
                                    btnAnimMFx1.Enabled = true;
                                    btnAnimRestartMF.Enabled = true;
                                    btnAnimStopMF.Enabled = true;
                                    cmbSpeedMF.Enabled = true;
                                    cmbSpeedMF.SelectedIndex = 0;
                                    eslblMfSpeed.Enabled = true;
                                    eslblMfPauseRes.Enabled = true;
                                    eslblLcMfSetPt.Enabled = true;
                                    // The static result save button is disabled here, and
                                    // btnViewMF_LC_Res stays disabled from the reset at the top of
                                    // the enabled path.
                                    btnSaveAsLCmfRes.Enabled = false;
                                }
                            }
                            else
                            {
                                // Disabling the results box clears _app.Calc.LineCalcMFOK.
                                _app.Calc.LineCalcMFOK = false;
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Logged with the control's name and swallowed, as in the other overloads.
                _app.BL.Log.Error(this.GetName().O(StrId._0__1_____), ex);
            }
        }
        #endregion

        /// <summary>The panel's project rows under the name the reference-label code uses (Entities.Info).</summary>
        private ProjectPanelControlEx Entities => this;

    }
}
