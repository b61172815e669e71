/*
 * Event handlers for a project panel's local-area, shield, transient and conductor-library
 * controls. Most buttons set a shared value on _app.Properties and then pass the sender to
 * NotifyButtonClick or NotifyButtonClickXgl. Each settings handler first checks that a project
 * context is loaded and _initializing is off. When the project status is Completed it asks the
 * user to confirm, then either puts the old choice back or marks results stale, by setting Dirty
 * or by deleting solution files and dropping to ShieldGeomCreated. The library combo is filled by
 * PopulateLibCombo, opened by btnLibShortCut_Click and set from a record by SetConductorFromLib.
 * State shared across handlers includes _initializing, _transReSet, _TdType and ShieldParams.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using VeldaVik;

#endregion


namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : XtraUserControl
    {
        #region Public Methods

        #region Methods Group XGL Local Area

        /// <summary>
        /// Event handler for btnXglAreaTouch click. Notify XGSLab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXglAreaTouch_Click(object sender, EventArgs e)
        {
            // The warning appears only when both limits are empty; filling either the maximum or
            // the minimum alone lets the request go through.
            if (txtmaxUs.Text == "" && txtminUs.Text == "")
            {
                UserMessages.ShowWarning(_app.Language.Translate(A.GDN.O(239492)));
                return;
            }

            // The colour code is the position of the typed text in the style list; if the text is
            // not one of the items, IndexOf gives -1 and that value is cast to the enum.
            _app.Properties.Gui.AcTV.ColCode = (A.ColorCode)(cmbStyleTSV.Properties.Items.IndexOf(cmbStyleTSV.Text));
            
            //Show contour lines when displaying the result
            SetLinLogAc(EnumPPRes.Local, new ContourType?(ContourType.Lines));
            // The colour code and contour choice are stored before notifying, so whatever handles
            // the click reads the updated settings.
            NotifyButtonClickXgl(sender);
        }

        /// <summary>
        /// Event handler for btnXglAreaStep click. Notify XGSLab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXglAreaStep_Click(object sender, EventArgs e)
        {
            if (txtmaxUt.Text == "" && txtminUt.Text == "")
            {
                UserMessages.ShowWarning(_app.Language.Translate(A.GDN.O(239492)));
                return;
            }
            //Show contour lines when displaying the result
            SetLinLogAc(EnumPPRes.Local, new ContourType?(ContourType.Lines));

            NotifyButtonClickXgl(sender);
        }

        /// <summary>
        /// Event handler for btnAreaTSVResView click. Notify TSVa2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAreaTSVResView_Click(object sender, EventArgs e)
        {
            // The analytical colour code is set before notifying, so the view opened by the click
            // uses it.
            _app.Properties.Gui.AcTV.ColCode = A.ColorCode.Analytical;
            NotifyButtonClickXgl(sender);

            //activate the [Save as] button after you have seen the analytical result
            btnSaveAsACRes.Enabled = true;
        }

        /// <summary>
        /// Event handler for btnXglAreaMF click. Notify XGSLab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXglAreaMF_Click(object sender, EventArgs e)
        {
            //Show analytical results in 3D
            _app.Properties.Graphics.ShowMeshExtrusion = chkbtn3D_MF.Checked;
            // ShowMeshExtrusion is copied from the 3D toggle before the notify call, so the toggle
            // state applies to the plot produced by this click.
            NotifyButtonClickXgl(sender);
        }

        /// <summary>
        /// Event handler for btnXglAreaEF click. Notify XGSLab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXglAreaEF_Click(object sender, EventArgs e)
        {
            //Show analytical results in 3D
            _app.Properties.Graphics.ShowMeshExtrusion = chkbtn3D_EF.Checked;
            // Same ordering as the MF button, but it reads the EF toggle.
            NotifyButtonClickXgl(sender);
        }
        /// <summary>
        /// Event handler for btnXglShieldResult click. Notify XGSLab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXglShieldResult_Click(object sender, EventArgs e)
        {
            NotifyButtonClickXgl(sender);
        }

        /// <summary>
        /// Reloads the soil library and rebinds both soil lookups to the soils whose Type string
        /// equals the name of SoilType.Cable; it returns without changes when no project context
        /// exists.
        /// </summary>
        public void RefreshSoilsCov()
        { 
            if (_app?.Project?.ctx is null) return;
            // Load pulls the LibSoils rows into the context, so Local holds them before filtering.
            _app.Project.ctx.LibSoils.Load();
            // Clearing DataSource first makes the binding source drop its old list and rebind even
            // when the new query is an equal object.
            bsSoils.DataSource = null;
             bsSoils.DataSource = _app.Project.ctx.LibSoils.Local.Where(x => x.Type == XGSLabGlobals.Enums.SoilType.Cable.ToString());
            
            // Both lookups share bsSoils, so they always show the same filtered list.
            this.cmbRhosU.Properties.DataSource = bsSoils;
            this.cmbRhosM.Properties.DataSource = bsSoils;
        } 

        private void cmbRhos_Click(object sender, EventArgs e)
        {
            // The soil list is refreshed each time the combo is clicked, so library edits made
            // elsewhere show up without reopening the panel.
            RefreshSoilsCov();
        }

        /// <summary>
        /// Event-handler for cmbLibrary lookup edit on control press. Open library dialog.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">The event</param>
        private void btnLibShortCut_Click(object sender, EventArgs e)
        {
            // Opens the library window that matches the selected library name; when the combo is
            // blank it first selects the first entry, if there is one.
            string sCond = "";
            //Set to first if blank
            if (cmbLibrary.Text == "")
            {
                if (cmbLibrary.Properties.Items.Count > 0)
                {
                    cmbLibrary.SelectedIndex = 0;
                }
            }

            // sCond is compared with the translated library names, so the match follows the
            // current UI language; if no name matches, no form opens.
            sCond = cmbLibrary.Text;
            if (sCond == _app.Language.Translate(A.GDN.O(95074))) //Conductors
            {
                _app.MainWindow.OpenNewForm(cmbLibrary.Text, LibFormsType.LibConductors);
                return;
            }

            if (sCond == _app.Language.Translate(A.GDN.O(95097))) //Cables
            {
                _app.MainWindow.OpenNewForm(cmbLibrary.Text, LibFormsType.LibCables);
                return;
            }

            if (sCond == _app.Language.Translate(A.GDN.O(95120))) //Lines
            {
                _app.MainWindow.OpenNewForm(cmbLibrary.Text, LibFormsType.LibLines);
                return;
            }

            if (sCond == _app.Language.Translate(A.GDN.O(17442))) //L.S.C.Cables
            {
                _app.MainWindow.OpenNewForm(cmbLibrary.Text, LibFormsType.LibSC);
                return;
            }
        }

        public void GetCPUProcNum()
        {
            // Invoke runs the assignment on the control's UI thread and waits for it, so this can
            // be called from a worker thread once the control's handle exists.
            Invoke(new MethodInvoker(() => { ccViews.Text = SystemInfo.GetCpuDescription(); }));
        }

        /// <summary>
        /// Shows or hides the connection-debug layout items as one group, using the visibility
        /// passed in.
        /// </summary>
        private void ActiveDbgConnections(DevExpress.XtraLayout.Utils.LayoutVisibility oLyVis)
        {
            eslblDSR.Visibility = oLyVis;
            eslblDebugDSR.Visibility = oLyVis;
            liTxtDSR.Visibility = oLyVis;
            emptySpaceItem1o.Visibility = oLyVis;
            eslblDbgConnExcl.Visibility = oLyVis;
            eslblConnTagFilter.Visibility = oLyVis;
            lciCmbMissConnTagFilter.Visibility = oLyVis;
            emptySpaceItem2o.Visibility = oLyVis;
        }

        /// <summary>
        /// Shows or hides the partial-debug layout items together.
        /// </summary>
        private void ActiveDbgPartial(DevExpress.XtraLayout.Utils.LayoutVisibility oLyVis)
        {
            eslblPartial.Visibility = oLyVis;
            eslblPartDebugCrlt.Visibility = oLyVis;
            lciCmbControlPartDebug.Visibility = oLyVis;
            esPartialDbg.Visibility = oLyVis;
            lciBtnPartDbgExe.Visibility = oLyVis;
            emptySpaceItem3o.Visibility = oLyVis;
            eslblPartDebugCrlt.Visibility = oLyVis;
        }

        private void chkCmbMultRefAc_Leave(object sender, EventArgs e)
        {
            // Without a loaded project there is nowhere to store the subset, so leaving the combo
            // does nothing.
            if (_app?.Project?.ctx is null) return;

            // The checked references are saved when focus leaves the combo, not on each check
            // change.
            _app.Properties.Gui.GprsAcSubset = GetMultipleGprRefs(chkCmbMultRefAc);
        }

        private void chkCmbMultRefLc_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx is null) return;

            // Same as the AC subset, but the value goes to GprsLcSubset.
            _app.Properties.Gui.GprsLcSubset = GetMultipleGprRefs(chkCmbMultRefLc);
        }

        private void btnPlaceLandMark_Click(object sender, EventArgs e)
        {
            // A positive zone places the landmark, zero shows an info message, and a negative
            // value does nothing.
            int nZone = (int) cmbZoneMZ.EditValue;
            if (nZone > 0)
            {
                NotifyButtonClickXgl(sender);
                return;
            }
            if (nZone == 0)
            {
                UserMessages.ShowInfo(_app.Language.Translate(A.GDN.O(239556))); 
            } 
        }

        #endregion

        private void txtIs_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            // The invalid-value message is built from five translated pieces; txtStrikeDist below
            // uses the same frame with two different entries.
            e.ErrorText = _app.Language.Translate(A.GDN.O(65893), A.GDN.O(65916), A.GDN.O(239579), A.GDN.O(65919), A.GDN.O(239588));
        }

        private void txtStrikeDist_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _app.Language.Translate(A.GDN.O(65893), A.GDN.O(65916), A.GDN.O(134162), A.GDN.O(65919), A.GDN.O(134169));
        }

        #region Parameter Studies
 
        private void btnViewRolling3D_Click(object sender, EventArgs e)
        {
            // The rolling views go through NotifyButtonClick, while the Eriksson view goes through
            // NotifyButtonClickXgl.
            NotifyButtonClick(sender);
        }

        private void btnViewRolling2D_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender); 
        }

        private void btnViewEriksson_Click(object sender, EventArgs e)
        {
            NotifyButtonClickXgl(sender);
        }
        #endregion

        private void btnCalcIs_Click(object sender, EventArgs e)
        {
            // Any exception raised while the click is handled is shown to the user as an error
            // message with its text, instead of leaving the handler.
            try
            {
                NotifyButtonClick(sender);

            }
            catch (Exception ex)
            {
                AppGlobals.Messages.Show(MessageType.Error, A.GDN.O(239601), ex.Message, false);
            }
        }

        private void btnExportShield_Click(object sender, EventArgs e)
        {
            // The units setting string is parsed into ProjectUnits; Enum.Parse throws if the
            // string is not a member name.
            ProjectUnits u = (ProjectUnits) Enum.Parse(typeof(ProjectUnits), _app.Settings.Units);

            // The start folder is the output folder, the project name and a fixed suffix, joined
            // with no separator added.
            string initialPath = _app.Project.OutputFolder;
            initialPath = initialPath + _app.Project.ProjectName + A.GDN.O(33501);
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = A.GDN.O(32879);
            dlg.InitialDirectory = initialPath;
            dlg.FileName = A.GDN.O(239636); 
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A locked target file stops the export before anything is written.
                if (FileUtils.IsFileLocked(dlg.FileName, _app.Language.Translate(A.GDN.O(32976)), true))
                {
                    _app.MainWindow.ShowFileInUseWarning();
                    return;
                } 
                float[,] m2, m3;
                // For English units, H1 and DiffH are copied element by element through
                // ConvertLength into new arrays of the same size; the stored matrices are not
                // changed.
                if (u == ProjectUnits.English)
                {
                    int rowsT3M = _app.PostPro.AC_Shield.H1.GetLength(0), ColsT3M = _app.PostPro.AC_Shield.H1.GetLength(1);
                    m2 = new float[rowsT3M, ColsT3M];
                    m3 = new float[rowsT3M, ColsT3M];
                    for (int m = 0; m < rowsT3M; m++)
                    {
                        for (int b = 0; b < ColsT3M; b++)
                        {
                            m2[m, b] = UnitConverter.ConvertLength(_app.PostPro.AC_Shield.H1[m, b], true);
                        }
                    }
                    for (int m = 0; m < rowsT3M; m++)
                    {
                        for (int b = 0; b < ColsT3M; b++)
                        {
                            m3[m, b] = UnitConverter.ConvertLength(_app.PostPro.AC_Shield.DiffH[m, b], true);
                        }
                    }
                }
                else
                {
                    // In other units the stored matrices are written as they are.
                    m2 = _app.PostPro.AC_Shield.H1;
                    m3 = _app.PostPro.AC_Shield.DiffH;
                }
                // SafeMap is an integer map and is written without unit conversion.
                int[,] mS = _app.PostPro.AC_Shield.SafeMap;
                FileUtils.WriteMatrix(m2, dlg.FileName);
                UserMessages.ReportFileWritten(dlg.FileName);
                // The second and third file names come from the chosen path by replacing the
                // default file name fragment with other fragments, so all three files end up side
                // by side.
                FileUtils.WriteMatrix(m3, dlg.FileName.Replace(A.GDN.O(239636), A.GDN.O(239641)));
                UserMessages.ReportFileWritten(dlg.FileName.Replace(A.GDN.O(239636), A.GDN.O(239641)));
                FileUtils.WriteMatrix(mS, dlg.FileName.Replace(A.GDN.O(239636), A.GDN.O(239652)));
                UserMessages.ReportFileWritten(dlg.FileName.Replace(A.GDN.O(239636), A.GDN.O(239652)));
            }
        }

        #endregion Methods Group XGL Local Area

        /// <summary>
        /// Shows or hides the step-by-step debug layout items together.
        /// </summary>
        private void ActiveDbgStepByStep(DevExpress.XtraLayout.Utils.LayoutVisibility oLyVis)
        {
            eslblDbgAnalysis.Visibility = oLyVis;
            eslblFocusedErr.Visibility = oLyVis;
            lciErrProgr.Visibility = oLyVis;
            lciStepByStepBarr.Visibility = oLyVis;
            lciErrTot.Visibility = oLyVis;
            eslblFocusNextErr.Visibility = oLyVis;
            layoutControlItem4.Visibility = oLyVis;
            lciBtnNext.Visibility = oLyVis;
            emptySpaceItem4o.Visibility = oLyVis;
        }

        private void spinStepShield_Properties_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            // Does nothing until a project context is loaded.
            if (_app == null || _app.Project == null || _app.Project.ctx == null)
                return;

            // Changing the step on completed results needs confirmation; declining keeps the
            // status Completed, accepting sets it to Dirty.
            if (_app.Status.Value == XGSLabStatusEnum.Completed && !_initializing)
            {
                if (!UserMessages.Confirm(_app.Language.Translate(A.GDN.O(150727)), ""))
                    return;

                _app.Status.Value = XGSLabStatusEnum.Dirty;
            }
        }

        private void cmbTransientType_CloseUp(object sender, CloseUpEventArgs e)
        {
        }

        private void cmbTransientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_app == null || _app.Project == null || _app.Project.ctx == null)
                return;

            // _transReSet stops this handler from asking again when it resets the index itself
            // below.
            if (_app.Status.Value == XGSLabStatusEnum.Completed && !_initializing && !_transReSet)
            {
                if (!UserMessages.Confirm(_app.Language.Translate(A.GDN.O(150727)), ""))
                {
                    // Setting SelectedIndex raises this event again; with _transReSet true that
                    // nested call skips the confirmation and goes on to the code below the status
                    // check.
                    _transReSet = true;
                    // The index is put back from the last accepted type: Frequency maps to 0, and
                    // any other type maps to 1.
                    if (_TdType == XGSLabGlobals.Enums.TDType.Frequency)
                    {
                        cmbTransientType.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbTransientType.SelectedIndex = 1;
                    }
                    _transReSet = false;
                    return;
                }

                _app.Status.Value = XGSLabStatusEnum.Dirty;
            }

            // The selected index is cast straight to TDType, so the combo order must match the
            // enum order.
            _TdType = (XGSLabGlobals.Enums.TDType) cmbTransientType.SelectedIndex;

            // Choosing index 1 resets the transient model to -1 and refreshes the project browser.
            if (cmbTransientType.SelectedIndex == 1)
            {
                AppHelper.GetTransientSettings(_app).Model = -1;
                AppHelper.RefreshProjectBrowser(_app, false);
            }

            // An open transient result viewer is closed and reopened for the new type, then
            // refreshed, so it does not keep showing the previous type.
            if (FormsHelper.Exists<FormTrsResView2019>(_app.MainWindow))
            {
                FormsHelper.GetForm<FormTrsResView2019>(_app.MainWindow).Close();

                _app.MainWindow.OpenTransientResults(_TdType);

                FormsHelper.GetForm<FormTrsResView2019>(_app.MainWindow).RefreshResults(false);
            }
        }

        private void cmbTransientType_Leave(object sender, EventArgs e)
        {
            // Clears the guard on leaving the combo, so a later change is confirmed again.
            _transReSet = false;
        }

        /// <summary>
        /// Copies conductor properties from library
        /// </summary>
        /// <param name="sLib">Library (lines, cables, conductors)</param>
        /// <param name="ID">Conductor Id</param>
        public void SetConductorFromLib(string sLib, int ID)
        {
            // The condition types for the chosen library are loaded before the description list,
            // and both lists are filled before the record's values are written into the combos.
            LookupHelper.PopulateCondType(_app, LookupHelper.GetLibraries(_app, sLib), cmbCondType);

            LookupHelper.FillConductorsDescription(cmbCondType.Text, _app, cmbLibrary, cmbDescription, chkFav.Checked);
            
            cmbLibrary.Text = sLib;

            // The library is matched by its translated name; each branch looks the ID up among the
            // entities already loaded in Local, and Single throws unless exactly one of them has
            // that ID.
            if (sLib == _app.Language.Translate(A.GDN.O(95074)))
            {
                //Conductors
                LibConductors oCond = _app.Project.ctx.LibConductors.Local.ToList().Single(x => x.ID == ID);

                cmbCondType.Text = _app.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.ID == oCond.IdCondType).Description;
                chkFav.Checked = oCond.Favorite;
                cmbDescription.Text = oCond.Description;
            }
            else if (sLib == _app.Language.Translate(A.GDN.O(95097)))
            {
                //Cables
                LibCables oCab = _app.Project.ctx.LibCables.Local.ToList().Single(x => x.ID == ID);

                cmbCondType.Text = _app.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.ID == oCab.IdCondType).Description;
                chkFav.Checked = oCab.Favorite;
                cmbDescription.Text = oCab.Description;
            }
            else if (sLib == _app.Language.Translate(A.GDN.O(95120)))
            {
                //Lines
                LibLines oLin = _app.Project.ctx.LibLines.Local.ToList().Single(x => x.ID == ID);

                cmbCondType.Text = _app.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.ID == oLin.IdCondType).Description;
                chkFav.Checked = oLin.Favorite;
                cmbDescription.Text = oLin.Description;
            }
            else if (sLib == _app.Language.Translate(A.GDN.O(17442)))
            {
                //L.S.C.Cables
                LibSC oScreenedCond = _app.Project.ctx.LibSC.Local.ToList().Single(x => x.ID == ID);
                cmbCondType.Text = _app.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.ID == oScreenedCond.IdCondType).Description;
                chkFav.Checked = oScreenedCond.Favorite;
                cmbDescription.Text = oScreenedCond.Description;
            }
        }

        /// <summary>
        /// Populate cmbLibrary with available libraries.
        /// </summary>
        public void PopulateLibCombo()
        { 
            // The list is rebuilt from scratch on each call.
            cmbLibrary.Properties.Items.Clear();

            List<string> fllibs = new List<string>();

            //Conductors
            fllibs.Add(_app.Language.Translate(A.GDN.O(95074)));

            // Conductors is always the first entry; Lines is added only in the DbgTVA2 and
            // DbgRublin modules.
            if (_app.Module == XGSLabModule.DbgTVA2 || _app.Module == XGSLabModule.DbgRublin)
                fllibs.Add(_app.Language.Translate(A.GDN.O(95120)));     //Add lines if in TVA mode

            // L.S.C.Cables needs both one of the listed licence versions and one of the TRS1,
            // DbgTVA2 or DbgRublin modules; for example, DbgTVA2 with a pro licence yields
            // Conductors, Lines and L.S.C.Cables, and TRS1 with pro yields Conductors and
            // L.S.C.Cables.
            if (_app.PrLic.Version == XGSLabVersion.full
                || _app.PrLic.Version == XGSLabVersion.full_trial
                || _app.PrLic.Version == XGSLabVersion.full_academic
                || _app.PrLic.Version == XGSLabVersion.pro
                || _app.PrLic.Version == XGSLabVersion.std
                || _app.PrLic.Version == XGSLabVersion.pro_edu
                || _app.PrLic.Version == XGSLabVersion.full_edu)
            {
                if (_app.Module == XGSLabModule.TRS1
                    || _app.Module == XGSLabModule.DbgTVA2
                    || _app.Module == XGSLabModule.DbgRublin)
                {
                    fllibs.Add(_app.Language.Translate(A.GDN.O(17442)));   //L.S.C.Cables if transient or TVA mode
                }
            }
 
            cmbLibrary.Properties.Items.AddRange(fllibs);

        }

        private void txtGap_TextChanged(object sender, EventArgs e)
        {
            double out_gap;
            // A null Value gives a null string, which TryParse rejects, so only a value that
            // parses while not initializing marks the conductors as changed.
            if (double.TryParse(txtGap.Value?.ToString(), out out_gap) && !_initializing)
            {
                SmkHelper.Invalidate(_app);
                _app.DebugPrj.ConductorsChanged = true;
            }
        }

        /// <summary>
        /// Stores the fragmentation choice when focus leaves, whatever the project status.
        /// </summary>
        private void cmbShieldAFragm_Leave(object sender, EventArgs e)
        {
            if (_app == null || _app.Project == null || _app.Project.ctx == null)
                return;

            ShieldParams.FragmShieldA = cmbShieldAFragm.SelectedIndex;
        }

        private void btnCalcRad_Click(object sender, EventArgs e)
        {
            try
            {
                NotifyButtonClick(sender);

            }
            catch (Exception ex)
            {
                AppGlobals.Messages.Show(MessageType.Error, A.GDN.O(239601), ex.Message, false);
            }
        }

        private void btnShieldAEditSoil_Click(object sender, EventArgs e)
        {
            try
            {
                NotifyButtonClick(sender);

            }
            catch (Exception ex)
            {
                AppGlobals.Messages.Show(MessageType.Error, A.GDN.O(239601), ex.Message, false);
            }
        }

        private void cmbShieldASoil_Leave(object sender, EventArgs e)
        {
            if (_app == null || _app.Project == null || _app.Project.ctx == null)
                return;

            ShieldParams.SoilTypeShieldA = cmbShieldASoil.SelectedIndex;
        }

        /// <summary>
        /// The layout visibility is updated before any guard, so it follows the selection even
        /// while initializing: index 1 shows the soil edit button, index 2 fills and shows the
        /// custom soil items, and any other index hides all of them.
        /// </summary>
        private void cmbShieldASoil_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbShieldASoil.SelectedIndex == 1)
            {
                layoutControlItemBtnSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                emptySpaceItem158.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                esShieldACustomSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                esShieldAcmbCustomSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else if (cmbShieldASoil.SelectedIndex == 2)
            {
                PopulateShieldASoilCh();
                esShieldACustomSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                esShieldAcmbCustomSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                layoutControlItemBtnSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                emptySpaceItem158.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItemBtnSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                emptySpaceItem158.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                esShieldACustomSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                esShieldAcmbCustomSoil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Past this point the change is treated as a user edit: there must be a loaded
            // project, no initialization, a visible sender and a new value.
            if (_app == null || _app.Project == null || _app.Project.ctx == null || _initializing)
                return;

            if (!((System.Windows.Forms.Control)sender).Visible)
                return;

            // When the reverted index is set below, this check stops the nested event, because the
            // index then equals the stored value.
            if (ShieldParams.SoilTypeShieldA == this.cmbShieldASoil.SelectedIndex)
                return;

            // On completed results the user must confirm; declining puts back the stored index and
            // refreshes the browser and the data bindings.
            if (_app.Status.Value == XGSLabStatusEnum.Completed && !_initializing)
            {
                if (!UserMessages.Confirm(_app.Language.Translate(A.GDN.O(150727)), ""))
                {
                    cmbShieldASoil.SelectedIndex = ShieldParams.SoilTypeShieldA;
                    AppHelper.RefreshProjectBrowser(_app, false);
                    RefreshBinds(PanelPages.Data);
                    return;
                }



                //Delete solution files 
                string[] filePaths = Directory.GetFiles(_app.Project.WorkingFolder, A.GDN.O(3877));
                // On confirmation, each working-folder file that matches the search pattern is
                // deleted before the new index is stored and the status drops to
                // ShieldGeomCreated.
                foreach (string filePath in filePaths)
                    File.Delete(filePath);
                ShieldParams.SoilTypeShieldA = this.cmbShieldASoil.SelectedIndex;
                _app.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.ShieldGeomCreated;
            }
            else if (_app.Status.Value <= XGSLabGlobals.Enums.XGSLabStatusEnum.ShieldGeomCreated)
            {
                // In a status up to ShieldGeomCreated the change is stored with no prompt; in a
                // status above it that is not Completed, this handler does not store it, and only
                // the Leave handler does.
                ShieldParams.SoilTypeShieldA = this.cmbShieldASoil.SelectedIndex;
            }
        }

        /// <summary>
        /// Follows the same guard, confirm, delete and store sequence as the soil combo, but for
        /// the fragmentation index.
        /// </summary>
        private void cmbShieldAFragm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_app == null || _app.Project == null || _app.Project.ctx == null || _initializing)
                return;

            if (!((System.Windows.Forms.Control)sender).Visible)
                return;

            // A value that already matches the stored one does nothing; this also stops the nested
            // event raised by the revert below.
            if (cmbShieldAFragm.SelectedIndex == ShieldParams.FragmShieldA)
                return;

            if (_app.Status.Value == XGSLabStatusEnum.Completed && !_initializing)
            {
                if (!UserMessages.Confirm(_app.Language.Translate(A.GDN.O(150727)), ""))
                {
                    cmbShieldAFragm.SelectedIndex = ShieldParams.FragmShieldA;
                    AppHelper.RefreshProjectBrowser(_app, false);
                    RefreshBinds(PanelPages.Data);
                    return;
                }

                //Delete solution files 
                string[] filePaths = Directory.GetFiles(_app.Project.WorkingFolder, A.GDN.O(3877));
                // As with the soil choice, the matching solution files go before the status drops
                // to ShieldGeomCreated.
                foreach (string filePath in filePaths)
                    File.Delete(filePath);
                ShieldParams.FragmShieldA = this.cmbShieldAFragm.SelectedIndex;
                _app.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.ShieldGeomCreated;
            }
            else if (_app.Status.Value <= XGSLabGlobals.Enums.XGSLabStatusEnum.ShieldGeomCreated)
            {
                ShieldParams.FragmShieldA = this.cmbShieldAFragm.SelectedIndex;
            }
        }

        /// <summary>
        /// Sets the solids plot type of the shield-A viewer; with no shield-A results it returns,
        /// and for any index the plot type ends up equal to the selected index.
        /// </summary>
        private void cmbShieldAsolid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_app.PostPro.AC_Shield_A == null)
                return;

            switch (cmbShieldAsolid.SelectedIndex)
            {
                case 1:
                    _app.PostPro.AC_Shield_A.Viewer.SolidsPlotType = 1;
                    break;

                case 2:
                    _app.PostPro.AC_Shield_A.Viewer.SolidsPlotType = 2;
                    break;

                case 0:
                    _app.PostPro.AC_Shield_A.Viewer.SolidsPlotType = 0;
                    break;

                default:
                    _app.PostPro.AC_Shield_A.Viewer.SolidsPlotType = cmbShieldAsolid.SelectedIndex;
                    break;
            }
        }
    
        /// <summary>The same library combo helpers as CondAccessHelper (.16), under the names this
        /// file calls them by.</summary>
        private static class LookupHelper
        {
            /// <summary>
            /// Each member passes its arguments unchanged to an A.BVN overload, so
            /// SetConductorFromLib can call them by these names.
            /// </summary>
            public static CondLib GetLibraries(A.IApplication main, string text) => A.BVN.kxq(main, text);
            public static void PopulateCondType(A.IApplication main, CondLib lib, ComboBoxEdit combo) => A.BVN.O(main, lib, combo);
            public static void FillConductorsDescription(string conType, A.IApplication main, ComboBoxEdit libCombo, ComboBoxEdit itemCombo, bool filter) => A.BVN.O(conType, main, libCombo, itemCombo, filter);
        }

        /// <summary>The contour display asked for with the area results (no file reads it back yet).</summary>
        public ContourType? ContourKind { get; private set; }

        /// <summary>Keeps the contour display asked for and sets the scales as SetLinLogAc(ppRes) does.</summary>
        public void SetLinLogAc(EnumPPRes ppRes, ContourType? contour)
        {
            // The contour choice is stored before the one-argument overload sets the scales, so it
            // is already in place while that call runs.
            ContourKind = contour;
            SetLinLogAc(ppRes);
        }
    }
}
