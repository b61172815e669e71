/*
 * Shows and edits the panel's limit values (touch, step and warning/danger thresholds) and
 * switches their editors on or off by the selected standard. It also rebuilds the soil layer list
 * when the resistivity/permittivity editors lose focus, and answers zone lookups. Several
 * checkboxes and combos write their state into application settings. LimitValueAssign fills the
 * text boxes from one Limits record, and RestoreLimits later decides which of them stay enabled.
 * The threshold TextChanged handlers write back to every stored Limits record and save on each
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Fills every limit text box from one Limits record. A non-null zone list also selects its
        /// first zone in the lookup; First() throws on an empty list, so pass null rather than an
        /// empty list. In Mutual soil-zone mode the zone combo is activated as well.
        /// </summary>
        public void LimitValueAssign(Limits oZoneLimit, List<SoilZoneItems> lZone = null)
        {
            if (lZone != null)
            {
                lkpZoneLim.EditValue = lZone.First().IDZone;
                EnumSoilZones me = _app.SoilModelZone;
                if (me == EnumSoilZones.Mutual)
                {
                    ActivateComboBox(lkpZoneLim, lblZoneLim, true);
                }
            }

            // With no record given, a new Limits with a default name is kept only when the list
            // from A.YB.ksl is empty; otherwise the first stored record is shown.
            if (oZoneLimit == null)
            {
                oZoneLimit = new Limits();
                oZoneLimit.Name = A.GDN.O(238725);

                List<Limits> limits = A.YB.ksl(_app);

                int countLimits = limits.Count();

                if (countLimits > 0)
                {
                    List<Limits> limit = A.YB.ksl(_app);
                    Limits newLimit = limit.First();

                    oZoneLimit = newLimit;
                }
            }

            // Enabled unconditionally here; RestoreLimits may disable them again depending on the
            // standard and the bTSVValid flag.
            txtStd.Enabled = true;
            txtutp.Enabled = true;
            txtusp.Enabled = true;
            txtustp.Enabled = true;
            txtussp.Enabled = true;

            Standard standard = _app.Standard;

            // UNE_EN_50522_2011 and ITU_T_61936_2_2021 blank the Utp/Usp boxes, matching
            // RestoreLimits, which always disables them for those two. NoStandart only clears the
            // standard name and leaves the Utp/Usp text as it was; values outside the enum change
            // nothing.
            switch (standard)
            {
                case Standard.NoStandart:
                    txtStd.Text = "";
                    break;
                case Standard.IEEE80_2013:
                    txtStd.Text = A.HFX.RL;
                    txtutp.Text = oZoneLimit.el_Utp.ToString(A.HFX.EJ);
                    txtusp.Text = oZoneLimit.el_Usp.ToString(A.HFX.EJ);
                    break;
                case Standard.IEC_61936_1_2010:
                    txtStd.Text = A.HFX.MJ;
                    txtutp.Text = oZoneLimit.el_Utp.ToString(A.HFX.EJ);
                    txtusp.Text = oZoneLimit.el_Usp.ToString(A.HFX.EJ);
                    break;
                case Standard.UNE_EN_50522_2011:
                    txtStd.Text = A.HFX.TJ;
                    txtutp.Text = "";
                    txtusp.Text = "";
                    break;
                case Standard.UNE_HD_61936_1_2014:
                    txtStd.Text = A.HFX.AL;
                    txtutp.Text = oZoneLimit.el_Utp.ToString(A.HFX.EJ);
                    txtusp.Text = oZoneLimit.el_Usp.ToString(A.HFX.EJ);
                    break;
                case Standard.ITU_T_61936_2_2021:
                    txtStd.Text = A.HFX.NL;
                    txtutp.Text = "";
                    txtusp.Text = "";
                    break;
                case Standard.User:
                    txtStd.Text = A.HFX.XL;
                    txtutp.Text = oZoneLimit.el_Utp.ToString(A.HFX.EJ);
                    txtusp.Text = oZoneLimit.el_Usp.ToString(A.HFX.EJ);
                    break;
                case Standard.UNE_20448_2011:
                    txtStd.Text = A.HFX.FL;
                    txtutp.Text = oZoneLimit.el_Utp.ToString(A.HFX.EJ);
                    txtusp.Text = oZoneLimit.el_Usp.ToString(A.HFX.EJ);
                    break;
                case Standard.DIN_VDE_0141_N2:
                    txtStd.Text = A.HFX.DJ;
                    txtutp.Text = oZoneLimit.el_Utp.ToString(A.HFX.EJ);
                    txtusp.Text = oZoneLimit.el_Usp.ToString(A.HFX.EJ);
                    break;
                default:
                    break;
            }

            // Written for every standard, including NoStandart, so these boxes always reflect
            // oZoneLimit.
            txtustp.Text = oZoneLimit.el_Ustp.ToString(A.HFX.EJ);
            txtussp.Text = oZoneLimit.el_Ussp.ToString(A.HFX.EJ);
            txtustpcov.Text = oZoneLimit.el_Ustp_cov.ToString(A.HFX.EJ);
            txtusspcov.Text = oZoneLimit.el_Ussp_cov.ToString(A.HFX.EJ);
            txtBwrn.Text = oZoneLimit.el_Bwrn.ToString(A.HFX.EJ);
            txtBdng.Text = oZoneLimit.el_Bdng.ToString(A.HFX.EJ);
            txtEwrn.Text = oZoneLimit.el_Ewrn.ToString(A.HFX.EJ);
            txtEdng.Text = oZoneLimit.el_Edng.ToString(A.HFX.EJ);
        }

        /// <summary>
        /// Sets the enabled state of the limit editors, their labels and the "cov" editors. The
        /// standard comes from the TSV value of A.YB.krz(_app) cast to Standard, not from
        /// _app.Standard. NoStandart and IEEE80_2013 fall to default in both switches and leave the
        /// voltage editors' state unchanged. For example, RestoreLimits(false, false) from
        /// txttf_Leave disables all four voltage editors under IEC_61936_1_2010.
        /// </summary>
        private void RestoreLimits(bool bTSVValid, bool bCov)
        {
            Standard standard = (Standard)A.YB.krz(_app).TSV;

            switch (standard)
            {
                case Standard.IEC_61936_1_2010:
                case Standard.UNE_HD_61936_1_2014:
                case Standard.DIN_VDE_0141_N2:
                case Standard.User:
                case Standard.UNE_20448_2011:
                    txtutp.Enabled = bTSVValid;
                    txtusp.Enabled = bTSVValid;
                    txtustp.Enabled = bTSVValid;
                    txtussp.Enabled = bTSVValid;

                    lblUtp.Enabled = bTSVValid;
                    lblUsp.Enabled = bTSVValid;
                    lblUstp.Enabled = bTSVValid;
                    lblUssp.Enabled = bTSVValid;
                    break;
                case Standard.UNE_EN_50522_2011:
                case Standard.ITU_T_61936_2_2021:
                    txtutp.Enabled = false;
                    txtusp.Enabled = false;
                    txtustp.Enabled = bTSVValid;
                    txtussp.Enabled = bTSVValid;

                    lblUtp.Enabled = false;
                    lblUsp.Enabled = false;
                    lblUstp.Enabled = bTSVValid;
                    lblUssp.Enabled = bTSVValid;
                    break;
                default:
                    break;
            }

            // With bCov the cov editors follow bTSVValid. Each tooltip joins two translated
            // strings, and the second one is shared by all four tooltip assignments.
            if (bCov)
            {
                txtustpcov.Enabled = bTSVValid;
                txtusspcov.Enabled = bTSVValid;
                eslblUstpSCL.Enabled = bTSVValid;
                eslblUsspSCL.Enabled = bTSVValid;

                switch (standard)
                {
                    case Standard.IEC_61936_1_2010:
                    case Standard.UNE_HD_61936_1_2014:
                    case Standard.DIN_VDE_0141_N2:
                    case Standard.User:
                    case Standard.UNE_20448_2011:
                        eslblUstpSCL.OptionsToolTip.ToolTip = _app.Translator.O(A.GDN.O(156232)) + _app.Translator.O(A.GDN.O(156278));
                        eslblUsspSCL.OptionsToolTip.ToolTip = _app.Translator.O(A.GDN.O(156255)) + _app.Translator.O(A.GDN.O(156278));
                        break;
                    case Standard.UNE_EN_50522_2011:
                    case Standard.ITU_T_61936_2_2021:
                        eslblUstpSCL.OptionsToolTip.ToolTip = _app.Translator.O(A.GDN.O(156186)) + _app.Translator.O(A.GDN.O(156278));
                        eslblUsspSCL.OptionsToolTip.ToolTip = _app.Translator.O(A.GDN.O(156209)) + _app.Translator.O(A.GDN.O(156278));
                        break;
                    default:
                        break;
                }
            }
            // Exactly one of the two bCov blocks runs; this one disables the cov editors and
            // clears their tooltips whatever the standard.
            if (!bCov)
            {
                txtustpcov.Enabled = false;
                txtusspcov.Enabled = false;
                eslblUstpSCL.Enabled = false;
                eslblUsspSCL.Enabled = false;
                eslblUstpSCL.OptionsToolTip.ToolTip = "";
                eslblUsspSCL.OptionsToolTip.ToolTip = "";
            }
        }

        /// <summary>
        /// Any key press in the field marks the touch/step limits as not applied and passes that
        /// flag straight to ActivateGroupBox for that group.
        /// </summary>
        private void txttf_Rsh_KeyDown(object sender, KeyEventArgs e)
        {
            _app.AreTSVLimitsApplied = false;
            ActivateGroupBox(AreaBoxesTSV.TouchAndStepVoltages, _app.AreTSVLimitsApplied);
        }

        /// <summary>
        /// Only acts once a project with a context is loaded; it then disables the limit inputs
        /// through RestoreLimits(false, false).
        /// </summary>
        private void txttf_Leave(object sender, EventArgs e)
        {
            if (_app != null && _app.Project != null && _app.Project.ctx != null)
            {
                RestoreLimits(false, false);
            }
        }

        /// <summary>
        /// Public form handles both the resistivity and permittivity editors, then refreshes the
        /// Soil page bindings; the event form handles only the sender and does no refresh.
        /// </summary>
        public void txtrholf_Leave()
        {
            if (_app?.Project?.ctx == null) return;

            RhoEpsLeave(txtrholf);
            RhoEpsLeave(txtepsrhf);
            RefreshBinds(PanelPages.Soil);
        }

        private void txtrholf_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            RhoEpsLeave(sender);
        }

        /// <summary>
        /// Returns early for the Gp6 module, a homogeneous layer model, a null or non-TextEdit
        /// sender, or a hidden editor. Otherwise it calls MainWindow.JJ() and, unless told not to,
        /// rebuilds the layers.
        /// </summary>
        private void RhoEpsLeave(object sender, bool applyGenerateSoilLayerItems = true)
        {
            if (_app.Module == XGSLabModule.Gp6 || _app.SoilModelLayer == EnumSoilLayers.Homogeneous) return;
            if (sender == null) return;
            if (!(sender is DevExpress.XtraEditors.TextEdit)) return;
            if (!((DevExpress.XtraEditors.TextEdit)sender).Visible) return;

            _app?.MainWindow.JJ();

            if (applyGenerateSoilLayerItems) GenerateSoilLayerItems(sender);
        }

        /// <summary>
        /// Needs both editors to hold a value. When A.VQN.O accepts the sender, all local soil
        /// layers are replaced by one layer with idx 1 and infinite h and z. Unparsable text
        /// becomes 0; for example "abc" gives Rho_lf = 0. Parsing uses the current culture.
        /// </summary>
        private void GenerateSoilLayerItems(object sender)
        {
            if (txtrholf.Value == null) return;
            if (txtepsrhf.Value == null) return;

            // The sender must also be an A.UnitTextEdit. The cast throws InvalidCastException if it is not,
            // so callers must pass the binder editor itself and not a wrapper.
            A.UnitTextEdit oBinder = (A.UnitTextEdit)sender;

            if (A.VQN.O(_app, oBinder, _app.VN))
            {
                // ToList takes a snapshot first; removing from Local while enumerating it directly
                // would throw InvalidOperationException.
                foreach (var layerToDelete in _app.Project.ctx.SoilLayerItems.Local.OrderBy(x => x.idx).ToList())
                {
                    _app.Project.ctx.SoilLayerItems.Local.Remove(layerToDelete);
                }

                SoilLayerItems oLayer = new SoilLayerItems
                {
                    idx = 1,
                    IDProject = _app.Project.IDProject,
                    h = double.PositiveInfinity,
                    z = double.PositiveInfinity,
                    Rho_lf = double.TryParse(txtrholf.Value?.ToString(), out double rholf62) ? rholf62 : 0,
                    Epsr_hf = double.TryParse(txtepsrhf.Value?.ToString(), out double epsrhf62) ? epsrhf62 : 0,
                };

                // The effective values are the Rho and Eps of the A.VQN.O result. cmbModel's
                // selected index is cast to SoilFreqDep, so the combo items must follow the enum
                // order.
                oLayer.Rho_eff = A.VQN.O(_app, oLayer.Rho_lf, oLayer.Epsr_hf, (SoilFreqDep)cmbModel.SelectedIndex, _app.VN).Rho;
                oLayer.Epsr_eff = A.VQN.O(_app, oLayer.Rho_lf, oLayer.Epsr_hf, (SoilFreqDep)cmbModel.SelectedIndex, _app.VN).Eps;

                // The new layer is in Local before A.YB.O(_app, true) is called.
                _app.Project.ctx.SoilLayerItems.Local.Add(oLayer);
                A.YB.O(_app, true);
            }
        }

        /// <summary>
        /// Shows the chosen zone from _soilZones; SingleOrDefault throws if two zones share the ID.
        /// Coordinates are shifted by the TranslationX/Y of A.YB.krv(_app): X = 5 with TranslationX
        /// = 100 shows 105. Unlike the other fields, X and Y use a plain ToString() without the
        /// A.HFX.EJ format.
        /// </summary>
        private void cmbZoneMZ_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (e.Value == null) return;
            SoilZoneItems selectedZone = _soilZones.SingleOrDefault(c => c.IDZone == (int)e.Value);
            double orgTx = A.YB.krv(_app).TranslationX;
            double orgTy = A.YB.krv(_app).TranslationY;

            if (selectedZone != null)
            {
                txtx_zone.Value = (selectedZone.X + orgTx).ToString();
                txty_zone.Value = (selectedZone.Y + orgTy).ToString();
                txtrholf_zone.Text = selectedZone.Rhoe_lf.ToString(A.HFX.EJ);
                txtepsrhf_zone.Text = selectedZone.Epsre_hf.ToString(A.HFX.EJ);
                txtrhoeff_zone.Text = selectedZone.Rhoe_eff.ToString(A.HFX.EJ);
                txtepsreff_zone.Text = selectedZone.Epsre_eff.ToString(A.HFX.EJ);
                txtrhos_zone.Text = selectedZone.Rhos.ToString(A.HFX.EJ);
                txths_zone.Value = (selectedZone.hs).ToString(A.HFX.EJ);
            }
        }

        /// <summary>
        /// Each keystroke parses the text, with 0 for unparsable or empty text, and writes it to
        /// el_Ewrn of every stored Limits record. When the list is empty, A.YB.AN(_app) is called
        /// instead and no record receives the value. SaveChanges follows in both cases, and any
        /// exception is discarded, leaving the text as typed.
        /// </summary>
        private void txtEwrn_TextChanged(object sender, EventArgs e)
        {
            try
            {
                List<Limits> limits = A.YB.ksl(_app);

                double aplySSPValue;

                if (limits.Count() > 0)
                {
                    foreach (Limits limit in limits) limit.el_Ewrn = double.TryParse(s: txtEwrn.Text, result: out aplySSPValue) ? double.Parse(txtEwrn.Text) : 0;
                }
                else
                {
                    aplySSPValue = double.TryParse(s: txtEwrn.Text, result: out aplySSPValue) ? double.Parse(txtEwrn.Text) : 0;
                    A.YB.AN(_app);
                }
                SaveChanges();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as txtEwrn_TextChanged, applied to el_Edng.
        /// </summary>
        private void txtEdng_TextChanged(object sender, EventArgs e)
        {
            try
            {
                List<Limits> limits = A.YB.ksl(_app);

                double aplySSPValue;

                if (limits.Count() > 0)
                {
                    foreach (Limits limit in limits) limit.el_Edng = double.TryParse(s: txtEdng.Text, result: out aplySSPValue) ? double.Parse(txtEdng.Text) : 0;
                }
                else
                {
                    aplySSPValue = double.TryParse(s: txtEdng.Text, result: out aplySSPValue) ? double.Parse(txtEdng.Text) : 0;
                    A.YB.AN(_app);
                }

                SaveChanges();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as txtEwrn_TextChanged, applied to el_Bdng.
        /// </summary>
        private void txtBdng_TextChanged(object sender, EventArgs e)
        {
            try
            {
                List<Limits> limits = A.YB.ksl(_app);

                double aplySSPValue;

                if (limits.Count() > 0)
                {
                    foreach (Limits limit in limits) limit.el_Bdng = double.TryParse(s: txtBdng.Text, result: out aplySSPValue) ? double.Parse(txtBdng.Text) : 0;
                }
                else
                {
                    aplySSPValue = double.TryParse(s: txtBdng.Text, result: out aplySSPValue) ? double.Parse(txtBdng.Text) : 0;
                    A.YB.AN(_app);
                }

                SaveChanges();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as txtEwrn_TextChanged, applied to el_Bwrn.
        /// </summary>
        private void txtBwrn_TextChanged(object sender, EventArgs e)
        {
            try
            {
                List<Limits> limits = A.YB.ksl(_app);

                double aplySSPValue;

                if (limits.Count() > 0)
                {
                    foreach (Limits limit in limits) limit.el_Bwrn = double.TryParse(txtBwrn.Text, out aplySSPValue) ? double.Parse(txtBwrn.Text) : 0;
                }
                else
                {
                    aplySSPValue = double.TryParse(txtBwrn.Text, out aplySSPValue) ? double.Parse(txtBwrn.Text) : 0;
                    A.YB.AN(_app);
                }

                SaveChanges();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Looks up the chosen ID among the local Limits. A missing ID passes null, so
        /// LimitValueAssign falls back to the first stored record or a new one.
        /// </summary>
        private void lkpZoneLim_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (e.Value != null)
            {
                var selectedRecord = _app.Project.ctx.Limits.Local.SingleOrDefault(c => c.ID == (int)e.Value);
                LimitValueAssign(selectedRecord);
            }
        }

        /// <summary>
        /// If the project has enabled resistivity rows, rhomax and amax become their largest Rho
        /// and a, are saved and shown. Otherwise a selected zone sets rhomax to 1.1 × its Rhoe_lf
        /// (200 gives 220) and amax to 10. The SoilParameter query runs against the set, not Local,
        /// and throws if a project has more than one row.
        /// </summary>
        private void lkpZoneRes_CloseUp(object sender, CloseUpEventArgs e)
        {
            List<SoilResistivity> activeZonesForCombo = _app.Project.ctx.SoilResistivity.Local.Where(i => i.Enabled).Where(i => i.IDProject == _app.Project.IDProject).ToList();

            SoilParameter oPrj = _app.Project.ctx.SoilParameter.SingleOrDefault(c => c.IDProject == _app.Project.IDProject);

            if (activeZonesForCombo.Count() != 0)
            {
                oPrj.rhomax = activeZonesForCombo.Max(i => i.Rho);
                oPrj.amax = activeZonesForCombo.Max(i => i.a);

                SaveChanges();

                txtSMmom.Value = oPrj.rhomax;
                txtSMmm.Value = oPrj.amax;

                if (e.Value != null)
                {
                    _app.qt = (int)e.Value;
                }
            }
            else
            {
                if (e.Value != null)
                {
                    _app.qt = (int)e.Value;
                    var selectedZone = _app.Project.ctx.SoilZoneItems.SingleOrDefault(c => c.IDZone == _app.qt);

                    // A Rhoe_lf that is not positive leaves rhomax and its text as before, while
                    // amax is still reset to 10.
                    if (selectedZone.Rhoe_lf > 0)
                    {
                        txtSMmom.Text = (selectedZone.Rhoe_lf * 1.1).ToString(A.HFX.EJ);
                        oPrj.rhomax = selectedZone.Rhoe_lf * 1.1;
                    }

                    txtSMmm.Value = 10d;
                    oPrj.amax = 10;
                    SaveChanges();
                }
            }
        }

        /// <summary>
        /// Calls A.VQN.O with PrjVar.od_Fq, then refreshes the multi-layer group before the
        /// multi-zone group.
        /// </summary>
        public void RefreshSoilEffectiveValues()
        {
            SoilParameter parms = A.VQN.O(_app, PrjVar.od_Fq);

            SoilMLGrpRefresh();
            SoilMZGrpRefresh();
        }

        /// <summary>
        /// Checking also checks chkViewLabels; unchecking leaves the labels checkbox as it is.
        /// </summary>
        private void chkShowSymb_CheckedChanged(object sender, EventArgs e)
        {
            XGSLab.Properties.Settings.Default.ShowSymb = chkShowSymb.Checked;

            if (chkShowSymb.Checked)
            {
                chkViewLabels.Checked = chkShowSymb.Checked;
            }
        }

        private void chkShowMaxMin_CheckedChanged(object sender, EventArgs e)
        {
            XGSLab.Properties.Settings.Default.ShowDistribMaxMin = chkShowMaxMin.Checked;
        }

        /// <summary>
        /// Writes ShowDistribMaxMin, the same setting chkShowMaxMin writes, so whichever checkbox
        /// changed last sets the value.
        /// </summary>
        private void chkShowMaxMinEMagnForces_CheckedChanged(object sender, EventArgs e)
        {
            XGSLab.Properties.Settings.Default.ShowDistribMaxMin = chkShowMaxMinEMForce.Checked;
        }

        /// <summary>
        /// The setting is stored before PopulateComboChck and the Data page refresh run.
        /// </summary>
        private void chkOffConductors_CheckedChanged(object sender, EventArgs e)
        {
            XGSLab.Properties.Settings.Default.OffConductors = chkOffConductor.Checked;
            PopulateComboChck();
            RefreshBinds(PanelPages.Data);
        }

        private void chkbtnText_CheckedChanged(object sender, EventArgs e)
        {
            XGSLab.Properties.Settings.Default.LYTexts = chkBtnText.Checked;
        }

        private void chkbtnGrid_CheckedChanged(object sender, EventArgs e)
        {
            XGSLab.Properties.Settings.Default.SnapGrid = chkBtnGrid.Checked;
        }

        /// <summary>
        /// Stores true only when the item at index 1 is selected; any other index, including -1 for
        /// no selection, stores false. CloseUp and Leave repeat the same assignment.
        /// </summary>
        private void cmbShieldType_TextChanged(object sender, EventArgs e)
        {
            XGSLab.Properties.Settings.Default.ShieldType = cmbShieldType.SelectedIndex == 1;
        }

        private void cmbShieldType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            XGSLab.Properties.Settings.Default.ShieldType = cmbShieldType.SelectedIndex == 1;
        }

        private void cmbShieldType_Leave(object sender, EventArgs e)
        {
            XGSLab.Properties.Settings.Default.ShieldType = cmbShieldType.SelectedIndex == 1;
        }

        /// <summary>
        /// Both buttons pass the clicked control to NotifyButtonClick.
        /// </summary>
        private void btnTrans_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnExportElements_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }
    }
}
