/*
 * Prepares the project panel for an application instance and then handles add, remove and clear
 * requests for the area records of the TSV, MF and EF pages. Initialize wires the GUI-refresh and
 * lookup-editor handlers, fills the combo boxes with mostly translated entries, and gives the text
 * editors on the tab pages a numeric display format. Most combos are filled only while empty, so
 * calling Initialize again keeps their entries. The lookup handlers depend on _app, which
 * Initialize sets, and they share _currPpvAc and the three per-page record lists. Every record
 * change ends in SaveChanges and a Panel_OnRefreshGui call carrying the affected page name.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XGSLab.Properties;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals.Enums;
namespace XGSLab.Controls
{
	public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
	{
		#region Methods

        /// <summary>
        /// Returns without doing anything when the app, its project or the project context is null.
        /// With aoPage left at Null, every tab page is prepared; otherwise only the tab at index
        /// (int)aoPage is selected and prepared.
        /// </summary>
        public void Initialize(A.IApplication aoApp, PanelPages aoPage = PanelPages.Null)
        {
            try
            {
                if (aoApp == null || aoApp.Project == null || aoApp.Project.ctx == null)
                    return;

                _app = aoApp;

                // Removing the handler before adding it keeps a single subscription however many
                // times Initialize runs.
                _app.Properties.Gui.PropertyChanged -= Panel_OnRefreshGui;
                _app.Properties.Gui.PropertyChanged += Panel_OnRefreshGui;

                grpUM.Expanded = true;

                grpShieldParam.Expanded = true;
                grpShieldAdv.Expanded = true;

                RefreshLanguage();

                // The bindings are refreshed before the unit and step controls are populated, and
                // before the tab pages read the result data.
                RefreshBinds(PanelPages.Null);

                PopulateUMControls();
                SetInputUM();

                InitComboSteps();

                //Layers Options UC
                ctLayersOptions.InitData(_app);

                // The handlers are attached only while ButtonClick is still null, so a repeated
                // Initialize does not subscribe them twice; the same guard protects the MF and EF
                // editors below.
                if (lkpNameAcTsv.ButtonClick == null)
                {
                    lkpNameAcTsv.ButtonClick += lkpNameAcTsv_OnButtonClick;
                    lkpNameAcTsv.EditValueChanged += lkpNameAcTsv_OnEditValueChanged;
                }
                if (lkpNameAcMF.ButtonClick == null)
                {
                    lkpNameAcMF.ButtonClick += lkpNameAcMF_OnButtonClick;
                    lkpNameAcMF.EditValueChanged += lkpNameAcMF_OnEditValueChanged;
                }
                if (lkpNameAcEF.ButtonClick == null)
                {
                    lkpNameAcEF.ButtonClick += lkpNameAcEF_OnButtonClick;
                    lkpNameAcEF.EditValueChanged += lkpNameAcEF_OnEditValueChanged;
                }

                if (aoPage == PanelPages.Null)
                {
                    // Every tab page is visited. The EMForce and Distributions pages also rebind
                    // their results before their editors are formatted.
                    foreach (XtraTabPage tabPage in this.tabCtrl.TabPages)
                    {
                        if (tabPage == this.tabEMForce)
                        {
                            RefreshResultsBindEMagnForces();
                            SetDistributionDefaults();
                        }

                        if (tabPage == this.tabDistributions)
                        {
                            RefreshResultsBindDistributions();
                            SetDistributionDefaults();

                            // A result type is preselected only when the combo has entries, so an
                            // empty list leaves SelectedIndex unchanged instead of setting an
                            // index that does not exist.
                            if (cmbResType.Properties.Items.Count > 0)
                                cmbResType.SelectedIndex = 0;


                            if (cmbResTypeNets.Properties.Items.Count > 0)
                                cmbResTypeNets.SelectedIndex = 0;

                            // RefreshDistribData(false) builds the distribution data, and its
                            // result drives the unit labels.
                            RefreshResUM(RefreshDistribData(false));

                        }

                        // Only direct children of each GroupControl are checked, so editors inside
                        // nested containers keep their format. In the group named grpResUM, the
                        // break runs on its first child, before any formatting, so none of its
                        // editors are changed.
                        foreach (object item in tabPage.Controls)
                        {
                            if (item is GroupControl)
                            {
                                foreach (var ct in (item as GroupControl).Controls)
                                {
                                    if ((item as GroupControl).Name == "grpResUM")
                                        break;

                                    if (ct is TextEdit)
                                    {
                                        TextEdit txt = ct as TextEdit;

                                        ((ct as TextEdit).Properties as RepositoryItem).DisplayFormat.FormatString = XglTexts.NumberFormat;
                                        (txt.Properties as RepositoryItem).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The enum value is used directly as a tab index, so the order of the
                    // PanelPages members must match the order of the tab pages.
                    this.tabCtrl.SelectedTabPageIndex = (int)aoPage;

                    var tableTab = this.tabCtrl.TabPages[this.tabCtrl.SelectedTabPageIndex];

                    if (tableTab == tabDistributions)
                    {
                        RefreshResultsBindDistributions();
                        SetDistributionDefaults();

                        if (cmbResType.Properties.Items.Count > 0)
                            cmbResType.SelectedIndex = 0;

                        if (cmbResTypeNets.Properties.Items.Count > 0)
                            cmbResTypeNets.SelectedIndex = 0;

                        RefreshResUM(RefreshDistribData(false));
                    }

                    // The page label is refreshed only when Info has been set.
                    if (Info != null)
                    {
                        RefLabel(tableTab);
                    }

                    // Unlike the all-pages branch, this loop does not skip grpResUM, so its text
                    // editors also get the numeric format.
                    foreach (object item in tableTab.Controls)
                    {
                        if (item is GroupControl)
                        {
                            foreach (var ct in (item as GroupControl).Controls)
                            {
                                if (ct is TextEdit)
                                {
                                    TextEdit txt = ct as TextEdit;

                                    ((ct as TextEdit).Properties as RepositoryItem).DisplayFormat.FormatString = XglTexts.NumberFormat;
                                    (txt.Properties as RepositoryItem).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                }
                            }
                        }
                    }
                }

                // When there is no soil parameter, the model index stays 0 and the first model
                // entry is selected.
                var Dgn = 0;
                if (_app.GetSoilParameter() != null)
                    Dgn = _app.GetSoilParameter().CalcModel;

                // The five models are added only while the combo has fewer than five items, so a
                // later call keeps the user's choice. Because CalcModel is used as the index, the
                // entry order must match its values.
                if (cmbModel.Properties.Items.Count < 5)
                {
                    ComboHelper.Fill(cmbModel,
                        SoilFreqDep.HomogeneousDependent.ToString(),
                        SoilFreqDep.HomogeneousIndependent.ToString(),
                        SoilFreqDep.LayeredTHdepIHe.ToString(),
                        SoilFreqDep.LayeredTHdepIHeStochL.ToString(),
                        SoilFreqDep.HomogeneousStochL.ToString());

                    cmbModel.SelectedIndex = Dgn;
                }

                // The three speed combos share these five values, which double from 1 to 16.
                var linDgnValues = new double[] { 1, 2, 4, 8, 16 };

                string[] LevelBinds = new string[] { };
                string[] ACValues = new string[] { };
                string[] ECValues = new string[] { };
                string[] CSValues = new string[] { };
                string[] resMEFTypes = new string[] { };

                // The normative reach distances run from 0.5 to 5.0 in steps of 0.5 and end with
                // infinity, giving 11 entries. The imperial list also has 11 entries, each made by
                // UnitConverter.Convert(x, true).
                double[] ReachDistListACNorm = new double[] { 0.5, 1.0, 1.5, 2.0, 2.5, 3.0, 3.5, 4.0, 4.5, 5.0, double.PositiveInfinity };
                double[] ReachDistListACImper = new double[] { UnitConverter.Convert(2, true), UnitConverter.Convert(3, true), UnitConverter.Convert(4, true), UnitConverter.Convert(6, true), UnitConverter.Convert(8, true), UnitConverter.Convert(10, true), UnitConverter.Convert(12, true), UnitConverter.Convert(14, true), UnitConverter.Convert(16, true), UnitConverter.Convert(18, true), UnitConverter.Convert(20, true) };

                // The colour-by entries depend on the module: Cadmec gets three, EMCalcolator and
                // EMOptimizer get the same three in a different order, and every other module gets
                // five.
                if (_app.Module == XGSLabModule.Cadmec)
                    LevelBinds = new string[] { _app.Translator.Translate(XglTexts.LC), _app.Translator.Translate(XglTexts.QJ), _app.Translator.Translate(XglTexts.SM) };
                else if (_app.Module == XGSLabModule.EMCalcolator || _app.Module == XGSLabModule.EMOptimizer)
                    LevelBinds = new string[] {  _app.Translator.Translate(XglTexts.LC), _app.Translator.Translate(XglTexts.SM), _app.Translator.Translate(XglTexts.QJ) };
                else
                    LevelBinds = new string[] { _app.Translator.Translate(XglTexts.LC), _app.Translator.Translate(XglTexts.VJ), _app.Translator.Translate(XglTexts.QJ), _app.Translator.Translate(XglTexts.OHR), _app.Translator.Translate(XglTexts.WM) };

                ACValues = new string[] { _app.Translator.Translate(XglTexts.KV), _app.Translator.Translate(XglTexts.KK), _app.Translator.Translate(XglTexts.KG), _app.Translator.Translate(XglTexts.ZV) };
                ECValues = new string[] { _app.Translator.Translate(XglTexts.DG), _app.Translator.Translate(XglTexts.DIB), _app.Translator.Translate(XglTexts.DM), _app.Translator.Translate(XglTexts.DAC) };

                ComboHelper.Fill(cmbSpeed, linDgnValues);
                ComboHelper.Fill(cmbSpeedMF, linDgnValues);
                ComboHelper.Fill(cmbSpeedEF, linDgnValues);

                // Clearing DataSource first makes the binding source rebind even when ConTypeMap
                // is the same instance as before.
                bsConTyp.DataSource = null;
                bsConTyp.DataSource = _app.Properties.Lang.ConTypeMap;

                // The fragment and shield bindings are set up before the shield combos below are
                // filled.
                InitFragmBinds();
                InitShieldBinds();

                // The normative list preselects index 1, which is 1.0. The imperial list
                // preselects index 2, the converted value of 4.
                if (_unit == PRIROBEXLibrary.Enums.ProjectUnits.Normative)
                {
                    cmbReachDistAc.SetValues(ReachDistListACNorm);
                    cmbReachDistAc.SelectedIndex = 1;
                }
                else
                {
                    cmbReachDistAc.SetValues(ReachDistListACImper);
                    cmbReachDistAc.SelectedIndex = 2;
                }

                ComboHelper.Fill(cmbRefTypAc, ACValues);
                ComboHelper.Fill(cmbRefTypLc, ECValues);

                ComboHelper.Fill(cmbColBy, LevelBinds);

                // These reference entries are passed without translation. TSV gets eight choices
                // and EC and CS get six each. SelectedIndex -1 leaves each combo with no selection
                // after every Initialize.
                ComboHelper.Fill(cmbRefTSV, XglTexts.NoReference, XglTexts.RefStandardA, XglTexts.RefStandardB, XglTexts.RefStandardC, XglTexts.RefStandardD, XglTexts.RefStandardE, XglTexts.RefStandardF, XglTexts.RefStandardG);
                cmbRefTSV.SelectedIndex = -1;
                ComboHelper.Fill(cmbRefEC, XglTexts.NoReference, XglTexts.RefStandardA, XglTexts.RefStandardB, XglTexts.RefStandardC, XglTexts.RefStandardD, XglTexts.RefStandardG);
                cmbRefEC.SelectedIndex = -1;
                ComboHelper.Fill(cmbRefCS, XglTexts.NoReference, XglTexts.RefStandardA, XglTexts.RefStandardB, XglTexts.RefStandardC, XglTexts.RefStandardD, XglTexts.RefStandardG);
                cmbRefCS.SelectedIndex = -1;
                ComboHelper.Fill(cmbShieldNormativa, XglTexts.NoReference, XglTexts.ShieldStandardA, XglTexts.ShieldStandardB);
                ComboHelper.Fill(cmbRefEMEffects, XglTexts.NoReference, XglTexts.EMEffectsStandardA, XglTexts.EMEffectsStandardB);


                // Each Count == 0 guard from here on fills its combo only on the first call, so
                // translations and selections are not duplicated on later calls.
                if (cmbShieldAFragm.Properties.Items.Count == 0)
                {
                    cmbShieldAFragm.Properties.Items.Add(_app.Translator.Translate(XglTexts.SK));
                    var selCondTypeIndex = cmbShieldAFragm.Properties.Items.Add(_app.Translator.Translate(XglTexts.DL));
                    selCondTypeIndex = cmbShieldAFragm.Properties.Items.Add(_app.Translator.Translate(XglTexts.AM));
                }

                if (cmbShieldASoil.Properties.Items.Count == 0)
                {
                    resMEFTypes = new string[] { XglTexts.BJ };
                    ComboHelper.Fill(cmbShieldASoil, resMEFTypes);
                    cmbShieldASoil.SelectedIndex = 0;

                    // cmbShieldAsolid is filled inside cmbShieldASoil's guard, so it is filled
                    // only when cmbShieldASoil was still empty.
                    resMEFTypes = new string[] { XglTexts.QR, XglTexts.MF, XglTexts.JF };
                    ComboHelper.Fill(cmbShieldAsolid, resMEFTypes);
                }

                if (cmbShieldType.Properties.Items.Count == 0)
                {
                    cmbShieldType.Properties.Items.Clear();
                    cmbShieldType.Properties.Items.Add(_app.Translator.Translate(XglTexts.WN));
                    var selCondTypeIndex = cmbShieldType.Properties.Items.Add(_app.Translator.Translate(XglTexts.NJ));

                    // A true ShieldType setting selects the second shield type, and false selects
                    // the first.
                    cmbShieldType.SelectedIndex = Settings.Default.ShieldType ? 1 : 0;
                }

                // The debug filter gets five entries and starts on the first.
                if (cmbDebugFilter.Properties.Items.Count == 0)
                {
                    var selresFilter = cmbDebugFilter.Properties.Items.Add(_app.Translator.Translate(XglTexts.FN));
                    selresFilter = cmbDebugFilter.Properties.Items.Add(_app.Translator.Translate(XglTexts.BM));
                    selresFilter = cmbDebugFilter.Properties.Items.Add(_app.Translator.Translate(XglTexts.ZW));
                    selresFilter = cmbDebugFilter.Properties.Items.Add(_app.Translator.Translate(XglTexts.CR));
                    selresFilter = cmbDebugFilter.Properties.Items.Add(_app.Translator.Translate(XglTexts.JL));
                    cmbDebugFilter.SelectedIndex = 0;
                }

                if (cmbStyleTSV.Properties.Items.Count == 0)
                {
                    cmbStyleTSV.Properties.Items.Add(_app.Translator.Translate(XglTexts.VI));
                    var selresFilter = cmbStyleTSV.Properties.Items.Add(_app.Translator.Translate(XglTexts.CI));
                    selresFilter = cmbStyleTSV.Properties.Items.Add(_app.Translator.Translate(XglTexts.BI));
                    selresFilter = cmbStyleTSV.Properties.Items.Add(_app.Translator.Translate(XglTexts.NR));

                    cmbStyleTSV.SelectedIndex = 0;
                }

                if (cmbStylePot.Properties.Items.Count == 0)
                {
                    var selresFilter = cmbStylePot.Properties.Items.Add(_app.Translator.Translate(XglTexts.VI));
                    selresFilter = cmbStylePot.Properties.Items.Add(_app.Translator.Translate(XglTexts.CI));
                    cmbStylePot.Properties.Items.Add(_app.Translator.Translate(XglTexts.BI));

                    cmbStylePot.SelectedIndex = 0;
                }

                if (cmbStyleMF.Properties.Items.Count == 0)
                {
                    cmbStyleMF.Properties.Items.Add(_app.Translator.Translate(XglTexts.VI));
                    var selresFilter = cmbStyleMF.Properties.Items.Add(_app.Translator.Translate(XglTexts.CI));
                    selresFilter = cmbStyleMF.Properties.Items.Add(_app.Translator.Translate(XglTexts.BI));
                    selresFilter = cmbStyleMF.Properties.Items.Add(_app.Translator.Translate(XglTexts.NR));

                    cmbStyleMF.SelectedIndex = 0;
                }

                if (cmbStyleEF.Properties.Items.Count == 0)
                {
                    var selresFilter = cmbStyleEF.Properties.Items.Add(_app.Translator.Translate(XglTexts.VI));
                    selresFilter = cmbStyleEF.Properties.Items.Add(_app.Translator.Translate(XglTexts.CI));
                    cmbStyleEF.Properties.Items.Add(_app.Translator.Translate(XglTexts.BI));
                    selresFilter = cmbStyleEF.Properties.Items.Add(_app.Translator.Translate(XglTexts.NR));

                    cmbStyleEF.SelectedIndex = 0;
                }

                // The first fragmentation level is an empty string. EMOptimizer gets only that
                // entry and LM; every other module gets six entries.
                if (cmbFragLevel.Properties.Items.Count == 0)
                {
                    cmbFragLevel.Properties.Items.Clear();
                    var selCondFragIndex = cmbFragLevel.Properties.Items.Add("");
                    if (_app.Module != XGSLabModule.EMOptimizer)
                    {
                        selCondFragIndex = cmbFragLevel.Properties.Items.Add(_app.Translator.Translate(XglTexts.RK));
                        selCondFragIndex = cmbFragLevel.Properties.Items.Add(_app.Translator.Translate(XglTexts.SK));
                        selCondFragIndex = cmbFragLevel.Properties.Items.Add(_app.Translator.Translate(XglTexts.DL));
                        selCondFragIndex = cmbFragLevel.Properties.Items.Add(_app.Translator.Translate(XglTexts.AM));
                        selCondFragIndex = cmbFragLevel.Properties.Items.Add(_app.Translator.Translate(XglTexts.LM));
                    }
                    else
                    {
                        selCondFragIndex = cmbFragLevel.Properties.Items.Add(_app.Translator.Translate(XglTexts.LM));
                    }
                }

                if (cmbOrderTyp.Properties.Items.Count == 0)
                {
                    var curOrderType = cmbOrderTyp.Properties.Items.Add(_app.Translator.Translate(XglTexts.RJ));
                    curOrderType = cmbOrderTyp.Properties.Items.Add(_app.Translator.Translate(XglTexts.VN));
                }

                // The selection is reset to the first order type on every call, even when the
                // items already existed.
                cmbOrderTyp.SelectedIndex = 0;

                if (cmbOrderTypEMagnForces.Properties.Items.Count == 0)
                {
                    var curOrderType = cmbOrderTypEMagnForces.Properties.Items.Add(_app.Translator.Translate(XglTexts.RJ));
                    curOrderType = cmbOrderTypEMagnForces.Properties.Items.Add(_app.Translator.Translate(XglTexts.VN));
                }

                cmbOrderTypEMagnForces.SelectedIndex = 0;

                // Items are matched by comparing Value.ToString() with the enum names. For the MF
                // item, spaces in the translated description are replaced with underscores.
                foreach (CheckedListBoxItem checkedListBoxItem in cmbNetsTypeValues.Properties.Items)
                {
                    if (checkedListBoxItem.Value.ToString() == (NetsTypeValues.TSV).ToString())
                    {
                        checkedListBoxItem.Description = _app.Translator.Translate(XglTexts.MC);
                    }
                    if (checkedListBoxItem.Value.ToString() == (NetsTypeValues.EF).ToString())
                    {
                        checkedListBoxItem.Description = _app.Translator.Translate(XglTexts.XC);
                    }
                    if (checkedListBoxItem.Value.ToString() == (NetsTypeValues.MF).ToString())
                    {
                        checkedListBoxItem.Description = _app.Translator.Translate(XglTexts.MFNetDescription).Replace(' ', '_');
                    }
                }

                // Clearing the list first means each call leaves exactly the three names, in the
                // order TSV, EF, MF.
                _app.of.Clear();
                _app.of.Add((NetsTypeValues.TSV).ToString());
                _app.of.Add((NetsTypeValues.EF).ToString());
                _app.of.Add((NetsTypeValues.MF).ToString());

                // The items are cleared here and refilled with two entries further down, so each
                // call leaves exactly those two.
                cmbUseGlobalFragm.Properties.Items.Clear();

                cmbUseGlobalFragm.SelectedIndex = 0;

                //Multi Load
                for (int i = 0; i <= 26; i++)
                    _app.MultiLoadIndexes?.Add(i.ToString());

                (cmbResFromConductor.Properties as RepositoryItem).DisplayFormat.FormatString = XglTexts.DIC;
                (cmbResToConductor.Properties as RepositoryItem).DisplayFormat.FormatString = XglTexts.DIC;

                // Both check boxes are restored from the saved user settings.
                chkShowSymb.Checked = Settings.Default.ShowSymb;
                chkShowMaxMin.Checked = Settings.Default.ShowDistribMaxMin;

                PopulateLibCombo();

                // Each area page gets the same pair of translated entries. cmbUseGlobalFragm gets
                // one translated entry and one untranslated one.
                ComboHelper.Fill(cmbLinLogEFArea, _app.Translator.Translate(XglTexts.WB), _app.Translator.Translate(XglTexts.HQ));
                ComboHelper.Fill(cmbLinLogMFArea, _app.Translator.Translate(XglTexts.WB), _app.Translator.Translate(XglTexts.HQ));
                ComboHelper.Fill(cmbLinLogTSVArea, _app.Translator.Translate(XglTexts.WB), _app.Translator.Translate(XglTexts.HQ));
                ComboHelper.Fill(cmbUseGlobalFragm, _app.Translator.Translate(XglTexts.OF), XglTexts.TH);

                // Shield method and part selection lists are built only for EMOptimizer. The
                // shield reference list below is built only for EMCalcolator.
                if (_app.Module == XGSLabModule.EMOptimizer)
                {
                    PopulateShieldsMethod();
                    PopulateShieldingPartSelection();
                }
                    

                if (_app.Module == XGSLabModule.EMCalcolator)
                {
                    PopulateShieldAReference();
                }


                InitXglButtons();



                // Page enabling runs last, once every combo and binding has been set.
                PageEnabling();

            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

		/// <summary>
		/// Sends a Remove through the shared handler with a null sender. Nothing is removed unless
		/// item is a PpvAc.
		/// </summary>
		public void RemoveAcFromPanel(object item, XGSLabGlobals.Enums.EnumPPRes currEnum)
		{
			lkpNameAcXYZ_OnButtonClick(null, AcRecordAction.Remove, item, currEnum);
		}

		/// <summary>
		/// Does nothing while the panel is hidden. The enum chooses the page and record list, the
		/// action chooses the work, and every path that reaches the end saves and then refreshes
		/// with the page name, for example "AreaMF" for EnumPPRes.MF.
		/// </summary>
		private void lkpNameAcXYZ_OnButtonClick(object sender, AcRecordAction action, object item, XGSLabGlobals.Enums.EnumPPRes currEnum)
		{
			if (!this.Visible)
				return;

			// The snap length is converted with the flag !UseMetric before it is passed to every
			// record initialisation below.
			var snapVal = UnitConverter.ConvertLength(PrjVar.Snap, !_app.Settings.UseMetric);

			// The Add branch writes to this editor, so it must be a NameLookUpEdit; the Remove path
			// called from RemoveAcFromPanel passes a null sender.
			var lkpEdit = sender as NameLookUpEdit;
			XGSLabGlobals.Enums.EnumPPRes currEnumSel = currEnum;

			// Null, VSV, WKD, pR and any other value fall back to the TSV page and the TSV record
			// list.
			PanelPages selType = PanelPages.AreaTSV;
			List<PpvAc> recordList = _acRecordsTSV;
			switch (currEnumSel)
			{
				case XGSLabGlobals.Enums.EnumPPRes.TSV:
					selType = PanelPages.AreaTSV;
					recordList = _acRecordsTSV;
					break;
				case XGSLabGlobals.Enums.EnumPPRes.MF:
					selType = PanelPages.AreaMF;
					recordList = _acRecordsMF;
					break;
				case XGSLabGlobals.Enums.EnumPPRes.EF:
					selType = PanelPages.AreaEF;
					recordList = _acRecordsEF;
					break;
				case XGSLabGlobals.Enums.EnumPPRes.Null:
					break;
				case XGSLabGlobals.Enums.EnumPPRes.VSV:
					break;
				case XGSLabGlobals.Enums.EnumPPRes.WKD:
					break;
				case XGSLabGlobals.Enums.EnumPPRes.pR:
					break;
				default:
					break;
			}

			switch (action)
			{
				// A null name returns before anything is saved or refreshed. A duplicate name only
				// raises a warning; the record is still created.
				case AcRecordAction.Add:
					string nameAdd = item as string;

					if (nameAdd == null)
						return;
					var nmAac = _app.Project.ctx.PpvAc.Local.Any(p => p.Name == nameAdd);
					if (nmAac)
						Notifier.Warning(_app.Translator.Translate(XglTexts.VC));

					
					PpvAc addRecord = PpvAcFactory.Create(_app.Project.ctx, 1, nameAdd, (int)currEnum, true);

					// CondsDiag is created on first use and then reused by every later add, remove
					// and clear.
					if (PrjVar.CondsDiag == null)
						PrjVar.CondsDiag = A.YB.ksw(_app);

					// The new record is initialised against the current selection, _currPpvAc. The
					// empty placeholder records created below pass null instead.
					addRecord.CheckAndInitRecord(currEnum, PrjVar, snapVal, _currPpvAc);                    

					var m = _app.Translator.Translate(XglTexts.CD) + addRecord.Name + XglTexts.BERC;                   

					// Points the editor at the last position among records whose PvId is 1. For
					// example, with three such records, EditValue becomes 2.
					lkpEdit.EditValue = _app.Project.ctx.PpvAc.Local.Count(p => p.PvId != null && p.PvId.Value == 1) - 1;

					break;
				// A record is deleted only when its PvaId appears in the list for the current
				// page, so a record from another page is left alone. It is removed, saved,
				// announced, and removed from the post-processing names.
				case AcRecordAction.Remove:
					var recordRemove = item as PpvAc;
					if (recordRemove == null)
						return;

					var nameRecordRemove = recordRemove.Name;
					if (recordList.Any(p => p.PvaId != null && p.PvaId == recordRemove.PvaId))
					{
						var  statusRemove = _app.Project.ctx.PpvAc.Local.Remove(recordRemove);
						SaveChanges();
						var d = _app.Translator.Translate(XglTexts.OC);
						Notifier.Status(nameRecordRemove + XglTexts.EBC + d);
						_app.PostPro.delAcRecordName(currEnum, nameRecordRemove);
					}

					// When no record with PvId 1 is left, an empty-named record is created so that
					// one always remains.
					if (!_app.Project.ctx.PpvAc.Local.Any(p => p.PvId != null &&p.PvId.Value == 1))
					{
						PpvAc addRecordEmpty = PpvAcFactory.Create(_app.Project.ctx, 1, "", (int)currEnum, true);
						if (PrjVar.CondsDiag == null)
							PrjVar.CondsDiag = A.YB.ksw(_app);
						addRecordEmpty.CheckAndInitRecord(currEnum, PrjVar, snapVal, null);
					}



					break;

				// An empty list ends the Clear action at once. Otherwise each record's PpvCb
				// collection is emptied before the records are removed, and an empty placeholder
				// record is then added.
				case AcRecordAction.Clear:
					if (!recordList.Any())
						break;
					recordList.ForEach((x) => { x.PpvCb.Clear(); });
					var removeStatus = _app.Project.ctx.PpvAc.RemoveRange(recordList);
					SaveChanges();

					PpvAc addRecordEmpty_2 = PpvAcFactory.Create(_app.Project.ctx, 1, "", (int)currEnum, true);
					if (PrjVar.CondsDiag == null)
						PrjVar.CondsDiag = A.YB.ksw(_app);
					addRecordEmpty_2.CheckAndInitRecord(currEnum, PrjVar, snapVal, null);

					break;
				default:
					break;
			}

			// This save runs after every branch that reaches it, including Remove and Clear, which
			// have already saved once.
			SaveChanges();

			Panel_OnRefreshGui(null, new PropertyChangedEventArgs(selType.ToString()));
		}

		/// <summary>
		/// Does nothing while the panel is hidden. A negative ItemIndex, meaning nothing is
		/// selected, is treated as 0, so the chosen list must hold at least one record. Enum values
		/// other than TSV, MF and EF keep _currPpvAc and refresh the AreaTSV page.
		/// </summary>
		private void lkpNameAcXYZ_OnEditValueChanged(object sender, XGSLabGlobals.Enums.EnumPPRes currEnum)
		{
			if (!this.Visible)
				return;
			var lkpEdit = sender as DevExpress.XtraEditors.LookUpEdit;
			PanelPages selType = PanelPages.AreaTSV;
			// The selection is refreshed from the app before the current record is chosen.
			AcSelection.Refresh(_app);
			int index = lkpEdit.ItemIndex < 0 ? 0 : lkpEdit.ItemIndex;
			switch (currEnum)
			{
				case XGSLabGlobals.Enums.EnumPPRes.TSV:
					_currPpvAc = _acRecordsTSV[index];
					selType = PanelPages.AreaTSV;
					break;
				case XGSLabGlobals.Enums.EnumPPRes.MF:
					_currPpvAc = _acRecordsMF[index];
					selType = PanelPages.AreaMF;
					break;
				case XGSLabGlobals.Enums.EnumPPRes.EF:
					_currPpvAc = _acRecordsEF[index];
					selType = PanelPages.AreaEF;
					break;
				case XGSLabGlobals.Enums.EnumPPRes.Null:
					break;
				case XGSLabGlobals.Enums.EnumPPRes.VSV:
					break;
				case XGSLabGlobals.Enums.EnumPPRes.WKD:
					break;
				case XGSLabGlobals.Enums.EnumPPRes.pR:
					break;
				default:
					break;
			}

			Panel_OnRefreshGui(null, new PropertyChangedEventArgs(selType.ToString()));
		}
		#endregion Methods

		/// <summary>The panel's notices: warnings in a message box, status lines in the main window's Messages panel.</summary>
		private static class Notifier
		{
			public static void Warning(string text) => MessageHelper.ShowWarning(text);

			/// <summary>
			/// When the main window has no Messages panel, the null-conditional call drops the
			/// status line without an error.
			/// </summary>
			public static void Status(string text) => A.MainWindow.Messages?.O(A.MessageKind.Info, "", text, false);
		}
	}
}
