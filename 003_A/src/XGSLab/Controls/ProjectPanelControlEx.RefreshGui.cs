/*
 * Handles GUI refresh requests for the project panel and sets up the panel's unit-aware inputs,
 * tab visibility and result selectors. Panel_OnRefreshGui routes each changed property name to the
 * binds, group boxes and filters of one page. PopulateUMControls fills _UMctrlsMaps and
 * _UMgrpContainers, which SetInputUM later hands to UMConverter.Apply, so population must come
 * before the units are applied. PageEnabling shows or hides tabs by _app.Module.
 * PopulatePortsLinesCablesHybrid fills the port number and tag combos with the values shared by
 * every listed line, cable or hybrid cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Management.Instrumentation;
using System.Numerics;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Labels;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Microsoft.Web.WebView2.Core;
using System.IO.Compression;
using System.Runtime.InteropServices.ComTypes;
using DevExpress.XtraReports.UI;
using System.Runtime.Remoting.Contexts;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : XtraUserControl
    {
        #region ########################## Event handlers:
        /// <summary>
        /// Dispatches on e.PropertyName; a name with no matching case still triggers
        /// RefreshDataElements, and nothing at all happens when _app is null or the scheduler is
        /// on.
        /// </summary>
        private void Panel_OnRefreshGui(object sender, PropertyChangedEventArgs e)
        {
            // Begin sits outside the try and End sits in the finally, so the scope is closed on
            // the early returns below and on exceptions, but not if Begin itself throws.
            GuiRefreshScope.Begin();
            try
            {
                if (_app == null) return;

                // While the scheduler runs, the whole refresh is skipped, including
                // RefreshDataElements; the finally still ends the scope.
                if (_app.Properties.Scheduler.On)
                {
                    return;
                }
                // Runs before the switch, so every property name that gets past the guards
                // refreshes data elements first.
                RefreshDataElements();
                switch (e.PropertyName)
                {
                    // The Soil page is rebound before the line page. The results box is enabled
                    // and LineCalcEFOK set to true without asking PostPro for results, unlike the
                    // area cases.
                    case "ActiveLineEF":
                        RefreshBinds(PanelPages.Soil);
                        RefreshBinds(PanelPages.LineEF);

                        ActivateGroupBox(LineBoxesE.Results, true);
                        _app.Calc.LineCalcEFOK = true;
                        break;

                    case "ActiveLineMF":
                        RefreshBinds(PanelPages.Soil);
                        RefreshBinds(PanelPages.LineMF);

                        ActivateGroupBox(LineBoxesM.Results, true);
                        _app.Calc.LineCalcMFOK = true;
                        break;

                    case "ActiveLineTSV":
                        RefreshBinds(PanelPages.Soil);
                        RefreshBinds(PanelPages.LineTSV);

                        ActivateGroupBox(LineBoxesTSV.Results, true);
                        // This case passes false, while the ActiveAreaTSV case passes true.
                        RefreshInjPointsLcAcTSV(false);
                        _app.Calc.LineCalcTSVOK = true;
                        break;

                    case "ActiveAreaTSV":

                        RefreshBinds(PanelPages.Soil);
                        RefreshBinds(PanelPages.AreaTSV);
                        // blpp is true only when post-processing holds EarthSurfacePotential
                        // results for _acRecordsTSV. Example: results present but
                        // AreTSVLimitsApplied false gives an enabled EarthSurfacePotential box and
                        // a disabled TouchAndStepVoltages box.
                        var blpp = (_app.PostPro.HasResults(EnumPPRes.EarthSurfacePotential, _acRecordsTSV));
                        ActivateGroupBox(AreaBoxesTSV.EarthSurfacePotential
                            , blpp);

                        ActivateGroupBox(AreaBoxesTSV.TouchAndStepVoltages, blpp && _app.AreTSVLimitsApplied);

                        RefreshInjPointsLcAcTSV(true);

                        RefreshFilteredAreaNamesAcTSV();
                        RefreshAcPotFilters();
                        RefreshAcTSVFilters(false);

                        // Calls the bind-change handler directly, with a null sender and a built
                        // property name, so its handling of "ChkSrfPotSinglePlaneTag" runs as part
                        // of this refresh.
                        PanelBindsTV_PropertyChanged(null, new PropertyChangedEventArgs("ChkSrfPotSinglePlaneTag"));
                        SetLinLogAc(EnumPPRes.EarthSurfacePotential);

                        // The result type comes from _currPpvAc.TypeAc cast to EnumPPRes, so it is
                        // read only after the filter and lin/log steps above have run.
                        _app.MainWindow.ShowResultType((EnumPPRes)_currPpvAc.TypeAc);
  
                        break;

                    case "ActiveAreaMF":
                        RefreshBinds(PanelPages.Soil);
                        RefreshBinds(PanelPages.AreaMF);
                        // blpp is reused from the declaration in the TSV case; C# scopes it to the
                        // whole switch block.
                        blpp = (_app.PostPro.HasResults(EnumPPRes.MagneticField, _acRecordsMF));

                        ActivateGroupBox(AreaBoxesMF.Results, blpp, false);
          


                        RefreshFilteredAreaNamesAcMF();
                        RefreshAcMFFilters();
      
                        SetLinLogAc(EnumPPRes.MagneticField);
                        // HasResults is queried a second time after the filter and scale
                        // refreshes, and the box state is set again from that value.
                        blpp = (_app.PostPro.HasResults(EnumPPRes.MagneticField, _acRecordsMF));

                        ActivateGroupBox(AreaBoxesMF.Results, blpp, false);
                        _app.MainWindow.ShowResultType((EnumPPRes)_currPpvAc.TypeAc);

                        break;

                    case "ActiveAreaEF":
                        // Unlike the MF case, the results box is activated before the Soil and EF
                        // pages are rebound.
                        blpp = (_app.PostPro.HasResults(EnumPPRes.ElectricField, _acRecordsEF));

                        ActivateGroupBox(AreaBoxesEF.Results, blpp, false);

                        RefreshBinds(PanelPages.Soil);
                        RefreshBinds(PanelPages.AreaEF);

                        RefreshFilteredAreaNamesAcEF();
                        RefreshAcEFFilters();
        

                        SetLinLogAc(EnumPPRes.ElectricField);
                        blpp = (_app.PostPro.HasResults(EnumPPRes.ElectricField, _acRecordsEF));

                        ActivateGroupBox(AreaBoxesEF.Results, blpp, false);
                        _app.MainWindow.ShowResultType((EnumPPRes)_currPpvAc.TypeAc);

                        break;
                
                    // A change to the limits flag refreshes the filters of all four area result
                    // types, then rebinds with PanelPages.Null.
                    case "AreTSVLimitsApplied":

                        RefreshAcPotFilters();
                        RefreshAcTSVFilters(false);
                        RefreshAcMFFilters();
                        RefreshAcEFFilters();
                        RefreshBinds(PanelPages.Null);
                        break;

                }
            }
            finally
            {
                GuiRefreshScope.End();
            }

        }
        #endregion

        #region ################################### Initial GUI methods

        /// <summary>
        /// Registers each input control with its group box and unit kind. The x and y coordinate
        /// fields also get the project translation with 1.0, z fields get 0.0 with -1.0, and most
        /// others pass no extra numbers. Entries are appended without clearing, so a second call
        /// leaves every control listed twice.
        /// </summary>
        private void PopulateUMControls()
        {
            // ctx is fetched once, so all translation values below come from this single lookup.
            var ctx = AppDataHelper.GetProjectInfo(_app);
            _UMctrlsMaps.Add(new UMControlMap(grpStripAcTSV, txtZlevStripAcTSV, EnumUnitMeasures.Length, 0d, -1d));
            _UMctrlsMaps.Add(new UMControlMap(grpStripAcTSV, txtOffsetStripAcTSV, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpStripAcTSV, cmbSpacingStripAcTSV, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpLC, txtx2d, EnumUnitMeasures.Length, ctx.TranslationX, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLC, txty2d, EnumUnitMeasures.Length, ctx.TranslationY, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLC, txtz2d, EnumUnitMeasures.Length, 0.0, -1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLC, txtlen, EnumUnitMeasures.Length, 0.0, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLC, cmbstepTsv, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpAC, txtx3d, EnumUnitMeasures.Length, ctx.TranslationX, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpAC, txty3d, EnumUnitMeasures.Length, ctx.TranslationY, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpAC, txtz3d, EnumUnitMeasures.Length, 0.0, -1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpAC, txtLenTsv, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpAC, txtWidthTsv, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpAC, cmbSpacingAcTsv, EnumUnitMeasures.Length));
            // Registered with EnumUnitMeasures.Density, while the matching resolution fields of
            // the MF and EF groups use Length.
            _UMctrlsMaps.Add(new UMControlMap(grpAC, txtResolAcTsv, EnumUnitMeasures.Density));

            _UMctrlsMaps.Add(new UMControlMap(grpLCmf, txtx2dmf, EnumUnitMeasures.Length, ctx.TranslationX, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLCmf, txty2dmf, EnumUnitMeasures.Length, ctx.TranslationY, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLCmf, txtz2dmf, EnumUnitMeasures.Length, 0.0, -1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLCmf, txta2dmf, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpLCmf, cmbstepmf, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpACmf, txtx3dmf, EnumUnitMeasures.Length, ctx.TranslationX, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpACmf, txty3dmf, EnumUnitMeasures.Length, ctx.TranslationY, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpACmf, txtz3dmf, EnumUnitMeasures.Length, 0.0, -1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpACmf, txtLenMf, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpACmf, txtWidthMf, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpACmf, cmbSpacingAcMF, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpACmf, txtResolAcMF, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpLCef, txtx2def, EnumUnitMeasures.Length, ctx.TranslationX, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLCef, txty2def, EnumUnitMeasures.Length, ctx.TranslationY, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLCef, txtz2def, EnumUnitMeasures.Length, 0.0, -1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpLCef, txta2def, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpLCef, cmbstepef, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpACef, txtx3def, EnumUnitMeasures.Length, ctx.TranslationX, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpACef, txty3def, EnumUnitMeasures.Length, ctx.TranslationY, 1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpACef, txtz3def, EnumUnitMeasures.Length, 0.0, -1.0));
            _UMctrlsMaps.Add(new UMControlMap(grpACef, txtLenEf, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpACef, txtWidthEf, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpACef, cmbSpacingAcEF, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpACef, txtResolAcEF, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpDS, txtxl, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpDS, txtyl, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpDS, txtxr, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpDS, txtyu, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpUM, txthsU, EnumUnitMeasures.Resistivity));
            _UMctrlsMaps.Add(new UMControlMap(grpMLSM, txth_layer, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpMLSM, txths_layer, EnumUnitMeasures.Resistivity));
            _UMctrlsMaps.Add(new UMControlMap(grpCONN, txtGap, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpDebug, txtDSR, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpMZSM, txtx_zone, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpMZSM, txty_zone, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpMZSM, txths_zone, EnumUnitMeasures.Resistivity));
            _UMctrlsMaps.Add(new UMControlMap(grpSMR, txtSMmm, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpLC1, txtReachDistLc, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpACTSV, cmbReachDistAc, EnumUnitMeasures.Length));
            // Result min/max and force limit fields are registered with EnumUnitMeasures.None.
            _UMctrlsMaps.Add(new UMControlMap(grpResults, txtResMax, EnumUnitMeasures.None));
            _UMctrlsMaps.Add(new UMControlMap(grpResults, txtResMin, EnumUnitMeasures.None));
            _UMctrlsMaps.Add(new UMControlMap(grpResults, txtDSH, EnumUnitMeasures.Resistivity));
            _UMctrlsMaps.Add(new UMControlMap(grpResults, txtReachDistPot, EnumUnitMeasures.Length));

            _UMctrlsMaps.Add(new UMControlMap(grpResEMForces, txtEMagnForcesResMax, EnumUnitMeasures.None));
            _UMctrlsMaps.Add(new UMControlMap(grpResEMForces, txtEMagnForcesResMin, EnumUnitMeasures.None));
            _UMctrlsMaps.Add(new UMControlMap(grpResEMForces, txtEMagnForcesLim1, EnumUnitMeasures.None));
            _UMctrlsMaps.Add(new UMControlMap(grpResEMForces, txtEMagnForcesLim2, EnumUnitMeasures.None));

            _UMctrlsMaps.Add(new UMControlMap(grpShieldAdv, txtStrikeDistAdv, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpShieldParam, txtStrikeDist, EnumUnitMeasures.Length));
            _UMctrlsMaps.Add(new UMControlMap(grpShield, txtSafetyMarg, EnumUnitMeasures.Length));

            // Containers are kept in a separate list from the control maps; grpDR is added here
            // though no control map above names it.
            _UMgrpContainers.Add(grpLC);
            _UMgrpContainers.Add(grpAC);
            _UMgrpContainers.Add(grpStripAcTSV);
            _UMgrpContainers.Add(grpLCmf);
            _UMgrpContainers.Add(grpACmf);
            _UMgrpContainers.Add(grpLCef);
            _UMgrpContainers.Add(grpACef);
            _UMgrpContainers.Add(grpDS);
            _UMgrpContainers.Add(grpDR);
            _UMgrpContainers.Add(grpUM);
            _UMgrpContainers.Add(grpMLSM);
            _UMgrpContainers.Add(grpCONN);
            _UMgrpContainers.Add(grpDebug);
            _UMgrpContainers.Add(grpMZSM);
            _UMgrpContainers.Add(grpSMR);
            _UMgrpContainers.Add(grpLC1);
            _UMgrpContainers.Add(grpACTSV);
            _UMgrpContainers.Add(grpResults);
            _UMgrpContainers.Add(grpResEMForces);
            _UMgrpContainers.Add(grpShieldParam);
            _UMgrpContainers.Add(grpShield);
            _UMgrpContainers.Add(grpShieldAdv);
        }

        #endregion

        #region ################################### Unit dependant GUI setting

        /// <summary>
        /// Requires a project context; without one the current units and the converted controls
        /// stay as they are.
        /// </summary>
        public void SetInputUM()
        {
            if (_app?.Project?.ctx == null) return;

            // Enum.Parse matches _app.Settings.Units case-sensitively against ProjectUnits names
            // and throws ArgumentException when no name matches.
            _unit = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), _app.Settings.Units);
            // Applies _unit to the maps and containers filled by PopulateUMControls; before that
            // call they hold nothing to convert.
            UMConverter.Apply(_unit, _UMctrlsMaps, _UMgrpContainers);
        }

        #endregion

        #region ################################### Options menu

        /// <summary>
        /// Tahe active tabs enable
        /// </summary>
        public void PageEnabling()
        {
            // The body never uses page and sets the same twelve tabs each time, so visibility
            // depends only on _app.Module; with no pages in tabCtrl nothing changes.
            foreach (XtraTabPage page in tabCtrl.TabPages)
            {
                // Modul_Hipotenusa shows only tabStudy and tabW.
                if (_app.Module == XGSLabModule.Modul_Hipotenusa)
                {
                    tabStudy.PageVisible = true;
                    tabW.PageVisible = true;
                    tabG.PageVisible = false;
                    tabS.PageVisible = false;
                    tabLimits.PageVisible = false;
                    tabACTSV.PageVisible = false;
                    tabACMF.PageVisible = false;
                    tabACEF.PageVisible = false;
                    tabLCTSV.PageVisible = false;
                    tabLCMF.PageVisible = false;
                    tabLCEF.PageVisible = false;
                    tabEMForce.PageVisible = false;
                }
                else if (_app.Module == XGSLabModule.Modul_Inductor)
                {
                    // Modul_Inductor shows only tabG.
                    tabStudy.PageVisible = false;
                    tabW.PageVisible = false;
                    tabG.PageVisible = true;
                    tabS.PageVisible = false;
                    tabLimits.PageVisible = false;
                    tabACTSV.PageVisible = false;
                    tabACMF.PageVisible = false;
                    tabACEF.PageVisible = false;
                    tabLCTSV.PageVisible = false;
                    tabLCMF.PageVisible = false;
                    tabLCEF.PageVisible = false;
                    tabEMForce.PageVisible = false;
                }
                else if (_app.Module == XGSLabModule.Modul_RayleighSommerfeld)
                {
                    // Modul_RayleighSommerfeld shows tabStudy and tabG.
                    tabStudy.PageVisible = true;
                    tabW.PageVisible = false;
                    tabG.PageVisible = true;
                    tabS.PageVisible = false;
                    tabLimits.PageVisible = false;
                    tabACTSV.PageVisible = false;
                    tabACMF.PageVisible = false;
                    tabACEF.PageVisible = false;
                    tabLCTSV.PageVisible = false;
                    tabLCMF.PageVisible = false;
                    tabLCEF.PageVisible = false;
                    tabEMForce.PageVisible = false;
                }
                else if (_app.Module == XGSLabModule.Modul_EDT)
                {
                    // Modul_EDT shows every tab except tabW and tabEMForce.
                    tabStudy.PageVisible = true;
                    tabW.PageVisible = false;
                    tabG.PageVisible = true;
                    tabS.PageVisible = true;
                    tabLimits.PageVisible = true;
                    tabACTSV.PageVisible = true;
                    tabACMF.PageVisible = true;
                    tabACEF.PageVisible = true;
                    tabLCTSV.PageVisible = true;
                    tabLCMF.PageVisible = true;
                    tabLCEF.PageVisible = true;
                    tabEMForce.PageVisible = false;
                }
                else if (_app.Module == XGSLabModule.Modul_UniversalModeler)
                {
                    // Modul_UniversalModeler shows every tab except tabEMForce.
                    tabStudy.PageVisible = true;
                    tabG.PageVisible = true;
                    tabW.PageVisible = true;
                    tabS.PageVisible = true;
                    tabLimits.PageVisible = true;
                    tabACTSV.PageVisible = true;
                    tabACMF.PageVisible = true;
                    tabACEF.PageVisible = true;
                    tabLCTSV.PageVisible = true;
                    tabLCMF.PageVisible = true;
                    tabLCEF.PageVisible = true;
                    tabEMForce.PageVisible = false;
                }
                else
                {
                    // Any other module shows all twelve tabs; this is the only branch that shows
                    // tabEMForce.
                    tabStudy.PageVisible = true;
                    tabG.PageVisible = true;
                    tabW.PageVisible = true;
                    tabS.PageVisible = true;
                    tabLimits.PageVisible = true;
                    tabACTSV.PageVisible = true;
                    tabACMF.PageVisible = true;
                    tabACEF.PageVisible = true;
                    tabLCTSV.PageVisible = true;
                    tabLCMF.PageVisible = true;
                    tabLCEF.PageVisible = true;
                    tabEMForce.PageVisible = true;
                }
            }
        }


        /// <summary>
        /// Selects the first "from" conductor and the last "to" conductor, then overwrites their
        /// text. Example: with 5 items, "from" gets index 0 and text "0", and "to" gets index 4 and
        /// text "5". An empty combo is left untouched; both limit boxes are always cleared.
        /// </summary>
        private void SetDistributionDefaults()
        {
            if (cmbResFromConductor.Properties.Items.Count > 0)
            {   
                cmbResFromConductor.SelectedIndex = 0;
                cmbResFromConductor.Text = "0";
            }
            if (cmbResToConductor.Properties.Items.Count > 0)
            {
                cmbResToConductor.SelectedIndex = cmbResToConductor.Properties.Items.Count - 1;
                cmbResToConductor.Text = Convert.ToString(cmbResToConductor.Properties.Items.Count);
            }
            txtResLimit1.Text = "";
            txtResLimit2.Text = "";
        }



        /// <summary>
        /// For each name in lLineOrCableOrHybrid, finds the cell, takes the ports of its first
        /// line, cable or hybrid sorted by Port, and gathers their numbers and tags. The first name
        /// seeds the combos and later names remove entries missing from their own lists. Example:
        /// ports 1,2,3 then 2,3,4 leave 2 and 3.
        /// </summary>
        private void PopulatePortsLinesCablesHybrid()
        {
            try
            {
                // All project cells are read once and matched by name inside the loop.
                List<NetsCell> lcells = AppDataHelper.GetNetsCells(_app);
                List<NetsCablePorts> lportsC = new List<NetsCablePorts>();
                List<NetsLinePorts> lportsL = new List<NetsLinePorts>();
                List<NetsHybridPorts> lPortsH = new List<NetsHybridPorts>();
                // lports and lportsTag are recreated for each cell, so each holds that cell's own.
                List<int> lports = new List<int>();
                List<string> lportsTag = new List<string>();
                bool updd = false;

                cmbPortNumRes.Properties.Items.Clear();
                cmbPortTagRes.Properties.Items.Clear();

                foreach (var str in _app.NETSResults.lLineOrCableOrHybrid)
                {
                    lports = new List<int>();
                    lportsTag = new List<string>();
                    // SingleOrDefault throws InvalidOperationException when more than one cell has
                    // this name.
                    NetsCell cell = lcells.SingleOrDefault(c => c.Name == str);
                    // A cell type other than Line, Cable or Hybrid leaves lports and lportsTag
                    // empty; as a later name, that removes every item from both combos.
                    switch ((CellType)cell.IDType)
                    {
                        case CellType.Line:
                            if (cell.NetsLine.Any())
                            {
                                // Only the first line of the cell is read; any further lines are
                                // not used.
                                lportsL = cell.NetsLine.First().NetsLinePorts.OrderBy(x => x.Port).ToList();

                                foreach (var item in lportsL)
                                    lports.Add(item.Port);

                                foreach (var portTag in lportsL)
                                {
                                    // A null tag is replaced by "" on the entity itself and updd
                                    // is flagged so the change is saved, which also lets tags be
                                    // compared with Contains below.
                                    if (portTag.Tag == null)
                                    {
                                        portTag.Tag = "";
                                        updd = true;
                                    }

                                    lportsTag.Add(portTag.Tag);
                                }
                            }
                            break;


                        case CellType.Cable:
                            if (cell.NetsCable.Any())
                            {
                                lportsC = cell.NetsCable.First().NetsCablePorts.OrderBy(x => x.Port).ToList();
                                foreach (var item in lportsC)
                                    lports.Add(item.Port);

                                foreach (var portTag in lportsC)
                                {
                                    if (portTag.Tag == null)
                                    {
                                        portTag.Tag = "";
                                        updd = true;
                                    }

                                    lportsTag.Add(portTag.Tag);
                                }
                            }
                            break;

                        case CellType.Hybrid:
                            if (cell.NetsHybrid.Any())
                            {
                                lPortsH = cell.NetsHybrid.First().NetsHybridPorts.OrderBy(x => x.Port).ToList();
                                foreach (var item in lPortsH)
                                    lports.Add(item.Port);

                                foreach (var portTag in lPortsH)
                                {
                                    if (portTag.Tag == null)
                                    {
                                        portTag.Tag = "";
                                        updd = true;
                                    }
                                    lportsTag.Add(portTag.Tag);
                                }
                            }
                            break;
                    }

                    // Persists the tags that were set to "" above; this runs inside the loop once
                    // any tag seen so far was null.
                    if (updd) AppDataHelper.SaveDb(_app, false);

                    if (cell.Name == _app.NETSResults.lLineOrCableOrHybrid.First())//obrigando que seja referido ao primeiro da lista de linhas e cabos
                    {
                        cmbPortNumRes.Properties.Items.Clear();
                        // Enabled is only ever set to true here, never back to false, so an empty
                        // seed list leaves the combo as it was.
                        cmbPortNumRes.Properties.Items.AddRange(lports);

                        if (lports.Count > 0) cmbPortNumRes.Enabled = true;
                    }
                    else
                    {
                        // Iterating a ToList copy lets items be removed from the combo's
                        // collection inside the loop.
                        foreach (var item in cmbPortNumRes.Properties.Items.Cast<int>().ToList())
                        {
                            if (!lports.Contains(item))
                                cmbPortNumRes.Properties.Items.Remove(item);
                        }
                    }

                    if (cell.Name == _app.NETSResults.lLineOrCableOrHybrid.First())
                    {
                        cmbPortTagRes.Properties.Items.Clear();
                        // Distinct keeps each tag once even when several ports share it; later
                        // cells can only remove tags, never add them.
                        cmbPortTagRes.Properties.Items.AddRange((from item in lportsTag select item).Distinct().ToList());

                        if (lportsTag.Count > 0) cmbPortTagRes.Enabled = true;
                    }
                    else
                    {
                        foreach (var item in cmbPortTagRes.Properties.Items.Cast<string>().ToList())
                        {
                            if (!lportsTag.Contains(item))
                                cmbPortTagRes.Properties.Items.Remove(item);
                        }
                    }

                }
                // Picks the first remaining port and tag after all cells have narrowed the lists.
                cmbPortNumRes.SelectedIndex = 0;
                cmbPortTagRes.SelectedIndex = 0;

               

                // Runs after the selections above, so the distribution parameters are refreshed
                // for the chosen port and tag.
                RefreshDistribParams(true);
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception and keeps its original stack trace.
                throw;
            }
        }

        #endregion
    }
}
