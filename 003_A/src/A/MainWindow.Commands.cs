/*
 * Routes the main window's menu and ribbon commands to the window's handlers. Each command is a
 * key string, compared in turn against GDN.O lookups, and the handlers cover soil setup, network
 * schemes, post-processing runs, graph animations, CSV exports and result loading or saving.
 * Several branches share steps: a status gate before scheme edits, a ZJX check of project, licence
 * and counts before calculations, and closing of sibling graph forms before an animation starts.
 * Data passes between commands through fields on moApp (ok, op, oq, os, pg and others), so a
 * profile or export command works on whatever earlier steps stored there. Every branch runs in one
 * try block whose catch logs the exception message and whose finally restores the wait cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PRIROBEXLibrary.Classes;
using XGSLab;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using VeldaVik;

namespace A
{
	public partial class MainWindow : XtraForm
	{
		/// <summary>
		/// Dispatches one menu command key to its handler; an unmatched key is logged and, whatever
		/// happens, A.WaitCursor.AN() runs once more in the finally block, so it also runs twice on the
		/// unknown-key path.
		/// </summary>
		public void NN(string O)
		{
			// The state object holds this window and, for the network results branch, the loop
			// counter and the cached predicate, so the predicate bound to it shares that counter.
			MainWindow.AS state = new MainWindow.AS();
			state.gwc = this;
			// Every exit from the try still runs the finally block below, including the early
			// returns after a failed check, a refused status gate or an open ImportForm.
			try
			{
				// Keys are compared with ==, an ordinal comparison, so a key that differs only in
				// letter case matches no branch and ends in the unknown-key path.
				if (O == GDN.O(29478))
				{
					this.O(DetailPanel.TdType);
				}
				else if (O == GDN.O(29495))
				{
					this.O(EnumSoilLayers.Layer3, EnumSoilZones.Layer3, false);
				}
				else if (O == GDN.O(29512))
				{
					this.PX();
				}
				else if (O == GDN.O(29529))
				{
					FX();
				}
				else if (O == GDN.O(29546))
				{
					this.O(EnumSoilLayers.Layer3, EnumSoilZones.Layer3MHS, false);
				}
				else if (O == GDN.O(29563))
				{
					this.O(EnumSoilLayers.Layer3, EnumSoilZones.Layer3);
				}
				else if (O == GDN.O(29580))
				{
					this.AX();
				}
				else if (O == GDN.O(29603))
				{
					this.NX();
				}
				else if (O == GDN.O(29620))
				{
					// This project debug view exists only in the ROCOV module; in any other module
					// the key does nothing. An open debug form is reused through RN with false,
					// otherwise a new one is built from the project debug warnings and errors.
					if (this.moApp.Module == XGSLabModule.ROCOV)
					{
						List<Form> forms = BVN.kxf(this.moApp, EnumerationGraph.CAD_Debug);
						if (forms.Count > 0)
						{
							LT debugForm = (LT)forms[0];
							debugForm.RN(0, false, null, EnumerationGraph.CAD_Debug);
							((Control)debugForm).BringToFront();
						}
						else
						{
							List<CheckWarning> warnings = this.moApp.DebugPrj.Warnings;
							this.O(EnumerationGraph.CAD_Debug, warnings, this.moApp.DebugPrj.Errors, false, null, 0);
						}
					}
				}
				else if (O == GDN.O(29643))
				{
					// Unlike the project debug branch, this one has no module check. It passes
					// true instead of false, both to RN on a reused form and to the new form built
					// from the network debug lists.
					List<Form> forms = BVN.kxf(this.moApp, EnumerationGraph.CAD_Debug);
					if (forms.Count > 0)
					{
						LT debugForm = (LT)forms[0];
						debugForm.RN(0, true, null, EnumerationGraph.CAD_Debug);
						((Control)debugForm).BringToFront();
					}
					else
					{
						List<CheckWarning> warnings = this.moApp.DebugNets.Warnings;
						this.O(EnumerationGraph.CAD_Debug, warnings, this.moApp.DebugNets.Errors, true, null, 0);
					}
				}
				else if (O == GDN.O(29672))
				{
					// When an ImportForm is open its boxes are shown and the command ends; when
					// none exists the key does nothing.
					if (FormsHelper.Exists<ImportForm>(this))
					{
						FormsHelper.GetForm<ImportForm>(this).ShowBoxes(true);
						return;
					}
				}
				else if (O == GDN.O(29693))
				{
					this.CX();
				}
				else if (O == GDN.O(29702))
				{
					// Only this chart command passes the graph results' Modulus, Real and
					// Imaginary settings; the neighbouring chart commands pass false for all
					// three.
					this.O(HFX.GJ, this.moApp.GResults.Type, new List<TextBoxDistrib>(), HFX.IN, null, this.moApp.GResults.Modulus, this.moApp.GResults.Real, this.moApp.GResults.Imaginary, null, null);
				}
				else if (O == GDN.O(29729))
				{
					this.O(HFX.GJ, this.moApp.EMagnForcesResults.Type, new List<TextBoxDistrib>(), HFX.IN, null, false, false, false, null, null);
				}
				else if (O == GDN.O(29778) || O == GDN.O(29797))
				{
					this.EX();
				}
				else if (O == GDN.O(29818))
				{
					this.LX();
				}
				else if (O == GDN.O(29831))
				{
					this.JX();
				}
				else if (O == GDN.O(29852))
				{
					this.O(HFX.GJ, this.moApp.GResults.Type, new List<TextBoxDistrib>(), HFX.IN, null, false, false, false, null, null);
				}
				else if (O == GDN.O(29871))
				{
					this.O(HFX.OJ, this.moApp.GResults.Type, new List<TextBoxDistrib>(), HFX.IN, null, false, false, false, null, null);
				}
				else if (O == GDN.O(29890))
				{
					this.O(HFX.SJ, this.moApp.GResults.Type, new List<TextBoxDistrib>(), HFX.IN, null, false, false, false, null, null);
				}
				else if (O == GDN.O(29909))
				{
					// The keys passing ResultsGraphType.Null open their chart with no result type,
					// whatever GResults currently holds.
					this.O(HFX.SJ, ResultsGraphType.Null, new List<TextBoxDistrib>(), HFX.IN, null, false, false, false, null, null);
				}
				else if (O == GDN.O(29944))
				{
					this.O(HFX.OJ, ResultsGraphType.Null, new List<TextBoxDistrib>(), HFX.IN, null, false, false, false, null, null);
				}
				else if (O == GDN.O(29979))
				{
					this.O(HFX.GJ, ResultsGraphType.Null, new List<TextBoxDistrib>(), HFX.IN, null, false, false, false, null, null);
				}
				else if (O == GDN.O(30014))
				{
					this.O(HFX.SJ, ResultsGraphType.Null, new List<TextBoxDistrib>(), HFX.IN, null, false, false, false, null, null);
				}
				else if (O == GDN.O(30045))
				{
					// Scheme commands gate on the application status. In Workflow, BVN.kwu must
					// return true or the command stops here; in any other state the status is
					// forced to Loads before continuing.
					if (this.moApp.Status.Value == XGSLabStatusEnum.Workflow)
					{
						if (!BVN.kwu(this.moApp))
						{
							return;
						}
					}
					else
					{
						MainWindow mainWindow = this.moApp.MainWindow;
						// The status is written through the main window's application rather than
						// through this.moApp directly.
						mainWindow.moApp.Status.Value = XGSLabStatusEnum.Loads;
					}
					// An open CAD debug form is closed before the scheme view changes, and qr is
					// reset to 0 before the view opens.
					LT debugForm = BVN.O<LT>(this.moApp, EnumerationGraph.CAD_Debug);
					if (debugForm != null)
					{
						debugForm.Close();
					}
					this.moApp.qr = 0;
					// This key passes true as the second argument; the next two keys run the same
					// steps with false.
					this.O(CellType.NULL, true, null, null);
				}
				else if (O == GDN.O(30072))
				{
					if (this.moApp.Status.Value == XGSLabStatusEnum.Workflow)
					{
						if (!BVN.kwu(this.moApp))
						{
							return;
						}
					}
					else
					{
						this.moApp.MainWindow.moApp.Status.Value = XGSLabStatusEnum.Loads;
					}
					LT debugForm = BVN.O<LT>(this.moApp, EnumerationGraph.CAD_Debug);
					if (debugForm != null)
					{
						debugForm.Close();
					}
					this.moApp.qr = 0;
					this.O(CellType.NULL, false, null, null);
				}
				else if (O == GDN.O(30103))
				{
					if (this.moApp.Status.Value == XGSLabStatusEnum.Workflow)
					{
						if (!BVN.kwu(this.moApp))
						{
							return;
						}
					}
					else
					{
						IApplication mainApp = this.moApp.MainWindow.moApp;
						mainApp.Status.Value = XGSLabStatusEnum.Loads;
					}
					LT debugForm = BVN.O<LT>(this.moApp, EnumerationGraph.CAD_Debug);
					if (debugForm != null)
					{
						debugForm.Close();
					}
					this.moApp.qr = 0;
					this.O(CellType.NULL, false, null, null);
				}
				else if (O == GDN.O(30134) || O == GDN.O(30159) || O == GDN.O(30178) || O == GDN.O(30197) || O == GDN.O(30214) || O == GDN.O(30231) || O == GDN.O(30254) || O == GDN.O(30283) || O == GDN.O(30300) || O == GDN.O(30333))
				{
					// The ten cell-type keys share one status gate and debug-form close before the
					// inner tests pick the cell type. Unlike the NULL-type commands, qr is left
					// unchanged here.
					if (this.moApp.Status.Value == XGSLabStatusEnum.Workflow)
					{
						if (!BVN.kwu(this.moApp))
						{
							return;
						}
					}
					else
					{
						IApplication mainApp = this.moApp.MainWindow.moApp;
						mainApp.Status.Value = XGSLabStatusEnum.Loads;
					}
					LT debugForm = BVN.O<LT>(this.moApp, EnumerationGraph.CAD_Debug);
					if (debugForm != null)
					{
						debugForm.Close();
					}
					// Each key listed in the outer condition is tested again here, so one of these
					// branches runs whenever this block is entered.
					if (O == GDN.O(30134))
					{
						this.O(CellType.BUS, false, null, null);
					}
					else if (O == GDN.O(30159))
					{
						this.O(CellType.CABLE, false, null, null);
					}
					else if (O == GDN.O(30178))
					{
						this.O(CellType.HYBRID, false, null, null);
					}
					else if (O == GDN.O(30197))
					{
						this.O(CellType.AREA, false, null, null);
					}
					else if (O == GDN.O(30214))
					{
						this.O(CellType.CIRCUIT, false, null, null);
					}
					else if (O == GDN.O(30231))
					{
						this.O(CellType.HDBUS, false, null, null);
					}
					else if (O == GDN.O(30254))
					{
						this.O(CellType.HVBUS, false, null, null);
					}
					else if (O == GDN.O(30300))
					{
						this.O(CellType.MVBUS, false, null, null);
					}
					else if (O == GDN.O(30283))
					{
						this.O(CellType.LVBUS, false, null, null);
					}
					else if (O == GDN.O(30333))
					{
						this.O(CellType.LDBUS, false, null, null);
					}
				}
				else if (O == GDN.O(30350))
				{
					this.O(EnumPPRes.TSVRes);
				}
				else if (O == GDN.O(30369))
				{
					// AN selects TSVRes before kuo opens the TD_RLUS region form. The next key
					// passes true as the third argument and refreshes the LineTSV panel page
					// instead of opening the form.
					this.AN(EnumPPRes.TSVRes, false, false);
					this.kuo(RegionCalcForm.TD_RLUS);
				}
				else if (O == GDN.O(30396))
				{
					this.AN(EnumPPRes.TSVRes, false, true);
					DetailPanel.RefreshBinds(PanelPages.LineTSV);
				}
				else if (O == GDN.O(30429))
				{
					// The ZJX check gets the translator, data context, licence, the OnElements
					// count and the network cell count. When it fails it returns the reason
					// through the ref error string, which is shown as an error message before
					// returning.
					ZJX checker = new ZJX();
					string error = "";
					// The cast to MainApplication throws if moApp is another implementation, and
					// the catch below then logs it.
					Translator strings = ((MainApplication)this.moApp).O;
					GsDataEntities ctx = this.moApp.Project.ctx;
					AQX prLic = this.moApp.PrLic;
					int elementCount = this.moApp.OnElements.Count;
					int cellCount = YB.ksu(this.moApp).Count<NetsCell>();
					if (!checker.O(strings, ctx, prLic, elementCount, cellCount, false, ref error))
					{
						Messages.O(A.MessageKind.Error, HFX.CF, error, false);
						return;
					}
					this.AN(EnumPPRes.TSVRes, false, false);
					this.O((LcPicVariable)null);
					// Only in the VISUAL module is an open parametric analysis form closed after
					// this run.
					if (this.moApp.Module == XGSLabModule.VISUAL)
					{
						GraphForm paramForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.ParamAnalysis);
						if (paramForm != null)
						{
							paramForm.Close();
						}
					}
				}
				else if (O == GDN.O(30446))
				{
					// O(EnumPPRes, bool, int) is called with false and 0 for each of TSVRes, TSVAN
					// and DamageTSVAls, each under its own key.
					this.O(EnumPPRes.TSVRes, false, 0);
				}
				else if (O == GDN.O(30465))
				{
					// This NN is the EnumPPRes overload, not the command dispatcher itself.
					this.NN(EnumPPRes.TSVRes);
					DetailPanel.RefreshBinds(PanelPages.AreaTSV);
				}
				else if (O == GDN.O(30484))
				{
					ZJX checker = new ZJX();
					string error = "";
					Translator strings = ((MainApplication)this.moApp).O;
					GsDataEntities ctx = this.moApp.Project.ctx;
					AQX prLic = this.moApp.PrLic;
					int elementCount = this.moApp.OnElements.Count;
					int cellCount = YB.ksu(this.moApp).Count<NetsCell>();
					if (!checker.O(strings, ctx, prLic, elementCount, cellCount, false, ref error))
					{
						Messages.O(A.MessageKind.Error, HFX.CF, error, false);
						return;
					}
					// For the area run, kuo opens TD_RLUS_AREA before NN selects TSVRes, which is
					// the reverse of the line branch, where the result kind is chosen first.
					this.kuo(RegionCalcForm.TD_RLUS_AREA);
					this.NN(EnumPPRes.TSVRes);
					this.O((AcPicVariable)null);
				}
				else if (O == GDN.O(30501) || O == GDN.O(30536))
				{
					// Both keys open the parametric analysis at step 0.0; the animation keys below
					// use the stored step moApp.op instead.
					this.OpenParamAnalysis(HFX.AX, 0.0);
				}
				else if (O == GDN.O(30581))
				{
					// Only one of the parametric, EF and MF area forms is kept open: the other two
					// are closed, and the target form's animation is started with the step if
					// present, or the form is opened otherwise.
					GraphForm paramForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.ParamAnalysis);
					GraphForm efForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaEF);
					GraphForm mfForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaMF);
					if (efForm != null)
					{
						efForm.Close();
					}
					if (mfForm != null)
					{
						mfForm.Close();
					}
					if (paramForm != null)
					{
						paramForm.StartAnimation(this.moApp.op);
						((Control)paramForm).BringToFront();
					}
					else
					{
						this.OpenParamAnalysis(HFX.AX, this.moApp.op);
					}
				}
				else if (O == GDN.O(30606))
				{
					// Closing before reopening means the form is always rebuilt at step op,
					// whereas the start command reuses a form that is already open.
					GraphForm paramForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.ParamAnalysis);
					if (paramForm != null)
					{
						paramForm.Close();
					}
					this.OpenParamAnalysis(HFX.AX, this.moApp.op);
				}
				else if (O == GDN.O(30635))
				{
					// With no parametric form open this key does nothing.
					GraphForm paramForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.ParamAnalysis);
					if (paramForm != null)
					{
						((Control)paramForm).BringToFront();
						// The animation is stopped only while it runs (GraphForm's IsAnimating); when no
						// form is open this command does nothing.
						if (paramForm.IsAnimating)
						{
							paramForm.StopAnimation();
						}
					}
				}
				else if (O == GDN.O(30658))
				{
					// Mirrors the parametric start command for the AreaEF form with step oq. The
					// parametric and MF forms are closed, and a missing EF form is opened through
					// O(oq).
					GraphForm efForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaEF);
					GraphForm paramForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.ParamAnalysis);
					GraphForm mfForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaMF);
					if (paramForm != null)
					{
						paramForm.Close();
					}
					if (mfForm != null)
					{
						mfForm.Close();
					}
					if (efForm != null)
					{
						efForm.StartAnimation(this.moApp.oq);
						((Control)efForm).BringToFront();
					}
					else
					{
						this.O(this.moApp.oq);
					}
				}
				else if (O == GDN.O(30681))
				{
					// Restarting the EF view always builds a new form at step oq, even when one is
					// already open.
					GraphForm efForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaEF);
					if (efForm != null)
					{
						efForm.Close();
					}
					this.O(this.moApp.oq);
				}
				else if (O == GDN.O(30714))
				{
					GraphForm efForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaEF);
					if (efForm != null)
					{
						((Control)efForm).BringToFront();
						if (efForm.IsAnimating)
						{
							efForm.StopAnimation();
						}
					}
				}
				else if (O == GDN.O(30741))
				{
					// Same pattern for the AreaMF form with step os. The parametric and EF forms
					// are closed, and a missing MF form is opened through AN(os).
					GraphForm mfForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaMF);
					GraphForm paramForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.ParamAnalysis);
					GraphForm efForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaEF);
					if (paramForm != null)
					{
						paramForm.Close();
					}
					if (efForm != null)
					{
						efForm.Close();
					}
					if (mfForm != null)
					{
						mfForm.StartAnimation(this.moApp.os);
						((Control)mfForm).BringToFront();
					}
					else
					{
						this.AN(this.moApp.os);
					}
				}
				else if (O == GDN.O(30764))
				{
					// Restarting the MF view always builds a new form at step os.
					GraphForm mfForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaMF);
					if (mfForm != null)
					{
						mfForm.Close();
					}
					this.AN(this.moApp.os);
				}
				else if (O == GDN.O(30797))
				{
					GraphForm mfForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaMF);
					if (mfForm != null)
					{
						((Control)mfForm).BringToFront();
						if (mfForm.IsAnimating)
						{
							mfForm.StopAnimation();
						}
					}
				}
				else if (O != GDN.O(30824))
				{
					// When the key equals the one excluded just above, none of the branches below
					// run and the command only passes through finally.
					if (O == GDN.O(30847))
					{
						this.O(EnumPPRes.TSVAN);
					}
					else if (O == GDN.O(30870))
					{
						// For the TSVAN result, kuo opens TD_RLUS_SUP and the LineMF panel page is
						// refreshed afterwards.
						this.AN(EnumPPRes.TSVAN, false, false);
						this.kuo(RegionCalcForm.TD_RLUS_SUP);
						DetailPanel.RefreshBinds(PanelPages.LineMF);
					}
					else if (O == GDN.O(30893))
					{
						this.AN(EnumPPRes.TSVAN, false, true);
					}
					else if (O == GDN.O(30924))
					{
						// Same ZJX gate as the TSV runs. On success this run is followed, in
						// VISUAL only, by closing an open AreaEF form.
						ZJX checker = new ZJX();
						string error = "";
						Translator strings = ((MainApplication)this.moApp).O;
						GsDataEntities ctx = this.moApp.Project.ctx;
						AQX prLic = this.moApp.PrLic;
						int elementCount = this.moApp.OnElements.Count;
						int cellCount = YB.ksu(this.moApp).Count<NetsCell>();
						if (!checker.O(strings, ctx, prLic, elementCount, cellCount, false, ref error))
						{
							Messages.O(A.MessageKind.Error, HFX.CF, error, false);
							return;
						}
						this.AN(EnumPPRes.TSVAN, false, false);
						this.AN((LcPicVariable)null);
						if (this.moApp.Module == XGSLabModule.VISUAL)
						{
							GraphForm efForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaEF);
							if (efForm != null)
							{
								efForm.Close();
							}
						}
					}
					else if (O == GDN.O(30945) || O == GDN.O(30978))
					{
						// Both keys call the same double overload that opens the AreaEF form with
						// oq above, here at step 0.0.
						this.O(0.0);
					}
					else if (O == GDN.O(31021))
					{
						this.O(EnumPPRes.TSVAN, false, 0);
					}
					else if (O == GDN.O(31044))
					{
						this.NN(EnumPPRes.TSVAN);
						DetailPanel.RefreshBinds(PanelPages.AreaMF);
					}
					else if (O == GDN.O(31067))
					{
						ZJX checker = new ZJX();
						string error = "";
						Translator strings = ((MainApplication)this.moApp).O;
						GsDataEntities ctx = this.moApp.Project.ctx;
						AQX prLic = this.moApp.PrLic;
						int elementCount = this.moApp.OnElements.Count;
						int cellCount = YB.ksu(this.moApp).Count<NetsCell>();
						if (!checker.O(strings, ctx, prLic, elementCount, cellCount, false, ref error))
						{
							Messages.O(A.MessageKind.Error, HFX.CF, error, false);
							return;
						}
						// The area TSVAN run selects the result kind through NN before kus is
						// called with no variable.
						this.NN(EnumPPRes.TSVAN);
						this.kus((AcPicVariable)null);
					}
					else if (O == GDN.O(31088))
					{
						// DamageTSVAls results use the TD_REE region form and the LineEF panel
						// page.
						this.AN(EnumPPRes.DamageTSVAls, false, false);
						this.kuo(RegionCalcForm.TD_REE);
						DetailPanel.RefreshBinds(PanelPages.LineEF);
					}
					else if (O == GDN.O(31111))
					{
						this.AN(EnumPPRes.DamageTSVAls, false, true);
					}
					else if (O == GDN.O(31142))
					{
						// These ROCOV-only keys call AN(bool, int), and each key fixes the flag
						// and the number 1, 2 or 3. The later call with 4 has no module check.
						if (this.moApp.Module == XGSLabModule.ROCOV)
						{
							this.AN(false, 2);
						}
					}
					else if (O == GDN.O(31163))
					{
						if (this.moApp.Module == XGSLabModule.ROCOV)
						{
							this.AN(true, 2);
						}
					}
					else if (O == GDN.O(31190))
					{
						if (this.moApp.Module == XGSLabModule.ROCOV)
						{
							this.AN(false, 1);
						}
					}
					else if (O == GDN.O(31211))
					{
						if (this.moApp.Module == XGSLabModule.ROCOV)
						{
							this.AN(true, 1);
						}
					}
					else if (O == GDN.O(31234))
					{
						if (this.moApp.Module == XGSLabModule.ROCOV)
						{
							this.AN(true, 1);
						}
					}
					else if (O == GDN.O(31261))
					{
						if (this.moApp.Module == XGSLabModule.ROCOV)
						{
							this.AN(false, 3);
						}
					}
					else if (O == GDN.O(31276))
					{
						if (this.moApp.Module == XGSLabModule.ROCOV)
						{
							this.AN(true, 3);
						}
					}
					else if (O == GDN.O(31297))
					{
						this.ON(false);
					}
					else if (O == GDN.O(31332))
					{
						this.ON(true);
					}
					else if (O == GDN.O(31373))
					{
						this.WX();
					}
					else if (O == GDN.O(31398))
					{
						this.AN(false, 4);
					}
					else if (O == GDN.O(31423))
					{
						ZJX checker = new ZJX();
						string error = "";
						Translator strings = ((MainApplication)this.moApp).O;
						GsDataEntities ctx = this.moApp.Project.ctx;
						AQX prLic = this.moApp.PrLic;
						int elementCount = this.moApp.OnElements.Count;
						int cellCount = YB.ksu(this.moApp).Count<NetsCell>();
						if (!checker.O(strings, ctx, prLic, elementCount, cellCount, false, ref error))
						{
							Messages.O(A.MessageKind.Error, HFX.CF, error, false);
							return;
						}
						// On success this DamageTSVAls run is followed, in VISUAL only, by closing
						// an open AreaMF form.
						this.AN(EnumPPRes.DamageTSVAls, false, false);
						this.NN((LcPicVariable)null);
						if (this.moApp.Module == XGSLabModule.VISUAL)
						{
							GraphForm mfForm = BVN.O<GraphForm>(this.moApp, EnumerationGraph.AreaMF);
							if (mfForm != null)
							{
								mfForm.Close();
							}
						}
					}
					else if (O == GDN.O(31444) || O == GDN.O(31477))
					{
						// Both keys call the same double overload that opens the AreaMF form with
						// os above, here at step 0.0.
						this.AN(0.0);
					}
					else if (O == GDN.O(31520))
					{
						this.O(EnumPPRes.DamageTSVAls, false, 0);
					}
					else if (O == GDN.O(31543))
					{
						this.NN(EnumPPRes.DamageTSVAls);
						DetailPanel.RefreshBinds(PanelPages.AreaEF);
					}
					else if (O == GDN.O(31566))
					{
						ZJX checker = new ZJX();
						string error = "";
						Translator strings = ((MainApplication)this.moApp).O;
						GsDataEntities ctx = this.moApp.Project.ctx;
						AQX prLic = this.moApp.PrLic;
						int elementCount = this.moApp.OnElements.Count;
						int cellCount = YB.ksu(this.moApp).Count<NetsCell>();
						if (!checker.O(strings, ctx, prLic, elementCount, cellCount, false, ref error))
						{
							Messages.O(A.MessageKind.Error, HFX.CF, error, false);
							return;
						}
						this.NN(EnumPPRes.DamageTSVAls);
						this.AN((AcPicVariable)null);
					}
					else if (O == GDN.O(31587))
					{
						// ExportCsvResults takes the result kind, three flags, -1 and an empty
						// string. Most keys vary only the kind and the first flag.
						this.ExportCsvResults(EnumCSVResults.GeoRep, false, false, false, -1, "");
					}
					else if (O == GDN.O(31616))
					{
						this.ExportCsvResults(EnumCSVResults.GeoRep, true, false, false, -1, "");
					}
					else if (O == GDN.O(31651))
					{
						this.ExportCsvResults(EnumCSVResults.TsvRepPG, true, false, false, -1, "");
					}
					else if (O == GDN.O(31686))
					{
						this.ExportCsvResults(EnumCSVResults.TsvRepAll, false, false, false, -1, "");
					}
					else if (O == GDN.O(31715))
					{
						this.ExportCsvResults(EnumCSVResults.AreaTsvRepAll, false, false, false, -1, "");
					}
					else if (O == GDN.O(31748))
					{
						this.ExportCsvResults(EnumCSVResults.AreaTsvRepAll, true, false, false, -1, "");
					}
					else if (O == GDN.O(31787))
					{
						this.ExportCsvResults(EnumCSVResults.AreaTsvRepPG, true, false, false, -1, "");
					}
					else if (O == GDN.O(31826))
					{
						this.ExportCsvResults(EnumCSVResults.LineRepMF, false, false, false, -1, "");
					}
					else if (O == GDN.O(31859))
					{
						this.ExportCsvResults(EnumCSVResults.AreaRepMF, false, false, false, -1, "");
					}
					else if (O == GDN.O(31892))
					{
						this.ExportCsvResults(EnumCSVResults.AreaRepMF, true, false, false, -1, "");
					}
					else if (O == GDN.O(31931))
					{
						this.ExportCsvResults(EnumCSVResults.AreaRepMFPG, true, false, false, -1, "");
					}
					else if (O == GDN.O(31970))
					{
						this.ExportCsvResults(EnumCSVResults.LineRepEF, false, false, false, -1, "");
					}
					else if (O == GDN.O(32003))
					{
						this.YX();
					}
					else if (O == GDN.O(32044))
					{
						// The AreaVals export sets its first flag only in the VISUAL module. The
						// next key exports only in VISUAL and also sets the second flag.
						if (this.moApp.Module == XGSLabModule.VISUAL)
						{
							this.ExportCsvResults(EnumCSVResults.AreaVals, true, false, false, -1, "");
						}
						else
						{
							this.ExportCsvResults(EnumCSVResults.AreaVals, false, false, false, -1, "");
						}
					}
					else if (O == GDN.O(32079))
					{
						if (this.moApp.Module == XGSLabModule.VISUAL)
						{
							this.ExportCsvResults(EnumCSVResults.AreaVals, true, true, false, -1, "");
						}
					}
					else if (O == GDN.O(32108))
					{
						// Loading and saving come in pairs per result kind, one set of keys with
						// true and one with false. DamageTSVPGA is only loaded, with false, and no
						// key in this method saves it.
						this.LoadPostProcessingResults(EnumPPRes.DamageTSVPGA, false);
					}
					else if (O == GDN.O(32135))
					{
						this.LoadPostProcessingResults(EnumPPRes.TSVRes, true);
					}
					else if (O == GDN.O(32164))
					{
						this.SavePostProcessingResults(EnumPPRes.TSVRes, true, false, true, false);
					}
					else if (O == GDN.O(32193))
					{
						this.LoadPostProcessingResults(EnumPPRes.TSVAN, true);
					}
					else if (O == GDN.O(32220))
					{
						this.SavePostProcessingResults(EnumPPRes.TSVAN, true, false, true, false);
					}
					else if (O == GDN.O(32247))
					{
						this.LoadPostProcessingResults(EnumPPRes.DamageTSVAls, true);
					}
					else if (O == GDN.O(32274))
					{
						this.SavePostProcessingResults(EnumPPRes.DamageTSVAls, true, false, true, false);
					}
					else if (O == GDN.O(32301))
					{
						this.LoadPostProcessingResults(EnumPPRes.TSVRes, false);
					}
					else if (O == GDN.O(32330))
					{
						this.SavePostProcessingResults(EnumPPRes.TSVRes, false, false, true, false);
					}
					else if (O == GDN.O(32359))
					{
						this.LoadPostProcessingResults(EnumPPRes.TSVAN, false);
					}
					else if (O == GDN.O(32386))
					{
						this.SavePostProcessingResults(EnumPPRes.TSVAN, false, false, true, false);
					}
					else if (O == GDN.O(32413))
					{
						this.LoadPostProcessingResults(EnumPPRes.DamageTSVAls, false);
					}
					else if (O == GDN.O(32440))
					{
						this.SavePostProcessingResults(EnumPPRes.DamageTSVAls, false, false, true, false);
					}
					else if (O == GDN.O(32467))
					{
						// The graph follows GResults.Type; a type not listed, such as Null, shows
						// nothing.
						switch (this.moApp.GResults.Type)
						{
						case ResultsGraphType.LineTSV:
							this.ShowElementResults(this.moApp.oj, this.moApp.ok, EnumerationGraph.TD_LineTSV, (CRX)null);
							break;
						case ResultsGraphType.AreaTSV:
							this.ShowElementResults(this.moApp.oj, this.moApp.ok, EnumerationGraph.TD_AreaTSV, (CRX)null);
							break;
						case ResultsGraphType.LineMF:
							this.ShowElementResults(this.moApp.oj, this.moApp.ok, EnumerationGraph.TD_LineMF, (CRX)null);
							break;
						case ResultsGraphType.AreaMF:
							this.ShowElementResults(this.moApp.oj, this.moApp.ok, EnumerationGraph.TD_AreaMF, (CRX)null);
							break;
						case ResultsGraphType.LineEF:
							this.ShowElementResults(this.moApp.oj, this.moApp.ok, EnumerationGraph.TD_LineEF, (CRX)null);
							break;
						}
					}
					else if (O == GDN.O(32490))
					{
						// The Fmod2Plot, Fx2Plot, Fy2Plot and Fz2Plot flags go to indices 0 to 3
						// in that order, before UYN.JN runs and the LineEFmod2 chart is drawn with
						// those flags.
						this.moApp.PostPro.ResEMaF_TD.PlotFlags.ComponentPlotFlag[0] = this.moApp.EMagnForcesResults.Fmod2Plot;
						this.moApp.PostPro.ResEMaF_TD.PlotFlags.ComponentPlotFlag[1] = this.moApp.EMagnForcesResults.Fx2Plot;
						this.moApp.PostPro.ResEMaF_TD.PlotFlags.ComponentPlotFlag[2] = this.moApp.EMagnForcesResults.Fy2Plot;
						this.moApp.PostPro.ResEMaF_TD.PlotFlags.ComponentPlotFlag[3] = this.moApp.EMagnForcesResults.Fz2Plot;
						UYN.JN(this.moApp);
						this.ShowElementResults(this.moApp.oj, this.moApp.ok, EnumerationGraph.LineEFmod2, this.moApp.PostPro.ResEMaF_TD.PlotFlags);
					}
					else if (O == GDN.O(32537))
					{
						PpvLc loadCase = YB.kse(this.moApp);
						// moApp.ok is replaced rather than appended to, so the chart and later
						// readers of ok see only the series built here. Rows are sized from oy[0]
						// but values come from oy[pg], so oy[pg].v2d, oy[pg].uss and ox must be at
						// least that long. Otherwise the index error ends in the catch.
						this.moApp.ok = new List<double[,]>();
						double[,] firstSeries = new double[this.moApp.oy[0].v2d.GetLength(0), 2];
						for (int i = 0; i < this.moApp.oy[0].v2d.GetLength(0); i++)
						{
							// Column 0 holds the ox position and column 1 the value; with three
							// points, row 1 becomes (ox[1], v2d[1]).
							firstSeries[i, 1] = this.moApp.oy[this.moApp.pg].v2d[i];
							firstSeries[i, 0] = this.moApp.ox[i];
						}
						this.moApp.ok.Add(firstSeries);
						double[,] secondSeries = new double[this.moApp.oy[0].v2d.GetLength(0), 2];
						for (int i = 0; i < this.moApp.oy[0].v2d.GetLength(0); i++)
						{
							// The second series plots magnitudes, so a uss entry of -2.5 is drawn
							// as 2.5.
							secondSeries[i, 1] = Math.Abs(this.moApp.oy[this.moApp.pg].uss[i]);
							secondSeries[i, 0] = this.moApp.ox[i];
						}
						this.moApp.ok.Add(secondSeries);
						this.O(this.moApp.ok, EnumerationGraph.LC_TSV, this.moApp.pg, this.moApp.ph, loadCase, false);
					}
					else if (O == GDN.O(32582))
					{
						PpvLc loadCase = YB.kse(this.moApp);
						this.moApp.ok = new List<double[,]>();
						// The MF profile builds a single series from oz[pg].b2d and passes pi as
						// the point; the EF profile below does the same with pa[pg].e2d and pj.
						double[,] series = new double[this.moApp.oz[0].b2d.GetLength(0), 2];
						for (int i = 0; i < this.moApp.oz[0].b2d.GetLength(0); i++)
						{
							series[i, 1] = this.moApp.oz[this.moApp.pg].b2d[i];
							series[i, 0] = this.moApp.ox[i];
						}
						this.moApp.ok.Add(series);
						this.O(this.moApp.ok, EnumerationGraph.LC_MF, this.moApp.pg, this.moApp.pi, loadCase, false);
					}
					else if (O == GDN.O(32625))
					{
						PpvLc loadCase = YB.kse(this.moApp);
						this.moApp.ok = new List<double[,]>();
						double[,] series = new double[this.moApp.pa[0].e2d.GetLength(0), 2];
						for (int i = 0; i < this.moApp.pa[0].e2d.GetLength(0); i++)
						{
							series[i, 1] = this.moApp.pa[this.moApp.pg].e2d[i];
							series[i, 0] = this.moApp.ox[i];
						}
						this.moApp.ok.Add(series);
						this.O(this.moApp.ok, EnumerationGraph.LC_EF, this.moApp.pg, this.moApp.pj, loadCase, false);
					}
					else if (O == GDN.O(32668))
					{
						if (this.moApp.Module == XGSLabModule.ROCOV)
						{
							List<TextBoxDistrib> boxes = new List<TextBoxDistrib>();
							// In ROCOV, BVN.AN runs for CADOp_Debug before a new debug form is
							// opened with an empty box list and the project debug lists.
							BVN.AN(this.moApp, EnumerationGraph.CADOp_Debug);
							this.O(EnumerationGraph.CADOp_Debug, this.moApp.DebugPrj.Warnings, this.moApp.DebugPrj.Errors, false, boxes, 0);
						}
					}
					else if (O == GDN.O(32705))
					{
						List<string> og = this.moApp.og;
						this.ShowCellsGraph(og, this.moApp.of, this.moApp.UN);
					}
					else if (O == GDN.O(32732) || O == GDN.O(32759))
					{
						List<NetsCell> cells = YB.ksu(this.moApp);
						List<NetsCell> selected = new List<NetsCell>();
						if (this.moApp.NETSResults.Type != ResultsNetsType.Null)
						{
							// The counter lives on state, so the predicate built and cached in gwe
							// on the first pass works with the same object on each iteration.
							for (state.gwd = 0; state.gwd <= this.moApp.NETSResults.lLineOrCableOrHybrid.Count<string>() - 1; state.gwd++)
							{
								Func<NetsCell, bool> predicate = state.gwe ?? (state.gwe = new Func<NetsCell, bool>(state.O));
								// SingleOrDefault adds null when no cell matches and throws when
								// several match, which the catch logs. So selected holds one entry
								// per name, and its count is above zero whenever the name list is
								// not empty.
								selected.Add(cells.SingleOrDefault(predicate));
							}
							if (selected.Count<NetsCell>() > 0)
							{
								this.ShowNetsResults(selected, this.moApp.NETSResults.Type);
							}
							else
							{
								// The same translated text goes to the log through VL.NN and to
								// the user as an info message.
								A.VL.NN(((MainApplication)this.moApp).O.O(GDN.O(32794)));
								Messages.O(new MessageEntry(A.MessageKind.Info, HFX.OF, ((MainApplication)this.moApp).O.O(GDN.O(32794))));
							}
						}
						else
						{
							A.VL.NN(((MainApplication)this.moApp).O.O(GDN.O(32817)));
							Messages.O(new MessageEntry(A.MessageKind.Info, HFX.OF, ((MainApplication)this.moApp).O.O(GDN.O(32817))));
						}
					}
					else if (O == GDN.O(32840))
					{
						SaveFileDialog saveFileDialog = new SaveFileDialog();
						saveFileDialog.Filter = GDN.O(32879);
						saveFileDialog.RestoreDirectory = true;
						List<NetsCell> cells = YB.ksu(this.moApp);
						List<NetsCell> selected = new List<NetsCell>();
						foreach (string name in this.moApp.NETSResults.lLineOrCableOrHybrid)
						{
							// Here each name gets its own NS object rather than a shared counter.
							// The cells are collected before the dialog, so the lookups run even
							// if the dialog is cancelled.
							MainWindow.NS match = new MainWindow.NS();
							match.gwf = name;
							selected.Add(cells.SingleOrDefault(new Func<NetsCell, bool>(match.O)));
						}
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							string fileName = saveFileDialog.FileName;
							Translator strings = ((MainApplication)this.moApp).O;
							string message = strings.O(GDN.O(32976));
							// A true result from PR.O, given the file name and the translated
							// message, stops the export here.
							if (PR.O(fileName, message, true))
							{
								return;
							}
							this.ExportNetsResults(fileName, this.moApp.NETSResults.Type, selected, true);
						}
					}
					else if (O == GDN.O(32999))
					{
						if (this.moApp.Status.Value == XGSLabStatusEnum.Workflow)
						{
							if (!BVN.kwu(this.moApp))
							{
								return;
							}
						}
						else
						{
							IApplication mainApp = this.moApp.MainWindow.moApp;
							mainApp.Status.Value = XGSLabStatusEnum.Loads;
						}
						// After the same status gate as the scheme commands, JJ, BVN.EN and LJ run
						// in that order, with no debug-form close and no qr reset.
						this.JJ();
						BVN.EN(this.moApp);
						this.LJ();
					}
					else if (O == GDN.O(33024))
					{
						this.XX();
					}
					else if (O == GDN.O(33061))
					{
						ZJX checker = new ZJX();
						string error = "";
						Translator strings = ((MainApplication)this.moApp).O;
						GsDataEntities ctx = this.moApp.Project.ctx;
						AQX prLic = this.moApp.PrLic;
						int elementCount = this.moApp.OnElements.Count;
						List<NetsCell> cells = YB.ksu(this.moApp);
						// This ZJX check keeps the cell list in a variable but passes only its
						// count.
						if (!checker.O(strings, ctx, prLic, elementCount, cells.Count<NetsCell>(), false, ref error))
						{
							Messages.O(A.MessageKind.Error, HFX.CF, error, false);
							return;
						}
						this.IN(true, true, true);
					}
					else if (O == GDN.O(33092))
					{
						// GN gets exactly one of its first two flags set, depending on the key,
						// and false as the third.
						this.GN(true, false, false);
					}
					else if (O == GDN.O(33121))
					{
						this.GN(false, true, false);
					}
					else
					{
						A.VL.O(O + GDN.O(33160));
						A.WaitCursor.AN();
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions from any handler are caught here and logged with a prefix from GDN.O,
				// so the caller never sees them.
				A.VL.NN(GDN.O(33173) + ex.Message);
			}
			finally
			{
				A.WaitCursor.AN();
			}
		}

		/// <summary>
		/// The soil model switches of NN: ActivateSoilGroupBox (the session's layers and zones, the
		/// status item, the panel's soil boxes when refresh is set) under the name NN calls it by;
		/// the call without the flag refreshes, as the ribbon's soil switches do.
		/// </summary>
		private void O(EnumSoilLayers layers, EnumSoilZones zones, bool refresh = true) => ActivateSoilGroupBox(layers, zones, refresh);

		/// <summary>
		/// The network scheme commands (NN: the view itself with CellType.NULL, or a new bus, cable,
		/// hybrid, area, circuit ... of the type). The scheme editor they open and the cell kinds
		/// BUS/AREA/HDBUS... (no NetsCellType row holds them) are in no file.
		/// </summary>
		private void O(CellType cellType, bool newScheme, object first, object second)
		{
			// The network scheme editor's rule is in no file.
			throw new NotSupportedException();
		}

		/// <summary>
		/// The line profile graph of a result at a picked point (MainWindow.Commands's TSV/MF/EF profile commands,
		/// MainWindow.ResultHelpers' picks): the series (rows of distance and value) of result index, the
		/// point (ph/pi/pj) and the load case. Which chart, limits and scales draw it is in no file.
		/// </summary>
		public void O(List<double[,]> series, EnumerationGraph graph, int index, devDept.Geometry.Point3D point, PpvLc loadCase, bool prepared)
		{
			// The profile chart's drawing is in no file.
			throw new NotSupportedException();
		}
	}
}
