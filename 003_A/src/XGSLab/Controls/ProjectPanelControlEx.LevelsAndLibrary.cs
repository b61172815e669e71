/*
 * Keeps the numeric contour levels of several result views (potential, touch, step, EF, MF) in
 * step with their combo boxes, and enables each view's draw button through EnableViewWhenLevels.
 * It snaps filter lengths, widths and z positions onto whole multiples of a step taken from the
 * spacing controls, and posts a translated message when a z position moves. It drives the
 * conductor library combos through CondAccessHelper and maps a typed description to a record Id.
 * It writes the CPU and recalculation settings to _app.Settings and saves them at once. Shared
 * state is _app, the _panelBinds* objects and _currPpvAc, and every add-level handler stores
 * AddLevel's result before it reads Levels.Count.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid.Rows;
using System.ComponentModel;
using System.Xml.Serialization;

using PRIROBEXLibrary.Classes;

using XGSLab.Classes;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa;
using ValvoZa.Classes.Graphic;
using EnumsXglT = XGSLabGlobals.Enums.XGSLabModule;
using PRIROBEXLibrary;
using DevExpress.XtraBars.Docking2010.Views;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Drawing;
using XglLibrary.Classes.HelpersAndGlobals;
using System.Numerics;
using System.Runtime;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        

        /// <summary>
        /// The four layout items are shown only when isEnabled is true and the module is
        /// XglDesigner; in every other case they are hidden. The four debug buttons follow
        /// isEnabled in every module. With no arguments the call hides and disables everything and
        /// shows 0 and 0 in the error boxes.
        /// </summary>
        public void EnableAndSetDebug(int iErrNum = 0, int iErrNumTot = 0, bool isEnabled = false)
        {
            if(isEnabled)
            {

                if (_app.Module == EnumsXglT.XglDesigner)
                {
                    layoutControlItem82.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItem83.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItem84.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    emptySpaceItem144.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    layoutControlItem82.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem83.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem84.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    emptySpaceItem144.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            
            }
            else
            {
                layoutControlItem82.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem83.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem84.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                emptySpaceItem144.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }


            

            btnZoomDbg.Enabled = isEnabled;
            btnDrawVolDbg.Enabled = isEnabled;
            btnRestoreExtenceDbg.Enabled = isEnabled;
            btnFollowErr.Enabled = isEnabled;
            // Each counter is written as text and then refreshed, so the new number is painted at
            // once.
            txtErr.Value = iErrNum.ToString();
            txtErr.Refresh();
            txtErrTot.Value = iErrNumTot.ToString();
            txtErrTot.Refresh();

        }
       
        #region Helpers

        #region Pots
        /// <summary>
        /// The combo items are the source of the level list: the new text is added to the combo,
        /// the list is rebuilt by parsing every item, and the combo is rewritten from the sorted
        /// numbers. Empty or non-numeric input returns the passed list untouched and leaves the
        /// combo unchanged.
        /// </summary>
        List<double> AddLevel(List<double> lLevels, ComboBoxEdit cmbLevels, Control NewLevel)
        {
            List<double> oLevelsOrdered = lLevels;
       
            if (NewLevel.Text == "")
                return lLevels;

            double dNewLevel;
            if (!double.TryParse(NewLevel.Text, out dNewLevel))
                return lLevels;

            // The count is checked before the new level is added. With FEM_MaxLevels = 10, a list
            // of 8 is accepted and can grow to 9, while a list of 9 is refused with the translated
            // message.
            if (lLevels.Count <= _app.Settings.FEM_MaxLevels - 2)
            {
                // The duplicate check compares combo text, not numbers.
                if (!(cmbLevels.Properties.Items.Contains(NewLevel.Text)))
                {
                    
                    cmbLevels.Properties.Items.Add(NewLevel.Text);
                }
                // The passed list is emptied and refilled in combo order, so its entries match the
                // combo text even though the sorted copy is what gets returned.
                lLevels.Clear();

                foreach (string value in cmbLevels.Properties.Items)
                {
                    lLevels.Add(Double.Parse(value));
                }

                // The sort is numeric. Items "10", "2", "-5" become -5, 2, 10, which a text sort
                // would have ordered as "-5", "10", "2". ToList makes a new list, so callers must
                // assign the return value to keep the sorted order.
                oLevelsOrdered = lLevels.OrderBy(x => x).ToList();
                cmbLevels.Properties.Items.Clear();
                foreach (double level in oLevelsOrdered)
                {
                    // Each item is rewritten with double.ToString, so a typed "2.50" comes back as
                    // "2.5".
                    cmbLevels.Properties.Items.Add(level.ToString());
                }
                cmbLevels.Refresh();
            }
            else
            {
                _app.AcXgsLsMag(_app.Translator.GetString("lokProjPanelMaxlev"));
            }

            // When the limit is hit this is still the caller's original list, with neither it nor
            // the combo changed.
            return oLevelsOrdered;
        }
       

        /// <summary>
        /// After the add, the draw button may be enabled only when both filter bounds are numbers,
        /// not NaN. The selection then moves to the last item, which is the largest level after
        /// sorting.
        /// </summary>
        private void btnAddLevel_Click(object sender, EventArgs e)
        {
            _panelBindsAcPot.Levels = AddLevel(_panelBindsAcPot.Levels, cmbCustLevels, txtNewLevel);
            bool defaultSet = !double.IsNaN(_panelBindsAcPot.FilterMax) && !double.IsNaN(_panelBindsAcPot.FilterMin);
            EnableViewWhenLevels(_panelBindsAcPot.ColCode, _panelBindsAcPot.Levels.Count, btnXglAreaPt, defaultSet);
            cmbCustLevels.SelectedIndex = cmbCustLevels.Properties.Items.Count-1;
            cmbCustLevels.Refresh();
       
        }

        /// <summary>
        /// The item to remove is found by the combo's current text. List.Remove drops the first
        /// equal double. The button state is recomputed even when the text matched no item.
        /// </summary>
        private void btnRemoveLevel_Click(object sender, EventArgs e)
        {
            if (cmbCustLevels.Properties.Items.Contains(cmbCustLevels.Text))
            {
           
                cmbCustLevels.Properties.Items.Remove(cmbCustLevels.Text);
                _panelBindsAcPot.Levels.Remove(Double.Parse(cmbCustLevels.Text));
                cmbCustLevels.SelectedIndex = 0;
                cmbCustLevels.Refresh();
            }
            bool defaultSet = !double.IsNaN(_panelBindsAcPot.FilterMax) && !double.IsNaN(_panelBindsAcPot.FilterMin);
            EnableViewWhenLevels(_panelBindsAcPot.ColCode, _panelBindsAcPot.Levels.Count, btnXglAreaPt, defaultSet);
        }

        /// <summary>
        /// Same flow as the potential handler, applied to the touch-voltage level list, combo and
        /// button.
        /// </summary>
        private void btnAddLevelTv_Click(object sender, EventArgs e)
        {
            _panelBindsAcTV.Levels = AddLevel(_panelBindsAcTV.Levels, cmbCustLevelsTv, txtNewLevelTv);
            bool defaultSet = !double.IsNaN(_panelBindsAcTV.FilterMax) && !double.IsNaN(_panelBindsAcTV.FilterMin);
            EnableViewWhenLevels(_panelBindsAcTV.ColCode, _panelBindsAcTV.Levels.Count, btnXglAreaTouch, defaultSet);
            cmbCustLevelsTv.SelectedIndex = cmbCustLevelsTv.Properties.Items.Count - 1;
            cmbCustLevelsTv.Refresh();
        }

        /// <summary>
        /// Removes the touch level named by the combo text from both the combo and the bound list,
        /// then recomputes the touch button.
        /// </summary>
        private void btnRemoveLevelTv_Click(object sender, EventArgs e)
        {
           
            if (cmbCustLevelsTv.Properties.Items.Contains(cmbCustLevelsTv.Text))
            {
                cmbCustLevelsTv.Properties.Items.Remove(cmbCustLevelsTv.Text);
                _panelBindsAcTV.Levels.Remove(Double.Parse(cmbCustLevelsTv.Text));
                cmbCustLevelsTv.SelectedIndex = 0;
                cmbCustLevelsTv.Refresh();
            }
            bool defaultSet = !double.IsNaN(_panelBindsAcTV.FilterMax) && !double.IsNaN(_panelBindsAcTV.FilterMin);
            EnableViewWhenLevels(_panelBindsAcTV.ColCode, _panelBindsAcTV.Levels.Count, btnXglAreaTouch, defaultSet);

        }

        /// <summary>
        /// Adds a step-voltage level to the list held in _app.Properties.Gui.AcSV and then
        /// recomputes the step button from that list's count.
        /// </summary>
        private void btnAddLevelSv_Click(object sender, EventArgs e)
        {
            _app.Properties.Gui.AcSV.Levels = AddLevel(_app.Properties.Gui.AcSV.Levels, cmbCustLevelsSv, txtNewLevelSv);
            bool defaultSet = !double.IsNaN(_panelBindsAcSV.FilterMax) && !double.IsNaN(_panelBindsAcSV.FilterMin);
            EnableViewWhenLevels(_panelBindsAcTV.ColCode, _app.Properties.Gui.AcSV.Levels.Count, btnXglAreaStep, defaultSet);
            cmbCustLevelsSv.SelectedIndex = cmbCustLevelsSv.Properties.Items.Count - 1;
            cmbCustLevelsSv.Refresh();

        }

        /// <summary>
        /// Removes the step level named by the combo text, then recomputes the step button from
        /// _panelBindsAcSV's level count.
        /// </summary>
        private void btnRemoveLevelSv_Click(object sender, EventArgs e)
        {
            if (cmbCustLevelsSv.Properties.Items.Contains(cmbCustLevelsSv.Text))
            {
                cmbCustLevelsSv.Properties.Items.Remove(cmbCustLevelsSv.Text);
                _panelBindsAcSV.Levels.Remove(Double.Parse(cmbCustLevelsSv.Text));
                cmbCustLevelsSv.SelectedIndex = 0;
                cmbCustLevelsSv.Refresh();
            }
            bool defaultSet = !double.IsNaN(_panelBindsAcSV.FilterMax) && !double.IsNaN(_panelBindsAcSV.FilterMin);
            EnableViewWhenLevels(_panelBindsAcTV.ColCode, _panelBindsAcSV.Levels.Count, btnXglAreaStep, defaultSet);

        }

        /// <summary>
        /// No defaultSet is passed, so the default true applies and only a QForce colour code makes
        /// the button depend on the level count.
        /// </summary>
        private void btnAddLevelEf_Click(object sender, EventArgs e)
        {
            _app.Properties.Gui.AcEF.Levels = AddLevel(_app.Properties.Gui.AcEF.Levels, cmbCustLevelsEf, txtNewLevelEf);
            EnableViewWhenLevels(_app.Properties.Gui.AcEF.ColCode, _app.Properties.Gui.AcEF.Levels.Count, btnXglAreaEF);
            cmbCustLevelsEf.SelectedIndex = cmbCustLevelsEf.Properties.Items.Count - 1;
            cmbCustLevelsEf.Refresh();
        }

        /// <summary>
        /// Removes the EF level named by the combo text from both the combo and the EF level list.
        /// </summary>
        private void btnRemoveLevelEf_Click(object sender, EventArgs e)
        {

            if (cmbCustLevelsEf.Properties.Items.Contains(cmbCustLevelsEf.Text))
            {
                cmbCustLevelsEf.Properties.Items.Remove(cmbCustLevelsEf.Text);
                _app.Properties.Gui.AcEF.Levels.Remove(Double.Parse(cmbCustLevelsEf.Text));
                cmbCustLevelsEf.SelectedIndex = 0;
                cmbCustLevelsEf.Refresh();
            }

        }

        /// <summary>
        /// ClearLevels runs with defaultSet true, so after clearing the MF button stays enabled
        /// unless the colour code is QForce, in which case the empty list disables it.
        /// </summary>
        private void btnEraseLevelsMf_Click(object sender, EventArgs e)
        {
            ClearLevels(_panelBindsAcMF.Levels, cmbCustLevelsMF, _panelBindsAcMF.ColCode, btnXglAreaMF);
        }

        /// <summary>
        /// Same clearing for the EF list. The list is cleared in place, so _app.Properties.Gui.AcEF
        /// keeps the same list object.
        /// </summary>
        private void btnEraseLevelsEf_Click(object sender, EventArgs e)
        {
            ClearLevels(_app.Properties.Gui.AcEF.Levels, cmbCustLevelsEf, _app.Properties.Gui.AcEF.ColCode, btnXglAreaEF);
        }


        /// <summary>
        /// The three groups are enabled only on mouse release over tabLO once data is loaded.
        /// Nothing here disables them again.
        /// </summary>
        private void tabCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            if (tabCtrl.TabPages[tabCtrl.SelectedTabPageIndex] == tabLO)
            {
                if (_app.Status.Value == XGSLabStatusEnum.dataLoaded)
                {
                    grpED.Enabled = true;
                    grpDR.Enabled = true;
                    grpDS.Enabled = true;
                }
            }
        }



        #region AC_EF
        /// <summary>
        /// A null spacing value becomes 0, which fails the positive check and leaves the filter
        /// untouched. The length is rounded to the nearest multiple of the step; Math.Round rounds
        /// halves to even, so length 5 with step 2 gives 2.5 → 2 → 4, and 10.3 with step 2 gives
        /// 5.15 → 5 → 10.
        /// </summary>
        private void ChangeAcStepLEf(PpvAc oPPvAc)
        {

            object cmbEfVal = cmbSpacingAcEF.Value ?? 0;
            double cmb1DEf;

            if (double.TryParse(cmbEfVal.ToString(), out cmb1DEf))
            {
                if (cmb1DEf > 0)
                {
                    oPPvAc.ac_ef_len = Math.Round(oPPvAc.ac_ef_len / cmb1DEf) * cmb1DEf;
                    oPPvAc.ac_ef_stepL = cmb1DEf;
                }
            }
        }

        /// <summary>
        /// Same snapping for the width: width 7 with resolution 3 gives 2.33 → 2 → 6, and the
        /// resolution is stored as the width step.
        /// </summary>
        private void ChangeAcStepWEf(PpvAc oPPvAc)
        {

            object cmbEfVal = txtResolAcEF.Value ?? 0;
            double cmb1DEf;

            if (double.TryParse(cmbEfVal.ToString(), out cmb1DEf))
            {
                if (cmb1DEf > 0)
                {
                    oPPvAc.ac_ef_width = Math.Round(oPPvAc.ac_ef_width / cmb1DEf) * cmb1DEf;
                    oPPvAc.ac_ef_stepW = cmb1DEf;
                }
            }
        }

        /// <summary>
        /// The product is negative only when the top z3d and the bottom z3d − len·sin(beta) lie on
        /// opposite sides of z = 0, that is, when the filter crosses zero. zTop counts how many
        /// vertical steps z = 0 lies below the top, and shifting by the rounded remainder puts zero
        /// on a step boundary. With z3d = 1.3, stepL = 1 and beta = 90, zTop = 1.3 rounds to 1 and
        /// z3d becomes 1.3 − 0.3 = 1.0. With beta = 0 the product is z3d², which is never negative,
        /// so the division is never reached with a zero sine.
        /// </summary>
        private void ShiftAcAlongZMF(PpvAc oPPvAc)
        {
            if (((oPPvAc.ac_mf_z3d) - (oPPvAc.ac_mf_len * Math.Sin(oPPvAc.ac_mf_beta * Math.PI / 180))) * (oPPvAc.ac_mf_z3d) < 0)
            {
                double zTop = oPPvAc.ac_mf_z3d / (oPPvAc.ac_mf_stepL * Math.Sin(oPPvAc.ac_mf_beta.Rad()));
                double zTopClosest = Math.Round(zTop);

                oPPvAc.ac_mf_z3d += oPPvAc.ac_mf_stepL * Math.Sin(oPPvAc.ac_mf_beta.Rad()) * (zTopClosest - zTop);

                // The info message is posted only when the top actually moved. An exact fit leaves
                // z3d unchanged and stays silent.
                if (Math.Abs(zTopClosest - zTop) > 0)
                {
                    string sLog = _app.Translator.GetString("lokProjPanelAcFilterShiftZMF");
                    A.MainWindow.Messages.O(A.MessageKind.Info, A.HFX.CF, sLog, false);
                }
            }
        }

        /// <summary>
        /// Same arithmetic on the ef fields, but it reads and mutates _currPpvAc in place instead
        /// of taking the object as a parameter.
        /// </summary>
        private void ShiftAcAlongZEF()
        {
            PpvAc oPPvAc = _currPpvAc;
            if (((oPPvAc.ac_ef_z3d) - (oPPvAc.ac_ef_len * Math.Sin(oPPvAc.ac_ef_beta.Rad()))) * (oPPvAc.ac_ef_z3d) < 0)
            {
                double zTop = oPPvAc.ac_ef_z3d / (oPPvAc.ac_ef_stepL * Math.Sin(oPPvAc.ac_ef_beta.Rad()));
                double zTopClosest = Math.Round(zTop);

                oPPvAc.ac_ef_z3d += oPPvAc.ac_ef_stepL * Math.Sin(oPPvAc.ac_ef_beta.Rad()) * (zTopClosest - zTop);

                if (Math.Abs(zTopClosest - zTop) > 0)
                {
                    string sLog = _app.Translator.GetString("lokProjPanelAcFilterShiftZMF");
                    A.MainWindow.Messages.O(A.MessageKind.Info, A.HFX.CF, sLog, false);
                }
            }
        }
        #endregion



        #region LC

        /// <summary>
        /// Same zero-crossing test and snap as the AC version, using the 2-D top lc_mf_z2d and the
        /// single lc_mf_step.
        /// </summary>
        private void ShiftLcAlongZMF(PpvLc oPPvLc)
        {
            if (((oPPvLc.lc_mf_z2d) - (oPPvLc.lc_mf_len * Math.Sin(oPPvLc.lc_mf_beta.Rad()))) * (oPPvLc.lc_mf_z2d) < 0)
            {
                double zTop = oPPvLc.lc_mf_z2d / (oPPvLc.lc_mf_step * Math.Sin(oPPvLc.lc_mf_beta.Rad()));
                double zTopClosest = Math.Round(zTop);

                oPPvLc.lc_mf_z2d += oPPvLc.lc_mf_step * Math.Sin(oPPvLc.lc_mf_beta.Rad()) * (zTopClosest - zTop);

                if (Math.Abs(zTopClosest - zTop) > 0)
                {
                    string sLog = _app.Translator.GetString("lokProjPanelLcFilterShiftZMF");
                    A.MainWindow.Messages.O(A.MessageKind.Info, A.HFX.CF, sLog, false);
                }
            }
        }

        /// <summary>
        /// Same snap for the EF filter of the LC object, using lc_ef_z2d and lc_ef_step.
        /// </summary>
        private void ShiftLcAlongZEF(PpvLc oPPvLc)
        {
            if (((oPPvLc.lc_ef_z2d) - (oPPvLc.lc_ef_len * Math.Sin(oPPvLc.lc_ef_beta.Rad()))) * (oPPvLc.lc_ef_z2d) < 0)
            {
                double zTop = oPPvLc.lc_ef_z2d / (oPPvLc.lc_ef_step * Math.Sin(oPPvLc.lc_ef_beta.Rad()));
                double zTopClosest = Math.Round(zTop);

                oPPvLc.lc_ef_z2d += oPPvLc.lc_ef_step * Math.Sin(oPPvLc.lc_ef_beta.Rad()) * (zTopClosest - zTop);

                if (Math.Abs(zTopClosest - zTop) > 0)
                {
                    string sLog = _app.Translator.GetString("lokProjPanelLcFilterShiftZMF");
                    A.MainWindow.Messages.O(A.MessageKind.Info, A.HFX.CF, sLog, false);
                }
            }
        }


        /// <summary>
        /// The step comes from MakeStep_1D on a volume sized to a quarter of the entered length.
        /// The length is then rounded up to a whole number of steps, so it is never shorter than
        /// what was typed. If the step returned were 3, an entry of 10 would give ceil(3.33) = 4
        /// and a length of 12. A null entry parses as 0.
        /// </summary>
        private void txtLcLengthTsv(PpvLc oPPvLc)
        {

            object cmb1DMfVal = txtlen.Value ?? 0;
            double tmplen, cmb1DMf;

            if (double.TryParse(cmb1DMfVal.ToString(), out cmb1DMf))
            {
                tmplen = new VolumeVisualization(0, 0, 0, cmb1DMf / 4, 0, 0, 0).MakeStep_1D(_unit, true, false);
                oPPvLc.lc_p_len = Math.Ceiling(cmb1DMf / tmplen) * tmplen;
                oPPvLc.lc_p_step = tmplen;
                // Only this variant refreshes a step combo after storing the new step.
                cmbstepTsv.Refresh();
            }
        }

        /// <summary>
        /// Same derivation for the MF length and step, read from txta2dmf.
        /// </summary>
        private void txtLcLengthMf(PpvLc oPPvLc)
        {

            object cmb1DMfVal = txta2dmf.Value ?? 0;
            double tmplen, cmb1DMf;

            if (double.TryParse(cmb1DMfVal.ToString(), out cmb1DMf))
            {
                tmplen = new VolumeVisualization(0, 0, 0, cmb1DMf / 4, 0, 0, 0).MakeStep_1D(_unit, true, false);
                oPPvLc.lc_mf_len = Math.Ceiling(cmb1DMf / tmplen) * tmplen;
                oPPvLc.lc_mf_step = tmplen;
            }
        }

        /// <summary>
        /// Same derivation for the EF length and step, read from txta2def.
        /// </summary>
        private void txtLcLengthEf(PpvLc oPPvLc)
        {

            double tmplen, cmb1Def;
            if (double.TryParse((txta2def.Value ?? 0).ToString(), out cmb1Def))
            {
                tmplen = new VolumeVisualization(0, 0, 0, cmb1Def / 4, 0, 0, 0).MakeStep_1D(_unit, true, false);
                oPPvLc.lc_ef_len = Math.Ceiling(cmb1Def / tmplen) * tmplen;
                oPPvLc.lc_ef_step = tmplen;
            }
        }

        /// <summary>
        /// Unlike the length handlers, this rounds to the nearest multiple, so the length can
        /// shrink: 12 with step 5 gives 2.4 → 2 → 10. A step that is zero, negative or not a number
        /// leaves both values unchanged.
        /// </summary>
        private void ChangeLcStepTsv(PpvLc oPPvLc)
        {

            object cmb1DMfVal = cmbstepTsv.Value ?? 0;
            double cmb1DMf;

            if (double.TryParse(cmb1DMfVal.ToString(), out cmb1DMf) && cmb1DMf > 0)
            {
                oPPvLc.lc_p_len = Math.Round(oPPvLc.lc_p_len / cmb1DMf) * cmb1DMf;
                oPPvLc.lc_p_step = cmb1DMf;
            }
        }

        /// <summary>
        /// Same nearest-multiple snap for the MF length, using the step from cmbstepmf.
        /// </summary>
        private void ChangeLcStepMf(PpvLc oPPvLc)
        {

            object cmb1DMfVal = cmbstepmf.Value ?? 0;
            double cmb1DMf;

            if (double.TryParse(cmb1DMfVal.ToString(), out cmb1DMf) && cmb1DMf > 0)
            {
                oPPvLc.lc_mf_len = Math.Round(oPPvLc.lc_mf_len / cmb1DMf) * cmb1DMf;
                oPPvLc.lc_mf_step = cmb1DMf;
            }
        }

        /// <summary>
        /// Same nearest-multiple snap for the EF length, using the step from cmbstepef.
        /// </summary>
        private void ChangeLcStepEf(PpvLc oPPvLc)
        {

            object cmb1DMfVal = cmbstepef.Value ?? 0;
            double cmb1DMf;

            if (double.TryParse(cmb1DMfVal.ToString(), out cmb1DMf) && cmb1DMf > 0)
            {
                oPPvLc.lc_ef_len = Math.Round(oPPvLc.lc_ef_len / cmb1DMf) * cmb1DMf;
                oPPvLc.lc_ef_step = cmb1DMf;
            }
        }

        #endregion



        #region Libreria
        /// <summary>
        /// The toggle is ignored until a project context exists, so the flag keeps its value when
        /// no project is open.
        /// </summary>
        private void btnAcTsvFast_CheckedChanged(object sender, EventArgs e)
        {

            if (_app?.Project?.ctx == null)
                return;

            _app.fastdrawing = btnAcTsvFast.Checked;

        }

        private void btnLcTsvFast_CheckedChanged(object sender, EventArgs e)
        {

            if (_app?.Project?.ctx == null)
                return;

            _app.lofastdrawing = btnLcTsvFast.Checked;

        }
        /// <summary>
        /// Text changes and the close-up both trigger a reload, so choosing from the drop-down can
        /// reload the lists twice.
        /// </summary>
        private void cmbLibrary_TextChanged(object sender, EventArgs e)
        {

            if (_app?.Project?.ctx == null)
                return;

            UpdateComboTypeAndDescription();

        }

        private void cmbLibrary_CloseUp(object sender, CloseUpEventArgs e)
        {

            if (_app?.Project?.ctx == null)
                return;

            UpdateComboTypeAndDescription();
        }



        /// <summary>
        /// It only converts the library combo text into a CondLib value through the helper and
        /// changes no state.
        /// </summary>
        public CondLib EnableDrawingFeatures(IApplication aoApp)
        {
            CondLib CondLibrary = CondAccessHelper.ConvertToCondLibEnum(aoApp, cmbLibrary.Text);

            return CondLibrary;
        }

        /// <summary>
        /// The type list is reloaded first, because the description reload reads cmbCondType.Text
        /// and needs the refreshed type.
        /// </summary>
        public void UpdateComboTypeAndDescription()
        {
            if (cmbLibrary.Text == "")
                return;

            CondLib lib = EnableDrawingFeatures(_app);

            CondAccessHelper.ReloadLibCondTypList(_app, lib, cmbCondType);
            CondAccessHelper.ReloadLibCondDescriptionList(cmbCondType.Text, _app, cmbLibrary, cmbDescription, chkFav.Checked);
        }

        /// <summary>
        /// After the description list reloads, SetTypAndDescr is applied only when a description
        /// ends up selected.
        /// </summary>
        private void cmbCondTyp_TextChanged(object sender, EventArgs e)
        {

            if (_app?.Project?.ctx == null)
                return;

            if (cmbCondType.Text == "")
                return;

            CondAccessHelper.ReloadLibCondDescriptionList(cmbCondType.Text, _app, cmbLibrary, cmbDescription, chkFav.Checked);

            if (cmbDescription.Text != "")
            {
                SetTypAndDescr();
            }
        }

        /// <summary>
        /// Unlike the text-changed handler, this only reloads the descriptions and never calls
        /// SetTypAndDescr.
        /// </summary>
        private void cmbCondTyp_CloseUp(object sender, CloseUpEventArgs e)
        {

            if (_app?.Project?.ctx == null)
                return;

            if (cmbCondType.Text == "")
                return;


            CondAccessHelper.ReloadLibCondDescriptionList(cmbCondType.Text, _app, cmbLibrary, cmbDescription, chkFav.Checked);
        }

        /// <summary>
        /// Applies the current type and description when focus leaves, provided both combos hold
        /// text.
        /// </summary>
        private void cmbLeaveSetLibCondTypCond(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null)
                return;

            if (cmbCondType.Text == "")
                return;

            if (cmbDescription.Text != "")
            {
                SetTypAndDescr();
            }
        }

        private void cmbDescription_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns -1 when there is no project context, the description is empty, no record
        /// matches, or the library is none of the four cases. The match ignores case and all
        /// spaces, so "Cu 95 mm" matches "cu95MM". SingleOrDefault throws if more than one record
        /// matches.
        /// </summary>
        private int SetDescription(string description, CondLib cond_library)
        {
            int conductorID = -1;

            if (_app?.Project?.ctx == null)
                return conductorID;

            if (string.IsNullOrEmpty(description))
                return conductorID;

            object cond = null;

            switch (cond_library)
            {
                // For the first three libraries the match runs over Local, the entities already
                // loaded in the context. For structures, LibSC itself is queried.
                case CondLib.conductors:
                    cond = _app.Project.ctx.LibConductors.Local.SingleOrDefault(item =>
                    item.COD.Trim().Replace(" ", "").ToLower() == description.Trim().Replace(" ", "").ToLower());
                    break;
                case CondLib.cables:
                    cond = _app.Project.ctx.LibCables.Local.SingleOrDefault(item =>
                    item.CODIGO.Trim().Replace(" ", "").ToLower() == description.Trim().Replace(" ", "").ToLower());
                    break;

                case CondLib.lines:
                    cond = _app.Project.ctx.LibLines.Local.SingleOrDefault(item =>
                    item.COD.Trim().Replace(" ", "").ToLower() == description.Trim().Replace(" ", "").ToLower());
                    break;

                case CondLib.structures:
                    cond = _app.Project.ctx.LibSC.SingleOrDefault(item =>
                    item.Description.Trim().Replace(" ", "").ToLower() == description.Trim().Replace(" ", "").ToLower());
                    break;
            }

            if (cond != null)
            {
                // The record's Id is read through GetValue<int>("Id").
                conductorID = cond.GetValue<int>("Id");
            }

            return conductorID;
        }

        /// <summary>
        /// The settings are saved on every text change. int.Parse throws on an edit value that is
        /// not an integer.
        /// </summary>
        private void numCPU_TextChanged(object sender, EventArgs e)
        {
            _app.Settings.FEM_NumCpusToUse = int.Parse((numCPU.EditValue).ToString());
            _app.Settings.Save();
        }

        /// <summary>
        /// Only text that parses as an integer is stored and saved, so an invalid entry leaves the
        /// previous step in place.
        /// </summary>
        private void txtRamSavT_TextChanged(object sender, EventArgs e)
        {
            int tmp;
            if (int.TryParse((txtRamSavT.Text), out tmp))
            {
                _app.Settings.FEM_RecalculationStep = tmp;
                _app.Settings.Save();
            }
        }

        private void txtRamSavT_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            string sInit = _app.Translator.GetString("lokProjPanelMaxSavStep");
            // The translated text gets half of Constants.FBSVBS filled into its placeholder.
            e.ErrorText = string.Format(sInit, Constants.FBSVBS / 2);
        }

        /// <summary>
        /// Reloads the descriptions of the current type with the favourites filter turned on or
        /// off.
        /// </summary>
        private void chkFav_CheckedChanged(object sender, EventArgs e)
        {
            CondAccessHelper.ReloadLibCondDescriptionList(cmbCondType.Text, _app, cmbLibrary, cmbDescription, chkFav.Checked);
        }

        #endregion

        #region Functions
        /// <summary>
        /// The list is cleared in place, so every holder of the same list object sees it emptied.
        /// The button is then recomputed with a count of 0.
        /// </summary>
        public void ClearLevels(List<double> lLevels, ComboBoxEdit cmbLevels, ColorCode oColCode, SimpleButton btn, bool defaultSet = true)
        {
            lLevels.Clear();
            cmbLevels.Properties.Items.Clear();
            cmbLevels.SelectedIndex = 0;
            cmbLevels.Refresh();
            EnableViewWhenLevels(oColCode, lLevels.Count, btn, defaultSet);
        }

        /// <summary>
        /// The button's enabled state equals defaultSet, except that QForce also needs at least one
        /// level. With QForce, 0 levels and defaultSet true it is disabled; with any other code and
        /// 0 levels it is enabled.
        /// </summary>
        void EnableViewWhenLevels(ColorCode oColCode, int numLevels, SimpleButton btn, bool defaultSet = true)
        {
            btn.Enabled = defaultSet;
            if (oColCode == ColorCode.QForce)
            {
                btn.Enabled = numLevels > 0 && defaultSet;
            }
        }

        /// <summary>
        /// In XglDesigner the debug click goes to NotifyButtonClick; in every other module it goes
        /// to NotifyButtonClickXgl.
        /// </summary>
        private void btnXglDebug_Click(object sender, EventArgs e)
        {
            if (_app.Module == EnumsXglT.XglDesigner)
                NotifyButtonClick(sender);
            else
                NotifyButtonClickXgl(sender);
        }

        private void btnXglDistributions_Click(object sender, EventArgs e)
        {
            NotifyButtonClickXgl(sender);
        }

        private void btnXglEMForces_Click(object sender, EventArgs e)
        {
            NotifyButtonClickXgl(sender);
        }

        private void btnXglAreaPot_Click(object sender, EventArgs e)
        {
            // The extrusion flag and the scales are set before NotifyButtonClickXgl is called, so
            // both are in place when the click is passed on.
            _app.Properties.Graphics.ShowMeshExtrusion = chkbtn3D_Pot.Checked;
            // The area potential's scales, as the potential page sets them (SetLinLogAc(EarthSurfacePotential) in .4).
            SetLinLogAc(EnumPPRes.EarthSurfacePotential);
            NotifyButtonClickXgl(sender);
        }





        #endregion
        #endregion
        #endregion
    
        /// <summary>The library combo helpers under the names this file calls them by; A.BVN holds
        /// them with the same arguments (kxq: library from the combo text; O: the type list of a
        /// library; O: the descriptions of a type, filtered when the flag is set).</summary>
        private static class CondAccessHelper
        {
            /// <summary>
            /// Each member passes its arguments through unchanged and adds no checks, so empty text
            /// or an empty combo reaches the forwarded call as given.
            /// </summary>
            public static CondLib ConvertToCondLibEnum(IApplication main, string text) => A.BVN.kxq(main, text);
            public static void ReloadLibCondTypList(IApplication main, CondLib lib, ComboBoxEdit combo) => A.BVN.O(main, lib, combo);
            public static void ReloadLibCondDescriptionList(string conType, IApplication main, ComboBoxEdit libCombo, ComboBoxEdit itemCombo, bool filter) => A.BVN.O(conType, main, libCombo, itemCombo, filter);
        }
    }
}
