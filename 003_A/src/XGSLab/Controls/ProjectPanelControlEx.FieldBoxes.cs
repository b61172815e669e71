/*
 * Switches groups of panel controls on and off, expands or collapses them, and reloads their
 * cached bindings, depending on the active module, the soil zone and the scheduler state. Each
 * ActivateGroupBox overload follows the same path: it stops when there is no app or the scheduler
 * is on, forces the enable flag to false when both soils are modelled, and then sets up either a
 * calculation box or a results box. Calculation boxes call RefreshBinds for their page only when
 * their Enabled state really changes. RefreshBinds clears cached parameter fields and reads them
 * back section by section, and RefreshDataElements recounts element totals for the bound fragment.
 */
namespace XGSLab.Controls;

using XGSLabGlobals;
using DevExpress.XtraNavBar;
using System.Windows.Forms;
using System;
using devDept.Eyeshot;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using System.Linq;
using devDept.Geometry;
using DevExpress.XtraGrid.Views.Grid;
using StatusLevel = XGSLabGlobals.Enums.XGSLabStatusEnum; // SessionStatus.Data is the status; Complete is its step alias



public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
{
    /// <summary>
    /// Habilita el groupbox seleccionado y el resto los deshabilita.
    /// </summary>
    /// <param name="oBox">Box seleccioando</param>
    public void ActivateGroupBox(LineBoxesE oBox, bool bEnable)
    {
        // A null _app makes the conditional chain yield null, which the ?? turns into true, so a
        // missing app returns here just as a running scheduler does.
        if (_app?.Properties.Scheduler.On ?? true) return;


        // With both soil zones active, the caller's flag is overridden, so every box this call
        // touches is disabled and collapsed whatever was asked.
        if (_app.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.BothSoils) { bEnable = false; }



        switch (oBox)
        {
            case LineBoxesE.LineCalculation:

                // For these two modules the line-calculation box is locked shut whatever bEnable
                // says, and no rebind runs.
                if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.SlendLine || _app.Module == XGSLabGlobals.Enums.XGSLabModule.Conductors)
                {
                    grpLCef.Enabled = false;
                    grpLCef.Expanded = grpLCef.Enabled;
                }
                else
                {
                    //define si la caja expandible se muestra.
                    grpLCef.Expanded = bEnable;
                    // RefreshBinds runs only on a real state change, so repeated calls with the
                    // same flag do not rebuild the line bindings each time.
                    if (grpLCef.Enabled != bEnable) { grpLCef.Enabled = bEnable; RefreshBinds(PanelPages.LineMF); }
                }
                break;
            case LineBoxesE.Results:
                // The flag always holds the inverse of the request: disabling the results box sets
                // it true and enabling it sets it false.
                _changedLcEfPar = !bEnable;
                grpLCef1.Enabled = bEnable;
                grpLCef1.Expanded = bEnable;
                //Habilita ciertos chk en relación al módulo actual.
                if (bEnable)
                {
                    // All three view buttons start disabled. Only btnViewEF_LC_Res is switched
                    // back on, in the first branch below, so the two TD_Res buttons stay disabled
                    // after either branch.
                    btnViewEF_LC_Res.Enabled = false;
                    btnViewEF_LC_TD_Res_L.Enabled = false;
                    btnViewEF_LC_TD_Res_P.Enabled = false;

                    // Picks one of two layouts. Unless Info.Module equals 4, the component
                    // checkboxes are offered and the time-domain and animation controls are
                    // switched off. Otherwise the component choice is locked and the time-domain
                    // and animation controls are switched on.
                    if (Info.Module != 4)
                    {
                        // Modulus starts checked and every other component starts unchecked, so
                        // exactly one component is selected after enabling.
                        chkLcEfMod.Checked = true;
                        chkLcEfMod.Enabled = true;
                        eslblLcEfMod.Enabled = true;

                        chkLcEfRe.Checked = false;
                        chkLcEfRe.Enabled = true;
                        eslblLcEfRe.Enabled = true;

                        chkLcEfIm.Checked = false;
                        chkLcEfIm.Enabled = true;
                        eslblLcEfIm.Enabled = true;

                        chkLcEfModx.Checked = false;
                        chkLcEfModx.Enabled = true;
                        eslblLcEfModx.Enabled = true;

                        chkLcEfMody.Checked = false;
                        chkLcEfMody.Enabled = true;
                        eslblLcEfMody.Enabled = true;

                        chkLcEfModz.Checked = false;
                        chkLcEfModz.Enabled = true;
                        eslblLcEfModz.Enabled = true;


                        chkLcEfRex.Checked = false;
                        chkLcEfRex.Enabled = true;
                        eslblLcEfRex.Enabled = true;

                        chkLcEfRey.Checked = false;
                        chkLcEfRey.Enabled = true;
                        eslblLcEfRey.Enabled = true;

                        chkLcEfRez.Checked = false;
                        chkLcEfRez.Enabled = true;
                        eslblLcEfRez.Enabled = true;


                        chkLcEfImx.Checked = false;
                        chkLcEfImx.Enabled = true;
                        eslblLcEfImx.Enabled = true;

                        chkLcEfImy.Checked = false;
                        chkLcEfImy.Enabled = true;
                        eslblLcEfImy.Enabled = true;

                        chkLcEfImz.Checked = false;
                        chkLcEfImz.Enabled = true;
                        eslblLcEfImz.Enabled = true;



                        btnViewEF_LC_Res.Enabled = true;
                        // The time-domain view button is disabled in this layout and enabled again
                        // in the other branch, so only one of the two view paths is available at a
                        // time.
                        btnViewEF_LC_TD.Enabled = false;


                        eslblTD_EF_LC_P.Enabled = false;
                        eslblTD_EF_LC_L.Enabled = false;
                        eslblLcEfTime.Enabled = false;
                        cmbTime_EF_LC.Enabled = false;
                        eslblLacEfMaxT.Enabled = false;
                        txtResizeTD_LC_EF.Enabled = false;

                        eslblLcEfAnim.Enabled = false;
                        btnAnimEFx1.Enabled = false;
                        btnAnimRestartEF.Enabled = false;
                        cmbSpeedEF.Enabled = false;
                        btnAnimStopEF.Enabled = false;
                        eslblEfSpeed.Enabled = false;
                        eslblEfPauseRes.Enabled = false;
                        eslblLcEfSetPt.Enabled = false;
                        btnSaveAsLCefRes_TD.Enabled = false;
                        btnSaveAsPtefRes_TD.Enabled = false;
                    }
                    else
                    {
                        // In this layout modulus stays checked but locked, so the user cannot
                        // switch away from it while the other components are cleared and disabled.
                        chkLcEfMod.Checked = true;
                        chkLcEfMod.Enabled = false;
                        eslblLcEfMod.Enabled = false;

                        chkLcEfRe.Checked = false;
                        chkLcEfRe.Enabled = false;
                        eslblLcEfRe.Enabled = false;

                        chkLcEfIm.Checked = false;
                        chkLcEfIm.Enabled = false;
                        eslblLcEfIm.Enabled = false;


                        eslblLcEfMod.Enabled = false;

                        chkLcEfModx.Checked = false;
                        chkLcEfModx.Enabled = false;
                        eslblLcEfModx.Enabled = false;


                        chkLcEfMody.Checked = false;
                        chkLcEfMody.Enabled = false;
                        eslblLcEfMody.Enabled = false;

                        chkLcEfModz.Checked = false;
                        chkLcEfModz.Enabled = false;
                        eslblLcEfModz.Enabled = false;


                        chkLcEfRex.Checked = false;
                        chkLcEfRex.Enabled = false;
                        eslblLcEfRex.Enabled = false;

                        chkLcEfRey.Checked = false;
                        chkLcEfRey.Enabled = false;
                        eslblLcEfRey.Enabled = false;

                        chkLcEfRez.Checked = false;
                        chkLcEfRez.Enabled = false;
                        eslblLcEfRez.Enabled = false;


                        chkLcEfImx.Checked = false;
                        chkLcEfImx.Enabled = false;
                        eslblLcEfImx.Enabled = false;

                        chkLcEfImy.Checked = false;
                        chkLcEfImy.Enabled = false;
                        eslblLcEfImy.Enabled = false;

                        chkLcEfImz.Checked = false;
                        chkLcEfImz.Enabled = false;
                        eslblLcEfImz.Enabled = false;


                        eslblTD_EF_LC_P.Enabled = true;
                        eslblTD_EF_LC_L.Enabled = true;
                        eslblLcEfTime.Enabled = true;
                        cmbTime_EF_LC.Enabled = true;

                        // The time list is cleared before being filled again, so entries from an
                        // earlier call are not added twice.
                        cmbTime_EF_LC.Properties.Items.Clear();
                        cmbTime_EF_LC.Properties.Items.AddRange(_app.ox);
                        // The max-time box is filled with the entry at GetLength(0) - 1, the last
                        // one along the first dimension. With 5 entries that is index 4, and an
                        // empty array gives index -1, so the access throws.
                        txtResizeTD_LC_EF.Text = _app.ox[_app.ox.GetLength(0) - 1].ToString();

                        eslblLacEfMaxT.Enabled = true;
                        txtResizeTD_LC_EF.Enabled = true;


                        btnViewEF_LC_TD.Enabled = true;

                        eslblLcEfAnim.Enabled = true;
                        btnAnimEFx1.Enabled = true;
                        btnAnimRestartEF.Enabled = true;
                        btnAnimStopEF.Enabled = true;
                        cmbSpeedEF.Enabled = true;

                        // The speed combo is reset to its first item each time this layout is
                        // enabled.
                        cmbSpeedEF.SelectedIndex = 0;
                        eslblEfSpeed.Enabled = true;
                        eslblEfPauseRes.Enabled = true;
                        eslblLcEfSetPt.Enabled = true;
                        btnSaveAsLCefRes.Enabled = false;
                    }
                }
                else
                {
                    // Disabling the results box also clears the calculation-OK flag, so results
                    // count as stale until something sets it again.
                    _app.Calc.LineCalcEFOK = false;
                }

                break;
        }
    }


    /// <summary>
    /// Habilita el groupbox seleccionado y el resto los deshabilita.
    /// </summary>
    /// <param name="box">Box seleccioando</param>
    public void ActivateGroupBox(AreaBoxesMF box, bool enable, bool isAcVertical=false)
    {
        if (_app?.Properties.Scheduler.On ?? true) return;

        // Same override as the line overload: with both soils modelled, the area boxes are forced
        // off.
        if (_app.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.BothSoils) { enable= false; }

        switch (box)
        {
            case AreaBoxesMF.AreaCalculation:

                if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.SlendLine)
                {
                    grpACmf.Enabled  = false;
                    grpACmf.Expanded = grpACmf.Enabled;
                }
                else
                {
                    grpACmf.Expanded = enable;
                    // Only on a real state change does this rebind the AreaMF page and adjust the
                    // beta1 input. A call that leaves Enabled unchanged leaves beta1 as it was.
                    if (grpACmf.Enabled != enable)
                    {
                        grpACmf.Enabled = enable;
                        RefreshBinds(PanelPages.AreaMF);

                        // The beta1 box is locked for Conductors and opened for both Subestations
                        // modules. Its back colour is set together with Enabled so its look
                        // follows its state, and other modules keep whatever beta1 state they had.
                        if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.Conductors || _app.Module == XGSLabGlobals.Enums.XGSLabModule.SlendLine)
                        {
                            txtbeta1mf.Enabled       = false;
                            txtbeta1mf.BackColor  = Color.FromArgb(235, 236, 239);
                            lblbeta1mf.Enabled       = false;
                        }
                        else if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.SubestationsMF || _app.Module == XGSLabGlobals.Enums.XGSLabModule.SubestationsMF2)
                        {
                            txtbeta1mf.Enabled       = true;
                            txtbeta1mf.BackColor  = Color.FromArgb(255, 255, 192);
                            lblbeta1mf.Enabled       = true;
                        }
                    }
                }
                break;

            case AreaBoxesMF.Results:
                // The plot-filter group and the results group always move together, so neither can
                // be open while the other is closed.
                grpPlotFilterMF.Enabled = enable;
                grpPlotFilterMF.Expanded = enable;
                grpACmf1.Enabled = enable;
                grpACmf1.Expanded = enable;

                // The vertical-layout controls are only rearranged when enabling. Disabling leaves
                // the front-view and 3D controls in their last state.
                if (enable)
                {
                    // if Areacalc envertical true 
                    if (isAcVertical)
                    {
                        // A vertical area calculation shows the 2D front-view button and its
                        // spacer and disables the 3D toggle. The else branch does the reverse.
                        // Layout Visibility Never also removes the item's space from the layout,
                        // not just its input.
                        emptySpaceItem27.Enabled = true;
                        btnAreaValView2DmfFront.Enabled = true;

                        emptySpaceItem27.Visibility = LayoutVisibility.Always;
                        lciBtnAreaValView2DmfFront.Visibility = LayoutVisibility.Always;
                        chkbtn3D_MF.Enabled = false;
                    }
                    else
                    {
                        emptySpaceItem27.Enabled = false;
                        btnAreaValView2DmfFront.Enabled = false;
                        emptySpaceItem27.Visibility = LayoutVisibility.Never;
                        lciBtnAreaValView2DmfFront.Visibility = LayoutVisibility.Never;
                        chkbtn3D_MF.Enabled = true;
                    }

                }
                break;
        }
    }


    /// <summary>
    /// Habilita el groupbox seleccionado y el resto los deshabilita.
    /// </summary>
    /// <param name="box">Box seleccioando</param>
    public void ActivateGroupBox(AreaBoxesEF box, bool enable, bool isAcVertical=false)
    {
        if (_app?.Properties.Scheduler.On ?? true) return;
        // Same guard and soil-zone override as the other overloads, here for the electric-field
        // area boxes.
        if (_app.SoilModelZone ==  XGSLabGlobals.Enums.EnumSoilZones.BothSoils) { enable = false; }

        switch (box)
        {
            case AreaBoxesEF.AreaCalculation:

                // For these two modules the EF area-calculation box stays locked shut and no
                // rebind happens.
                if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.SlendLine || _app.Module == XGSLabGlobals.Enums.XGSLabModule.Conductors)
                {

                    grpACef.Enabled = false;
                    grpACef.Expanded = grpACef.Enabled;
                }
                else
                {

                    grpACef.Expanded = enable;
                    // AreaEF bindings are rebuilt only when Enabled actually flips, matching the
                    // line overload.
                    if (grpACef.Enabled != enable) { grpACef.Enabled = enable; RefreshBinds(PanelPages.AreaEF); }
                }
                break;

            case AreaBoxesEF.Results:
                // Filter and results groups follow the flag together, as in the magnetic-field
                // overload.
                grpPlotFilterEF.Enabled = enable;
                grpPlotFilterEF.Expanded = enable;
                grpACef1.Enabled = enable;
                grpACef1.Expanded = enable;

                if (enable)
                {
                    //if Areacalc envertical true 
                    if (isAcVertical)
                    {
                        emptySpaceItem34.Enabled = true;
                        btnAreaValView2DefFront.Enabled = true;

                        emptySpaceItem34.Visibility = LayoutVisibility.Always;
                        layoutControlItem112.Visibility = LayoutVisibility.Always;
                        chkbtn3D_EF.Enabled = false;
                    }
                    else
                    {
                        emptySpaceItem34.Enabled = false;
                        btnAreaValView2DefFront.Enabled = false;
                        emptySpaceItem34.Visibility = LayoutVisibility.Never;
                        layoutControlItem112.Visibility = LayoutVisibility.Never;
                        chkbtn3D_EF.Enabled = true;
                    }
                }
                break;
        }
    }


    /// <summary>
    /// Habilita el groupbox seleccionado y el resto los deshabilita.
    /// </summary>
    /// <param name="oBox">Box seleccioando</param>
    public void ActivateGroupBox(EMForcesBoxes oBox, bool bEnable)
    {
        if (_app?.Properties.Scheduler.On ?? true) return;

        if (_app.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.BothSoils) { bEnable = false; }

        switch (oBox)
        {
            case EMForcesBoxes.Calculation:

                // The force calculation box can only be enabled in SubestationsMF. Every other
                // module forces it disabled and collapsed.
                if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.SubestationsMF)
                {
                    grpCalcEMForces.Enabled = bEnable;
                    grpCalcEMForces.Expanded = grpCalcEMForces.Enabled;
                }
                else
                {
                    grpCalcEMForces.Enabled  = false;
                    grpCalcEMForces.Expanded = false;
                }

                break;

            case EMForcesBoxes.Results:
                // SubestationsMF fills the from and to conductor combos and then refreshes the
                // results. The inner RefreshDistribDataEMagnForces call runs first and its return
                // value is passed to RefreshResUM.
                if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.SubestationsMF)
                {
                    grpResEMForces.Enabled = bEnable;
                    grpResEMForces.Expanded = bEnable;
                    if (bEnable)
                    {
                        PopulateComboConductorList(cmbResEMagnForcesFromCond, cmbResEMagnForcesToCond);
                        RefreshResUM(RefreshDistribDataEMagnForces()); //Elegiendo este param si está definido el selector de tipo de forces se deja el último valor.
                    }

                }
                else if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.SubestationsMF2)
                {
                    grpResEMForces.Enabled = bEnable;
                    grpResEMForces.Expanded = bEnable;
                    if (bEnable)
                    {
                        PopulateComboConductorList(cmbResEMagnForcesFromCond, cmbResEMagnForcesToCond);
                    }
                }
                else
                {
                    grpResEMForces.Enabled  = false;
                    grpResEMForces.Expanded = false;
                }
                break;
        }


    }
    #region ActivateTextBox
    //este sobrecargue de proc. activa o desactiva una caja de texto.
    private void ActivateTextBox(TextEdit tx, LabelControl lb, bool bEnable)
    {
        // The label is optional and skipped when null, while the edit box must be non-null or the
        // next line throws.
        if (lb != null) lb.Enabled = bEnable;
        tx.Enabled = bEnable;

    }

    /// <summary>
    /// Besides Enabled, this sets the back colour from the flag, so enabled and disabled combos
    /// look different. The ComboBoxEdit overload below does the same for the other editor type.
    /// </summary>
    private void ActivateComboBox(LookUpEdit tx, LabelControl lb, bool bEnable = true)
    {
        if (lb != null) lb.Enabled = bEnable;
        tx.Enabled = bEnable;
        if (bEnable) { tx.BackColor = Color.FromArgb(255, 255, 192); } else { tx.BackColor = Color.FromArgb(224, 224, 224); }

    }

    private void ActivateComboBox(ComboBoxEdit tx, LabelControl lb, bool bEnable = true)
    {
        if (lb != null) lb.Enabled = bEnable;
        tx.Enabled = bEnable;
        if (bEnable) { tx.BackColor = Color.FromArgb(255, 255, 192); } else { tx.BackColor = Color.FromArgb(224, 224, 224); }

    }


    /// <summary>
    /// Same as the combo helpers, except that the enabled back colour is white instead of the
    /// tinted one.
    /// </summary>
    private void ActivateTextBoxWhite(TextEdit tx, LabelControl lb, bool bEnable = true)
    {
        if (lb != null) lb.Enabled = bEnable;
        tx.Enabled = bEnable;
        if (bEnable) { tx.BackColor = Color.White; } else { tx.BackColor = Color.FromArgb(224, 224, 224); }

    }
    #endregion


    /// <summary>
    /// Habilita todos los groupbox.
    /// </summary>
    public void ActivateTD(bool bEnable)
    {
        // Unlike the group-box methods, this also returns when the panel is hidden, so a hidden
        // panel keeps its time-domain controls unchanged.
        if (_app?.Properties.Scheduler.On ?? true) return;

        if (!Visible)
        {
            return;
        }

        try
        {

            //Maximo
            LayoutHelper.ActivateTextBox(txtResizeTDmax, eslblTDMaxT, bEnable);

            //Minimo
            LayoutHelper.ActivateTextBox(txtResizeTDmin, eslblTDMinT, bEnable);

            //chk Elements
            btnExportElements.Enabled = bEnable;


            //Maximo
            LayoutHelper.ActivateTextBox(txtResizeTD_EMagnForces, eslblTDMaxT_EMagnForces, bEnable);

            //Minimo
            LayoutHelper.ActivateTextBox(txtResizeTDmin_EMagnForces, eslblTDMinT_EMagnForces, bEnable);

            //Cambiar Tipo de corrientes referidas conductor
            btnResizeTD_EMagnForces.Enabled = bEnable;


            //Botones de resize días
            if (bEnable) eslblTDExpAllRefPts.Enabled = bEnable;
            btnTDExpAllPts.Enabled = bEnable;

            btnResizeTD.Enabled = bEnable;
        }
        catch (Exception ex)
        {
            // Any failure is rethrown as an ApplicationException whose message starts with the
            // method name. Only the message of the original exception is carried over.
            throw new ApplicationException("ProjectPanelControl.ActivateTD: " + ex.Message);
        }
    }


    /// <summary>
    /// Refresca las cajas de texto de Soil.
    /// </summary>
    public void RefreshSoilBoxes()
    {
        // A null app or a running scheduler skips the repaint, as in the other entry points.
        if (_app?.Properties.Scheduler.On ?? true) return;

        //Fuerza el refresco de los valores de txtHL y txthFr

        //Resistividad medida en uno de los horizontes definidos
        txtrholf.Refresh();

        //ErSR medida en uno de los horizontes definidos
        txtepsrhf.Refresh();
    }



    /// <summary>
    /// Actualiza las propiedades de Info (aquí simplemente los datos NO visualizados en los botones del Panel)
    /// </summary>
    /// <param name="panelPage"></param>
    public void RefreshBinds(PanelPages panelPage = PanelPages.Null)
    {

        try
        {
            // Guards run in this order: hidden panel, then missing project context, then
            // scheduler. Because the context check uses ?., _app is known to be non-null by the
            // scheduler check.
            if (!Visible) return;
            if (_app?.Project?.ctx == null) return;
            if (_app.Properties.Scheduler.On) return;

            // The current standard is read again on every call, before any section is rebound.
            _currStandard = (XGSLabGlobals.Enums.Standard)SelectedStd.TSV;    //Standard

            // PanelPages.Null means every section below. A specific page rebuilds only its own
            // section.
            if (panelPage == PanelPages.Null || panelPage == PanelPages.Soil)
            {
                // Each cache field is cleared and its property read right after, so the getter
                // runs with an empty field. The local variable is read only for that side effect.
                _soilParams = null;
                var x1 = SoilParams;     //Get de las propiedades de SoilParams del Project
            }
            if (panelPage == PanelPages.Null || panelPage == PanelPages.Data)
            {
                _prjVar = null;
                var x2 = PrjVar;         //Get de las propiedades de PrjVar del Project

                _shieldParams = null;
                var x3 = ShieldParams;   //Get de las propiedades de ShieldParams del Project

                _shieldRegion = null;
                var x4 = ShieldRegion;   //Get de las propiedades de ShieldRegion para la representación geométrica de bloques
            }
            if (panelPage == PanelPages.Null /*opción interna*/ ||
                (panelPage == PanelPages.AreaEF || panelPage == PanelPages.AreaMF || panelPage == PanelPages.AreaTSV))
            {
                // The active AreaCalc selection runs before InitAcBinds, so the area binds are
                // built after the selection is made.
                ManageMultiAcBinds(panelPage); //Selección de AreaCalc activo en el Project en función del app.Module.

                InitAcBinds(); //Binds de todas la propiedades de AC.
            }

            if (panelPage == PanelPages.Null /*opción interna*/ ||
                (panelPage == PanelPages.LineEF || panelPage == PanelPages.LineMF || panelPage == PanelPages.LineTSV))
            {
                // The line calculation is fetched again before its binds are initialised, so
                // InitLcBinds works with what the project holds now.
                _currPpvLc = ProjectQueries.GetLineCalc(_app);  //Get de las propiedades de LinkCalc del Project

                InitLcBinds(); //Binds de todas la propiedades de LC.
            }

        }
        catch (Exception ex)
        {
            // Errors are reported through ShowErrorDb instead of thrown, so callers such as
            // ActivateGroupBox continue after a failed rebind.
            ShowErrorDb(ex);
        }
    }




    public void RefreshDataElements()
    {

        //Refresco de Bind de los elementos del proyecto.
        //Lo voy a refrescar separado porque voy a dar la posibilidad de editar la tabla interna de cómputo.

        try
        {
            // Unlike RefreshBinds, there is no visibility check here, so the counts update even
            // while the panel is hidden.
            if (_app?.Project?.ctx == null) return;
            if (_app.Properties.Scheduler.On) return;

            // Electrodes are counted by distinct IDElectrode. For elements with IDs 1, 1 and 2 the
            // count is 2.
            _panelBindsFragm.NumElectrodes = _app.OnElements.GroupBy(i => i.IDElectrode).Count();
            // Victim and source counts only take S_Source values 0 and 1. An element with any
            // other value is counted in neither, so the two totals can add up to less than the
            // element count.
            _panelBindsFragm.NumElemVictim = _app.OnElements.Where(i => i.S_Source == 0).Count();
            _panelBindsFragm.NumElemSource = _app.OnElements.Where(i => i.S_Source == 1).Count();

            // Desired elements are summed from the conductors' dv_Nref only once the data status
            // reaches Complete. Before that, the previous value stays in place.
            if (_app.Status.Data >= StatusLevel.Complete)
            {
                _panelBindsFragm.DesiredElems = ProjectQueries.GetConductors(_app).Sum(x => x.dv_Nref);
            }
        }
        catch (Exception ex)
        {
            ShowErrorDb(ex);
        }
    }

}
