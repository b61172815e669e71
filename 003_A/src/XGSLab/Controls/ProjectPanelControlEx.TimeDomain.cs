/*
 * Handlers for a project panel's time-domain results pages and conductor-library fields, mostly
 * forwarding button clicks to NotifyButtonClick after adjusting shared state on _app. Leaving one
 * of the three time combo boxes (TSV, MF, EF) rebuilds the matching FD_LC_* object in _app.PostPro
 * for the chosen time index and then refreshes the view. Text-changed handlers parse numbers into
 * speed and scale settings on _app, keeping the last good value when parsing fails. SetLibAndDescr
 * and SetTypAndDescr map between PrjVar.IdCondType/IdCond and the library and description combo
 * boxes in opposite directions, and SetDefaultTypAndDescr resets both to the first conductor
 * entry.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using XGSLabGlobals;
using PlotScaleType = A.UF;

namespace XGSLab.Controls
{
    /// <summary>
    /// User control for the extended project panel functionality.
    /// </summary>
    public partial class ProjectPanelControlEx : XtraUserControl
    {
        /// <summary>
        /// Shows the main window's wait state around the notification; BeginWait comes before it
        /// and EndWait after it.
        /// </summary>
        private void btnResizeTD_Click(object sender, EventArgs e)
        {
            _app.MainWindow.BeginWait();
            NotifyButtonClick(sender);
            _app.MainWindow.EndWait();
        }

        /// <summary>
        /// Copies the four force-component check boxes into _app.EMagnForcesResults before
        /// notifying, so any handler reached through NotifyButtonClick reads the current selection
        /// rather than a stale one.
        /// </summary>
        private void btnResizeTD_EMagnForces_Click(object sender, EventArgs e)
        {
            _app.EMagnForcesResults.Fmod2Plot = chkEMagnForceResFmod.Checked;
            _app.EMagnForcesResults.Fx2Plot = chkEMagnForceResFx.Checked;
            _app.EMagnForcesResults.Fy2Plot = chkEMagnForceResFy.Checked;
            _app.EMagnForcesResults.Fz2Plot = chkEMagnForceResFz.Checked;

            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Sets a different analysis type from an external process
        /// </summary>
        /// <param name="iIndex">Selected index</param>
        public void SetDistribution(int iIndex)
        {
            // Any exception from setting the index or refreshing the combo box is logged and
            // swallowed, so a caller passing an unusable index gets no failure back.
            try
            {
                cmbResType.SelectedIndex = iIndex;
                cmbResType.Refresh();
            }
            catch (Exception ex)
            {
                AppLog.Exception(ex);
            }
        }

        /// <summary>
        /// The save and load buttons below only forward the click; the work happens in whatever
        /// NotifyButtonClick reaches.
        /// </summary>
        private void btnSaveAreaTSV_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnLoadAreaTSV_Click(object sender, EventArgs e)
        {
            // The plot scale type of _panelBindsAcTV is reset to Linear before the load runs, so
            // the loaded data starts on a linear scale whatever was chosen before.
            _panelBindsAcTV.PlotScaleType = PlotScaleType.Linear;
            NotifyButtonClick(sender);
        }

        private void btnSaveLineTSV_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnLoadLineTSV_Click(object sender, EventArgs e)
        {
            // _loadingLC is true only while the notification runs synchronously and is false again
            // once it returns; code reading it during that call can tell a line load from other
            // changes.
            _loadingLC = true;
            NotifyButtonClick(sender);
            _loadingLC = false;
        }

        private void btnSaveLineMF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnLoadLineMF_Click(object sender, EventArgs e)
        {
            _loadingLC = true;
            NotifyButtonClick(sender);
            _loadingLC = false;
        }

        private void btnSaveLineEF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnLoadLineEF_Click(object sender, EventArgs e)
        {
            _loadingLC = true;
            NotifyButtonClick(sender);
            _loadingLC = false;
        }

        private void btnSaveAreaMF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnLoadAreaMF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSaveAreaEF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnLoadAreaEF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Rebuilds _app.PostPro.FD_LC_TSV for the time picked in cmbTime_TSV_LC, then refreshes
        /// the line results and the LineTSV page. Returns at once when there is no open project
        /// context.
        /// </summary>
        private void cmbTime_TSV_LC_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null)
            {
                return;
            }

            // The text is parsed rather than trusting the selected item, so a typed time is
            // accepted; the selected index still drives which sample is read below, so a typed
            // value with no matching item is rejected with the warning below.
            var bParsed = double.TryParse(cmbTime_TSV_LC.Text, out var read);
            // The view button is enabled even when the text fails to parse or nothing is selected.
            btnViewTSV_LC_TD_Res_L.Enabled = true;

            // Example: text "0.5" with SelectedIndex 3 stores index 3 and time 0.5, then copies
            // v2d[3] and uss[3] from every entry of _app.oy; text "abc", or a typed value with
            // SelectedIndex -1, only logs the warning.
            if (bParsed && cmbTime_TSV_LC.SelectedIndex >= 0)
            {
                _app.m_iTimeIndex = cmbTime_TSV_LC.SelectedIndex;
                _app.m_dbTime = read;

                // Read Frequency Domain
                var frLoads = new FD_LC_TSV();

                // A fresh FD_LC_TSV is built rather than editing the current one;
                // _app.PostPro.FD_LC_TSV is replaced only after all fields are filled, so the old
                // object still supplies the coordinate arrays copied below.
                frLoads.Setting(0, read, _app.oy.Count() - 2);
                for (var i = 0; i < _app.oy.Count(); i++)
                {
                    frLoads.FieldArray[i] = _app.oy[i].v2d[_app.m_iTimeIndex];
                    frLoads.Uss[i] = _app.oy[i].uss[_app.m_iTimeIndex];
                }

                // The X, Y and Z arrays are taken over from the previous FD_LC_TSV, since this
                // handler only changes the values for the new time index.
                frLoads.Xarray = _app.PostPro.FD_LC_TSV.Xarray;
                frLoads.Yarray = _app.PostPro.FD_LC_TSV.Yarray;
                frLoads.Zarray = _app.PostPro.FD_LC_TSV.Zarray;

                // The complex fields are read after the field arrays and coordinates are set,
                // using the lines from _app.GetPpvLc and the WeCalculateRyI option.
                var ppvLines = _app.GetPpvLc();
                frLoads.ReadComplexFieldsForCurrent(ppvLines, EnumCSVResults.WeCalculateRyI);
                _app.PostPro.FD_LC_TSV = frLoads;

                _app.MainWindow.RefreshResultsLC(false);
                RefreshBinds(PanelPages.LineTSV);
                // Saving is disabled after a new time is loaded; only the two Res view buttons
                // enable it again.
                btnSaveAsLCRes.Enabled = false;

            }
            else
            {
                AppLog.Warning(_app.Translator.O(59884));
            }
        }

        /// <summary>
        /// Works like the TSV handler but for the MF page: stores the time in m_dbTimeMF, copies
        /// b2d at the selected index from each entry of _app.oz, reads complex fields with
        /// WeCalculateRyB and refreshes through UpdatePPVResultsLC.
        /// </summary>
        private void cmbTime_MF_LC_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null)
            {
                return;
            }

            var readable = double.TryParse(cmbTime_MF_LC.Text, out var read);
            btnViewMF_LC_TD_Res_L.Enabled = true;

            if (readable && cmbTime_MF_LC.SelectedIndex >= 0)
            {
                _app.m_iTimeIndex = cmbTime_MF_LC.SelectedIndex;
                // m_iTimeIndex is shared with the TSV and EF handlers, so it holds whichever
                // page's time was set last.
                _app.m_dbTimeMF = read;

                // Read Frequency Domain
                var frLoads = new FD_LC_MF();

                frLoads.Setting(0, read, _app.oz.Count() - 2);
                for (var i = 0; i < _app.oz.Count(); i++)
                {
                    frLoads.FieldArray[i] = _app.oz[i].b2d[_app.m_iTimeIndex];
                }

                frLoads.Xarray = _app.PostPro.FD_LC_MF.Xarray;
                frLoads.Yarray = _app.PostPro.FD_LC_MF.Yarray;
                frLoads.Zarray = _app.PostPro.FD_LC_MF.Zarray;

                var ppvLines = _app.GetPpvLc();
                frLoads.ReadComplexFieldsForCurrent(ppvLines, EnumCSVResults.WeCalculateRyB);
                _app.PostPro.FD_LC_MF = frLoads;

                _app.MainWindow.UpdatePPVResultsLC(_app.m_PpvResLCMF, false);
                RefreshBinds(PanelPages.LineMF);

            }
            else
            {
                AppLog.Warning(_app.Translator.O(59884));
            }
        }

        /// <summary>
        /// EF counterpart of the two handlers above: stores m_dbTimeEF, copies e2d at the selected
        /// index from each entry of _app.pa and keeps the previous X, Y and Z arrays.
        /// </summary>
        private void cmbTime_EF_LC_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null)
            {
                return;
            }

            var readable = double.TryParse(cmbTime_EF_LC.Text, out var read);
            btnViewEF_LC_TD_Res_L.Enabled = true;

            if (readable && cmbTime_EF_LC.SelectedIndex >= 0)
            {
                _app.m_iTimeIndex = cmbTime_EF_LC.SelectedIndex;
                _app.m_dbTimeEF = read;

                // Read Frequency Domain
                var frLoads = new FD_LC_EF();

                frLoads.Setting(0, read, _app.pa.Count() - 2);
                for (var i = 0; i < _app.pa.Count(); i++)
                {
                    frLoads.FieldArray[i] = _app.pa[i].e2d[_app.m_iTimeIndex];
                }

                frLoads.Xarray = _app.PostPro.FD_LC_EF.Xarray;
                frLoads.Yarray = _app.PostPro.FD_LC_EF.Yarray;
                frLoads.Zarray = _app.PostPro.FD_LC_EF.Zarray;

                // The new object goes straight into _app.PostPro.FD_LC_EF with no
                // ReadComplexFieldsForCurrent call, unlike the TSV and MF paths.
                _app.PostPro.FD_LC_EF = frLoads;

                _app.MainWindow.UpdatePPVResultsLCEF(_app.m_PpvResLCEF, false);
                // The page refreshed here is PanelPages.LineMF.
                RefreshBinds(PanelPages.LineMF);

            }
            else
            {
                AppLog.Warning(_app.Translator.O(59884));
            }
        }

        /// <summary>
        /// A parsable number only enables the view button; text that stops parsing leaves it
        /// enabled, and the parsed value itself is not used here.
        /// </summary>
        private void cmbTime_TSV_LC_TextChanged(object sender, EventArgs e)
        {
            // double.TryParse with no culture argument uses the current culture's number format,
            // so "1e-3" or a value with the local decimal separator is accepted.
            var readable = double.TryParse(cmbTime_TSV_LC.Text, out var read);

            if (readable)
            {
                btnViewTSV_LC_TD_Res_L.Enabled = true;
            }
        }

        private void cmbTime_MF_LC_TextChanged(object sender, EventArgs e)
        {
            var readable = double.TryParse(cmbTime_MF_LC.Text, out var read);

            if (readable)
            {
                btnViewMF_LC_TD_Res_L.Enabled = true;
            }
        }

        private void cmbTime_EF_LC_TextChanged(object sender, EventArgs e)
        {
            var readable = double.TryParse(cmbTime_EF_LC.Text, out var read);

            if (readable)
            {
                btnViewEF_LC_TD_Res_L.Enabled = true;
            }
        }

        /// <summary>
        /// Stores the typed quiver scale for the TSV line page; text that does not parse leaves the
        /// previous m_nQuiverScaleLC in place.
        /// </summary>
        private void txtResizeTD_LC_TSV_TextChanged(object sender, EventArgs e)
        {
            // The cast needs the sender to be a TextEdit or a control derived from it, such as a
            // DevExpress combo box.
            var textEdit = (TextEdit)sender;

            var bConvert = double.TryParse(textEdit.Text, out var dbCurrent);

            if (bConvert)
            {
                _app.m_nQuiverScaleLC = dbCurrent;
            }
        }

        /// <summary>
        /// After the view request, DeepBore projects also get an information message, and saving
        /// stays disabled until one of the Res view buttons is clicked.
        /// </summary>
        private void btnViewTSV_LC_TD_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);

            if (_app.Module == XGSLabModule.eDeepBore)
            {
                AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.DBQ78), false);
            }
            btnSaveAsLCRes.Enabled = false;
        }

        /// <summary>
        /// Called from outside this class to enable the TSV point-results view button; nothing here
        /// disables it again.
        /// </summary>
        public void ActivateBtnViewP_TSV()
        {
            btnViewTSV_LC_TD_Res_P.Enabled = true;
        }

        /// <summary>
        /// Viewing line or point results is what makes btnSaveAsLCRes usable; the TSV Leave handler
        /// and btnViewTSV_LC_TD_Click turn it off again.
        /// </summary>
        private void btnViewTSV_LC_TD_Res_L_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
            btnSaveAsLCRes.Enabled = true;
        }

        private void btnViewTSV_LC_TD_Res_P_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
            btnSaveAsLCRes.Enabled = true;
        }

        /// <summary>
        /// The animation buttons only forward the click; speed is taken from the value that
        /// cmbSpeed_TextChanged last stored.
        /// </summary>
        private void btnAnimTSVx1_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnAnimRestart_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnAnimStop_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Keeps the last parsable speed in _app.m_dbSpeed; for example "2.5" stores 2.5, while
        /// clearing the box leaves the previous value.
        /// </summary>
        private void cmbSpeed_TextChanged(object sender, EventArgs e)
        {
            var textEdit = (TextEdit)sender;

            var bConvert = double.TryParse(textEdit.Text, out var dbCurrent);

            if (bConvert)
            {
                _app.m_dbSpeed = dbCurrent;
            }
        }

        /// <summary>
        /// MF page handlers mirror the TSV ones but never touch btnSaveAsLCRes.
        /// </summary>
        private void btnViewMF_LC_TD_Res_L_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnAnimMFx1_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Same as cmbSpeed_TextChanged but for the MF page, storing into _app.m_dbSpeedMF.
        /// </summary>
        private void cmbSpeedMF_TextChanged(object sender, EventArgs e)
        {
            var textEdit = (TextEdit)sender;

            var bConvert = double.TryParse(textEdit.Text, out var dbCurrent);
            if (bConvert)
            {
                _app.m_dbSpeedMF = dbCurrent;
            }
        }

        private void btnAnimStopMF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnAnimRestartMF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Forwards the click first; DeepBore projects then get the same information message as the
        /// TSV view.
        /// </summary>
        private void btnViewMF_LC_TD_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);

            if (_app.Module == XGSLabModule.eDeepBore)
            {
                AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.DBQ78), false);
            }
        }

        /// <summary>
        /// Stores the MF quiver scale only when the text parses; otherwise the previous value
        /// stays.
        /// </summary>
        private void txtResizeTD_LC_MF_TextChanged(object sender, EventArgs e)
        {
            var textEdit = (TextEdit)sender;

            var bConvert = double.TryParse(textEdit.Text, out var dbCurrent);

            if (bConvert)
            {
                _app.m_nQuiverScaleMF = dbCurrent;
            }
        }

        private void btnViewMF_LC_TD_Res_P_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Called from outside this class to enable the MF point-results view button.
        /// </summary>
        public void ActivateBtnViewP_MF()
        {
            btnViewMF_LC_TD_Res_P.Enabled = true;
        }
        /// <summary>
        /// EF page handlers below follow the MF pattern: forward the click, store speed and scale,
        /// and enable the point view on request.
        /// </summary>
        private void btnViewEF_LC_TD_Res_L_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnAnimEFx1_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Speed for the EF animation; unparsable text leaves _app.m_dbSpeedEF unchanged.
        /// </summary>
        private void cmbSpeedEF_TextChanged(object sender, EventArgs e)
        {
            var textEdit = (TextEdit)sender;

            var bConvert = double.TryParse(textEdit.Text, out var dbCurrent);
            if (bConvert)
            {
                _app.m_dbSpeedEF = dbCurrent;
            }
        }

        private void btnAnimStopEF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnAnimRestartEF_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnViewEF_LC_TD_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);

            if (_app.Module == XGSLabModule.eDeepBore)
            {
                AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.DBQ78), false);
            }
        }

        /// <summary>
        /// Stores the EF quiver scale only when the text parses.
        /// </summary>
        private void txtResizeTD_LC_EF_TextChanged(object sender, EventArgs e)
        {
            var textEdit = (TextEdit)sender;

            var bConvert = double.TryParse(textEdit.Text, out var dbCurrent);

            if (bConvert)
            {
                _app.m_nQuiverScaleEF = dbCurrent;
            }
        }

        private void btnViewEF_LC_TD_Res_P_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Called from outside this class to enable the EF point-results view button.
        /// </summary>
        public void ActivateBtnViewP_EF()
        {
            btnViewEF_LC_TD_Res_P.Enabled = true;
        }

        /// <summary>
        /// Shows the two layout items eslblSmallHolidaysDiam and lciDSH only when the result type
        /// text equals token 7 of the '|'-separated string from _app.Translator.O(85346); any other
        /// text hides them.
        /// </summary>
        private void cmbResType_TextChanged(object sender, EventArgs e)
        {
            // Nothing is done while the control is hidden, so the layout is only adjusted for
            // visible changes.
            if (!Visible)
            {
                return;
            }

            // The split text must yield at least eight tokens for index 7 to exist; a null string
            // skips the layout change entirely.
            var strTokenArray = _app.Translator.O(85346)?.Split('|');
            if (strTokenArray == null)
            {
                return;
            }

            if (cmbResType.Text == strTokenArray[7])
            {
                eslblSmallHolidaysDiam.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciDSH.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                eslblSmallHolidaysDiam.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciDSH.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // In DeepBore projects the resize button is disabled on every visible text change and
            // is not re-enabled here.
            if (_app.Module == XGSLabModule.eDeepBore)
            {
                btnResizeTD.Enabled = false;
            }
        }

        private void btnSoil6_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnSoil6bis_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Fills the five layer fields from the soil layer whose idx matches the value picked in
        /// the lookup.
        /// </summary>
        private void lkpLayer_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Closing the lookup with no selection leaves the fields as they are.
            if (e.Value == null)
            {
                return;
            }

            // SingleOrDefault throws if two soil layers share the same idx; a missing layer leaves
            // the five fields showing the previous layer's values.
            var soilLayerItem = _app.Project.ctx.SoilLayerItems.Local.SingleOrDefault(x => x.idx == (int)e.Value);

            // The cast of e.Value to int unboxes it, so the lookup's value member must be a boxed
            // int.
            if (soilLayerItem != null)
            {
                txtrholf_layer.Value = soilLayerItem.Rho_lf;
                txtepsrhf_layer.Value = soilLayerItem.Epsr_hf;
                txtrhoeff_layer.Value = soilLayerItem.Rho_eff;
                txtepsreff_layer.Value = soilLayerItem.Epsr_eff;
                txth_layer.Value = soilLayerItem.h;
            }
        }


        /// <summary>
        /// Mirrors chkLogScale into _app.IsLogarithmic on every change, so it always matches the
        /// box's checked state.
        /// </summary>
        private void lblLogScale_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLogScale.Checked)
            {
                _app.IsLogarithmic = true;
            }
            else
            {
                _app.IsLogarithmic = false;
            }
        }

        /// <summary>
        /// Sets the library and description combo boxes from PrjVar.IdCondType and PrjVar.IdCond,
        /// which is the reverse of SetTypAndDescr. Soil-tool and drawing-tool modules are left
        /// alone.
        /// </summary>
        private void SetLibAndDescr()
        {
            if (_app.Module == XGSLabModule.eSoilTool)
            {
                return;
            }
            if (_app.Module == XGSLabModule.DrawingTool)
            {
                return;
            }

            // SingleOrDefault throws when two ConTypeMap entries share the same CType; no entry
            // logs a warning and leaves both boxes unchanged.
            if (_app.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.CType == PrjVar.IdCondType) != null)
            {
                var conType = _app.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.CType == PrjVar.IdCondType);
                // Types 0 to 2 read LibConductors, 3 LibCables, 4 LibLines and 5 or 6 LibSC; any
                // other type changes neither box. For example CType 3 with IdCond 12 shows the
                // LABEL374 library and the description of cable 12.
                if (conType.CType == 0 || conType.CType == 1 || conType.CType == 2)
                {
                    cmbLibrary.Text   = _app.Translator.O((int)eMessagesBase.LABEL372);
                    // With no project the null-conditional chain yields null, so the library label
                    // changes while the description keeps its old text.
                    var ddbb = _app.Project?.ctx.LibConductors.Local.ToList().SingleOrDefault(x => x.ID == PrjVar.IdCond);
                    if (ddbb != null)
                    {
                        cmbDescription.Text = ddbb.Description;
                    }
                }
                else if (conType.CType == 3)
                {
                    cmbLibrary.Text   = _app.Translator.O((int)eMessagesBase.LABEL374);
                    var ddbb = _app.Project?.ctx.LibCables.Local.ToList().SingleOrDefault(x => x.ID == PrjVar.IdCond);
                    if (ddbb != null)
                    {
                        cmbDescription.Text = ddbb.Description;
                    }
                }
                else if (conType.CType == 4)
                {
                    cmbLibrary.Text   = _app.Translator.O((int)eMessagesBase.LABEL375);
                    var ddbb = _app.Project?.ctx.LibLines       .Local.ToList().SingleOrDefault(x => x.ID == PrjVar.IdCond);
                    if (ddbb != null)
                    {
                        cmbDescription.Text = ddbb.Description;
                    }
                }
                else if (conType.CType == 5 || conType.CType == 6)
                {
                    cmbLibrary.Text   = _app.Translator.O((int)eMessagesBase.LABEL376);
                    var ddbb = _app.Project?.ctx.LibSC          .Local.ToList().SingleOrDefault(x => x.ID == PrjVar.IdCond);
                    if (ddbb != null)
                    {
                        cmbDescription.Text = ddbb.Description;
                    }
                }
            }
            else
            {
                AppLog.Warning(_app.Translator.O((int)eMessagesBase.MSGR3750));
            }
        }

        /// <summary>
        /// Reads the type, library and description boxes back into PrjVar.IdCondType and
        /// PrjVar.IdCond, then calls SaveChanges.
        /// </summary>
        private void SetTypAndDescr()
        {
            if (_app.Module == XGSLabModule.eSoilTool)
            {
                return;
            }
            if (_app.Module == XGSLabModule.DrawingTool)
            {
                return;
            }

            // The type is matched by its description text, so the box must hold exactly one
            // ConTypeMap description; no match logs a warning and skips SaveChanges.
            if (_app.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.Description == cmbCondType.Text) != null)
            {
                PrjVar.IdCondType = _app.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.Description == cmbCondType.Text).CType;
                // The four library checks are independent ifs; when the library text matches none
                // of the four labels, IdCond keeps its previous value but SaveChanges still runs.
                if (cmbLibrary.Text == _app.Translator.O((int)eMessagesBase.LABEL372))
                {
                    PrjVar.IdCond = SetDescription(cmbDescription.Text, CondLib.eMaterialConductores);
                }
                if (cmbLibrary.Text == _app.Translator.O((int)eMessagesBase.LABEL374))
                {
                    PrjVar.IdCond = SetDescription(cmbDescription.Text, CondLib.eCables);
                }
                if (cmbLibrary.Text == _app.Translator.O((int)eMessagesBase.LABEL375))
                {
                    PrjVar.IdCond = SetDescription(cmbDescription.Text, CondLib.eLines);
                }
                if (cmbLibrary.Text == _app.Translator.O((int)eMessagesBase.LABEL376))
                {
                    PrjVar.IdCond = SetDescription(cmbDescription.Text, CondLib.eSoilCores);
                }
                SaveChanges();
            }
            else
            {
                AppLog.Warning(_app.Translator.O((int)eMessagesBase.MSGR3750));
            }
        }

        /// <summary>
        /// Default conductor type and description
        /// </summary>
        public void SetDefaultTypAndDescr()
        {
            // The library label and IdCondType 0 are set first, so they stay changed even when the
            // early return below skips the description.
            cmbLibrary.Text = _app.Translator.O((int)eMessagesBase.LABEL372);
            cmbLibrary.Refresh();

            PrjVar.IdCondType = 0;
            // When no ConTypeMap entry has CType 0 the type box is set to null.
            cmbCondType.Text = _app.Properties.Lang.ConTypeMap.SingleOrDefault(i => i.CType == PrjVar.IdCondType)?.Description;

            // The first LibConductors entry supplies the default description; with no project or
            // no conductors a warning is logged and IdCond is left as it was.
            if (_app?.Project?.ctx?.LibConductors.FirstOrDefault() != null)
            {
                cmbDescription.Text = _app.Project.ctx.LibConductors.First().Description;
                cmbDescription.Refresh();
            }
            else
            {
                AppLog.Warning(_app.Translator.O((int)eMessagesBase.MSGR3780));
                return;
            }
            // The default path uses CondLib.eMaterialConductoresBDEDT, while SetTypAndDescr uses
            // eMaterialConductores for the same library label.
            PrjVar.IdCond = SetDescription(cmbDescription.Text, CondLib.eMaterialConductoresBDEDT);
            SaveChanges();
        }

        /// <summary>
        /// Each draw and add handler below shows an information message first and then forwards the
        /// click; this one uses LABEL544, the others LABEL547.
        /// </summary>
        private void btnDrawNewBus_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL544), false);
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Shows the LABEL547 information message before the notification runs.
        /// </summary>
        private void btnDrawNewCell2_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }
        private void btnDrawNewCell1_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// The source, IVS, ICS, TI, OL, bus, cable, transformer, LI and Hy add buttons below share
        /// this exact sequence.
        /// </summary>
        private void btnSourceAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnIVSAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnICSAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnTIAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnOLAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnBusAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnCableAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnTransformer_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnLIAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// The three-winding transformer button follows the same message-then-notify order as the
        /// two-winding one above.
        /// </summary>
        private void btnTransformer3W_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }

        private void btnHyAdd_Click(object sender, EventArgs e)
        {
            AppNotifier.Messages.Show(eMessageType.XT3D, eNotifLVL.Info, _app.Translator.O((int)eMessagesBase.LABEL547), false);
            NotifyButtonClick(sender);
        }
    }
}
