/*
 * Refreshes the soil-layer list, saves renamed result aliases to the project database, supplies
 * the error texts shown for invalid editor input, and forwards button clicks. RefreshLayer rebinds
 * the layer combo and, when both plot limits in the soil parameter are still zero, derives them
 * with 5% headroom, saves, and rebinds the panel. SaveZListNames and SaveInjectionPoints copy
 * aliases between the in-memory ZList and GprList results and their rows in _app.Project.ctx, then
 * call SaveChanges. SaveChanges passes any exception to ShowErrorDb, which logs it and shows it in
 * a message box. Most click handlers just pass the sender to NotifyButtonClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XglCadLibrary;
using XGSLab.Controls;

namespace XGSLab.Controls
{
	public partial class ProjectPanelControlEx : XtraUserControl
	{
		/// <summary>
		/// Does nothing when there is no application object or while the scheduler is on.
		/// </summary>
		public void RefreshLayer()
		{
			if (_app == null || _app.Properties.Scheduler.On)
			{
				return;
			}
			List<SoilLayerItems> layerItems = _app.GetSoilLayers();
			SoilParameter soilParameter = _app.GetSoilParameter();
			// Clearing DataSource before assigning the new list makes the assignment a change, so
			// the combo rebinds.
			cmbLayerML.Properties.DataSource = null;
			cmbLayerML.Properties.DataSource = layerItems;
			cmbLayerML.Invalidate();
			cmbLayerML.Focus();
			// With one layer or none, the results group is disabled and no limits are derived. The
			// code below also reads index Count - 2, which needs at least two layers.
			if (layerItems.Count() <= 1)
			{
				A.MainWindow.DetailPanel.ActivateGroupBox(SoilBoxes.Results, false);
				return;
			}
			// Limits are derived only while rhomax and amax are both zero. Once either is set, the
			// results group is disabled and the stored values are kept.
			if (soilParameter.rhomax == 0.0 && soilParameter.amax == 0.0)
			{
				A.MainWindow.DetailPanel.ActivateGroupBox(SoilBoxes.Results, true);
				DbSet<SoilResistivity> soilResistivity = _app.Project.ctx.SoilResistivity;
				// Load pulls this project's resistivity rows into the Local cache, so the next
				// line can filter them in memory. Only enabled measurements count.
				soilResistivity.Where((SoilResistivity i) => i.IDProject == _app.Project.IDProject).Load();
				List<SoilResistivity> resistivities = _app.Project.ctx.SoilResistivity.Local.Where((SoilResistivity i) => i.Enabled).ToList();
				if (resistivities.Count > 0)
				{
					// Example: largest layer Rho_lf 300 and largest enabled Rho 250 give rhomax
					// 315. With three layers, amax takes the z of the layer at index 1, say 5,
					// against the largest enabled a, say 10, giving 10.5.
					soilParameter.rhomax = Math.Max(layerItems.Max((SoilLayerItems i) => i.Rho_lf), resistivities.Max((SoilResistivity i) => i.Rho)) * 1.05;
					soilParameter.amax = Math.Max(layerItems[layerItems.Count - 2].z, resistivities.Max((SoilResistivity i) => i.a)) * 1.05;
				}
				else
				{
					// Without enabled measurements, the limits come from the layers alone.
					soilParameter.rhomax = layerItems.Max((SoilLayerItems i) => i.Rho_lf) * 1.05;
					soilParameter.amax = layerItems[layerItems.Count - 2].z * 1.05;
				}
				// Persists the derived limits, then rebinds the panel so the new values show.
				SaveChanges();
				RefreshBinds(PanelPages.Null);
			}
			else
			{
				A.MainWindow.DetailPanel.ActivateGroupBox(SoilBoxes.Results, false);
			}
		}

		/// <summary>
		/// For each ZList item, copies its alias onto the matching ZItems row, registers the name
		/// through smkNameAdd, and gives the same alias to the GprList result with that IDElement
		/// and to its database row. When the module is 1 nothing is renamed, but the status message
		/// still shows.
		/// </summary>
		public void SaveZListNames()
		{
			List<Conductors> lCd = _app.smkGetCdListAll();
			List<Segments> lSg = _app.smkGetSgListAll();
			GPRItems gprResult = null;
			GPRItems gprDbItem = null;
			ZItems zDbItem = null;
			if (_app.smkGetModule().Module != 1)
			{
				foreach (ZItems oZItem in _app.Results.ZList)
				{
					DbSet<ZItems> zItems = _app.Project.ctx.ZItems;
					// SingleOrDefault allows at most one row per IDElement. A second match throws,
					// and this loop has no catch for it.
					zDbItem = zItems.SingleOrDefault((ZItems i) => i.IDElement == oZItem.IDElement);
					if (zDbItem != null)
					{
						zDbItem.Alias = oZItem.Alias;
					}
					_app.smkNameAdd(lSg, lCd, oZItem.IDElement, oZItem.Alias);
					gprDbItem = null;
					gprResult = _app.Results.GprList.SingleOrDefault((GPRItems i) => i.IDElement == oZItem.IDElement);
					if (gprResult != null)
					{
						// The GPRItems table is searched only when it holds any rows at all.
						if (_app.Project.ctx.GPRItems.Count() > 0)
						{
							DbSet<GPRItems> gPRItems = _app.Project.ctx.GPRItems;
							gprDbItem = gPRItems.SingleOrDefault((GPRItems i) => i.IDElement == oZItem.IDElement);
						}
					}
					if (gprResult != null)
					{
						gprResult.Alias = oZItem.Alias;
					}
					// gprDbItem is declared outside the loop and is reset on each pass, so only
					// the row found for this element is renamed.
					if (gprDbItem != null)
					{
						gprDbItem.Alias = oZItem.Alias;
					}
				}
				// One save after the loop commits all alias changes together.
				SaveChanges();
			}
			_app.Messages.SM(EnumMessageType.Info, EnumDestinationUi.StatusBar, _app.Translator.O(514512), fUseLineString: false);
		}

		/// <summary>
		/// Mirrors SaveZListNames with GprList as the source. Outside module 1 it also registers
		/// each name and renames the matching ZList result and its ZItems row.
		/// </summary>
		public void SaveInjectionPoints()
		{
			List<Conductors> lCd = _app.smkGetCdListAll();
			List<Segments> lSg = _app.smkGetSgListAll();
			ZItems zResult = null;
			GPRItems gprDbItem = null;
			ZItems zDbItem = null;
			if (_app.smkGetModule().Module != 1)
			{
				foreach (GPRItems oGPRItem in _app.Results.GprList)
				{
					DbSet<GPRItems> gPRItems = _app.Project.ctx.GPRItems;
					gprDbItem = gPRItems.SingleOrDefault((GPRItems i) => i.IDElement == oGPRItem.IDElement);
					if (gprDbItem != null)
					{
						gprDbItem.Alias = oGPRItem.Alias;
					}
					_app.smkNameAdd(lSg, lCd, oGPRItem.IDElement, oGPRItem.Alias);
					zDbItem = null;
					zResult = _app.Results.ZList.SingleOrDefault((ZItems i) => i.IDElement == oGPRItem.IDElement);
					if (zResult != null)
					{
						if (_app.Project.ctx.ZItems.Count() > 0)
						{
							DbSet<ZItems> zItems = _app.Project.ctx.ZItems;
							zDbItem = zItems.SingleOrDefault((ZItems i) => i.IDElement == oGPRItem.IDElement);
						}
					}
					if (zResult != null)
					{
						zResult.Alias = oGPRItem.Alias;
					}
					// zDbItem is reset on each pass in the same way as gprDbItem in
					// SaveZListNames.
					if (zDbItem != null)
					{
						zDbItem.Alias = oGPRItem.Alias;
					}
				}
				SaveChanges();
			}
			else
			{
				// In module 1, rows are matched by IDElectrode instead of IDElement. Only GPRItems
				// rows are updated, and neither smkNameAdd nor the ZList is used.
				foreach (GPRItems item in _app.Results.GprList)
				{
					DbSet<GPRItems> gPRItems2 = _app.Project.ctx.GPRItems;
					gprDbItem = gPRItems2.SingleOrDefault((GPRItems i) => i.IDElectrode == item.IDElectrode);
					if (gprDbItem != null)
					{
						gprDbItem.Alias = item.Alias;
					}
				}
				SaveChanges();
			}
			_app.Messages.SM(EnumMessageType.Info, EnumDestinationUi.StatusBar, _app.Translator.O(514535), fUseLineString: false);
		}

		/// <summary>
		/// Both Validating handlers send the check to the shared CustomValidating.
		/// </summary>
		private void txt_Validating(object sender, CancelEventArgs e)
		{
			CustomValidating(sender, e);
		}

		private void txtBwrn_Validating(object sender, CancelEventArgs e)
		{
			CustomValidating(sender, e);
		}

		/// <summary>
		/// Each InvalidValue handler only sets ErrorText, the message the editor shows when its
		/// value is rejected. The texts come from the translator by numeric id.
		/// </summary>
		private void txtFq_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(417421);
		}

		private void txtGap_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(238387);
		}

		private void txtBwrn_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(151664);
		}

		private void txttf_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(268069);
		}

		private void txtro_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(268106);
		}

		/// <summary>
		/// The message is built as base text followed by a bracketed pair of translated bounds.
		/// </summary>
		private void txteps_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(216091) + " [" + _app.Translator.O(185686) + ", " + _app.Translator.O(416761) + "]";
		}

		private void txtSMmom_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(59761);
		}

		private void txtrsh_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(262576);
		}

		private void txths_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(216092) + " [" + _app.Translator.O(440177) + ", " + _app.Translator.O(440229) + "]";
		}

		private void cmbReachDistAc_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(524953);
		}

		private void txtReachDistLc_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(238387);
		}

		private void txtz3d_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			string errorText = _app.Translator.O(238387);
			// In the Zone3 soil model, a second acceptable condition is added after " OR ".
			if (_app.SoilModelZone == EnumSoilZones.Zone3)
			{
				errorText = errorText + " OR " + _app.Translator.O(216247);
			}
			e.ErrorText = errorText;
		}

		private void txtzd_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(393172);
		}

		private void txtxl_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(393172);
		}

		private void txtyl_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(393172);
		}

		private void txtlen_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(393214);
		}

		private void cmbstep_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			// The project scale from ShowProjectScale is appended to the text.
			e.ErrorText = _app.Translator.O(417008) + ShowProjectScale();
		}

		private void txtLen_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(393258);
		}

		private void txtWidth_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(393299);
		}

		private void cmbstepA_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(417021) + ShowProjectScale();
		}

		private void txtDSR_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(514025);
		}

		private void txtz2d_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(527909);
		}

		private void MessageInvalidGenericNotValidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(514025);
		}

		private void MessageInvalidGreaterThan(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(502733);
		}

		private void MessageInvalidAngleRange(object sender, InvalidValueExceptionEventArgs e)
		{
			// The angle bounds -360 and 360 are fixed in the text, not translated.
			e.ErrorText = _app.Translator.O(185686) + " [-360, 360]";
		}

		private void MessageInvalidDouble(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _app.Translator.O(238387);
		}

		/// <summary>
		/// The context formats the exception into a message. The message is logged as an error,
		/// then shown in a message box with carriage returns replaced by " OR " so it reads as one
		/// line.
		/// </summary>
		private void ShowErrorDb(Exception ex)
		{
			string pMess = _app.Project.ctx.ShowErrorDb(ex);
			_app.O(pMess, XGSLabGlobals.Enums.LogType.Error, false);
			_app.Messages.SM(EnumMessageType.Error, EnumDestinationUi.MsgBox, pMess.Replace("\r", " OR "), fUseLineString: false);
		}

		/// <summary>
		/// Saves only when a context exists. Any exception is caught and reported through
		/// ShowErrorDb rather than thrown, so callers go on after a failed save and cannot see that
		/// it failed.
		/// </summary>
		public void SaveChanges()
		{
			try
			{
				if (_app.Project.ctx != null)
				{
					_app.SaveAndRefreshHtml();
				}
			}
			catch (Exception ex)
			{
				ShowErrorDb(ex);
			}
		}

		private void btnSoil1_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void btnSoil2_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void btnSoil3_Click(object sender, EventArgs e)
		{
			// Shows a wait cursor while this click is handled.
			_app.MainWindow.Cursor = Cursors.WaitCursor;
			NotifyButtonClick(sender);
			_app.MainWindow.Cursor = Cursors.Default;
		}

		private void btnSoil4_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void btnSoil7_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void btnSoil5_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void btnLayout2_Click(object sender, EventArgs e)
		{
			// When the colour-by choice in cmbColBy differs from the stored setting, the line
			// colours are refreshed before the click is forwarded. The Smk module uses
			// NotifyButtonClick; any other module uses NotifyButtonClickXgl.
			if (_app.Properties.Gui.SystColBy != (EnumLYColBy)cmbColBy.SelectedIndex)
			{
				_app.Lines.RefreshColors();
			}
			if (_app.Module == XGSLabModule.Smk)
			{
				NotifyButtonClick(sender);
			}
			else
			{
				NotifyButtonClickXgl(sender);
			}
		}

		private void btnZoomExtence_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void btnGssView_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void btnEditLim_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
		}

		private void btnCleanConn_Click(object sender, EventArgs e)
		{
			NotifyButtonClick(sender);
			// Puts the default cursor back after the click is handled.
			_app.MainWindow.Cursor = Cursors.Default;
		}

		private void btnTSV_Click(object sender, EventArgs e)
		{
			try
			{
				NotifyButtonClick(sender);
			}
			catch (Exception ex)
			{
				// Errors from this click are shown as an error message headed with the method name
				// instead of being thrown.
				_app.Messages.SM(EnumMessageType.Error, "Method btnTSV_Click()", ex.Message, fUseLineString: false);
			}
		}

		private void btnLEDParse_Click(object sender, EventArgs e)
		{
		}
	}
}
