/*
 * Event handlers for a results panel copy checkbox, combo and text-box choices into the shared
 * application object (_app), mostly into the electromagnetic-force flags of EMagnForcesResults.
 * They then rebuild the force distribution through RefreshDistribDataEMagnForces and RefreshResUM.
 * The soil handler keeps _app.checkedSoilSolidFullNames and each Shape3D's IsSoilPart in step with
 * the checked list. When fast-analysis results exist, it either rolls the checks back or deletes
 * the working folder's .sbin files and drops the status to LoadedProject. The 3D and 2D buttons
 * clear and refill _prevFlagsEMagnF, but only chkEMagnForcesRes_Changed creates it, so that
 * handler has to run before either button.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XGSLab;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes;
using ValvoZa.Classes.Support;
using File = System.IO.File;
using PlotScaleType = A.UF;



#region -------------------NameSpace--------------------------------

namespace XGSLab.Controls

#endregion

{
    public partial class ProjectPanelControlEx : XtraUserControl
    {
        #region ----------------Funcionalidades copiadas para o TD plot--
        /// <summary>
        /// A checked item counts as changed only when its check differs from IsSoilPart on the
        /// Shape3D whose Name equals the item's Description.
        /// </summary>
        private void cmbCustomSoil_EditValueChanged(object sender, EventArgs e)
        {
            List<CheckedListBoxItem> allItems = cmbCustomSoil.Properties.Items.ToList();

            List<CheckedListBoxItem> changedItems = new List<CheckedListBoxItem>();

            foreach (CheckedListBoxItem item in allItems)
            {
                if (item != null)
                {
                    bool checkStatus = item.CheckState == CheckState.Checked;

                    if (_app.Project.ctx.Shape3D.FirstOrDefault(x => x.Name == item.Description).IsSoilPart != checkStatus)
                    {
                        changedItems.Add(item);
                    }
                }
            }

            // With no changes the handler returns before touching the names list, the shapes or
            // the status.
            if (changedItems.Count == 0) return;

            if (_app != null)
            {
                if (_app.Project != null)
                {
                    if (_app.Project.ctx != null)
                    {
                        // Once fast-analysis results are loaded and the panel is not initializing,
                        // the branch depends on the result of the call made with the
                        // MsgConfirmSoilChange text.
                        if (_app.Status.Value == XGSLabStatusEnum.OnMGFastAnalysisResults && !_initializing)
                        {
                            if (!A.VL.O(_app.Translator.GetString("MsgConfirmSoilChange"), ""))
                            {
                                // On false, every changed item is flipped back, so the checks
                                // again match the untouched shapes. checkedSoilSolidFullNames is
                                // then rebuilt from the restored checks before the binds are
                                // reloaded and the Data page refreshed.
                                foreach (CheckedListBoxItem item in changedItems) item.InvertCheckState();

                                _app.checkedSoilSolidFullNames.Clear();

                                foreach (CheckedListBoxItem item in allItems)
                                {
                                    if (item.CheckState == CheckState.Checked)
                                    {
                                        _app.checkedSoilSolidFullNames.Add(item.Description);
                                    }
                                }

                                _app.ReloadBinds(false);

                                RefreshBinds(PanelPages.Data);

                                return;
                            }
                            else
                            {
                                // On true, every *.sbin file in the project's working folder is
                                // deleted first. Then the names list and each matching shape's
                                // IsSoilPart are rewritten from the new checks, and the status
                                // falls back to LoadedProject.
                                string pasta = _app.Project.WorkingFolder;

                                string[] files = Directory.GetFiles(pasta, "*.sbin");

                                foreach (string file in files)
                                {
                                    File.Delete(file);
                                }

                                _app.checkedSoilSolidFullNames.Clear();

                                foreach (CheckedListBoxItem item in allItems)
                                {
                                    if (item != null)
                                    {
                                        if (item.CheckState == CheckState.Checked)
                                        {
                                            _app.checkedSoilSolidFullNames.Add(item.Description);
                                        }

                                        // Shapes are matched on Name against the item's
                                        // Description, and the first match wins.
                                        var shp = _app.Project.ctx.Shape3D.FirstOrDefault(x => x.Name == item.Description);

                                        if (shp != null)
                                        {
                                            shp.IsSoilPart = item.CheckState == CheckState.Checked;
                                        }
                                        else
                                        {
                                            shp.IsSoilPart = false;
                                        }
                                    }
                                }

                                _app.Status.Value = XGSLabStatusEnum.LoadedProject;

                                return;
                            }
                        }
                        else
                        {
                            // Outside the fast-analysis case, the same sync runs without prompting
                            // or deleting, but only when the status compares at or below
                            // LoadedProject in the enum's order. Any other status leaves names and
                            // shapes unchanged.
                            if (_app.Status.Value <= XGSLabStatusEnum.LoadedProject)
                            {
                                _app.checkedSoilSolidFullNames.Clear();

                                foreach (CheckedListBoxItem item in allItems)
                                {
                                    if (item != null)
                                    {
                                        if (item.CheckState == CheckState.Checked)
                                        {
                                            _app.checkedSoilSolidFullNames.Add(item.Description);
                                        }

                                        var shp = _app.Project.ctx.Shape3D.FirstOrDefault(x => x.Name == item.Description);

                                        if (shp != null)
                                        {
                                            shp.IsSoilPart = item.CheckState == CheckState.Checked;
                                        }
                                        else
                                        {
                                            shp.IsSoilPart = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        #endregion


        #region ------------- Mehtods LFs Ext----------------------

        /// <summary>
        /// Keeps at least one force component selected. In the MGFastElectric module the arrow
        /// checkbox is always cleared first.
        /// </summary>
        private void chkEMagnForcesRes_Changed(object sender, EventArgs e)
        {
            if (_app.Module == XGSLabModule.MGFastElectric)
            {
                chkShowArrowsEMForce.Checked = false;
            }

            // If all four are unchecked, Fmod is rechecked, so {F,F,F,F} becomes {T,F,F,F}.
            if (!chkEMagnForceResFmod.Checked && !chkEMagnForceResFx.Checked && !chkEMagnForceResFy.Checked && !chkEMagnForceResFz.Checked)
            {
                chkEMagnForceResFmod.Checked = true;
            }

            // _prevFlagsEMagnF is seeded once, in Fmod, Fx, Fy, Fz order, from the checks as they
            // stand now. Later updates come only from the 3D and 2D buttons.
            if (_prevFlagsEMagnF == null)
            {
                _prevFlagsEMagnF = new List<bool>
                {
                    chkEMagnForceResFmod.Checked,
                    chkEMagnForceResFx.Checked,
                    chkEMagnForceResFy.Checked,
                    chkEMagnForceResFz.Checked
                };
            }

            if (_app != null)
            {
                if (_app.Project != null)
                {
                    if (_app.Project.ctx != null)
                    {
                        // With arrows shown, only the modulus is plotted and the three component
                        // flags are forced off.
                        if (chkShowArrowsEMForce.Checked)
                        {
                            _app.EMagnForcesResults.Fmod2Plot = true;
                            _app.EMagnForcesResults.Fx2Plot = false;
                            _app.EMagnForcesResults.Fy2Plot = false;
                            _app.EMagnForcesResults.Fz2Plot = false;
                            _app.EMagnForcesResults.VectorFieldPlot = chkShowArrowsEMForce.Checked;
                        }
                        else
                        {
                            _app.EMagnForcesResults.Fmod2Plot = chkEMagnForceResFmod.Checked;
                            _app.EMagnForcesResults.Fx2Plot = chkEMagnForceResFx.Checked;
                            _app.EMagnForcesResults.Fy2Plot = chkEMagnForceResFy.Checked;
                            _app.EMagnForcesResults.Fz2Plot = chkEMagnForceResFz.Checked;
                            _app.EMagnForcesResults.VectorFieldPlot = chkShowArrowsEMForce.Checked;
                        }

                        // After the refresh, the checkboxes are read back from EMagnForcesResults
                        // so they show the flags actually used. For example, a checked Fx is
                        // cleared when arrows forced Fmod only.
                        RefreshResUM(RefreshDistribDataEMagnForces(false, false, ""));

                        chkEMagnForceResFmod.Checked = _app.EMagnForcesResults.Fmod2Plot;
                        chkEMagnForceResFx.Checked = _app.EMagnForcesResults.Fx2Plot;
                        chkEMagnForceResFy.Checked = _app.EMagnForcesResults.Fy2Plot;
                        chkEMagnForceResFz.Checked = _app.EMagnForcesResults.Fz2Plot;

                    }
                }
            }
        }

        /// <summary>
        /// Outside MGFastElectric, the four flags are reconciled with _prevFlagsEMagnF before
        /// plotting. In MGFastElectric the flags come straight from the checkboxes, and the time
        /// range is set.
        /// </summary>
        private void btnResEMForces_3D_Click(object sender, EventArgs e)
        {
            _app.MainWindow.BeginWait();

            if (_app.Module != XGSLabModule.MGFastElectric)
            {
                Properties.Settings.Default.ShowDistribMaxMin = chkShowMaxMinEMForce.Checked;

                // The order Fmod, Fx, Fy, Fz must match the seeding of _prevFlagsEMagnF and the
                // index-based assignments below.
                List<bool> bools = new List<bool>(4)
                {
                    _app.EMagnForcesResults.Fmod2Plot, //0
                    _app.EMagnForcesResults.Fx2Plot, //1
                    _app.EMagnForcesResults.Fy2Plot, //2
                    _app.EMagnForcesResults.Fz2Plot  //3
                };

                bool psntEqPrev;

                // A.BVN.O (ExploreDiffBoolList in the other naming) compares the current flags with the previous ones; when
                // psntEqPrev is set, its returned list replaces the current flags.
                List<bool> temp = A.BVN.O(_prevFlagsEMagnF, bools, out psntEqPrev);

                if (psntEqPrev)
                {
                    bools.Clear();

                    foreach (bool b in temp)
                    {
                        bools.Add(b);
                    }
                }

                // If reconciliation leaves no flag true, Fmod at index 0 is switched on.
                if (bools.Where(x => x == true).Count() < 1) bools[0] = true;

                // Each flag is written both to its checkbox and to EMagnForcesResults so the panel
                // and the plot settings agree.
                chkEMagnForceResFmod.Checked = bools[0];
                _app.EMagnForcesResults.Fmod2Plot = bools[0];

                chkEMagnForceResFx.Checked = bools[1];
                _app.EMagnForcesResults.Fx2Plot = bools[1];

                chkEMagnForceResFy.Checked = bools[2];
                _app.EMagnForcesResults.Fy2Plot = bools[2];

                chkEMagnForceResFz.Checked = bools[3];
                _app.EMagnForcesResults.Fz2Plot = bools[3];

                // The reconciled flags become the previous state for the next click. The list is
                // cleared and refilled in place rather than replaced.
                _prevFlagsEMagnF.Clear();

                foreach (bool b in bools)
                {
                    _prevFlagsEMagnF.Add(b);
                }
            }
            else
            {
                _app.EMagnForcesResults.MinRTD = 0;
                // The range runs from 0 to the time-domain solution's Time_s, narrowed to float.
                _app.EMagnForcesResults.MaxRTD = (float)_app.TimeDomainSolution().Time_s;
                _app.EMagnForcesResults.Fmod2Plot = chkEMagnForceResFmod.Checked;
                _app.EMagnForcesResults.Fx2Plot = chkEMagnForceResFx.Checked;
                _app.EMagnForcesResults.Fy2Plot = chkEMagnForceResFy.Checked;
                _app.EMagnForcesResults.Fz2Plot = chkEMagnForceResFz.Checked;
            }

            NotifyButtonClick(sender);


            // In MGFastElectric, after the call with the MsgWarnResetGraphType text, both export
            // buttons are disabled.
            if (_app.Module == XGSLabModule.MGFastElectric)
            {
                A.VL.AN(_app.Translator.GetString("MsgWarnResetGraphType"));

                btnExportElements.Enabled = false;
                btnTDExpAllPts.Enabled = false;
            }

            _app.MainWindow.EndWait();
        }

        /// <summary>
        /// Follows the same flow as the 3D button, except that outside MGFastElectric the arrow
        /// checkbox is also cleared.
        /// </summary>
        private void btnResEMForces_2D_Click(object sender, EventArgs e)
        {
            _app.MainWindow.BeginWait();

            if (_app.Module != XGSLabModule.MGFastElectric)
            {
                Properties.Settings.Default.ShowDistribMaxMin = chkShowMaxMinEMForce.Checked;
                chkShowArrowsEMForce.Checked = false;

                List<bool> bools = new List<bool>(4)
                {
                    _app.EMagnForcesResults.Fmod2Plot, //0
                    _app.EMagnForcesResults.Fx2Plot, //1
                    _app.EMagnForcesResults.Fy2Plot, //2
                    _app.EMagnForcesResults.Fz2Plot  //3
                };

                bool psntEqPrev;

                List<bool> temp = A.BVN.O(_prevFlagsEMagnF, bools, out psntEqPrev);

                if (psntEqPrev)
                {
                    bools.Clear();

                    foreach (bool b in temp)
                    {
                        bools.Add(b);
                    }
                }

                if (bools.Where(x => x == true).Count() < 1) bools[0] = true;

                chkEMagnForceResFmod.Checked = bools[0];
                _app.EMagnForcesResults.Fmod2Plot = bools[0];

                chkEMagnForceResFx.Checked = bools[1];
                _app.EMagnForcesResults.Fx2Plot = bools[1];

                chkEMagnForceResFy.Checked = bools[2];
                _app.EMagnForcesResults.Fy2Plot = bools[2];

                chkEMagnForceResFz.Checked = bools[3];
                _app.EMagnForcesResults.Fz2Plot = bools[3];
                _prevFlagsEMagnF.Clear();

                foreach (bool b in bools)
                {
                    _prevFlagsEMagnF.Add(b);
                }
            }
            else
            {
                _app.EMagnForcesResults.MinRTD = 0;
                _app.EMagnForcesResults.MaxRTD = (float)_app.TimeDomainSolution().Time_s;
                _app.EMagnForcesResults.Fmod2Plot = chkEMagnForceResFmod.Checked;
                _app.EMagnForcesResults.Fx2Plot = chkEMagnForceResFx.Checked;
                _app.EMagnForcesResults.Fy2Plot = chkEMagnForceResFy.Checked;
                _app.EMagnForcesResults.Fz2Plot = chkEMagnForceResFz.Checked;
            }

            NotifyButtonClick(sender);

            if (_app.Module == XGSLabModule.MGFastElectric)
            {
                A.VL.AN(_app.Translator.GetString("MsgWarnResetGraphType"));

                btnExportElements.Enabled = false;
                btnTDExpAllPts.Enabled = false;
            }

            _app.MainWindow.EndWait();
        }

        /// <summary>
        /// Stores only the max/min setting and clears the arrows. The four force flags are left as
        /// they are, with no reconciliation.
        /// </summary>
        private void btnResEMagnForces_1D_Click(object sender, EventArgs e)
        {
            _app.MainWindow.BeginWait();

            Properties.Settings.Default.ShowDistribMaxMin = chkShowMaxMinEMForce.Checked;
            chkShowArrowsEMForce.Checked = false;

            NotifyButtonClick(sender);

            _app.MainWindow.EndWait();
        }

        #endregion

        #region ----------- Eventos copiados da Aba Time Dom ----------


        /// <summary>
        /// SelectedIndex is cast straight to OrderType, so the combo's item order must match the
        /// enum's order.
        /// </summary>
        private void cmbOrderTypEMagnForces_TextChanged(object sender, EventArgs e)
        {
            _app.OrderType = (OrderType)cmbOrderTypEMagnForces.SelectedIndex;
            // Inverting is offered only for Prof. Any other order disables the checkbox and
            // unchecks it.
            chkInvertSortEMagnForces.Enabled = (_app.OrderType == OrderType.Prof) ? true : false;
            if (_app.OrderType != OrderType.Prof)
            {
                chkInvertSortEMagnForces.Checked = _app.OrderType == OrderType.Prof ? true : false;
            }
        }

        private void chkInvertSortEMagnForces_CheckedChanged(object sender, EventArgs e)
        {
            // py (the direction chkInvertSort sets on the time-domain tab) acts as a sign: -1
            // sorts in reverse, 1 sorts normally.
            if (chkInvertSortEMagnForces.Checked == true)
            {
                _app.py = -1;
            }
            else
            {
                _app.py = 1;
            }
        }

        #endregion

        private void tabEMForce_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Parses the typed number into FromConductor and redraws. Text that is not an integer
        /// makes int.Parse throw, and the empty catch drops both the value and the redraw.
        /// </summary>
        private void cmbResEMagnForcesFromConductor_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app != null)
                {
                    if (_app.Project != null)
                    {
                        if (_app.Project.ctx != null)
                        {
                            _app.EMagnForcesResults.FromConductor = int.Parse(cmbResFromConductor.Text);

                            RefreshResUM(RefreshDistribDataEMagnForces(false, false, ""));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors the From handler for ToConductor. A non-integer leaves the previous value and
        /// skips the redraw.
        /// </summary>
        private void cmbResEMagnForcesToConductor_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app != null)
                {
                    if (_app.Project != null)
                    {
                        if (_app.Project.ctx != null)
                        {
                            _app.EMagnForcesResults.ToConductor = int.Parse(cmbResToConductor.Text);

                            RefreshResUM(RefreshDistribDataEMagnForces(false, false, ""));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates ResEMaF on first use, sized by _app.OnElements.Count, then stores the parsed
        /// sample count.
        /// </summary>
        private void cmbEMagnForcesTsamples_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app != null)
                {

                    if (_app.Project != null)
                    {
                        if (_app.Project.ctx != null)
                        {
                            if (_app.PostPro.ResEMaF != null)
                            {

                                _app.PostPro.ResEMaF.EMagnForcesTimeSamples = int.Parse(cmbEMagnForcesTsamples.Text);

                            }
                            else
                            {
                                _app.PostPro.ResEMaF = new FD_MF_EF_Forces(_app.OnElements.Count);

                                _app.PostPro.ResEMaF.EMagnForcesTimeSamples = int.Parse(cmbEMagnForcesTsamples.Text);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                _app.PostPro.ResEMaF.EMagnForcesTimeSamples = 100;
            }
        }

        /// <summary>
        /// Unlike the other refresh calls here, this one passes true as the second argument.
        /// </summary>
        private void btn1DYfittingEMagnForces_Click(object sender, EventArgs e)
        {
            RefreshResUM(RefreshDistribDataEMagnForces(false, true, ""));

            NotifyButtonClick(sender);
        }

        /// <summary>
        /// The text is resolved through the string extension SelectRefMatIdxEMEffects.
        /// _refEMEffects_CloseUp tells whether CloseUp already handled this pick.
        /// </summary>
        private void cmbRefEMEffects_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            cmbRefEMEffects.Text.SelectRefMatIdxEMEffects(_app);

            // If CloseUp did not handle it, any open EMMagnetizationCurve form is closed here, and
            // errors while closing are ignored.
            if (!_refEMEffects_CloseUp)
            {
                try
                {
                    XGSLab.Dlg.WindowsForms.MgFASTWF.EM.EMMagnetizationCurve
                        magnetizationCurveForm =
                            _app.MainWindow.GetForm<XGSLab.Dlg.WindowsForms.MgFASTWF.EM.
                                EMMagnetizationCurve>();

                    if (magnetizationCurveForm != null)
                    {
                        magnetizationCurveForm.Close();
                    }
                }
                catch (Exception)
                {

                }
            }
            else // encerrado na opção comboboxedit
            {
                // If CloseUp did handle it, the flag is only reset, so the next Leave acts
                // normally.
                _refEMEffects_CloseUp = false;
            }
        }

        /// <summary>
        /// Resolves the picked value from e.Value rather than the combo text and closes the
        /// magnetization-curve form. It sets the flag so the following Leave does not repeat that
        /// work.
        /// </summary>
        private void cmbRefEMEffects_CloseUp(object sender, CloseUpEventArgs e)
        {
            _refEMEffects_CloseUp = true;

            e.Value.ToString().SelectRefMatIdxEMEffects(_app);

            try
            {
                XGSLab.Dlg.WindowsForms.MgFASTWF.EM.EMMagnetizationCurve magnetizationCurveForm = _app.MainWindow.GetForm<XGSLab.Dlg.WindowsForms.MgFASTWF.EM.
                    EMMagnetizationCurve>();

                if (magnetizationCurveForm != null)
                {
                    magnetizationCurveForm.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Para ser invocado logo após a carga dos binds
        /// </summary>
        public void SetLinearAreaCalcTSVIndex()
        {
            // The combo gets its first entry and the binds panel gets the Linear scale. The null
            // check covers only the combo.
            if (cmbLinLogTSVArea != null)
                cmbLinLogTSVArea.SelectedIndex = 0;
            _panelBindsAcTV.PlotScaleType = PlotScaleType.Linear;

        }

        #region Eventos de alteração do ponto de referência

        /// <summary>
        /// Picks the result in _app.Results.gef whose Alias equals the combo text. SingleOrDefault
        /// gives null when nothing matches and throws when two results share the alias.
        /// </summary>
        private void RefPtPot_TextChanged(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            _app.pl =
                _app.Results.gef.SingleOrDefault(x =>
                    x.Alias == cmbRefPtPot.Text);

        }

        /// <summary>
        /// Applies the same lookup for the current-reference combo. TextChanged and Leave both run
        /// it, so the value follows typing and leaving alike.
        /// </summary>
        private void RefPtCurr_TextChanged(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            _app.pm =
                _app.Results.gef.SingleOrDefault(x =>
                    x.Alias == cmbRefPtCurr.Text);
        }

        private void RefPtPot_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            _app.pl =
                _app.Results.gef.SingleOrDefault(x =>
                    x.Alias == cmbRefPtPot.Text);

        }

        private void RefPtCurr_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            _app.pm =
                _app.Results.gef.SingleOrDefault(x =>
                    x.Alias == cmbRefPtCurr.Text);

        }
        #endregion

        private void txtSmallestZ_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            // A null Value becomes 0.0, so an empty field stores SmallestZ = 0 instead of reaching
            // the MsgZSmallWrong message.
            double ssz;
            if (double.TryParse((txtSmallestZ.Value ?? 0.0).ToString(), out ssz))
                _app.SmallestZ = ssz;
            else
                A.VL.NN(_app.Translator.GetString("MsgZSmallWrong"));
        }

        #region PointCloud Viewer Eventos
        /// <summary>
        /// The check is applied only when AC_Shield_A exists. Otherwise it is not stored anywhere
        /// in this handler.
        /// </summary>
        private void chkGetSheetAdv_CheckedChanged(object sender, EventArgs e)
        {
            if (_app.PostPro.AC_Shield_A != null)
            {
                _app.PostPro.AC_Shield_A.Viewer.ComputeSheet = chkGetSheetAdv.Checked;
            }
        }

        /// <summary>
        /// Text that fails to parse under the current culture, such as an empty box or "-", is
        /// ignored. A valid scale zooms the viewer when present and is stored in
        /// ScalePointCloudView.
        /// </summary>
        private void txtScalePCloud_TextChanged(object sender, EventArgs e)
        {
            if (!double.TryParse(txtScalePCloud.Text, out double scale))
            {
                return;
            }

            _app.PostPro.AC_Shield_A?.Viewer?.DefinirZoomX(scale);
            _app.PostPro.AC_Shield.ScalePointCloudView = scale;
        }

        /// <summary>
        /// Repeats the TextChanged work so the final text is applied when focus leaves.
        /// </summary>
        private void txtScalePCloud_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtScalePCloud.Text, out double scale))
            {
                return;
            }

            _app.PostPro.AC_Shield_A.Viewer?.DefinirZoomX(scale);
            _app.PostPro.AC_Shield.ScalePointCloudView = scale;
        }
        #endregion

        #region Eventos para Exibição Geométrica
        /// <summary>
        /// All three extrusion toggles write the same ShowMeshExtrusion setting. Only this one
        /// refreshes the potential filters, and only when extrusion is switched off.
        /// </summary>
        private void chkbtn3D_Pot_CheckedChanged(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            _app.Properties.Graphics.ShowMeshExtrusion = chkbtn3D_Pot.Checked;
            if (!_app.Properties.Graphics.ShowMeshExtrusion) RefreshAcPotFilters();
        }

        private void chkbtn3D_MF_CheckedChanged(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            _app.Properties.Graphics.ShowMeshExtrusion = chkbtn3D_MF.Checked;
        }

        private void chkbtn3D_EF_CheckedChanged(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            _app.Properties.Graphics.ShowMeshExtrusion = chkbtn3D_EF.Checked;
        }

        #endregion
    }

}
