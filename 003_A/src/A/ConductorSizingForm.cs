/*
 * Sizes a conductor cross section from fault currents, clearing times and material constants,
 * offering two input panels: one driven by K, Beta and initial/final temperatures, the other by
 * TCAP, Alpha r, Rho r, ambient/maximum temperatures and K0. ShowPanel(Standard) makes one panel
 * visible, sets its title and binds that panel's material lookup to the matching constants table.
 * The public Load_Form() then refills whichever panel is visible from the project's CSResults row.
 * A Calculate button reads the fields, writes them and the result A back to that row, marks the
 * calculation done and saves the project. Choosing a material copies its library constants into
 * the fields, and one shared Validating handler enforces the numeric ranges.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
	public class ConductorSizingForm : CD
	{
		private IContainer components;
		private ToolTip toolTip;
		/// <summary>
		/// Design-time source for luMat_85, typed to LibConstantsEN; Load_Form(Standard) replaces
		/// the lookup's DataSource with the context's local binding list.
		/// </summary>
		private BindingSource bindingSourceEN;
		/// <summary>
		/// Design-time source for luMat, typed to LibConstantsIEEE; it is replaced the same way as
		/// bindingSourceEN.
		/// </summary>
		private BindingSource bindingSourceIEEE;

		/// <summary>
		/// Holds the K/Beta/Ti/Tf inputs that CalculateEN reads; its Visible flag also decides
		/// which half of CSResults Load_Form() fills.
		/// </summary>
		private PanelControl panelControl_EN;
		private LabelControl lblStandard;
		private TextEdit txtie_70;
		private TextEdit txttf_70;
		private TextEdit txtik2_70;
		private TextEdit txttc_70;
		private TextEdit txtk_70;
		private LookUpEdit luMat_85;
		private TextEdit txtkk_70;
		private TextEdit txtsec_70;
		private TextEdit txttei_70;
		private TextEdit txttef_70;
		private TextEdit txtRes_70;
		private SimpleButton btnCalCnd_XLP;
		private LabelControl lblie_70;
		private LabelControl lbltf_70;
		private LabelControl lblik2_70;
		private LabelControl lbltc_70;
		private LabelControl lblk_70;
		private LabelControl lblMat_70;
		private LabelControl lblkk_70;
		private LabelControl lblsec_70;
		private LabelControl lbltei_70;
		private LabelControl lbltef_70;
		private LabelControl lblRes_70;

		/// <summary>
		/// Holds the TCAP/Alpha r/Rho r/Ta/Tm/K0 inputs read by btnCalCnd_IEEE_Std_80_2000_Click.
		/// </summary>
		private PanelControl panelControl_IEEE;
		private LabelControl lblDim;
		private TextEdit txtie;
		private TextEdit txttf;
		private TextEdit txtik2;
		private TextEdit txttc;
		private TextEdit txtk;
		private LookUpEdit luMat;
		private TextEdit txttCAP;
		private TextEdit txtaR;
		private TextEdit txtrR;
		private TextEdit txtta;
		private TextEdit txttm;
		private TextEdit txtk0;
		private TextEdit txtRes;
		private SimpleButton btnCalCnd_IEEE_Std_80_2000;
		private LabelControl lblie;
		private LabelControl lbltf;
		private LabelControl lblik2;
		private LabelControl lbltc;
		private LabelControl lblk;
		private LabelControl lblMat;
		private LabelControl lbltCAP;
		private LabelControl lblaR;
		private LabelControl lblrR;
		private LabelControl lblta;
		private LabelControl lbltm;
		private LabelControl lblk0;
		private LabelControl lblRes;

		public ConductorSizingForm() { InitializeComponent(); }
		/// <summary>
		/// The code in this class reaches the project context, language and results through the
		/// inherited diy member.
		/// </summary>
		public ConductorSizingForm(IApplication parent) : base(parent) { InitializeComponent(); }

		/// <summary>
		/// The edit bound checks under the names this window's code uses: ValueChecks's, true (cancel) when the
		/// text is not a number or lies below the minimum / above the maximum, the bound allowed.
		/// </summary>
		private static class GF
		{
			public static bool TXT_ValidatingMin(TextEdit edit, double min) => ValueChecks.XN(edit, min);
			public static bool TXT_ValidatingMax(TextEdit edit, double max) => ValueChecks.NN(edit, max);
			/// <summary>As TXT_ValidatingMin, with the minimum itself not allowed (times and currents that must be positive).</summary>
			public static bool TXT_ValidatingMinExclusive(TextEdit edit, double min) => !double.TryParse(edit.Text, out double value) || value <= min;
		}

		/// <summary>
		/// The log of the failures this window catches and does not show, under the name its code
		/// uses: the program's log trail (StaticLogTrail).
		/// </summary>
		private static class Loggers
		{
			public static class LogContent
			{
				public static void Z(string message) => XGSLabData.db.StaticLogTrail.AddLog(message);
			}
		}

		/// <summary>
		/// The project helpers under the names this window's code uses: R410 reads the project's
		/// CSResults row through part 004's get-or-create reader by the project's id (as the other
		/// naming's EFExtensions.CCSResults does), R040 saves the project (YB.O(app, flag)).
		/// </summary>
		private static class Functions
		{
			public static CSResults R410(IApplication app) => UFX.iw(app.Project.ctx, app.Project.IDProject);
			public static void R040(IApplication app, bool flag) => YB.O(app, flag);
		}

		/// <summary>
		/// DIN, IEEE_Std_80_2000 and EN50522 show panelControl_EN and hide the other panel, while
		/// CENELEC and Other do the reverse. For any other value neither branch runs, so visibility
		/// stays as it was, but Load_Form(standard) still binds the LibConstantsIEEE table through
		/// its else branch.
		/// </summary>
		public void ShowPanel(Standard standard)
		{
			switch (standard)
			{
				case Standard.DIN:
				case Standard.IEEE_Std_80_2000:
				case Standard.EN50522:
					panelControl_EN.Visible = true;
					panelControl_IEEE.Visible = false;
					panelControl_EN.Dock = DockStyle.Fill;
					panelControl_EN.RebuildControlTabIndex();
					if (standard == Standard.DIN) { lblStandard.Text = Com.MT_DIN; }
					if (standard == Standard.IEEE_Std_80_2000) { lblStandard.Text = Com.MT_IEEE; }
					if (standard == Standard.EN50522) { lblStandard.Text = Com.MT_DINSQ; }
					break;
				case Standard.CENELEC:
				case Standard.Other:
					panelControl_EN.Visible = false;
					panelControl_IEEE.Visible = true;
					panelControl_IEEE.Dock = DockStyle.Fill;
					if (standard == Standard.CENELEC) { lblDim.Text = Com.MT_CENELEC; }
					if (standard == Standard.Other) { lblDim.Text = Com.MT_OTHER; }
					panelControl_IEEE.RebuildControlTabIndex();
					break;
			}
			// Only binds the material lookup; the field values come from the public Load_Form(),
			// which needs this visibility to be set first.
			Load_Form(standard);
		}

		/// <summary>
		/// Re-docks and repaints the EN panel when it is visible and the IEEE panel otherwise,
		/// without changing which one is shown.
		/// </summary>
		public void ShowPanel() { Control panel = null; if (panelControl_EN.Visible) { panel = panelControl_EN; } else { panel = panelControl_IEEE; } panel.Dock = DockStyle.Fill; panel.Refresh(); }

		public void Load_Form()
		{
			// Pulls every CSResults row into the context before R410 reads the project's row.
			diy.Project.ctx.CSResults.Load();
			CSResults results = Functions.R410(diy);

			// With no row, the fields keep their current text.
			if (results == null)
				return;
			
			if (panelControl_EN.Visible)
			{
				txtie_70.Text = results.EC_Ie.ToString();
				txttf_70.Text = results.EC_tf.ToString();
				txtik2_70.Text = results.EC_Ik2.ToString();
				txttc_70.Text = results.EC_tc.ToString();
				txtk_70.Text = results.EC_k.ToString();
				// The material is set before the constant fields below, so any lookup handler it
				// fires (see luMat_85_TextChanged) is overwritten by the saved K, Beta and
				// temperatures.
				luMat_85.EditValue = results.EC_Material;
				luMat_85.Refresh();

				txtkk_70.Text = results.EC_kk.ToString();
				txtsec_70.Text = results.EC_b.ToString();
				txttei_70.Text = results.EC_tei.ToString();
				txttef_70.Text = results.EC_tef.ToString();
				// The result is shown rounded to 2 decimals in the Com.R49 format, while the
				// inputs use the default ToString.
				txtRes_70.Text = Math.Round(results.EC_A, 2).ToString(Com.R49);
			}
			else
			{
				txtie.Text = results.EE_Ie.ToString();
				txttf.Text = results.EE_tf.ToString();
				txtik2.Text = results.EE_Ik2.ToString();
				txttc.Text = results.EE_tc.ToString();
				txtk.Text = results.EE_k.ToString();
				luMat.EditValue = results.EE_Material;
				luMat.Refresh();

				txttCAP.Text = results.EE_tcap.ToString();
				txtaR.Text = results.EE_ar.ToString();
				txtrR.Text = results.EE_rr.ToString();
				txtta.Text = results.EE_ta.ToString();
				txttm.Text = results.EE_tm.ToString();
				txtk0.Text = results.EE_k0.ToString();
				txtRes.Text = Math.Round(results.EE_A, 2).ToString(Com.R49);
			}
		}

		/// <summary>
		/// Reads every IEEE-panel field into the project's CSResults row, computes the cross
		/// section A and saves it. A null material makes the (int) unboxing throw. That exception,
		/// like any other failure here, is logged with Com.MT_CalcErr, and nothing is saved.
		/// </summary>
		private void btnCalCnd_IEEE_Std_80_2000_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Cleared first so that a failed calculation leaves the result box empty instead
				// of showing an old value.
				txtRes.Text = "";
				CSResults results = Functions.R410(diy);

				results.EE_Material = (int)luMat.EditValue;
				results.EE_Ie = ReadDouble(txtie.Text);
				results.EE_tf = ReadDouble(txttf.Text);
				results.EE_Ik2 = ReadDouble(txtik2.Text);
				results.EE_tc = ReadDouble(txttc.Text);
				results.EE_k = ReadDouble(txtk.Text);
				results.EE_tcap = ReadDouble(txttCAP.Text);
				results.EE_ar = ReadDouble(txtaR.Text);
				results.EE_rr = ReadDouble(txtrR.Text);
				results.EE_ta = ReadDouble(txtta.Text);
				results.EE_tm = ReadDouble(txttm.Text);
				results.EE_k0 = ReadDouble(txtk0.Text);
				// Im, t and A are reset so that no earlier values survive if a later step fails.
				results.EE_Im = 0;
				results.EE_t = 0;
				results.EE_A = 0;

				// The larger of Ie·√tf and Ik2·√tc decides the current and time. Example: Ie=10,
				// tf=1 gives 10, and Ik2=8, tc=4 gives 16, so Ik2 and tc are used. A tie takes the
				// else branch.
				if (results.EE_Ie * Math.Sqrt(results.EE_tf) < results.EE_Ik2 * Math.Sqrt(results.EE_tc))
				{
					// In this panel only, the current times k is divided by 1000; with Ik2=8 and
					// k=1, Im=0.008.
					results.EE_Im = results.EE_Ik2 * results.EE_k / 1000;
					results.EE_t = results.EE_tc;
				}
				else
				{
					results.EE_Im = results.EE_Ie * results.EE_k / 1000;
					results.EE_t = results.EE_tf;
				}

				// A = Im / √(TCAP·10⁻⁴/(t·αr·ρr) · ln((K0+Tm)/(K0+Ta))). Example: if the product
				// under the root is 4, A = Im/2. A zero t·αr·ρr or K0+Ta gives A=0 rather than a
				// division by zero. A negative log or root argument produces NaN rather than an
				// exception.
				if ((results.EE_t * results.EE_ar * results.EE_rr) != 0d && (results.EE_k0 + results.EE_ta) != 0d)
					results.EE_A = results.EE_Im / Math.Sqrt(results.EE_tcap * Math.Pow(10, -4) / (results.EE_t * results.EE_ar * results.EE_rr) * Math.Log((results.EE_k0 + results.EE_tm) / (results.EE_k0 + results.EE_ta)));
				else
					results.EE_A = 0;

				txtRes.Text = Math.Round(results.EE_A, 2).ToString(Com.R49);

				// The computed row is handed to diy.rg and flagged as calculated before R040 saves
				// the project.
				diy.rg = results;
				diy.Calc.Calculated_CS = true;

				Functions.R040(diy, false);
			}
			catch (Exception ex)
			{
				Loggers.LogContent.Z(Com.MT_CalcErr + ex.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The EN-panel counterpart of the IEEE calculation, run by btnCalCnd_XLP_Click. A null
		/// material is stored as 0 instead of throwing.
		/// </summary>
		private void CalculateEN()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				txtRes_70.Text = "";
				
				CSResults results = Functions.R410(diy);
				results.EC_Material = (int?)(luMat_85.EditValue ?? 0);
				results.EC_Ie = ReadDouble(txtie_70.Text);

				// A zero or unparsable Ie (ReadDouble gives 0) stops the calculation. Material and
				// Ie are already written to the row, but nothing is saved and the result stays
				// blank; finally still restores the cursor.
				if (results.EC_Ie == 0)
					return;

				results.EC_tf = ReadDouble(txttf_70.Text);
				results.EC_Ik2 = ReadDouble(txtik2_70.Text);

				// The same early stop applies to Ik2, after tf and Ik2 have been written to the
				// row.
				if (results.EC_Ik2 == 0)
					return;

				results.EC_tc = ReadDouble(txttc_70.Text);
				results.EC_k = ReadDouble(txtk_70.Text);
				results.EC_kk = ReadDouble(txtkk_70.Text);
				results.EC_b = ReadDouble(txtsec_70.Text);
				results.EC_tei = ReadDouble(txttei_70.Text);
				results.EC_tef = ReadDouble(txttef_70.Text);
				results.EC_Im = 0;
				results.EC_t = 0;
				results.EC_A = 0;

				if (results.EC_Ie * Math.Sqrt(results.EC_tf) < results.EC_Ik2 * Math.Sqrt(results.EC_tc))
				{
					// Unlike the IEEE branch, there is no division by 1000 here; Ik2=1000 with k=1
					// gives Im=1000.
					results.EC_Im = results.EC_Ik2 * results.EC_k;
					results.EC_t = results.EC_tc;
				} 
				else
				{
					results.EC_Im = results.EC_Ie * results.EC_k;
					results.EC_t = results.EC_tf;
				}

				// A = Im/K · √(t / ln((Tf+β)/(Ti+β))). Example: Im=1000, K=100, and t over the log
				// term equal to 4 give 10·2 = 20. A zero K or Ti+β gives A=0.
				if (results.EC_kk != 0 && (results.EC_tei + results.EC_b) != 0)
					results.EC_A = results.EC_Im / results.EC_kk * Math.Sqrt(results.EC_t / Math.Log((results.EC_tef + results.EC_b) / (results.EC_tei + results.EC_b)));
				else
					results.EC_A = 0;

				txtRes_70.Text = Math.Round(results.EC_A, 2).ToString(Com.R49);

				diy.rg = results;
				diy.Calc.Calculated_CS = true;

				Functions.R040(diy, false);
			}
			catch (Exception ex)
			{
				Loggers.LogContent.Z(Com.MT_CalcErr + ex.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// The EN table feeds the lookup for the first three standards and the IEEE table for every
		/// other value. ToBindingList keeps the lookup tied to the set's Local collection. Failures
		/// are logged with a "Load_Form: " prefix and leave the lookup unbound.
		/// </summary>
		private void Load_Form(Standard iStd)
		{
			try
			{
				if (iStd == Standard.DIN || iStd == Standard.IEEE_Std_80_2000 || iStd == Standard.EN50522)
				{
					diy.Project.ctx.LibConstantsEN.Load();
					luMat_85.Properties.DataSource = diy.Project.ctx.LibConstantsEN.Local.ToBindingList();
				}
				else
				{
					diy.Project.ctx.LibConstantsIEEE.Load();
					luMat.Properties.DataSource = diy.Project.ctx.LibConstantsIEEE.Local.ToBindingList();
				}
			}
			catch (Exception ex)
			{
				Loggers.LogContent.Z("Load_Form: " + ex.Message);
			}
		}

		#region double misc
		/// <summary>
		/// Text that float.TryParse rejects (empty, letters) yields 0 and logs the translated
		/// Com.R358 message. Accepted text is then reparsed as a double, so full double precision
		/// is kept. Both parses use the current culture.
		/// </summary>
		private double ReadDouble(string text)
		{
			double value;

			if (!float.TryParse(text, out float parsed))
			{
				value = 0;
				Loggers.LogContent.Z(diy.Language.Translate(Com.R358));
				return value;
			}
				
			value = double.Parse(text);
			return value;
		}

		private void btnCalCnd_XLP_Click(object sender, EventArgs e)
		{
			CalculateEN();
		}
		#endregion
		#region lookup
		/// <summary>
		/// Copies the chosen EN material's K, Beta, ambient and maximum temperatures into the K,
		/// Beta, Ti and Tf fields. A null value or an unknown ID leaves the fields unchanged.
		/// SingleOrDefault queries the set by ID; a bad cast or a duplicate ID throws and is
		/// logged.
		/// </summary>
		private void luMat_85_CloseUp(object sender, CloseUpEventArgs e)
		{
			try
			{
				if (e.Value == null)
					return;
				
				LibConstantsEN constants = diy.Project.ctx.LibConstantsEN.SingleOrDefault(x => x.ID == (int)e.Value);

				if (constants == null)
					return;
				
				txtkk_70.Text = constants.K.ToString();
				txtsec_70.Text = constants.Beta.ToString();
				txttei_70.Text = constants.Tambient.ToString();
				txttef_70.Text = constants.Tmax.ToString();
			}
			catch (Exception ex)
			{
				Loggers.LogContent.Z("luMat_85_CloseUp: " + ex.Message);
			}
		}
		/// <summary>
		/// The IEEE counterpart: copies TCAP, AlphaTr, RhoTr, Tambient, Tmax and K0 into their six
		/// fields, with the same null and missing-ID handling.
		/// </summary>
		private void luMat_145_CloseUp(object sender, CloseUpEventArgs e)
		{
			try
			{
				if (e.Value == null)
					return;
				
				LibConstantsIEEE constants = diy.Project.ctx.LibConstantsIEEE.SingleOrDefault(x => x.ID == (int)e.Value);

				if (constants == null)
					return;
				
				txttCAP.Text = constants.TCAP.ToString();
				txtaR.Text = constants.AlphaTr.ToString();
				txtrR.Text = constants.RhoTr.ToString();
				txtta.Text = constants.Tambient.ToString();
				txttm.Text = constants.Tmax.ToString();
				txtk0.Text = constants.K0.ToString();
			}
			catch (Exception ex)
			{
				Loggers.LogContent.Z("luMat_145_CloseUp: " + ex.Message);
			}
		}
		#endregion

		/// <summary>
		/// Passes the whole form to diy.Language on Load to translate its texts.
		/// </summary>
		private void frmInputValues_Load(object sender, EventArgs e)
		{
			diy.Language.Translate(this);
		}

		#region lookup EN
		/// <summary>
		/// Wired to luMat_85's CloseUp and simply forwards to the EN constants copy.
		/// </summary>
		private void luMat_70_CloseUp(object sender, CloseUpEventArgs e)
		{
			luMat_85_CloseUp(sender, e);
		}
		#endregion

		private void luMat_CloseUp(object sender, CloseUpEventArgs e)
		{
			luMat_145_CloseUp(sender, e);
		}

		/// <summary>
		/// Enter applies the current selection's constants without the dropdown having to close, by
		/// building CloseUpEventArgs from EditValue.
		/// </summary>
		private void luMat_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				luMat_145_CloseUp(sender, new CloseUpEventArgs(((LookUpEdit)sender).EditValue));
		}

		private void luMat_70_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				luMat_85_CloseUp(sender, new CloseUpEventArgs(((LookUpEdit)sender).EditValue));
		}

		/// <summary>
		/// Every text change also reapplies the constants, so typing or programmatic EditValue
		/// changes refresh the fields.
		/// </summary>
		private void luMat_85_TextChanged(object sender, EventArgs e)
		{
			luMat_85_CloseUp(sender, new CloseUpEventArgs(((LookUpEdit)sender).EditValue));
		}

		private void luMat_TextChanged(object sender, EventArgs e)
		{
			luMat_145_CloseUp(sender, new CloseUpEventArgs(((LookUpEdit)sender).EditValue));
		}

		/// <summary>
		/// The InvalidValue handlers only supply the translated error text shown when
		/// txtie_Validating cancels. The tf and tc fields share R253, and the temperature fields
		/// share R255.
		/// </summary>
		private void txtie_70_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R250);
		}

		private void txttf_70_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R253);
		}

		private void txtik2_70_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R254);
		}

		private void txttc_70_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R253);
		}

		private void txtk_70_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate("Value must be between 0 and 1");
		}

		private void txttei_70_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R255);
		}

		private void txttef_70_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R255);
		}

		private void txtie_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R250);
		}

		private void txttf_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R253);
		}

		private void txtik2_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R254);
		}

		private void txttc_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R253);
		}

		private void txtk_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate("Value must be between 0 and 1");
		}

		private void txttm_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R255);
		}

		private void txtta_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = diy.Language.Translate(Com.R255);
		}

		/// <summary>
		/// Shared Validating handler that picks rules by the control's Name, so those names must
		/// stay equal to the field names used with nameof. The rules are: tf from 0 to 5, Ie at
		/// least 0, Ik2 above 0, k from 0 to 1, and the temperature fields above 0. For example,
		/// k="1.2" fails the maximum check. tc edits are wired here, but no branch matches them, so
		/// they are always accepted.
		/// </summary>
		private void txtie_Validating(object sender, CancelEventArgs e)
		{
			if (sender is TextEdit edit)
			{
				if (edit.Name == nameof(txttf_70) || edit.Name == nameof(txttf))
				{
					// The maximum check runs first, and the minimum check runs only if it passes,
					// so a value must satisfy both bounds.
					e.Cancel = GF.TXT_ValidatingMax(edit, 5);
					if (!e.Cancel) { e.Cancel = GF.TXT_ValidatingMin(edit, 0); }
				}
				if (edit.Name == nameof(txtie_70) || edit.Name == nameof(txtie))
				{
					e.Cancel = GF.TXT_ValidatingMin(edit, 0);
				}
				if (edit.Name == nameof(txtik2_70) || edit.Name == nameof(txtik2))
				{
					e.Cancel = GF.TXT_ValidatingMinExclusive(edit, 0);
				}
				if (edit.Name == nameof(txtk) || edit.Name == nameof(txtk_70))
				{
					e.Cancel = GF.TXT_ValidatingMax(edit, 1);
					if (!e.Cancel) { e.Cancel = GF.TXT_ValidatingMin(edit, 0); }
				}
				if (edit.Name == nameof(txttm) || edit.Name == nameof(txtta) || edit.Name == nameof(txttef_70) || edit.Name == nameof(txttei_70))
				{
					e.Cancel = GF.TXT_ValidatingMinExclusive(edit, 0);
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

		#region layout
		/// <summary>
		/// Light-yellow background that marks the editable inputs; the result boxes override it
		/// with white.
		/// </summary>
		private static readonly Color InputBackColor = Color.FromArgb(255, 255, 192);

		/// <summary>
		/// Each call builds a new Font, so every control gets its own instance.
		/// </summary>
		private static Font CreateFont()
		{
			return new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
		}

		/// <summary>
		/// MinimumSize equals the given size, so a docked panel cannot shrink below its designed
		/// layout.
		/// </summary>
		private static void SetupPanel(PanelControl panel, string name, Point location, Size size, int tabIndex, Control[] children)
		{
			panel.AllowTouchScroll = true;
			panel.BorderStyle = BorderStyles.NoBorder;
			panel.Controls.AddRange(children);
			panel.Location = location;
			panel.MinimumSize = size;
			panel.Name = name;
			panel.Size = size;
			panel.TabIndex = tabIndex;
		}

		/// <summary>
		/// All inputs share the column at x=128 and a 70×20 size; only the vertical position and
		/// tab order vary.
		/// </summary>
		private static void SetupInput(TextEdit edit, string name, int top, int tabIndex)
		{
			edit.Location = new Point(128, top);
			edit.Name = name;
			edit.Properties.Appearance.BackColor = InputBackColor;
			edit.Properties.Appearance.Font = CreateFont();
			edit.Properties.Appearance.Options.UseBackColor = true;
			edit.Properties.Appearance.Options.UseFont = true;
			edit.Properties.Appearance.Options.UseTextOptions = true;
			edit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			edit.Size = new Size(70, 20);
			edit.TabIndex = tabIndex;
		}

		/// <summary>
		/// Calls SetupInput first, then overrides the colour and makes the box read-only; reversing
		/// the order would leave it yellow and editable.
		/// </summary>
		private static void SetupResult(TextEdit edit, string name, int top, int tabIndex)
		{
			SetupInput(edit, name, top, tabIndex);
			edit.Properties.Appearance.BackColor = Color.White;
			edit.Properties.ReadOnly = true;
		}

		/// <summary>
		/// Both lookups sit at y=158 with tab index 5. They display the Name column but use ID as
		/// EditValue, which is the value the CloseUp handlers and the Material columns receive. An
		/// empty NullText shows nothing when no material matches.
		/// </summary>
		private static void SetupLookUp(LookUpEdit edit, string name, BindingSource source)
		{
			edit.Location = new Point(128, 158);
			edit.Name = name;
			edit.Properties.Appearance.BackColor = InputBackColor;
			edit.Properties.Appearance.Options.UseBackColor = true;
			edit.Properties.Appearance.Options.UseTextOptions = true;
			edit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			edit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			edit.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Name", "Material") });
			edit.Properties.DataSource = source;
			edit.Properties.DisplayMember = "Name";
			edit.Properties.NullText = "";
			edit.Properties.ValueMember = "ID";
			edit.Size = new Size(70, 20);
			edit.TabIndex = 5;
		}

		private static void SetupLabel(LabelControl label, string name, string text, int left, int top, int tabIndex)
		{
			label.Appearance.Font = CreateFont();
			label.Appearance.Options.UseFont = true;
			label.AutoEllipsis = true;
			label.AutoSizeMode = LabelAutoSizeMode.None;
			label.Location = new Point(left, top);
			label.Name = name;
			label.Size = new Size(100, 20);
			label.TabIndex = tabIndex;
			label.Text = text;
		}

		/// <summary>
		/// Fixed at (21,134); both panels use it only for their "k" label.
		/// </summary>
		private static void SetupSymbolLabel(LabelControl label, string name, string text, int tabIndex)
		{
			label.Appearance.Font = CreateFont();
			label.Appearance.Options.UseFont = true;
			label.Location = new Point(21, 134);
			label.Name = name;
			label.Size = new Size(5, 14);
			label.TabIndex = tabIndex;
			label.Text = text;
		}

		private static void SetupTitle(LabelControl label, string name, string text, int width, int tabIndex)
		{
			label.Appearance.BackColor = Color.Transparent;
			label.Appearance.Options.UseBackColor = true;
			label.Location = new Point(21, 6);
			label.Name = name;
			label.Size = new Size(width, 13);
			label.TabIndex = tabIndex;
			label.Text = text;
		}

		private static void SetupButton(SimpleButton button, string name, int top, int tabIndex)
		{
			button.Location = new Point(128, top);
			button.Name = name;
			button.Size = new Size(70, 23);
			button.TabIndex = tabIndex;
			button.Text = "Calculate";
		}

		/// <summary>
		/// Creates the components of both panels, then calls BeginInit on the panels, binding
		/// sources and every edit's Properties and suspends layout. It lays out and wires both
		/// panels and ends initialization in the same order. Both k fields start at "1" before
		/// being placed. Both panels are added to the form, and ShowPanel later decides which one
		/// is visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConductorSizingForm));
			this.toolTip = new ToolTip(this.components);
			this.bindingSourceEN = new BindingSource(this.components);
			this.bindingSourceIEEE = new BindingSource(this.components);

			this.panelControl_EN = new PanelControl();
			this.lblStandard = new LabelControl();
			this.txtie_70 = new TextEdit();
			this.txttf_70 = new TextEdit();
			this.txtik2_70 = new TextEdit();
			this.txttc_70 = new TextEdit();
			this.txtk_70 = new TextEdit();
			this.luMat_85 = new LookUpEdit();
			this.txtkk_70 = new TextEdit();
			this.txtsec_70 = new TextEdit();
			this.txttei_70 = new TextEdit();
			this.txttef_70 = new TextEdit();
			this.txtRes_70 = new TextEdit();
			this.btnCalCnd_XLP = new SimpleButton();
			this.lblie_70 = new LabelControl();
			this.lbltf_70 = new LabelControl();
			this.lblik2_70 = new LabelControl();
			this.lbltc_70 = new LabelControl();
			this.lblk_70 = new LabelControl();
			this.lblMat_70 = new LabelControl();
			this.lblkk_70 = new LabelControl();
			this.lblsec_70 = new LabelControl();
			this.lbltei_70 = new LabelControl();
			this.lbltef_70 = new LabelControl();
			this.lblRes_70 = new LabelControl();

			this.panelControl_IEEE = new PanelControl();
			this.lblDim = new LabelControl();
			this.txtie = new TextEdit();
			this.txttf = new TextEdit();
			this.txtik2 = new TextEdit();
			this.txttc = new TextEdit();
			this.txtk = new TextEdit();
			this.luMat = new LookUpEdit();
			this.txttCAP = new TextEdit();
			this.txtaR = new TextEdit();
			this.txtrR = new TextEdit();
			this.txtta = new TextEdit();
			this.txttm = new TextEdit();
			this.txtk0 = new TextEdit();
			this.txtRes = new TextEdit();
			this.btnCalCnd_IEEE_Std_80_2000 = new SimpleButton();
			this.lblie = new LabelControl();
			this.lbltf = new LabelControl();
			this.lblik2 = new LabelControl();
			this.lbltc = new LabelControl();
			this.lblk = new LabelControl();
			this.lblMat = new LabelControl();
			this.lbltCAP = new LabelControl();
			this.lblaR = new LabelControl();
			this.lblrR = new LabelControl();
			this.lblta = new LabelControl();
			this.lbltm = new LabelControl();
			this.lblk0 = new LabelControl();
			this.lblRes = new LabelControl();

			BaseEdit[] edits =
			{
				txtRes_70, luMat_85, txttc_70, txttef_70, txtkk_70, txtk_70, txttei_70, txttf_70, txtie_70, txtsec_70, txtik2_70,
				txtRes, luMat, txtk0, txtaR, txtie, txttm, txttCAP, txtik2, txtrR, txttc, txtk, txtta, txttf
			};

			((ISupportInitialize)this.panelControl_EN).BeginInit();
			this.panelControl_EN.SuspendLayout();
			((ISupportInitialize)this.panelControl_IEEE).BeginInit();
			this.panelControl_IEEE.SuspendLayout();
			((ISupportInitialize)this.bindingSourceEN).BeginInit();
			((ISupportInitialize)this.bindingSourceIEEE).BeginInit();
			foreach (BaseEdit edit in edits)
			{
				((ISupportInitialize)edit.Properties).BeginInit();
			}
			this.SuspendLayout();

			// panelControl_EN
			SetupPanel(this.panelControl_EN, "panelControl_EN", new Point(12, 12), new Size(243, 365), 126, new Control[]
			{
				txtRes_70, lblStandard, luMat_85, lblie_70, txttc_70, lblik2_70, lbltef_70, lbltc_70, txttef_70, txtkk_70, lbltei_70, lblRes_70,
				btnCalCnd_XLP, lblsec_70, txtk_70, txttei_70, lbltf_70, lblkk_70, txttf_70, txtie_70, lblk_70, lblMat_70, txtsec_70, txtik2_70
			});

			SetupResult(this.txtRes_70, "txtRes_70", 320, 554);
			SetupTitle(this.lblStandard, "lblStandard", "Standard", 194, 553);

			SetupLookUp(this.luMat_85, "luMat_85", this.bindingSourceEN);
			this.luMat_85.CloseUp += new CloseUpEventHandler(this.luMat_70_CloseUp);
			this.luMat_85.TextChanged += new EventHandler(this.luMat_85_TextChanged);
			this.luMat_85.KeyDown += new KeyEventHandler(this.luMat_70_KeyDown);
			this.bindingSourceEN.DataSource = typeof(LibConstantsEN);

			SetupLabel(this.lblie_70, "lblie_70", "Ie", 21, 27, 516);
			SetupInput(this.txttc_70, "txttc_70", 106, 3);
			this.txttc_70.InvalidValue += new InvalidValueExceptionEventHandler(this.txttc_70_InvalidValue);
			this.txttc_70.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupLabel(this.lblik2_70, "lblik2_70", "Ik2", 21, 79, 517);
			SetupLabel(this.lbltef_70, "lbltef_70", "Tf", 21, 261, 526);
			SetupLabel(this.lbltc_70, "lbltc_70", "tc", 21, 105, 518);
			SetupInput(this.txttef_70, "txttef_70", 262, 9);
			this.txttef_70.InvalidValue += new InvalidValueExceptionEventHandler(this.txttef_70_InvalidValue);
			this.txttef_70.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupInput(this.txtkk_70, "txtkk_70", 184, 6);
			SetupLabel(this.lbltei_70, "lbltei_70", "Ti", 21, 235, 525);
			SetupLabel(this.lblRes_70, "lblRes_70", "A", 21, 320, 519);
			SetupButton(this.btnCalCnd_XLP, "btnCalCnd_XLP", 288, 10);
			this.btnCalCnd_XLP.Click += new EventHandler(this.btnCalCnd_XLP_Click);
			SetupLabel(this.lblsec_70, "lblsec_70", "Beta", 21, 209, 524);
			this.txtk_70.EditValue = "1";
			SetupInput(this.txtk_70, "txtk_70", 132, 4);
			this.txtk_70.InvalidValue += new InvalidValueExceptionEventHandler(this.txtk_70_InvalidValue);
			this.txtk_70.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupInput(this.txttei_70, "txttei_70", 236, 8);
			this.txttei_70.InvalidValue += new InvalidValueExceptionEventHandler(this.txttei_70_InvalidValue);
			this.txttei_70.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupLabel(this.lbltf_70, "lbltf_70", "tf", 21, 53, 520);
			SetupLabel(this.lblkk_70, "lblkk_70", "K", 21, 183, 523);
			SetupInput(this.txttf_70, "txttf_70", 54, 1);
			this.txttf_70.InvalidValue += new InvalidValueExceptionEventHandler(this.txttf_70_InvalidValue);
			this.txttf_70.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupInput(this.txtie_70, "txtie_70", 28, 0);
			this.txtie_70.InvalidValue += new InvalidValueExceptionEventHandler(this.txtie_70_InvalidValue);
			this.txtie_70.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupSymbolLabel(this.lblk_70, "lblk_70", "k", 521);
			SetupLabel(this.lblMat_70, "lblMat_70", "Material", 21, 157, 522);
			SetupInput(this.txtsec_70, "txtsec_70", 210, 7);
			SetupInput(this.txtik2_70, "txtik2_70", 80, 2);
			this.txtik2_70.InvalidValue += new InvalidValueExceptionEventHandler(this.txtik2_70_InvalidValue);
			this.txtik2_70.Validating += new CancelEventHandler(this.txtie_Validating);

			// panelControl_IEEE
			SetupPanel(this.panelControl_IEEE, "panelControl_IEEE", new Point(275, 12), new Size(233, 414), 127, new Control[]
			{
				txtRes, lblDim, luMat, lblie, txtk0, lblik2, lblk0, lbltc, lblRes, lbltm, txtaR, txtie, btnCalCnd_IEEE_Std_80_2000, txttm,
				lbltf, lblta, txttCAP, txtik2, lblk, lblrR, txtrR, txttc, lblaR, txtk, txtta, lblMat, lbltCAP, txttf
			});

			SetupResult(this.txtRes, "txtRes", 369, 555);
			SetupTitle(this.lblDim, "lblDim", "Standard", 93, 552);

			SetupLookUp(this.luMat, "luMat", this.bindingSourceIEEE);
			this.luMat.CloseUp += new CloseUpEventHandler(this.luMat_CloseUp);
			this.luMat.TextChanged += new EventHandler(this.luMat_TextChanged);
			this.luMat.KeyDown += new KeyEventHandler(this.luMat_KeyDown);
			this.bindingSourceIEEE.DataSource = typeof(LibConstantsIEEE);

			SetupLabel(this.lblie, "lblie", "Ie", 21, 27, 526);
			SetupInput(this.txtk0, "txtk0", 314, 11);
			SetupLabel(this.lblik2, "lblik2", "Ik2", 21, 79, 527);
			SetupLabel(this.lblk0, "lblk0", "K0", 21, 313, 538);
			SetupLabel(this.lbltc, "lbltc", "tc", 20, 106, 528);
			SetupLabel(this.lblRes, "lblRes", "A", 21, 369, 529);
			SetupLabel(this.lbltm, "lbltm", "Tm", 21, 287, 537);
			SetupInput(this.txtaR, "txtaR", 210, 7);
			SetupInput(this.txtie, "txtie", 28, 0);
			this.txtie.InvalidValue += new InvalidValueExceptionEventHandler(this.txtie_InvalidValue);
			this.txtie.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupButton(this.btnCalCnd_IEEE_Std_80_2000, "btnCalCnd_IEEE_Std_80_2000", 340, 12);
			this.btnCalCnd_IEEE_Std_80_2000.Click += new EventHandler(this.btnCalCnd_IEEE_Std_80_2000_Click);
			SetupInput(this.txttm, "txttm", 288, 10);
			this.txttm.InvalidValue += new InvalidValueExceptionEventHandler(this.txttm_InvalidValue);
			this.txttm.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupLabel(this.lbltf, "lbltf", "tf", 21, 54, 530);
			SetupLabel(this.lblta, "lblta", "Ta", 21, 261, 536);
			SetupInput(this.txttCAP, "txttCAP", 184, 6);
			SetupInput(this.txtik2, "txtik2", 80, 2);
			this.txtik2.InvalidValue += new InvalidValueExceptionEventHandler(this.txtik2_InvalidValue);
			this.txtik2.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupSymbolLabel(this.lblk, "lblk", "k", 531);
			SetupLabel(this.lblrR, "lblrR", "Rho r", 21, 235, 535);
			SetupInput(this.txtrR, "txtrR", 236, 8);
			SetupInput(this.txttc, "txttc", 106, 3);
			this.txttc.InvalidValue += new InvalidValueExceptionEventHandler(this.txttc_InvalidValue);
			this.txttc.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupLabel(this.lblaR, "lblaR", "Alpha r", 21, 209, 534);
			this.txtk.EditValue = "1";
			SetupInput(this.txtk, "txtk", 132, 4);
			this.txtk.InvalidValue += new InvalidValueExceptionEventHandler(this.txtk_InvalidValue);
			this.txtk.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupInput(this.txtta, "txtta", 262, 9);
			this.txtta.InvalidValue += new InvalidValueExceptionEventHandler(this.txtta_InvalidValue);
			this.txtta.Validating += new CancelEventHandler(this.txtie_Validating);
			SetupLabel(this.lblMat, "lblMat", "Material", 21, 157, 532);
			SetupLabel(this.lbltCAP, "lbltCAP", "TCAP", 21, 183, 533);
			SetupInput(this.txttf, "txttf", 54, 1);
			this.txttf.InvalidValue += new InvalidValueExceptionEventHandler(this.txttf_InvalidValue);
			this.txttf.Validating += new CancelEventHandler(this.txtie_Validating);

			// ConductorSizingForm
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new Size(939, 673);
			this.Controls.Add(this.panelControl_EN);
			this.Controls.Add(this.panelControl_IEEE);
			this.IconOptions.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GD";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Cross section";
			this.Load += new EventHandler(this.frmInputValues_Load);

			((ISupportInitialize)this.panelControl_EN).EndInit();
			this.panelControl_EN.ResumeLayout(false);
			this.panelControl_EN.PerformLayout();
			((ISupportInitialize)this.panelControl_IEEE).EndInit();
			this.panelControl_IEEE.ResumeLayout(false);
			this.panelControl_IEEE.PerformLayout();
			((ISupportInitialize)this.bindingSourceEN).EndInit();
			((ISupportInitialize)this.bindingSourceIEEE).EndInit();
			foreach (BaseEdit edit in edits)
			{
				((ISupportInitialize)edit.Properties).EndInit();
			}
			this.ResumeLayout(false);
		}
		#endregion
	}
}
