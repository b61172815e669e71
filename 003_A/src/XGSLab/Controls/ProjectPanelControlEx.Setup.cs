/*
 * Keeps the panel's per-project state and wires it to the application object `_app`. The project
 * selection, project variable and project info objects are fetched from `_app` on first read,
 * cached, and for the first two bound to binding sources. `Reset` clears the editors and nulls
 * `_app` and the cached objects, so the next project's objects are fetched fresh. Other members
 * relay button and text events, set translated texts, fill the step and spacing combos for the
 * current unit system and enable the Xgl plot controls according to the licence.
 */
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraLayout;
using XGSLabData.db;
using XGSLabData;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Enums;
using DevExpress.XtraPrinting;
using PRIROBEXLibrary;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using IGVersion = VeldaVik.XGSLabVersion; // the licence edition (AQX.Version)
namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Starts as `Standard.NotValid`, and `Reset` puts it back, so each project begins with no
        /// valid standard recorded.
        /// </summary>
        private Standard _currStandard = Standard.NotValid;
        private string _oldFocusedControl = "";

        // module plot settings
        private List<bool> _plotModule = new List<bool>() { true, true, true, true, false, false, false, false, false, false, false, false };
        /// <summary>
        /// Three flags with only the first set; the list above holds twelve flags with the first
        /// four set.
        /// </summary>
        private List<bool> _plotModulePot = new List<bool>() { true, false, false };

        // UM control and groups
        private List<UMControlMap> _UMctrlsMaps = new List<UMControlMap>();
        private List<LayoutControlGroup> _UMgrpContainers = new List<LayoutControlGroup>();

        // LC section
        private List<PpvAc> _acRecordsEF = new List<PpvAc>();
        /// <summary>
        /// Each section keeps lists of `PpvAc` records and of layout items, all empty when the
        /// control is built.
        /// </summary>
        private List<BaseLayoutItem> _changeColControlsEF = new List<BaseLayoutItem>();
        private List<PpvAc> _acRecordsMF = new List<PpvAc>();
        private List<BaseLayoutItem> _changeColControlsMF = new List<BaseLayoutItem>();
        private List<PpvAc> _acRecordsTSV = new List<PpvAc>();
        private List<BaseLayoutItem> _changeColControlsPot = new List<BaseLayoutItem>();


        // TSV section
        private List<BaseLayoutItem> _changeColControlsTv = new List<BaseLayoutItem>();
        private List<BaseLayoutItem> _changeColControlsSv = new List<BaseLayoutItem>();

        /// <summary>
        /// Only builds the designer controls; the lazy getters below return null while `_app` is
        /// null.
        /// </summary>
        public ProjectPanelControlEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fetches the selection from `_app` on first read and caches it. The handler is removed
        /// before it is added, so it is never attached twice. If nothing comes back, null is
        /// returned and the next read tries again.
        /// </summary>
        private RefSelection SelectedStd
        {
            get
            {
                if (_selectedStandard == null)
                {
                    _selectedStandard = _app?.GetRefSelection();
                    if (_selectedStandard != null)
                    {
                        _selectedStandard.PropertyChanged -= SelStandard_PropertyChanged;
                        _selectedStandard.PropertyChanged += SelStandard_PropertyChanged;
                        // `ResetBindings(false)` makes bound editors re-read their values without
                        // treating the schema as changed.
                        bsSelectedStd.DataSource = _selectedStandard;
                        bsSelectedStd.ResetBindings(false);
                    }
                    else
                    {
                        // With `_app` null the null-conditional call shows nothing, so the failure
                        // stays silent.
                        _app?.ShowMessage(GDN.O(232635), false);
                    }
                }
                return _selectedStandard;
            }
        }

        /// <summary>
        /// Same lazy fetch-and-cache pattern as `SelectedStd`, bound to `bsProjectVariable`, and
        /// using the same message when the fetch fails.
        /// </summary>
        private ProjectVariable PrjVar
        {
            get
            {
                if (_prjVar == null)
                {
                    _prjVar = _app?.GetProjectVariable();
                    if (_prjVar != null)
                    {
                        _prjVar.PropertyChanged -= PrjVar_PropertyChanged;
                        _prjVar.PropertyChanged += PrjVar_PropertyChanged;
                        bsProjectVariable.DataSource = _prjVar;
                        bsProjectVariable.ResetBindings(false);
                    }
                    else
                    {
                        _app?.ShowMessage(GDN.O(232635), false);
                    }
                }
                return _prjVar;
            }
        }

        /// <summary>
        /// Same lazy pattern again, but without a binding source and with its own failure message.
        /// </summary>
        private ProjectInfo Info
        {
            get
            {
                if (_prjInfo == null)
                {
                    _prjInfo = _app?.GetProjectInfo();
                    if (_prjInfo != null)
                    {
                        _prjInfo.PropertyChanged -= PrjInfo_PropertyChanged;
                        _prjInfo.PropertyChanged += PrjInfo_PropertyChanged;
                    }
                    else
                    {
                        _app?.ShowMessage(GDN.O(232702), false);
                    }
                }
                return _prjInfo;

            }
        }

        public bool Initializing
        {
            get => _initializing; set { _initializing = value; }
        }

        /// <summary>
        /// The three events are raised by the `Notify` helpers below, passing the original sender
        /// and `EventArgs.Empty`.
        /// </summary>
        public event EventHandler OnClickButton;

        public event EventHandler OnClickButtonXgl;

        public event EventHandler OnTextInput; 

        public TDType TdType
        {
            get
            { return _TdType; }
        }

        /// <summary>
        /// Every property change marks the project modified. A change to any of three specific
        /// property names also sets `ConductorsChanged` on the debug project.
        /// </summary>
        private void PrjVar_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var prpName = e.PropertyName;

            if (prpName == GDN.O(232761) || prpName == GDN.O(232774) || prpName == GDN.O(232795))
            {
                _app.DebugPrj.ConductorsChanged = true;
            }

            _app.MarkModified();
        }

        private void SelStandard_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Deactivates the group boxes of the debug, limits, touch and step, magnetic, electric and
        /// electromagnetic forces sections. Only the magnetic and electric field area boxes pass a
        /// third `false` argument.
        /// </summary>
        public void AfterNumericalModeApply()
        {
            ActivateGroupBox(DBoxes.Scale, false);
            ActivateGroupBox(DBoxes.Distributions, false);
            ActivateGroupBox(DBoxes.HarmImpedance, false);
            ActivateGroupBox(DBoxes.NetsSol, false);

            ActivateGroupBox(DBoxes.Shield, false);

            ActivateGroupBox(LimitsBoxes.TouchAndStep, false);
            ActivateGroupBox(LimitsBoxes.MagneticField, false);
            ActivateGroupBox(LimitsBoxes.ElectricField, false);

            ActivateGroupBox(LineBoxesTSV.LineCalculation, false);
            ActivateGroupBox(LineBoxesTSV.Results, false);

            ActivateGroupBox(AreaBoxesTSV.AreaCalculation, false);
            ActivateGroupBox(AreaBoxesTSV.EarthSurfacePotential, false);
            ActivateGroupBox(AreaBoxesTSV.TouchAndStepVoltages, false);

            ActivateGroupBox(LineBoxesM.LineCalculation, false);
            ActivateGroupBox(LineBoxesM.Results, false);

            ActivateGroupBox(AreaBoxesMF.AreaCalculation, false, false);
            ActivateGroupBox(AreaBoxesMF.Results, false, false);

            ActivateGroupBox(LineBoxesE.LineCalculation, false);
            ActivateGroupBox(LineBoxesE.Results, false);

            ActivateGroupBox(AreaBoxesEF.AreaCalculation, false, false);
            ActivateGroupBox(AreaBoxesEF.Results, false, false);

            ActivateGroupBox(EMForcesBoxes.Calculation, false);
            ActivateGroupBox(EMForcesBoxes.Results, false);
        }

        /// <summary>
        /// The null-conditional invoke makes these a no-op when no one has subscribed.
        /// </summary>
        private void NotifyButtonClick(object sender)
        {
            OnClickButton?.Invoke(sender, EventArgs.Empty);
        }

        private void NotifyButtonClickXgl(object sender)
        {
            OnClickButtonXgl?.Invoke(sender, EventArgs.Empty);
        }

        private void NotifyTextInput(object sender)
        {
            OnTextInput?.Invoke(sender, EventArgs.Empty);
        }

        private void PrjInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Returns early without `_app`. Otherwise it translates this control, the tab control and
        /// its pages, rebinds the connection type list to the current language's map, repopulates
        /// the library combo, and then sets the victim and source labels.
        /// </summary>
        public void RefreshLanguage()
        {
            if (_app == null) { return; }

            _app.Translator.Translate(this);
            _app.Translator.Translate(tabCtrl);
            _app.TransSvc.TranslatePages(tabCtrl);

            // Reassigning the data source makes the combo show the names of the newly selected
            // language.
            bsConTyp.DataSource = _app.Properties.Lang.ConTypeMap;
            
            PopulateLibCombo();

            // Both `CSLab` and `CSLabSmk` take the second pair of label texts; every other module
            // takes the first.
            if (_app.Module != XGSLabModule.CSLab && _app.Module != XGSLabModule.CSLabSmk)
            {
                eslblElemVictim.Text = _app.Translator.Translate(GDN.O(232840));
                eslblElemSource.Text = _app.Translator.Translate(GDN.O(232863));
            }
            else
            {
                eslblElemVictim.Text = _app.Translator.Translate(GDN.O(232886));
                eslblElemSource.Text = _app.Translator.Translate(GDN.O(232909));
            }
        }
        #region support methods

        //
        // Sommary:
        //      Initialize UI controls, called when the Project is parsed or
        //      closed(true), the control are re-initialize for the next one
        public void Reset()
        {
            // clear everything
            cmbDescription.Properties.Items.Clear();
            cmbDescription.Text = "";

            cmbLYTag.Properties.Items.Clear();
            // Setting `SelectedIndex` to -1 after clearing the items leaves the combo with no
            // selection.
            cmbLYTag.SelectedIndex = -1;

            cmbLYEl.Properties.Items.Clear();
            cmbLYEl.SelectedIndex = -1;

            chkCmbTagFilter.Properties.Items.Clear();
            chkCmbTagFilterMissConnExc.Properties.Items.Clear();
            chkCmbAllElTagFilterAc.Properties.Items.Clear();
            chkCmbAllElTagFilterLc.Properties.Items.Clear();
            chkCmbResTagFilter.Properties.Items.Clear();
            chkCmbNetsResTagFilter.Properties.Items.Clear();

            txtScaleF.BackColor = Color.FromArgb(255, 255, 192); // light yellow
            chkPolar.Checked = true;
            chkCartesian.Checked = false;

            btnLcTsvFast.Checked = true;
            btnAcTsvFast.Checked = true;

            EnableAndSetDebug(0, 0, false);

            // Runs while `_app` is still set; the fields below are cleared only after it returns.
            DetachPpvsAndCombos();

            // Nulling the cached objects makes `SelectedStd`, `PrjVar` and `Info` fetch again on
            // their next read. While `_app` stays null, those getters return null.
            _app = null;
            _soilParams = null;
            _prjVar = null;
            _prjInfo = null;
            _shieldParams = null;
            _selectedStandard = null;
            _oldFocusedControl = "";
            _stripAcTsvSelection = null;
            _currStandard = Standard.NotValid;
        }

        //
        // Sommary:
        //      Initialize combo box on different Dialogs
        public void InitComboSteps()
        {
            // START - TOUCH AND STEP VOLTAGES AND PERSON OFFSET STEP MEL/TIMEL

            // Person Offset Step (m)
            var stepSPmeL = new double[] { 0.1, 0.2, 0.5, 1, 2 };

            // Person Offset Step (ft)
            var stepSPmeLft = new double[] {UnitConverter.Convert(0.5, true), UnitConverter.Convert(1, true), UnitConverter.Convert(2, true),
                                          UnitConverter.Convert(5, true), UnitConverter.Convert(10, true)};

            // Line spacing (m)
            var spacingLbAJT = new double[] {0.5, 1, 2, 5, 10};
            // Line spacing (ft)
            var spacingLgAY = new double[] {UnitConverter.Convert(2, true), UnitConverter.Convert(5, true), UnitConverter.Convert(10, true),
                                          UnitConverter.Convert(20, true), UnitConverter.Convert(50, true)};

            // `_unit` picks the list. For `ProjectUnits.Metric` the step combo gets 0.1, 0.2, 0.5,
            // 1 and 2. For any other unit it gets 0.5, 1, 2, 5 and 10, each passed through
            // `UnitConverter.Convert(x, true)`. The six combos below follow the same rule with the
            // same step list or the spacing lists.
            cmbstepTsv.SetItems(_unit == ProjectUnits.Metric ? stepSPmeL : stepSPmeLft);

            // Magnetic Fields Line (BAJ - IND - CEN)
            cmbstepmf.SetItems(_unit == ProjectUnits.Metric ? stepSPmeL : stepSPmeLft);

            // Electric Fields Line (BAJ - IND - CEN)
            cmbstepef.SetItems(_unit == ProjectUnits.Metric ? stepSPmeL : stepSPmeLft);

            // strip / cylindrical source / single conductor Line (GAY, BAJT, IND, CEN)
            cmbSpacingStripAcTSV.SetItems(_unit == ProjectUnits.Metric ? spacingLbAJT : spacingLgAY);

            // At Gost Axis Line (BAJ - IND - CEN)
            cmbSpacingAcTsv.SetItems(_unit == ProjectUnits.Metric ? spacingLbAJT : spacingLgAY);

            // Magnetic Fields Area (BAJ - IND - CEN)
            cmbSpacingAcMF.SetItems(_unit == ProjectUnits.Metric ? spacingLbAJT : spacingLgAY);

            // Electric Fields Area (BAJ - IND - CEN)
            cmbSpacingAcEF.SetItems(_unit == ProjectUnits.Metric ? spacingLbAJT : spacingLgAY);

            // touch and step combos without format
            cmbstepTsv.SetFormat(FormatType.None, "");
            // All seven step and spacing combos get `FormatType.None` with an empty format string,
            // so their values show unformatted.
            cmbSpacingAcTsv.SetFormat(FormatType.None, "");
            cmbSpacingStripAcTSV.SetFormat(FormatType.None, "");

            // magnetic fields combos without format
            cmbstepmf.SetFormat(FormatType.None, "");
            cmbSpacingAcMF.SetFormat(FormatType.None, "");

            // electric fields combos without format
            cmbstepef.SetFormat(FormatType.None, "");
            cmbSpacingAcEF.SetFormat(FormatType.None, "");
        }

        //
        // Sommary:
        //      Enable the Xgl plot buttons only for the Xgl product version

        private void InitXglButtons()
        {
            // Without `_app` the buttons keep whatever state they already have.
            if (_app == null) { return; }

            // One boolean drives all the Xgl controls, so every edition other than Xgl gets them
            // disabled, including the potential and magnetic field plot buttons handled by the two
            // helpers.
            bool xglCheck = LicenseInfo.ProductVersion == IGVersion.Xgl;


            // TSV Touch and Step
            btnXglDistributions.Enabled = lciXglDist.Enabled = xglCheck;

            ActivatePlotButtonAcPot(xglCheck);

            ActivatePlotButtonAcMF(xglCheck);

            // The button and its layout item are enabled together, so the item's state matches the
            // button's.
            btnXglAreaEF.Enabled = lciXglAreaEF.Enabled = xglCheck;


            // TSV Area
            lciAreaTsvPt.Enabled = xglCheck;
        }

        #endregion
    }
}
