/*
 * Handles the project panel's input events and keeps the controls, the shared _app state and open
 * child forms in step with each other. Most handlers parse a box or combo, write the value to _app
 * or a panel binding, then refresh bindings or close forms that depend on the old value. The TSV,
 * compensation, susceptibility and shield combos each map a description to a standard and reset
 * defaults only when it differs from SelectedStd. The compensation and susceptibility combos share
 * a CloseUp/Leave handshake through _refEC_CloseUp and _refCS_CloseUp. Most handlers return early
 * while _app, its Project or the Project's ctx is null.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLabGlobals.Enums;
using XGSLabData.db;
using PRIROBEXLibrary.Classes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using A;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        #region DataDS - EVENTS
        /// <summary>
        /// Mirrors the spin box into _app.Dsr on every text change, so _app.Dsr always holds the
        /// box's last parsed value.
        /// </summary>
        private void txtDSR_TextChanged(object sender, EventArgs e)
        {
            // The parsed value goes to _app.Dsr (the value the box shows again when created). On
            // failure it is forced to 0, the box shows 0, and debug output is turned off so it
            // never runs with an unparsed value.
            bool parsed = double.TryParse((txtDSR.Value ?? 0).ToString(), out double dsr);
            _app.Dsr = dsr;
            if (!parsed)
            {
                _app.Dsr = 0;
                txtDSR.Value = _app.Dsr;
                EnableAndSetDebug(0, 0, false);
            }
        }
        /// <summary>
        /// Muestra el texto de ayuda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDrawQuest_Click(object sender, EventArgs e)
        {
            // Eight translated paragraphs are fetched one by one so each can be translated on its
            // own before joining.
            string p1 = _app.Translator.O(A.GDN.O(238877));
            string p2 = _app.Translator.O(A.GDN.O(238900));
            string p3 = _app.Translator.O(A.GDN.O(238923));
            string p4 = _app.Translator.O(A.GDN.O(238946));
            string p5 = _app.Translator.O(A.GDN.O(238969));
            string p6 = _app.Translator.O(A.GDN.O(238992));
            string p7 = _app.Translator.O(A.GDN.O(239015));
            string p8 = _app.Translator.O(A.GDN.O(239038));
            // The eight parts are joined in a fixed order with one shared separator, and the
            // combined text goes to A.VL.O as a single call.
            string pc = string.Join(A.GDN.O(239061), p1, p2, p3, p4, p5, p6, p7, p8);
            A.VL.O(pc);
        }

        #endregion

        #region PanelDebug - EVENTS

        /// <summary>
        /// Cuando se cambia de ayudas a puntos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLYTag_TextChanged(object sender, EventArgs e)
        {
            // The raw combo text is stored unchanged, with no parsing or check.
            _app.pp = cmbLYTag.Text;
        }

        /// <summary>
        /// Cuando se cambia el numero de elementos en la LMT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLYEl_TextChanged(object sender, EventArgs e)
        {
            // Only a positive integer reaches _app.pt; text such as "0", "-3" or "abc" leaves the
            // previous value in place.
            if (int.TryParse(cmbLYEl.Text, out int i))
                if (i > 0)
                    _app.pt = i;
        }

        /// <summary>
        /// Cuando elmento es invalido en la LMT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLYEl_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // The error text is built from one translated template filled with two arguments.
            e.ErrorText = _app.Translator.O(A.GDN.O(84616), new object[] { A.GDN.O(80804), A.GDN.O(458) });
        }

        /// <summary>
        /// Cuando se valida en la LMT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLYEl_Validating(object sender, CancelEventArgs e)
        {
            // Cancels validation for integers of zero or below, e.g. "0" keeps focus in the box;
            // text that is not an integer is not cancelled here and is left to the InvalidValue
            // handler.
            if (int.TryParse(cmbLYEl.Text, out int i))
                e.Cancel = (i <= 0);
        }

        /// <summary>
        /// Evento para colorear
        /// </summary>
        public void DebugPanel()
        {
            // The combo's SelectedIndex is cast straight to EnumLYColBy, so item order in the
            // combo must match the enum's numeric order; with no selection the index is -1 and
            // that value is cast as well.
            _app.Properties.Gui.SystColBy = (EnumLYColBy)cmbColBy.SelectedIndex;
        }

        /// <summary>
        /// Restaura el filtro del modelo como vista de la 3D
        /// </summary>
        public void DbgFilterReset()
        {
            // Index 0 is the first item of the filter combo, used as the default filter.
            cmbDebugFilter.SelectedIndex = 0; // Filtro por defecto
        }
        #endregion

        /// <summary>
        /// The sender is passed on so the receiver of NotifyButtonClick can tell which button was
        /// pressed; the 3D button below does the same.
        /// </summary>
        private void btnDebug2D_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnDebug3D_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void tabLO_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Area TSV

        /// <summary>
        /// Only the line and area TSV pages change the labels; any other page leaves them as they
        /// are.
        /// </summary>
        private void RefLabel(DevExpress.XtraTab.XtraTabPage pag)
        {
            if (pag == tabLCTSV || pag == tabACTSV)
            {
                // Info.Module picks between two label/tooltip pairs, and the Lc and Ac labels
                // always get the same pair so both pages read alike.
                if (Info.Module != 1)
                {
                    eslblLcRefPt.Text = _app.Translator.O(A.GDN.O(232989));
                    eslblLcRefPt.OptionsToolTip.ToolTip = _app.Translator.O(A.GDN.O(239072));
                    eslblAcRefPt.Text = _app.Translator.O(A.GDN.O(232989));
                    eslblAcRefPt.OptionsToolTip.ToolTip = _app.Translator.O(A.GDN.O(239072));
                }
                else
                {
                    eslblLcRefPt.Text = _app.Translator.O(A.GDN.O(235697));
                    eslblLcRefPt.OptionsToolTip.ToolTip = _app.Translator.O(A.GDN.O(239149));
                    eslblAcRefPt.Text = _app.Translator.O(A.GDN.O(235697));
                    eslblAcRefPt.OptionsToolTip.ToolTip = _app.Translator.O(A.GDN.O(239149));
                }
            }
        }
        #endregion

        #region Shared functions 
        /// <summary>
        /// Obtiene la norma con la descripcion
        /// </summary>
        /// <param name="description">Descripcion enumerada de la norma</param>
        /// <returns></returns>
        public Standard GetStandardFromDesc(string description)
        {
            // Matches by exact, case-sensitive string equality, first match wins; e.g. a
            // description equal to A.HFX.DJ returns Standard.IEEE, and a null or unknown
            // description returns (Standard)(-1).
            if (description == A.HFX.MJ)
                return Standard.EDF;
            else if (description == A.HFX.AL)
                return Standard.DIN;
            else if (description == A.HFX.DJ)
                return Standard.IEEE;
            else if (description == A.HFX.TJ)
                return Standard.IEC;
            else if (description == A.HFX.NL)
                return Standard.NFC;
            else if (description == A.HFX.XL)
                return Standard.VDE;
            else if (description == A.HFX.FL)
                return Standard.EN;
            else if (description == A.HFX.CL)
                return Standard.UK6674;
            else if (description == A.HFX.UL)
                return Standard.ATC;
            else
                return (Standard)(-1);
        }
        #endregion

        #region TSV pag

        #region cmbRefTSV

        private void cmbRefTSV_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is applied before a project context exists, so loading values into the combo
            // during setup does not reset standards.
            if (_app?.Project?.ctx == null) return;

            // An empty selection is ignored.
            if (cmbRefTSV.Text != "")
            {
                // The TSV form is closed only when one is open; the flag is passed as
                // closeTsvForm.
                bool bOpenTSVForm = FormsHelper.GetForms<AD>(_app.MainWindow).Any();
                SetTSVStandard(cmbRefTSV.Text, bOpenTSVForm);
            }
        }

        private void cmbRefTSV_CloseUp(object sender, CloseUpEventArgs e)
        {
            // The dropped-down value is used here because the combo's Text may not yet hold it
            // when CloseUp fires.
            if ((e.Value?.ToString() ?? "") != "")
            {
                bool bOpenTSVForm = FormsHelper.GetForms<AD>(_app.MainWindow).Any();
                SetTSVStandard(e.Value.ToString(), bOpenTSVForm);
            }
        }

        private void SetTSVStandard(string value, bool closeTsvForm = true)
        {
            // The combo is set first so that RefReset below reads the new text through
            // cmbRefTSV.Text.
            cmbRefTSV.EditValue = value;
            Standard oStd = GetStandardFromDesc(value);
            // The reset runs only when the chosen standard differs from SelectedStd.TSV, so
            // picking the current standard again keeps any edited values.
            if ((int)oStd != SelectedStd.TSV)
            {
                XGSLab.Utilities.BVN.RefReset(cmbRefTSV.Text, _app, oStd);

                // Carga los valores estándar cuando cambiamos de norma
                A.BVN.FN(_app);

                // _currStandard is read back from SelectedStd.TSV after the reset and load calls,
                // so it holds whatever those calls left there rather than oStd itself.
                _currStandard = (Standard)SelectedStd.TSV;

                _app.MainWindow.CN();

                // Cerrar el formulario de TSV si esta abierto
                if (closeTsvForm)
                    FormsHelper.GetForms<AD>(_app.MainWindow).ForEach(x => x.Close());
            }
        }
        #endregion

        #region cmbRefEC - Constants

        /// <summary>
        /// The compensation standard is applied on Leave as well as on CloseUp so that typed text
        /// is also taken.
        /// </summary>
        private void cmbRefEC_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            XGSLab.Utilities.BVN.StdCompensation(cmbRefEC.Text, _app);

            // If CloseUp ran first it already closed the YD form; Leave then only clears the flag,
            // so one selection closes the form once.
            if (!_refEC_CloseUp)
            {
                try
                {
                    // Errors while finding or closing the form are swallowed so a form problem
                    // does not stop the standard change.
                    YD soilCalc = (YD)FormsHelper.GetForm<YD>(_app.MainWindow);
                    if (soilCalc != null)
                    {
                        soilCalc.Close();
                    }
                }
                catch (Exception) { }
            }
            else
                _refEC_CloseUp = false;
        }
        /// <summary>
        /// Sets the flag before anything else so the Leave that follows skips its own close.
        /// </summary>
        private void cmbRefEC_CloseUp(object sender, CloseUpEventArgs e)
        {
            _refEC_CloseUp = true;
            XGSLab.Utilities.BVN.StdCompensation(e.Value?.ToString(), _app);

            try
            {
                YD soilCalc = (YD)FormsHelper.GetForm<YD>(_app.MainWindow);
                if (soilCalc != null)
                {
                    soilCalc.Close();
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region cmbRefCS - Susceptability

        /// <summary>
        /// Same Leave/CloseUp handshake as the compensation combo, using _refCS_CloseUp and closing
        /// the ConductorSizingForm.
        /// </summary>
        private void cmbRefCS_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            XGSLab.Utilities.BVN.StdCS(cmbRefCS.Text, _app);

            if (!_refCS_CloseUp)
            {
                try
                {
                    ConductorSizingForm fc = (ConductorSizingForm)FormsHelper.GetForm<ConductorSizingForm>(_app.MainWindow);
                    if (fc != null)
                    {
                        fc.Close();
                    }
                }
                catch (Exception) { }
            }
            else
                _refCS_CloseUp = false;
        }

        /// <summary>
        /// Marks that CloseUp handled the change, applies the susceptibility standard from the
        /// dropped value and closes the sizing form.
        /// </summary>
        private void cmbRefCS_CloseUp(object sender, CloseUpEventArgs e)
        {
            _refCS_CloseUp = true;
            XGSLab.Utilities.BVN.StdCS(e.Value?.ToString(), _app);

            try
            {
                ConductorSizingForm fc = (ConductorSizingForm)FormsHelper.GetForm<ConductorSizingForm>(_app.MainWindow);
                if (fc != null)
                {
                    fc.Close();
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region cmbShield - Shield Configuration

        /// <summary>
        /// The method and part lists are refilled before the standard is set, so SetShieldStandard
        /// works on the current lists.
        /// </summary>
        private void cmbShieldNormativa_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            PopulateShieldsMethod();
            PopulateShieldingPartSelection();
            SetShieldStandard(cmbShieldNormativa.EditValue.ToString());
        }

        /// <summary>
        /// Establece la normativa por defecto de estructuras apantalladas
        /// </summary>
        /// <param name="sRef">Normativa seleccionada</param>
        private void SetShieldStandard(string sRef)
        {
            // Skips the reset when the text contains A.HFX.JL while SelectedStd.Shield is 1, or
            // A.HFX.EL while it is 2; any other combination selects the standard's index, clears
            // _selectedStandard and calls UN.
            if (!sRef.Contains(A.HFX.JL) || SelectedStd.Shield != 1)
            {
                if (!sRef.Contains(A.HFX.EL) || SelectedStd.Shield != 2)
                {
                    cmbShieldNormativa.SelectedIndex = XGSLab.Utilities.BVN.SelectStddardShield(_app, sRef);
                    _selectedStandard = null;
                    _app.MainWindow.UN();
                }
            }
        }

        /// <summary>
        /// Establece la normativa por defecto y las bandas de estructuras apantalladas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShieldNormativa_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            // A CloseUp without a value leaves the shield standard unchanged.
            if (e.Value != null)
                SetShieldStandard(e.Value.ToString());
        }
        #endregion

        #region btnSaveAsPtRes_TD - SAVE

        /// <summary>
        /// The three save buttons only forward their sender to NotifyButtonClick.
        /// </summary>
        private void btnSaveAsPtRes_TD_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSaveAsPtmfRes_TD_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSaveAsPtefRes_TD_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }
        #endregion

        #endregion

        #region results

        /// <summary>
        /// Both result buttons forward their sender to NotifyButtonClick.
        /// </summary>
        private void btnNetsLinear_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnNetsLinearExport_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }
        #endregion

        #region RefreshBinds

        /// <summary>
        /// Refresca el comportamiento de las cajas
        /// </summary>
        /// <param name="bExpand">Si la propiedad es true el grupo se expande</param>
        public void ExpandGrpBox(bool bExpand, PanelPages oPage, int iBox)
        {
            // Maps a page and box index to one group; a page or index not listed here does
            // nothing, e.g. Soil with iBox 2 or 5.
            switch (oPage)
            {
                case PanelPages.General:
                    switch (iBox)
                    {
                        case 0: grpRefStd.Expanded = bExpand; break;
                    }
                    break;
                case PanelPages.Waveform:
                    switch (iBox)
                    {
                        case 0: grpSine.Expanded = bExpand; break;
                        case 1: grpTransient.Expanded = bExpand; break;
                    }
                    break;
                case PanelPages.Soil:
                    switch (iBox)
                    {
                        case 0: grpFreqDep.Expanded = bExpand; break;
                        case 1: grpUM.Expanded = bExpand; break;
                        // Soil indices are not consecutive: 0, 1, 3, 4 and 6 are mapped, and 4
                        // comes before 3 in the code with no effect on the result.
                        case 4: grpMLSM.Expanded = bExpand; break;
                        case 3: grpMZSM.Expanded = bExpand; break;
                        case 6: grpSMR.Expanded = bExpand; break;
                    }
                    break;
                case PanelPages.Data:
                    switch (iBox)
                    {
                        case 1: grpED.Expanded = bExpand; break;
                        case 2: grpDS.Expanded = bExpand; break;
                        case 3: grpDR.Expanded = bExpand; break;
                        case 4: grpCONN.Expanded = bExpand; break;
                    }
                    break;
                case PanelPages.Study:
                    switch (iBox)
                    {
                        case 1: grpDebug.Expanded = bExpand; break;
                        case 2: grpCompute.Expanded = bExpand; break;
                    }
                    break;
            }
        }
        #endregion

        #region RefLimits - works
        /// <summary>
        /// The four reference-value boxes share one translated error message.
        /// </summary>
        private void txtRefValMod_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _app.Translator.O(A.GDN.O(62640));
        }

        private void txtRefValModLc_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _app.Translator.O(A.GDN.O(62640));
        }

        private void txtRefValPhi_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _app.Translator.O(A.GDN.O(62640));
        }

        private void txtRefValPhiLc_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _app.Translator.O(A.GDN.O(62640));
        }

        /// <summary>
        /// Funcion que devuelve el estado del grupo seleccionado
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public bool GrpStatus(string sName)
        {
            // The result is the Enabled state of grpACESP only.
            return grpACESP.Enabled;
        }

        private void btnApplyScale_Click(object sender, EventArgs e)
        {
            // The box is parsed before the check below, but the parsed value is used only when
            // that check passes.
            bool parsed = double.TryParse(txtScaleF.Text, out double z1);
            // When the list from A.BVN.O is not empty, a message is shown, the box is reset to 1.0
            // formatted with A.GDN.O(4300), and no scale is applied.
            if (A.BVN.O(_app.OnElements, A.YB.ksq(_app)).Count > 0)
            {
                A.VL.NN(_app.Translator.O(A.GDN.O(239218)));
                txtScaleF.Text = A.XL.O(1.0, A.GDN.O(4300));
                return;
            }
            // Unparsable text applies nothing and leaves the box as typed.
            if (parsed)
            {
                // Applies the scale, then refreshes the distribution for the current result type,
                // and finally recolours the box.
                A.BVN.O(_app, z1);
                RefreshResUM(RefreshDistribData(false, false, ((object)cmbResType.EditValue).ToString()));
                ScaleBoxRefreshColor(z1);
            }
        }

        /// <summary>
        /// Refresh txtScaleFactor backcolour acording to z1 value
        /// </summary>
        /// <param name="z1"></param>
        private void ScaleBoxRefreshColor(double z1)
        {
            // Any factor other than exactly 1 is shown in light green, e.g. 1.5 or 0.99; exactly 1
            // gets the pale yellow also used for the phase boxes.
            if (z1 != 1)
                txtScaleF.BackColor = Color.LightGreen;
            else
                txtScaleF.BackColor = Color.FromArgb(255, 255, 192);
            txtScaleF.Refresh();
        }
        #endregion

        #region Restrain covered input - works
        public void EnableLimitsCovBoxes(bool bApply = false)
        {
            // All four controls are disabled and their tooltips cleared first, so they end up
            // disabled unless the conditions below hold.
            txtustpcov.Enabled = txtusspcov.Enabled = eslblUstpSCL.Enabled = eslblUsspSCL.Enabled = false;

            // Quita el texto del tooltip
            (eslblUstpSCL as DevExpress.XtraLayout.BaseLayoutItem).OptionsToolTip.ToolTip = (eslblUsspSCL as DevExpress.XtraLayout.BaseLayoutItem).OptionsToolTip.ToolTip = "";

            // Requires either both SoilParams.rhos and hs above 0 or at least one soil zone with a
            // finite Z2; a null _soilZones counts as none.
            if ((SoilParams.rhos > 0 && SoilParams.hs > 0) || (_soilZones?.Any(x => x.Z2 < double.MaxValue) ?? false))
                if (_app.qp || bApply)
                {
                    txtustpcov.Enabled = txtustp.Enabled;
                    txtusspcov.Enabled = txtustp.Enabled;

                    eslblUstpSCL.Enabled = txtustp.Enabled;
                    eslblUsspSCL.Enabled = txtustp.Enabled;
                }
        }
        #endregion

        #region Reset triangle data

        /// <summary>
        /// Evento que ejecuta el undo de los triángulos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            _app.MainWindow.DF();
        }

        public void EnablebtnUndo(bool bEnable)
        {
            btnUndoNets.Enabled = bEnable;
        }

        public bool IsUndoNetsEnabled()
        {
            // Returns the button's current Enabled state.
            if (btnUndoNets.Enabled == true)
                return true;
            return false;
        }
        #endregion

        #region SoilMLGrpRefresh
        public void SoilMLGrpRefresh(SoilLayerItems oLayer = null)
        {
            // With no layer given, the first item of A.YB.ksh(_app) is used; LINQ First throws if
            // that sequence is empty.
            if (oLayer == null)
                oLayer = A.YB.ksh(_app).First();
            txtrholf_layer.Value = oLayer.Rho_lf;
            txtepsrhf_layer.Value = oLayer.Epsr_hf;
            txtrhoeff_layer.Value = oLayer.Rho_eff;
            txtepsreff_layer.Value = oLayer.Epsr_eff;
            txth_layer.Value = oLayer.h;

            // The BNN form is refreshed only when SoilModelLayer is above 1 and that form is open.
            if ((int)_app.SoilModelLayer > 1)
            {
                if (FormsHelper.Exists<BNN>(_app.MainWindow))
                {
                    BNN sOption = (BNN)FormsHelper.GetForm<BNN>(_app.MainWindow);
                    sOption.VN();
                }
            }
        }
        #endregion

        #region Alfphi inj Lc

        private void numInjRifLc_CloseUp(object sender, CloseUpEventArgs e)
        {
            try
            {
                // With no results loaded there is nothing to match the injection against.
                if (_app.Results.gef == null) { return; }

                // e.Value is cast to int and matched by ID; SingleOrDefault throws on duplicate
                // IDs, and that error, like a failed cast, is logged by the catch.
                if (_app.Results.gef.SingleOrDefault(i => i.ID == (int)e.Value) != null)
                {
                    // The Lc reference boxes are cleared only when the chosen injection exists.
                    ResetRefValue(txtRefValModLc, txtRefValPhiLc, false);
                }
            }
            catch (Exception ex)
            {
                A.VL.O(A.GDN.O(239241), ex, null);
            }
        }
        private void numInjRifLc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app?.Project?.ctx == null) return;

                if (_app.Results.gef == null) { return; }

                // Reads the committed EditValue rather than a CloseUp value; an unknown ID returns
                // without changes.
                GPRItems elGpr = _app.Results.gef.SingleOrDefault(i => i.ID == (int)numInjRifLc.EditValue);
                if (elGpr == null)
                {
                    return;
                }
                // After clearing the reference, MaxMinTsvLc is run for the chosen injection.
                ResetRefValue(txtRefValModLc, txtRefValPhiLc, false);
                MaxMinTsvLc(elGpr);
            }
            catch (Exception ex)
            {
                A.VL.O(A.GDN.O(239284), ex, null);
            }
        }

        private void ResetRefValue(DevExpress.XtraEditors.TextEdit txtMod, DevExpress.XtraEditors.TextEdit txtPhi, bool isArea)
        {
            // Both boxes are emptied together so a module never remains without its phase.
            txtMod.Text = "";
            txtPhi.Text = "";
            // Only the line case resets _app.pv, to 1e9, the same value ChangedRefValValuesTSV
            // writes when parsing fails; the area case keeps its binding.
            if (!isArea)
                _app.pv = 1e9;
        }

        /// <summary>
        /// Computes TSVAl and TSVFm according to current panel settings and refreshes plots for the current node.
        /// </summary>
        private void ComputeTSVOnTheFly()
        {
            try
            {
                // Returns at once when there are no results, before JJ is called.
                if (_app.Results.gef == null || !_app.Results.gef.Any()) return;

                // JJ and LJ wrap the computation; LJ is also in finally so it is reached when a
                // step throws.
                _app.MainWindow.JJ();

                // z0 is computed once from all results and the area bindings, and reused for every
                // area below.
                System.Numerics.Complex z0 = A.HHN.O(_app.Results.gef, _panelBindsAcTV);
                List<Limits> limits = A.YB.ksl(_app);
                // Defaults to 1; when both flags are set, IsUstuss wins and gives 2.
                int iIndexMod = 1;
                if (_panelBindsAcTV.IsUtus) iIndexMod = 1;
                if (_panelBindsAcTV.IsUstuss) iIndexMod = 2;
                List<Limits> limitsAll = A.BVN.O(limits, A.YB.ksm(_app), iIndexMod);
                // The default touch limits come from the conditions and body resistance of the
                // first combined limit only; an empty list throws and is swallowed by the catch.
                SortedList<double, double> listLimits = XGSLab.Utilities.BVN.SetTouchMaxDefValues(_app, (Conditions)limitsAll[0].el_Cond, (BodyRes)limitsAll[0].el_BodyRes);

                // Obstructions are computed once for all areas from the current area's ac_p_z3d.
                List<URX> obstructions = _app.MainWindow.CalculateLimits(limitsAll, _currPpvAc.ac_p_z3d);

                foreach (PpvAc el in A.BVN.O(_app, EnumPPRes.Area))
                {
                    // Only areas that ktw accepts and whose TSV field array exists are computed.
                    if (_app.PostPro.ktw(EnumPPRes.Area, el.Name))
                    {
                        var ftsv = _app.PostPro.FD_AC_TSV;
                        if (ftsv.FieldArray != null)
                        {
                            TCX arg = new TCX(el, EnumPPRes.Area, _panelBindsAcTV, string.Empty, null);

                            // The same argument, limits and obstructions are used for both result
                            // kinds, nete then ninf.
                            ftsv.NN(EnumACTSVRes.nete, listLimits, arg, z0, _app.Standard, limitsAll, obstructions);

                            ftsv.NN(EnumACTSVRes.ninf, listLimits, arg, z0, _app.Standard, limitsAll, obstructions);
                        }
                    }
                }
                // Filters are refreshed once after all areas are computed.
                RefreshAcTSVFilters(false);

                _app.MainWindow.LJ();
            }
            catch (Exception) { return; }
            finally { _app.MainWindow.LJ(); }
        }

        #region txt events

        /// <summary>
        /// The module and phase boxes call the same routine, so either box's Leave applies the
        /// pair; true selects the area binding.
        /// </summary>
        private void txtRefValMod_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            ChangedRefValValuesTSV(txtRefValMod, txtRefValPhi, eslblAcRefValPhi, true);
        }

        private void txtRefValPhi_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            ChangedRefValValuesTSV(txtRefValMod, txtRefValPhi, eslblAcRefValPhi, true);
        }

        private void cmbReachDistAc_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            // Only values above A.HFX.YN and below infinity reach the inner step.
            double ndist = _panelBindsAcTV.ReachDistAc;
            if (ndist > A.HFX.YN && ndist < double.PositiveInfinity)
            {
                var resetStr = _app.Translator.O(A.GDN.O(239323));
            }
        }
        #endregion
        #endregion

        #region txtReachDistLc - Add reach distance for Lc
        /// <summary>
        /// Evento que guarda en memoria la distancia del alcance del rayo en el caso de Lc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtReachDistLc_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            // A null Value is read as 0 and parses; the fallback 100 is used only when the text
            // does not parse.
            if (double.TryParse((txtReachDistLc.Value ?? 0).ToString(), out double ndist))
                _app.QN = ndist;
            else
                _app.QN = 100;

            // Writing the stored value back makes the box show exactly what _app.QN holds.
            txtReachDistLc.Value = _app.QN;
        }
        #endregion

        #region RefreshPanelTSVAcAnalysis and RefLc - works
        #region Reference values for Lc

        private void txtRefValModLc_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            // false routes the pair to the line reference value _app.pv.
            ChangedRefValValuesTSV(txtRefValModLc, txtRefValPhiLc, eslblLcRefValPhi, false);
        }

        private void txtRefValPhiLc_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;

            ChangedRefValValuesTSV(txtRefValModLc, txtRefValPhiLc, eslblLcRefValPhi, false);
        }

        private void ChangedRefValValuesTSV(DevExpress.XtraEditors.TextEdit txtMod, DevExpress.XtraEditors.TextEdit txtPhi, DevExpress.XtraLayout.EmptySpaceItem eslblPhi, bool isArea)
        {
            // Both module and phase must parse; if either fails, control falls through to the
            // reset at the end.
            if (double.TryParse(txtMod.Text, out double newMod))
            {
                if (double.TryParse(txtPhi.Text, out double newPhi))
                {
                    if (isArea)
                    {
                        // Setting NumInjectionRef to -1 before RefreshBinds switches the area
                        // reference from an injection to the typed value, which is stored after
                        // the refresh.
                        _panelBindsAcTV.NumInjectionRef = -1;
                        RefreshBinds(PanelPages.AreaTSV);
                        _panelBindsAcTV.RefValAcTV = System.Numerics.Complex.FromPolarCoordinates(newMod, A.XL.AN(newPhi));
                    }
                    else
                    {
                        // The line injection is set to -1 and saved before the refresh, so the
                        // refreshed bindings read the saved state; _app.pv is written after that.
                        _currPpvLc.lc_p_num_inj = -1;
                        SaveChanges();
                        RefreshBinds(PanelPages.LineTSV);
                        _app.pv = System.Numerics.Complex.FromPolarCoordinates(newMod, A.XL.AN(newPhi));
                    }

                    if (Math.Abs(newMod) >= 0.0)
                    {
                        // The phase box and its label are enabled and shown in pale yellow, and an
                        // empty phase box gets the A.GDN.O(458) text.
                        eslblPhi.Enabled = true;
                        txtPhi.Enabled = true;
                        txtPhi.BackColor = Color.FromArgb(255, 255, 192);

                        if (txtPhi.Text == "")
                        {
                            txtPhi.Text = A.GDN.O(458);
                        }
                    }
                    return;
                }
            }
            // The reset path also runs when the module parses but the phase does not; for lines
            // _app.pv goes back to 1e9 and both boxes get the A.GDN.O(458) text.
            if (!isArea)
                _app.pv = 1e9;
            txtMod.Text = A.GDN.O(458);
            txtPhi.Text = A.GDN.O(458);
        }
        #endregion

        #endregion
    }
}
