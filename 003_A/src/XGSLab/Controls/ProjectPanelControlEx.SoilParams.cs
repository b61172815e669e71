/*
 * Handles the soil, covering, result-view and field-plot controls of the project panel. Handlers
 * read editor values into `_app` and its soil, result and GUI settings, then refresh bindings.
 * SoilParams loads the soil record on first use, subscribes to its changes and binds it; soil
 * changes then pass through SoilParams_PropertyChanged into ActivateAcLcScl, which resets the
 * covering options and saves. After a calculation, soil edits go through rholf_Changing or
 * EditValueChangingSoil. These ask the user to confirm, then flag a recalculation; declining
 * reloads or cancels. The handlers share `_soilParams`, `_soilZones`, `_coveringChanged`,
 * `_oldFocusedControl` and `_initializing`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using PRIROBEXLibrary.Classes;
using XGSLab.Properties;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using VeldaVik;
using DevExpress.XtraEditors.DXErrorProvider;

namespace XGSLab.Controls
{
	public partial class ProjectPanelControlEx : XtraUserControl
	{
		/// <summary>
		/// Runs only with an open project context. Resolves the two reference points from the
		/// aliases typed in the combos before notifying listeners. SingleOrDefault yields null when
		/// no result item has the alias and throws when more than one does.
		/// </summary>
		private void btnViewArgument_Click(object sender, EventArgs e)
		{
			var app = _app;
			GsDataEntities ctx = ((app != null) ? app.Project?.ctx : null);
			if (!(ctx == null))
			{
				this._app.pl = this._app.Results.gef.SingleOrDefault((GPRItems x) => x.Alias == this.cmbRefPtPot.Text);
				this._app.pm = this._app.Results.gef.SingleOrDefault((GPRItems x) => x.Alias == this.cmbRefPtCurr.Text);
				NotifyButtonClick(sender);
			}
		}

		/// <summary>
		/// Performs the same lookup as btnViewArgument_Click; the two differ only in the sender
		/// passed to NotifyButtonClick.
		/// </summary>
		private void btnViewModule_Click(object sender, EventArgs e)
		{
			var app = _app;
			GsDataEntities ctx = ((app != null) ? app.Project?.ctx : null);
			if (!(ctx == null))
			{
				this._app.pl = this._app.Results.gef.SingleOrDefault((GPRItems x) => x.Alias == this.cmbRefPtPot.Text);
				this._app.pm = this._app.Results.gef.SingleOrDefault((GPRItems x) => x.Alias == this.cmbRefPtCurr.Text);
				NotifyButtonClick(sender);
			}
		}

		/// <summary>
		/// Does nothing unless both boxes parse. A negative minimum is reset to 0 in the editor. A
		/// minimum above the maximum raises the maximum to minimum plus 10: min 25 and max 20 give
		/// MaxRTD 35.
		/// </summary>
		private void txtResizeTD_TextChanged(object sender, EventArgs e)
		{
			double maxValue;
			double minValue;
			if (double.TryParse(txtResizeTDmax.Text, out maxValue) && double.TryParse(txtResizeTDmin.Text, out minValue))
			{
				if (minValue < 0.0)
				{
					minValue = 0.0;
					txtResizeTDmin.Value = 0;
					txtResizeTDmin.Refresh();
				}
				if (minValue > maxValue)
				{
					// The new maximum is written to GResults.MaxRTD, not to the editor; the editor
					// is then only refreshed.
					this._app.GResults.MaxRTD = minValue + 10.0;
					txtResizeTDmax.Refresh();
				}
			}
		}

		/// <summary>
		/// Follows the same clamping as txtResizeTD_TextChanged, but writes the raised maximum
		/// straight into the editor as text. For example, min 30 and max 12 become "40".
		/// </summary>
		private void txtResizeTD_EMagnForces_TextChanged(object sender, EventArgs e)
		{
			double maxValue;
			if (double.TryParse(txtResizeTD_EMagnForces.Text, out maxValue))
			{
				double minValue;
				if (double.TryParse(txtResizeTDmin_EMagnForces.Text, out minValue))
				{
					if (minValue < 0.0)
					{
						minValue = 0.0;
						txtResizeTDmin_EMagnForces.Value = 0;
						txtResizeTDmin_EMagnForces.Refresh();
					}
					if (minValue > maxValue)
					{
						txtResizeTD_EMagnForces.Value = (minValue + 10.0).ToString();
						txtResizeTD_EMagnForces.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// A null value or an empty item list always passes. Otherwise the value must equal one of
		/// the listed items, and cancelling keeps focus in the combo.
		/// </summary>
		private void OnlyInList_Validating(object sender, CancelEventArgs e)
		{
			ComboBoxEdit cmbList = (ComboBoxEdit)sender;
			if (cmbList.EditValue == null || cmbList.Properties.Items.Count == 0)
			{
				e.Cancel = false;
			}
			else
			{
				e.Cancel = !cmbList.Properties.Items.Contains(cmbList.EditValue);
			}
		}

		/// <summary>
		/// The CAD view is zoomed to fit before listeners are notified, and entities are selected
		/// only afterwards.
		/// </summary>
		private void btnZoomInCAD_Click(object sender, EventArgs e)
		{
			this._app.MainWindow.EnableEditorAndZoomToFitCAD();
			NotifyButtonClick(sender);
			this._app.MainWindow.SelectEntitiesAndActivateEditor();
		}

		private void chkViewLabels_CheckedChanged(object sender, EventArgs e)
		{
			// Only sets the in-memory setting; nothing here calls Save on it.
			XGSLab.Properties.Settings.Default.LYTexts = chkViewLabels.Checked;
		}

		/// <summary>
		/// Each of the three part toggles sets one flag on NETSResults and redraws the distribution
		/// parameters. With no results loaded, the click is ignored.
		/// </summary>
		private void chkResOnlyModNets_CheckedChanged(object sender, EventArgs e)
		{
			if (_app != null && _app.NETSResults != null)
			{
				_app.NETSResults.Modulus = chkResOnlyModNets.Checked;
				RefreshDistribParams(true);
			}
		}

		private void chkResOnlyRealNets_CheckedChanged(object sender, EventArgs e)
		{
			if (_app != null && _app.NETSResults != null)
			{
				_app.NETSResults.Real = chkResOnlyRealNets.Checked;
				RefreshDistribParams(true);
			}
		}

		private void chkResOnlyImagNets_CheckedChanged(object sender, EventArgs e)
		{
			if (_app != null && _app.NETSResults != null)
			{
				_app.NETSResults.Imaginary = chkResOnlyImagNets.Checked;
				RefreshDistribParams(true);
			}
		}

		/// <summary>
		/// Maps a stored standard code to a combo index. The skin-friction combos map code 7 to
		/// index 5. The enclosure combo maps 8 to 1 and 9 to 2. Other combos use an identity table
		/// holding only the given code. A code missing from the chosen table comes back unchanged,
		/// so code 5 on a skin-friction combo returns 5.
		/// </summary>
		private int Std2SelectedIndex(ComboBoxEdit oCmbEd, int iStd2Int)
		{
			Dictionary<int, int> dicRes = new Dictionary<int, int> { [iStd2Int] = iStd2Int };
			Dictionary<int, int> dicSkinFrictStd2 = new Dictionary<int, int>
			{
				[-1] = -1,
				[0] = 0,
				[1] = 1,
				[2] = 2,
				[3] = 3,
				[4] = 4,
				[7] = 5
			};
			Dictionary<int, int> dicEnclosureStd2 = new Dictionary<int, int>
			{
				[-1] = -1,
				[0] = 0,
				[8] = 1,
				[9] = 2
			};
			if (oCmbEd.Name == "cmbWNIesColCode" || oCmbEd.Name == "cmbSkFrColCode")
			{
				dicRes = dicSkinFrictStd2;
			}
			else if (oCmbEd.Name == "cmbEnclosureColCode")
			{
				dicRes = dicEnclosureStd2;
			}
			if (!dicRes.ContainsKey(iStd2Int))
			{
				return iStd2Int;
			}
			return dicRes[iStd2Int];
		}

		private void btnLoadShieldA_Click(object sender, EventArgs e)
		{
			NotifyButtonClickXgl(sender);
		}

		private void txtLcTsv_Enter(object sender, EventArgs e)
		{
			// Entering the box clears the change flag, so only edits made during this visit count.
			_isChangedLcTsvPar = false;
		}

		private void txtLcEf_Enter(object sender, EventArgs e)
		{
		}

		private void txtSafetyToll_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			// The minimum shown in the message is the floor of the parsed constant, converted per
			// the UseTrueDoubleConversion setting.
			string valueText = Math.Floor(IGShieldTable.StringToDouble("10.0".ToReplace(), !_app.Settings.UseTrueDoubleConversion)).ToString();
			e.ErrorText = _app.Lang.GetString("puResShieldA_valueOutRangeMinMax", "value", "", "min", valueText);
		}

		private void cmbStyleShield_HandleCreated(object sender, EventArgs e)
		{
			if (sender is ComboBoxEdit shieldCombo)
			{
				// The item set depends on the shield calculation method; CalcMethod 1 selects the
				// single-entry list.
				PopulateShieldColCodeCombo(shieldCombo, ShieldParams.CalcMethod == 1);
			}
		}

        private void PopulateShieldColCodeCombo(ComboBoxEdit shieldCombo, bool isErikson = false)
        {
            // The Erikson method offers one fixed entry. Other methods get two entries, the second
            // being the localized value caption.
            if (isErikson)
            {
                WindowsFormsHelper.FillLookUpCombo(shieldCombo, new string[1] { "A1" });
                return;
            }

			string valueColm = _app.Lang.GetString("colmValue");
			string[] colCodeStyle = new string[2] { "Corte", valueColm };
			
            WindowsFormsHelper.FillLookUpCombo(shieldCombo, colCodeStyle);
        }

		/// <summary>
		/// Runs when leaving either resistivity lookup. A null thickness is treated as 0, which
		/// parses, so only non-numeric text blocks the reset. When the covering parameters changed,
		/// the user is reminded and all covering options are disabled and unchecked.
		/// </summary>
		private void cmbrhos_Leave(object sender, EventArgs e)
		{
			if (_app != null && _app.Project != null && _app.Project.ctx != null)
			{
				bool update = false;
				LookUpEdit cmb = (LookUpEdit)sender;
				if (cmb.Name == "cmbrhos")
				{
					update = double.TryParse((txthsU.Value ?? ((object)0)).ToString(), out _);
				}
				else if (cmb.Name == "cmbrhos_layer")
				{
					update = double.TryParse((txths_layer.Value ?? ((object)0)).ToString(), out _);
				}
				if (update && _coveringChanged)
				{
					ChangedSCLReminder();
					_app.CoveringEnabled = false;
					EnableLimitsCovBoxes(false);
					eslblAcScl.Enabled = false;
					chAcovering.Enabled = false;
					chAcovering.Checked = false;
					eslblLcScl.Enabled = false;
					chLcovering.Enabled = false;
					chLcovering.Checked = false;
				}
			}
		}

		/// <summary>
		/// Mirrors cmbrhos_Leave for the two thickness boxes, with the same null-as-zero parsing
		/// and covering reset.
		/// </summary>
		private void txthsU_Leave(object sender, EventArgs e)
		{
			if (_app != null && _app.Project != null && _app.Project.ctx != null)
			{
				bool update = false;
				TextEdit txt = (TextEdit)sender;
				if (txt.Name == "txthsU")
				{
					update = double.TryParse((txthsU.Value ?? ((object)0)).ToString(), out _);
				}
				else if (txt.Name == "txths_layer")
				{
					update = double.TryParse((txths_layer.Value ?? ((object)0)).ToString(), out _);
				}
				if (update && _coveringChanged)
				{
					ChangedSCLReminder();
					_app.CoveringEnabled = false;
					EnableLimitsCovBoxes(false);
					eslblAcScl.Enabled = false;
					chAcovering.Enabled = false;
					chAcovering.Checked = false;
					eslblLcScl.Enabled = false;
					chLcovering.Enabled = false;
					chLcovering.Checked = false;
				}
			}
		}

		/// <summary>
		/// Fills the box when its window handle is created. The value shown is the calculation
		/// error plus its offset, e.g. 0.5 + 0.1 shows 0.6.
		/// </summary>
		private void txtErr_HandleCreated(object sender, EventArgs e)
		{
			txtErr.Value = _app.CalcError + _app.CalcErrorOffset;
			txtErr.Refresh();
		}

		private void txtErrTot_HandleCreated(object sender, EventArgs e)
		{
			txtErrTot.Value = _app.DebugPrj.TotalError;
			txtErrTot.Refresh();
		}

		private void txtDSR_HandleCreated(object sender, EventArgs e)
		{
			txtDSR.Value = _app.Dsr;
			txtDSR.Refresh();
		}

		/// <summary>
		/// Loads the soil record on first access and caches it until `_soilParams` is set to null.
		/// Removing the handler before adding it prevents duplicate subscriptions. When no record
		/// exists, a message is logged and null is returned, and the next access tries again.
		/// </summary>
		private SoilParameter SoilParams
		{
			get
			{
				if (_soilParams == null)
				{
					_soilParams = _app?.GetSoilParameter();
					if (_soilParams != null)
					{
						_soilParams.PropertyChanged -= SoilParams_PropertyChanged;
						_soilParams.PropertyChanged += SoilParams_PropertyChanged;
						bsSoilParameter.DataSource = _soilParams;
						bsSoilParameter.ResetBindings(metadataChanged: false);
					}
					else
					{
						_app?.O("EMPTY SOIL TABLE", false);
					}
				}
				return _soilParams;
			}
		}

		/// <summary>
		/// Ignored in the Ac2DOnLine module. A change to rhoe_hf recomputes the effective values
		/// and sets the status to Processed. Every change resets the covering options and rebinds
		/// the soil page.
		/// </summary>
		private void SoilParams_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.Ac2DOnLine)
			{
				return;
			}
			if (e.PropertyName == "rhoe_hf")
			{
				RefreshSoilEffectiveValues();
				_app.Status.Value = XGSLabStatusEnum.Processed;
			}
			ActivateAcLcScl();
			RefreshBinds(PanelPages.Soil);
		}

		public void RefreshZone()
		{
			// With no `_app`, the test defaults to true, so nothing refreshes.
			bool test = _app?.Properties.Scheduler.On ?? true;
			if (!test)
			{
				_soilZones = _app.GetSoilZones();
				// Clearing DataSource before reassigning it makes the binding source reload even
				// when the list instance is the same.
				bsZoneItem.DataSource = null;
				bsZoneItem.DataSource = _soilZones;
				bsZoneItem.ResetBindings(false);
				// The results group box is active only when more than one zone exists.
				bool multipleZones = _soilZones.Count > 1;
				A.MainWindow.DetailPanel.ActivateGroupBox(SoilBoxes.Results, multipleZones);
			}
		}

		/// <summary>
		/// In single-zone models, covering becomes available when both SoilParams.rhos and hs are
		/// positive; this branch also clears ApplySCL and lc_p_SCL. In multi-zone models it becomes
		/// available when any zone has IntervalB status. Both branches uncheck the covering boxes,
		/// then save, rebind and restore the limits, and clear `_coveringChanged`.
		/// </summary>
		public void ActivateAcLcScl()
		{
			bool coveringEnabled = false;
			if (_app.SoilModelZone != EnumSoilZones.SoilMultiZone)
			{
				var lc = _app.GetPpvLc();
				coveringEnabled = SoilParams.rhos > 0.0 && SoilParams.hs > 0.0;
				eslblAcScl.Enabled = coveringEnabled;
				chAcovering.Enabled = coveringEnabled;
				eslblLcScl.Enabled = coveringEnabled;
				chLcovering.Enabled = coveringEnabled;
				_app.CoveringEnabled = coveringEnabled;
				chAcovering.Checked = false;
				chLcovering.Checked = false;
				_app.Properties.Gui.AcTV.ApplySCL = false;
				lc.lc_p_SCL = false;
			}
			else
			{
				coveringEnabled = _soilZones?.Any((SoilZoneItems item) => item.ZoneStatus == ZoneStatus.IntervalB) == true;
				eslblAcScl.Enabled = coveringEnabled;
				chAcovering.Enabled = coveringEnabled;
				eslblLcScl.Enabled = coveringEnabled;
				chLcovering.Enabled = coveringEnabled;
				_app.CoveringEnabled = coveringEnabled;
				chAcovering.Checked = false;
				chLcovering.Checked = false;
			}
			SaveChanges();
			RefreshBinds(PanelPages.Limits);
			RestoreLimits(true, coveringEnabled);
			_coveringChanged = false;
		}

		/// <summary>
		/// Defaults to the first zone; First throws if there are no zones. Coordinates are shown
		/// with the point translation added, so stored X 5 with TranslationX 100 displays 105. The
		/// zone form is refreshed only when it is open.
		/// </summary>
		public void SoilMZGrpRefresh(SoilZoneItems oZone = null)
		{
			if (oZone == null)
			{
				oZone = _app.GetSoilZones().First();
			}
			txtrholf_zone.Value = oZone.Rhoe_lf;
			txtepsrhf_zone.Value = oZone.Epsre_hf;
			txtrhoeff_zone.Value = oZone.Rhoe_eff;
			txtepsreff_zone.Value = oZone.Epsre_eff;
			txtx_zone.Value = oZone.X + _app.GetPptPointInPoints().TranslationX;
			txty_zone.Value = oZone.Y + _app.GetPptPointInPoints().TranslationY;
			if (_app.SoilModelZone >= EnumSoilZones.SoilMultiZone && FormsHelper.Exists<SoilZonesForm>(_app.MainWindow))
			{
				FormsHelper.GetForm<SoilZonesForm>(_app.MainWindow).RefreshZones();
			}
		}

		/// <summary>
		/// Hidden editors are ignored. If rholf parses and the change is accepted with a positive
		/// value, rhomax becomes 1.1 × rhoe_lf (100 gives 110) and amax becomes 10. The results box
		/// is enabled, and a status below Processed is raised to Processed. Text that does not
		/// parse disables the results box. Exceptions are swallowed.
		/// </summary>
		private void txt_rho_or_epsilon_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!((Control)sender).Visible)
				{
					return;
				}
				object rholf = txtrholf.Value;
				if (rholf == null)
				{
					return;
				}
				double value_rholf;
				if (double.TryParse(txtrholf.Value?.ToString(), out value_rholf))
				{
					if (rholf_Changing(sender, e) && value_rholf > 0.0)
					{
						// Uses the bound rhoe_lf, not the parsed text value.
						SoilParams.rhomax = SoilParams.rhoe_lf * 1.1;
						SoilParams.amax = 10.0;
						ActivateGroupBox(SoilBoxes.Results, true);
						if (_app.Status.Value < XGSLabGlobals.Enums.XGSLabStatusEnum.Processed)
						{
							_app.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.Processed;
						}
					}
				}
				else
				{
					ActivateGroupBox(SoilBoxes.Results, false);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns whether a soil edit takes effect. Senders deps_rhef, txtrhos and txthsU, and the
		/// control stored in `_oldFocusedControl`, skip the prompt and return true; the stored name
		/// is then cleared so the next edit prompts again. No prompt appears while a recalculation
		/// is already requested. During initialization the result is false.
		/// </summary>
		private bool rholf_Changing(object sender, EventArgs e)
		{
			string oWhatest = "";
			bool affect = true;
			oWhatest = (sender as Control).Name;
			if (oWhatest != "deps_rhef" && oWhatest != "txtrhos" && oWhatest != "txthsU" && _oldFocusedControl != oWhatest)
			{
				if (!_app.RecalcRequested)
				{
					if (_app.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.Calculated && !_initializing)
					{
						// Declining stores the control's name, so its next change skips the
						// prompt. It also reloads the soil record, discarding the edit, and
						// returns false.
						affect = MessageHelper.Question(_app.Lang.GetString("qcRefreshingByChangingSoilParams"), "");
						if (!affect)
						{
							_oldFocusedControl = oWhatest;
							// Setting the cache to null makes the SoilParams getter reload and
							// rebind the record from `_app`.
							_soilParams = null;
							var tmpsoil = SoilParams;
							if (oWhatest != "cmbModel")
							{
								(sender as TextEdit).Refresh();
							}
							else
							{
								(sender as ComboBoxEdit).Refresh();
							}
							return affect;
						}
						if (affect)
						{
							// Accepting saves the buffers, flags a recalculation and drops the
							// status. AcQSI returns to ImportedShield; other modules return to
							// ChkData.
							_app.Storage.FillSaveBuffers(false, true);
							_app.Calc.CalcSaved = false;
							_app.RecalcRequested = true;
							if (_app.Module == XGSLabGlobals.Enums.XGSLabModule.AcQSI)
							{
								_app.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.ImportedShield;
							}
							else
							{
								_app.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.ChkData;
							}
							AfterNumericalModeApply();
							_app.UpdateConsoleInfo();
							EnableAndSetDebug(0, 0, false);
						}
					}
					if (_initializing)
					{
						affect = false;
					}
				}
				else if (_oldFocusedControl == oWhatest)
				{
					_oldFocusedControl = "";
				}
			}
			else if (_oldFocusedControl == oWhatest)
			{
				_oldFocusedControl = "";
			}
			return affect;
		}

		private void cmbModel_EditValueChanging(object sender, ChangingEventArgs e)
		{
			EditValueChangingSoil(sender, e);
		}

		private void txtrholf_EditValueChanging(object sender, ChangingEventArgs e)
		{
		}

		private void txtepsrhf_EditValueChanging(object sender, ChangingEventArgs e)
		{
		}

		/// <summary>
		/// Acts only while the soil tab has focus, so changes made in code pass through. After a
		/// calculation it prompts as rholf_Changing does; declining cancels the change and keeps
		/// the old value.
		/// </summary>
		private void EditValueChangingSoil(object sender, ChangingEventArgs e)
		{
			if (!tabS.ContainsFocus)
			{
				return;
			}
			if (_app.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.Calculated && !_initializing)
			{
				if (MessageHelper.Question(_app.Lang.GetString("qcRefreshingByChangingSoilParams"), ""))
				{
					_app.Storage.FillSaveBuffers(false, true);
					_app.Calc.CalcSaved = false;
					_app.RecalcRequested = true;
					_app.Status.Value = ((_app.Module == XGSLabGlobals.Enums.XGSLabModule.AcQSI) ? XGSLabGlobals.Enums.XGSLabStatusEnum.ImportedShield : XGSLabGlobals.Enums.XGSLabStatusEnum.ChkData);
					AfterNumericalModeApply();
					_app.UpdateConsoleInfo();
					EnableAndSetDebug(0, 0, false);
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Null when `_app`, its Properties or its Gui is null.
		/// </summary>
		private A.QRX _panelBindsAcEF
		{
			get
			{
				var app = _app;
				return ((app != null) ? app.Properties?.Gui?.AcEF : null);
			}
		}

		private void PanelBindsAcEF_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "FilterMax":
				case "FilterMin":
					{
						// The plot button is enabled only when neither filter bound is NaN.
						bool filtersSet = !double.IsNaN(_panelBindsAcEF.FilterMax) && !double.IsNaN(_panelBindsAcEF.FilterMin);
						ActivatePlotButtonAcEF(filtersSet);
						break;
					}
				case "Alias1_AcEF":
				case "Alias2_AcEF":
				case "cmbNameAcEF1":
				case "cmbNameAcEF2":
					RefreshAcEFFilters();
					break;
				case "cmbRColCode":
				case "SelectedLayerColCode":
					AcEFChangeColCode();
					break;
				case "chkLinLogXAcEF":
				case "chkLinLogYAcEF":
					SetLinLogAc(EnumPPRes.pprEF);
					break;
			}
		}

		private void ActivatePlotButtonAcEF(bool bEnable = true)
		{
			btnXglAreaEF.Enabled = bEnable;
		}

		private void lkpNameAcEF_OnButtonClick(object sender, AcRecordAction action, object item)
		{
			lkpNameAcXYZ_OnButtonClick(sender, action, item, EnumPPRes.pprEF);
		}

		private void lkpNameAcEF_OnEditValueChanged(object sender, EventArgs e)
		{
			lkpNameAcXYZ_OnEditValueChanged(sender, EnumPPRes.pprEF);
		}

		private void chkOnlyNormalEF_CheckedChanged(object sender, EventArgs e)
		{
			SetEFNormalOnly();
			RefreshMaxrMinrEF_AC();
		}

		private void RefreshAcEFFilters()
		{
			RefreshEFComponentSelection(false);
			RefreshMaxrMinrEF_AC();
		}

		public void RefreshFilteredAreaNamesAcEF()
		{
			// Rebinding is skipped while the scheduler runs or when `_app` is null.
			bool test = _app?.Properties.Scheduler.On ?? true;
			if (!test)
			{
				chkcmbPlotFilterEF_SetBind();
			}
		}

		private void chkcmbPlotFilterEF_SetBind()
		{
			List<string> names = _app.PostPro.ResMultiAcEF.Keys.ToList();
			// The join keeps the EF records, in `_acRecordsEF` order, whose Name matches a key of
			// ResMultiAcEF. Records without a result are dropped.
			List<PpvAc> records = _acRecordsEF.Join(names, (PpvAc record) => record.Name, (string name) => name, (PpvAc record, string layer) => record).ToList();
			// Items, bindings and the old data source are cleared before rebinding, so no stale
			// entries remain. SetEditValue then checks every matched record.
			chkcmbPlotFilterEF.Properties.Items.Clear();
			chkcmbPlotFilterEF.DataBindings.Clear();
			chkcmbPlotFilterEF.Properties.DataSource = null;
			chkcmbPlotFilterEF.Properties.DataSource = new BindingSource(records, "");
			chkcmbPlotFilterEF.SetEditValue(records);
		}
	}
}
