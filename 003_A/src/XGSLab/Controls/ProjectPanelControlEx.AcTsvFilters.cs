/*
 * Keeps the AC area panels (TSV, MF, EF) in step with the post-processed results held by _app.
 * AreMultiAreasAligned and SwitchPpv work on the cached record lists _acRecordsTSV, _acRecordsMF
 * and _acRecordsEF and on the shared current record _currPpvAc. The two Refresh…Filters methods
 * materialize every valid TSV result in turn through _app.PostPro and widen field minimum and
 * maximum values across all of them before writing the range into the panel bindings. The
 * PropertyChanged handlers then react to binding edits by refreshing those ranges, updating the
 * reference controls or enabling the plot buttons.
 */
using A;
using System.ComponentModel;
using XGSLab.Classes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using PRIROBEXLibrary.Classes.Matrix;
using System.Numerics;
using System.Windows.Forms;
using System.Collections.Generic;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using System;
using System.Linq;
using DevExpress.XtraNavBar;
using ValvoZa.Classes.Support;
using DevExpress.XtraGrid.Columns;
using EnumAreaColorCodeTSV = A.ColorCode; // ORX.ColCode, the TSV area colour code, is a ColorCode

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
		#region Members
        #endregion

        /// <summary>
        /// Checks whether the current set of analysis results (for the specified page) 
        /// is aligned with the new ones.
        /// </summary>
        /// <param name="page">Subject page: AreaTSV, AreaMF or AreaEF.</param>
        /// <returns>True if results are aligned, false otherwise.</returns>
        private bool AreMultiAreasAligned(PanelPages page)
        {
            // Reused by every case: it holds the valid records fetched for the page's domain,
            // where the switch passes index 0 for TSV, 1 for MF and 2 for EF.
            List<PpvAc> alignmentCheckACList;
            HashSet<int> id_pattern_intersection;

            // All three area cases run the same four tests in the same order (count, non-empty ID
            // overlap, full ID overlap, names), and the first one that fails returns false.
            switch (page)
            {
                case PanelPages.AreaTSV:
                    // Materialized into a list so that its Count can be compared with the cached
                    // list without enumerating twice.
                    alignmentCheckACList = _app.GetValidPPVACForDomain(0).ToList();

                    // Start with a length check before using a slow code
                    if (alignmentCheckACList.Count != _acRecordsTSV.Count)
                        return false;

                    // The fresh IDs are intersected with the cached IDs. For example, fresh
                    // {1,2,3} against cached {1,2,4} leaves {1,2}; its count of 2 is not 3, so the
                    // result is false.
                    id_pattern_intersection = alignmentCheckACList.Select(x => x.ID).ToHashSet();
                    id_pattern_intersection.IntersectWith(_acRecordsTSV.Select(x => x.ID));

                    // Not aligned, results are empty
                    if (!id_pattern_intersection.Any())
                        return false;

                    // One results fails, the restul sets aren't aligned
                    if (id_pattern_intersection.Count != _acRecordsTSV.Count)
                        return false;

                    // Check name alignment
                    foreach (var name in alignmentCheckACList.Select(x => x.Name).ToList())
                    {
                        // Each fresh name only has to appear somewhere in the cached list; the
                        // name is not matched against the record with the same ID.
                        if (!_acRecordsTSV.Any(x => x.Name == name))
                            return false;
                    }

                    // Previously checked tests ends returning false, everything below means is the same
                    return true;

                // Same tests as the TSV case, but against the MF cache and domain 1. If both lists
                // are empty, the counts match but the intersection is empty, so the result is
                // false.
                case PanelPages.AreaMF:
                    alignmentCheckACList = _app.GetValidPPVACForDomain(1).ToList();

                    // Start with a length check before using a slow code
                    if (alignmentCheckACList.Count != _acRecordsMF.Count)
                        return false;

                    id_pattern_intersection = alignmentCheckACList.Select(x => x.ID).ToHashSet();
                    id_pattern_intersection.IntersectWith(_acRecordsMF.Select(x => x.ID));

                    // Not aligned, results are empty
                    if (!id_pattern_intersection.Any())
                        return false;

                    // One results fails, the restul sets aren't aligned
                    if (id_pattern_intersection.Count != _acRecordsMF.Count)
                        return false;

                    // Check name alignment
                    foreach (var name in alignmentCheckACList.Select(x => x.Name).ToList())
                    {
                        if (!_acRecordsMF.Any(x => x.Name == name))
                            return false;
                    }

                    // Previously checked tests ends returning false, everything below means is the same
                    return true;

                // Same tests against the EF cache and domain 2.
                case PanelPages.AreaEF:
                    alignmentCheckACList = _app.GetValidPPVACForDomain(2).ToList();

                    // Start with a length check before using a slow code
                    if (alignmentCheckACList.Count != _acRecordsEF.Count)
                        return false;

                    id_pattern_intersection = alignmentCheckACList.Select(x => x.ID).ToHashSet();
                    id_pattern_intersection.IntersectWith(_acRecordsEF.Select(x => x.ID));

                    // Not aligned, results are empty
                    if (!id_pattern_intersection.Any())
                        return false;

                    // One results fails, the restul sets aren't aligned
                    if (id_pattern_intersection.Count != _acRecordsEF.Count)
                        return false;

                    // Check name alignment
                    foreach (var name in alignmentCheckACList.Select(x => x.Name).ToList())
                    {
                        if (!_acRecordsEF.Any(x => x.Name == name))
                            return false;
                    }

                    // Previously checked tests ends returning false, everything below means is the same
                    return true;

                // Any other page is reported as aligned, so callers never rebuild on its account.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Switches the combobox to the desired ppv given its name
        /// </summary>
        /// <param name="name">name of the ppv to switch to</param>
        /// <param name="type">AreaTSV, AreaMF or AreaEF</param>
        public void SwitchPpv(string name, EnumPPRes type)
        {
            // Stays null when no cached record has the requested name, and in that case nothing on
            // the panel changes.
            PpvAc newPpv = null;

            // switch to the ppv, if available
            if (type == EnumPPRes.AreaTSV)
            {
                newPpv = _acRecordsTSV.FirstOrDefault(x => x.Name == name);
                if (newPpv != null)
                {
                    // Selecting the record that is already current returns before RefreshBinds, so
                    // no rebinding happens. Records are compared by name, not by reference.
                    if (newPpv.Name == _currPpvAc.Name)
                        return;

                    _currPpvAc = newPpv;
                    // The lookup index is taken from the record's position in the cache, which
                    // keeps the combo box on the same item as _currPpvAc.
                    lkpNameAcTsv.ItemIndex = _acRecordsTSV.IndexOf(newPpv);
                    RefreshBinds(PanelPages.AreaTSV);
                }
            }
            else if (type == EnumPPRes.AreaMF)
            {
                newPpv = _acRecordsMF.FirstOrDefault(x => x.Name == name);
                if (newPpv != null)
                {
                    if (newPpv.Name == _currPpvAc.Name)
                        return;

                    _currPpvAc = newPpv;
                    lkpNameAcMF.ItemIndex = _acRecordsMF.IndexOf(newPpv);
                    RefreshBinds(PanelPages.AreaMF);
                }
            }
            else if (type == EnumPPRes.AreaEF)
            {
                newPpv = _acRecordsEF.FirstOrDefault(x => x.Name == name);
                if (newPpv != null)
                {
                    if (newPpv.Name == _currPpvAc.Name)
                        return;

                    _currPpvAc = newPpv;
                    lkpNameAcEF.ItemIndex = _acRecordsEF.IndexOf(newPpv);
                    RefreshBinds(PanelPages.AreaEF);
                }
            }
        }
        /// <summary>
        /// Computes the potential colour-scale range over all valid TSV results, using the complex
        /// component chosen in the binding's ComplexPart. With no project context, or while the
        /// scheduler runs, the binding keeps its old range.
        /// </summary>
        public void RefreshAcPotFilters()
        {
            if (_app?.Project?.ctx == null)
                return;

            if (_app.Properties.Scheduler.On)
                return;

            // These are sentinels. If no result materializes or no cell survives the border cut,
            // they stay untouched and become NaN at the end.
            double maxMod = double.MinValue;
            double minMod = double.MaxValue;

            List<string> valid_ac_names = A.BVN.O(_app, EnumPPRes.AreaTSV).Select(x => x.Name).ToList();
            foreach (string name in valid_ac_names)
            {
                // MaterializePPV loads the named result into _app.PostPro.FD_AC_TSV. A false
                // return skips that name, so FD_AC_TSV is read only after a successful load.
                if (_app.PostPro.MaterializePPV(EnumPPRes.AreaTSV, name))
                {
                    //Check filters
                    List<CompactMatrix> field = _app.PostPro.FD_AC_TSV.Field;

                    //cut by border width
                    int target_width = _app.PostPro.FD_AC_TSV.ExtraStepNum;
                    // Trims ExtraStepNum cells from each side of the grid. For example, a width of
                    // 2 and a largest row of 20 keep rows 2 to 18; columns are trimmed the same
                    // way.
                    int rowMin = target_width;
                    int colMin = target_width;
                    int rowMax = field.Max(x => x.Row) - target_width;
                    int colMax = field.Max(x => x.Column) - target_width;

                    List<CompactMatrix> analizeField =
                        field.Where(x => (x.Row >= rowMin && x.Column >= colMin && x.Row <= rowMax && x.Column <= colMax)).ToList();

                    // Only the component chosen by ComplexPart contributes to the range; any other
                    // ComplexPart value leaves the range unchanged.
                    foreach (var f in analizeField)
                    {
                        if (_panelBindsAcPot.ComplexPart == ComplexPart.Magnitude)
                        {
                            maxMod = f.Value.Magnitude > maxMod ? f.Value.Magnitude : maxMod;
                            minMod = f.Value.Magnitude < minMod ? f.Value.Magnitude : minMod;
                            continue;
                        }

                        if (_panelBindsAcPot.ComplexPart == ComplexPart.Real)
                        {
                            maxMod = f.Value.Real > maxMod ? f.Value.Real : maxMod;
                            minMod = f.Value.Real < minMod ? f.Value.Real : minMod;
                            continue;
                        }

                        if (_panelBindsAcPot.ComplexPart == ComplexPart.Imaginary)
                        {
                            maxMod = f.Value.Imaginary > maxMod ? f.Value.Imaginary : maxMod;
                            minMod = f.Value.Imaginary < minMod ? f.Value.Imaginary : minMod;
                        }
                    }
                }
            }

            // Falls back to NaN when nothing was collected, so the plot buttons can stay disabled
            // on the binding's NaN limits.
            _panelBindsAcPot.FieldMax = maxMod == double.MinValue ? double.NaN : maxMod;
            _panelBindsAcPot.FieldMin = minMod == double.MaxValue ? double.NaN : minMod;
            _panelBindsAcPot.NotifyPropertyChanged();
        }
        /// <summary>
        /// Unions the touch-voltage (Vt) and step-voltage (Vs) extremes of every valid TSV result
        /// into the TV and SV bindings, then resets their filter limits.
        /// </summary>
        public void RefreshAcTSVFilters(bool calcJustChanged = false)
        {
            if (_app?.Project?.ctx == null)
                return;

            if (_app.Properties.Scheduler.On)
                return;

            double maxV = double.MinValue;
            double minV = double.MaxValue;

            double maxVs = double.MinValue;
            double minVs = double.MaxValue;

            List<string> valid_ac_names = A.BVN.O(_app, EnumPPRes.AreaTSV).Select(x => x.Name).ToList();
            foreach (string name in valid_ac_names)
            {
                // The extremes are read from each result's post-processor after it has been
                // materialized. A result that fails to load adds nothing to the range.
                if (_app.PostPro.MaterializePPV(EnumPPRes.AreaTSV, name))
                {
                    var postproc = _app.PostPro.FD_AC_TSV;

                    //Check filters
                    if (postproc.VtMax > maxV) maxV = postproc.VtMax;
                    if (postproc.VtMin < minV) minV = postproc.VtMin;

                    if (postproc.VsMax > maxVs) maxVs = postproc.VsMax;
                    if (postproc.VsMin < minVs) minVs = postproc.VsMin;
                }
            }
            // A sentinel that no result has replaced becomes NaN, in the same way as in
            // RefreshAcPotFilters.
            _panelBindsAcTV.FieldMax = maxV == double.MinValue ? double.NaN : maxV;
            _panelBindsAcTV.FieldMin = minV == double.MaxValue ? double.NaN : minV;

            _panelBindsAcSV.FieldMax = maxVs == double.MinValue ? double.NaN : maxVs;
            _panelBindsAcSV.FieldMin = minVs == double.MaxValue ? double.NaN : minVs;


            // Check to auto-scale again if it is the case
            if (calcJustChanged && _panelBindsAcTV.ColCode != EnumAreaColorCodeTSV.Mod_Real_Imag
                && !_panelBindsAcTV.IsScaleWithinField()
                && !MessageBoxUtility.ShowYesNoQuestion(
                    _app.GetString(EnumStringTable.Multilingual_ScaleExceedFieldScaleResetingFieldScale,
                        MathUtility.RoundLimitsUp(_panelBindsAcTV.FieldMin, 6), MathUtility.RoundLimitsUp(_panelBindsAcTV.FieldMax, 6)), "Multi"))
                    return;

            // Reached unless calcJustChanged is set, the colour code is not Mod_Real_Imag, the
            // scale lies outside the new field and the user declines the prompt. In that case both
            // bindings keep their current limits.
            _panelBindsAcTV.RestoreFilterLimits();
            _panelBindsAcSV.RestoreFilterLimits();
        }
        /// <summary>
        /// Edits are ignored while the TSV plot filter group is disabled.
        /// </summary>
        private void PanelBindsPot_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!grpPlotFilterTSV.Enabled)
                return;

            switch (e.PropertyName)
            {
                // Graph color Code
                case nameof(_panelBindsAcPot.ColCode):
                    AcPotChangeColCode();
                    break;

                // Change the filter active checkbox signal event 
                case nameof(_panelBindsAcPot.PlotScaleIndex):
                // A change of scale index or of the filter flag recomputes the potential field
                // range.
                case nameof(_panelBindsAcPot.AreaFilterActive):
                    RefreshAcPotFilters();
                    break;

                case nameof(_panelBindsAcPot.FilterMax):
                case nameof(_panelBindsAcPot.FilterMin):
                    // The four area plot buttons are enabled only when both potential filter
                    // limits are numbers; one NaN disables all four.
                    bool enable2 = !double.IsNaN(_panelBindsAcPot.FilterMax) && !double.IsNaN(_panelBindsAcPot.FilterMin);
                    ActivatePlotButtonAcPot(enable2);
                    ActivatePlotButtonAcSafe(enable2);
                    ActivatePlotButtonAcTV(enable2);
                    ActivatePlotButtonAcSV(enable2);
                    break;

                // Switches the TSV area plot between linear and logarithmic scale.
                case nameof(_panelBindsAcPot.PlotScaleType):
                    SetLinLogAc(EnumPPRes.AreaTSV);
                    break;
            }
        }
        /// <summary>
        /// Handles touch-voltage binding edits, but only while the AC TSV group is enabled.
        /// </summary>
        private void PanelBindsTV_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!grpACTSV.Enabled)
                return;

            bool enable = true;
            switch (e.PropertyName)
            {
                case nameof(_panelBindsAcTV.IsUtus):
                    AcTV_UtUsCheckedChanged();
                    break;
                case nameof(_panelBindsAcTV.ApplySCL):
                    AcTSV_SCLchanged();
                    break;

                case nameof(_panelBindsAcTV.FilterMax):
                case nameof(_panelBindsAcTV.FilterMin):
                    enable = !double.IsNaN(_panelBindsAcTV.FilterMax) && !double.IsNaN(_panelBindsAcTV.FilterMin);
                    ActivatePlotButtonAcTV(enable);
                    ActivatePlotButtonAcSV(enable);
                    break;

                // The order matters here: the reference controls are rearranged first, then the
                // TSV values are recomputed for the new reference, and only then is the colour
                // code applied and the buttons re-evaluated.
                case nameof(_panelBindsAcTV.SafeAcType):
                    SafeAcTypeChanged();
                    UpdateInjRefAcTSV();
                    AcTVChangeColCode();

                    enable = !double.IsNaN(_panelBindsAcTV.FilterMax) && !double.IsNaN(_panelBindsAcTV.FilterMin);
                    ActivatePlotButtonAcTV(enable);
                    ActivatePlotButtonAcSV(enable);
                    break;

                case nameof(_panelBindsAcTV.ColCode):
                    AcTVChangeColCode();
                    enable = !double.IsNaN(_panelBindsAcTV.FilterMax) && !double.IsNaN(_panelBindsAcTV.FilterMin);
                    ActivatePlotButtonAcTV(enable);
                    ActivatePlotButtonAcSV(enable);
                    break;
            }
        }
        private void PanelBindsSV_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Closing the reference-point lookup recomputes TSV values only when a project context
        /// exists.
        /// </summary>
        private void numInjRifAc_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (_app?.Project?.ctx == null)
                return;

            UpdateInjRefAcTSV();
        }
        /// <summary>
        /// Leaving the control triggers the same update as closing it.
        /// </summary>
        private void numInjRifAc_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null)
                return;

            UpdateInjRefAcTSV();
        }

        /// <summary>
        /// Recomputes TSV values for the reference point selected in numInjRifAc.
        /// </summary>
        private void UpdateInjRefAcTSV()
        {
            // We need results for doing this
            if (_app.Results.gef == null)
                return;

            // A null EditValue becomes an empty string, which fails to parse, so nothing is
            // recomputed. The parsed number only gates the update.
            string numInjRifString = numInjRifAc.EditValue?.ToString() ?? "";
            if (int.TryParse(numInjRifString, out int cbActiveVal))
            {
                // The reference value boxes are reset before the on-the-fly TSV computation runs.
                ResetRefValue(txtRefValMod, txtRefValPhi, true);
                ComputeTSVOnTheFly();
            }
        }

        private void numInjRifAc_TextChanged(object sender, EventArgs e)
        {
            if (_app?.Results == null)
                return;

            int cbAcVal;
            // -1 marks an edit value that cannot be parsed.
            cbAcVal = int.TryParse((sender as LookUpEdit).EditValue?.ToString(), out cbAcVal) ? cbAcVal : -1;
            if (_app.Results.gef != null && cbAcVal != -1)
            {
                // The step-voltage button needs both SV limits to be numbers and the TV colour
                // code to be Nothing or Mod_Real_Imag. When results are missing or the value did
                // not parse, the button keeps its current state.
                bool enable = !double.IsNaN(_panelBindsAcSV.FilterMax) && !double.IsNaN(_panelBindsAcSV.FilterMin);
                enable &= _panelBindsAcTV.ColCode == EnumAreaColorCodeTSV.Nothing ||
                          _panelBindsAcTV.ColCode == EnumAreaColorCodeTSV.Mod_Real_Imag;
                ActivatePlotButtonAcSV(enable);
            }
        }

        /// <summary>
        /// Shows or hides the reference-value editors and returns the matching cVRefVal: 0 with
        /// both texts set to "1" when enabled, and 1e9 with both texts cleared when disabled.
        /// </summary>
        private void EnableRefValueTSV(bool bEnabled,
                                   TextEdit txtMod,
                                   TextEdit txtPhi,
                                   EmptySpaceItem RefVal,
                                   EmptySpaceItem RefValMod,
                                   EmptySpaceItem RefValPhi,
                                   LayoutItem TxtRefValMod,
                                   LayoutItem TxtRefValPhi,
                                   out Complex cVRefVal)
        {
            txtMod.Enabled = bEnabled;
            txtPhi.Enabled = bEnabled;

            // Only RefVal and RefValMod are enabled or disabled here; RefValPhi and the two layout
            // items change only their visibility below.
            RefVal.Enabled = bEnabled;
            RefValMod.Enabled = bEnabled;

            if (bEnabled)
            {
                txtMod.Text = "1";
                txtPhi.Text = "1";
                cVRefVal = 0;
                RefVal.Visibility = LayoutVisibility.Always;
                RefValMod.Visibility = LayoutVisibility.Always;
                TxtRefValMod.Visibility = LayoutVisibility.Always;
                RefValPhi.Visibility = LayoutVisibility.Always;
                TxtRefValPhi.Visibility = LayoutVisibility.Always;
            }
            else
            {
                txtMod.Text = "";
                txtPhi.Text = "";
                cVRefVal = 1e9;
                RefVal.Visibility = LayoutVisibility.Never;
                RefValMod.Visibility = LayoutVisibility.Never;
                TxtRefValMod.Visibility = LayoutVisibility.Never;
                RefValPhi.Visibility = LayoutVisibility.Never;
                TxtRefValPhi.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Rearranges the reference-type controls for the AC TSV reference type chosen in the
        /// binding.
        /// </summary>
        private void SafeAcTypeChanged()
        {
            // Common option
            RefTypeChoiceTSV(
                _panelBindsAcTV.SafeAcType,
                eslblAcRefPt,
                lciNumInjRif1,
                eslblAcAllElTagFilter,
                lciAllElTagRefAc,
                eslblReachDistAc,
                lciCmbReachDistAc,
                eslblAcMultRef,
                lciMultRefCmbAc,
                true);

            // For multiple GPR references, the GPRs checked in chkCmbMultRefAc are stored as the
            // AC subset in the GUI properties.
            if (_panelBindsAcTV.SafeAcType == EnumSafeRefType.Multiple_Gpr)
                _app.Properties.Gui.GprsAcSubset = GetMultipleGprRefs(chkCmbMultRefAc);
        }

        /// <summary>
        /// isAC picks the AC reference-point controls; otherwise the LC controls are switched.
        /// </summary>
        private void EnablePivotRefListTSV(bool enable, bool isAC = false)
        {
            if (isAC)
            {
                eslblAcRefPt.Enabled = enable;
                ActivateComboBox(numInjRifAc, lblInjrif1, enable);
            }
            else
            {
                eslblLcRefPt.Enabled = enable;
                ActivateComboBox(numInjRifLc, lblInjrif, enable);
            }
        }       
        /// <summary>
        /// These four helpers each toggle a single plot button and enable it when called without an
        /// argument.
        /// </summary>
        private void ActivatePlotButtonAcSafe(bool bEnable = true)
        {
            btnAreaTSVResView.Enabled = bEnable;
        }
        private void ActivatePlotButtonAcTV(bool bEnable = true)
        {
            btnXglAreaTouch.Enabled = bEnable;
        }
        private void ActivatePlotButtonAcSV(bool bEnable = true)
        {
            btnXglAreaStep.Enabled = bEnable;
        }
        private void ActivatePlotButtonAcPot(bool bEnable = true)
        {
            btnXglAreaPt.Enabled = bEnable;
        }
    }
}
