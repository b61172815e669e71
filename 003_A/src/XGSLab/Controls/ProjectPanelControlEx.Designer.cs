using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using PlotScaleType = A.UF;
using NetsResultPoint = A.JLX;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : XtraUserControl
    {
        private void InitResultsBind()
        {
            cmbResType.DataBindings.Clear();
            cmbResType.DataBindings.Add(ResStrings.Get(166392), _app.GResults, ResStrings.Get(234223));
            txtDSH.DataBindings.Clear();
            txtDSH.DataBindings.Add(ResStrings.Get(70863), _app.GResults, ResStrings.Get(234238));
            txtReachDistPot.DataBindings.Clear();
            txtReachDistPot.DataBindings.Add(ResStrings.Get(70863), _app.GResults, ResStrings.Get(234257));
            txtResMax.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(234276));
            txtResMin.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(234285));
            cmbPortNumRes.DataBindings.Add(ResStrings.Get(137473), _app.NETSResults, ResStrings.Get(138923));
            cmbPortTagRes.DataBindings.Add(ResStrings.Get(137473), _app.NETSResults, ResStrings.Get(139138));
            cmbResTypeNets.DataBindings.Add(ResStrings.Get(166392), _app.NETSResults, ResStrings.Get(234223));
            txtResMaxNets.DataBindings.Add(ResStrings.Get(14305), _app.NETSResults, ResStrings.Get(234294));
            txtResMinNets.DataBindings.Add(ResStrings.Get(14305), _app.NETSResults, ResStrings.Get(234311));
            txtResLimit1.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(76144));
            txtResLimit2.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(76157));
            cmbResFromConductor.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(132672));
            cmbResToConductor.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(132699));
            chkResOnlyModule.DataBindings.Add(ResStrings.Get(234328), _app.GResults, ResStrings.Get(234343));
            chkResOnlyReal.DataBindings.Add(ResStrings.Get(234328), _app.GResults, ResStrings.Get(76116));
            chkResOnlyImag.DataBindings.Add(ResStrings.Get(234328), _app.GResults, ResStrings.Get(76125));
            chkResOnlyModNets.DataBindings.Add(ResStrings.Get(234328), _app.NETSResults, ResStrings.Get(234343));
            chkResOnlyRealNets.DataBindings.Add(ResStrings.Get(234328), _app.NETSResults, ResStrings.Get(76116));
            chkResOnlyImagNets.DataBindings.Add(ResStrings.Get(234328), _app.NETSResults, ResStrings.Get(76125));
        }

        private void ResetResultsBind()
        {
            cmbResType.DataBindings.Clear();
            txtResMax.DataBindings.Clear();
            txtResMin.DataBindings.Clear();
            cmbPortNumRes.DataBindings.Clear();
            cmbPortTagRes.DataBindings.Clear();
            cmbResTypeNets.DataBindings.Clear();
            txtResMaxNets.DataBindings.Clear();
            txtResMinNets.DataBindings.Clear();
            txtResLimit1.DataBindings.Clear();
            txtResLimit2.DataBindings.Clear();
            cmbResFromConductor.DataBindings.Clear();
            cmbResToConductor.DataBindings.Clear();
            chkResOnlyModule.DataBindings.Clear();
            chkResOnlyReal.DataBindings.Clear();
            chkResOnlyImag.DataBindings.Clear();
            chkResOnlyModNets.DataBindings.Clear();
            chkResOnlyRealNets.DataBindings.Clear();
            chkResOnlyImagNets.DataBindings.Clear();
        }

        private void RefreshResultsBindDistributions()
        {
            ResetResultsBind();
            InitResultsBind();
        }

        private void InitResultsBindEMForces()
        {
            ResetResultsEMForcesBind();
            txtEMagnForcesResMax.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(234276));
            txtEMagnForcesResMin.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(234285));
            txtEMagnForcesLim1.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(76144));
            txtEMagnForcesLim2.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(76157));
            chkCmbResTagFilterEMagnForces.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(14442));
            cmbResEMagnForcesFromCond.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(132672));
            cmbResEMagnForcesToCond.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(132699));
            chkEMagnForceResFmod.DataBindings.Add(ResStrings.Get(234328), _app.EMagnForcesResults, ResStrings.Get(234358));
            chkEMagnForceResFx.DataBindings.Add(ResStrings.Get(234328), _app.EMagnForcesResults, ResStrings.Get(234377));
            chkEMagnForceResFy.DataBindings.Add(ResStrings.Get(234328), _app.EMagnForcesResults, ResStrings.Get(234392));
            chkEMagnForceResFz.DataBindings.Add(ResStrings.Get(234328), _app.EMagnForcesResults, ResStrings.Get(234407));
            chkShowArrowsEMForce.DataBindings.Add(ResStrings.Get(234328), _app.EMagnForcesResults, ResStrings.Get(234422));
            txtScaleArrowsEMaF.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(234453));
        }

        private void ResetResultsEMForcesBind()
        {
            txtEMagnForcesResMax.DataBindings.Clear();
            txtEMagnForcesResMin.DataBindings.Clear();
            txtEMagnForcesLim1.DataBindings.Clear();
            txtEMagnForcesLim2.DataBindings.Clear();
            chkCmbResTagFilterEMagnForces.DataBindings.Clear();
            cmbResEMagnForcesToCond.DataBindings.Clear();
            cmbResEMagnForcesFromCond.DataBindings.Clear();
            chkEMagnForceResFmod.DataBindings.Clear();
            chkEMagnForceResFx.DataBindings.Clear();
            chkEMagnForceResFy.DataBindings.Clear();
            chkEMagnForceResFz.DataBindings.Clear();
            chkShowArrowsEMForce.DataBindings.Clear();
            txtResizeTD_EMagnForces.DataBindings.Clear();
            txtScaleArrowsEMaF.DataBindings.Clear();
        }

        private void RefreshResultsBindEMagnForces()
        {
            InitResultsBindEMForces();
        }

        public void RefreshMaxrMinrDistrib()
        {
            txtResMax.DataBindings.Clear();
            txtResMin.DataBindings.Clear();
            txtResMaxNets.DataBindings.Clear();
            txtResMinNets.DataBindings.Clear();
            txtResizeTDmax.DataBindings.Clear();
            txtResizeTDmin.DataBindings.Clear();
            txtResMax.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(234276), true, DataSourceUpdateMode.OnPropertyChanged);
            txtResMin.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(234285), true, DataSourceUpdateMode.OnPropertyChanged);
            txtResMaxNets.DataBindings.Add(ResStrings.Get(14305), _app.NETSResults, ResStrings.Get(234294), true, DataSourceUpdateMode.OnPropertyChanged);
            txtResMinNets.DataBindings.Add(ResStrings.Get(14305), _app.NETSResults, ResStrings.Get(234311), true, DataSourceUpdateMode.OnPropertyChanged);
            txtResizeTDmax.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(234486), true, DataSourceUpdateMode.OnPropertyChanged);
            txtResizeTDmin.DataBindings.Add(ResStrings.Get(14305), _app.GResults, ResStrings.Get(234499), true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public void RefreshMaxrMinrEMagnF()
        {
            txtEMagnForcesResMax.DataBindings.Clear();
            txtEMagnForcesResMin.DataBindings.Clear();
            txtEMagnForcesLim1.DataBindings.Clear();
            txtEMagnForcesLim2.DataBindings.Clear();
            txtResizeTD_EMagnForces.DataBindings.Clear();
            txtEMagnForcesResMax.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(234276));
            txtEMagnForcesResMin.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(234285));
            txtEMagnForcesLim1.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(76144));
            txtEMagnForcesLim2.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(76157));
            txtResizeTD_EMagnForces.DataBindings.Add(ResStrings.Get(14305), _app.EMagnForcesResults, ResStrings.Get(234486));
        }

        public void RefreshMaxrMinrNets(bool bMaxMin)
        {
            double result = 0d;
            List<double> values1 = new List<double>();
            List<double> values2 = new List<double>();
            List<double> values3 = new List<double>();
            List<NetsResultPoint> points = new List<NetsResultPoint>();
            double maxValue = 1e-09;
            double minValue = 1e+09;
            List<NetsCell> cells = NetsHelper.GetNetsCells(_app);
            foreach (string item in _app.NETSResults.lLineOrCableOrHybrid)
            {
                NetsCell cell = cells.SingleOrDefault(x => x.Name == item);
                if (cell != null)
                {
                    _app.MainWindow.LoadPortDistribution(cell, _app.NETSResults.Type, bMaxMin, ref maxValue, ref minValue, ref values1, ref values2, ref values3, ref result, ref points);
                }
            }
        }

        public void PopulateShieldASoilCh()
        {
        }

        public void SetLinLogAc(EnumPPRes ppRes, PlotScaleType? plotType = null)
        {
            A.YCX distribution = _app.PostPro.FD_AC_TSV;
            A.PlotBase binds = _panelBindsAcPot;
            RadioGroup radioGroup = rdGrpPotAc;
            List<bool> plotModule = _plotModulePot;
            List<PpvAc> ppvs = PpvHelper.GetPpvAc(_app, ppRes);
            foreach (string name in ppvs.Select(x => x.Name).ToList())
            {
                if (!_app.PostPro.HasResult(ppRes, name))
                    continue;

                switch (ppRes)
                {
                    case EnumPPRes.TSV:
                        distribution = _app.PostPro.FD_AC_TSV;
                        binds = _panelBindsAcPot;
                        radioGroup = rdGrpPotAc;
                        plotModule = _plotModulePot;
                        break;
                    case EnumPPRes.MF:
                        distribution = _app.PostPro.FD_AC_MF;
                        binds = _panelBindsAcMF;
                        radioGroup = rdGrpMFAc;
                        plotModule = _plotModule;
                        break;
                    case EnumPPRes.EF:
                        distribution = _app.PostPro.FD_AC_EF;
                        binds = _panelBindsAcEF;
                        radioGroup = rdGrpEFAc;
                        plotModule = _plotModule;
                        break;
                }
                if (!plotType.HasValue)
                {
                    plotType = binds.PlotScaleType;
                }
                distribution.O(plotType.Value);
            }

            switch (binds.PlotScaleType)
            {
                case PlotScaleType.Linear:
                    for (int s = 0; s < plotModule.Count; s++)
                    {
                        radioGroup.Properties.Items[s].Enabled = plotModule[s] || !binds.NormalOnly;
                    }
                    break;
                case PlotScaleType.Logarithmic:
                    for (int y = 0; y < plotModule.Count; y++)
                    {
                        radioGroup.Properties.Items[y].Enabled = plotModule[y];
                    }
                    radioGroup.SelectedIndex = radioGroup.SelectedIndex > 3 ? 0 : radioGroup.SelectedIndex;
                    radioGroup.Refresh();
                    break;
            }
        }

        private void RestoreCheckedCombo(CheckedComboBoxEdit c, List<Tuple<string, CheckState>> selected)
        {
            foreach (Tuple<string, CheckState> sel in selected)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = c.Properties.Items
                    .Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                    .SingleOrDefault(x => x.Description == sel.Item1);
                if (item != null)
                {
                    item.CheckState = sel.Item2;
                }
            }
        }

        private void UpdateSelectedLinOrCabOrHyb(ref List<string> stored_list, CheckedComboBoxEdit c)
        {
            try
            {
                stored_list.Clear();
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in c.Properties.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        stored_list.Add(item.Description);
                    }
                }
            }
            catch (Exception ex)
            {
                SignException(ex);
            }
        }

        private void UpdateSelectedMag(List<string> stored_list, CheckedComboBoxEdit c)
        {
            try
            {
                if (stored_list == null)
                {
                    throw new Exception(ResStrings.Get(234545));
                }
                stored_list.Clear();
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in c.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>())
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        stored_list.Add((string)item.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                SignException(ex);
            }
        }

        private void UpdateSelectedSide(List<string> stored_list, CheckedComboBoxEdit c)
        {
            try
            {
                stored_list.Clear();
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in c.Properties.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        stored_list.Add(item.Description);
                    }
                }
            }
            catch (Exception ex)
            {
                SignException(ex);
            }
        }

        private void SignException(Exception ex)
        {
        }

        public void HidePages()
        {
            try
            {
                tabCtrl.SuspendLayout();
                foreach (XtraTabPage page in tabCtrl.TabPages)
                {
                    page.Hide();
                }
                tabCtrl.ResumeLayout();
            }
            catch (Exception ex)
            {
                UiHelper.ShowError(ex);
            }
        }

        public void ShowPage(PanelPages iPageIndex = PanelPages.Soil)
        {
            try
            {
                if (!Visible)
                    return;

                RefreshBinds(iPageIndex);
                SetInputUM();
                tabCtrl.SuspendLayout();
                tabCtrl.Visible = true;
                if (tabCtrl.SelectedTabPageIndex > -1)
                {
                    tabCtrl.SelectedTabPageIndex = (int)iPageIndex;
                    tabCtrl.ResumeLayout();
                    XtraTabPage page = tabCtrl.TabPages[tabCtrl.SelectedTabPageIndex];
                    if (Info != null)
                    {
                        RefLabel(page);
                    }
                }
            }
            catch (Exception ex)
            {
                UiHelper.ShowError(ResStrings.Get(235301), ex, null);
            }
        }

        public void ActivateGroupBox(string sGroupPanel, bool bEnable)
        {
            if (_app?.Properties.Scheduler.On ?? true)
                return;

            Control[] found = tabCtrl.Controls.Find(sGroupPanel, true);
            if (found.Length == 0)
                return;

            ((GroupControl)found[0]).Enabled = bEnable;
        }

        public void ActivateGroupBox(StandardBoxes oStdBox)
        {
            try
            {
                if (_app?.Project?.ctx == null)
                    return;

                if (_app?.Properties.Scheduler.On ?? true)
                    return;

                if (oStdBox == StandardBoxes.RefStd)
                {
                    if (_app.Module == XGSLabModule.NETS)
                    {
                        grpRefStd.Enabled = false;
                    }
                    else
                    {
                        grpRefStd.Enabled = true;
                        if (_app.Module != XGSLabModule.SHIELD && _app.Module != XGSLabModule.SPRING && _app.Module != XGSLabModule.SHIELD_FD)
                        {
                            cmbRefTSV.SelectedIndex = SelectedStd.TSV;
                            cmbRefEC.SelectedIndex = Std2SelectedIndex(cmbRefEC, SelectedStd.EC);
                            cmbRefCS.SelectedIndex = Std2SelectedIndex(cmbRefCS, SelectedStd.CS);
                            cmbRefEMEffects.SelectedIndex = Std2SelectedIndex(cmbRefEMEffects, SelectedStd.EMEffects);
                            UiHelper.SetLayoutItemVisible(cmbRefTSV, true);
                            UiHelper.SetLayoutItemVisible(cmbRefEC, true);
                            UiHelper.SetLayoutItemVisible(cmbRefCS, true);
                            UiHelper.SetLayoutItemVisible(cmbRefEMEffects, true);
                            UiHelper.SetLayoutItemVisible(cmbShieldNormativa, false);
                        }
                        else if (_app.Module == XGSLabModule.SHIELD || _app.Module == XGSLabModule.SHIELD_FD)
                        {
                            cmbShieldNormativa.SelectedIndex = SelectedStd.Shield;
                            PopulateShieldsMethod();
                            UiHelper.SetLayoutItemVisible(cmbRefTSV, false);
                            UiHelper.SetLayoutItemVisible(cmbRefEC, false);
                            UiHelper.SetLayoutItemVisible(cmbRefCS, false);
                            UiHelper.SetLayoutItemVisible(cmbRefEMEffects, false);
                            UiHelper.SetLayoutItemVisible(cmbShieldNormativa, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UiHelper.ShowWarning(ResStrings.Get(235324) + ex.Message);
            }
        }
    }
}
