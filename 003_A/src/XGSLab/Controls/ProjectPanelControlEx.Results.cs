/*
 * Drives the results part of the project side panel: it locks or unlocks the panel's input
 * editors, forwards toolbar clicks through NotifyButtonClick, and recomputes result distributions
 * when the result type or the conductor range changes. Several refresh paths go through
 * RefreshDistribData, which resolves a ResultsGraphType index from cmbResType, shows or hides the
 * related layout items, calls ResultsData.RefreshClassResults and then refreshes the max/min
 * readouts; RefreshResUM then relabels the unit captions for that index. Shared state lives on
 * _app: GResults carries the chosen type, component flags and conductor range, and
 * MainWindow.Buclar is called before longer work with Desbuclar after it. The nested ResultsData
 * class forwards each helper call to A.BVN.O.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XGSLab.Classes;
using XGSLabGlobals.Enums;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Sets the same ReadOnly value on a fixed list of editors, grouped below by panel section.
        /// Editors not in the list, such as the chkResOnlyModule, chkResOnlyReal and chkResOnlyImag
        /// boxes or the result buttons, keep whatever state they had, so a new input editor must be
        /// added here to be locked with the rest.
        /// </summary>
        public void ReadOnlyAllBoxes(bool bReadOnly)
        {
            cmbModel.Properties.ReadOnly = bReadOnly;

            txtrholf.Properties.ReadOnly = bReadOnly;

            txtepsrhf.Properties.ReadOnly = bReadOnly;

            cmbZoneMZ.Properties.ReadOnly = bReadOnly;

            cmbLayerML.Properties.ReadOnly = bReadOnly;

            txtSMmom.Properties.ReadOnly = bReadOnly;

            txtSMmm.Properties.ReadOnly = bReadOnly;
            cmbRhosU.Properties.ReadOnly = bReadOnly;

            txthsU.Properties.ReadOnly = bReadOnly;

            cmbRhosM.Properties.ReadOnly = bReadOnly;

            txths_layer.Properties.ReadOnly = bReadOnly;

            txtGap.Properties.ReadOnly = bReadOnly;

            chkConnInsulated.Properties.ReadOnly = bReadOnly;

            chkACD.Properties.ReadOnly = bReadOnly;

            txtDSR.Properties.ReadOnly = bReadOnly;

            txtxl.Properties.ReadOnly = bReadOnly;

            txtyl.Properties.ReadOnly = bReadOnly;

            txtxr.Properties.ReadOnly = bReadOnly;

            txtyu.Properties.ReadOnly = bReadOnly;

            cmbColBy.Properties.ReadOnly = bReadOnly;

            chkCmbTagFilter.Properties.ReadOnly = bReadOnly;


            // Results

            cmbRefTSV.Properties.ReadOnly = bReadOnly;

            cmbRefCS.Properties.ReadOnly = bReadOnly;

            cmbRefEC.Properties.ReadOnly = bReadOnly;

            cmbShieldNormativa.Properties.ReadOnly = bReadOnly;

            cmbRefEMEffects.Properties.ReadOnly = bReadOnly;

            txtFq.Properties.ReadOnly = bReadOnly;

            txtStd.Properties.ReadOnly = bReadOnly;

            txtBwrn.Properties.ReadOnly = bReadOnly;

            txtBdng.Properties.ReadOnly = bReadOnly;

            txtEwrn.Properties.ReadOnly = bReadOnly;

            txtEdng.Properties.ReadOnly = bReadOnly;

            txtScaleF.Properties.ReadOnly = bReadOnly;

            cmbResType.Properties.ReadOnly = bReadOnly;

            txtResMax.Properties.ReadOnly = bReadOnly;

            txtResMin.Properties.ReadOnly = bReadOnly;

            cmbResFromConductor.Properties.ReadOnly = bReadOnly;

            cmbResToConductor.Properties.ReadOnly = bReadOnly;

            chkCmbResTagFilter.Properties.ReadOnly = bReadOnly;


            ////TSV Exposition

            txtx2d.Properties.ReadOnly = bReadOnly;

            txty2d.Properties.ReadOnly = bReadOnly;

            txtalfa.Properties.ReadOnly = bReadOnly;

            txtlen.Properties.ReadOnly = bReadOnly;

            cmbstepTsv.Properties.ReadOnly = bReadOnly;

            txtLCmax.Properties.ReadOnly = bReadOnly;

            txtLCmin.Properties.ReadOnly = bReadOnly;

            chLC1.Properties.ReadOnly = bReadOnly;

            chLC2.Properties.ReadOnly = bReadOnly;
            chLcovering.Properties.ReadOnly = bReadOnly;
            numInjRifLc.Properties.ReadOnly = bReadOnly;

            ////TSV Body surface

            txtx3d.Properties.ReadOnly = bReadOnly;

            txty3d.Properties.ReadOnly = bReadOnly;

            txtalfa1.Properties.ReadOnly = bReadOnly;

            txtLenTsv.Properties.ReadOnly = bReadOnly;

            txtWidthTsv.Properties.ReadOnly = bReadOnly;

            txtmaxp.Properties.ReadOnly = bReadOnly;

            txtminp.Properties.ReadOnly = bReadOnly;

            /////Around conductor

            chACU.Properties.ReadOnly = bReadOnly;

            chACUs.Properties.ReadOnly = bReadOnly;

            chAcovering.Properties.ReadOnly = bReadOnly;

            numInjRifAc.Properties.ReadOnly = bReadOnly;

            cmbRefTypAc.Properties.ReadOnly = bReadOnly;

            cmbReachDistAc.Properties.ReadOnly = bReadOnly;

            ////Medium field

            txtx3dmf.Properties.ReadOnly = bReadOnly;

            txty3dmf.Properties.ReadOnly = bReadOnly;

            txtalfa1mf.Properties.ReadOnly = bReadOnly;

            txtbeta1mf.Properties.ReadOnly = bReadOnly;

            txtLenMf.Properties.ReadOnly = bReadOnly;

            txtWidthMf.Properties.ReadOnly = bReadOnly;

            cmbSpacingAcMF.Properties.ReadOnly = bReadOnly;

            txtResolAcMF.Properties.ReadOnly = bReadOnly;

            txtACmfMax.Properties.ReadOnly = bReadOnly;

            txtACmfMin.Properties.ReadOnly = bReadOnly;

            txtx2dmf.Properties.ReadOnly = bReadOnly;
            txty2dmf.Properties.ReadOnly = bReadOnly;
            txtalfamf.Properties.ReadOnly = bReadOnly;
            txtbetamf.Properties.ReadOnly = bReadOnly;
            txta2dmf.Properties.ReadOnly = bReadOnly;
            cmbstepmf.Properties.ReadOnly = bReadOnly;
            txtLCmfMax.Properties.ReadOnly = bReadOnly;
            txtLCmfMin.Properties.ReadOnly = bReadOnly;
        }

        /// <summary>
        /// Does nothing while _app.Calc.CalcStatus equals CalculationStatus.AN. Otherwise the
        /// optional reminder dialog comes first, then the message for key
        /// Indicardepintar_PulsaBotonDerecho is shown on every click, and the click is forwarded
        /// through NotifyButtonClick last.
        /// </summary>
        private void btnPropPaint_Click(object sender, EventArgs e)
        {
            if (_app.Calc.CalcStatus == A.CalculationStatus.AN) { return; }

            // The setting gates a one-time reminder; the dialog is handed the settings object and
            // the key "IndicardepintarPropGrafi", so it can turn the reminder off for later
            // clicks.
            if (XGSLab.Properties.Settings.Default.IndicardepintarPropGrafi)
            {
                // The three texts are looked up by key through O.O and handed to the dialog
                // constructor in this order, before the settings key.
                string sTitle = ((A.MainApplication)_app).O.O("Indicardepintar_PropGrafi_Title");
                string sMensaj_1 = ((A.MainApplication)_app).O.O("Indicardepintar_PropGrafi_Msg");
                string sMensaj_2 = ((A.MainApplication)_app).O.O("brsPropGrafi_Info");
                var f = new Controls.CadenaEnlibreria(XGSLab.Properties.Settings.Default,
                                                                            sTitle,
                                                                            sMensaj_1,
                                                                            sMensaj_2,
                                                                          "IndicardepintarPropGrafi");
                f?.ShowDialog();
            }
            
            XHelpers.XMessage.Messages(MessageTypeEnum.Message, ButtonsTypeEnum.Ok, ((A.MainApplication)_app).O.O("Indicardepintar_PulsaBotonDerecho"), false);
            NotifyButtonClick(sender);            
        }

        /// <summary>
        /// Like the other plain tool buttons below, this passes the sender unchanged to
        /// NotifyButtonClick and does nothing else.
        /// </summary>
        private void btnDrawVol_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnMoveVol_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnPointer_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnZoom_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Unlike the other tool buttons, the debug draw click is forwarded between Buclar and
        /// Desbuclar on the main window.
        /// </summary>
        private void btnDrawVolDbg_Click(object sender, EventArgs e)
        {
            _app.MainWindow.Buclar();
            NotifyButtonClick(sender);
            _app.MainWindow.Desbuclar();
        }

        private void btnZoomDbg_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnRestoreExtenceDbg_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnRes_1D_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Prepares the 2D result view: normalises the component boxes, stores the chosen result
        /// type index in GResults.ResType, forwards the click, and in the Shield module shows the
        /// Exportar_DatosElpant message and disables both export buttons.
        /// </summary>
        private void btnRes_2D_Click(object sender, EventArgs e)
        {
            _app.MainWindow.Buclar();
            // The condition holds whenever at least two of Module, Real and Imaginary are checked.
            // For example, Real and Imaginary checked gives Module checked with Real and Imaginary
            // cleared, and each flag is copied into GResults; one box or none checked is left as
            // is.
            if (chkResOnlyModule.Checked && chkResOnlyReal.Checked && chkResOnlyImag.Checked
                || chkResOnlyModule.Checked && chkResOnlyReal.Checked
                || chkResOnlyReal.Checked && chkResOnlyImag.Checked
                || chkResOnlyModule.Checked && chkResOnlyImag.Checked
                )
            {
                chkResOnlyModule.Checked = true;
                _app.GResults.Modulus = chkResOnlyModule.Checked;
                chkResOnlyReal.Checked = false;
                _app.GResults.Real = chkResOnlyReal.Checked;
                chkResOnlyImag.Checked = false;
                _app.GResults.Imaginary = chkResOnlyImag.Checked;
            }
            // The index of cmbResType is stored as is, so the combobox item order is treated as
            // the result type order.
            _app.GResults.ResType = cmbResType.SelectedIndex;
            NotifyButtonClick(sender);
            if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.Shield)
            {
                XHelpers.XMessage.Messages(MessageTypeEnum.Message, ButtonsTypeEnum.Ok, ((A.MainApplication)_app).O.O("Exportar_DatosElpant"), false);
                btnExportElements.Enabled = false;
                btnTDExpAllPts.Enabled = false;
            }
            _app.MainWindow.Desbuclar();
        }

        /// <summary>
        /// Same sequence as the 2D handler, except that the component boxes are reset without
        /// copying their values into GResults, and in the Shield module only btnExportElements is
        /// disabled.
        /// </summary>
        private void btnRes_3D_Click(object sender, EventArgs e)
        {
            _app.MainWindow.Buclar();
            if (chkResOnlyModule.Checked && chkResOnlyReal.Checked && chkResOnlyImag.Checked
               || chkResOnlyModule.Checked && chkResOnlyReal.Checked
               || chkResOnlyReal.Checked && chkResOnlyImag.Checked
               || chkResOnlyModule.Checked && chkResOnlyImag.Checked
               )
            {
                chkResOnlyModule.Checked = true;
                chkResOnlyReal.Checked = false;
                chkResOnlyImag.Checked = false;
            }
            _app.GResults.ResType = cmbResType.SelectedIndex;
            NotifyButtonClick(sender);
            if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.Shield)
            {
                XHelpers.XMessage.Messages(MessageTypeEnum.Message, ButtonsTypeEnum.Ok, ((A.MainApplication)_app).O.O("Exportar_DatosElpant"), false);
                btnExportElements.Enabled = false;
            }
            _app.MainWindow.Desbuclar();
        }

        /// <summary>
        /// Refreshes only when CustomValidating leaves e.Cancel false. The refresh uses the type
        /// already stored in _app.GResults.Type, not the cmbResType selection, with bInit and b1D
        /// both false.
        /// </summary>
        private void cmbResFromConductor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CustomValidating(sender, e);
            //Ok. Recalcula y refresca 2D,3D y panel...
            if (!e.Cancel)
            {
                ResultsData.RefreshClassResults(_app, _app.GResults.Type, false, false);   //Calcula y actualiza...
                RefreshMaxrMinrDistrib();
            }

        }

        /// <summary>
        /// Returns early when cmbResType has no selection, which also skips the Shield button
        /// disabling below. Otherwise it passes the text of e.Value to RefreshDistribData, which
        /// looks that text up in the item list, and relabels the units with the returned index.
        /// </summary>
        private void cmbResType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (_app != null)
            {
                if (_app.Project != null)
                {
                    if (_app.Project.ctx != null)
                    {
                        if (cmbResType.SelectedIndex == -1)
                        {
                            return;
                        }
                        // If the text of e.Value is not among the items, IndexOf yields -1 and
                        // that -1 reaches RefreshResUM; after an exception RefreshDistribData
                        // returns 0 instead.
                        RefreshResUM(RefreshDistribData(false, false, e.Value.ToString()));
                    }
                }
            }
            if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.Shield)
            {
                btnExportElements.Enabled = false;
                btnTDExpAllPts.Enabled = false;
            }

        }

        /// <summary>
        /// Needs a selected result type. It refreshes with b1D true and bInit false before
        /// forwarding the click; the returned index is not used.
        /// </summary>
        private void btn1DYfitting_Click(object sender, EventArgs e)
        {
            if (cmbResType.SelectedIndex == -1)
            {
                return;
            }

            var result = RefreshDistribData(false, true);
            NotifyButtonClick(sender);

        }

        /// <summary>
        /// Sets the unit captions for a result type index. It also stores the parsed project units
        /// in _unit and reapplies the unit layout to grpResults.
        /// </summary>
        public void RefreshResUM(int iSelIndex)
        {
            int iSelectedResType = iSelIndex;
            string sUnitString = "";
            sUnitString = ResultsData.GetUnitString((XGSLabGlobals.Enums.ResultsGraphType)iSelectedResType, _app.Settings.Units);
            // Enum.Parse throws ArgumentException when the settings text is not a ProjectUnits
            // member name, and it matches case-sensitively.
            _unit = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), _app.Settings.Units);
            // The Forces type writes its unit to a separate set of four labels; every other type
            // shares the eslblResUM labels.
            if (iSelectedResType != (int)XGSLabGlobals.Enums.ResultsGraphType.Forces )
            {
                eslblResUM1.Text = sUnitString;
                eslblResUM2.Text = sUnitString;
                eslblResUM3.Text = sUnitString;
                eslblResUM4.Text = sUnitString;
            }
            else
            {
                eslblResEMagnForcesUM1.Text = sUnitString;
                eslblResEMagnForcesUM2.Text = sUnitString;
                eslblResEMagnForcesUM3.Text = sUnitString;
                eslblResEMagnForcesUM4.Text = sUnitString;
            }
            // No unit entries are passed, only a one-item group list holding grpResults.
            ResultsData.ModifyLayoutControl(_unit, null, new List<DevExpress.XtraLayout.LayoutControlGroup> { grpResults });
        }

        /// <summary>
        /// Maps a nets result index to a fixed unit text and writes it to the two nets unit labels.
        /// </summary>
        public void RefreshResUMNets(int iSelIndex)
        {
            XGSLab.Classes.ResultsNetsType iSelectedResType = (XGSLab.Classes.ResultsNetsType)iSelIndex;
            PRIROBEXLibrary.Enums.ProjectUnits ProjectUnit = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), _app.Settings.Units);
            string sUnitString = "";
            // An index with no case here, including one outside the enum, leaves the unit text
            // empty.
            switch (iSelectedResType)
            {
                case XGSLab.Classes.ResultsNetsType.Null:
                    sUnitString = "A/m"; //Intensidad
                    break;
                case XGSLab.Classes.ResultsNetsType.Current:
                case XGSLab.Classes.ResultsNetsType.Current_Long:
                    sUnitString = "A"; //Corriente
                    break;
                case XGSLab.Classes.ResultsNetsType.Potential:
                    sUnitString = "V"; //Potencial
                    break;
                case XGSLab.Classes.ResultsNetsType.Electromotive_E:
                    sUnitString = "V/m"; //Campo electrico
                    break;
            }
            // In imperial units every "/m" becomes "/ft": "A/m" gives "A/ft" and "V/m" gives
            // "V/ft", while "A" and "V" stay unchanged.
            if (ProjectUnit == PRIROBEXLibrary.Enums.ProjectUnits.Imperial)
            {
                sUnitString = sUnitString.Replace("/m", "/ft");
            }

            eslblResNetsUM1.Text = sUnitString;
            eslblResNetsUM2.Text = sUnitString;
        }

        //Recalcula y refresca la lista del panel lateral con los datos de distribución. Entradas la seleccion, la condición de inicialización si el distribucion fué forzada o no
        public int RefreshDistribData(bool bInit = false, bool b1D = false, string sType="")
        {
            // Returns the index it used: cmbResType.SelectedIndex when sType is empty, otherwise
            // the position of sType in the item list (-1 if absent). It returns -1 when Project or
            // ctx is null, and 0 after an exception once the message is logged.
            try
            {
                _app.MainWindow.Buclar();
                int iSelIndex = -1;
                if (_app != null)
                {
                    if (_app.Project != null)
                    {
                        if (_app.Project.ctx != null)
                        {
                            if (sType == "")
                            {
                                iSelIndex = cmbResType.SelectedIndex;
                            }
                            else
                            {
                                // The resulting index is cast straight to ResultsGraphType below,
                                // so the item list must follow the enum order.
                                iSelIndex = cmbResType.Properties.Items.IndexOf(sType);
                            }

                            // Void shows the small-holidays diameter items and Acumulative shows
                            // the reach-distance items; each of these branches touches only its
                            // own pair, while every other type hides all four.
                            if (iSelIndex == (int)XGSLabGlobals.Enums.ResultsGraphType.Void)
                            {
                                eslblSmallHolidaysDiam.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                lciDSH.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                txtDSH.Refresh();
                            }
                            else if (iSelIndex == (int)XGSLabGlobals.Enums.ResultsGraphType.Acumulative)
                            {
                                eslblReachDistRes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                lciPdD.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            }
                            else
                            {
                                eslblSmallHolidaysDiam.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                lciDSH.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                eslblReachDistRes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                lciPdD.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }

                            // bInit and b1D pass through unchanged; both max/min readouts,
                            // distribution and electromagnetic-force, are refreshed after the
                            // recalculation.
                            ResultsData.RefreshClassResults(_app,
                                                           (XGSLabGlobals.Enums.ResultsGraphType)iSelIndex,
                                                           bInit, b1D); //Calcula y actualiza...
                            RefreshMaxrMinrDistrib();
                            RefreshMaxrMinrEMagnF();

                        }
                    }
                }
                _app.MainWindow.Desbuclar();
                return iSelIndex;
            }
            catch (Exception e)
            {
                // Desbuclar still runs before returning 0, so the main window does not stay in the
                // Buclar state after a failure.
                XHelpers.XF.LogSW(e.Message);
                _app.MainWindow.Desbuclar();
                return 0;
            }
        }
        /// <summary>
        /// The Forces counterpart of RefreshDistribData: when Project and ctx are set, it refreshes
        /// the Forces type without reading cmbResType or changing layout visibility, and refreshes
        /// only the electromagnetic-force readouts. It returns the Forces index, or 0 after an
        /// exception, which is not logged here.
        /// </summary>
        public int RefreshDistribDataEMagnForces(bool bInit = false, bool b1D = false, string sType="")
        {
            try
            {
                _app.MainWindow.Buclar();
                
                if (_app != null)
                {
                    if (_app.Project != null)
                    {
                        if (_app.Project.ctx != null)
                        {
                            ResultsData.RefreshClassResults(_app,
                                                           XGSLabGlobals.Enums.ResultsGraphType.Forces,
                                                           bInit, b1D); //Calcula y actualiza...
                            
                            RefreshMaxrMinrEMagnF();

                        }
                    }
                }
                _app.MainWindow.Desbuclar();
                return (int)XGSLabGlobals.Enums.ResultsGraphType.Forces;
            }
            catch (Exception)
            {
                _app.MainWindow.Desbuclar();
                return 0;
            }
        }

        /// <summary>
        /// Stores the lower conductor bound from the combobox text and recomputes with default
        /// arguments, so the current cmbResType selection is used.
        /// </summary>
        private void cmbResFromConductor_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app != null)
                {
                    if (_app.Project != null)
                    {
                        if (_app.Project.ctx != null)
                        {
                            // Text "12" stores 12; empty or non-numeric text makes int.Parse throw
                            // FormatException, which the catch below swallows, so GResults and the
                            // distribution stay unchanged.
                            _app.GResults.FromConductor = int.Parse(cmbResFromConductor.Text);
                            int k = RefreshDistribData();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirror of the From handler for the upper bound, GResults.ToConductor, with the same
        /// parse rule: non-numeric text leaves everything unchanged.
        /// </summary>
        private void cmbResToConductor_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app != null)
                {
                    if (_app.Project != null)
                    {
                        if (_app.Project.ctx != null)
                        {                            
                            _app.GResults.ToConductor = int.Parse(cmbResToConductor.Text);
                            int k = RefreshDistribData();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the checked tag list on each text change; any exception from PopulateComboChck
        /// is swallowed.
        /// </summary>
        private void cmbResTag_TextChanged(object sender, EventArgs e)
        {
            try
            {               
                PopulateComboChck();
            }
            catch { }
        }

        /// <summary>
        /// Prepares the element calculation: asks for confirmation when nodes are already
        /// calculated, applies the global fragmentation setting to every layer, saves the layer
        /// options and forwards the click.
        /// </summary>
        private void btnCalculateElements_Click(object sender, EventArgs e)
        {
            _app.MainWindow.Buclar();
            // Answering anything but Yes ends the handler with Desbuclar and no change; Yes sets
            // the status back to VOLUMENDEFINIDO before continuing.
            if (_app.Status.Status == XGSLabGlobals.Enums.XGSLabStatusEnum.NODESCALCULADOS)
            {
                DialogResult d = XHelpers.XMessage.Messages(MessageTypeEnum.Question, ButtonsTypeEnum.YesNo, ((A.MainApplication)_app).O.O("Global_hTdAusSuccs_Y_EliminarLosReusultados"));
                if (d != DialogResult.Yes)
                {
                    _app.MainWindow.Desbuclar();
                    return;
                }
                _app.Status.Status = XGSLabGlobals.Enums.XGSLabStatusEnum.VOLUMENDEFINIDO;
            }

            //Update layding layers and barrier for fragmentation
            if (_panelBindsFragm.UseGlobalSet)
            {
                // With the global set on, every layer entry is forced to Apply and takes the
                // single FragmLevel from _panelBindsFragm, replacing per-layer choices; otherwise
                // the entries keep their own values.
                foreach (var lay in ctLayersOptions.LayersOptions)
                {
                    lay.Apply = true;
                    lay.FragmLevel = _panelBindsFragm.FragmLevel;
                }
            }

            // SaveData runs in both cases and before NotifyButtonClick, so the saved layer options
            // already include any global overwrite when the click is forwarded.
            ctLayersOptions.SaveData();
            NotifyButtonClick(sender);
            _app.MainWindow.Desbuclar();
        }

        /// <summary>
        /// Any text change, including one made from code, sets _coveringChanged; nothing in these
        /// handlers clears it.
        /// </summary>
        private void txthsU_TextChanged(object sender, EventArgs e)
        {
            _coveringChanged = true;
        }

        private void cmbRhos_TextChanged(object sender, EventArgs e)
        {
            _coveringChanged = true;
        }

        /// <summary>
        /// Shows the insulated-surface reminder dialog only when chAcovering is enabled and the
        /// BR_SCL_InsulatedSurface setting is true.
        /// </summary>
        private void ChangedSCLReminder()
        {
            if (chAcovering.Enabled)
            {
                // The key string is the same as the setting property name read below, and it is
                // passed to the dialog together with the settings object.
                string sSettingKey = "BR_SCL_InsulatedSurface";
                if (Properties.Settings.Default.BR_SCL_InsulatedSurface)
                {
                    string sTitulo = ((A.MainApplication)this._app).O.O("brsSCL_title");
                    string sMensaje_1 = ((A.MainApplication)this._app).O.O("brsSCL_InfoText");
                    string sMensaje_2 = ((A.MainApplication)this._app).O.O("brsSCL_Info");
                    Form f; f = new Controls.CadenaEnlibreria(Properties.Settings.Default,
                                                               sTitulo,
                                                               sMensaje_1,
                                                               sMensaje_2,
                                                               sSettingKey);

                    if (f == null) { return; }
                    var result = f.ShowDialog();
                }
            }
        }

    
        /// <summary>Result helpers under the names this file calls them by; A.BVN holds them with the
        /// same arguments (the axis unit text of a result type for the project's units; the layout
        /// labels switched between metric and imperial).</summary>
        private static class ResultsData
        {
            /// <summary>
            /// RefreshResUM calls this with its index cast to ResultsGraphType and the raw units
            /// text from the settings.
            /// </summary>
            public static string GetUnitString(ResultsGraphType type, string units) => A.BVN.O(type, units);
            /// <summary>
            /// RefreshResUM passes null for the entries and a list holding only grpResults.
            /// </summary>
            public static void ModifyLayoutControl(PRIROBEXLibrary.Enums.ProjectUnits units, List<A.UnitControlEntry> entries, List<DevExpress.XtraLayout.LayoutControlGroup> groups) => A.BVN.O(units, entries, groups);
            // The colour-scale range of a result type (BVN.ColourRange), its two flags passed in their order (bInit resets the range).
            public static void RefreshClassResults(A.IApplication app, ResultsGraphType type, bool bInit, bool b1D) => A.BVN.O(app, type, bInit, b1D);
        }
    }
}
